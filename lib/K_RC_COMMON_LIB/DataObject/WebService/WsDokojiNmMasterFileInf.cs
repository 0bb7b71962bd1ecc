using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The earthwork names of a saved master file.
    /// </summary>
    public class WsDokojiNmMasterFileInf : RcWsBase
    {
        public IEnumerable<UdtDokojiKikakuNm> DokojiKikakuNmFileInf { get; set; }

        public IEnumerable<UdtDokojiZairyoNm> DokojiZairyoNmFileInf { get; set; }
    }
}
