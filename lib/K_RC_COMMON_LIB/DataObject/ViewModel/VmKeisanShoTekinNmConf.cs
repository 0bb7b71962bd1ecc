using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// The calculation sheet remarks screen: the rebar remarks and miscellaneous remarks.
    /// </summary>
    public class VmKeisanShoTekinNmConf : RcWsBase
    {
        public IEnumerable<UdtKeisanShoTekinNm> KeisanShoTekinNm { get; set; }

        public IEnumerable<UdtKeisanShoZatsuTekinNm> KeisanShoZatsuTekinNm { get; set; }
    }
}
