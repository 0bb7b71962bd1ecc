using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;

namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// The international standard's division targets of one calculation standard.
    /// </summary>
    public class VmKokusaiSknTgtTypeMaster : RcWsBase
    {
        public string CalcKijuncd { get; set; }

        public IEnumerable<UdtBuiKeiTgtConf> BuiKeiTgtConf { get; set; }
    }
}
