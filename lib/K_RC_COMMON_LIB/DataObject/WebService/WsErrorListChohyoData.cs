using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A request for the error list report.
    /// </summary>
    public class WsErrorListChohyoData : RcWsBase
    {
        /// <summary>The errors of the last calculation.</summary>
        public IEnumerable<UdtErrorList> ErrorList { get; set; }
    }
}
