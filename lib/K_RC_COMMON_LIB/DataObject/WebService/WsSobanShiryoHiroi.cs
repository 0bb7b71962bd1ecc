using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The formwork materials takeoff rows of one input kind.
    /// </summary>
    public class WsSobanShiryoHiroi : RcWsBase
    {
        public string InputInf { get; set; }

        public IEnumerable<UdtSobanShiryoHiroi> SobanShiryoHiroi { get; set; }
    }
}
