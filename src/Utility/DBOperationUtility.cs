/*
 * Static helpers that move SQL Server databases and their files: copying table data between two
 * instances with bcp.exe, attaching and detaching database files through stored procedures, and
 * zipping or unzipping those files. RunBcpCommand exports each selected table from the new
 * database to a temporary data file and imports it into the old database, running bcp through
 * bcpExec, which quotes every argument with quoteArgument. ProcAttach can first copy an .mdf/.ldf
 * pair and then attach it. ProcDetach runs four steps in a fixed order: existence check, ending
 * sessions, replication removal and detach. Exceptions are written by logOutputException only when
 * a log folder is given.
 */
using SYMETEC_SERVER_LIB.DataBase;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using K_RC_COMMON_LIB.Utility;
using System.Net.Sockets;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_COMMON_LIB.Constant;
using K_RC_SERVER.Base;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_SERVER.Properties;
using K_RC_SERVER_LIB.Constant.Procedure;
using SYMETEC_SERVER_LIB.Constant;

namespace K_RC_SERVER.Utility
{
    /// <summary>
    /// Holds no state; every member is static and each call opens its own processes, connections or
    /// archives.
    /// </summary>
    public class DBOperationUtility
    {
        #region 定数
        /// <summary>
        /// Direction arguments for bcp: OUT exports a table to a file, IN loads a file into a
        /// table.
        /// </summary>
        private const string OUT = "OUT";
        private const string IN = "IN";
        /// <summary>
        /// Environment variable holding the path of the command interpreter used by
        /// permissionEveryOne.
        /// </summary>
        private const string COM_SPEC = "ComSpec";
        private const string UNDERSCORE = "_";
        /// <summary>
        /// Database and system procedure and parameter names used by the replication removal and
        /// detach steps of ProcDetach.
        /// </summary>
        private const string MASTER = "master";
        private const string SP_REMOVE_DB_REPLICATION = "sys.sp_removedbreplication";
        private const string DB_NAME = "dbname";
        private const string TYPE = "type";
        private const string BOTH = "both";
        private const string SP_DETACH_DB = "sys.sp_detach_db";
        private const string SKIP_CHECKS = "skipchecks";
        private const string KEEP_FULLTEXT_INDEX_FILE = "keepfulltextindexfile";
        private const string EVERY_ONE = "everyone";
        #endregion
        #region bcp出力機能
        /// <summary>
        /// データベースからデータをコピーする
        /// </summary>
        /// <param name="rcv9Info"></param>
        /// <param name="identifierID"></param>
        /// <param name="tempFolder"></param>
        /// <param name="logFolder"></param>
        /// <returns></returns>
        public static bool RunBcpCommand(WsRCV9InputInf rcv9Info, string identifierID, string tempFolder, string logFolder = null)
        {
            string newDatabaseName;
            Process proc;
            string tableName;
            IList<string> bcpParam;
            try
            {
                //RCV9新DB名を作成
                newDatabaseName = "R90_" + rcv9Info.NewDbName;
                //プロセスの設定
                proc = new Process();
                // UseShellExecute must be false so that bcp.exe is started directly from the full
                // path that bcpExec sets; the same Process object is reused for every bcp run.
                proc.StartInfo.UseShellExecute = false;
                proc.StartInfo.CreateNoWindow = true;
                // Each table gives one export followed by one import; an empty SelectTableName
                // list starts no process and returns true.
                foreach (string table in rcv9Info.SelectTableName)
                {
                    // Builds a unique file stem, e.g. identifierID "A1", instance "SRV\SQL",
                    // NewDbName "X", table "T" gives "A1_SRV_SQL_X_T"; the backslash is replaced
                    // so the instance name can form part of a file name.
                    tableName = identifierID + UNDERSCORE + rcv9Info.RCV9DBConnectionInfo.InstanceName.Replace("\\", UNDERSCORE) + UNDERSCORE + rcv9Info.NewDbName + UNDERSCORE + table;
                    //bcp用の可変パラメータを設定します。
                    bcpParam = new List<string>();
                    //テーブル名
                    bcpParam.Add("[" + table + "]");
                    //入出力区分
                    bcpParam.Add(OUT);
                    //データファイルパス
                    bcpParam.Add(tempFolder + @"\" + tableName + ".dat");
                    //SQLサーバー名
                    bcpParam.Add(rcv9Info.RCV9DBConnectionInfo.InstanceName);
                    //データベース名
                    bcpParam.Add(newDatabaseName);
                    //ログファイルパス
                    bcpParam.Add(tempFolder + @"\" + tableName + ".log");
                    //ログイン名
                    bcpParam.Add(rcv9Info.RCV9DBConnectionInfo.UserName);
                    //パスワード
                    bcpParam.Add(rcv9Info.RCV9DBConnectionInfo.Password);
                    //bcp出力実行
                    if (!bcpExec(proc, bcpParam))
                    {
                        // An export failure stops at once; tables handled in earlier iterations
                        // stay imported.
                        return false;
                    }
                    // The same list is reused for the import: indices 1, 3, 4, 6 and 7 are
                    // overwritten, while 0 (table), 2 (.dat path) and 5 (.log path) stay, so the
                    // import reads exactly the file the export wrote. The export used the
                    // "R90_"-prefixed name, while the import uses OldDBName as given.
                    bcpParam[1] = IN;
                    //bcp入力用に旧情報を入れる
                    bcpParam[3] = rcv9Info.DBConnection.InstanceName;
                    bcpParam[4] = rcv9Info.OldDBName;
                    bcpParam[6] = rcv9Info.DBConnection.UserName;
                    bcpParam[7] = rcv9Info.DBConnection.Password;

                    //bcp入力実行
                    if (!bcpExec(proc, bcpParam))
                    {
                        // On an import failure the .dat and .log files of this table are left in
                        // tempFolder.
                        return false;
                    }
                    // Temporary files are deleted only after both the export and the import
                    // returned success.
                    File.Delete(tempFolder + @"\" + tableName + ".dat");
                    File.Delete(tempFolder + @"\" + tableName + ".log");
                }

            }
            catch (Exception ex)
            {
                // The exception is logged when logFolder is set and then rethrown, so callers
                // receive exceptions rather than false for errors such as a missing process or
                // file.
                logOutputException(ex, logFolder);
                throw ex;
            }
            return true;
        }
        /// <summary>
        /// bcpを実行する
        /// </summary>
        /// <param name="proc"></param>
        /// <param name="bcpParam"></param>
        /// <returns></returns>
        private static bool bcpExec(Process proc, IList<string> bcpParam)
        {
            // SqlServerインストールパスを取得
            string sqlServerPath = CommonUtility.GetRegistryValue(
                    Settings.Default.REG_SQLSERVER2014_INSTALL_KEY,
                    Settings.Default.REG_SQLSERVER2014_INSTALL_VALUE);

            // argをつくる
            string arg = string.Format("{0} {1} {2} -S {3} -d {4} -o {5} -U {6} -P {7} -c", bcpParam.Select(quoteArgument).ToArray());
            // The registry value is joined directly to "bcp.exe", so it has to end with a path
            // separator. The format placeholders follow the bcpParam indices 0 to 7: table,
            // direction, data file, -S server, -d database, -o output file, -U login, -P password;
            // -c selects character format.
            proc.StartInfo.FileName = sqlServerPath + "bcp.exe";
            proc.StartInfo.Arguments = arg;
            //外部プロセス起動
            proc.Start();
            //処理が終わるまで待機
            proc.WaitForExit();
            // ExitCode is read before Close, because Close releases the process handle and the
            // exit code is no longer available after it.
            var exitCode = proc.ExitCode;
            proc.Close();

            // bcp reports failure with a nonzero exit code, which becomes false for RunBcpCommand.
            if (exitCode != 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// コマンドライン引数を1つの引数として引用符で囲む
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string quoteArgument(string value)
        {
            // Applies the Windows command-line quoting rules so that each value reaches bcp as one
            // argument. Backslashes are only counted until the next character is known, because
            // their meaning depends on whether a quote follows.
            StringBuilder sb = new StringBuilder("\"");
            int backslashes = 0;
            // A null value is treated as empty and becomes the two-character argument "".
            foreach (char c in value ?? string.Empty)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                if (c == '"')
                {
                    // Backslashes before a quote are doubled and one more is added to escape the
                    // quote, e.g. a\"b becomes "a\\\"b".
                    sb.Append('\\', backslashes * 2 + 1);
                }
                else
                {
                    // Backslashes not followed by a quote are literal and are copied unchanged.
                    sb.Append('\\', backslashes);
                }
                backslashes = 0;
                sb.Append(c);
            }
            // Trailing backslashes are doubled so that the closing quote is not escaped, e.g.
            // C:\tmp\ becomes "C:\tmp\\".
            sb.Append('\\', backslashes * 2);
            sb.Append('"');
            return sb.ToString();
        }
        #endregion
        /// <summary>
        /// アタッチ処理
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="rcServiceBase"></param>
        /// <param name="con"></param>
        /// <param name="copyMotoPath"></param>
        /// <param name="copySakiPath"></param>
        /// <param name="logFolder"></param>
        /// <returns></returns>
        public static bool ProcAttach(List<string> fileName, KRcServiceBase rcServiceBase, DObjDBConnectionInfo con, string copyMotoPath, string copySakiPath, string logFolder = null)
        {
            // Copies copyMotoPath.mdf and copyMotoPath.ldf to copySakiPath, overwriting existing
            // files, and adds each copy to the caller's fileName list; the entries remain in the
            // list even if the attach that follows fails.
            FileInfo jyo = new FileInfo(copyMotoPath + ".mdf");
            jyo.CopyTo(copySakiPath + ".mdf", true);
            fileName.Add(copySakiPath + ".mdf");
            FileInfo lif = new FileInfo(copyMotoPath + ".ldf");
            lif.CopyTo(copySakiPath + ".ldf", true);
            fileName.Add(copySakiPath + ".ldf");

            // copySakiPath has no extension, and the other overload takes its file name as the
            // database name.
            return ProcAttach(rcServiceBase, con, copySakiPath, logFolder);
        }

        /// <summary>
        /// アタッチ
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="con"></param>
        /// <param name="dbFilePath"></param>
        /// <param name="logFolder"></param>
        /// <returns></returns>
        public static bool ProcAttach(KRcServiceBase rcServiceBase, DObjDBConnectionInfo con, string dbFilePath, string logFolder = null)
        {
            try
            {
                //DB名称
                string db_meisho = Path.GetFileNameWithoutExtension(dbFilePath);
                //DBパス
                string db_path = Path.GetDirectoryName(dbFilePath) + Path.DirectorySeparatorChar;
    
                // The database name and folder come from dbFilePath, e.g. "D:\data\R110_ABC" gives
                // name "R110_ABC" and folder "D:\data\". GetFileNameWithoutExtension also removes
                // any text after the last dot in that name. The procedure is named after
                // ProcedureConstant.AttachDB and runs in the DB_BASIC database.
                using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.AttachDB).Name,
                    con.InstanceName,
                    con.UserName, con.Password, Settings.Default.DB_BASIC))
                {
                    db.SetParam("DB_MEISHO", SqlDbType.VarChar, db_meisho);
                    db.SetParam("DB_PATH", SqlDbType.VarChar, db_path);

                    db.ExecProcedure();
                    // A non-success return value gives false; exceptions are logged and rethrown,
                    // as in RunBcpCommand.
                    if (db.ReturnValue != SqlServerConstant.RETURN_VALUE.SUCCESS)
                    {
                        return false;
                    }
                }
            }
            catch(Exception ex)
            {
                logOutputException(ex, logFolder);
                throw ex;
            }
            return true;
        }
        #region 例外のフォーマッタ
        /// <summary>
        /// 例外出力ログ
        /// </summary>
        /// <param name="ex"></param>
        public static void logOutputException(Exception ex, string logFolder = null)
        {
            // ログフォルダが指定されているときのみログ処理を実施。
            // ログ処理はオプションなので無理に止めない。
            if (!String.IsNullOrWhiteSpace(logFolder))
            {
                // The file name is the current time to the millisecond; a StreamWriter opened on a
                // path overwrites an existing file of the same name, so two exceptions in the same
                // millisecond keep only the last one.
                string tempFile = Path.Combine(logFolder, DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".log");
                using (StreamWriter wr = new StreamWriter(tempFile))
                {
                    wr.WriteLine(ex.Message);
                    wr.WriteLine(ex.StackTrace);
                }
            }
        }
        #endregion

        /// <summary>
        /// デタッチ
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="con"></param>
        /// <param name="dbFileName"></param>
        /// <param name="wkFlg"></param>
        /// <param name="logFolder"></param>
        /// <param name="r100FLg"></param>
        /// <returns></returns>
        public static bool ProcDetach(KRcServiceBase rcServiceBase, DObjDBConnectionInfo con, string dbFileName, bool wkFlg = false, string logFolder = null, bool r100FLg = false)
        {
            // The name prefix is chosen with wkFlg before r100FLg: dbFileName "ABC" gives
            // "R110_ABC" by default, "WKR110_ABC" when wkFlg is set, whether or not r100FLg is
            // also set, and "R100_ABC" when only r100FLg is set.
            try
            {
                string db_meisho = "R110_" + dbFileName;

                if (wkFlg)
                {
                    //移行先DBがwkで作成されている
                    db_meisho = "WKR110_" + dbFileName;
                }
                else if (r100FLg)
                {
                    //新DBがR100で作成されているので
                    db_meisho = "R100_" + dbFileName;
                }
                //データベースの存在チェック
                using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.CheckDB).Name,
                    con.InstanceName,
                    con.UserName, con.Password, Settings.Default.DB_BASIC))
                {
                    // A FAILED result means the database does not exist, which counts as already
                    // detached and returns true; any other value moves on to the next step.
                    db.SetParam("DB_MEISHO", SqlDbType.VarChar, db_meisho);
                    db.ExecProcedure();
                    //デタッチするデータベースが存在しない場合処理を抜ける
                    if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.FAILED)
                    {
                        return true;
                    }
                }

