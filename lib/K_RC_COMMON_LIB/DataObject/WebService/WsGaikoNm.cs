using K_RC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A request to save the exterior names.
    /// </summary>
    public class WsGaikoNm : RcWsBase
    {
        public IEnumerable<UdtGaikoNm> GaikoNm { get; set; }
    }
}
