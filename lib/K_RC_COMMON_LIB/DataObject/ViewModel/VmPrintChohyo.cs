using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;

namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// The report screen: the print settings of the property, the names they choose from, and the data that every report prints.
    /// </summary>
    public class VmPrintChohyo : RcWsBase
    {
        /// <summary>The print settings that select and shape the report.</summary>
        public UdtPrintConf PrintConf { get; set; }

        /// <summary>The floors.</summary>
        public IEnumerable<UdtKaiKijun> KaiKijun { get; set; }

        /// <summary>The exterior names.</summary>
        public IEnumerable<UdtGaikoNm> GaikoNm { get; set; }

        /// <summary>The frame division names.</summary>
        public IEnumerable<UdtKutaiKbnNm> KutaiKbnNm { get; set; }

        /// <summary>The part names.</summary>
        public IEnumerable<UdtBuiNm> BuiNm { get; set; }

        /// <summary>The concrete strengths.</summary>
        public IEnumerable<UdtConKyodo> ConKyodo { get; set; }

        /// <summary>The formwork kinds.</summary>
        public IEnumerable<UdtKatawakuShubetsu> KatawakuShubetsu { get; set; }

        /// <summary>The rebar grades.</summary>
        public IEnumerable<UdtTekinZaishu> TekinZaishu { get; set; }

        /// <summary>The wire grades.</summary>
        public IEnumerable<UdtWireZaishu> WireZaishu { get; set; }

        /// <summary>The welding grades.</summary>
        public IEnumerable<UdtYosetsuZaishu> YosetsuZaishu { get; set; }

        /// <summary>The calculation conditions.</summary>
        public UdtKeisanJoken KeisanJoken { get; set; }

        /// <summary>The rebar designations.</summary>
        public IEnumerable<UdtTekinYobina> TekinYobina { get; set; }

        /// <summary>The property outline.</summary>
        public UdtBukenGaiyo BukenGaiyo { get; set; }

        /// <summary>The unit weights.</summary>
        public IEnumerable<UdtTaniJuryo> TaniJuryo { get; set; }

        /// <summary>The loss rates.</summary>
        public IEnumerable<UdtLossRt> LossRt { get; set; }
    }
}
