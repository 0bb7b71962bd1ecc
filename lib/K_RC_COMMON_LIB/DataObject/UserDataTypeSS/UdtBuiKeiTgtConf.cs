using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataTypeSS
{
    /// <summary>
    /// A row of the Bui Kei Tgt Conf.
    /// </summary>
    public class UdtBuiKeiTgtConf : KUserDataTypeBase
    {
        public string KIJUN_CD { get; set; }

        public int BUI_CD { get; set; }

        public int KEI { get; set; }

        public int? TGT_TYPE { get; set; }
    }
}
