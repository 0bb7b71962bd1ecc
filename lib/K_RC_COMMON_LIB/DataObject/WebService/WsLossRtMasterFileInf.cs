using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The loss rates of a saved master file.
    /// </summary>
    public class WsLossRtMasterFileInf : RcWsBase
    {
        public IEnumerable<UdtLossRt> LossRtFileInf { get; set; }
    }
}
