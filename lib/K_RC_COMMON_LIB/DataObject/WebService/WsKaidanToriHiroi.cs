using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The stairs takeoff of one input kind: lines, rows, and the sheet rows of the client.
    /// </summary>
    public class WsKaidanToriHiroi : RcWsBase
    {
        public string InputInf { get; set; }

        public IEnumerable<UdtKaidanToriInfo> KaidanToriInf { get; set; }

        public IEnumerable<UdtKaidanHiroi> KaidanHiroi { get; set; }

        public IEnumerable<UdtToriInfoNum> KaidanToriInfNum { get; set; }

        public IEnumerable<UdtHiroiNum> KaidanHiroiInfNum { get; set; }

        public IEnumerable<UdtKaidanHiroiAll> KaidanHiroiAll { get; set; }
    }
}
