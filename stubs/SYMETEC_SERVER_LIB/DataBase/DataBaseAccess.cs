// Stand-in for the maker's SQL Server access (SYMETEC_SERVER_LIB), and for SQL Server itself,
// which is not on these machines. A database is one SQLite file, <name>.mdf in DataFolder,
// named by the Initial Catalog of the connection string; only CreateDatabaseFile and the work on
// database files make one (with every table of db/schema), and a database without its file is
// not opened: as in SQL Server, the caller gets a SqlException, and so it does for a script that
// names a database that is not there. A stored procedure is db/procedures/<name>.sql (a call of
// one without a script fails), run with its parameters bound by name (@NAME); [@NAME] names a
// table or a database by the parameter's value. A Structured parameter (a DataTable) is first
// loaded into a temporary table of the parameter's name, its columns taken by position; a script
// declares the table type (CREATE TEMP TABLE IF NOT EXISTS name (columns);) where a caller passes
// other columns, or may leave it out (an empty table in SQL Server). The rows that the script selects
// last fill the requested type by column name, each value of the type its column declares. A
// result with the single column RETURN_VALUE gives the return code instead.
// SQL Server's own work on databases is done on their files: the catalog of attached databases
// (sys.databases) is the DatabaseList table of CatalogDatabase (name -> .mdf file), so a
// database attached from a property folder is found by its name; a script may name another
// database as <database>.<table> (a three-part name), which is attached for that run; and
// scripts may test a file with FILE_EXISTS(path).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;
using SYMETEC_SERVER_LIB.Constant;

namespace SYMETEC_SERVER_LIB.DataBase
{
    public class DataBaseAccess : IDisposable
    {
        private const string RETURN_VALUE_COLUMN = "RETURN_VALUE";

        /// <summary>The folder of the database files.</summary>
        public static string DataFolder { get; set; }

        /// <summary>The folder that holds schema/ and procedures/.</summary>
        public static string ScriptFolder { get; set; }

        private readonly string procedureName;
        private readonly Dictionary<string, KeyValuePair<SqlDbType, object>> parameters =
            new Dictionary<string, KeyValuePair<SqlDbType, object>>(StringComparer.OrdinalIgnoreCase);

        public string DatabaseName { get; private set; }

        public SqlServerConstant.RETURN_VALUE ReturnValue { get; private set; } = SqlServerConstant.RETURN_VALUE.FAILED;

        /// <summary>What went wrong in the last run, if anything.</summary>
        public Exception LastError { get; private set; }

        public DataBaseAccess(string procedureName, string connectionString)
        {
            this.procedureName = procedureName;
            DatabaseName = GetConnectionValue(connectionString, "Initial Catalog");
        }

