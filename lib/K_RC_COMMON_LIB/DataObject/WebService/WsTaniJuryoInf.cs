using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The unit weights to save.
    /// </summary>
    public class WsTaniJuryoInf : RcWsBase
    {
        public IEnumerable<UdtTaniJuryo> TaniJuryodata { get; set; }
    }
}
