using System.Collections.Generic;
using System.Collections.ObjectModel;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;

namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// The pile takeoff screen: the takeoff rows and the pile list.
    /// </summary>
    public class VmKuiHiroiInf : RcWsBase
    {
        public ObservableCollection<UdtKuiHiroi> KuiHiroiData { get; set; }

        public IEnumerable<UdtKuiList> KuiListData { get; set; }
    }
}
