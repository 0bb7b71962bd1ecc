using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The wall-type frames takeoff of one input kind: lines, rows, and the sheet rows of the client.
    /// </summary>
    public class WsKbshikiToriHiroi : RcWsBase
    {
        public string InputInf { get; set; }

        public IEnumerable<UdtKbshikiToriInfo> KbshikiToriInfo { get; set; }

        public IEnumerable<UdtKbshikiHiroi> KbshikiHiroi { get; set; }

        public IEnumerable<UdtToriInfoNum> ToriInfoNum { get; set; }

        public IEnumerable<UdtHiroiNum> HiroiNum { get; set; }

        public IEnumerable<UdtKbshikiHiroiAll> KbshikiHiroiAll { get; set; }
    }
}
