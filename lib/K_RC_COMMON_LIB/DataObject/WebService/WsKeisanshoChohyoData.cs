using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A request for the calculation sheet (a page of serial numbers, or the highest serial number).
    /// </summary>
    public class WsKeisanshoChohyoData : RcWsBase
    {
        /// <summary>The print settings that select and shape the report.</summary>
        public UdtPrintConf PrintConf { get; set; }

        /// <summary>The report rows.</summary>
        public IEnumerable<UdtKeisanshoChohyoData> KeisanshoChohyoData { get; set; }

        /// <summary>The first serial number of the page.</summary>
        public int StartRenban { get; set; }

        /// <summary>How many serial numbers a page holds.</summary>
        public int GetMaxRecord { get; set; }
    }
}
