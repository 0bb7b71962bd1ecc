using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The drawing import conditions of a saved master file.
    /// </summary>
    public class WsFusezuTorikomiJokenFileInf : RcWsBase
    {
        public IEnumerable<UdtFusezuTorikomiJoken> FusezuTorikomiJokenFileInf { get; set; }
    }
}
