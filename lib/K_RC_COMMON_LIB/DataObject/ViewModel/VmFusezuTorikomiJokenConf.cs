using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;

namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// The conditions of the drawing import (fusezu torikomi) and the choices of one-sided
    /// formwork types that the screen offers.
    /// </summary>
    public class VmFusezuTorikomiJokenConf : RcWsBase
    {
        public UdtFusezuTorikomiJoken FusezuTorikomiJoken { get; set; }

        public IEnumerable<VmComboBoxInfo> UwabutaKatawakuCmb { get; set; }

        public IEnumerable<VmComboBoxInfo> ArcHariKatashuCmb { get; set; }

        public IEnumerable<VmComboBoxInfo> ArcKabeKatashuCmb { get; set; }

        public IEnumerable<VmComboBoxInfo> ArcParaKatashuCmb { get; set; }
    }
}
