using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataTypeSS
{
    /// <summary>
    /// A row of the void standard.
    /// </summary>
    public class UdtVoidKijun : KUserDataTypeBase
    {
        public string CALC_KIJUN_CD { get; set; }

        public int? VOID_UWA_TEI_TYPE { get; set; }

        public decimal? VOID_UWA_TEI_LEN { get; set; }
    }
}
