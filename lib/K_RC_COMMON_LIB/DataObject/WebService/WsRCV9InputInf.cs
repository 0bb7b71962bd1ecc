using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using System.Data;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A request to take in the data of an RC V9 database: the tables to copy, from the V9
    /// server's new database into the old database of this server.
    /// </summary>
    public class WsRCV9InputInf : RcWsBase
    {
        /// <summary>The name of the V9 database without its "R90_" prefix.</summary>
        public string NewDbName { get; set; }

        /// <summary>The database that receives the copied tables.</summary>
        public string OldDBName { get; set; }

        /// <summary>The tables to copy.</summary>
        public List<string> SelectTableName { get; set; }

        /// <summary>The connection to the V9 server.</summary>
        public DObjDBConnectionInfo RCV9DBConnectionInfo { get; set; }

        public string BukenFolder { get; set; }

        public byte[] ByteArrayCompressionFile { get; set; }

        public DataSet OldDataSet { get; set; }

        public List<UdtHariToriInfo> HariToriInfo { get; set; }

        public List<UdtHariHiroi> HariHiroi { get; set; }

        public List<UdtHariSleeve> HariSleeve { get; set; }
    }
}
