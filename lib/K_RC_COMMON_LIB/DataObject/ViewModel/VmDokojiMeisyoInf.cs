using System.Collections.ObjectModel;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;

namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// The earthwork name screen: material and specification names.
    /// </summary>
    public class VmDokojiMeisyoInf : RcWsBase
    {
        public ObservableCollection<UdtDokojiZairyoNm> DokojiZairyoNmData { get; set; }

        public ObservableCollection<UdtDokojiKikakuNm> DokojiKikakuNmData { get; set; }
    }
}
