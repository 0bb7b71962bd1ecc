using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The materials per bar diameter of a saved master file.
    /// </summary>
    public class WsTekinKeiBetsuZaishuMasterFileInf : RcWsBase
    {
        public IEnumerable<UdtTekinKeiBetsuZaishu> TekinKeiBetsuZaishuFileInf { get; set; }
    }
}
