using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;

namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// The groundwork (RC business) takeoff screen: its options, criteria per part and slabs.
    /// </summary>
    public class VmRCJigyoDataMake : RcWsBase
    {
        public UdtDokojiOption DokojiOption { get; set; }

        public IEnumerable<UdtJigyoKijun> JigyoKijun { get; set; }

        /// <summary>The slab symbols and which of them are chosen.</summary>
        public IEnumerable<UdtJigyoBuiSlab> JigyoDomaKigoSel { get; set; }

        /// <summary>The name of the takeoff to make.</summary>
        public string HiroiNm { get; set; }
    }
}
