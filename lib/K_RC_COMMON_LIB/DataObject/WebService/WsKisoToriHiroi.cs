using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The foundations takeoff of one input kind: lines, rows, and the sheet rows of the client.
    /// </summary>
    public class WsKisoToriHiroi : RcWsBase
    {
        public string InputInf { get; set; }

        public IEnumerable<UdtKisoToriInfo> KisoToriInf { get; set; }

        public IEnumerable<UdtKisoHiroi> KisoHiroi { get; set; }

        public IEnumerable<UdtToriInfoNum> ToriInfoNum { get; set; }

        public IEnumerable<UdtHiroiNum> HiroiNum { get; set; }

        public IEnumerable<UdtKisoHiroiAll> KisoHiroiAll { get; set; }
    }
}
