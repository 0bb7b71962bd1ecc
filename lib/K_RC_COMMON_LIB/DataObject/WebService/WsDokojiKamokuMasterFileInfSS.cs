using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataTypeSS;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The earthwork subjects of a saved master file (SS).
    /// </summary>
    public class WsDokojiKamokuMasterFileInfSS : RcWsBase
    {
        public IEnumerable<UdtDokojiKamoku> DokojiKamokuFileInf { get; set; }
    }
}
