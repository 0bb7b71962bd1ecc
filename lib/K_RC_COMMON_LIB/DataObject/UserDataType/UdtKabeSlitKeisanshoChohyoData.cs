/*
 * Holds one report row as nullable auto-properties on KUserDataTypeBase. Each of its members
 * except TOTAL_LEN has the same name and type as a member of UdtKabeSlit.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the wall slit calculation sheet report.
    /// </summary>
    public class UdtKabeSlitKeisanshoChohyoData : KUserDataTypeBase
    {
        public int? KUTAI_KBN_CD { get; set; }

        public int? RENBAN { get; set; }

        public int? BUI_CD { get; set; }

        public int? KAI_SEQ { get; set; }

        public string KIGO { get; set; }

        public string TORI_NM { get; set; }

        public int? SUICHOKU_SUIHEI_TYPE { get; set; }

        public decimal? KABE_ATSU { get; set; }

        public decimal? SLIT_ATSU { get; set; }

        public decimal? LEN { get; set; }

        public int? KASHO { get; set; }

        /// <summary>
        /// TOTAL_LEN is a decimal? like LEN, and KASHO is int?. The class computes no total itself,
        /// so the value is whatever is assigned.
        /// </summary>
        public decimal? TOTAL_LEN { get; set; }
    }
}
