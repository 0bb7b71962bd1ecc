using K_RC_COMMON_LIB.DataObject.DObject;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The key of a search of the property list, on the server or on the BH server.
    /// </summary>
    public class WsBukenListKey : RcWsBase
    {
        public string BukenName { get; set; }

        public string BukenFolder { get; set; }

        /// <summary>The connection to the BH server, used where DBConnection names no instance.</summary>
        public DObjDBConnectionInfo DBConnectionBH { get; set; }

        public int BukenNoBH { get; set; }
    }
}
