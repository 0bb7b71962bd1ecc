using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A request for the PC structure ratio totals.
    /// </summary>
    public class WsPcSogokozoRatioshukeiChohyoData : RcWsBase
    {
        /// <summary>The print settings that select and shape the report.</summary>
        public UdtPrintConf PrintConf { get; set; }

        /// <summary>The report rows.</summary>
        public IEnumerable<UdtPcSogokozoRatioshukeiChohyoData> PcSogokozoRatioshukeiChohyoData { get; set; }
    }
}
