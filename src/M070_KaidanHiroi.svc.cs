/*
 * Writes and reads two related record sets for a selected item (`prm.SelectedBuken`): header rows
 * (`UdtKaidanToriInfo`) and detail rows (`UdtKaidanHiroi`) linked by `TORI_KEY`. It also handles a
 * flattened combined row form (`UdtKaidanHiroiAll`). Every method takes a `WsKaidanToriHiroi`,
 * runs stored procedures through `getDataBaseAccess` or `ExecReadProcedureUtility`, and records OK
 * or NG with `setStatus`. It then hands the same `prm` to `returnResponse`, so results travel back
 * in the request object. Both write methods do nothing on a reference-mode server, and exceptions
 * become an NG status instead of propagating.
 */
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER;
using K_RC_SERVER.Base;
using K_RC_SERVER.Utility;
using K_RC_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.DataBase;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Threading.Tasks;
using System.Web;

namespace K_RC_SERVER
{
    /// <summary>
    /// 階段拾い情報サービスクラス
    /// </summary>
    public class M070_KaidanHiroi : KRcServiceBase, IM070_KaidanHiroi
    {
        /// <summary>
        /// 階段取り・拾い情報書き込み処理
        /// </summary>
        /// <param name="prm">書き込みパラメータ</param>
        /// <returns></returns>
        public WsKaidanToriHiroi WriteKaidanHiroi(WsKaidanToriHiroi prm)
        {
            // インポートデータが基準ならばなにもせず正常終了
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // In reference mode nothing is written, but the status is OK, so the caller sees
                // success and gets `prm` back unchanged.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                return returnResponse(prm);
            }

            //階段情報の書き込み結果有無を保持
            bool IsExecSuccess = false;
            // These are declared outside the tasks so the lambdas can assign them. A read that
            // returns null leaves them null, which drives the NG branch below.
            IEnumerable<UdtKaidanToriInfo> retToriInfo = null;
            IEnumerable<UdtKaidanHiroi> retHiroi = null;
            try
            {
                //階段情報を書き込むストアドプロシージャを実行する
                using (DataBaseAccess executer = getDataBaseAccess(
                    typeof(ProcedureConstant.WriteKaidanData).Name,
                    prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName,
                    prm.DBConnection.Password,
                    prm.SelectedBuken.BUKEN_NM))
                {
                    // Each list becomes a `DataTable` and is passed as a table-valued parameter
                    // under the given name. All four tables go to one procedure call.
                    executer.SetParam(
                        "UdtKaidanToriInfo",
                        System.Data.SqlDbType.Structured,
                        DataObjectUtility.List2DataTable(prm.KaidanToriInf));
                    executer.SetParam(
                        "UdtKaidanHiroi",
                        System.Data.SqlDbType.Structured,
                        DataObjectUtility.List2DataTable(prm.KaidanHiroi));
                    executer.SetParam(
                        "UdtToriInfoNum",
                        System.Data.SqlDbType.Structured,
                        DataObjectUtility.List2DataTable(prm.KaidanToriInfNum));
                    executer.SetParam(
                        "UdtHiroiNum",
                        System.Data.SqlDbType.Structured,
                        DataObjectUtility.List2DataTable(prm.KaidanHiroiInfNum));


                    executer.ExecProcedure();

                    // Only the exact `EXEC_SUCCESS` return value counts. Any other code skips the
                    // re-read and ends in NG.
                    if (executer.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.EXEC_SUCCESS)
                    {
                        IsExecSuccess = true;
                    }
                }

                //正常終了
                if (IsExecSuccess)
                {
                    //取り情報取得と拾い取得の処理が終わるまで待つ
                    Task[] taskList = new Task[2];
                    //取り情報を取得
                    taskList[0] = Task.Factory.StartNew(() =>
                    {
                        // The header read and the detail read run in parallel. Each task writes
                        // only its own captured variable, and both tasks only read `prm` and
                        // `this`.
                        retToriInfo = ExecReadProcedureUtility.ExecReadKaidanToriInf(
                            this,
                            prm.DBConnection,
                            prm.SelectedBuken.BUKEN_NM,
                            prm.InputInf);
                    });
                    //拾いデータを取得
                    taskList[1] = Task.Factory.StartNew(() =>
                    {
                        retHiroi = ExecReadProcedureUtility.ExecReadKaidanHiroi(
                            this,
                            prm.DBConnection,
                            prm.SelectedBuken.BUKEN_NM,
                            prm.InputInf);
                    });

                    // This blocks until both reads finish. If either task throws, `WaitAll` throws
                    // an `AggregateException`, and the catch below turns it into NG.
                    Task.WaitAll(taskList);

                    // Both results must be non-null. If one is missing, neither is applied, and
                    // `prm` keeps the lists the caller sent.
                    if (retToriInfo != null && retHiroi != null)
                    {
                        //リターンの設定
                        prm.KaidanToriInf = retToriInfo;
                        prm.KaidanHiroi = retHiroi;
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                    }
                }
                else
                {
                    // The write procedure returned something other than success, so nothing is
                    // re-read.
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                }
            }
            catch (Exception)
            {
                // Any failure sets NG, whether in opening the connection, converting the lists,
                // running the procedure or the parallel reads.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
            }

