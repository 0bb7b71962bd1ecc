/*
 * Imports a property archive, received as zipped bytes, into a freshly created SQL Server property
 * database. RunBcpInPutCommand writes the zip to the temp folder and extracts it, then reads
 * 物件管理.xml and copies its number, remarks and color onto the target. When FunctionFlag is set it
 * first detaches the existing property, deletes its .mdf and .ldf files and marks its record "D".
 * It then creates the database, empties the tables that have a matching CSV, bulk-loads each CSV
 * over one shared SqlConnection through runCsvImportCommand and bulkCopyCsv, and finally writes
 * the sequence values. Every failure path sets NG and sends the response before returning, and the
 * finally block removes the temporary files.
 */
namespace K_RC_SERVER
{
    using SYMETEC_COMMON_LIB.Utility;
    using K_RC_COMMON_LIB.Constant;
    using K_RC_COMMON_LIB.DataObject.UserDataType;
    using K_RC_COMMON_LIB.DataObject.WebService;
    using K_RC_SERVER.Base;
    using K_RC_SERVER.Utility;
    using K_RC_SERVER_LIB.Constant.Procedure;
    using SYMETEC_SERVER_LIB.Constant;
    using SYMETEC_SERVER_LIB.DataBase;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;
    using System.Xml.Serialization;
    using Microsoft.VisualBasic.FileIO;
    using System.Text;

    public partial class Z010_GyomuCommon : KRcServiceBase, IZ010_GyomuCommon
    {
        /// <summary>務-0010_物件取込</summary>
        /// <param name="prm"> WsBukenOperation </param>
        public void RunBcpInPutCommand(WsBukenOperation prm)
        {
            // These paths are declared outside the try so that the finally block can still clean
            // up the archive, the extraction folder and the log folder after an early return or an
            // exception.
            string zipPath = null;
            string xmlpath  = null;
            string tempPath = null;
            string extraPath = null;
            string gyomuPath = null;
            string bukenName = "";
            bool retFlg = false;
            // Captured once, so the log folder name built before the import and the one rebuilt in
            // finally use the same 14-digit yyyyMMddHHmmss prefix followed by the property name.
            DateTime fileNow = DateTime.Now;
            UdtBukenKanri bukenkanriXML = null;
            UdtBukenKanri bukenkanri = null;
            UdtBukenKanri target = null;

            try
            {
                // The first list element is the destination property, and its BUKEN_NM names the
                // zip file, the extraction folder and the database that gets created and loaded.
                target = prm.TargetBukenList[0];

                // FunctionFlag true means overwrite: the second list element is the existing
                // property to be replaced. Otherwise the target plays both roles.
                if (prm.FunctionFlag == true)
                {
                    bukenkanri = prm.TargetBukenList[1];
                }
                else
                {
                    bukenkanri = target;
                }

                // 一時フォルダのパスを取得
                tempPath = PathUtility.GetTempFolder(prm.DBConnection.InstanceName);

                // アーティファクトのパスを作成
                zipPath = combineInFolder(
                    tempPath,
                    K_RC_SERVER.Properties.Settings.Default.DB_PREFIX + target.BUKEN_NM);

                // エクストラパスを作成
                extraPath = combineInFolder(tempPath, target.BUKEN_NM);

                // エクストラパスが存在していた場合、中身ごと削除する
                if (Directory.Exists(extraPath))
                {
                    // Leftover files are removed first because ZipFile.ExtractToDirectory throws
                    // when a file it would extract already exists in the destination.
                    Directory.Delete(extraPath, true);
                }
                Directory.CreateDirectory(extraPath);

                // 受け取ったデータをファイル書き込みする。
                File.WriteAllBytes(zipPath, prm.ReadAllBytes);

                // 圧縮ファイルを展開する。
                ZipFile.ExtractToDirectory(zipPath, extraPath);

                // 物件管理.xml を取得
                if (Directory.Exists(extraPath))
                {
                    // The archive must hold 物件管理.xml at its root; if it is missing, the
                    // StreamReader throws and the outer catch answers NG.
                    xmlpath = Path.Combine(extraPath, "物件管理.xml");
                    using (StreamReader fileReader = new StreamReader(xmlpath))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(UdtBukenKanri));
                        bukenkanriXML = serializer.Deserialize(fileReader) as UdtBukenKanri;
                    }

                    FileInfo fileInfo = new FileInfo(xmlpath);

                    fileInfo.Delete();
                }

