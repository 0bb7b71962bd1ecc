/*
 * Carries one combined record as auto-properties on a KUserDataTypeBase subclass. It adds
 * KUTAI_KBN_CD, KIGO, TORI_NM, BUI_MOJI, KAI_CD_S and KAI_CD_E to the UdtZatsuShiryoHiroi values,
 * but it has none of that class's keys, UPDATE_CD, HYOJI_JUN or INPUT_KBN.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the miscellaneous material takeoff (all rows).
    /// </summary>
    public class UdtZatsuShiryoHiroiAll : KUserDataTypeBase
    {
        public int? ROW_COLOR { get; set; }

        public int? KUTAI_KBN_CD { get; set; }

        public string KIGO { get; set; }

        public string TORI_NM { get; set; }

        /// <summary>
        /// ROW_COLOR_H, MEMO_H and SEQ_H are stored apart from ROW_COLOR, MEMO and SEQ, and each
        /// pair can hold different values.
        /// </summary>
        public int? ROW_COLOR_H { get; set; }

        public string BUI_MOJI { get; set; }

        public string KAI_CD_S { get; set; }

        public string KAI_CD_E { get; set; }

        public string MINUS_SHIJI { get; set; }

        public int? KASHO { get; set; }

        public int? LEN_1 { get; set; }

        public int? LEN_2 { get; set; }

        public int? BAISU { get; set; }

        public string MEMO { get; set; }

        public string MEMO_H { get; set; }

        public int? SEQ { get; set; }

        public int? SEQ_H { get; set; }
    }
}
