using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A request for the steel column and beam counts.
    /// </summary>
    public class WsHasiraHariDaisuChohyoData : RcWsBase
    {
        /// <summary>The print settings that select and shape the report.</summary>
        public UdtPrintConf PrintConf { get; set; }

        /// <summary>The report rows.</summary>
        public IEnumerable<UdtTekotsuHashiraHariDaisuChohyoData> TekotsuHashiraHariDaisuChohyoData { get; set; }
    }
}
