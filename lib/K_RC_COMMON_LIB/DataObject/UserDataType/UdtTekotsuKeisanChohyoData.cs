/*
 * Holds one report row as settable properties with no logic. KUTAI_KBN_CD, BUI_CD, KAI_CD and
 * HASHIRA_HARI_LIST_KIGO match UdtTekotsuHashiraHariDaisuChohyoData by name and type.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the steel frame calculation report.
    /// </summary>
    public class UdtTekotsuKeisanChohyoData : KUserDataTypeBase
    {
        public int? KUTAI_KBN_CD { get; set; }

        public int? RENBAN { get; set; }

        public int? BUI_CD { get; set; }

        /// <summary>
        /// KAI_CD is an int? here, whereas UdtSobanShiryoHiroi holds its KAI_CD as a string.
        /// </summary>
        public int? KAI_CD { get; set; }

        public string HASHIRA_HARI_LIST_KIGO { get; set; }

        public string C1_BUBUN_NM { get; set; }

        public string ZAISHU_CD { get; set; }

        public string ZAISHITSU_TGT_CD { get; set; }

        /// <summary>
        /// SIZE_A to SIZE_D, SUNPO_L and SURYO are decimal?, while KASHO and BAISU are int?.
        /// </summary>
        public decimal? SIZE_A { get; set; }

        public decimal? SIZE_B { get; set; }

        public decimal? SIZE_C { get; set; }

        public decimal? SIZE_D { get; set; }

        public decimal? SUNPO_L { get; set; }

        public int? KASHO { get; set; }

        public int? BAISU { get; set; }

        public decimal? SURYO { get; set; }
    }
}
