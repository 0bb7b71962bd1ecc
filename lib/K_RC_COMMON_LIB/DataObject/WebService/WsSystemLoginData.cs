using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The users logged in to the system.
    /// </summary>
    public class WsSystemLoginData
    {
        public IEnumerable<UdtSystemLoginData> SystemLoginData { get; set; }
    }
}
