using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The hook lengths to save.
    /// </summary>
    public class WsFookInf : RcWsBase
    {
        public IEnumerable<UdtFook> Fookdata { get; set; }
    }
}
