using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// The list row of a parapet that the calculation reads.
    /// </summary>
    public class UdtParapetListIndex : KUserDataTypeBase
    {
        public decimal? AGO_HABA_1_METER { get; set; }
        public decimal? ATSU_METER { get; set; }
        public int? BUI_CD { get; set; }
        public int? KAI_SEQ { get; set; }
        public string KIGO { get; set; }
    }
}
