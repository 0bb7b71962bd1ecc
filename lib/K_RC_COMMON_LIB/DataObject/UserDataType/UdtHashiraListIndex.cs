using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// The list row of a column that the calculation reads.
    /// </summary>
    public class UdtHashiraListIndex : KUserDataTypeBase
    {
        public int? BUI_CD { get; set; }
        public int? KAI_SEQ { get; set; }
        public string KIGO { get; set; }
        public string HASHIRA_SHUBETSU_KBN { get; set; }
        public string HASHIRA_KEIJO_KBN { get; set; }
        public decimal? X_DANMEN_SUNPO_METER { get; set; }
        public decimal? Y_DANMEN_SUNPO_METER { get; set; }
    }
}