                // The `as` cast yields null when the XML does not deserialize to UdtBukenKanri,
                // and that is reported as NG before anything in the database is touched.
                if (bukenkanriXML == null)
                {
                    // 処理結果ステータスをセット
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);

                    // Web Service レスポンス返信
                    returnResponse();
                    return;
                }

                // 物件取込の設定
                // XML物件管理管理番号
                target.BUKEN_KANRI_NO = bukenkanriXML.BUKEN_KANRI_NO;

                // XML備考
                target.BIKO = bukenkanriXML.BIKO;

                // XML物件色
                target.BUKEN_COLOR = bukenkanriXML.BUKEN_COLOR;

                // Built from bukenkanri rather than target, so in overwrite mode the path points
                // at the existing property's data files, which are about to be deleted.
                bukenName = K_RC_SERVER.Properties.Settings.Default.DB_PREFIX + bukenkanri.BUKEN_NM;

                // 物件積算調書ファイルパスを取得
                gyomuPath = System.IO.Path.Combine(prm.PathOrBukenName, bukenName);

                // gyomuPath ends without an extension; ".mdf" and ".ldf" are appended below to
                // reach the two database files.
                gyomuPath = combineInFolder(
                    PathUtility.GetDrivePath(prm.DBConnection.InstanceName), gyomuPath);

                // Overwrite steps run in a fixed order: detach, then delete the files, then mark
                // the record deleted. The files cannot be deleted while the database is still
                // attached, and any failure stops the run before the new database is created.
                if (prm.FunctionFlag == true)
                {
                    // 上書きの場合

                    // 物件データベースのアタッチを解除
                    if (!DBOperationUtility.ProcDetach(this, prm.DBConnection, bukenkanri.BUKEN_NM, false, null, false))
                    {
                        // 処理結果ステータスをセット
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Web Service レスポンス返信
                        returnResponse();
                        return;
                    }

                    // 積算調書物件ファイルを削除する
                    new FileInfo(gyomuPath + ".mdf").Delete();
                    new FileInfo(gyomuPath + ".ldf").Delete();

                    // 物件情報リスト
                    var bukenkanriList = new List<UdtBukenKanri>();

                    // 上書き対象の物件情報要素を作成し、リストに加える。
                    var item = CommonUtility.DeepCopy<UdtBukenKanri>(prm.TargetBukenList[1]);

                    // 該当した情報の削除フラグを立てる。
                    item.UPDATE_CD = "D";

                    // UPDATE_CD is set on the DeepCopy result and not on the list element itself.
                    // The one-item list is sent to WriteBukenKanri in the DB_BASIC database as a
                    // table-valued parameter.
                    bukenkanriList.Add(item);

                    using (DataBaseAccess da = this.getDataBaseAccess(
                        typeof(ProcedureConstant.WriteBukenKanri).Name,
                        prm.DBConnection.InstanceName,
                        prm.DBConnection.UserName,
                        prm.DBConnection.Password,
                        K_RC_SERVER.Properties.Settings.Default.DB_BASIC)
                    )
                    {
                        da.SetParam("UdtBukenKanri",
                            System.Data.SqlDbType.Structured,
                            DataObjectUtility.List2DataTable(bukenkanriList));

                        da.ExecProcedure();

                        // A non-NORMAL return leaves the old property detached and its files
                        // deleted, because nothing here restores them.
                        if (da.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                        {
                            // 処理結果ステータスをセット
                            setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);

                            // Web Service レスポンス返信
                            returnResponse();
                            return;
                        }
                    }
                }

                // .csvファイル名リスト
                var fileNames = (from path in Directory.GetFiles(extraPath, "*.csv")
                                 let fileName = Path.GetFileNameWithoutExtension(path)
                                 where !fileName.Equals("SEQUENCE_INF.csv", StringComparison.OrdinalIgnoreCase)
                                 select fileName).ToList();

                // 積算調書物件データベース新規作成
                if (!createBukenDB(prm))
                {
                    // 処理結果ステータスをセット
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);

