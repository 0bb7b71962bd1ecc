using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The columns takeoff of one input kind: lines and rows.
    /// </summary>
    public class WsHashiraToriHiroi : RcWsBase
    {
        public string InputInf { get; set; }

        public IEnumerable<UdtHashiraToriInfo> HashiraToriInf { get; set; }

        public IEnumerable<UdtHashiraHiroi> HashiraHiroi { get; set; }

        public IEnumerable<UdtToriInfoNum> ToriInfoNum { get; set; }

        public IEnumerable<UdtHiroiNum> HiroiNum { get; set; }
    }
}
