/*
 * Carries nine collections of a property's data. Unlike the classes around it, it does not derive
 * from RcWsBase, so it holds only these sequences.
 */
using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The data of a property that the RC collection registers.
    /// </summary>
    public class WsRCCollection
    {
        public IEnumerable<UdtBuiKaiShukei> BuiKaiShukei { get; set; }

        /// <summary>
        /// BukenGaiyo is a sequence here, while WsOutputFusezuData carries a single UdtBukenGaiyo.
        /// </summary>
        public IEnumerable<UdtBukenGaiyo> BukenGaiyo { get; set; }

        public IEnumerable<UdtConKyodo> ConKyodo { get; set; }

        public IEnumerable<UdtKaiKijun> KaiKijun { get; set; }

        public IEnumerable<UdtKatawakuShubetsu> KatawakuShubetsu { get; set; }

        public IEnumerable<UdtTekinZaishu> TekinZaishu { get; set; }

        public IEnumerable<UdtSCalc> SCalc { get; set; }

        public IEnumerable<UdtSZaishitsu> SZaishitsu { get; set; }

        public IEnumerable<UdtSZaishu> SZaishu { get; set; }
    }
}
