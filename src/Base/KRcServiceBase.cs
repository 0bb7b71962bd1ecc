/*
 * Builds the cloud-aware database layer for these WCF services. The constructor reads routing
 * headers from the incoming HTTP request and, in cloud mode, the user id and an RSA-decrypted
 * one-time GUID. getDataBaseAccess first runs the one-time-password gate, then composes a
 * connection string from a prefix and the property name, then records an access-log row in the
 * basic database. Only after that does it open the requested procedure. The one-time-password
 * helpers all run against the cloud instance's basic database through getDataBaseAccessForCloud,
 * which preloads the caller's login id. Which methods skip the gate is decided by matching
 * "file/method" strings against AuthWhiteList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SYMETEC_SERVER_LIB.Base;
using SYMETEC_SERVER_LIB.DataBase;
using static K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant;
using System.Data;
using System.Security.Cryptography;
using System.Net;
using System.IO;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_SERVER_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.UserDataType.UdtService;
using System.ServiceModel.Channels;
using SYMETEC_COMMON_LIB.Constant;

namespace K_RC_SERVER.Base
{
    public class KRcServiceBase : KServiceBase
    {
        /// <summary>
        /// XML RSA key pair that Decrypt loads to turn client-sent Base64 ciphertext back into
        /// text.
        /// </summary>
        private const string clientToServerPrivateKey = "RSA_PRIVATE_KEY_XML_PLACEHOLDER";
        /// <summary>
        /// Public-only RSA key that Encrypt uses, so only the client holding the matching private
        /// key can read the result.
        /// </summary>
        private const string serverToClientPublicKey = "<RSAKeyValue><Modulus>1Ppolg2mFKiFWPXBnpvZj4McculPaspsE2pfMDKSL/Q0fmMTVeuZqerkygSQs9yDFBuKrgoOfw0PCnV1dXsaIjYBLHgoH6C1H/VLyqlApsY+0ow3cKywcA/5C4xoDhjkcY+TXlSJfw2sfcz4X/MT+GzSZZp7Zey58yEVOOr2Pbk=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
        public bool isCloud
        {
            get { return _isCloud; }
            set { _isCloud = value; }
        }

        private const string PRM_LOGIN = "LOGIN_ID";
        /// <summary>
        /// Set only in cloud mode from the x-user-id header; when left empty, checkOneTimePass
        /// passes every call.
        /// </summary>
        protected string userId { get; private set; }
        private string programName { get; set; }
        /// <summary>
        /// Decrypted x-cloud-guid header, compared by the ReadUserOneTimePass procedure as the
        /// one-time password.
        /// </summary>
        protected string guid { get; private set; }
        protected string comId { get; set; }
        protected string refFlg { get; set; }

        /// <summary>
        /// Builds the key format used by the whitelist and the access log, e.g. ("A010_Login",
        /// "CheckUser") gives "A010_Login/CheckUser".
        /// </summary>
        private static string createFileMethodName(string fileName,string methodName)
        {
            return string.Join("/", fileName, methodName);
        }

        //ワンタイムパスワードエラーチェックの除外対象
        public List<string> AuthWhiteList//ファイル名/メソッド名
        {
            get { return _authWhiteList; }
            set { _authWhiteList = value; }
        }

        /// <summary>
        /// Field initializers run before the constructor body, so the constructor's isCloud test
        /// already sees the configured value.
        /// </summary>
        private bool _isCloud = Properties.Settings.Default.IS_CLOUD_MODULE;

        /// <summary>
        /// Entries use class names, so a match in checkOneTimePassIfCloud requires the caller's
        /// source file to be named after its class.
        /// </summary>
        private List<string> _authWhiteList = new List<string>()
        {
            createFileMethodName(typeof(KRcServiceBase).Name, "checkOneTimePass"),
            createFileMethodName(typeof(A020_HaitaClear).Name, "ClearHaita"),
            createFileMethodName(typeof(KRcServiceBase).Name, "writeOneTimePass"),
            createFileMethodName(typeof(A010_Login).Name, "CheckUser"),
            createFileMethodName(typeof(A010_Login).Name, "Logout"),
            createFileMethodName(typeof(Z010_GyomuCommon).Name, "ExclusionControl"),
            createFileMethodName(typeof(Z020_OtherSystemKyotsu).Name, "GetKihonInf"),
            createFileMethodName(typeof(Z020_OtherSystemKyotsu).Name, "GetBukenList"),
            createFileMethodName(typeof(Z020_OtherSystemKyotsu).Name, "GetRCTateguV10")
        };

        public KRcServiceBase()
        {
            // Depends on a live WCF OperationContext, so the class can only be constructed while a
            // service operation is being dispatched.
            MessageProperties props = OperationContext.Current.IncomingMessageProperties;
            HttpRequestMessageProperty requestProps = null;

            //指定したプロパティを取得
            foreach (object obj in props.Values)
                if (obj is HttpRequestMessageProperty)
                    requestProps = obj as HttpRequestMessageProperty;

            programName = requestProps.Headers["x-program-name"];
            comId = requestProps.Headers["x-com-id"];
            refFlg = requestProps.Headers["x-ref-flg"];

            // Outside cloud mode userId and guid stay null, which turns the one-time-password
            // check into a pass.
            if (isCloud)
            {
                userId = requestProps.Headers["x-user-id"];
                guid = Decrypt(requestProps.Headers["x-cloud-guid"]);
            }
        }

        /// <summary>
        /// コネクションを生成
        /// </summary>
        /// <param name="procedureName">ストアド名</param>
        /// <param name="callerMemberName">呼び出し元メンバー名</param>
        /// <param name="OtherDbPrefix">プレフィックスは任意に変更したい場合のみ指定</param>
        /// <returns></returns>
        public DataBaseAccess getDataBaseAccess(
            string procedureName, 
            string dataSource, 
            string user, 
            string password, 
            string bukenName,
            string OtherDbPrefix = null, 
            [CallerMemberName]string callerMemberName = "",
            [CallerFilePath]string filePath = ""
            )
        {
            //アクセスチェック
            this.checkOneTimePassIfCloud(callerMemberName, filePath, user, password);

            // Default database prefix is "R110_" unless the caller overrides it.
            string prefix = OtherDbPrefix ?? "R110_";

            string connectionString = null;

            // Example: bukenName "master" clears the prefix and then appends itself, giving
            // database "master"; "ABC" gives "R110_ABC"; null or empty gives "R110_" plus the
            // DB_MASTER setting.
            if (bukenName == "master")
            {
                prefix = string.Empty;
            }

            //物件名が指定されていないければマスタ用に
            if (String.IsNullOrEmpty(bukenName)) 
            { 
                prefix += Properties.Settings.Default.DB_MASTER; 
            }
            else 
            { 
                prefix += bukenName; 
            }

            //インスタンス名/DB名/ユーザ名/パスワードを ; で繋げて返す
            if (isCloud && dataSource.Substring(dataSource.Length - 1) == "\\")
            {
                dataSource = Properties.Settings.Default.K_RC_CLOUD_INSTANCE_NAME;
                connectionString = String.Format(Properties.Settings.Default.CONNECTION_STRING, dataSource, prefix, user, password);
            }
            else
            {
                connectionString = String.Format(Properties.Settings.Default.CONNECTION_STRING, dataSource, prefix, user, password);
            }

            //基本DBの接続名を取得
            string basicDbConnectionName = "R110_";
            basicDbConnectionName += Properties.Settings.Default.DB_BASIC;

            // The access log always goes to the basic database ("R110_" + DB_BASIC) on the same,
            // possibly replaced, data source, not to the database just chosen.
            writeMethodAccessLog(callerMemberName, filePath, String.Format(Properties.Settings.Default.CONNECTION_STRING, dataSource, basicDbConnectionName, user, password));

            return getDataBaseAccess(procedureName, connectionString);
        }

        /// <summary>
        /// Always targets the cloud instance's basic database and presets LOGIN_ID to the header
        /// user id and UPDATE_PG to empty, so callers add only their own parameters.
        /// </summary>
        protected DataBaseAccess getDataBaseAccessForCloud(string procedureName, string user, string pass)
        {
            string prefix = "R110_";
            prefix += Properties.Settings.Default.DB_BASIC;

            DataBaseAccess dba = null;

            string connectionString = string.Empty;
            connectionString = String.Format(Properties.Settings.Default.CONNECTION_STRING, Properties.Settings.Default.K_RC_CLOUD_INSTANCE_NAME, prefix, user, pass);

            dba = this.getDataBaseAccess(procedureName, connectionString);

            //以下ストアドに設定するパラメータを設定
            dba.SetParam(PRM_LOGIN, System.Data.SqlDbType.VarChar, userId);
            dba.SetParam("UPDATE_PG", System.Data.SqlDbType.VarChar, string.Empty);

            return dba;
        }

        /// <summary>
        /// Returns true when there is no user id, or when ReadUserOneTimePass returns no rows for
        /// the given GUID. One or more rows, or any exception, yield false.
        /// </summary>
        private bool checkOneTimePass(string user, string pass)
        {
            if (string.IsNullOrEmpty(userId))
            {
                return true;
            }

            string queryGuid = guid;
            if (string.IsNullOrEmpty(guid))
            {
                queryGuid = string.Empty;
            }

            bool result = false;
            try
            {
                using (var dba = this.getDataBaseAccessForCloud(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadUserOneTimePass).Name, user, pass))
                {
                    dba.SetParam("ONETIME_PASSWORD", SqlDbType.VarChar, queryGuid);
                    IEnumerable<UdtUserOneTimePasswordCloud> resultuserResult = dba.ExecProcedure<UdtUserOneTimePasswordCloud>();

                    if (resultuserResult.Count() < 1)
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Produces the lowercase hex SHA-1 of the UTF-8 text: 20 hash bytes become 40 characters,
        /// written as uppercase X2 pairs and then lowered.
        /// </summary>
        protected string encryptToSha1(string target) {
            var bytes = System.Text.Encoding.UTF8.GetBytes(target);
            var cryptSha1 = new System.Security.Cryptography.SHA1CryptoServiceProvider();
            byte[] hash = cryptSha1.ComputeHash(bytes);

            var strBuilder = new StringBuilder();
            foreach (byte target2 in hash)
            {
                strBuilder.AppendFormat("{0:X2}", target2);
            }
            return strBuilder.ToString().ToLower();
        }

        /// <summary>
        /// Stores a one-time password for the header user id already preset as LOGIN_ID; returns
        /// false instead of throwing on any database error.
        /// </summary>
        protected bool writeOneTimePass(string pass, DObjDBConnectionInfo dObjDBConnectionInfo)
        {
            bool result = false;

            try
            {
                using (var dba = this.getDataBaseAccessForCloud(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteOneTimePass).Name, dObjDBConnectionInfo.UserName, dObjDBConnectionInfo.Password))
                {
                    dba.SetParam("ONETIME_PASSWORD", SqlDbType.VarChar, pass);
                    dba.ExecProcedure();
                    result = true;
                }
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Variant that also sets LOGIN_ID itself, to the SHA-1 of queryUserName, or to an empty
        /// string when that name is null or empty.
        /// </summary>
        protected bool writeOneTimePass(string pass, string queryUserName, DObjDBConnectionInfo dObjDBConnectionInfo)
        {
            bool result = false;

            try
            {
                using (var dba = this.getDataBaseAccessForCloud(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteOneTimePass).Name, dObjDBConnectionInfo.UserName, dObjDBConnectionInfo.Password))
                {
                    string userName = this.encryptToSha1(queryUserName);
                    // Overrides the hash computed just above, so an empty name is stored as empty
                    // rather than as the hash of "".
                    if (string.IsNullOrEmpty(queryUserName))
                    {
                        userName = string.Empty;
                    }
                    dba.SetParam(PRM_LOGIN, SqlDbType.VarChar, userName);
                    dba.SetParam("ONETIME_PASSWORD", SqlDbType.VarChar, pass);
                    dba.ExecProcedure();
                    result = true;
                }
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        //ワンタイムパスワードチェック
        private void checkOneTimePassIfCloud(string callerMemberName, string filePath, string user, string pass)
        {
            // Only cloud deployments enforce the one-time password; on-premise calls return
            // immediately.
            if (isCloud)
            {
                //ファイルパスからファイル名を取得
                string fileName = Path.GetFileNameWithoutExtension(Path.GetFileNameWithoutExtension(filePath));

                //ワンタイムパスワードの認証の除外対象かどうか判定
                if (AuthWhiteList.Exists(x => x == createFileMethodName(fileName, callerMemberName)))//メソッド名が同じかどうか
                {
                    return;
                }


                //ワンタイムパスワードのチェック
                if (!this.checkOneTimePass(user, pass))
                {
                    // Status and message properties are set before throwing so the client receives
                    // the ONE_TIME_PASS_ERROR code together with HTTP 400.
                    base.setStatus(HttpHeaderConstant.ONE_TIME_PASS_ERROR.CODE);
                    base.setMsgProp();

                    oneTimePassError = true;
                    _resMsgProp.StatusCode = HttpStatusCode.BadRequest;
                    FaultReason faultReason = new FaultReason("OneTimePassError");

                    // The fault aborts getDataBaseAccess before any connection string is built or
                    // access log written.
                    throw new FaultException(faultReason);
                }
            }
        }

        #region rsa4096

        /// <summary>
        /// 復号（クライアントから受け取った文字列を復号
        /// </summary>
        /// <param name="cipher"></param>
        /// <returns></returns>
        public static string Decrypt(string cipher)
        {
            string privateKeyXml = clientToServerPrivateKey;

            using (var rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(privateKeyXml);
                byte[] bytes = Convert.FromBase64String(cipher);
                // Passing false selects PKCS#1 v1.5 padding instead of OAEP, so the client must
                // encrypt with the same scheme.
                bytes = rsa.Decrypt(bytes, false);//第二引数はパディング方法

                return Encoding.UTF8.GetString(bytes);
            }
        }

        /// <summary>
        /// 暗号化（クライアントへ送る文字列を暗号化
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        protected static string Encrypt(string text)
        {
            string publicKeyXml = serverToClientPublicKey;

            using (var rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(publicKeyXml);
                byte[] bytes = Encoding.UTF8.GetBytes(text);
                // Output is Base64 so the ciphertext can travel in a header or string field;
                // PKCS#1 v1.5 padding limits the input length to the key size minus 11 bytes.
                bytes = rsa.Encrypt(bytes, false);

                return Convert.ToBase64String(bytes);
            }
        }

        #endregion

        #region アクセスログ
        private void writeMethodAccessLog(string callerMemberName, string filePath, string cs) {

            // Reference-only requests send "True" in x-ref-flg and are not logged; the comparison
            // is case-sensitive, so "true" is still logged.
            if (refFlg == Boolean.TrueString)
            {
                return;
            }
            try
            {
                using (var dba = base.getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.MergeAccessLog).Name, cs))
                {
                    dba.SetParam("KAISHA_ID", SqlDbType.VarChar, comId);
                    dba.SetParam("CLIENT_METHOD_NAME", SqlDbType.VarChar, programName);
                    // Records the server side as "ClassFile/Method", using the same double
                    // extension strip as the whitelist check.
                    dba.SetParam("WEB_METHOD_NAME", SqlDbType.VarChar, Path.GetFileNameWithoutExtension(Path.GetFileNameWithoutExtension(filePath)) + "/" + callerMemberName);
                    // Declared as SqlDbType.Date, so only the calendar day of the access is passed
                    // as the parameter type.
                    dba.SetParam("ACCESS_DATE", SqlDbType.Date, DateTime.Now);
                    dba.SetParam(PRM_LOGIN, System.Data.SqlDbType.VarChar, "");
                    dba.SetParam("UPDATE_PG", System.Data.SqlDbType.VarChar, "");
                    dba.ExecProcedure();
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
