// Stand-in for the maker's database state check (SYMETEC_SERVER_LIB), on the SQLite stand-in.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;
using SYMETEC_SERVER_LIB.Constant;

namespace SYMETEC_SERVER_LIB.DataBase
{
    public static class CheckDataBaseStatus
    {
        /// <summary>
        /// Every initial database must stand among the files found (else its entry is lost), and
        /// each must answer a query.
        /// </summary>
        public static SqlServerConstant.RETURN_SERVICE_VALUE getDataBaseStatus(string connectionString, StringCollection initialCatalogs, FileInfo[] files)
        {
            foreach (string catalog in initialCatalogs)
            {
                if (files == null || !files.Any(f => string.Equals(f.Name, catalog + ".mdf", StringComparison.OrdinalIgnoreCase)))
                {
                    return SqlServerConstant.RETURN_SERVICE_VALUE.LOST_ID;
                }
                try
                {
                    using (SqliteConnection connection = DataBaseAccess.OpenDatabase(catalog))
                    using (var command = new SqliteCommand("SELECT COUNT(*) FROM sqlite_master", connection))
                    {
                        command.ExecuteScalar();
                    }
                }
                catch (Exception)
                {
                    return SqlServerConstant.RETURN_SERVICE_VALUE.DB_RETRIEVE_NG;
                }
            }
            return SqlServerConstant.RETURN_SERVICE_VALUE.OK;
        }
    }
}
