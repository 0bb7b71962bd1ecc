using K_RC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// What tells another property apart: its login data and its outline.
    /// </summary>
    public class WsBukenHanteiInf
    {
        public IEnumerable<UdtSystemLoginData> SystemLoginData { get; set; }

        public UdtBukenGaiyo TaBukenGaiyo { get; set; }
    }
}