        /// <summary>The value of one key of a connection string.</summary>
        public static string GetConnectionValue(string connectionString, string key)
        {
            foreach (string part in (connectionString ?? string.Empty).Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && string.Equals(part.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return part.Substring(eq + 1).Trim();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The database whose DatabaseList table (BUKEN_NM: the database, BUKEN_FOLDER: its .mdf
        /// file) records the databases attached from other folders.
        /// </summary>
        public static string CatalogDatabase { get; set; } = "R110_BASIC";

        static DataBaseAccess()
        {
            SqliteFunction.RegisterFunction(typeof(FileExistsFunction));
        }

        /// <summary>FILE_EXISTS(path): 1 when the file exists, else 0.</summary>
        [SqliteFunction(Name = "FILE_EXISTS", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class FileExistsFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return args[0] is string && File.Exists((string)args[0]) ? 1 : 0;
            }
        }

        /// <summary>The file of a database: the file it was attached from, else &lt;name&gt;.mdf in DataFolder.</summary>
        public static string GetDatabasePath(string databaseName)
        {
            string file;
            return ReadCatalog().TryGetValue(databaseName, out file) ? file : DefaultPath(databaseName);
        }

        private static string DefaultPath(string databaseName)
        {
            return Path.Combine(DataFolder, databaseName + ".mdf");
        }

        /// <summary>The databases attached from other folders, by name (an empty catalog when there is none yet).</summary>
        public static Dictionary<string, string> ReadCatalog()
        {
            var catalog = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string path = DefaultPath(CatalogDatabase);
            if (string.IsNullOrEmpty(CatalogDatabase) || !File.Exists(path))
            {
                return catalog;
            }
            using (var connection = new SqliteConnection("Data Source=" + path + ";Version=3;"))
            {
                connection.Open();
                using (var command = new SqliteCommand("SELECT BUKEN_NM, BUKEN_FOLDER FROM DatabaseList", connection))
                {
                    try
                    {
                        using (IDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                catalog[Convert.ToString(reader[0])] = Convert.ToString(reader[1]);
                            }
                        }
                    }
                    catch (SqliteException)
                    {
                        // The catalog database has no DatabaseList table: nothing is attached.
                    }
                }
            }
            catalog.Remove(CatalogDatabase);
            return catalog;
        }

        /// <summary>
        /// Opens a database. As SQL Server refuses a connection to a database that it does not have,
        /// a database without its file is not opened (files are made only by CreateDatabaseFile and
        /// the work on database files), with SQL Server's error 4060; SQL Server's own master
        /// database, which the scripts keep nothing in, is always there.
        /// </summary>
        public static SqliteConnection OpenDatabase(string databaseName)
        {
            string path = string.Equals(databaseName, "master", StringComparison.OrdinalIgnoreCase) ? ":memory:" : GetDatabasePath(databaseName);
            if (path != ":memory:" && !File.Exists(path))
            {
                throw CreateSqlException(4060, "Cannot open database \"" + databaseName + "\" requested by the login. The login failed.");
            }
            var connection = new SqliteConnection("Data Source=" + path + ";Version=3;");
            connection.Open();
            return connection;
        }

        /// <summary>
        /// Makes a new database file &lt;path&gt;.mdf with every table of db/schema and the rows of
        /// db/data/&lt;file name&gt;.sql where there is one, and its empty log file &lt;path&gt;.ldf (as the
        /// installer leaves the empty template databases).
        /// </summary>
        public static void CreateDatabaseFile(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.Delete(path + ".mdf");
            using (var connection = new SqliteConnection("Data Source=" + path + ".mdf;Version=3;"))
            {
                connection.Open();
                CreateTables(connection);
                string rows = Path.Combine(ScriptFolder, "data", Path.GetFileName(path) + ".sql");
                if (File.Exists(rows))
                {
                    using (var command = new SqliteCommand(File.ReadAllText(rows), connection))
                    {
                        command.ExecuteNonQuery();
                    }
                }
            }
            File.WriteAllBytes(path + ".ldf", new byte[0]);
        }

        private static void CreateTables(SqliteConnection connection)
        {
            string schemaFolder = Path.Combine(ScriptFolder, "schema");
            foreach (string file in Directory.GetFiles(schemaFolder, "*.sql").OrderBy(f => f, StringComparer.Ordinal))
            {
                using (var command = new SqliteCommand(File.ReadAllText(file), connection))
                {
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// The SqlException that SQL Server's client raises for a server error. SqlClient makes it
        /// only from a server's answer, so its non-public factory is called.
        /// </summary>
        private static SqlException CreateSqlException(int number, string message)
        {
            ConstructorInfo errorConstructor = typeof(SqlError).GetConstructors(BindingFlags.NonPublic | BindingFlags.Instance).OrderBy(c => c.GetParameters().Length).First();
            object[] values = errorConstructor.GetParameters().Select(p => p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray();
            values[0] = number;
            values[2] = (byte)11;
            values[4] = message;
            var errors = (SqlErrorCollection)Activator.CreateInstance(typeof(SqlErrorCollection), true);
            typeof(SqlErrorCollection).GetMethod("Add", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(errors, new[] { errorConstructor.Invoke(values) });
            MethodInfo create = typeof(SqlException).GetMethod("CreateException", BindingFlags.NonPublic | BindingFlags.Static, null, new[] { typeof(SqlErrorCollection), typeof(string) }, null);
            return (SqlException)create.Invoke(null, new object[] { errors, string.Empty });
        }

        /// <summary>The names that the script gives as databases and that are not there.</summary>
        private readonly HashSet<string> missingDatabases = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Attaches to the connection each other database that the script names as
        /// &lt;database&gt;.&lt;table&gt; (an attached database, or a database file of DataFolder).
        /// </summary>
        private void AttachNamedDatabases(SqliteConnection connection, string script)
        {
            Dictionary<string, string> catalog = null;
            var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "main", "temp", DatabaseName };
            foreach (Match match in Regex.Matches(script, @"\b([A-Za-z_]\w*)\]?\.\[?\w"))
            {
                string name = match.Groups[1].Value;
                if (!names.Add(name))
                {
                    continue;
                }
                catalog = catalog ?? ReadCatalog();
                string file;
                if (!catalog.TryGetValue(name, out file))
                {
                    file = DefaultPath(name);
                }
                if (!File.Exists(file))
                {
                    // A table alias, or a database that is not there.
                    missingDatabases.Add(name);
                    continue;
                }
                using (var command = new SqliteCommand("ATTACH DATABASE @file AS [" + name + "]", connection))
                {
                    command.Parameters.Add(new SqliteParameter("@file", file));
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>Sets a parameter of the procedure; returns this access, to set the next one.</summary>
        public DataBaseAccess SetParam(string name, SqlDbType type, object value)
        {
            parameters[name.TrimStart('@')] = new KeyValuePair<SqlDbType, object>(type, value);
            return this;
        }

        /// <summary>Runs the procedure; returns its return code.</summary>
        public SqlServerConstant.RETURN_VALUE ExecProcedure()
        {
            Run();
            return ReturnValue;
        }

        public IEnumerable<T> ExecProcedure<T>() where T : new()
        {
            DataTable table = Run();
            var result = new List<T>();
            if (table == null)
            {
                return result;
            }
            foreach (DataRow row in table.Rows)
            {
                result.Add(FillObject<T>(row));
            }
            return result;
        }

        /// <summary>Runs the procedure; its last selected rows become the table of that name in the data set (none when it fails).</summary>
        public void ExecProcedure(DataSet dataSet, string tableName)
        {
            DataTable table = Run();
            if (LastError != null)
            {
                return;
            }
            table = table ?? new DataTable();
            table.TableName = tableName;
            if (dataSet.Tables.Contains(tableName))
            {
                dataSet.Tables.Remove(tableName);
            }
            dataSet.Tables.Add(table);
        }

        /// <summary>Runs the procedure's script; returns the rows that it selected last.</summary>
        private DataTable Run()
        {
            DataTable last = null;
            string file = Path.Combine(ScriptFolder, "procedures", procedureName + ".sql");
            if (!File.Exists(file))
            {
                // SQL Server fails the call of a procedure that it does not have.
                throw new InvalidOperationException("Could not find stored procedure '" + procedureName + "'.");
            }
            ReturnValue = SqlServerConstant.RETURN_VALUE.OK;
            LastError = null;
            try
            {
                // [@NAME] names a table or a database by the value of the parameter NAME, as dynamic SQL does.
                string script = Regex.Replace(File.ReadAllText(file), @"\[@(\w+)\]", m =>
                {
                    KeyValuePair<SqlDbType, object> value;
                    return "[" + (parameters.TryGetValue(m.Groups[1].Value, out value) ? Convert.ToString(value.Value) : string.Empty).Replace("]", "]]") + "]";
                });
                using (SqliteConnection connection = OpenDatabase(DatabaseName))
                {
                    AttachNamedDatabases(connection, script);
                    using (SqliteTransaction transaction = connection.BeginTransaction())
                    {
                        foreach (var param in parameters.Where(p => p.Value.Value is DataTable))
                        {
                            LoadTable(connection, script, param.Key, (DataTable)param.Value.Value);
                        }
                        using (var command = new SqliteCommand(script, connection, transaction))
                        {
                            foreach (Match match in Regex.Matches(script, @"@(\w+)"))
                            {
                                string name = match.Groups[1].Value;
                                if (command.Parameters.Contains("@" + name))
                                {
                                    continue;
                                }
                                KeyValuePair<SqlDbType, object> value;
                                object bound = parameters.TryGetValue(name, out value) && !(value.Value is DataTable)
                                    ? ToDbValue(value.Value) : DBNull.Value;
                                command.Parameters.Add(new SqliteParameter("@" + name, bound));
                            }
                            using (IDataReader reader = command.ExecuteReader())
                            {
                                do
                                {
                                    if (reader.FieldCount == 0)
                                    {
                                        continue;
                                    }
                                    // Untyped columns: each value keeps the type that its column declares (the row
                                    // type's property converts it), whatever the type of the first row's value.
                                    var table = new DataTable();
                                    for (int i = 0; i < reader.FieldCount; i++)
                                    {
                                        table.Columns.Add(table.Columns.Contains(reader.GetName(i)) ? null : reader.GetName(i), typeof(object));
                                    }
                                    while (reader.Read())
                                    {
                                        var values = new object[reader.FieldCount];
                                        reader.GetValues(values);
                                        table.Rows.Add(values);
                                    }
                                    if (table.Columns.Count == 1 && table.Columns[0].ColumnName.Equals(RETURN_VALUE_COLUMN, StringComparison.OrdinalIgnoreCase))
                                    {
                                        if (table.Rows.Count > 0)
                                        {
                                            ReturnValue = (SqlServerConstant.RETURN_VALUE)Convert.ToInt32(table.Rows[0][0]);
                                        }
                                    }
                                    else
                                    {
                                        last = table;
                                    }
                                } while (!reader.IsClosed && reader.NextResult());
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
            catch (SqliteException ex) when (MissingDatabaseOf(ex) != null)
            {
                throw CreateSqlException(911, "Database '" + MissingDatabaseOf(ex) + "' does not exist. Make sure that the name is entered correctly.");
            }
            catch (Exception ex) when (!(ex is SqlException))
            {
                LastError = ex;
                ReturnValue = SqlServerConstant.RETURN_VALUE.FAILED;
                return null;
            }
            return last;
        }

        /// <summary>The database that is not there, of the table that the script could not find (SQL Server's error 911); else null.</summary>
        private string MissingDatabaseOf(SqliteException ex)
        {
            Match match = Regex.Match(ex.Message, @"no such table: ([^.]+)\.");
            return match.Success && missingDatabases.Contains(match.Groups[1].Value) ? match.Groups[1].Value : null;
        }

        /// <summary>
        /// Loads a table-valued parameter into a temporary table of its name. As SQL Server takes the
        /// columns by their order in the table type, a type that the script declares gives them its
        /// names, whatever the DataTable's are; else they keep the DataTable's names.
        /// </summary>
        private static void LoadTable(SqliteConnection connection, string script, string name, DataTable table)
        {
            string[] columns = table.Columns.Cast<DataColumn>().Select(c => "[" + c.ColumnName + "]").ToArray();
            Match declaration = Regex.Match(script, @"CREATE\s+TEMP\s+TABLE\s+IF\s+NOT\s+EXISTS\s+\[?" + Regex.Escape(name) + @"\]?\s*\([^;]*;", RegexOptions.IgnoreCase);
            string create = declaration.Success ? declaration.Value : "CREATE TEMP TABLE [" + name + "] (" + string.Join(", ", columns) + ")";
            using (var command = new SqliteCommand("DROP TABLE IF EXISTS temp.[" + name + "]; " + create, connection))
            {
                command.ExecuteNonQuery();
            }
            string insert = "INSERT INTO temp.[" + name + "] VALUES (" + string.Join(", ", Enumerable.Range(0, columns.Length).Select(i => "@p" + i)) + ")";
            foreach (DataRow row in table.Rows)
            {
                using (var command = new SqliteCommand(insert, connection))
                {
                    for (int i = 0; i < columns.Length; i++)
                    {
                        command.Parameters.Add(new SqliteParameter("@p" + i, ToDbValue(row[i])));
                    }
                    command.ExecuteNonQuery();
                }
            }
        }

        private static object ToDbValue(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return DBNull.Value;
            }
            if (value is bool)
            {
                return (bool)value ? 1 : 0;
            }
            if (value is DateTime)
            {
                return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.fff");
            }
            if (value is Enum)
            {
                return Convert.ToInt32(value);
            }
            if (value is decimal)
            {
                return Convert.ToDouble(value);
            }
            if (value is Guid)
            {
                return value.ToString();
            }
            return value;
        }

        /// <summary>Fills the properties of a new T from the columns of the same name.</summary>
        private static T FillObject<T>(DataRow row) where T : new()
        {
            var item = new T();
            Type type = typeof(T);
            if (type == typeof(string) || type.IsPrimitive)
            {
                return (T)ConvertValue(row[0], type);
            }
            foreach (DataColumn column in row.Table.Columns)
            {
                PropertyInfo property = type.GetProperty(column.ColumnName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property == null || !property.CanWrite)
                {
                    continue;
                }
                property.SetValue(item, ConvertValue(row[column], property.PropertyType));
            }
            return item;
        }

        private static object ConvertValue(object value, Type type)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value == DBNull.Value)
            {
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            }
            if (target == typeof(byte[]))
            {
                return value as byte[];
            }
            if (target.IsEnum)
            {
                return Enum.ToObject(target, Convert.ToInt64(value));
            }
            if (target == typeof(bool))
            {
                return value is string ? ((string)value == "1" || bool.Parse((string)value)) : Convert.ToInt64(value) != 0;
            }
            if (target == typeof(DateTime))
            {
                return value is DateTime ? value : DateTime.Parse(Convert.ToString(value));
            }
            if (target == typeof(Guid))
            {
                return Guid.Parse(Convert.ToString(value));
            }
            return Convert.ChangeType(value, target);
        }

        public void Dispose()
        {
        }
    }
}
