using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The walls takeoff of one input kind: lines, rows, openings, and the sheet rows of the client.
    /// </summary>
    public class WsKabeToriHiroiTategu : RcWsBase
    {
        public string InputInf { get; set; }

        public IEnumerable<UdtKabeToriInfo> KabeToriInf { get; set; }

        public IEnumerable<UdtKabeHiroi> KabeHiroi { get; set; }

        public IEnumerable<UdtKabeTategu> KabeTategu { get; set; }

        public IEnumerable<UdtToriInfoNum> ToriInfoNum { get; set; }

        public IEnumerable<UdtHiroiNum> HiroiNum { get; set; }

        public IEnumerable<UdtKabeTateguNum> KabeTateguNum { get; set; }

        public IEnumerable<UdtKabeHiroiAll> KabeHiroiAll { get; set; }
    }
}
