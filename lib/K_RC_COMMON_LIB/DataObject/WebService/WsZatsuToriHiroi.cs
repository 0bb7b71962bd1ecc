using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The miscellaneous members takeoff of one input kind: lines, rows, and the sheet rows of the client; read from another property when Tabuken is given.
    /// </summary>
    public class WsZatsuToriHiroi : RcWsBase
    {
        public string InputInf { get; set; }

        public IEnumerable<UdtZatsuToriInfo> ZatsuToriInf { get; set; }

        public IEnumerable<UdtZatsuHiroi> ZatsuHiroi { get; set; }

        public IEnumerable<UdtToriInfoNum> ToriInfoNum { get; set; }

        public IEnumerable<UdtHiroiNum> HiroiNum { get; set; }

        public IEnumerable<UdtZatsuHiroiAll> ZatsuHiroiAll { get; set; }

        public UdtBukenKanri Tabuken { get; set; }

        public DObjDBConnectionInfo TabukenDBConnection { get; set; }
    }
}
