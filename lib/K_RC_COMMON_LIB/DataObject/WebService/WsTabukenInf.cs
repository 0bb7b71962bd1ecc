using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A request about another property: its database connection and prefix.
    /// </summary>
    public class WsTabukenInf : RcWsBase
    {
        public UdtBukenKanri Tabuken { get; set; }

        public DObjDBConnectionInfo TabukenDBConnection { get; set; }

        public string TabukenDbPrefix { get; set; }
    }
}