            return returnResponse(prm);
        }

        /// <summary>
        /// 階段取り・拾い情報読み込み処理
        /// </summary>
        /// <param name="prm">読み込みパラメータ</param>
        /// <returns></returns>
        public WsKaidanToriHiroi ReadKaidanHiroi(WsKaidanToriHiroi prm)
        {
            // This method has no reference-mode check, so the reads also run on a reference-mode
            // server.
            IEnumerable<UdtKaidanToriInfo> retToriInfo = null;
            IEnumerable<UdtKaidanHiroi> retHiroi = null;
            try
            {
                //関与する処理が終わるまで待つ
                Task[] taskList = new Task[2];
                //取り情報を取得
                taskList[0] = Task.Factory.StartNew(() =>
                {
                    retToriInfo = ExecReadProcedureUtility.ExecReadKaidanToriInf(
                        this,
                        prm.DBConnection,
                        prm.SelectedBuken.BUKEN_NM,
                        prm.InputInf);
                });
                //拾いデータを取得
                taskList[1] = Task.Factory.StartNew(() =>
                {
                    retHiroi = ExecReadProcedureUtility.ExecReadKaidanHiroi(
                        this,
                        prm.DBConnection,
                        prm.SelectedBuken.BUKEN_NM,
                        prm.InputInf);
                });

                // If either read task faults, `WaitAll` throws and the catch below reports NG.
                Task.WaitAll(taskList);

                // As in the write path, a partial result is discarded rather than returned.
                if (retToriInfo != null && retHiroi != null)
                {
                    //リターンの設定
                    prm.KaidanToriInf = retToriInfo;
                    prm.KaidanHiroi = retHiroi;
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                }
                else
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                }
            }
            catch (Exception)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
            }
            return returnResponse(prm);
        }

        /// <summary>
        /// Splits each combined row of `KaidanHiroiAll` into at most one header and one detail,
        /// numbering both with fresh keys. It then replaces the stored data for `prm.InputInf` in
        /// one procedure call and reports OK or NG from its return value.
        /// </summary>
        public WsKaidanToriHiroi WriteKaidanDataAll(WsKaidanToriHiroi prm)
        {
            // インポートデータが基準ならばなにもせず正常終了
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                return returnResponse(prm);
            }

            try
            {
                var udtKaidanToriInfoList = new List<UdtKaidanToriInfo>();
                var udtKaidanHiroiList = new List<UdtKaidanHiroi>();

                // Both counters start at 0. `toriKey == 0` is how the loop recognises the first
                // row. They are nullable only to match the key properties and are never null here.
                int? toriKey = 0;
                int? hiroiKey = 0;

                // This placeholder is never added to a list. The first row always creates a real
                // header, so later details never link to this instance.
                var udtKaidanToriInfo = new UdtKaidanToriInfo();
                var udtKaidanHiroi = new UdtKaidanHiroi();

                // 階段一覧分ループ
                foreach (var udt in prm.KaidanHiroiAll)
                {
                    // 1件目、または取り情報の項目のいずれかがNULLでない場合、
                    // UdtKaidanToriInfoに値設定を行う
                    if (toriKey == 0 ||
                    udt.KUTAI_KBN_CD != null ||
                    udt.KIGO != null ||
                    udt.KAI_CD_S != null ||
                    udt.KAI_CD_E != null ||
                    udt.TORI_NM != null)
                    {
                        // A new header starts on the first row, or on any row with a header field
                        // set. A row whose header fields are all null attaches its detail to the
                        // previous header. Example: row A has a header and a detail, row B only a
                        // detail, row C only a header. The result is header 1 (A) with details 1
                        // and 2, and header 2 (C).
                        udtKaidanToriInfo = new UdtKaidanToriInfo();
                        // Pre-increment makes the first key 1. `HYOJI_JUN` equals the key, so
                        // display order follows input order.
                        udtKaidanToriInfo.TORI_KEY = ++toriKey;
                        udtKaidanToriInfo.HYOJI_JUN = toriKey;
                        udtKaidanToriInfo.INPUT_KBN = prm.InputInf;
                        udtKaidanToriInfo.ROW_COLOR = udt.ROW_COLOR;
                        udtKaidanToriInfo.KUTAI_KBN_CD = udt.KUTAI_KBN_CD;
                        udtKaidanToriInfo.KIGO = udt.KIGO;
                        udtKaidanToriInfo.KAI_CD_S = udt.KAI_CD_S;
                        udtKaidanToriInfo.KAI_CD_E = udt.KAI_CD_E;
                        udtKaidanToriInfo.TORI_NM = udt.TORI_NM;
                        // `MEMO` is not in the condition above. A row with only `MEMO` set, other
                        // than the first row, starts no header and its memo is not stored.
                        udtKaidanToriInfo.MEMO = udt.MEMO;
                        udtKaidanToriInfo.SEQ = udt.SEQ;
                        udtKaidanToriInfoList.Add(udtKaidanToriInfo);
                    }

                    // 拾い情報の項目のいずれかがNULLでない場合、
                    // UdtKaidanHiroiに値設定を行う
                    if (udt.JOIN_KBN != null ||
                                     udt.DAN_LEN != null ||
                                     udt.DAN_TAKASA != null ||
                                     udt.DAN_HABA != null ||
                                     udt.DAN_KABE_ATSU_HIDARI != null ||
                                     udt.DAN_KABE_ATSU_MIGI != null ||
                                     udt.DAN_DANSU != null ||
                                     udt.DAN_KASHO != null ||
                                     udt.ODORI_TANPEN_JOIN_KBN != null ||
                                     udt.ODORI_TANPEN_LEN != null ||
                                     udt.ODORI_CHOHEN_JOIN_KBN != null ||
                                     udt.ODORI_CHOHEN_LEN != null ||
                                     udt.ODORI_TOME_LEN != null ||
                                     udt.ODORI_KASHO != null ||
                                     udt.ID != null ||
                                     udt.MEMO_H != null)
                    {
                        udtKaidanHiroi = new UdtKaidanHiroi();
                        // The detail links to the most recently created header's key, so input
                        // order decides the parent.
                        udtKaidanHiroi.TORI_KEY = udtKaidanToriInfo.TORI_KEY;
                        udtKaidanHiroi.HIROI_KEY = ++hiroiKey;
                        udtKaidanHiroi.HYOJI_JUN = hiroiKey;
                        // This is taken from the header, which got it from `prm.InputInf`, so
                        // every detail shares the request's input type.
                        udtKaidanHiroi.INPUT_KBN = udtKaidanToriInfo.INPUT_KBN;
                        // Detail values come from the `_H`-suffixed source properties
                        // (`ROW_COLOR_H`, `MEMO_H`, `SEQ_H`), not the header's same-named ones.
                        udtKaidanHiroi.ROW_COLOR = udt.ROW_COLOR_H;
                        udtKaidanHiroi.JOIN_KBN = udt.JOIN_KBN;
                        udtKaidanHiroi.DAN_LEN = udt.DAN_LEN;
                        udtKaidanHiroi.DAN_TAKASA = udt.DAN_TAKASA;
                        udtKaidanHiroi.DAN_HABA = udt.DAN_HABA;
                        udtKaidanHiroi.DAN_KABE_ATSU_HIDARI = udt.DAN_KABE_ATSU_HIDARI;
                        udtKaidanHiroi.DAN_KABE_ATSU_MIGI = udt.DAN_KABE_ATSU_MIGI;
                        udtKaidanHiroi.DAN_DANSU = udt.DAN_DANSU;
                        udtKaidanHiroi.DAN_KASHO = udt.DAN_KASHO;
                        udtKaidanHiroi.ODORI_TANPEN_JOIN_KBN = udt.ODORI_TANPEN_JOIN_KBN;
                        udtKaidanHiroi.ODORI_TANPEN_LEN = udt.ODORI_TANPEN_LEN;
                        udtKaidanHiroi.ODORI_CHOHEN_JOIN_KBN = udt.ODORI_CHOHEN_JOIN_KBN;
                        udtKaidanHiroi.ODORI_CHOHEN_LEN = udt.ODORI_CHOHEN_LEN;
                        udtKaidanHiroi.ODORI_TOME_LEN = udt.ODORI_TOME_LEN;
                        udtKaidanHiroi.ODORI_KASHO = udt.ODORI_KASHO;
                        udtKaidanHiroi.ID = udt.ID;
                        udtKaidanHiroi.MEMO = udt.MEMO_H;
                        udtKaidanHiroi.SEQ = udt.SEQ_H;
                        udtKaidanHiroiList.Add(udtKaidanHiroi);
                    }
                }

                // A lone header with no details is dropped when it carries no content. That means
                // `ROW_COLOR` is null or -1, every header field and `MEMO` are null, and `SEQ` has
                // no value. The procedure then gets an empty table. A value in `SEQ` keeps the
                // row.
                if (udtKaidanToriInfoList.Count == 1 && udtKaidanHiroiList.Count == 0)
                {
                    var udt = udtKaidanToriInfoList.First();
                    if (!(udt.ROW_COLOR != null && udt.ROW_COLOR != -1)
                            && udt.KUTAI_KBN_CD == null
                            && udt.KIGO == null
                            && udt.KAI_CD_S == null
                            && udt.KAI_CD_E == null
                            && udt.TORI_NM == null
                            && udt.MEMO == null)
                    {
                        if (!udt.SEQ.HasValue)
                        {
                            // DB登録対象無しとみなして取り情報を空にする
                            udtKaidanToriInfoList = new List<UdtKaidanToriInfo>();
                        }
                    }
                }

                //  階段情報を登録するストアドプロシージャを実行する
                using (DataBaseAccess executer = getDataBaseAccess(
                    typeof(ProcedureConstant.WriteKaidanDataAll).Name,
                    prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName,
                    prm.DBConnection.Password,
                    prm.SelectedBuken.BUKEN_NM))
                {
                    // The input type is passed on its own as well, so the procedure receives it
                    // even when both tables are empty.
                    executer.SetParam(
                        "INPUT_KBN",
                        System.Data.SqlDbType.Char,
                        prm.InputInf);
                    executer.SetParam(
                        "UdtKaidanToriInfo",
                        System.Data.SqlDbType.Structured,
                        DataObjectUtility.List2DataTable(udtKaidanToriInfoList));
                    executer.SetParam(
                        "UdtKaidanHiroi",
                        System.Data.SqlDbType.Structured,
                        DataObjectUtility.List2DataTable(udtKaidanHiroiList));
                    executer.ExecProcedure();

                    // Only the exact `EXEC_SUCCESS` value gives OK. No data is read back, so `prm`
                    // returns as sent.
                    if (executer.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.EXEC_SUCCESS)
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                    }
                }
            }
            catch
            {
                // Any exception becomes NG with no detail kept, including a null `KaidanHiroiAll`
                // or `SelectedBuken`.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
            }

            return returnResponse(prm);
        }

        /// <summary>
        /// 階段情報読み込み処理
        /// </summary>
        /// <param name="prm">読み込みパラメータ</param>
        /// <returns></returns>
        public WsKaidanToriHiroi ReadKaidanDataAll(WsKaidanToriHiroi prm)
        {
            // Reads the combined form. One task is started and waited on at once, so the call is
            // effectively synchronous, and a task failure arrives as an `AggregateException`.
            IEnumerable<UdtKaidanHiroiAll> retHiroi = null;
            try
            {
                //拾い情報の取得処理が終わるまで待つ
                Task[] taskList = new Task[1];
                //拾い情報を取得
                taskList[0] = Task.Factory.StartNew(() =>
                {
                    retHiroi = ExecReadProcedureUtility.ExecReadKaidanHiroiAll(
                        this,
                        prm.DBConnection,
                        prm.SelectedBuken.BUKEN_NM,
                        prm.InputInf);
                });

                Task.WaitAll(taskList);

                // A null result leaves the caller's `KaidanHiroiAll` in place and reports NG.
                if (retHiroi != null)
                {
                    //リターンの設定
                    prm.KaidanHiroiAll = retHiroi;
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                }
                else
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                }
            }
            catch
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
            }
            // The response is built from `prm`, so on NG the caller receives its own input back
            // alongside the status.
            return returnResponse(prm);
        }
    }
}
