using K_RC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A request to save the frame division names.
    /// </summary>
    public class WsKutaiKbnNm : RcWsBase
    {
        public IEnumerable<UdtKutaiKbnNm> KutaiKbnNm { get; set; }
    }
}