                //プロセスの強制終了
                using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ProsessDeleteDB).Name,
                    con.InstanceName,
                    con.UserName, con.Password, Settings.Default.DB_BASIC))
                {
                    // Ends the database's sessions first, so that open connections do not block
                    // the later steps.
                    db.SetParam("DB_MEISHO", SqlDbType.NVarChar, db_meisho);

                    //データベースのプロセスを殺します(0以外：失敗）
                    db.ExecProcedure();
                    if (db.ReturnValue != SqlServerConstant.RETURN_VALUE.SUCCESS)
                    {
                        return false;
                    }

                }

                //レプリケーション削除
                using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(SP_REMOVE_DB_REPLICATION,
                    con.InstanceName,
                    con.UserName, con.Password, MASTER))
                {
                    // sys.sp_removedbreplication with type "both" removes the database's
                    // replication objects before the detach.
                    db.SetParam(DB_NAME, SqlDbType.NVarChar, db_meisho);
                    db.SetParam(TYPE, SqlDbType.NVarChar, BOTH);

                    //レプリケーション削除(0以外：失敗）
                    db.ExecProcedure();
                    if (db.ReturnValue != SqlServerConstant.RETURN_VALUE.SUCCESS)
                    {
                        return false;
                    }
                }

                //デタッチ
                using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(SP_DETACH_DB,
                    con.InstanceName,
                    con.UserName, con.Password, MASTER))
                {
                    db.SetParam(DB_NAME, SqlDbType.NVarChar, db_meisho);
                    // skipchecks and keepfulltextindexfile are passed as null for
                    // sys.sp_detach_db.
                    db.SetParam(SKIP_CHECKS, SqlDbType.NVarChar, null);
                    db.SetParam(KEEP_FULLTEXT_INDEX_FILE, SqlDbType.NVarChar, null);

                    db.ExecProcedure();
                    if (db.ReturnValue != SqlServerConstant.RETURN_VALUE.SUCCESS)
                    {
                        return false;
                    }
                }
            }
            catch(Exception ex)
            {
                // Unlike ProcAttach, exceptions here are logged and turned into false instead of
                // being rethrown.
                logOutputException(ex, logFolder);
                return false;
            }
            return true;
        }
        /// <summary>
        /// ファイルを全ユーザーが操作可能にする
        /// </summary>
        /// <param name="filePath"></param>
        private static void permissionEveryOne(string filePath)
        {
            //ファイルが存在しない場合は終了
            if (!File.Exists(filePath))
            {
                // A missing file is skipped silently and no process is started.
                return;
            }

            //プロセスの設定
            Process proc = new Process();
            // Runs cacls through the command interpreter: /e edits the existing access list and /g
            // everyone:F grants full control to the Everyone group.
            proc.StartInfo.FileName = Environment.GetEnvironmentVariable(COM_SPEC);
            proc.StartInfo.UseShellExecute = false;
            proc.StartInfo.RedirectStandardOutput = true;
            proc.StartInfo.RedirectStandardInput = false;
            proc.StartInfo.CreateNoWindow = true;

            //argをつくる
            proc.StartInfo.Arguments = "/c cacls \"" + filePath + "\" /e /g everyone:F";

            //外部プロセス起動
            proc.Start();
            //処理が終わるまで待機
            proc.WaitForExit();
            proc.Close();
        }
        /// <summary>
        /// ZIP処理
        /// </summary>
        /// <param name="inputFileName">入力ファイル名(拡張子の有無は関係ありません)</param>
        /// <param name="inputFileList">出力ファイルが単数の場合は、NULL</param>
        /// <param name="outputFileName">出力ファイル名</param>
        /// <param name="optionInt">0:DB.ldfとDB.mdfを1つのファイルに圧縮します。</param>
        ///                         <para>1:inputFileNameのみを圧縮します</para>
        ///                         <para>2:inputFileListを圧縮します。一つのファイル名になります</para>
        /// <returns></returns>
        public static bool Compression(string inputFileName, string[] inputFileList, string outputFileName, int optionInt = 0)
        {
            try
            {
                // ZipArchiveMode.Create cannot open an existing file, so any old output file is
                // deleted first. FileInfo.Delete does nothing when the file is missing. An
                // optionInt other than 0, 1 or 2 only deletes the output file and returns true.
                FileInfo fi = new FileInfo(outputFileName);
                fi.Delete();
                //DB.mdfとDB.ldfを圧縮
                if (optionInt == 0)
                {
                    // The source paths are inputFileName with ".mdf" and ".ldf" appended, and the
                    // entries are named without folders. For example, "D:\w\ABC" reads
                    // "D:\w\ABC.mdf" and "D:\w\ABC.ldf" and stores them as "ABC.mdf" and
                    // "ABC.ldf".
                    string CompoFileName = System.IO.Path.GetFileNameWithoutExtension(inputFileName);
                    using (ZipArchive wZipArchive = System.IO.Compression.ZipFile.Open(outputFileName, ZipArchiveMode.Create))
                    {
                        ZipFileExtensions.CreateEntryFromFile(wZipArchive, inputFileName + ".mdf", CompoFileName + ".mdf", CompressionLevel.Optimal);
                        ZipFileExtensions.CreateEntryFromFile(wZipArchive, inputFileName + ".ldf", CompoFileName + ".ldf", CompressionLevel.Optimal);
                    }
                }
                //inputFileNameのみを圧縮
                else if (optionInt == 1)
                {
                    using (ZipArchive wZipArchive = System.IO.Compression.ZipFile.Open(outputFileName, ZipArchiveMode.Create))
                    {
                        // The entry keeps only the file name, so the archive holds no folder
                        // structure.
                        string wFileName = Path.GetFileName(inputFileName);
                        ZipFileExtensions.CreateEntryFromFile(wZipArchive, inputFileName, wFileName, CompressionLevel.Optimal);
                    }
                }
                //inputFileListの複数ファイルを圧縮
                else if (optionInt == 2)
                {
                    using (ZipArchive wZipArchive = System.IO.Compression.ZipFile.Open(outputFileName, ZipArchiveMode.Create))
                    {
                        // Every entry is stored by file name only, so inputs from different
                        // folders with the same name give duplicate entry names. A null
                        // inputFileList throws, and the exception becomes false.
                        foreach (string inputFile in inputFileList)
                        {
                            //圧縮
                            string wBName = Path.GetFileName(inputFile);
                            ZipFileExtensions.CreateEntryFromFile(wZipArchive, inputFile, wBName, CompressionLevel.Optimal);
                        }
                    }
                }
            }
            catch
            {
                // Any exception, such as a missing input file, results in false.
                return false;
            }
            return true;
        }

        /// <summary>
        /// ZIP展開処理
        /// </summary>
        /// <param name="inputFileName">入力ファイル名</param>
        /// <param name="outputFileName">出力先パス ※optionIntが0のときは出力先フォルダが存在すること。</param>
        /// <param name="optionInt">0:出力先フォルダを作成しない</param>
        ///                         <para>1:出力先フォルダが存在しない場合は作成する</para>
        /// <returns>展開したファイル名の一覧。失敗した場合はNULL</returns>
        public static string[] Decompression(string inputFileName, string outputFileName, int optionInt = 0)
        {
            IList<string> wRetArray = new List<string>();

            try
            {
                // With optionInt 1 the target folder is created when it is missing; with 0 a
                // missing folder makes the extraction fail, which returns null.
                if (optionInt == 1)
                {
                    //指定フォルダが存在しない場合は、フォルダを作成する。
                    if (!Directory.Exists(outputFileName))
                    {
                        Directory.CreateDirectory(outputFileName);
                    }
                }
                using (ZipArchive archive = System.IO.Compression.ZipFile.OpenRead(inputFileName))
                {
                    // Existing files matching the entry names are deleted first, because
                    // ExtractToDirectory throws when a target file already exists. The match uses
                    // entry.Name, so only entries stored at the archive root line up with the
                    // files extracted.
                    foreach(ZipArchiveEntry entry in archive.Entries)
                    {
                        File.Delete(Path.Combine(outputFileName, entry .Name));
                        // The returned list holds entry names without folders, in archive order.
                        wRetArray.Add(entry.Name);
                    }
                }

                ZipFile.ExtractToDirectory(inputFileName, outputFileName);
            }
            catch
            {
                // Any failure returns null; files already deleted by the loop above stay deleted.
                return null;
            }
            return wRetArray.ToArray();
        }
    }
}
