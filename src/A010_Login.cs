/*
 * Implements the login-related service calls: a connection check, the user name list, user
 * authentication, launching an external startup tool, a check of the database files and their
 * state, and logout. Most public methods read connection details from prm.DBConnection, run a read
 * helper or a stored procedure through a disposable database accessor, record the outcome with
 * setStatus and then call returnResponse. CheckUser and Logout form a pair. Login writes the
 * user's terminal row and, in cloud mode, a one-time pass; logout deletes the row and clears that
 * pass. In reference mode both return OK without touching the database.
 */
using System.Linq;

namespace K_RC_SERVER {
    
    
    /// <summary>
    ///A010_Login の概要の説明です
    /// </summary>
    public class A010_Login : K_RC_SERVER.Base.KRcServiceBase, IA010_Login {
        /// <summary>
        /// Reads the basic information record to show the database can be reached. A non-null
        /// record means OK. A null record or any exception means NG.
        /// </summary>
        public K_RC_COMMON_LIB.DataObject.UserDataType.UdtKihonInf CheckConnection(K_RC_COMMON_LIB.DataObject.WebService.WsQueryUser prm) {
            K_RC_COMMON_LIB.DataObject.UserDataType.UdtKihonInf udtKihonInf = null;
            try {
                // If this call throws, udtKihonInf stays null, so the caller gets NG together with
                // a null payload.
                udtKihonInf = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadKihonInf(this, prm.DBConnection);
                //DBへのConnOpenOK
                if ((udtKihonInf != null)) {
                    base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else {
                    //データ取得失敗の場合はDBとの通信失敗扱い
                    base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (System.Exception ) {
                base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            
            // The status has already been set on every path above, so returnResponse sends the
            // record, or null, together with it.
            return base.returnResponse(udtKihonInf);
        }

        /// <summary>
        /// Returns the user names for a selection list. The result is never null: on a null read or
        /// an exception an empty list goes back with NG.
        /// </summary>
        public System.Collections.Generic.IEnumerable<string> GetUserNameList(K_RC_COMMON_LIB.DataObject.WebService.WsQueryUser prm) {
            System.Collections.Generic.IList<string> userNameList = new System.Collections.Generic.List<string>();
            try {
                System.Collections.Generic.IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtUserInf> userInfList = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadUserList(this, prm.DBConnection);
                // 取得データはなくても返しますように。。。
                if (userInfList != null) {
                    // Drops null, empty and whitespace-only names. Source order and any duplicates
                    // are kept.
                    userNameList = new System.Collections.Generic.List<string>(
                        from user in userInfList
                        where !string.IsNullOrWhiteSpace(user.USER_NM)
                        select user.USER_NM
                    );
                    base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else {
                    // A null result from the read helper counts as NG. The empty list created
                    // above is still returned.
                    base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (System.Exception ) {
                base.setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            // userNameList is the empty list unless the read succeeded, so the payload is an empty
            // list whenever the status is NG.
            return base.returnResponse<System.Collections.Generic.IEnumerable<string>>(userNameList);
        }

        /// <summary>
        ///ユーザー認証チェックを行います
        /// 【引数】「ユーザー認証」データオブジェクト
        /// </summary>
        /// <param name="prm">「ユーザー認証」データオブジェクト</param>
        /// <returns>「ユーザー認証」レスポンスデータオブジェクト</returns>
        public K_RC_COMMON_LIB.DataObject.UserDataType.UdtUserInf CheckUser(K_RC_COMMON_LIB.DataObject.WebService.WsQueryUser prm) {
            // 閲覧モードならば処理never
            if (prm.DBConnection.IsReferenceModeServer) {
                // In reference mode no credentials are checked and no terminal row is written. The
                // caller gets OK with a fresh, empty UdtUserInf.
                setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_AUTHENTICATIONUSER.OK);
                return returnResponse(new K_RC_COMMON_LIB.DataObject.UserDataType.UdtUserInf());
            }

            K_RC_COMMON_LIB.DataObject.UserDataType.UdtUserInf userInf = null;
            // Starts as NG. It changes only when the authentication procedure returns OK, and the
            // later steps can set it back to NG.
            K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_AUTHENTICATIONUSER status = K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_AUTHENTICATIONUSER.NG;
            // The procedure name comes from the constant type's name, and the accessor is opened
            // on the DB_BASIC database with the caller's instance and credentials.
            using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.AuthenticationUser).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, K_RC_SERVER.Properties.Settings.Default.DB_BASIC)) {
                dba.SetParam("USER_NM", System.Data.SqlDbType.NVarChar, prm.UserName);
                dba.SetParam("PASSWORD", System.Data.SqlDbType.VarChar, prm.Password);
                dba.SetParam("SHIKIBETSU_MOJIRETSU", System.Data.SqlDbType.VarChar, prm.MacAddress);   // 端末識別文字列
                // The user name, password and terminal identifier go to the authentication
                // procedure, which returns the matching user rows.
                System.Collections.Generic.IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtUserInf> userInfList = dba.ExecProcedure<K_RC_COMMON_LIB.DataObject.UserDataType.UdtUserInf>();

                // The procedure's return code is checked before the rows are inspected. A non-OK
                // code gives PROCEDURE_NG whatever rows came back.
                if (dba.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                    System.Collections.Generic.IList<K_RC_COMMON_LIB.DataObject.UserDataType.UdtUserInf> retData = new System.Collections.Generic.List<K_RC_COMMON_LIB.DataObject.UserDataType.UdtUserInf>(userInfList);
                    // レコード数が1の場合は認証OK
                    if (retData.Count == 1) {
                        // Only a result of exactly one row is accepted. Zero rows or several rows
                        // both give LOGIN_INF_NG and leave userInf null.
                        userInf = retData[0];
                        // The password field is blanked on the returned object so it is not sent
                        // back to the client.
                        userInf.PASSWORD = string.Empty;
                        status = K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_AUTHENTICATIONUSER.OK;
                    }
                    else {
                        status = K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_AUTHENTICATIONUSER.LOGIN_INF_NG;
                    }
                }
                else {
                    //プロシージャ内でエラー発生
                    status = K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_AUTHENTICATIONUSER.PROCEDURE_NG;
                }
            }

            // 利用者情報ワークにレコードを作製する
            if (status == K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_AUTHENTICATIONUSER.OK) {
                // Runs only after a successful authentication. It records the user's terminal in
                // the usage table through a table-valued parameter.
                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteRiyoInf).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, K_RC_SERVER.Properties.Settings.Default.DB_BASIC)) {
                    System.Collections.Generic.List<K_RC_COMMON_LIB.DataObject.UserDataType.UdtRiyoInf> riyoInfList = new System.Collections.Generic.List<K_RC_COMMON_LIB.DataObject.UserDataType.UdtRiyoInf>();
                    // The list holds a row coded "D" for the user, then a row coded "I" with the
                    // terminal identifier. Both are passed to the procedure in that order within
                    // one table.
                    riyoInfList.Add(new K_RC_COMMON_LIB.DataObject.UserDataType.UdtRiyoInf() { UPDATE_CD = "D", USER_NM = prm.UserName });
                    riyoInfList.Add(new K_RC_COMMON_LIB.DataObject.UserDataType.UdtRiyoInf() { UPDATE_CD = "I", SHIKIBETSU_MOJIRETSU = prm.MacAddress, USER_NM = prm.UserName });
                    // List2DataTable turns the two UdtRiyoInf objects into the DataTable needed by
                    // the Structured parameter named UdtRiyoInf.
                    dba.SetParam("UdtRiyoInf", System.Data.SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(riyoInfList));
                    dba.ExecProcedure();
                    // If this write fails, authentication is reported as NG and no user object is
                    // returned, even though the credentials matched.
                    if (dba.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                        //プロシージャ内でエラー発生
                        status = K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_AUTHENTICATIONUSER.NG;
                        userInf = null;
                    }
                }
            }
            // Cloud mode only, and only while authentication is still OK. A new GUID in "N" format
            // (32 hex digits, no hyphens) becomes the one-time pass.
            if (isCloud && status == K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_AUTHENTICATIONUSER.OK && isCloud) {
                // ワンタイムパスをCookieに書き出す。
                string onetimepass = System.Guid.NewGuid().ToString("N");
                // The client receives only the encrypted form in the x-cloud-guid response header.
                // The plain value is what writeOneTimePass stores.
                string enc = K_RC_SERVER.Base.KRcServiceBase.Encrypt(onetimepass);
                // The header is changed before the database write, so it is already set even when
                // that write fails below.
                base.changeHeader("x-cloud-guid", enc);
                // ワンタイムパスをデータベースに書き込む。
                if (!this.writeOneTimePass(onetimepass, prm.DBConnection)) {
                    // If the one-time pass cannot be stored, the login fails as a whole: NG with a
                    // null user.
                    status = K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_AUTHENTICATIONUSER.NG;
                    userInf = null;
                }
            }
            // One status is set at the end so that whichever step last changed status decides the
            // response.
            setStatus(status);
            return returnResponse(userInf);
        }

        /// <summary>
        ///02データ連携ツールを起動します
        /// 【引数】「サービス起動」データオブジェクト
        /// </summary>
        /// <param name="prm">「サービス起動」データオブジェクト</param>
        /// <returns>「サービス起動」レスポンスデータオブジェクト</returns>
        public void StartService(K_RC_COMMON_LIB.DataObject.WebService.WsStringData prm) {
            // 接続文字列からSQLServerの名前を抜き出す
            string ds = string.Format(K_RC_SERVER.Properties.Settings.Default.CONNECTION_STRING, new string[] { prm.DBConnection.InstanceName, string.Empty, string.Empty, string.Empty});
            // The connection string template is filled with only the instance name. The text
            // before the first ';' is then taken as the server part.
            int sc = ds.IndexOf(";");
            // ds.Length minus the length of the tail from sc equals sc, so this is the text before
            // the first ';'. For example "SRV\INST;..." gives "SRV\INST".
            string servername = ds.Substring(0, ds.Length - ds.Substring(sc).Length);
            int sss = servername.IndexOf(@"\");
            // Keeps what follows the first backslash, e.g. "INST" from "SRV\INST". With no
            // backslash IndexOf returns -1, and Substring(0) keeps the whole server part.
            string ssserver = servername.Substring(sss + 1);

            int ret;
            // サービスを起動する
            string d = System.Web.HttpContext.Current.Server.MapPath("./") + @"bin\";
            // The tool is looked up in the bin folder under the application's root mapped path,
            // with the file name taken from settings.
            d = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(d), K_RC_SERVER.Properties.Settings.Default.SYMETEC_STARTUP_SERVICE);
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = d;
            // The instance part is always the first argument. prm.data is added as a second
            // argument only when it is non-empty. Each argument is quoted so that spaces or quotes
            // keep it as one argument.
            p.StartInfo.Arguments = string.IsNullOrEmpty(prm.data)
                ? QuoteArgument(ssserver) + " "
                : QuoteArgument(ssserver) + " " + QuoteArgument(prm.data);
            // The RunAs verb asks the shell to start the tool with elevated rights.
            p.StartInfo.Verb = "RunAs";
            try {

                p.Start();
                // Blocks the request until the tool exits, because its exit code is the only
                // result that is read.
                p.WaitForExit();

                ret = p.ExitCode;

                // Enum.ToObject accepts any integer, so exit codes outside the enum reach the
                // default branch and are reported as NG.
                switch((SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_SERVICE_VALUE)System.Enum.ToObject(typeof(SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_SERVICE_VALUE), ret)) {
                    case SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_SERVICE_VALUE.OK :
                        setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                        break;
                    case SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_SERVICE_VALUE.SERVICE_NG:
                        setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        break;
                    default:
                        setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        break;
                }
            }
            catch{
                // A failure to start the tool, for example a missing file or a refused elevation,
                // is reported as NG.
                setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
            } finally {
                // Runs on every path so the Process object's resources are released even when
                // Start throws.
                p.Close();
            }
            returnResponse();
        }

        /// <summary>
        /// コマンドライン引数を1つの引数として渡せるように引用符で囲みます
        /// </summary>
        private static string QuoteArgument(string arg) {
            // An empty or null argument becomes a pair of quotes, so it still takes up one
            // argument position.
            if (string.IsNullOrEmpty(arg)) {
                return "\"\"";
            }
            // Text with no space, tab, newline, vertical tab or double quote is passed unchanged,
            // e.g. INST stays INST.
            if (arg.IndexOfAny(new char[] { ' ', '\t', '\n', '\v', '"' }) < 0) {
                return arg;
            }
            System.Text.StringBuilder sb = new System.Text.StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in arg) {
                // Backslashes are only counted here. How many to write depends on whether they end
                // up before a quote.
                if (c == '\\') {
                    backslashes++;
                    continue;
                }
                if (c == '"') {
                    // Before a quote, n backslashes become 2n+1 so each one stays literal and the
                    // quote is escaped. For example x\"y becomes "x\\\"y".
                    sb.Append('\\', backslashes * 2 + 1);
                }
                else {
                    // Before any other character, backslashes are literal to the Windows argument
                    // parser and are copied as they are.
                    sb.Append('\\', backslashes);
                }
                sb.Append(c);
                backslashes = 0;
            }
            // Trailing backslashes are doubled so the closing quote is not escaped. For example a
            // b\ becomes "a b\\".
            sb.Append('\\', backslashes * 2);
            sb.Append('"');
            return sb.ToString();
        }

