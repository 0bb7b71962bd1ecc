/*
 * Pairs editable rows with diameter choices; the base adds connection, property and user.
 */
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// The rebar nickname screen.
    /// </summary>
    public class VmTekinYobina : RcWsBase
    {
        /// <summary>
        /// An ObservableCollection, so a bound list sees rows added or removed.
        /// </summary>
        public ObservableCollection<UdtTekinYobina> TekinYobina { get; set; }

        public IEnumerable<VmComboBoxInfo> TekinKei { get; set; }
    }
}
