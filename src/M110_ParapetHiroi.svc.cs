/*
 * Stores and fetches tori information rows and hiroi rows of a WsParapetToriHiroi request through
 * stored procedures on the database chosen by the request's connection settings and
 * SelectedBuken.BUKEN_NM. WriteParapetData and ReadParapetData follow the same pattern as
 * M020_HashiraHiroi: four table parameters in, then both lists read back on two parallel tasks.
 * WriteParapetDataAll takes the flat ParapetHiroiAll grid, splits each row into a tori part and a
 * hiroi part linked by TORI_KEY, and sends both lists with the input type in one call.
 * ReadParapetDataAll returns the data in that flat grid form. Writes are skipped with status OK in
 * reference mode, and every path ends in setStatus followed by returnResponse.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER.Base;
using K_RC_SERVER_LIB.Constant.Procedure;
using K_RC_SERVER.Utility;

namespace K_RC_SERVER
{
    /// <summary>
    /// パラペット拾い（Web Service）
    /// </summary>
    public class M110_ParapetHiroi : KRcServiceBase, IM110_ParapetHiroi
    {
        #region WEB SERVICE

        /// <summary>
        /// パラペット拾い情報更新：抽出
        /// </summary>
        public WsParapetToriHiroi WriteParapetData(WsParapetToriHiroi prm)
        {
            // 参照モードの場合は書き込みを行わない
            if (prm.DBConnection.IsReferenceModeServer)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                return this.returnResponse(prm);
            }

            // Becomes true only for the NORMAL return value; the read-back below runs only when it
            // is set.
            bool bSuccess = false;

            try
            {
                // Disposed before the read-back, so the write and the two later reads use separate
                // access objects; a null SelectedBuken throws here and ends as NG.
                using (DataBaseAccess dbaccess =
                        this.getDataBaseAccess(
                                typeof(ProcedureConstant.WriteParapetData).Name,
                                prm.DBConnection.InstanceName,
                                prm.DBConnection.UserName,
                                prm.DBConnection.Password,
                                prm.SelectedBuken.BUKEN_NM))
                {
                    dbaccess.SetParam("UdtParapetToriInfo", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.ParapetToriInf));
                    dbaccess.SetParam("UdtParapetHiroi", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.ParapetHiroi));
                    dbaccess.SetParam("UdtToriInfoNum", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.ToriInfoNum));
                    dbaccess.SetParam("UdtHiroiNum", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.HiroiNum));
                    dbaccess.ExecProcedure();

                    // Only NORMAL counts as success here; any other return value gives NG with no
                    // read-back.
                    SqlServerConstant.RETURN_VALUE intRet = dbaccess.ReturnValue;
                    if (intRet == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        bSuccess = true;
                    }
                }

                // 登録後の取り情報・拾い情報を読み直して返す
                if (bSuccess)
                {
                    IEnumerable<UdtParapetToriInfo> retToriInfo = null;
                    IEnumerable<UdtParapetHiroi> retHiroi = null;

                    // Each task assigns only its own local, and WaitAll must finish before either
                    // is read; an exception in a task comes out of WaitAll as an
                    // AggregateException and the catch gives NG.
                    Task[] tasks = new Task[2];

                    tasks[0] = Task.Factory.StartNew(() =>
                    {
                        retToriInfo = ExecReadProcedureUtility.ExecReadParapetToriInf(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.InputInf);
                    });
                    tasks[1] = Task.Factory.StartNew(() =>
                    {
                        retHiroi = ExecReadProcedureUtility.ExecReadParapetHiroi(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.InputInf);
                    });

                    Task.WaitAll(tasks);

                    // Both reads must succeed; otherwise the client's lists stay in the request
                    // and only the status is NG.
                    if (null != retToriInfo && null != retHiroi)
                    {
                        prm.ParapetToriInf = retToriInfo;
                        prm.ParapetHiroi = retHiroi;
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            return this.returnResponse(prm);
        }

        /// <summary>
        /// パラペット拾い情報取得：抽出
        /// </summary>
        public WsParapetToriHiroi ReadParapetData(WsParapetToriHiroi prm)
        {
            try
            {
                // No reference-mode check here, so reads run in either mode.
                IEnumerable<UdtParapetToriInfo> retToriInfo = null;
                IEnumerable<UdtParapetHiroi> retHiroi = null;

                Task[] tasks = new Task[2];

                tasks[0] = Task.Factory.StartNew(() =>
                {
                    retToriInfo = ExecReadProcedureUtility.ExecReadParapetToriInf(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.InputInf);
                });
                tasks[1] = Task.Factory.StartNew(() =>
                {
                    retHiroi = ExecReadProcedureUtility.ExecReadParapetHiroi(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.InputInf);
                });

                Task.WaitAll(tasks);

                if (null != retToriInfo && null != retHiroi)
                {
                    prm.ParapetToriInf = retToriInfo;
                    prm.ParapetHiroi = retHiroi;
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            return this.returnResponse(prm);
        }

        /// <summary>
        /// パラペット拾い情報更新：全て
        /// </summary>
        public WsParapetToriHiroi WriteParapetDataAll(WsParapetToriHiroi prm)
        {
            // 参照モードの場合は書き込みを行わない
            if (prm.DBConnection.IsReferenceModeServer)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                return this.returnResponse(prm);
            }

            try
            {
                // Keys and HYOJI_JUN for both lists are generated here from running counters, not
                // taken from the grid rows.
                List<UdtParapetToriInfo> lstToriInfo = new List<UdtParapetToriInfo>();
                List<UdtParapetHiroi> lstParapetHiroi = new List<UdtParapetHiroi>();

                // tori_key at 0 means no tori row has been made yet, which forces the first grid
                // row to start one.
                int? tori_key = 0;
                int? hiroi_key = 0;

                // Holds the current tori row, whose TORI_KEY every following hiroi row takes until
                // another tori row replaces it. The first grid row always replaces this instance,
                // so no hiroi links to it. A null ParapetHiroiAll throws in the loop and ends as
                // NG; an empty one leaves both lists empty.
                UdtParapetToriInfo apiToriInfo = new UdtParapetToriInfo();
                UdtParapetHiroi apiHiroi = new UdtParapetHiroi();

                // 一覧の行を取り情報と拾い情報に分ける
                foreach (UdtParapetHiroiAll tmp in prm.ParapetHiroiAll)
                {
                    // 最初の行、または取り情報に値がある行で新しい取り情報を作成する
                    if (tori_key == 0 || tmp.KUTAI_KBN_CD != null || tmp.KIGO != null ||
                        tmp.KAI_CD_S != null || tmp.KAI_CD_E != null || tmp.TORI_NM != null ||
                        tmp.SHUKEI_KAI_CD != null)
                    {
                        // ROW_COLOR, MEMO and SEQ are not part of the test, so a later row with
                        // only those set stays in the current tori and those values are not
                        // copied.
                        apiToriInfo = new UdtParapetToriInfo();
                        // Key and HYOJI_JUN both take the running count, so tori rows are numbered
                        // 1, 2, 3 in grid order.
                        apiToriInfo.TORI_KEY = ++tori_key;
                        apiToriInfo.HYOJI_JUN = tori_key;
                        apiToriInfo.INPUT_KBN = prm.InputInf;
                        apiToriInfo.ROW_COLOR = tmp.ROW_COLOR;
                        apiToriInfo.KUTAI_KBN_CD = tmp.KUTAI_KBN_CD;
                        apiToriInfo.KIGO = tmp.KIGO;
                        apiToriInfo.KAI_CD_S = tmp.KAI_CD_S;
                        apiToriInfo.KAI_CD_E = tmp.KAI_CD_E;
                        apiToriInfo.TORI_NM = tmp.TORI_NM;
                        apiToriInfo.SHUKEI_KAI_CD = tmp.SHUKEI_KAI_CD;
                        apiToriInfo.MEMO = tmp.MEMO;
                        apiToriInfo.SEQ = tmp.SEQ;

                        lstToriInfo.Add(apiToriInfo);
                    }

                    // 拾い情報に値がある行で拾い情報を作成する
                    if (tmp.SPAN != null || tmp.TAKASA != null || tmp.JOIN_KIGO_HIDARI != null || tmp.JOIN_KIGO_MIGI != null ||
                        tmp.KATASHU_CD_MEN_1 != null || tmp.KATASHU_CD_MEN_2 != null || tmp.CORNER_KASHO != null ||
                        tmp.AGO_TOME_KASHO != null || tmp.PR_KASHO != null || tmp.ID != null || tmp.MEMO_H != null)
                    {
                        // A grid row can yield a tori, a hiroi, both, or nothing if it is not the
                        // first row and every field tested in both conditions is null.
                        apiHiroi = new UdtParapetHiroi();
                        apiHiroi.TORI_KEY = apiToriInfo.TORI_KEY;
                        // hiroi_key runs across the whole grid and does not restart per tori.
                        // Example: row 1 with tori and hiroi values, row 2 with hiroi values only,
                        // row 3 with both give tori keys 1, 2 and hiroi keys 1, 2, 3 with TORI_KEY
                        // 1, 1, 2.
                        apiHiroi.HIROI_KEY = ++hiroi_key;
                        apiHiroi.HYOJI_JUN = hiroi_key;
                        apiHiroi.INPUT_KBN = apiToriInfo.INPUT_KBN;
                        // The hiroi half of a grid row takes its color, memo and sequence from the
                        // _H columns, kept apart from the tori half's ROW_COLOR, MEMO and SEQ.
                        apiHiroi.ROW_COLOR = tmp.ROW_COLOR_H;
                        apiHiroi.SPAN = tmp.SPAN;
                        apiHiroi.TAKASA = tmp.TAKASA;
                        apiHiroi.JOIN_KIGO_HIDARI = tmp.JOIN_KIGO_HIDARI;
                        apiHiroi.JOIN_KIGO_MIGI = tmp.JOIN_KIGO_MIGI;
                        apiHiroi.KATASHU_CD_MEN_1 = tmp.KATASHU_CD_MEN_1;
                        apiHiroi.KATASHU_CD_MEN_2 = tmp.KATASHU_CD_MEN_2;
                        apiHiroi.CORNER_KASHO = tmp.CORNER_KASHO;
                        apiHiroi.AGO_TOME_KASHO = tmp.AGO_TOME_KASHO;
                        apiHiroi.PR_KASHO = tmp.PR_KASHO;
                        apiHiroi.ID = tmp.ID;
                        apiHiroi.MEMO = tmp.MEMO_H;
                        apiHiroi.SEQ = tmp.SEQ_H;

                        lstParapetHiroi.Add(apiHiroi);
                    }
                }

                // 空の取り情報が1件だけの場合は、削除のために空で登録する
                if (lstToriInfo.Count == 1 && lstParapetHiroi.Count == 0)
                {
                    // The first grid row always makes a tori row, so a grid holding one blank row
                    // would otherwise send one all-null tori row; this test sends an empty list
                    // instead. A ROW_COLOR of -1 counts as empty, like null.
                    UdtParapetToriInfo apiTori = lstToriInfo.First();
                    if ((apiTori.ROW_COLOR == null || apiTori.ROW_COLOR == -1) && apiTori.KUTAI_KBN_CD == null && apiTori.KIGO == null &&
                        apiTori.KAI_CD_S == null && apiTori.KAI_CD_E == null && apiTori.TORI_NM == null &&
                        apiTori.SHUKEI_KAI_CD == null && apiTori.MEMO == null && apiTori.SEQ == null)
                    {
                        lstToriInfo = new List<UdtParapetToriInfo>();
                    }
                }

                using (DataBaseAccess dbaccess =
                        this.getDataBaseAccess(
                                typeof(ProcedureConstant.WriteParapetDataAll).Name,
                                prm.DBConnection.InstanceName,
                                prm.DBConnection.UserName,
                                prm.DBConnection.Password,
                                prm.SelectedBuken.BUKEN_NM))
                {
                    // The input type goes as its own Char parameter beside the two tables; no
                    // count tables are sent, and no read-back follows.
                    dbaccess.SetParam("INPUT_KBN", SqlDbType.Char, prm.InputInf);
                    dbaccess.SetParam("UdtParapetToriInfo", SqlDbType.Structured, DataObjectUtility.List2DataTable(lstToriInfo));
                    dbaccess.SetParam("UdtParapetHiroi", SqlDbType.Structured, DataObjectUtility.List2DataTable(lstParapetHiroi));
                    dbaccess.ExecProcedure();

                    SqlServerConstant.RETURN_VALUE intRet = dbaccess.ReturnValue;
                    if (intRet == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }
            catch
            {
                // Catches any exception from the split or the procedure call, including a null
                // ParapetHiroiAll in the loop.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            return this.returnResponse(prm);
        }

        /// <summary>
        /// パラペット拾い情報取得：全て
        /// </summary>
        public WsParapetToriHiroi ReadParapetDataAll(WsParapetToriHiroi prm)
        {
            try
            {
                IEnumerable<UdtParapetHiroiAll> retHiroi = null;

                // The single read still runs as a task, and WaitAll blocks until it ends; an
                // exception in it comes out of WaitAll as an AggregateException and gives NG.
                Task[] tasks = new Task[1];

                tasks[0] = Task.Factory.StartNew(() =>
                {
                    retHiroi = ExecReadProcedureUtility.ExecReadParapetHiroiAll(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.InputInf);
                });

                Task.WaitAll(tasks);

                // On null the request keeps the grid the client sent, with status NG.
                if (null != retHiroi)
                {
                    prm.ParapetHiroiAll = retHiroi;
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            return this.returnResponse(prm);
        }
        #endregion WEB SERVICE
    }
}
