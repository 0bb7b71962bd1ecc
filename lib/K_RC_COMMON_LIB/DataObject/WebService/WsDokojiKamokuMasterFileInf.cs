using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The earthwork subjects of a saved master file.
    /// </summary>
    public class WsDokojiKamokuMasterFileInf : RcWsBase
    {
        public IEnumerable<UdtDokojiKamoku> DokojiKamokuFileInf { get; set; }
    }
}
