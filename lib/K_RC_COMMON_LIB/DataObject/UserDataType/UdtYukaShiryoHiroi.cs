/*
 * Carries one takeoff record as auto-properties on a KUserDataTypeBase subclass, with no behaviour
 * of its own. Every numeric member is int? and the rest are strings, so any member may be null,
 * and a reader has to handle that case rather than assume zero.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the slab material takeoff.
    /// </summary>
    public class UdtYukaShiryoHiroi : KUserDataTypeBase
    {
        public string UPDATE_CD { get; set; }

        public int? KEY { get; set; }

        public int? HYOJI_JUN { get; set; }

        public string INPUT_KBN { get; set; }

        public int? ROW_COLOR { get; set; }

        public int? KUTAI_KBN_CD { get; set; }

        public string KIGO { get; set; }

        public string TORI_NM { get; set; }

        public int? ID { get; set; }

        /// <summary>
        /// Kept as a string and paired with KAI_CD_E, so comparing the two is a text comparison
        /// unless a caller parses them first.
        /// </summary>
        public string KAI_CD_S { get; set; }

        public string KAI_CD_E { get; set; }

        public string SHUKEI_KAI_CD { get; set; }

        public string MINUS_SHIJI { get; set; }

        public int? KASHO { get; set; }

        public string KAIKO_ZAI_CD { get; set; }

        public int? KAIKO_KEI { get; set; }

        public int? KAIKO_HOKYO_HON_X { get; set; }

        public int? KAIKO_HOKYO_HON_Y { get; set; }

        public int? KAIKO_HOKYO_NANA { get; set; }

        public string LEVEL { get; set; }

        public int? X_SUNPO { get; set; }

        public int? Y_SUNPO { get; set; }

        public string MEMO { get; set; }

        public int? SEQ { get; set; }
        public int? SHUKEI_BUI_CD { get; set; }
    }
}
