/*
 * Takes three kinds of caller-supplied row lists (Kiso, Hashira and Hari) and writes each through
 * one stored procedure. Each method first reports OK and writes nothing on a reference-mode
 * server, and reports NG if an input list is null. It then reads the current maximum key and
 * display order and gives new keys and display orders to the header (ToriInfo) rows selected by
 * two request flags. Dependent rows are remapped to those new keys, and every list is passed as a
 * table-valued parameter. Every exit path sets an OK or NG status before it calls returnResponse.
 */
using System;
using System.Collections.Generic;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_SERVER.Base;
using K_RC_SERVER.Utility;
using K_RC_SERVER_LIB.Constant.Procedure;
using System.Linq;

namespace K_RC_SERVER
{
    public partial class W040_RcDocking : KRcServiceBase, IW040_RcDocking
    {
        #region 基礎拾い書込み
        /// <summary>
        /// メソッド名 : 基礎拾い書込み
        /// </summary>
        /// <param name="prm">書込みのパラメータ</param>
        public void WriteKisoHiroi(VmRcDocking prm)
        {
            // 参照モードのサーバに対しての書込み処理は実行しない
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // The caller gets OK here even though no list is read or stored, so success alone
                // does not mean data was written.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }

            // From here on any exception ends in the catch below with status NG. This includes
            // First() on an empty max-value result and a null dictionary key.
            try
            {
                // DB登録前のデータ取得
                IEnumerable<UdtKisoToriInfo> preKisoToriInfo = prm.motoKisoToriInfo;

                // データ取得失敗
                if (preKisoToriInfo == null)
                {
                    // 接続失敗のリターン
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }

                // The null checks run before the max-value read, so a missing list never triggers
                // a database call.
                IEnumerable<UdtKisoHiroi> preKisoHiroi = prm.motoKisoHiroi;

                // データ取得失敗
                if (preKisoHiroi == null)
                {
                    // 接続失敗のリターン
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }

                // DB登録後の最大値情報のデータ取得処理
                IEnumerable<UdtMaxValueInfo> maxValueInfo = ExecReadProcedureUtility.ExecReadKisoToriInfoMaxValueInfo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, null);

                // データ取得失敗
                if (maxValueInfo == null)
                {
                    // 接続失敗のリターン
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }

                // The single max-value row holds the running counters for new keys and display
                // order. If either is null, both restart at 0, so the first selected row gets key
                // 1 and display order 1. The numbering relies on each First() call yielding the
                // same object, so that increments carry across loop iterations.
                if (maxValueInfo.First().KEY == null || maxValueInfo.First().HYOJI_JUN == null)
                {
                    maxValueInfo.First().KEY = 0;
                    maxValueInfo.First().HYOJI_JUN = 0;
                }

                // チェックされているデータの持ち方
                Dictionary<string, string> inputKbns = new Dictionary<string, string>();

                // inputKbns serves as a set of selected INPUT_KBN values; only its keys are read.
                // With both flags off it stays empty, no row is changed, and the lists are still
                // sent to the procedure as they came in.
                if (prm.KisoHiroiFusezu)
                {
                    inputKbns.Add("1", null);
                }
                if (prm.KisoHiroiTantai)
                {
                    inputKbns.Add("2", null);
                }

                // Maps each original TORI_KEY of a selected header row to the new key it was
                // given. The dependent-row loop looks keys up here.
                Dictionary<int?, int?> toriKeyDic = new Dictionary<int?, int?>();

                foreach (UdtKisoToriInfo toriInfo in preKisoToriInfo)
                {
                    if (inputKbns.ContainsKey(toriInfo.INPUT_KBN))
                    {
                        // KEY advances for every selected row, even one whose original key has
                        // already been seen. Example with KEY 10, HYOJI_JUN 5 and selected rows
                        // keyed A, A, B: the first A gets key 11 and order 6. The second A reuses
                        // 11 with order 7, and B gets 13 with order 8, so 12 is never used.
                        maxValueInfo.First().KEY = maxValueInfo.First().KEY + 1;
                        int? toriKey = maxValueInfo.First().KEY;
                        // Rows that share an original TORI_KEY still share one key after
                        // renumbering. A null TORI_KEY makes ContainsKey throw, which ends in the
                        // catch.
                        if (toriKeyDic.ContainsKey(toriInfo.TORI_KEY))
                        {
                            toriKey = toriKeyDic[toriInfo.TORI_KEY];
                        }
                        else
                        {
                            toriKeyDic.Add(toriInfo.TORI_KEY, toriKey);
                        }
                        toriInfo.UPDATE_CD = "I";
                        toriInfo.TORI_KEY = toriKey;
                        // The nested assignment advances the shared display-order counter and
                        // stores the new value in the row in one step. Display order is therefore
                        // distinct for each selected row even when keys repeat.
                        toriInfo.HYOJI_JUN = (maxValueInfo.First().HYOJI_JUN = maxValueInfo.First().HYOJI_JUN + 1);
                    }
                }

                foreach (UdtKisoHiroi kisoHiroiInfo in preKisoHiroi)
                {
                    // A dependent row is rewritten only when its INPUT_KBN is selected and its
                    // original TORI_KEY belongs to a selected header row. Other dependent rows
                    // keep their values. This loop must run after the header loop, because it
                    // needs the filled toriKeyDic.
                    if (inputKbns.ContainsKey(kisoHiroiInfo.INPUT_KBN) && toriKeyDic.ContainsKey(kisoHiroiInfo.TORI_KEY))
                    {
                        kisoHiroiInfo.UPDATE_CD = "I";
                        // The lookup uses the row's original key, so the row ends up pointing at
                        // the same key its header row received.
                        kisoHiroiInfo.TORI_KEY = toriKeyDic[kisoHiroiInfo.TORI_KEY];
                    }
                }

                // The access object is given the procedure constant's type name and the request's
                // connection values. The using block disposes it even when SetParam or
                // ExecProcedure throws.
                using (DataBaseAccess dataBase = this.getDataBaseAccess(
                            typeof(ProcedureConstant.RcDockingKisoData).Name,
                            prm.DBConnection.InstanceName,
                            prm.DBConnection.UserName,
                            prm.DBConnection.Password,
                            prm.SelectedBuken.BUKEN_NM))
                {
                    // Whole lists are sent, not only the renumbered rows: unselected rows keep
                    // their incoming UPDATE_CD and TORI_KEY. List2DataTable turns each list into
                    // the table-valued parameter.
                    dataBase.SetParam("UdtKisoToriInfo", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(preKisoToriInfo));
                    dataBase.SetParam("UdtKisoHiroi", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(preKisoHiroi));
                    dataBase.ExecProcedure();

                    // The status depends only on the procedure's return value; anything other than
                    // OK counts as NG.
                    if (dataBase.ReturnValue != SqlServerConstant.RETURN_VALUE.OK)
                    {
                        // ストアド失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                    else
                    {
                        // 成功
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                }
            }
            catch (Exception)
            {
                // The exception is not rethrown or logged here; the caller sees only NG, and the
                // response is still returned after the catch.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // レスポンスの返却
            returnResponse();
        }
        #endregion

        #region 柱拾い書込み(Docking用)
        /// <summary>
        /// メソッド名 : 柱拾い書込み(Docking用)
        /// </summary>
        /// <param name="prm">書込みのパラメータ</param>
        public void WriteHashiraHiroi(VmRcDocking prm)
        {
            // 参照モードのサーバに対しての書込み処理は実行しない
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // As in WriteKisoHiroi, no list is checked or written for a reference-mode server.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }

            // Follows the same steps as WriteKisoHiroi, with the Hashira lists, counters and
            // flags.
            try
            {
                // DB登録前のデータ取得
                IEnumerable<UdtHashiraToriInfo> preHashiraToriInfo = prm.motoHashiraToriInfo;

                // データ取得失敗
                if (preHashiraToriInfo == null)
                {
                    // 接続失敗のリターン
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }

                IEnumerable<UdtHashiraHiroi> preHashiraHiroi = prm.motoHashiraHiroi;

                // データ取得失敗
                if (preHashiraHiroi == null)
                {
                    // 接続失敗のリターン
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }

                // DB登録後の最大値情報のデータ取得処理
                IEnumerable<UdtMaxValueInfo> maxValueInfo = ExecReadProcedureUtility.ExecReadHashiraToriInfoMaxValueInfo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, null);

                // データ取得失敗
                if (maxValueInfo == null)
                {
                    // 接続失敗のリターン
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }

                // The counters come from the Hashira max-value read and are separate from the Kiso
                // counters. Null values restart both at 0.
                if (maxValueInfo.First().KEY == null || maxValueInfo.First().HYOJI_JUN == null)
                {
                    maxValueInfo.First().KEY = 0;
                    maxValueInfo.First().HYOJI_JUN = 0;
                }

                // チェックされているデータの持ち方
                Dictionary<string, string> inputKbns = new Dictionary<string, string>();

                // HashiraHiroiFusezu selects INPUT_KBN "1" and HashiraHiroiTantai selects "2";
                // both may be on at once.
                if (prm.HashiraHiroiFusezu)
                {
                    inputKbns.Add("1", null);
                }
                if (prm.HashiraHiroiTantai)
                {
                    inputKbns.Add("2", null);
                }

                Dictionary<int?, int?> toriKeyDic = new Dictionary<int?, int?>();

                foreach (UdtHashiraToriInfo toriInfo in preHashiraToriInfo)
                {
                    if (inputKbns.ContainsKey(toriInfo.INPUT_KBN))
                    {
                        // Each selected row moves KEY forward by one, whether or not its original
                        // key is reused below. Starting from KEY 0, three selected rows leave KEY
                        // at 3.
                        maxValueInfo.First().KEY = maxValueInfo.First().KEY + 1;
                        int? toriKey = maxValueInfo.First().KEY;
                        // The first selected row with a given original key fixes the new key;
                        // later rows with that key reuse it but still get their own display order.
                        if (toriKeyDic.ContainsKey(toriInfo.TORI_KEY))
                        {
                            toriKey = toriKeyDic[toriInfo.TORI_KEY];
                        }
                        else
                        {
                            toriKeyDic.Add(toriInfo.TORI_KEY, toriKey);
                        }
                        toriInfo.UPDATE_CD = "I";
                        toriInfo.TORI_KEY = toriKey;
                        toriInfo.HYOJI_JUN = (maxValueInfo.First().HYOJI_JUN = maxValueInfo.First().HYOJI_JUN + 1);
                    }
                }

                foreach (UdtHashiraHiroi hashiraHiroiInfo in preHashiraHiroi)
                {
                    // Hashira dependent rows are matched by their original key against toriKeyDic.
                    // Rows with unselected INPUT_KBN or unknown keys pass through unchanged.
                    if (inputKbns.ContainsKey(hashiraHiroiInfo.INPUT_KBN) && toriKeyDic.ContainsKey(hashiraHiroiInfo.TORI_KEY))
                    {
                        hashiraHiroiInfo.UPDATE_CD = "I";
                        hashiraHiroiInfo.TORI_KEY = toriKeyDic[hashiraHiroiInfo.TORI_KEY];
                    }
                }

                using (DataBaseAccess dataBase = this.getDataBaseAccess(
                            typeof(ProcedureConstant.RcDockingHashiraData).Name,
                            prm.DBConnection.InstanceName,
                            prm.DBConnection.UserName,
                            prm.DBConnection.Password,
                            prm.SelectedBuken.BUKEN_NM))
                {
                    // Both lists are sent in full, with renumbered and untouched rows together, to
                    // the Hashira procedure.
                    dataBase.SetParam("UdtHashiraToriInfo", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(preHashiraToriInfo));
                    dataBase.SetParam("UdtHashiraHiroi", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(preHashiraHiroi));
                    dataBase.ExecProcedure();

                    // A non-OK return value gives NG. The rows were still renumbered in memory,
                    // because the lists come from the request object.
                    if (dataBase.ReturnValue != SqlServerConstant.RETURN_VALUE.OK)
                    {
                        // ストアド失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                    else
                    {
                        // 成功
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                }
            }
            catch (Exception)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // レスポンスの返却
            returnResponse();
        }
        #endregion

        #region 梁拾い書込み(Docking用)
        /// <summary>
        /// メソッド名 : 梁拾い書込み(Docking用)
        /// </summary>
        /// <param name="prm">書込みのパラメータ</param>
        public void WriteHariHiroi(VmRcDocking prm)
        {
            // 参照モードのサーバに対しての書込み処理は実行しない
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // As in the other two methods, a reference-mode server returns OK at once without
                // any database call.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }

            // Follows the same steps as the other methods, plus a third list of sleeve rows tied
            // to the same header keys.
            try
            {
                // DB登録前のデータ取得
                IEnumerable<UdtHariToriInfo> preHariToriInfo = prm.motoHariToriInfo;

                // データ取得失敗
                if (preHariToriInfo == null)
                {
                    // 接続失敗のリターン
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }

                IEnumerable<UdtHariHiroi> preHariHiroi = prm.motoHariHiroi;

                // データ取得失敗
                if (preHariHiroi == null)
                {
                    // 接続失敗のリターン
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }

                // The sleeve list is checked like the other two, so a null sleeve list alone makes
                // the whole write NG.
                IEnumerable<UdtHariSleeve> preHariSleeve = prm.motoHariSleeve;

                // データ取得失敗
                if (preHariSleeve == null)
                {
                    // 接続失敗のリターン
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }

                // DB登録後の最大値情報のデータ取得処理
                IEnumerable<UdtMaxValueInfo> maxValueInfo = ExecReadProcedureUtility.ExecReadHariToriInfoMaxValueInfo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, null);

                // データ取得失敗
                if (maxValueInfo == null)
                {
                    // 接続失敗のリターン
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }

                // The Hari counters come from the Hari max-value read; null values restart both at
                // 0.
                if (maxValueInfo.First().KEY == null || maxValueInfo.First().HYOJI_JUN == null)
                {
                    maxValueInfo.First().KEY = 0;
                    maxValueInfo.First().HYOJI_JUN = 0;
                }

                // チェックされているデータの持ち方
                Dictionary<string, string> inputKbns = new Dictionary<string, string>();

                if (prm.HariHiroiFusezu)
                {
                    inputKbns.Add("1", null);
                }
                // The same two flags map to "1" and "2". If neither is set, the three lists are
                // sent unchanged.
                if (prm.HariHiroiTantai)
                {
                    inputKbns.Add("2", null);
                }

                Dictionary<int?, int?> toriKeyDic = new Dictionary<int?, int?>();

                foreach (UdtHariToriInfo toriInfo in preHariToriInfo)
                {
                    if (inputKbns.ContainsKey(toriInfo.INPUT_KBN))
                    {
                        // Same numbering as above: KEY goes up for each selected header row, and
                        // duplicate original keys reuse the first new key.
                        maxValueInfo.First().KEY = maxValueInfo.First().KEY + 1;
                        int? toriKey = maxValueInfo.First().KEY;
                        if (toriKeyDic.ContainsKey(toriInfo.TORI_KEY))
                        {
                            toriKey = toriKeyDic[toriInfo.TORI_KEY];
                        }
                        else
                        {
                            toriKeyDic.Add(toriInfo.TORI_KEY, toriKey);
                        }
                        toriInfo.UPDATE_CD = "I";
                        toriInfo.TORI_KEY = toriKey;
                        toriInfo.HYOJI_JUN = (maxValueInfo.First().HYOJI_JUN = maxValueInfo.First().HYOJI_JUN + 1);
                    }
                }

                foreach (UdtHariHiroi HariHiroiInfo in preHariHiroi)
                {
                    // Dependent rows are remapped through toriKeyDic using their original key.
                    // Rows with unselected INPUT_KBN or unknown keys are left as they are.
                    if (inputKbns.ContainsKey(HariHiroiInfo.INPUT_KBN) && toriKeyDic.ContainsKey(HariHiroiInfo.TORI_KEY))
                    {
                        HariHiroiInfo.UPDATE_CD = "I";
                        HariHiroiInfo.TORI_KEY = toriKeyDic[HariHiroiInfo.TORI_KEY];
                    }
                }

                // Sleeve rows use the same dictionary, so a sleeve and the dependent rows that
                // share an original header key end up with the same new key. Both must be remapped
                // after the header loop.
                foreach (UdtHariSleeve hariSleeveInfo in preHariSleeve)
                {
                    if (inputKbns.ContainsKey(hariSleeveInfo.INPUT_KBN) && toriKeyDic.ContainsKey(hariSleeveInfo.TORI_KEY))
                    {
                        hariSleeveInfo.UPDATE_CD = "I";
                        hariSleeveInfo.TORI_KEY = toriKeyDic[hariSleeveInfo.TORI_KEY];
                    }
                }

                using (DataBaseAccess dataBase = this.getDataBaseAccess(
                            typeof(ProcedureConstant.RcDockingHariData).Name,
                            prm.DBConnection.InstanceName,
                            prm.DBConnection.UserName,
                            prm.DBConnection.Password,
                            prm.SelectedBuken.BUKEN_NM))
                {
                    // All three lists go to the Hari procedure in one call, so header, dependent
                    // and sleeve rows are written by the same procedure call.
                    dataBase.SetParam("UdtHariToriInfo", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(preHariToriInfo));
                    dataBase.SetParam("UdtHariHiroi", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(preHariHiroi));
                    dataBase.SetParam("UdtHariSleeve", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(preHariSleeve));
                    dataBase.ExecProcedure();

                    // Only the return value decides the status; a non-OK value reports NG for all
                    // three lists together.
                    if (dataBase.ReturnValue != SqlServerConstant.RETURN_VALUE.OK)
                    {
                        // ストアド失敗
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                    else
                    {
                        // 成功
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, including one from the sleeve loop or the procedure call, reports
                // NG for the whole write.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // レスポンスの返却
            returnResponse();
        }
        #endregion
    }
}
