using K_RC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A request to save the floor criteria.
    /// </summary>
    public class WsKaiKijun : RcWsBase
    {
        public IEnumerable<UdtKaiKijun> KaiKijun { get; set; }
    }
}
