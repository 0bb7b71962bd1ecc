using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;

namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// Foundation criteria of a calculation standard.
    /// </summary>
    public class VmKisoKijun : RcWsBase
    {
        /// <summary>The calculation standard; null for the property's own settings.</summary>
        public string CalcKijunCd { get; set; }

        public UdtBukenGaiyo BukenGaiyo { get; set; }

        public IEnumerable<UdtKisoKijun> KisoKijun { get; set; }
    }
}
