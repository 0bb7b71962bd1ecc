/*
 * Stores and fetches two linked lists carried in a WsHashiraToriHiroi request, tori information
 * rows and hiroi rows, through stored procedures on the database picked by the request's
 * connection settings and SelectedBuken.BUKEN_NM. WriteHashiraData sends both lists and their
 * count tables, then reads both lists back in parallel into the request. ReadHashiraData does only
 * that read. WriteHashiraDataAll fills missing keys and the input type before a single procedure
 * call, with no read-back. Both write methods skip the database in reference mode, and every path
 * ends in setStatus OK or NG followed by returnResponse on the same request object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
// 機能　　  ：柱拾い用サービスクラス
// バージョン：1.00
namespace K_RC_SERVER
{
    /// <summary>
    /// 柱拾い用サービスメソッドクラス
    /// </summary>
    public class M020_HashiraHiroi : Base.KRcServiceBase, IM020_HashiraHiroi
    {
        #region 柱拾い情報登録処理
        /// <summary>
        /// 柱拾い情報登録処理
        /// </summary>
        /// <param name="prm">登録情報</param>
        /// <returns>登録結果</returns>
        public K_RC_COMMON_LIB.DataObject.WebService.WsHashiraToriHiroi WriteHashiraData(K_RC_COMMON_LIB.DataObject.WebService.WsHashiraToriHiroi prm)
        {
            #region 処理の実行
            // Checked before the try, so a null DBConnection throws out of the method instead of
            // giving NG; in reference mode no procedure runs and the request goes back unchanged
            // with status OK.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                return returnResponse(prm);
            }
            // Becomes true only when the procedure returns SUCCESS; it gates the read-back, which
            // runs after the using block has already disposed the write access object.
            var isSuccess = false;
            try
            {
                // The procedure is chosen by the name of the WriteHashiraData constant type, and
                // credentials and BUKEN_NM come from the request; the using block disposes the
                // access object even when SetParam or ExecProcedure throws.
                using (var dbAccess = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteHashiraData).Name,
                            prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    // The four lists are sent as table-valued parameters in a single procedure call.
                    dbAccess.SetParam("UdtHashiraToriInfo", System.Data.SqlDbType.Structured,
                        SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(prm.HashiraToriInf));
                    dbAccess.SetParam("UdtHashiraHiroi", System.Data.SqlDbType.Structured,
                        SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(prm.HashiraHiroi));
                    dbAccess.SetParam("UdtToriInfoNum", System.Data.SqlDbType.Structured,
                        SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(prm.ToriInfoNum));
                    dbAccess.SetParam("UdtHiroiNum", System.Data.SqlDbType.Structured,
                        SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(prm.HiroiNum));

                    dbAccess.ExecProcedure();

                    // Any other return value leaves isSuccess false, so the method ends in NG
                    // without reading anything back.
                    if (dbAccess.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.SUCCESS)
                    {
                        isSuccess = true;
                    }
                }
            #endregion
            #region データベースから取り情報および拾い情報の取得
                if (isSuccess == true)
                {
                    // Each task assigns only its own captured local, and WaitAll is the point
                    // after which both are safe to read; if either task throws, WaitAll raises an
                    // AggregateException that the catch below turns into NG.
                    var task = new System.Threading.Tasks.Task[2];
                    IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtHashiraToriInfo> retToriInfo = null;
                    IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtHashiraHiroi> retHiroi = null;
                    // 取り情報取得スレッド
                    task[0] = System.Threading.Tasks.Task.Factory.StartNew(() =>
                    {
                        retToriInfo = Utility.ExecReadProcedureUtility.ExecReadHashiraToriInf(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.InputInf);
                    });
                    // 拾い情報取得スレッド
                    task[1] = System.Threading.Tasks.Task.Factory.StartNew(() =>
                    {
                        retHiroi = Utility.ExecReadProcedureUtility.ExecReadHashiraHiroi(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.InputInf);
                    });
                    // スレッド待機
                    System.Threading.Tasks.Task.WaitAll(task);
                    // Both reads must return non-null; if either is null the request keeps the
                    // lists the client sent and only the status shows NG.
                    if (retToriInfo != null && retHiroi != null)
                    {
                        prm.HashiraToriInf = retToriInfo;
                        prm.HashiraHiroi = retHiroi;
                        setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
                else { setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG); }
            }
            catch (Exception)
            {
                setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            #endregion
            return returnResponse(prm);
        }
        #endregion

        #region 柱拾い情報取得処理
        /// <summary>
        /// 柱拾い情報取得処理
        /// </summary>
        /// <param name="prm">検索条件</param>
        /// <returns>検索結果</returns>
        public K_RC_COMMON_LIB.DataObject.WebService.WsHashiraToriHiroi ReadHashiraData(K_RC_COMMON_LIB.DataObject.WebService.WsHashiraToriHiroi prm)
        {
            #region データベースから取り情報および拾い情報の取得
            try
            {
                // Same parallel read as the read-back after a successful write; there is no
                // reference-mode check because nothing is written.
                var task = new System.Threading.Tasks.Task[2];
                IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtHashiraToriInfo> retToriInfo = null;
                IEnumerable<K_RC_COMMON_LIB.DataObject.UserDataType.UdtHashiraHiroi> retHiroi = null;
                // 取り情報取得スレッド
                task[0] = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    retToriInfo = Utility.ExecReadProcedureUtility.ExecReadHashiraToriInf(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.InputInf);
                });
                // 拾い情報取得スレッド
                task[1] = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    retHiroi = Utility.ExecReadProcedureUtility.ExecReadHashiraHiroi(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.InputInf);
                });
                // スレッド待機
                System.Threading.Tasks.Task.WaitAll(task);
                if (retToriInfo != null && retHiroi != null)
                {
                    prm.HashiraToriInf = retToriInfo;
                    prm.HashiraHiroi = retHiroi;
                    setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception)
            {
                // A null SelectedBuken fails inside the task lambdas, comes out of WaitAll and
                // lands here as NG.
                setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            #endregion
            return returnResponse(prm);
        }
        #endregion

        #region 柱拾い一括登録処理
        /// <summary>
        /// 柱拾い一括登録処理
        /// </summary>
        /// <param name="prm">登録情報</param>
        /// <returns>登録結果</returns>
        public K_RC_COMMON_LIB.DataObject.WebService.WsHashiraToriHiroi WriteHashiraDataAll(K_RC_COMMON_LIB.DataObject.WebService.WsHashiraToriHiroi prm)
        {
            #region 処理の実行
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                return returnResponse(prm);
            }
            try
            {
                // Every line and row sent replaces all the lines and rows of the input type. Both
                // take the input type of the request; lines and rows are numbered from 1 in the
                // order they arrive when the client sent no key.
                var toriInfo = (prm.HashiraToriInf ?? Enumerable.Empty<K_RC_COMMON_LIB.DataObject.UserDataType.UdtHashiraToriInfo>()).ToList();
                // ToList gives concrete lists, so the key edits below are made once on the same
                // rows that then become the table parameters; a null list from the client becomes
                // an empty table instead of an error.
                var hiroi = (prm.HashiraHiroi ?? Enumerable.Empty<K_RC_COMMON_LIB.DataObject.UserDataType.UdtHashiraHiroi>()).ToList();
                int toriKey = 0;
                foreach (var row in toriInfo)
                {
                    // The counter advances only for rows without a key, so client keys are kept.
                    // Example: keys null, 5, null become 1, 5, 2, and HYOJI_JUN, when missing,
                    // defaults to those same 1, 5, 2.
                    row.TORI_KEY = row.TORI_KEY ?? ++toriKey;
                    row.HYOJI_JUN = row.HYOJI_JUN ?? row.TORI_KEY;
                    // Overwritten on every row with the request's input type, whatever the client
                    // sent in it.
                    row.INPUT_KBN = prm.InputInf;
                }
                int hiroiKey = 0;
                foreach (var row in hiroi)
                {
                    // Hiroi rows use their own counter starting from 0, independent of toriKey,
                    // with the same keep-or-number rule.
                    row.HIROI_KEY = row.HIROI_KEY ?? ++hiroiKey;
                    row.HYOJI_JUN = row.HYOJI_JUN ?? row.HIROI_KEY;
                    row.INPUT_KBN = prm.InputInf;
                }
                using (var dbAccess = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteHashiraDataAll).Name,
                        prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    // Unlike WriteHashiraData, this call passes the input type as a Char parameter
                    // and sends no count tables.
                    dbAccess.SetParam("INPUT_KBN", System.Data.SqlDbType.Char, prm.InputInf);
                    dbAccess.SetParam("UdtHashiraToriInfo", System.Data.SqlDbType.Structured,
                        SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(toriInfo));
                    dbAccess.SetParam("UdtHashiraHiroi", System.Data.SqlDbType.Structured,
                        SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(hiroi));

                    dbAccess.ExecProcedure();

                    // No read-back follows; on SUCCESS the response carries the lists as edited
                    // above, with keys and HYOJI_JUN filled in.
                    if (dbAccess.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.SUCCESS)
                    {
                        setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }
            catch
            {
                // Catches any exception, including a null SelectedBuken at getDataBaseAccess; a
                // null DBConnection is not caught, since it throws at the check before the try.
                setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            #endregion
            return returnResponse(prm);
        }
        #endregion
    }
}
