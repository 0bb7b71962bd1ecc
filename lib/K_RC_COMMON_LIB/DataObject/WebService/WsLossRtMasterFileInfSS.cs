using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataTypeSS;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The loss rates of a saved master file (SS).
    /// </summary>
    public class WsLossRtMasterFileInfSS : RcWsBase
    {
        public IEnumerable<UdtLossRt> LossRtFileInf { get; set; }
    }
}
