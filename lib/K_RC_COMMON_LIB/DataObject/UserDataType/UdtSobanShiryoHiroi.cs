/*
 * Holds one row as settable properties on a KUserDataTypeBase subclass and has no logic of its
 * own. Every member is a nullable int or a string, so an unset value reads as null rather than
 * zero.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the base board material takeoff.
    /// </summary>
    public class UdtSobanShiryoHiroi : KUserDataTypeBase
    {
        public string UPDATE_CD { get; set; }

        public int? KEY { get; set; }

        public int? HYOJI_JUN { get; set; }

        /// <summary>
        /// INPUT_KBN and HYOJI_JUN have the same names and types as on UdtToriInfoNum.
        /// </summary>
        public string INPUT_KBN { get; set; }

        public int? ROW_COLOR { get; set; }

        public int? KUTAI_KBN_CD { get; set; }

        public string KIGO { get; set; }

        public string KAI_CD { get; set; }

        public string TORI_NM { get; set; }

        public int? ID { get; set; }

        public string SHUKEI_KAI_CD { get; set; }

        public string MINUS_SHIJI { get; set; }

        public int? KASHO { get; set; }

        public int? KISO_TORIAI_SUNPO_X { get; set; }

        public int? KISO_TORIAI_SUNPO_Y { get; set; }

        /// <summary>
        /// KISO_TORIAI_KASHO follows its SUNPO_X and SUNPO_Y, while the _2 group puts KASHO first;
        /// only the names tie each KASHO to its sizes.
        /// </summary>
        public int? KISO_TORIAI_KASHO { get; set; }

        public int? KISO_TORIAI_2_KASHO { get; set; }

        public int? KISO_TORIAI_2_SUNPO_X { get; set; }

        public int? KISO_TORIAI_2_SUNPO_Y { get; set; }

        public string LEVEL { get; set; }

        public int? X_SUNPO { get; set; }

        public int? Y_SUNPO { get; set; }

        public string MEMO { get; set; }

        public int? SEQ { get; set; }
    }
}
