using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;

namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// The criteria values for making the added concrete on beam tops.
    /// </summary>
    public class VmHariUeMashiUchiSakuseiKijunchi : RcWsBase
    {
        public UdtHariUeMashiuchiSakuseiKijunchi HariUeMashiuchiSakuseiKijunchi { get; set; }
    }
}