                    // Web Service レスポンス返信
                    returnResponse();
                    return;
                }

                // 積算調書物件データベースからテーブル名を取得
                IEnumerable<UdtStringInf> dbTableNameRows;
                // ReadTableNames runs against the new property database. Its rows are kept only
                // where the name equals a CSV file name without extension from the extraction
                // folder, so a table with no CSV is neither cleared nor loaded, and a CSV with no
                // table is ignored.
                using (DataBaseAccess da2 = this.getDataBaseAccess(
                    typeof(ProcedureConstant.ReadTableNames).Name,
                    prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName,
                    prm.DBConnection.Password,
                    target.BUKEN_NM))
                {
                    var rows = da2.ExecProcedure<UdtStringInf>();
                    if (da2.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // 処理結果ステータスをセット
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Web Service レスポンス返信
                        returnResponse();
                        return;
                    }

                    // CSVファイル名と一致するテーブル名を抽出
                    dbTableNameRows = rows.Where(x => fileNames.Contains(x.MOJI));
                    // Where never returns null, so NG here comes from Any finding no table that
                    // matches a CSV. An archive with nothing to import counts as a failure.
                    if (dbTableNameRows == null || !dbTableNameRows.Any())
                    {
                        // 処理結果ステータスをセット
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Web Service レスポンス返信
                        returnResponse();
                        return;
                    }
                }

                // 積算調書物件データベースのテーブルのデータをすべて削除
                using (DataBaseAccess da3 = this.getDataBaseAccess(
                    typeof(ProcedureConstant.DeleteTableDataForBcpImport).Name,
                    prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName,
                    prm.DBConnection.Password,
                    target.BUKEN_NM))
                {
                    // Only the matched tables are emptied. SqlBulkCopy appends rows, so without
                    // this step the imported rows would be added to whatever the tables already
                    // hold.
                    da3.SetParam("UdtStringInf", System.Data.SqlDbType.Structured,
                        DataObjectUtility.List2DataTable(dbTableNameRows));
                    da3.ExecProcedure();
                    if (da3.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // 処理結果ステータスをセット
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);

                        // Web Service レスポンス返信
                        returnResponse();
                        return;
                    }
                }

                // 取込対象テーブル名一覧
                var tableName = dbTableNameRows.Select(x => x.MOJI).ToList();

                // 取込先の物件DBインスタンス
                var instance = prm.DBConnection.InstanceName;
                // SQL SERVERの物件データベース名
                var dbName = K_RC_SERVER.Properties.Settings.Default.DB_PREFIX + target.BUKEN_NM;
                var userID = prm.DBConnection.UserName;
                // CONNECTION_STRING is used as a format string filled in order with instance,
                // database name, user and password. The database name uses the same
                // prefix-plus-name form as the zip file.
                var password = prm.DBConnection.Password;
                // 取込の際に利用するconnectionstring
                string connectionString = string.Format(Properties.Settings.Default.CONNECTION_STRING, instance, dbName, userID, password);

                // 取込ログ出力フォルダのパスを設定
                // ${tempPath}/yyyyMMddHHmmss物件名_LOG/**.csv
                string logPath = combineInFolder(tempPath, fileNow.ToString("yyyyMMddHHmmss") + target.BUKEN_NM + "_LOG");

                // CSV取込実行
                if (!runCsvImportCommand(extraPath, tableName, connectionString, logPath))
                {
                    // 処理結果ステータスをセット
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);

                    // Web Service レスポンス返信
                    returnResponse();
                    // runCsvImportCommand stops at the first table that fails and writes that
                    // table's error file into logPath. Because retFlg stays false, the log folder
                    // survives the cleanup in finally.
                    return;
                }

                // 連番テーブル取込
                if (!importSequenceInf(prm, extraPath, target.BUKEN_NM))
                {
                    // 処理結果ステータスをセット
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);

                    // Web Service レスポンス返信
                    returnResponse();
                    // Sequence values are written only after every table has loaded, so a failed
                    // table import leaves the sequence table untouched.
                    return;
                }

                // 正常終了
                retFlg = true;

                // 処理結果ステータスをセット
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);

                // Web Service レスポンス返信
                returnResponse();

                return;

            }
            catch (Exception)
            {
                // 処理結果ステータスをセット
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);

                // Web Service レスポンス返信
                returnResponse();

                // Any exception, including XML, IO and parse errors from the helpers, is answered
                // only with NG and no detail.
                return;
            }
            finally
            {
                // 物件zipファイルを削除する
                deleteArchive(tempPath, zipPath);

                // 展開フォルダを削除する
                Directory.Delete(Path.Combine(extraPath), true);

                // The log folder is removed only on success, so error files from a failed import
                // remain in the temp folder. The name is rebuilt from the same fileNow captured at
                // the start.
                if (retFlg == true)
                {
                    // 取込ログフォルダのパスを作成
                    string previousService = tempPath + "\\" + fileNow.ToString("yyyyMMddHHmmss") + target.BUKEN_NM + "_LOG";

                    // 取込ログフォルダの削除
                    if (Directory.Exists(previousService))
                    {
                        Directory.Delete(previousService, true);
                    }
                }
            }
        }

        /// <summary>
        /// All tables are loaded over one open connection, and the identity-table set is read only
        /// once for the run. The method returns false at the first table that throws, after writing
        /// that table's error file. Tables loaded before the failure are not rolled back here.
        /// </summary>
        private bool runCsvImportCommand(
    string extraPath,
    List<string> tableNames,
    string connectionString,
    string logDir)
        {
            if (!Directory.Exists(logDir))
            {
                Directory.CreateDirectory(logDir);
            }

            // IDENTITYカラムありのテーブルを特定
            HashSet<string> identityTableSet;
            using (
                SqlConnection conn =
                    new SqlConnection(connectionString))
            {
                conn.Open();
                // The set compares names case-insensitively, so a table name whose case differs
                // from the CSV file name is still recognized as an identity table.
                identityTableSet = readIdentityTableSet(conn);

                // 物件側取込
                foreach (string tableName in tableNames)
                {
                    // 指定したパスにあるCSVファイルを指定したテーブルに挿入していく。
                    string csvPath = Path.Combine(extraPath, tableName + ".csv");
                    // Each table's error log takes the table's own name with a .csv extension,
                    // placed inside the log folder.
                    string tableLogPath = Path.Combine(logDir, tableName + ".csv");

                    try
                    {
                        bool isIdentity = identityTableSet.Contains(tableName);
                        // Column names come back in the order the procedure returns them.
                        // bulkCopyCsv maps the CSV fields to them by position, so that order must
                        // match the order of the CSV columns.
                        var columnNames = executeReadColumnNames(conn, tableName);

                        bulkCopyCsv(conn, tableName, isIdentity, columnNames, csvPath);
                    }
                    catch (Exception ex)
                    {
                        writeTableErrorLog(tableLogPath, tableName, csvPath, ex);
                        return false;
                    }
                }
            }
            return true;
        }

        // -------------------------------------------------
        // 1テーブル分の列名取得
        // -------------------------------------------------
        private List<string> executeReadColumnNames(SqlConnection conn, string tableName)
        {
            List<string> columnNames = new List<string>();

            using (
                SqlCommand readCmd =
                    new SqlCommand(
                        typeof(ProcedureConstant.ReadImportTableColumnNames).Name,
                        conn))
            {
                readCmd.CommandType = CommandType.StoredProcedure;
                // The timeout is in seconds, so 9000 allows 2.5 hours.
                readCmd.CommandTimeout = 9000;

                readCmd.Parameters.Add("TABLE_NAME", SqlDbType.NVarChar).Value = tableName;

                using (SqlDataReader r = readCmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        columnNames.Add(r.GetString(0));
                    }
                }

                // Throwing here turns a missing or column-less table into an ordinary per-table
                // failure, which is then logged by runCsvImportCommand.
                if (columnNames.Count == 0)
                    throw new InvalidOperationException("列が取得できません: " + tableName);
            }

            return columnNames;
        }

        // -------------------------------------------
        // 1テーブル分の一括取込
        // -------------------------------------------
        private void bulkCopyCsv(
            SqlConnection conn,
            string tableName,
            bool isIdentityColumn,
            List<string> columnNames,
            string csvPath)
        {
            // identityOn is set only after ON has succeeded, so the finally block never tries to
            // switch OFF something that was never switched on.
            bool identityOn = false;

            try
            {
                if (isIdentityColumn)
                {
                    // SQL Server allows IDENTITY_INSERT ON for only one table per session at a
                    // time. That is why it is switched off in finally before the shared connection
                    // moves on to the next table.
                    setIdentityInsert(conn, tableName, true);
                    identityOn = true;
                }

                using (TextFieldParser parser = createCsvParser(csvPath))
                {
                    // 先頭行（列数の基準とする）
                    string[] headerFields = null;
                    // The first non-null record only fixes the column count. It is not a header:
                    // it is added as a data row below.
                    while (!parser.EndOfData)
                    {
                        headerFields = parser.ReadFields();
                        if (headerFields != null) break;
                    }
                    // An empty CSV returns without error and without loading anything, which
                    // leaves the table empty after the earlier delete.
                    if (headerFields == null) return;

                    // For a table with 10 columns, a first row of 8 fields maps the first 8
                    // columns and leaves the other 2 unset, while a first row of 12 fields throws.
                    if (headerFields.Length > columnNames.Count)
                        throw new InvalidOperationException(
                            $"CSV列数過多: Table={tableName} Expected<={columnNames.Count} Actual={headerFields.Length}");

                    // 先頭行の列数分だけ mapping
                    int activeColCount = headerFields.Length;

                    var activeColumnNames = new List<string>(activeColCount);
                    for (int i = 0; i < activeColCount; i++)
                    {
                        activeColumnNames.Add(columnNames[i]);
                    }

                    // The bulk copy maps only the active columns, so the unmapped trailing columns
                    // receive their defaults or NULL from the server.
                    SqlBulkCopy bulk = createBulkCopy(conn, tableName, activeColumnNames);

                    try
                    {
                        DataTable dt = buildStringDataTable(activeColumnNames);

                        addRow(dt, headerFields, activeColCount);

                        while (!parser.EndOfData)
                        {
                            var fields = parser.ReadFields();
                            if (fields == null) continue;

                            // Every later row must match the first row's width exactly. A mismatch
                            // throws, but rows already sent in earlier 5000-row flushes stay in
                            // the table.
                            if (fields.Length != activeColCount)
                                throw new InvalidOperationException(
                                    $"CSV列数不一致(行): Table={tableName} Expected={activeColCount} Actual={fields.Length}");

                            addRow(dt, fields, activeColCount);

                            // Flushing every 5000 rows keeps the DataTable small; Clear removes
                            // the rows but keeps the columns for reuse.
                            if (dt.Rows.Count >= 5000)
                            {
                                bulk.WriteToServer(dt);
                                dt.Clear();
                            }
                        }

                        // Sends the remainder. For example, 12,345 rows go out as two flushes of
                        // 5000 inside the loop and one final flush of 2,345.
                        if (dt.Rows.Count > 0)
                        {
                            bulk.WriteToServer(dt);
                            dt.Clear();
                        }
                    }
                    finally
                    {
                        // Close releases the bulk copy even on error; the shared connection it was
                        // built on stays open for the next table.
                        bulk.Close();
                    }
                }
            }
            finally
            {
                if (identityOn)
                {
                    try
                    {
                        // An error while switching OFF is swallowed so that it cannot replace the
                        // exception that is already propagating from the load.
                        setIdentityInsert(conn, tableName, false);
                    }
                    catch { }
                }
            }
        }

        // ------------------------------------------------------------
        // IDENTITYテーブル一覧取得
        // ------------------------------------------------------------
        private HashSet<string> readIdentityTableSet(SqlConnection conn)
        {
            HashSet<string> set =
                new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            using (
                SqlCommand cmd =
                    new SqlCommand(
                        typeof(ProcedureConstant.ReadIdentityTableNames).Name,
                        conn))
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandTimeout = 9000;

                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        set.Add(r.GetString(0));
                    }
                }
            }

            return set;
        }

        // ------------------------------------------------------------
        // IDENTITY_INSERT ON / OFF
        // ------------------------------------------------------------
        private void setIdentityInsert(SqlConnection conn, string tableName, bool on)
        {
            // ] をエスケープする
            string escaped = tableName.Replace("]", "]]");
            // Table names cannot be passed as SQL parameters, so the name is placed in brackets,
            // with any "]" doubled to keep it inside the identifier.
            string sql =
                "SET IDENTITY_INSERT [dbo].[" + escaped + "] " +
                (on ? "ON" : "OFF") + ";";

            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                cmd.CommandTimeout = 9000;
                cmd.ExecuteNonQuery();
            }
        }

        // ------------------------------------------------------------
        // DataRow に値をセット
        // --------------------------------------------------------
        private void addRow(DataTable dt, string[] fields, int activeColCount)
        {
            DataRow row = dt.NewRow();

            for (int i = 0; i < activeColCount; i++)
            {
                row[i] = convertToDbValue(fields[i]);
            }

            dt.Rows.Add(row);
        }

        // ------------------------------------------------------------
        // SqlBulkCopy 生成
        // --------------------------------------------------------
        private SqlBulkCopy createBulkCopy(
            SqlConnection conn,
            string tableName,
            List<string> columnNames)
        {

            // KeepIdentity writes the identity values from the file instead of generating new
            // ones. KeepNulls stores DBNull instead of the column default. Passing no transaction
            // means rows already written are not rolled back by this code if a later batch fails.
            SqlBulkCopy bulk =
                new SqlBulkCopy(
                    conn,
                    SqlBulkCopyOptions.KeepIdentity | SqlBulkCopyOptions.KeepNulls,
                    null);

            bulk.DestinationTableName =
                "[dbo].[" + tableName.Replace("]", "]]") + "]";

            // A timeout of 0 means no time limit for large tables.
            bulk.BulkCopyTimeout = 0;
            bulk.BatchSize = 5000;

            // 列マッピング
            foreach (string col in columnNames)
            {
                // Source and destination columns share their names, because the DataTable is built
                // from the same list by buildStringDataTable.
                bulk.ColumnMappings.Add(col, col);
            }

            return bulk;
        }

        // ------------------------------------------------------------
        // DataTable 生成（文字列列構成として）
        // --------------------------------------------------------
        private DataTable buildStringDataTable(List<string> columnNames)
        {
            DataTable dt = new DataTable();

            foreach (string col in columnNames)
            {
                // Every value travels as a string, and the server converts it to the column type
                // on write, so a value that cannot be converted fails that WriteToServer call.
                dt.Columns.Add(col, typeof(string));
            }

            return dt;
        }

        // ------------------------------------------------------------
        // CSV パーサ生成
        // --------------------------------------------------------
        private TextFieldParser createCsvParser(string csvPath)
        {
            // The file is read in Encoding.Default, the machine's default code page, so the CSV
            // must be written in that encoding.
            TextFieldParser parser =
                new TextFieldParser(csvPath, Encoding.Default);

            parser.TextFieldType = FieldType.Delimited;
            parser.SetDelimiters(",");
            // Quoted fields may contain commas. Whitespace is kept as is, so padded values reach
            // the database unchanged.
            parser.HasFieldsEnclosedInQuotes = true;
            parser.TrimWhiteSpace = false;

            return parser;
        }

        // ------------------------------------------------------------
        // NULL 表現の変換
        // ------------------------------------------------------------
        private object convertToDbValue(string parsedField)
        {
            // null として扱う
            if (parsedField == NullToken)
            {
                // Only a field that exactly equals NullToken becomes DBNull.
                return DBNull.Value;
            }

            // 重複した NullToken を元に戻す
            if (parsedField != null &&
                parsedField.IndexOf(NullToken + NullToken,
                    StringComparison.Ordinal) >= 0)
            {
                // A doubled token collapses to a single token. Writing the token as T: field "T"
                // becomes DBNull, "TT" becomes the text "T", and "xTTy" becomes "xTy".
                parsedField =
                    parsedField.Replace(
                        NullToken + NullToken,
                        NullToken);
            }

            // null は空文字として渡してあげる。
            if (parsedField == null)
            {
                // A null field becomes an empty string, so DBNull comes only from the token
                // itself.
                parsedField = string.Empty;
            }

            return parsedField;
        }

        // ------------------------------------------------------------
        // エラーログ出力
        // --------------------------------------------------------
        private void writeTableErrorLog(
            string logPath,
            string tableName,
            string csvPath,
            Exception ex)
        {
            // The file is opened with append set to false, so a rerun replaces an earlier error
            // log for the same table instead of adding to it.
            using (
                StreamWriter w =
                    new StreamWriter(
                        logPath,
                        false,
                        Encoding.UTF8,
                        8192))
            {
                w.WriteLine("[Import Failed]");
                w.WriteLine("Table : " + tableName);
                w.WriteLine("CSV   : " + csvPath);
                w.WriteLine(
                    "Time  : " +
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                w.WriteLine();
                // ex.ToString() includes the exception type, the message, the stack trace and any
                // inner exceptions.
                w.WriteLine(ex.ToString());
            }
        }

        /// <summary>物件：連番テーブルの登録と更新を行える関数</summary>
        /// <param name="prm">DB操作情報</param>
        /// <param name="extraPath">csvデータが保存されているパス</param>
        /// <param name="bukenName">物件名です。</param>
        /// <returns>成否。</returns>
        private bool importSequenceInf(
            WsBukenOperation prm,
            string extraPath,
            string bukenName)
        {
            // 連番のcsvファイルを呼び出す。
            string sequence = System.IO.Path.Combine(extraPath, "SEQUENCE_INF.csv");
            IList<UdtSequenceInf> sequenceList = new List<UdtSequenceInf>();

            string row;

            using (StreamReader reader = new StreamReader(sequence))
            {
                // Lines are split on every comma with no quote handling. Lines that do not split
                // into exactly two items are skipped without error, and a non-numeric value makes
                // long.Parse throw, which the caller's catch turns into NG.
                while ((row = reader.ReadLine()) != null)
                {
                    string[] items = row.Split(',');

                    if (items.Length == 2)
                    {
                        var sequenceInf = new UdtSequenceInf()
                        {
                            SEQUENCE_NAME = items[0],
                            CURRENT_VALUE = long.Parse(items[1])
                        };

                        sequenceList.Add(sequenceInf);
                    }
                }
            }

            //指定したDBへの接続操作を確立し隠蔽します(物件振り分け)
            using (var da = this.getDataBaseAccess(
                typeof(ProcedureConstant.WriteSequenceInf).Name,
                prm.DBConnection.InstanceName,
                prm.DBConnection.UserName,
                prm.DBConnection.Password,
                bukenName))
            {

                // All parsed name/value pairs go to WriteSequenceInf in the property database as
                // one table-valued parameter. An empty list is still sent.
                da.SetParam("UdtSequenceInf", SqlDbType.Structured, DataObjectUtility.List2DataTable(sequenceList));
                da.ExecProcedure();
                if (da.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>物件:物件概要情報を作成する</summary>
        /// <param name="tempPath">temporary folder path</param>
        /// <param name="prm">parameter bucket</param>
        /// <param name="target">物件情報</param>
        /// <returns>成功</returns>
        private bool outputBukenGaiyo(string tempPath, WsBukenOperation prm, UdtBukenKanri target)
        {
            // 物件概要を作成する。

            try
            {
                // 物件概要を取得する。
                var udtBukenGaiyo = ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.DBConnection, target.BUKEN_NM);
                // The summary is read from the property database named by target.BUKEN_NM; a null
                // result returns false and writes no file.
                if (udtBukenGaiyo == null)
                {
                    return false;
                }
                // The file is written inside the tempPath subfolder named after the property,
                // which must already exist. If it does not, StreamWriter throws and the catch
                // returns false.
                var outputBukenGaiyoPath = System.IO.Path.Combine(tempPath, target.BUKEN_NM, "物件概要.xml");

                using (StreamWriter writer = new StreamWriter(outputBukenGaiyoPath))
                {
                    var serializer = new XmlSerializer(typeof(UdtBukenGaiyo));
                    serializer.Serialize(writer, udtBukenGaiyo);
                }
            }
            catch
            {
                // Any read, IO or serialization error is reported only as false, without the
                // exception.
                return false;
            }

            return true;
        }
    }
}
