using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A request for the criteria-per-part report.
    /// </summary>
    public class WsBuibetsuKijunListData : RcWsBase
    {
        /// <summary>The foundation criteria.</summary>
        public IEnumerable<UdtKisoKijun> KisoKijun { get; set; }

        /// <summary>The column criteria.</summary>
        public IEnumerable<UdtHashiraKijun> HasiraKijun { get; set; }

        /// <summary>The beam criteria.</summary>
        public IEnumerable<UdtHariKijun> HariKijun { get; set; }

        /// <summary>The slab criteria.</summary>
        public IEnumerable<UdtYukaKijun> YukaKijun { get; set; }

        /// <summary>The wall criteria.</summary>
        public IEnumerable<UdtKabeKijun> KabeKijun { get; set; }

        /// <summary>The stair criteria.</summary>
        public IEnumerable<UdtKaidanKijun> KaidanKijun { get; set; }

        /// <summary>The miscellaneous criteria.</summary>
        public IEnumerable<UdtZatsuKijun> ZatsuKijun { get; set; }

        /// <summary>The diameters counted per part.</summary>
        public IEnumerable<UdtBuiKeiTgtConf> BuiKeiTgtConf { get; set; }

        /// <summary>The opening criteria.</summary>
        public IEnumerable<UdtVoidKijun> VoidKijun { get; set; }
    }
}
