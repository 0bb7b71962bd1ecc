using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.ViewModel;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A request for the choices of a combo box (ComboShubetsu 0: rebar materials).
    /// </summary>
    public class WsComboData : RcWsBase
    {
        public int ComboShubetsu { get; set; }

        public IEnumerable<VmComboBoxInfo> ComboData { get; set; }
    }
}
