using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The slabs takeoff of one input kind: lines, rows, and the sheet rows of the client.
    /// </summary>
    public class WsYukaToriHiroi : RcWsBase
    {
        public string InputInf { get; set; }

        public IEnumerable<UdtYukaToriInfo> YukaToriInf { get; set; }

        public IEnumerable<UdtYukaHiroi> YukaHiroi { get; set; }

        public IEnumerable<UdtToriInfoNum> ToriInfoNum { get; set; }

        public IEnumerable<UdtHiroiNum> HiroiNum { get; set; }

        public IEnumerable<UdtYukaHiroiAll> YukaHiroiAll { get; set; }
    }
}
