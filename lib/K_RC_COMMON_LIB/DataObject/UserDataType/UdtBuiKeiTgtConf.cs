using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// One setting of which diameters are calculated for a member kind.
    /// </summary>
    public class UdtBuiKeiTgtConf : KUserDataTypeBase
    {
        public string KIJUN_CD { get; set; }

        public int? BUI_CD { get; set; }

        public int? KEI { get; set; }

        public int? TGT_TYPE { get; set; }
    }
}
