using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A request for the comparison per floor.
    /// </summary>
    public class WsKaibetsuHikakuChohyoData : RcWsBase
    {
        /// <summary>The print settings that select and shape the report.</summary>
        public UdtPrintConf PrintConf { get; set; }

        /// <summary>The report rows.</summary>
        public IEnumerable<UdtKaibetsuHikakuChohyoData> KaiHikakuChohyoData { get; set; }
    }
}
