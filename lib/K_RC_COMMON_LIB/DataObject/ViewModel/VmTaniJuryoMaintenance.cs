/*
 * Holds screen data in settable properties only; RcWsBase adds the connection, open property and
 * user, so one object carries a whole request.
 */
using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;

namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// The unit weight maintenance screen.
    /// </summary>
    public class VmTaniJuryoMaintenance : RcWsBase
    {
        public string KijunCd { get; set; }

        public IEnumerable<UdtTekinZaishu> TekinZaishu { get; set; }

        public IEnumerable<UdtTaniJuryoMaintenance> TaniJuryoMaintenanceData { get; set; }

        /// <summary>
        /// A single outline, not a list.
        /// </summary>
        public UdtBukenGaiyo BukenGaiyo { get; set; }
    }
}
