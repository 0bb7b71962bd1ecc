using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// The outline and comment settings screen: the outline to save.
    /// </summary>
    public class VmGaiyoCommentConf : RcWsBase
    {
        public UdtBukenGaiyo BukenGaiyo { get; set; }
    }
}
