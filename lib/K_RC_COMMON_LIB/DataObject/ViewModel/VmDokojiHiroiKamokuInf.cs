using System.Collections.ObjectModel;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;

namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// The earthwork takeoff by subject: the subject rows of one takeoff.
    /// </summary>
    public class VmDokojiHiroiKamokuInf : RcWsBase
    {
        public ObservableCollection<UdtDokojiHiroiKamoku> DokojiHiroiKamokuData { get; set; }

        public UdtDokojiIchiran DokojiIchiran { get; set; }
    }
}
