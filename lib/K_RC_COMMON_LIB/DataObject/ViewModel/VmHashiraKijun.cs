using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;

namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// Column criteria of a calculation standard.
    /// </summary>
    public class VmHashiraKijun : RcWsBase
    {
        /// <summary>The calculation standard; null for the property's own settings.</summary>
        public string CalcKijunCd { get; set; }

        public UdtBukenGaiyo BukenGaiyo { get; set; }

        public IEnumerable<UdtHashiraKijun> HashiraKijun { get; set; }

        public IEnumerable<UdtBuiKeiTgtConf> BuiKeiTgtConf { get; set; }

        /// <summary>Bar material choices.</summary>
        public IEnumerable<VmComboBoxInfo> TekinZaishu { get; set; }

        /// <summary>Bar diameter choices.</summary>
        public IEnumerable<VmComboBoxInfo> TekinKei { get; set; }
    }
}
