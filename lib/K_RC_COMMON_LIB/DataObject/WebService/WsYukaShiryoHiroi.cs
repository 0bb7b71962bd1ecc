using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The slab materials takeoff rows of one input kind.
    /// </summary>
    public class WsYukaShiryoHiroi : RcWsBase
    {
        public string InputInf { get; set; }

        public IEnumerable<UdtYukaShiryoHiroi> YukaShiryoHiroi { get; set; }
    }
}
