using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The miscellaneous materials takeoff of one input kind, as the sheet rows of the client.
    /// </summary>
    public class WsZatsuShiryoToriHiroi : RcWsBase
    {
        public string InputInf { get; set; }

        public IEnumerable<UdtZatsuShiryoHiroiAll> ZatsuShiryoHiroiAll { get; set; }
    }
}
