using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A request for the property outline report: the outline and the settings it prints.
    /// </summary>
    public class WsBukenGaiyoChohyoData : RcWsBase
    {
        /// <summary>The property outline.</summary>
        public UdtBukenGaiyo BukenGaiyo { get; set; }

        /// <summary>The rebar grades.</summary>
        public IEnumerable<UdtTekinZaishu> TekinZaishu { get; set; }

        /// <summary>The concrete strengths.</summary>
        public IEnumerable<UdtConKyodo> ConKyodo { get; set; }

        /// <summary>The formwork kinds.</summary>
        public IEnumerable<UdtKatawakuShubetsu> KatawakuShubetsu { get; set; }

        /// <summary>The wire grades.</summary>
        public IEnumerable<UdtWireZaishu> WireZaishu { get; set; }

        /// <summary>The welding grades.</summary>
        public IEnumerable<UdtYosetsuZaishu> YosetsuZaishu { get; set; }

        /// <summary>The unit weights.</summary>
        public IEnumerable<UdtTaniJuryo> TaniJuryo { get; set; }

        /// <summary>The hooks.</summary>
        public IEnumerable<UdtFook> Fook { get; set; }

        /// <summary>The loss rates.</summary>
        public IEnumerable<UdtLossRt> LossRt { get; set; }

        /// <summary>The anchorage table.</summary>
        public IEnumerable<UdtTeiChakuHyo> TeiChakuHyo { get; set; }

        /// <summary>The rebar grades by diameter.</summary>
        public IEnumerable<UdtTekinKeiBetsuZaishu> TekinKeiBetsuZaishu { get; set; }

        /// <summary>The general rules.</summary>
        public UdtTsusoku Tsusoku { get; set; }
    }
}
