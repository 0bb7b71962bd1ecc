using K_RC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A request to save the part names.
    /// </summary>
    public class WsBuiNm : RcWsBase
    {
        public IEnumerable<UdtBuiNm> BuiNm { get; set; }
    }
}
