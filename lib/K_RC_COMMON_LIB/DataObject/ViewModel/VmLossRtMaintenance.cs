using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;

namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// The loss rate maintenance screen.
    /// </summary>
    public class VmLossRtMaintenance : RcWsBase
    {
        /// <summary>Read the international standard's rates.</summary>
        public bool Kokusaiflg { get; set; }

        public IEnumerable<UdtTekinZaishu> TekinZaishu { get; set; }

        public IEnumerable<UdtLossRtMaintenance> LossRtMaintenanceData { get; set; }

        public UdtBukenGaiyo BukenGaiyo { get; set; }
    }
}
