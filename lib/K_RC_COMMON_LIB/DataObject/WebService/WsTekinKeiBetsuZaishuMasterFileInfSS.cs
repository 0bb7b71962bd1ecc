using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataTypeSS;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The materials per bar diameter of a saved master file (SS).
    /// </summary>
    public class WsTekinKeiBetsuZaishuMasterFileInfSS : RcWsBase
    {
        public IEnumerable<UdtTekinKeiBetsuZaishu> TekinKeiBetsuZaishuFileInf { get; set; }
    }
}
