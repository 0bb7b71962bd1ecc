using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;

namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// The pile error list screen.
    /// </summary>
    public class VmKuiErrListInf : RcWsBase
    {
        public IEnumerable<UdtKuiErrorList> KuiErrListData { get; set; }
    }
}
