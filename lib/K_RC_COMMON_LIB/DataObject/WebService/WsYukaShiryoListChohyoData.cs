using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A request for the slab material list report.
    /// </summary>
    public class WsYukaShiryoListChohyoData : RcWsBase
    {
        /// <summary>The slab material calculation rows.</summary>
        public IEnumerable<UdtYukaShiryoKeisan> YukaShiryoKeisan { get; set; }

        /// <summary>The rebar details of the slab materials.</summary>
        public IEnumerable<UdtYukaShiryoTekinMeisai> YukaShiryoTekinMeisai { get; set; }
    }
}
