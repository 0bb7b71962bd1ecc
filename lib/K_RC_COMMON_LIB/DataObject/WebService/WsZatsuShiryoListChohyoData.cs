using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A request for the miscellaneous material list report.
    /// </summary>
    public class WsZatsuShiryoListChohyoData : RcWsBase
    {
        /// <summary>The miscellaneous material calculation rows.</summary>
        public IEnumerable<UdtZatsuShiryoKeisan> ZatsuShiryoKeisan { get; set; }

        /// <summary>The rebar details of the miscellaneous materials.</summary>
        public IEnumerable<UdtZatsuShiryoTekinMeisai> ZatsuShiryoTekinMeisai { get; set; }
    }
}
