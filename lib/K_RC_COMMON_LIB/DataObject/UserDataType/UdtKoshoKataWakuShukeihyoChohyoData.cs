using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the formwork summary sheet report.
    /// </summary>
    public class UdtKoshoKataWakuShukeihyoChohyoData : KUserDataTypeBase
    {
        public int? KUTAI_KBN_CD { get; set; }

        public int? BUI_CD { get; set; }

        public int? KAI_SEQ { get; set; }

        public int? KASHO { get; set; }

        public decimal? SURYO { get; set; }
    }
}
