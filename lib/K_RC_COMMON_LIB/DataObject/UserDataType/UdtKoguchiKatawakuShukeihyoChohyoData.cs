using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the end formwork summary sheet report.
    /// </summary>
    public class UdtKoguchiKatawakuShukeihyoChohyoData : KUserDataTypeBase
    {
        public int? KUTAI_KBN_CD { get; set; }

        public int? BUI_CD { get; set; }

        public string PC_KBN_CD { get; set; }

        public string KATASHU_CD { get; set; }

        public decimal? SURYO { get; set; }
    }
}
