/*
 * Handles service calls that keep a BukenNM database and its CAD folders in step with the client.
 * DBHosei runs embedded SQL scripts through sqlcmd and records the program's version in the
 * database. The other methods do the following: receive archives in chunks into the instance's
 * temp folder, extract them into the CAD folder, send a folder back as a zip in size-limited
 * pieces, write a settings XML, clear hidden-state rows and answer existence checks. Uploads rely
 * on call order: SendBukenBinaryData with SplitCount 0, then higher counts, builds temp\BukenNM,
 * which MoveCADFile or MoveCADFileIFC then extracts and deletes. Every method reports through
 * setStatus then returnResponse.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;
using K_RC_COMMON_LIB.DataObject.WebService;
using SYMETEC_SERVER_LIB.DataBase;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER_LIB;
using K_RC_SERVER_LIB.Constant.Procedure;
using K_RC_SERVER.Utility;
using K_RC_SERVER.Base;
using K_RC_COMMON_LIB.Constant;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Security.Cryptography;
using static K_RC_COMMON_LIB.DataObject.WebService.WsCEnvForFusezuTorikomi;


namespace K_RC_SERVER
{
    public partial class Z010_GyomuCommon : KRcServiceBase, IZ010_GyomuCommon
    {
        ///---共通--------------------------------------
        ///文章    5−共通−共通−書込 

        /// <summary>
        /// 図面の非表示情報をクリアする
        /// </summary>
        /// <param name="prm"></param>
        public void ClearFusezuHaita(WsFusezuOperation prm)
        {
            ///参照モードサーバ場合、返す
            if (prm.DBConnection.IsReferenceModeServer == true)
            {
                // A reference-mode server reports Ok without deleting anything.
                this.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.Ok);
                this.returnResponse();
                return;
            }

            try
            {
                ///非表示データ削除
                List<UdtFusezuKanri> fusezuKanriList = null;
                // An empty list gives Ng with no database call; a null list throws inside the try
                // and also ends as Ng.
                if (prm.TargetFusezuList.Count() > 0)
                {
                    fusezuKanriList = prm.TargetFusezuList.ToList();
                }
                else
                {
                    this.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.Ng);
                    this.returnResponse();
                    return;
                }
                using (var db = this.getDataBaseAccess(typeof(ProcedureConstant.WriteFusezuHaitaClear).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, Properties.Settings.Default.DB_BASIC))
                {
                    // The whole list goes to WriteFusezuHaitaClear as one table-valued parameter
                    // built by List2DataTable, so all rows are cleared by a single procedure call
                    // on the DB_BASIC database.
                    db.SetParam("UdtFusezuKanri", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(fusezuKanriList));
                    db.ExecProcedure();
                }
                this.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.Ok);
            }
            catch (Exception)
            {
                // Any failure, including a database error, is reported only as Ng.
                this.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.Ng);
            }

            this.returnResponse();
        }


        /// <summary>
        /// DBのバージョンを最新にする
        /// </summary>
        /// <param name="prm"></param>
        public void DBHosei(WsStringData prm)
        {
            ///参照モードサーバ場合、返す
            if (prm.DBConnection.IsReferenceModeServer == true)
            {
                // A reference-mode server reports Ok without running any script.
                this.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.Ok);
                this.returnResponse();
                return;
            }

            // The upgrade runs when any one part of the program's file version (major, minor or
            // private) is greater than the matching stored column. A null column makes that
            // comparison false under lifted int? comparison.
            try
            {
                ///現在のDBのバージョン取得
                UdtVersion version = ExecReadProcedureUtility.ExecReadVersion(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                ///自分の持つバージョン番号
                System.Diagnostics.FileVersionInfo myVersions = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
                ///DBのバージョンが自分の持つバージョンより古い場合のみ更新する
                if (myVersions.FileMajorPart > version.CREATE_MAJOR_NO || myVersions.FileMinorPart > version.CREATE_MINOR_NO || myVersions.FilePrivatePart > version.CREATE_REVISION_NO)
                {
                    ///物件の排他情報がなく、他ユーザーが同じ物件にログインしていなければバージョンアップする。
                    ///バージョンアップ対象データ分検索する=地味に重い処理

                    IEnumerable<UdtBukenHaita> bukenHaitaList = ExecReadProcedureUtility.ExecReadBukenHaita(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // Login rows are read for every BUKEN_NM and filtered below. The scripts run
                    // only when there are no exclusive-lock rows and no user with another name is
                    // logged into this BUKEN_NM; otherwise nothing runs and the call still ends
                    // Ok.
                    IEnumerable<UdtSystemLoginData> loginList = ExecReadProcedureUtility.ExecReadSystemLoginData(this, prm.DBConnection);
                    if (bukenHaitaList.Count() == 0 && loginList.Where(x => x.BUKEN_NM == prm.SelectedBuken.BUKEN_NM && x.USER_NM != prm.SelectUserInfo.USER_NM).Count() == 0)
                    {
                        ///リソースから更新する
                        for (int majorVer = version.CREATE_MAJOR_NO ?? 1; majorVer <= myVersions.FileMajorPart; majorVer++)
                        {
                            // Once the loop moves past the stored major number, scripts restart
                            // from revision 1, so the revision on the in-memory version object is
                            // reset to 0.
                            if ((version.CREATE_MAJOR_NO ?? 1) != majorVer)
                            {
                                version.CREATE_REVISION_NO = 0;
                            }
                            // Example: stored major 2, revision 5 and program major 3, private 2.
                            // Major 2 tries revisions 6 to 100 because the program is newer. Major
                            // 3 resets the revision and tries 1 to 2.
                            int maxRevision = myVersions.FilePrivatePart;
                            if (myVersions.FileMajorPart > majorVer)
                            {
                                maxRevision = 100;
                            }

                            // A null stored revision starts at 1, and a null stored major starts
                            // the outer loop at 1.
                            for (int i = (version.CREATE_REVISION_NO ?? 0) + 1; i <= maxRevision; i++)
                            {

                                ///アセンブリ リソースからSQLファイルを読み込む
                                var assm = System.Reflection.Assembly.GetExecutingAssembly();
                                ///プロジェクトのアセンブリ名＋フォルダ名を指定し、読み込み
                                using (System.IO.Stream stream = assm.GetManifestResourceStream("K_RC_SERVER.DBHoseiEMPTY." + majorVer.ToString() + "-" + myVersions.FileMinorPart.ToString() + "-" + i.ToString() + ".sql"))
                                {
                                    // Resource names combine the loop's major number, the
                                    // program's minor part and the revision, for example
                                    // K_RC_SERVER.DBHoseiEMPTY.3-0-2.sql. A revision with no
                                    // embedded script gives a null stream and is skipped, so the
                                    // loop can cover numbers that have no file.
                                    if (stream != null) //DBホセイファイルの場合
                                    {
                                        // The script text is decoded and written back with the
                                        // same Shift-JIS encoding, so the temp file given to
                                        // sqlcmd -i matches the embedded resource.
                                        using (var reader = new System.IO.StreamReader(stream, Encoding.GetEncoding("shift-jis")))
                                        {
                                            var sql = reader.ReadToEnd();
                                            // The temp file name is the first 10 hex characters of
                                            // a new GUID, so each script run uses its own file in
                                            // the instance's temp folder.
                                            string tempPath = System.IO.Path.Combine(K_RC_SERVER.Utility.PathUtility.GetTempFolder(prm.DBConnection.InstanceName), Guid.NewGuid().ToString("N").Substring(0, 10));
                                            var instanceName = prm.DBConnection.InstanceName;
                                            // When isCloud is set and the instance name ends with
                                            // a backslash, sqlcmd -S uses the configured cloud
                                            // instance name instead. The later version write
                                            // through getDataBaseAccess still uses the original
                                            // name. An empty instance name makes Substring throw
                                            // and the call ends Ng.
                                            if (isCloud && instanceName.Substring(instanceName.Length - 1) == "\\")
                                            {
                                                instanceName = Properties.Settings.Default.K_RC_CLOUD_INSTANCE_NAME;
                                            }

                                            ///物件毎のTempパス＋ランダム10桁の文字列を作り、そこを参照する。
                                            System.IO.File.WriteAllText(tempPath, sql, Encoding.GetEncoding("shift_jis"));

                                            ///コマンドプロンプト系
                                            var sqlcmdPath = "SQLCMD.EXE";
                                            // Each value is wrapped by quoteArgument, so names or
                                            // passwords containing spaces, quotes or trailing
                                            // backslashes arrive as single arguments. The target
                                            // database is R110_ followed by BUKEN_NM.
                                            var option = $" -S {quoteArgument(instanceName)} -U {quoteArgument(prm.DBConnection.UserName)} -P {quoteArgument(prm.DBConnection.Password)} -d {quoteArgument("R110_" + prm.SelectedBuken.BUKEN_NM)} -i {quoteArgument(tempPath)}";

                                            // Output is redirected so its messages can be scanned
                                            // below, which needs UseShellExecute false. SQLCMD.EXE
                                            // is found through the normal executable search,
                                            // including PATH.
                                            System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo(sqlcmdPath, option);
                                            info.RedirectStandardOutput = true; //プロセスの出力を読み取れるようにするか
                                            info.UseShellExecute = false;           //シェルを使用しない
                                            info.CreateNoWindow = true;             //cmd不要
                                            System.Diagnostics.Process p = new System.Diagnostics.Process();
                                            p.StartInfo = info;
                                            p.Start();

                                            ///DB変更に失敗したかどうか
                                            string result = p.StandardOutput.ReadToEnd();
                                            // ReadToEnd returns only after sqlcmd closes its
                                            // output, so the whole log is checked. The result
                                            // depends on that text alone, not on the exit code.
                                            var isDbChangeError = checkProcSqlCmdError(result);

                                            ///DB変更に失敗していなければ、バージョンを更新する。
                                            if (isDbChangeError == false)
                                            {
                                                // After each successful script, the version row is
                                                // rewritten with the program's full version rather
                                                // than the script's revision, and CHECK_KEISAN_KBN
                                                // is cleared. A deep copy is used so the loop's own
                                                // version object is left as it was. The row goes to
                                                // the BUKEN_NM database, not DB_BASIC.
                                                UdtVersion updVersion = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(version);
                                                updVersion.CREATE_MAJOR_NO = myVersions.FileMajorPart; //自分の持つプログラムのMAJOR
                                                updVersion.CREATE_MINOR_NO = myVersions.FileMinorPart; //自分の持つプログラムのMINOR
                                                updVersion.CREATE_REVISION_NO = myVersions.FilePrivatePart; //自分の持つプログラムのREVISION
                                                updVersion.CHECK_KEISAN_KBN = null;
                                                using (var db = this.getDataBaseAccess(typeof(ProcedureConstant.WriteVersion).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                                                {
                                                    db.SetParam("UdtVersion", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(new List<UdtVersion>() { updVersion }));
                                                    db.ExecProcedure();
                                                }
                                            }
                                            else
                                            {
                                                // A failing script deletes its temp file and throws,
                                                // which skips every later script. The version row
                                                // keeps what the last successful script wrote, and
                                                // the call ends Ng.
                                                System.IO.File.Delete(tempPath);
                                                throw new InvalidOperationException();
                                            }


                                            // Reached only on success; the script file is not
                                            // needed again.
                                            System.IO.File.Delete(tempPath);

                                        }
                                    }
                                }
                            }
                        }
                    }
                }




                // Also reached when no upgrade was needed or when another user blocked it.
                this.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.Ok);
            }
            catch (Exception)
            {
                this.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.Ng);
            }

            this.returnResponse();
        }


        /// <summary>
        /// コマンドライン引数として安全に渡せるよう、値を引用符で囲む
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string quoteArgument(string value)
        {
            // Quotes a value by the Windows command-line rules. Backslashes are held back and
            // counted. Before a quote they are doubled plus one; before other characters they are
            // written unchanged; before the closing quote they are doubled. Example: a\"b becomes
            // "a\\\"b", and C:\dir\ becomes "C:\dir\\".
            var builder = new StringBuilder("\"");
            int backslashCount = 0;
            // A null value is treated as empty and gives just a pair of quotes.
            foreach (char c in value ?? string.Empty)
            {
                if (c == '\\')
                {
                    backslashCount++;
                    continue;
                }
                if (c == '"')
                {
                    builder.Append('\\', backslashCount * 2 + 1);
                }
                else
                {
                    builder.Append('\\', backslashCount);
                }
                builder.Append(c);
                backslashCount = 0;
            }
            // Doubling the trailing backslashes keeps them from escaping the closing quote.
            builder.Append('\\', backslashCount * 2);
            builder.Append('"');
            return builder.ToString();
        }


        /// <summary>
        /// パスが基準フォルダの配下にあるか確認する
        /// </summary>
        /// <param name="baseFolder"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        private static bool isInsideFolder(string baseFolder, string path)
        {
            // A null or empty base means the current directory.
            var baseFullPath = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
            // A separator is appended so that a base of C:\temp does not accept C:\temp2\x. A path
            // equal to the base but lacking the trailing separator is therefore rejected, which is
            // why callers checking a folder append DirectorySeparatorChar.
            if (!baseFullPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseFullPath += Path.DirectorySeparatorChar;
            }
            // GetFullPath resolves .. segments before the case-insensitive prefix test, so
            // temp\..\x is judged by where it really points. A null or invalid path throws instead
            // of returning false.
            var fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(baseFullPath, StringComparison.OrdinalIgnoreCase);
        }


        /// <summary>
        /// DB保守：SQLCMDの実行結果から、自動修正できないエラーが発生しているか精査する
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        private bool checkProcSqlCmdError(string result)
        {
            if (!string.IsNullOrEmpty(result))
            {
                // sqlcmd prints server messages such as Msg 208, Level 16, State 1. SQL Server
                // severities of 11 and above are errors, while 10 and below are informational, so
                // only lines that reach 11 count.
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"Level\s*(\d*)");
                // Each output line is checked separately, using only the first Level match in it.
                // A Level with no digits fails TryParse and is ignored.
                foreach (var fileResult in result.Split(new string[] { Environment.NewLine }, StringSplitOptions.None))
                {
                    var matches = regex.Matches(fileResult);
                    if (matches != null && matches.Count > 0 && matches[0].Groups != null && matches[0].Groups.Count > 1 && int.TryParse(matches[0].Groups[1].Value, out int levelValue) && levelValue >= 11)
                    {
                        ///ユーザーが何かしら原因で、sqlが失敗を起こしているファイルは存在していた。
                        ///よって、CREATE_MAJOR_VERSIONなどを更新せずに、エラーでDBホセイを終了する。
                        return true;
                    }
                }
            }
            // Empty or null output, or output with only informational levels, counts as no error.
            return false;
        }



        /// <summary>
        /// ファイル存在確認メソッド(ＬＩＮＱってやつ)
        /// </summary>
        /// <param name="ws"></param>
        public void fusezuExistCheckLinq(WsFusezuExistCheck ws)
        {
            var ary = Directory.GetDirectories(ws.cadFolderPath).ToList();
            //日本語（大文字小文字無視）の文化圏情報
            CultureInfo ci = new CultureInfo("ja-JP");
            // Each subdirectory path, with trailing whitespace trimmed, is compared with
            // cadFolderPath\BukenNM under ja-JP. The comparison ignores case, hiragana versus
            // katakana, and full versus half width, so a folder named in full-width letters
            // matches a half-width BukenNM. The result is Ok if any subdirectory matches.
            if (ary.Where(x => string.Compare(x.TrimEnd(), System.IO.Path.Combine(ws.cadFolderPath, ws.BukenNM), ci, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0).Any())
            {
                this.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.Ok);
            }
            else
            {
                this.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.Ng);
            }
            this.returnResponse();
        }
        ///分割ファイルを受け取りバイナリデータを作成する
        /// <summary>
        ///  バイナリデータの分割受け取りメソッド
        /// </summary>
        /// <param name="ws"></param>
        public void SendBukenBinaryData(WsBukenOperationInfSplit ws)
        {
            ///一時出力先物件フォルダPath
            var tempPath = PathUtility.GetTempFolder(ws.DBConnection.InstanceName);
            ///一時物件フォルダにファイル出力
            if (tempPath == null)
            {
                // Without a temp folder there is nowhere to write, so the call ends Ng before
                // touching any file.
                this.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.Ng);
                this.returnResponse();
                return;
            }
            var path     = System.IO.Path.Combine(
                tempPath,
                ws.BukenNM);
            // BukenNM must not lead outside the temp folder; a value such as ..\x is rejected
            // before any write.
            if (!isInsideFolder(tempPath, path))
            {
                this.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.Ng);
                this.returnResponse();
                return;
            }

            try
            {
                // A null or zero SplitCount marks the first chunk, which creates or overwrites
                // temp\BukenNM. Later chunks are appended at the end, so they must arrive in
                // order.
                if (ws.SplitCount == null ? true : ws.SplitCount == 0)
                { 
                    File.WriteAllBytes(path, ws.CompressionFile); ///ファイル書き込み（byte）
                }
                else if (0 < ws.SplitCount)
                {
                    ///書込まれたデータを読み込む
                    var compressionFile = ws.CompressionFile;
                    // FileMode.Open needs the file left by the first chunk; if it is missing, the
                    // exception lands in the catch below.
                    using(FileStream fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite))
                    {
                        byte[] buff;
                        // Disposing the BinaryReader also closes fs, which frees the file for
                        // WriteAllBytes even though the outer using is still open.
                        using (BinaryReader r = new BinaryReader(fs))
                        {
                            // The file is read fully into memory, and each append rewrites the
                            // whole file.
                            buff = r.ReadBytes((int)fs.Length);
                        }

                        ///送られてきたデータを読み込んだデータの後ろに足す
                        buff = buff.Concat(compressionFile).ToArray();

                        File.WriteAllBytes(path, buff);///データ全部消えて連結したデータが書き込まれる
                    }
                }
                else
                {
                    // A negative SplitCount is treated as a failure.
                    throw new ArgumentOutOfRangeException();
                }
            }
            catch
            {
                // Any failure deletes the partial file, so the upload has to start again from
                // SplitCount 0.
                var fileDelete = new FileInfo(path);
                fileDelete.Delete();
                this.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.Ng);
                this.returnResponse();
                return;
            }
            this.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.Ok);
            this.returnResponse();
            return;
        }

        public void MoveCADFile(WsFusezuExistCheck ws)
        {
            ///参照モードサーバ場合、返す
            if (ws.DBConnection.IsReferenceModeServer == true)
            {
                // A reference-mode server reports Ok without extracting anything and leaves the
                // uploaded archive in place.
                this.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.Ok);
                this.returnResponse();
                return;
            }

            // temp\BukenNM is the archive assembled by SendBukenBinaryData.
            var tempPath = PathUtility.GetTempFolder(ws.DBConnection.InstanceName);
            var path = System.IO.Path.Combine(
                tempPath,
                ws.BukenNM);
            string Folder = ws.cadFolderPath;
            var cadFolderPath = PathUtility.GetCadFolder(ws.DBConnection.InstanceName, false);
            // The client's cadFolderPath must lie inside the instance's CAD folder. Appending the
            // separator lets the CAD folder itself pass this check.
            if (!isInsideFolder(tempPath, path) || !isInsideFolder(cadFolderPath, Folder + Path.DirectorySeparatorChar))
            {
                this.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.Ng);
                this.returnResponse();
                return;
            }
            try
            {
                // Only V11convert and V10 act here. Any other value extracts nothing and still
                // reports Ok, and the archive is deleted in every case.
                switch (ws.ConvertFusezu)
                {
                    //K11
                    case RcCommonConstant.ConvertVersionType.V11convert:
                        // V11convert extracts into a new cadFolderPath\BukenNM folder and renames
                        // BukenNM.k9r there to .k10r. If an extracted file already exists, or the
                        // .k9r is missing, an exception is thrown and the call ends Ng.
                        Folder = System.IO.Path.Combine(ws.cadFolderPath, ws.BukenNM);
                        if (!isInsideFolder(ws.cadFolderPath, Folder))
                        {
                            throw new ArgumentException();
                        }
                        System.IO.Compression.ZipFile.ExtractToDirectory(path, Folder);
                        File.Move(System.IO.Path.Combine(Folder, ws.BukenNM + ".k9r"), System.IO.Path.Combine(Folder, ws.BukenNM + ".k10r"));
                        break;
                    //K10
                    case RcCommonConstant.ConvertVersionType.V10:
                        Folder = ws.cadFolderPath;
                        // V10 extracts straight into cadFolderPath. The later steps look for
                        // BukenNM.k10r and BukenNM.k10d inside cadFolderPath\BukenNM.
                        System.IO.Compression.ZipFile.ExtractToDirectory(path, Folder);

                        ///決まったルールで名称変更
                        Folder = System.IO.Path.Combine(Folder, ws.BukenNM);
                        if (File.Exists(System.IO.Path.Combine(Folder, ws.BukenNM + ".k10r")))
                        {
                            File.Move(System.IO.Path.Combine(Folder, ws.BukenNM + ".k10r"), System.IO.Path.Combine(Folder, ws.BukenNM + ".k10r"));
                        }
                        if (File.Exists(System.IO.Path.Combine(Folder, ws.BukenNM + ".k10d")))
                        {
                            File.Move(System.IO.Path.Combine(Folder, ws.BukenNM + ".k10d"), System.IO.Path.Combine(Folder, ws.BukenNM + ".k10d"));
                        }

                        // Only V10 registers a row. The row holds BukenNM with today's date (time
                        // part dropped) and is written to DB_BASIC through WriteFusezuKanri with
                        // ShoriKbn 0.
                        UdtFusezuKanri _clickFusezuKanriData = new UdtFusezuKanri();
                        _clickFusezuKanriData.FUSEZU_NM = ws.BukenNM;
                        _clickFusezuKanriData.UPDATE_DATETIME = DateTime.Now.Date;

                        using (var db = this.getDataBaseAccess(typeof(ProcedureConstant.WriteFusezuKanri).Name, ws.DBConnection.InstanceName, ws.DBConnection.UserName, ws.DBConnection.Password, Properties.Settings.Default.DB_BASIC))
                        {
                            db.SetParam("ShoriKbn", SqlDbType.Int, 0);
                            db.SetParam("UdtFusezuKanri", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(new List<UdtFusezuKanri> { _clickFusezuKanriData }));
                            db.ExecProcedure();
                        }
                        break;

                }

                this.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.Ok);
            }
            catch
            {
                this.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.Ng);
                this.returnResponse();
                return;
            }
            finally
            {
                // The uploaded archive is deleted whether extraction succeeded or not, so a retry
                // needs a fresh upload.
                System.IO.File.Delete(path);


                this.returnResponse();
            }
        }

        /// <summary>
        /// 設定ファイルをコンバートする
        /// </summary>
        /// <param name="settingData"></param>
        public void convertSettingFile(WsCEnvForFusezuTorikomi.CEnvData settingData)
        {
            try
            {
                // bukenName must not lead outside folderPath; for example ..\a is rejected.
                // WriteXML then stores settingData as folderPath\bukenName.xml.
                if (!isInsideFolder(settingData.folderPath, System.IO.Path.Combine(settingData.folderPath, settingData.bukenName + ".xml")))
                {
                    throw new ArgumentException();
                }
                K_RC_COMMON_LIB.Utility.CommonUtility.WriteXML(settingData.folderPath, settingData.bukenName + ".xml", settingData);
                this.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.Ok);

            }
            catch
            {
                // The return still runs the finally block, so returnResponse happens once on every
                // path.
                this.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.Ng);
                return;
            }


            finally
            {

                this.returnResponse();
            }

        }
        /// <summary>
        /// 図面ファイル存在確認メソッド(フォルダ)
        /// </summary>
        /// <param name="ws"></param>
        public void fusezuExistCheck(WsFusezuExistCheck ws)
        {
            // Ok only when cadFolderPath\BukenNM exists as a directory; a plain file with that
            // name gives Ng.
            if (System.IO.Directory.Exists(System.IO.Path.Combine(ws.cadFolderPath, ws.BukenNM)))
            {
                this.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.Ok);
            }
            else
            {
                this.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.Ng);
            }
            this.returnResponse();
        }
        /// <summary>
        ///図面ファイル存在確認メソッド(ファイル)
        /// </summary>
        /// <param name="ws"></param>
        public void fusezuFileExistCheck(WsFusezuExistCheck ws)
        {
            // The file counterpart of fusezuExistCheck: a directory with that name gives Ng.
            if (System.IO.File.Exists(System.IO.Path.Combine(ws.cadFolderPath, ws.BukenNM)) )
            {
                this.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.Ok);
            }
            else
            {
                this.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.Ng);
            }
            this.returnResponse();
        }
        public void MoveCADFileIFC(WsFusezuExistCheck ws)
        {
            // Uses the same path checks as MoveCADFile, but with no reference-mode check, no
            // renaming and no database write.
            var tempPath = PathUtility.GetTempFolder(ws.DBConnection.InstanceName);
            var path = System.IO.Path.Combine(
                tempPath,
                ws.BukenNM);
            string Folder = ws.cadFolderPath;
            var cadFolderPath = PathUtility.GetCadFolder(ws.DBConnection.InstanceName, false);
            if (!isInsideFolder(tempPath, path) || !isInsideFolder(cadFolderPath, Folder + Path.DirectorySeparatorChar))
            {
                this.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.Ng);
                this.returnResponse();
                return;
            }
            try
            {
                // The archive is extracted directly into the client's cadFolderPath. An existing
                // file with the same name makes this throw and the call ends Ng.
                System.IO.Compression.ZipFile.ExtractToDirectory(path, Folder);
                this.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.Ok);
            }
            catch
            {
                this.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.Ng);
            }
            finally
            {
                // The archive is removed on success and on failure alike.
                System.IO.File.Delete(path);
                this.returnResponse();
            }
        }
        ///圧縮ファイルを分割して送信
        /// <summary>
        /// 分割バイナリデータの送信
        /// </summary>
        /// <param name="ws"></param>
        /// <returns></returns>
        public byte[] downloadBinaryData(WsBukenOperationInfSplit ws)
        {
            ///一時出力先物件フォルダPath
            var tempPath       = PathUtility.GetTempFolder(ws.DBConnection.InstanceName);
            ///上限サイズを超えるようなら分割して返す
            var cadFolderPath  = PathUtility.GetCadFolder(ws.DBConnection.InstanceName, false);
            // ASHUKU_DATA_MAX_BYTE caps how many bytes one call returns.
            long   bytaSize    = Properties.Settings.Default.ASHUKU_DATA_MAX_BYTE;
            ///ファイル出力物件フォルダPath
            byte[] response;
            // If cadFolder\BukenNM is missing or lies outside the CAD folder, the call returns
            // null with Ng.
            try
            {
                ///処理前に物件フォルダが存在していない場合処理を抜ける
                if (!isInsideFolder(cadFolderPath, Path.Combine(cadFolderPath, ws.BukenNM)) || !Directory.Exists(Path.Combine(cadFolderPath, ws.BukenNM)))
                {
                    response = null;
                    this.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.Ng);
                }
                else
                {
                    // BukenFolderpath names the working file inside the temp folder. Between
                    // calls, the archive is kept at that path plus .tmp.
                    var path = Path.Combine(
                        tempPath,
                        ws.BukenFolderpath);
                    if (!isInsideFolder(tempPath, path))
                    {
                        throw new ArgumentException();
                    }
                    var tepPathCompression = path + ".tmp";
                    // SplitCount 0 builds a new archive. Later calls skip this step and continue
                    // from what the previous call left in the .tmp file.
                    if(ws.SplitCount == 0)
                    {
                        ///物件フォルダ丸ごと圧縮ファイルに格納
                        using (var zip = System.IO.Compression.ZipFile.Open(tepPathCompression, System.IO.Compression.ZipArchiveMode.Create))
                        {
                            var directoryInfoClass = new DirectoryInfo(Path.Combine(cadFolderPath, ws.BukenNM));
                            // GetFiles lists only top-level files, so subfolders are not archived.
                            // Entries are stored under their file name alone.
                            var fileInfos = directoryInfoClass.GetFiles();
                            foreach (var fileInfo in fileInfos)
                            {
                                zip.CreateEntryFromFile(fileInfo.FullName, fileInfo.Name, System.IO.Compression.CompressionLevel.Optimal);
                            }
                        }
                    }

                    ///転送用　圧縮ファイルのストリームを作る
                    using (var fileInfo = new FileStream(tepPathCompression, FileMode.Open, FileAccess.Read))
                    {
                        ///byte取れるバイナリデータを読み込む
                        using (BinaryReader r = new BinaryReader(fileInfo))
                        {
                            // Each call reads the whole remaining archive into memory.
                            response = r.ReadBytes((int)fileInfo.Length);

                            // Example: with a cap of 4 and a 10-byte archive, call 0 returns bytes
                            // 0 to 3 and leaves 6. Call 1 returns the next 4 and leaves 2. Call 2
                            // returns the last 2 with Ok and deletes the file.
                            if (response.Length > bytaSize)///送るデータのサイズが上限を超えていたらifに入りデータを上限までに丸める
                            {
                                var responseBigData = response; ///送るデータ
                                long fileLength     = responseBigData.Length; ///送るデータの長さ
                                byte[] responseNew  = new byte[bytaSize];   ///上限分送るデータ
                                responseNew         = responseBigData.Take(responseNew.Length).ToArray(); ///上限サイズのバイト配列にデータを格納
                                fileLength          = fileLength - bytaSize; ///送るデータから上限分を引いた残り

                                ///送るデータから上限分を引いて残ったデータを一時出力ファイルに格納
                                byte[] newSendData = new byte[fileLength];
                                newSendData        = responseBigData.Skip(responseNew.Length).ToArray();

                                // The reader and stream are closed first because the stream,
                                // opened for reading with the default share mode, would block
                                // WriteAllBytes on the same file.
                                r.Close();///バイナリデータ終了
                                fileInfo.Close();///ストリーム終了
                                ///出力フォルダに二回目のバイナリデータ出力
                                File.WriteAllBytes(tepPathCompression, newSendData);

                                response = responseNew;
                                // Here Ng means the remainder is still stored in the .tmp file, so
                                // a further call returns the next piece.
                                this.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.Ng);
                            }
                            else
                            {
                                this.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.Ok);
                                // The stream is closed before the delete so the file is no longer
                                // held open.
                                fileInfo.Close();
                                File.Delete(tepPathCompression); ///出力テンポラリのファイル削除
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception returns null with Ng.
                response = null;
                this.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.Ng);
            }
            ///返却
            return this.returnResponse(response);
        }
    }
}
