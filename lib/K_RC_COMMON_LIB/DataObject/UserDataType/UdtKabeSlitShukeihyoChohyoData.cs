using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the wall slit summary sheet report.
    /// </summary>
    public class UdtKabeSlitShukeihyoChohyoData : KUserDataTypeBase
    {
        public int? KUTAI_KBN_CD { get; set; }

        public int? SUICHOKU_SUIHEI_TYPE { get; set; }

        public decimal? KABE_ATSU { get; set; }

        public decimal? SLIT_ATSU { get; set; }

        public int? KASHO { get; set; }

        public decimal? TOTAL_LEN { get; set; }
    }
}