        /// <summary>
        /// データベースの状態をチェックします
        /// 【引数】「データベースチェック」データオブジェクト
        /// </summary>
        /// <param name="prm">「データベースチェック」データオブジェクト</param>
        /// <returns>「データベースチェック」レスポンスデータオブジェクト</returns>
        public void CheckDataBaseState(K_RC_COMMON_LIB.DataObject.WebService.WsQueryUser prm) {
            // Any exception in this block, such as a missing master folder, is reported as
            // INIT_WORK_NO_DATA.
            try {
                // 物件データベースが1件もない場合、初期化取得し直しで直る可能性があるので、エラーで返す
                string testPassFolder = K_RC_SERVER.Utility.PathUtility.GetMstFolder(prm.DBConnection.InstanceName);
                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(testPassFolder);
                // Only files directly in the master folder whose names match R110_*.mdf are
                // considered.
                System.IO.FileInfo[] files = di.GetFiles("R110_*.mdf", System.IO.SearchOption.TopDirectoryOnly);
                bool foundBukenData = true;
                // Every catalog name in INITIAL_CATALOG_STRING needs a file named exactly name +
                // ".mdf", compared case-sensitively. One missing file is enough to fail. An empty
                // setting list passes this check.
                foreach (string intialString in K_RC_SERVER.Properties.Settings.Default.INITIAL_CATALOG_STRING) {
                    bool isNotFound = true;
                    if (files != null && files.Length > 0) {
                        foreach (System.IO.FileInfo fi in files) {
                            if (fi.Name == intialString + ".mdf") {
                                isNotFound = false;
                            }
                        }
                    }
                    if (isNotFound) {
                        foundBukenData = false;
                    }
                }
                // If a catalog file is missing, the check stops here without connecting to SQL
                // Server.
                if (!foundBukenData) {
                    setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_DBCHECK.INIT_WORK_NO_DATA);
                    returnResponse();
                    return;
                }

                // Connects to the R110_ basic catalog with the caller's credentials and passes
                // both the expected catalog names and the files found. The result is mapped to a
                // database-check status.
                switch (SYMETEC_SERVER_LIB.DataBase.CheckDataBaseStatus.getDataBaseStatus(string.Format(K_RC_SERVER.Properties.Settings.Default.CONNECTION_STRING, prm.DBConnection.InstanceName, "R110_" + K_RC_SERVER.Properties.Settings.Default.DB_BASIC, prm.DBConnection.UserName, prm.DBConnection.Password), K_RC_SERVER.Properties.Settings.Default.INITIAL_CATALOG_STRING, files)) {
                    case SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_SERVICE_VALUE.DB_RETRIEVE_NG:
                        setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_DBCHECK.NOT_EXIST_VIEW);
                        break;
                    case SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_SERVICE_VALUE.LOST_ID:
                        setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_DBCHECK.LOST_ENTRY);
                        break;
                    case SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_SERVICE_VALUE.OK:
                        setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_DBCHECK.OK);
                        break;
                    default:
                        break;
                }
            }
            catch {
                setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_DBCHECK.INIT_WORK_NO_DATA);
            }
            returnResponse();
        }

        /// <summary>
        /// 05ログアウトを行います
        /// 【引数】「ログアウト」データオブジェクト
        /// </summary>
        /// <param name="prm">「ログアウト」データオブジェクト</param>
        public void Logout(K_RC_COMMON_LIB.DataObject.WebService.WsQueryUser prm) {
            // 閲覧モードならば処理never
            if (prm.DBConnection.IsReferenceModeServer) {
                // Reference mode has no usage row or one-time pass to clear, so OK is returned at
                // once.
                setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }
            // Collects failures from both steps. The second step still runs when the first one
            // fails.
            bool r = true;
            // 利用者情報ワークからレコードを削除する
            using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteRiyoInf).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, K_RC_SERVER.Properties.Settings.Default.DB_BASIC)) {
                System.Collections.Generic.List<K_RC_COMMON_LIB.DataObject.UserDataType.UdtRiyoInf> riyoInfList = new System.Collections.Generic.List<K_RC_COMMON_LIB.DataObject.UserDataType.UdtRiyoInf>();
                // Only a "D" row for the user is sent, which is the deletion counterpart of the
                // "D"/"I" pair written at login.
                riyoInfList.Add(new K_RC_COMMON_LIB.DataObject.UserDataType.UdtRiyoInf() { UPDATE_CD = "D", USER_NM = prm.UserName });
                dba.SetParam("UdtRiyoInf", System.Data.SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(riyoInfList));
                dba.ExecProcedure();
                if (dba.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                    //プロシージャ内でエラー発生.
                    r = false;
                }
            }
            // In cloud mode the stored one-time pass is overwritten with an empty string.
            if (isCloud) {
                // ワンタイムパスを削除
                if (!this.writeOneTimePass(string.Empty, prm.DBConnection)) {
                    r = false;
                }
            }
            // Reports OK only if both the usage-row deletion and, in cloud mode, the one-time pass
            // reset succeeded.
            if (r) {
                setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            else {
                setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            returnResponse();
        }
    }
}
