/*
 * Reads and writes floor-load data for the project named by prm.SelectedBuken.BUKEN_NM. The data
 * comes in two linked row kinds: UdtYukaToriInfo header rows and UdtYukaHiroi detail rows, joined
 * by TORI_KEY. Writes pass the rows to a stored procedure as structured table parameters. Reads go
 * through ExecReadProcedureUtility on Task workers that the method blocks on. Each public method
 * reports its outcome through setStatus OK or NG and returns returnResponse(prm), so the response
 * is the request object updated in place. The bulk-paste pair works on flat UdtYukaHiroiAll rows,
 * which WriteYukaDataAll splits into header and detail rows before saving.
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
    /// 床荷重（Web Service）
    /// </summary>
    public class M040_YukaHiroi : KRcServiceBase, IM040_YukaHiroi
    {
        #region WEB SERVICE

        /// <summary>
        /// Web Service
        /// 床荷重・取情報の更新
        /// </summary>
        /// <param name="prm">引数</param>
        /// <returns>取情報・床荷重情報のコレクション</returns>
        public WsYukaToriHiroi WriteYukaData(WsYukaToriHiroi prm)
        {
            // 参照モード
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // In reference mode nothing is written, yet OK is reported and prm comes back
                // exactly as the client sent it.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                return this.returnResponse(prm);
            }

            // The flag is set inside the using block but read after it, so the write's
            // DataBaseAccess is disposed before the read-back queries start.
            bool bSuccess = false;

            try
            {
                // The procedure is identified by the name of the type
                // ProcedureConstant.WriteYukaData, together with the caller's instance, user name,
                // password and the selected BUKEN_NM.
                using (DataBaseAccess dbaccess =
                        this.getDataBaseAccess(
                                typeof(ProcedureConstant.WriteYukaData ).Name,
                                prm.DBConnection.InstanceName,
                                prm.DBConnection.UserName,
                                prm.DBConnection.Password,
                                prm.SelectedBuken.BUKEN_NM))
                {
                    // Each list becomes a DataTable through List2DataTable and is bound as a
                    // structured parameter. The four parameter names must match those the
                    // procedure declares.
                    dbaccess.SetParam("UdtYukaToriInfo", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.YukaToriInf));
                    dbaccess.SetParam("UdtYukaHiroi", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.YukaHiroi));
                    dbaccess.SetParam("UdtToriInfoNum", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.ToriInfoNum));
                    dbaccess.SetParam("UdtHiroiNum", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.HiroiNum));
                    dbaccess.ExecProcedure();

                    // Only a NORMAL return value counts as success; any other value leaves
                    // bSuccess false, so the method reports NG and skips the read-back.
                    SqlServerConstant.RETURN_VALUE intRet = dbaccess.ReturnValue;
                    if (intRet == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        bSuccess = true;
                    }
                }

                // After a successful write, both collections are read again so the response
                // carries what the database now holds rather than what the client sent.
                if (bSuccess)
                {
                    IEnumerable<UdtYukaToriInfo> retToriInfo = null;
                    IEnumerable<UdtYukaHiroi> retHiroi = null;

                    Task[] tasks = new Task[2];

                    // Both reads run at the same time on thread-pool tasks, and each lambda
                    // assigns only its own captured local. If either task throws, WaitAll raises
                    // an AggregateException, which the outer catch turns into NG.
                    tasks[0] = Task.Factory.StartNew(() =>
                    {
                        retToriInfo = ExecReadProcedureUtility.ExecReadYukaToriInf(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.InputInf);
                    });
                    tasks[1] = Task.Factory.StartNew(() =>
                    {
                        retHiroi = ExecReadProcedureUtility.ExecReadYukaHiroi(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.InputInf);
                    });

                    Task.WaitAll(tasks);

                    // Both results must be non-null. If either is null, prm keeps the client's
                    // lists and NG is reported, even though the write itself returned NORMAL.
                    if (null != retToriInfo && null != retHiroi)
                    {
                        // 最新の床荷重情報で返却コレクションを更新
                        prm.YukaToriInf = retToriInfo;
                        prm.YukaHiroi = retHiroi;
                        // 読込OKセット
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        // 読込NGセット
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
                else
                {
                    // 書込NGセット
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception)
            {
                // 書込NGセット
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // Every path, including the exception path, returns the same prm object through
            // returnResponse, with only the status set differently.
            return this.returnResponse(prm);
        }

        /// <summary>
        /// Web Service
        /// 床荷重・取情報の読込み
        /// </summary>
        /// <param name="prm">引数</param>
        /// <returns>床荷重・取情報のコレクション</returns>
        public WsYukaToriHiroi ReadYukaData(WsYukaToriHiroi prm)
        {
            // Unlike the write methods, this has no reference-mode check, so it reads in both
            // modes.
            try
            {
                IEnumerable<UdtYukaToriInfo> retToriInfo = null;
                IEnumerable<UdtYukaHiroi> retHiroi = null;

                Task[] tasks = new Task[2];

                // The two reads run in parallel and are waited on together, as in WriteYukaData.
                // An exception from either one ends up in the catch below as NG.
                tasks[0] = Task.Factory.StartNew(() =>
                {
                    retToriInfo = ExecReadProcedureUtility.ExecReadYukaToriInf(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.InputInf);
                });
                tasks[1] = Task.Factory.StartNew(() =>
                {
                    retHiroi = ExecReadProcedureUtility.ExecReadYukaHiroi(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.InputInf);
                });

                Task.WaitAll(tasks);

                // The collections on prm are replaced only when both reads return data. Otherwise
                // the request's own collections are sent back untouched with NG.
                if (null != retToriInfo && null != retHiroi)
                {
                    // 床荷重情報が取得できた場合は返却コレクションを更新
                    prm.YukaToriInf = retToriInfo;
                    prm.YukaHiroi = retHiroi;
                    // 読込OKセット
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    // 読込NGセット
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception)
            {
                // 読込NGセット
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            return this.returnResponse(prm);
        }

        /// <summary>
        /// Web Service
        /// 一括貼付けF5用の床荷重・取情報の更新
        /// </summary>
        /// <param name="prm">引数</param>
        /// <returns>取情報・床荷重情報のコレクション</returns>
        public WsYukaToriHiroi WriteYukaDataAll(WsYukaToriHiroi prm)
        {
            // 参照モード
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // As in WriteYukaData, reference mode skips the write but still reports OK.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                return this.returnResponse(prm);
            }

            try
            {
                // These lists collect header and detail rows rebuilt from the flat YukaHiroiAll
                // rows. They fully replace the client's YukaToriInf and YukaHiroi, which this
                // method does not read.
                List<UdtYukaToriInfo> lstToriInfo = new List<UdtYukaToriInfo>();
                List<UdtYukaHiroi> lstYukaHiroi = new List<UdtYukaHiroi>();

                // Both counters start at 0 and are pre-incremented, so the first header and the
                // first detail each get key 1. HYOJI_JUN is set equal to the key, so display order
                // follows row order in YukaHiroiAll.
                int? tori_key = 0;
                int? hiroi_key = 0;

                // The first loop pass always creates a header because tori_key is still 0. Every
                // detail therefore takes its TORI_KEY from a header built from its own row or an
                // earlier one, never from this initial empty instance.
                UdtYukaToriInfo apiToriInfo = new UdtYukaToriInfo();
                UdtYukaHiroi apiHiroi = new UdtYukaHiroi();

                // A row starts a new header when it is the first row or any header column is set;
                // ROW_COLOR, MEMO and SEQ alone do not trigger one. Example: row A has KIGO and
                // UCHI_SUNPO_X, row B has only UCHI_SUNPO_X, row C has only TORI_NM. A gives
                // header 1 with detail 1, B gives detail 2 under header 1, and C gives header 2
                // with no detail.
                foreach (UdtYukaHiroiAll tmp in prm.YukaHiroiAll)
                {
                    // 床荷重貼付けの場合
                    if (tori_key == 0 || tmp.KUTAI_KBN_CD != null || tmp.BUI_MOJI != null || tmp.KIGO != null ||
                        tmp.KAI_CD_S != null || tmp.KAI_CD_E != null || tmp.TORI_NM != null ||
                        tmp.SHUKEI_KAI_CD != null || tmp.KOZO_DOMA_SHIJI != null)
                    {
                        // A fresh object is needed here because the previous header is already in
                        // lstToriInfo. Reusing it would overwrite that entry.
                        apiToriInfo = new UdtYukaToriInfo();
                        apiToriInfo.TORI_KEY = ++tori_key;
                        apiToriInfo.HYOJI_JUN = tori_key;
                        // INPUT_KBN comes from the request, not from the row, so all rebuilt
                        // headers share prm.InputInf.
                        apiToriInfo.INPUT_KBN = prm.InputInf;
                        apiToriInfo.ROW_COLOR = tmp.ROW_COLOR;
                        apiToriInfo.KUTAI_KBN_CD = tmp.KUTAI_KBN_CD;
                        apiToriInfo.BUI_MOJI = tmp.BUI_MOJI;
                        apiToriInfo.KIGO = tmp.KIGO;
                        apiToriInfo.KAI_CD_S = tmp.KAI_CD_S;
                        apiToriInfo.KAI_CD_E = tmp.KAI_CD_E;
                        apiToriInfo.TORI_NM = tmp.TORI_NM;
                        apiToriInfo.SHUKEI_KAI_CD = tmp.SHUKEI_KAI_CD;
                        apiToriInfo.KOZO_DOMA_SHIJI = tmp.KOZO_DOMA_SHIJI;
                        apiToriInfo.MEMO = tmp.MEMO;
                        apiToriInfo.SEQ = tmp.SEQ;

                        lstToriInfo.Add(apiToriInfo);
                    }

                    // 床荷重貼付けの場合
                    if (tmp.MINUS_SHIJI != null || tmp.UCHI_SUNPO_X != null || tmp.UCHI_SUNPO_Y != null || tmp.KASHO != null ||
                        tmp.TEI_KBN_X_1 != null || tmp.JOIN_BUI_MOJI_X_1 != null || tmp.JOIN_KIGO_X_1 != null || tmp.JOIN_SUNPO_X_1 != null ||
                        tmp.TEI_KBN_X_2 != null || tmp.JOIN_BUI_MOJI_X_2 != null || tmp.JOIN_KIGO_X_2 != null || tmp.JOIN_SUNPO_X_2 != null ||
                        tmp.TEI_KBN_Y_1 != null || tmp.JOIN_BUI_MOJI_Y_1 != null || tmp.JOIN_KIGO_Y_1 != null || tmp.JOIN_SUNPO_Y_1 != null ||
                        tmp.TEI_KBN_Y_2 != null || tmp.JOIN_BUI_MOJI_Y_2 != null || tmp.JOIN_KIGO_Y_2 != null || tmp.JOIN_SUNPO_Y_2 != null ||
                        tmp.TGT_SHIJI_X != null || tmp.TGT_SHIJI_Y != null || tmp.KISO_TORIAI_SUNPO_X != null ||
                        tmp.KISO_TORIAI_SUNPO_Y != null || tmp.KISO_TORIAI_KASHO != null || tmp.KATASHU_CD_SOKO != null ||
                        tmp.KATASHU_CD_UE != null || tmp.KATASHU_CD_SOKUMEN != null || tmp.RINSETSU_YUKA_SHIJI_X_1 != null ||
                        tmp.RINSETSU_YUKA_SHIJI_X_2 != null || tmp.RINSETSU_YUKA_SHIJI_Y_1 != null || tmp.RINSETSU_YUKA_SHIJI_Y_2 != null ||
                        tmp.TANCHO_GYAKU_SHIJI != null || tmp.JOIN_MASHI_ATSU_X_1 != null || tmp.JOIN_MASHI_ATSU_X_2 != null ||
                        tmp.JOIN_MASHI_ATSU_Y_1 != null || tmp.JOIN_MASHI_ATSU_Y_2 != null || tmp.KOSHO_BUN_SOKO_SUNPO_X != null ||
                        tmp.KOSHO_BUN_SOKO_SUNPO_Y != null || tmp.KOSHO_BUN_SOKUMEN_ATSU != null || tmp.KOSHO_BUN_TEIMEN_LEN != null ||
                        tmp.KAIKO_ZAI_CD != null || tmp.KAIKO_KEI != null || tmp.KAIKO_HOKYO_HON_X != null ||
                        tmp.KAIKO_HOKYO_HON_Y != null || tmp.KAIKO_HOKYO_NANA != null ||
                        tmp.KASHO != null || tmp.ID != null || tmp.MEMO_H != null)
                    {
                        // A detail is created when any detail column is set; ROW_COLOR_H and SEQ_H
                        // alone do not count. A row holding only header columns therefore yields a
                        // header with no detail of its own.
                        apiHiroi = new UdtYukaHiroi();
                        // The detail attaches to the most recent header, which is either the one
                        // created from this row or the last one created before it.
                        apiHiroi.TORI_KEY = apiToriInfo.TORI_KEY;
                        apiHiroi.HIROI_KEY = ++hiroi_key;
                        apiHiroi.HYOJI_JUN = hiroi_key;
                        // Copying INPUT_KBN from the header keeps details and headers on the same
                        // input kind, which is prm.InputInf.
                        apiHiroi.INPUT_KBN = apiToriInfo.INPUT_KBN;
                        apiHiroi.ROW_COLOR = tmp.ROW_COLOR_H;
                        apiHiroi.MINUS_SHIJI = tmp.MINUS_SHIJI;
                        apiHiroi.UCHI_SUNPO_X = tmp.UCHI_SUNPO_X;
                        apiHiroi.UCHI_SUNPO_Y = tmp.UCHI_SUNPO_Y;
                        apiHiroi.KASHO = tmp.KASHO;
                        apiHiroi.TEI_KBN_X_1 = tmp.TEI_KBN_X_1;
                        apiHiroi.JOIN_BUI_MOJI_X_1 = tmp.JOIN_BUI_MOJI_X_1;
                        apiHiroi.JOIN_KIGO_X_1 = tmp.JOIN_KIGO_X_1;
                        apiHiroi.JOIN_SUNPO_X_1 = tmp.JOIN_SUNPO_X_1;
                        apiHiroi.TEI_KBN_X_2 = tmp.TEI_KBN_X_2;
                        apiHiroi.JOIN_BUI_MOJI_X_2 = tmp.JOIN_BUI_MOJI_X_2;
                        apiHiroi.JOIN_KIGO_X_2 = tmp.JOIN_KIGO_X_2;
                        apiHiroi.JOIN_SUNPO_X_2 = tmp.JOIN_SUNPO_X_2;
                        apiHiroi.TEI_KBN_Y_1 = tmp.TEI_KBN_Y_1;
                        apiHiroi.JOIN_BUI_MOJI_Y_1 = tmp.JOIN_BUI_MOJI_Y_1;
                        apiHiroi.JOIN_KIGO_Y_1 = tmp.JOIN_KIGO_Y_1;
                        apiHiroi.JOIN_SUNPO_Y_1 = tmp.JOIN_SUNPO_Y_1;
                        apiHiroi.TEI_KBN_Y_2 = tmp.TEI_KBN_Y_2;
                        apiHiroi.JOIN_BUI_MOJI_Y_2 = tmp.JOIN_BUI_MOJI_Y_2;
                        apiHiroi.JOIN_KIGO_Y_2 = tmp.JOIN_KIGO_Y_2;
                        apiHiroi.JOIN_SUNPO_Y_2 = tmp.JOIN_SUNPO_Y_2;
                        apiHiroi.TGT_SHIJI_X = tmp.TGT_SHIJI_X;
                        apiHiroi.TGT_SHIJI_Y = tmp.TGT_SHIJI_Y;
                        apiHiroi.KAIKO_ZAI_CD = tmp.KAIKO_ZAI_CD;
                        apiHiroi.KAIKO_KEI = tmp.KAIKO_KEI;
                        apiHiroi.KAIKO_HOKYO_HON_X = tmp.KAIKO_HOKYO_HON_X;
                        apiHiroi.KAIKO_HOKYO_HON_Y = tmp.KAIKO_HOKYO_HON_Y;
                        apiHiroi.KAIKO_HOKYO_NANA = tmp.KAIKO_HOKYO_NANA;
                        apiHiroi.KISO_TORIAI_SUNPO_X = tmp.KISO_TORIAI_SUNPO_X;
                        apiHiroi.KISO_TORIAI_SUNPO_Y = tmp.KISO_TORIAI_SUNPO_Y;
                        apiHiroi.KISO_TORIAI_KASHO = tmp.KISO_TORIAI_KASHO;
                        apiHiroi.KATASHU_CD_SOKO = tmp.KATASHU_CD_SOKO;
                        apiHiroi.KATASHU_CD_UE = tmp.KATASHU_CD_UE;
                        apiHiroi.KATASHU_CD_SOKUMEN = tmp.KATASHU_CD_SOKUMEN;
                        apiHiroi.RINSETSU_YUKA_SHIJI_X_1 = tmp.RINSETSU_YUKA_SHIJI_X_1;
                        apiHiroi.RINSETSU_YUKA_SHIJI_X_2 = tmp.RINSETSU_YUKA_SHIJI_X_2;
                        apiHiroi.RINSETSU_YUKA_SHIJI_Y_1 = tmp.RINSETSU_YUKA_SHIJI_Y_1;
                        apiHiroi.RINSETSU_YUKA_SHIJI_Y_2 = tmp.RINSETSU_YUKA_SHIJI_Y_2;
                        apiHiroi.TANCHO_GYAKU_SHIJI = tmp.TANCHO_GYAKU_SHIJI;
                        apiHiroi.JOIN_MASHI_ATSU_X_1 = tmp.JOIN_MASHI_ATSU_X_1;
                        apiHiroi.JOIN_MASHI_ATSU_X_2 = tmp.JOIN_MASHI_ATSU_X_2;
                        apiHiroi.JOIN_MASHI_ATSU_Y_1 = tmp.JOIN_MASHI_ATSU_Y_1;
                        apiHiroi.JOIN_MASHI_ATSU_Y_2 = tmp.JOIN_MASHI_ATSU_Y_2;
                        apiHiroi.KOSHO_BUN_SOKO_SUNPO_X = tmp.KOSHO_BUN_SOKO_SUNPO_X;
                        apiHiroi.KOSHO_BUN_SOKO_SUNPO_Y = tmp.KOSHO_BUN_SOKO_SUNPO_Y;
                        apiHiroi.KOSHO_BUN_SOKUMEN_ATSU = tmp.KOSHO_BUN_SOKUMEN_ATSU;
                        apiHiroi.KOSHO_BUN_TEIMEN_LEN = tmp.KOSHO_BUN_TEIMEN_LEN;
                        // The flat row keeps detail memo and sequence under separate _H columns,
                        // so that they do not clash with the header's MEMO and SEQ. Here they map
                        // back to the detail's plain MEMO and SEQ.
                        apiHiroi.ID = tmp.ID;
                        apiHiroi.MEMO = tmp.MEMO_H;
                        apiHiroi.SEQ = tmp.SEQ_H;

                        lstYukaHiroi.Add(apiHiroi);
                    }
                }

                // Because the first row always forces a header, a fully blank paste still produces
                // one header and no details. When that lone header has every field null, with
                // ROW_COLOR null or -1, the list is emptied so the procedure receives an empty
                // header table.
                if (lstToriInfo.Count == 1 && lstYukaHiroi.Count == 0)
                {
                    UdtYukaToriInfo apiTori = lstToriInfo.First();
                    // 行色・記号・取略称名・区画CD等の項目が全てNULLだった場合コレクションから削除
                    if ((apiTori.ROW_COLOR == null || apiTori.ROW_COLOR == -1) && apiTori.KUTAI_KBN_CD == null && apiTori.BUI_MOJI == null && apiTori.KIGO == null &&
                        apiTori.KAI_CD_S == null && apiTori.KAI_CD_E == null && apiTori.TORI_NM == null &&
                        apiTori.SHUKEI_KAI_CD == null && apiTori.KOZO_DOMA_SHIJI == null && apiTori.MEMO == null && 
                        apiTori.SEQ == null)
                    {
                        lstToriInfo = new List<UdtYukaToriInfo>();
                    }
                }

                // The procedure is chosen by the name of the type
                // ProcedureConstant.WriteYukaDataAll and opened with the same connection values as
                // the other write.
                using (DataBaseAccess dbaccess =
                        this.getDataBaseAccess(
                                typeof(ProcedureConstant.WriteYukaDataAll).Name,
                                prm.DBConnection.InstanceName,
                                prm.DBConnection.UserName,
                                prm.DBConnection.Password,
                                prm.SelectedBuken.BUKEN_NM))
                {
                    // INPUT_KBN is passed on its own as a Char parameter, so the procedure still
                    // gets the input kind when both tables are empty.
                    dbaccess.SetParam("INPUT_KBN", SqlDbType.Char, prm.InputInf);
                    dbaccess.SetParam("UdtYukaToriInfo", SqlDbType.Structured, DataObjectUtility.List2DataTable(lstToriInfo));
                    dbaccess.SetParam("UdtYukaHiroi", SqlDbType.Structured, DataObjectUtility.List2DataTable(lstYukaHiroi));
                    // The status depends only on the procedure's return value. No read-back
                    // follows, so prm goes back with the same YukaHiroiAll the client sent.
                    dbaccess.ExecProcedure();

                    SqlServerConstant.RETURN_VALUE intRet = dbaccess.ReturnValue;
                    if (intRet == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        // 書込OKセット
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        // 書込NGセット
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }
            catch
            {
                // 書込NGセット
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // Both the failure path and the reference-mode path return the unchanged request
            // object, differing only in the status that was set.
            return this.returnResponse(prm);
        }

        /// <summary>
        /// Web Service
        /// 一括貼付けF5用の床荷重・取情報の読込み
        /// </summary>
        /// <param name="prm">引数</param>
        /// <returns>床荷重・取情報のコレクション</returns>
        public WsYukaToriHiroi ReadYukaDataAll(WsYukaToriHiroi prm)
        {
            try
            {
                // This read returns the flat row form directly, with no split into headers and
                // details.
                IEnumerable<UdtYukaHiroiAll> retHiroi = null;

                // A single task is started and waited on at once, so the call is effectively
                // synchronous. An exception inside it surfaces from WaitAll and is caught as NG.
                Task[] tasks = new Task[1];

                tasks[0] = Task.Factory.StartNew(() =>
                {
                    retHiroi = ExecReadProcedureUtility.ExecReadYukaHiroiAll(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.InputInf);
                });

                Task.WaitAll(tasks);

                // Only YukaHiroiAll is replaced. YukaToriInf and YukaHiroi on prm stay as the
                // client sent them.
                if (null != retHiroi)
                {
                    // 床荷重情報が取得できた場合は返却コレクションを更新
                    prm.YukaHiroiAll = retHiroi;
                    // 読込OKセット
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    // 読込NGセット
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch
            {
                // 読込NGセット
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // The response is the request object, with YukaHiroiAll refreshed on success and the
            // status set either way.
            return this.returnResponse(prm);
        }
        #endregion WEB SERVICE
    }
}
