using System.Collections.Generic;
using System.Collections.ObjectModel;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;

namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// The pile list screen: the piles and the choices of bar material and concrete strength.
    /// </summary>
    public class VmKuiListInf : RcWsBase
    {
        public ObservableCollection<UdtKuiList> KuilistData { get; set; }

        public IEnumerable<VmComboBoxInfo> TekinZaisuComb { get; set; }

        public IEnumerable<VmComboBoxInfo> ConKyodoComb { get; set; }
    }
}
