using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A request for the totals per symbol and floor.
    /// </summary>
    public class WsKigobetsuKaibetsuShukeihyoChohyoData : RcWsBase
    {
        /// <summary>The print settings that select and shape the report.</summary>
        public UdtPrintConf PrintConf { get; set; }

        /// <summary>The report rows.</summary>
        public IEnumerable<UdtKigobetsuKaibetsuShukeihyoChohyoData> KigobetsuKaibetsuShukeihyoChohyoData { get; set; }
    }
}
