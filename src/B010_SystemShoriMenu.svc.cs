/*
 * Serves one set of service calls. Calls that read UdtBukenKanri rows pick a connection from the
 * request. Folder deletion stays inside a drive path derived from the instance name. The write
 * calls, the capacity and version reads, and nine summary reads all run stored procedures through
 * getDataBaseAccess, each named by a nested type of ProcedureConstant. Each method records OK or
 * NG with setStatus and then hands its result, if any, to returnResponse. When the connection is
 * in reference mode, the write methods return OK without touching the database.
 * ReadCollectionBukenRecords runs its reads through execProc, which uses DBConnection when
 * InstanceName is set and DBConnectionBH otherwise.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_COMMON_LIB.Utility;
using K_RC_SERVER.Base;
using K_RC_SERVER_LIB.Constant.Procedure;
using K_RC_SERVER.Utility;
using SYMETEC_SERVER_LIB.DataBase;
using K_RC_SERVER.Properties;
using System.Data.SqlClient;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Diagnostics;

namespace K_RC_SERVER
{
    public class B010_SystemShoriMenu : KRcServiceBase, IB010_SystemShoriMenu
    {
        #region 共通メソッド

        /// <summary>
        /// 物件取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        public UdtBukenKanri GetBuken(WsBukenListKey prm)
        {
            // data starts as an empty UdtBukenKanri, but a non-null empty result makes
            // FirstOrDefault replace it with null, so the caller can get null with status OK.
            var data = new UdtBukenKanri();
            // Filters by BukenName only, passing null for the folder and the last argument, and
            // always uses DBConnection, unlike GetBukenList, which can fall back to
            // DBConnectionBH.
            var rtn = ExecReadProcedureUtility.ExecReadBukenKanri(this, prm.DBConnection, prm.BukenName, null, null);
            // Only a null sequence from the read gives NG; any number of rows, including zero,
            // gives OK.
            if (rtn != null)
            {
                data = rtn.FirstOrDefault();
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            else
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            return returnResponse(data);
        }

        /// <summary>
        /// 物件一覧取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        public IEnumerable<UdtBukenKanri> GetBukenList(WsBukenListKey prm)
        {
            IEnumerable<UdtBukenKanri> data = null;
            // 基本データベースから取得
            if (prm.DBConnection.InstanceName != null)
            {
                // A set InstanceName on DBConnection selects it; otherwise the DBConnectionBH
                // settings are used. This is the same rule execProc applies.
                data = ExecReadProcedureUtility.ExecReadBukenKanri(this, prm.DBConnection, prm.BukenName, prm.BukenFolder, null);
            }
            else
            {
                data = ExecReadProcedureUtility.ExecReadBukenKanri(this, prm.DBConnectionBH, prm.BukenName, prm.BukenFolder, null);
            }

            // An empty sequence counts as OK, since only a null result is treated as NG.
            if (data != null)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            else
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            return returnResponse(data);
        }

        /// <summary>
        /// 物件編集情報更新
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        public void UpdateBukenKanriInf(WsBukenHenshuKey prm)
        {
            //引用先でここに来ることは想定していないが念のため。
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // In reference mode nothing is written, yet the call still reports OK and sends a
                // response before returning.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }

            // The procedure name comes from the nested type's Name and runs against the DB_BASIC
            // database. TargetBukenList is turned into a DataTable and sent as the structured
            // parameter UdtBukenKanri. Status is OK only when ReturnValue equals NORMAL.
            try
            {
                //管理テーブルDB接続
                using (var db = getDataBaseAccess(typeof(ProcedureConstant.WriteBukenKanri).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, Settings.Default.DB_BASIC))
                {
                    //引数をセットする
                    db.SetParam("UdtBukenKanri", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.TargetBukenList));

                    //プロシージャ実行
                    db.ExecProcedure();

                    //戻り値チェック
                    if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }
            catch
            {
                // A failure to connect, set the parameter or run the procedure ends here as NG
                // instead of reaching the caller.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // Every path past the reference-mode check ends with exactly one response, whatever
            // status was set above.
            returnResponse();
        }

        /// <summary>
        /// 物件フォルダ削除
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        public void DeleteFolder(WsStringData prm)
        {
            try
            {
                // folderName is the drive path derived from the instance name, and prm.data is the
                // folder combined onto it.
                string folderName = PathUtility.GetDrivePath(prm.DBConnection.InstanceName);

                // GetFullPath resolves ".." segments before the check. For example, a base of
                // D:\Data with data "..\Other" gives D:\Other, which isUnderFolder rejects.
                string targetPath = Path.GetFullPath(Path.Combine(folderName, prm.data));

                //データフォルダ＋指定したフォルダを削除
                if (isUnderFolder(folderName, targetPath))
                {
                    // The recursive delete removes the folder with all its contents. A missing
                    // folder or a file in use throws, and the catch below turns that into NG.
                    Directory.Delete(targetPath, true);

                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    // A target outside the base folder deletes nothing and reports NG.
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            returnResponse();
        }

        /// <summary>
        /// 指定パスがフォルダ配下にあるか判定
        /// </summary>
        /// <param name="baseFolder"></param>
        /// <param name="targetPath"></param>
        /// <returns></returns>
        private static bool isUnderFolder(string baseFolder, string targetPath)
        {
            // An empty or null base falls back to the current directory. The separator is appended
            // so that a sibling such as D:\Data2 does not pass as lying under D:\Data.
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            // The ordinal, case-insensitive comparison lets D:\DATA\x match a base of D:\Data\.
            return targetPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 基本情報更新
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        public void UpdateKihonInf(WsIntData prm)
        {
            //引用先でここに来ることは想定していないが念のため。
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // Same reference-mode short cut as UpdateBukenKanriInf: OK with no write.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }

            // prm.data is sent as the int parameter KIHON_INF_OPT to WriteKihonInf in DB_BASIC,
            // and the result is judged by ReturnValue as in UpdateBukenKanriInf.
            try
            {
                //管理テーブルDB接続
                using (var db = getDataBaseAccess(typeof(ProcedureConstant.WriteKihonInf).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, Settings.Default.DB_BASIC))
                {
                    //引数をセットする
                    db.SetParam("KIHON_INF_OPT", SqlDbType.Int, prm.data);

                    //プロシージャ実行
                    db.ExecProcedure();

                    //戻り値チェック
                    if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }
            catch
            {
                // Any exception becomes NG, so the caller always gets a response.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            returnResponse();
        }

        /// <summary>
        /// サーバーバージョン取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        public RcWsSystemShoriMenuInit GetDataFolder(string prm)
        {
            // prm is not read; the result holds only the server version.
            RcWsSystemShoriMenuInit rtnData = new RcWsSystemShoriMenuInit();
            // The version comes from the file version resource of the running assembly's file, and
            // is null if that file carries none.
            rtnData.ServerVersion = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
            setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);

            return returnResponse(rtnData);
        }

        /// <summary>
        /// HDD空き容量＋全体容量取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        public UdtDataCapacity ReadHDDVolume(RcWsBase prm)
        {
            //管理テーブルDB接続
            using (var db = getDataBaseAccess(typeof(ProcedureConstant.ReadHDDVolume).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, Settings.Default.DB_BASIC))
            {
                //プロシージャ実行
                var rtnData = db.ExecProcedure<UdtDataCapacity>();

                //戻り値チェック
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    // This method has no try/catch, so a connection or procedure exception goes
                    // straight to the caller without a status being set here.
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);

                    // First throws if the procedure reports NORMAL but returns no row.
                    return returnResponse(rtnData.First());
                }
                else
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);

                    // The cast selects the typed returnResponse overload for the null result.
                    return returnResponse((UdtDataCapacity)null);
                }
            }
        }

        /// <summary>
        /// 個別品質のRCコレクション登録で使用する工事フォルダごとに取得する集計データの取得を行う
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        public WsRCCollection ReadCollectionBukenRecords(WsBukenListKey prm)
        {
            // A fresh result object is filled one property at a time by the reads below.
            WsRCCollection rtnData = new WsRCCollection();

            try
            {
                // Each summary set is read in its own connection; one failing read stops the
                // collection and the call reports NG.
                rtnData.BuiKaiShukei = execProc<UdtBuiKaiShukei>(prm, typeof(ProcedureConstant.CollectionReadBuiKaiShukei).Name);
                // Every read gets the same prm, so all of them target the same database name and
                // BUKEN_NO.
                rtnData.BukenGaiyo = execProc<UdtBukenGaiyo>(prm, typeof(ProcedureConstant.CollectionReadBukenGaiyo).Name);
                rtnData.ConKyodo = execProc<UdtConKyodo>(prm, typeof(ProcedureConstant.CollectionReadConKyodo).Name);
                rtnData.KaiKijun = execProc<UdtKaiKijun>(prm, typeof(ProcedureConstant.CollectionReadKaiKijun).Name);
                rtnData.KatawakuShubetsu = execProc<UdtKatawakuShubetsu>(prm, typeof(ProcedureConstant.CollectionReadKatawakuShubetsu).Name);
                rtnData.TekinZaishu = execProc<UdtTekinZaishu>(prm, typeof(ProcedureConstant.CollectionReadTekinZaishu).Name);
                rtnData.SCalc = execProc<UdtSCalc>(prm, typeof(ProcedureConstant.CollectionReadSCalc).Name);
                rtnData.SZaishitsu = execProc<UdtSZaishitsu>(prm, typeof(ProcedureConstant.CollectionReadSZaishitsu).Name);
                rtnData.SZaishu = execProc<UdtSZaishu>(prm, typeof(ProcedureConstant.CollectionReadSZaishu).Name);

                // OK is set only after all nine reads return without throwing; a read that returns
                // null still counts as success.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            catch (Exception)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                // Any failed read reaches here, and the whole result is then dropped.
                rtnData = null;
            }

            return returnResponse(rtnData);
        }

        /// <summary>
        /// DBServerに工事選択時の工事情報を取得する値のみ取得したい場合はこちらを使う
        /// ReadCollectionBukenRecordsメソッドの一部を共通関数にしたもの
        /// </summary>
        /// <typeparam name="Type"></typeparam>
        /// <param name="prm"></param>
        /// <param name="proName"></param>
        /// <returns></returns>
        private IEnumerable<Type> execProc<Type>(WsBukenListKey prm,string proName, string OtherDb = null) where Type : KUserDataTypeBase, new()
        {
            // Stays null only if no branch assigns it; each branch sets it from the procedure's
            // rows.
            IEnumerable<Type> rtnData = null;

            try
            {
                // 基本データベースから取得
                if (prm.DBConnection.InstanceName != null)
                {
                    // The database name falls back in order: an explicit OtherDb, then the
                    // selected project's name, then BukenName. A null SelectedBuken throws here
                    // and the exception is passed to the caller.
                    using (var db = getDataBaseAccess(proName, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, OtherDb ?? prm.SelectedBuken.BUKEN_NM ?? prm.BukenName))
                    {
                        // 引数の作成
                        db.SetParam("KAISHA_ID", SqlDbType.VarChar, comId);
                        // KAISHA_ID comes from the base-class comId and BUKEN_NO from BukenNoBH,
                        // whichever connection is chosen.
                        db.SetParam("BUKEN_NO", SqlDbType.Int, prm.BukenNoBH);
                        rtnData = db.ExecProcedure<Type>();
                    }
                }
                else
                {
                    // Used when DBConnection has no InstanceName. It builds the same parameters,
                    // with the credentials taken from DBConnectionBH.
                    using (var db = getDataBaseAccess(proName, prm.DBConnectionBH.InstanceName, prm.DBConnectionBH.UserName, prm.DBConnectionBH.Password, OtherDb ?? prm.SelectedBuken.BUKEN_NM ?? prm.BukenName))
                    {
                        // 引数の作成
                        db.SetParam("KAISHA_ID", SqlDbType.VarChar, comId);
                        db.SetParam("BUKEN_NO", SqlDbType.Int, prm.BukenNoBH);
                        rtnData = db.ExecProcedure<Type>();
                    }
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace intact.
                throw;
            }

            // Failures are passed to the caller as exceptions, so ReadCollectionBukenRecords
            // reports NG when any individual read fails.
            return rtnData;
        }

        /// <summary>
        /// SQLServerバージョン取得処理
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        public UdtStringInf GetSqlServerVersion(RcWsBase prm)
        {
            IEnumerable<UdtStringInf> data = null;

            using (var db = getDataBaseAccess(typeof(ProcedureConstant.GetSqlServerVersion).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, Settings.Default.DB_BASIC))
            {
                // Runs against DB_BASIC with no parameters.
                data = db.ExecProcedure<UdtStringInf>();

                //戻り値チェック
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);

                    // FirstOrDefault yields null with status OK when no row comes back, unlike the
                    // First call in ReadHDDVolume.
                    return returnResponse(data.FirstOrDefault());
                }
                else
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);

                    // The cast selects the typed returnResponse overload for the null NG result.
                    return returnResponse((UdtStringInf)null);
                }
            }
        }

        #endregion

    }

}
