using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// The list row of a beam that the calculation reads.
    /// </summary>
    public class UdtHariListIndex : KUserDataTypeBase
    {
        public int? BUI_CD { get; set; }
        public decimal? HARI_SEI_METER { get; set; }
        public int? KAI_SEQ { get; set; }
        public string KIGO { get; set; }

        public string CON_KYODO_CD { get; set; }

        public decimal? HARI_HABA_METER { get; set; }

        public int? SHUKIN_1_KEI { get; set; }

        public int? CHUO_GAISHU_ST_KEI { get; set; }

        public decimal? CHUO_GAISHU_ST_PITCH_METER { get; set; }

        public int? HARA_1_KEI { get; set; }
    }
}
