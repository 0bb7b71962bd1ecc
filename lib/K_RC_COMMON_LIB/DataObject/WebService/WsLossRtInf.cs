using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The loss rates to save.
    /// </summary>
    public class WsLossRtInf : RcWsBase
    {
        public IEnumerable<UdtLossRt> LossRTdata { get; set; }
    }
}
