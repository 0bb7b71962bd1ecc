/*
 * Bundles the per-diameter material rows with the material, strength and diameter choice lists;
 * RcWsBase supplies connection, property and user.
 */
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// The rebar material per diameter screen.
    /// </summary>
    public class VmTekinKeiBetsuZaishu : RcWsBase
    {
        /// <summary>
        /// Nullable, so null stays apart from false; a new instance starts at null.
        /// </summary>
        public bool? KokusaiFlg { get; set; }

        public IEnumerable<UdtTekinKeiBetsuZaishu> TekinKeiBetsuZaishu { get; set; }

        public IEnumerable<UdtTekinZaishu> TekinZaishu { get; set; }

        public IEnumerable<UdtConKyodo> ConKyodo { get; set; }

        public IEnumerable<VmComboBoxInfo> TekinKeiInf { get; set; }
    }
}
