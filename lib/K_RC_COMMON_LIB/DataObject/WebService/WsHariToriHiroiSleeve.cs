using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The beams takeoff of one input kind: lines, rows, sleeves, and the sheet rows of the client.
    /// </summary>
    public class WsHariToriHiroiSleeve : RcWsBase
    {
        public string InputInf { get; set; }

        public IEnumerable<UdtHariToriInfo> HariToriInf { get; set; }

        public IEnumerable<UdtHariHiroi> HariHiroi { get; set; }

        public IEnumerable<UdtHariSleeve> HariSleeve { get; set; }

        public IEnumerable<UdtToriInfoNum> ToriInfoNum { get; set; }

        public IEnumerable<UdtHiroiNum> HiroiNum { get; set; }

        public IEnumerable<UdtHariSleeveNum> HariSleeveNum { get; set; }

        public IEnumerable<UdtHariHiroiAll> HariHiroiAll { get; set; }
    }
}
