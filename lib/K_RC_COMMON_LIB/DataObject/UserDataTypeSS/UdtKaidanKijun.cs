using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataTypeSS
{
    /// <summary>
    /// A row of the stairs standard.
    /// </summary>
    public class UdtKaidanKijun : KUserDataTypeBase
    {
        public string CALC_KIJUN_CD { get; set; }

        public int? NIHEN_UWA_TOSHI_TEI_TYPE { get; set; }
    }
}
