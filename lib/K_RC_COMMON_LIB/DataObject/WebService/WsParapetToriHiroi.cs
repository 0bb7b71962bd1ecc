using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The parapets takeoff of one input kind: lines, rows, and the sheet rows of the client.
    /// </summary>
    public class WsParapetToriHiroi : RcWsBase
    {
        public string InputInf { get; set; }

        public IEnumerable<UdtParapetToriInfo> ParapetToriInf { get; set; }

        public IEnumerable<UdtParapetHiroi> ParapetHiroi { get; set; }

        public IEnumerable<UdtToriInfoNum> ToriInfoNum { get; set; }

        public IEnumerable<UdtHiroiNum> HiroiNum { get; set; }

        public IEnumerable<UdtParapetHiroiAll> ParapetHiroiAll { get; set; }
    }
}
