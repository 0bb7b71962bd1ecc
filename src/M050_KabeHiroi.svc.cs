/*
 * Stores and loads three linked record sets for the property named in prm.SelectedBuken.BUKEN_NM:
 * UdtKabeToriInfo parents, UdtKabeHiroi lines under a parent, and UdtKabeTategu openings under a
 * line. The sets are written and read through stored procedures opened via getDataBaseAccess.
 * WriteKabeData sends the client's already split lists straight to one procedure and then re-reads
 * all three sets. WriteKabeDataAll first rebuilds the three sets from the flat UdtKabeHiroiAll
 * grid rows, assigning fresh sequential keys, and then makes a single procedure call. The read
 * methods run the read helpers of ExecReadProcedureUtility on parallel tasks and join them before
 * touching prm. Each method reports its outcome through setStatus and returns via
 * returnResponse(prm); both write methods return OK without any database work when the connection
 * is in reference mode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using K_RC_COMMON_LIB.Constant;
using K_RC_SERVER.Base;
using K_RC_SERVER_LIB.Constant.Procedure;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_SERVER_LIB.Constant;
using System.Threading.Tasks;
using SYMETEC_COMMON_LIB.Utility;

namespace K_RC_SERVER
{
    // メモ: [リファクター] をクリックして、コードおよび config ファイルで同時に "M050_KabeHiroi" クラス名を変更してください。
    public class M050_KabeHiroi : KRcServiceBase, IM050_KabeHiroi
    {
        #region  add
        /// <summary>
        /// 壁鳥瞰図/壁拾い出し/見積テーブル（１取引先分）の登録処理を行う
        /// </summary>
        /// <param name="prm">クライアント引数データ</param>
        /// <returns>サーバ取得データ</returns>
        public WsKabeToriHiroiTategu WriteKabeData(WsKabeToriHiroiTategu prm)
        {

            #region リードオンリーモードチェック

            // Reference mode short-circuits before any connection is opened, so no procedure runs
            // and prm is handed back exactly as received, with no write and no read-back.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // The status is OK rather than NG here, so callers see reference mode as a normal
                // completion.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                return returnResponse(prm);
            }

            #endregion
            #region データベース処理

            // Becomes true only when the procedure's ReturnValue is OK; it decides whether the
            // read-back below runs at all.
            Boolean ret = false;

            // These stay null until the read tasks finish; any of them still null after the join
            // turns the status NG instead of replacing prm's lists.
            IEnumerable<UdtKabeToriInfo> retToriInfo = null;
            IEnumerable<UdtKabeHiroi> retHiroi = null;
            IEnumerable<UdtKabeTategu> retTategu = null;

            try
            {

                // The procedure name is the Name of the nested type in ProcedureConstant, so
                // renaming that type changes which procedure is called. Instance, credentials and
                // property name all come from the request. The using block disposes this access
                // object before the read-back opens its own access through the utility.
                using (var access = getDataBaseAccess(
                    typeof(ProcedureConstant.WriteKabeData).Name,
                    prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName,
                    prm.DBConnection.Password,
                    prm.SelectedBuken.BUKEN_NM))
                {
                    // Each list in prm is converted by List2DataTable and bound as a table-valued
                    // parameter. The string names must match the procedure's declared parameter
                    // names.
                    access.SetParam("UdtKabeToriInfo", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.KabeToriInf));
                    access.SetParam("UdtKabeHiroi", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.KabeHiroi));
                    access.SetParam("UdtKabeTategu", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.KabeTategu));
                    // The three *Num lists are bound alongside the three row tables, using the
                    // same conversion.
                    access.SetParam("UdtToriInfoNum", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.ToriInfoNum));
                    access.SetParam("UdtHiroiNum", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.HiroiNum));
                    access.SetParam("UdtKabeTateguNum", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.KabeTateguNum));
                    // An exception thrown while executing skips the rest of the try block and
                    // lands in the catch below, which sets NG.
                    access.ExecProcedure();

                    // ReturnValue is compared against the OK member only; any other value leaves
                    // ret false and leads to NG.
                    SqlServerConstant.RETURN_VALUE resultReturnValue = access.ReturnValue;

                    if (resultReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                    {
                        ret = true;
                    }
                }

                // The read-back runs only after a successful write, so the client receives the
                // rows as the database now holds them rather than an echo of its own input.
                if (ret)
                {
                    // The three reads are independent, so they run concurrently on thread-pool
                    // tasks. Each lambda writes only its own captured local, and no two lambdas
                    // write the same variable.
                    var tasks = new Task[3];

                    tasks[0] = Task.Factory.StartNew(() =>
                    {
                        // Each read is filtered by property name and prm.InputInf, the same values
                        // the write used, so it returns the set that was just written.
                        retToriInfo = Utility.ExecReadProcedureUtility.ExecReadKabeToriInf(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.InputInf);
                    });
                    tasks[1] = Task.Factory.StartNew(() =>
                    {
                        retHiroi = Utility.ExecReadProcedureUtility.ExecReadKabeHiroi(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.InputInf);

                    });
                    tasks[2] = Task.Factory.StartNew(() =>
                    {
                        retTategu = Utility.ExecReadProcedureUtility.ExecReadKabeTategu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.InputInf);
                    });

                    // WaitAll blocks until all three tasks complete. If any task faults, WaitAll
                    // throws an AggregateException, which is caught below and yields NG. Reading
                    // the locals only after this join guarantees their assigned values are seen on
                    // this thread.
                    Task.WaitAll(tasks);

                    // All three results must be non-null. prm is overwritten only in that case, so
                    // a partial read leaves every input list in prm as it was.
                    if (retToriInfo != null && retHiroi != null && retTategu != null)
                    {
                        prm.KabeToriInf = retToriInfo;
                        prm.KabeHiroi = retHiroi;
                        prm.KabeTategu = retTategu;

                        // OK is set only after both the write and all three reads have succeeded.
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        // The write has already been committed by the procedure at this point. NG
                        // here reports only that the read-back did not return all three sets.
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
                else
                {
                    // O輸処理エラー！
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception ex)
            {
                // O輸処理エラー！
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            #endregion
            // Each path through the try/catch has set a status before this return.
            return returnResponse(prm);
        }

        /// <summary>
        /// 壁鳥瞰図/壁拾い出し/見積テーブル（１取引先分）の取得処理を行う
        /// </summary>
        /// <param name="prm">クライアント引数データ</param>
        /// <returns>サーバ取得データ</returns>
        public WsKabeToriHiroiTategu ReadKabeData(WsKabeToriHiroiTategu prm)
        {
            #region データベース処理

            // These follow the same pattern as in WriteKabeData: null until the tasks finish, then
            // checked together.
            IEnumerable<UdtKabeToriInfo> retToriInfo = null;
            IEnumerable<UdtKabeHiroi> retHiroi = null;
            IEnumerable<UdtKabeTategu> retTategu = null;

            // There is no reference-mode check here because nothing is written.
            try
            {
                // The three reads run in parallel, each assigning only its own local, so their
                // order of completion does not matter.
                var tasks = new Task[3];

                tasks[0] = Task.Factory.StartNew(() =>
                {
                    // Rows are selected by property name and prm.InputInf, so the client must set
                    // both before calling.
                    retToriInfo = Utility.ExecReadProcedureUtility.ExecReadKabeToriInf(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.InputInf);
                });
                tasks[1] = Task.Factory.StartNew(() =>
                {
                    retHiroi = Utility.ExecReadProcedureUtility.ExecReadKabeHiroi(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.InputInf);

                });
                tasks[2] = Task.Factory.StartNew(() =>
                {
                    retTategu = Utility.ExecReadProcedureUtility.ExecReadKabeTategu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.InputInf);
                });

                // A fault in any task makes WaitAll throw, which is caught below and gives NG. The
                // join must come before the null checks so that all three locals are final.
                Task.WaitAll(tasks);

                // prm's lists are replaced only when every read returned a non-null result;
                // otherwise prm keeps whatever the client sent.
                if (retToriInfo != null && retHiroi != null && retTategu != null)
                {
                    prm.KabeToriInf = retToriInfo;
                    prm.KabeHiroi = retHiroi;
                    prm.KabeTategu = retTategu;

                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    // A null result from any of the three helpers alone, without an exception,
                    // also ends as NG.
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception ex)
            {
                // O輸処理エラー！
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            #endregion

            // The same prm object that came in is what returnResponse receives, now carrying the
            // read sets when the status is OK.
            return returnResponse(prm);
        }

        /// <summary>
        /// 壁鳥瞰図/壁拾い出し/見積テーブル（全取引先分）の登録処理を行う
        /// </summary>
        /// <param name="prm">クライアント引数データ</param>
        /// <returns>サーバ取得データ</returns>
        public WsKabeToriHiroiTategu WriteKabeDataAll(WsKabeToriHiroiTategu prm)
        {
            #region リードオンリーモードチェック

            // As in WriteKabeData, reference mode returns OK and the untouched prm without
            // building or writing anything.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                return returnResponse(prm);
            }

            #endregion

            #region データベース処理

            // The grid rows are first regrouped into parent, line and opening lists in memory. The
            // database is touched only afterwards, in one procedure call.
            try
            {
                //データベース処理の整形
                List<UdtKabeToriInfo> udtKabeToriInfoList = new List<UdtKabeToriInfo>();
                // The three lists are filled strictly in grid order, so each list's order matches
                // the HYOJI_JUN values assigned below.
                List<UdtKabeHiroi> udtKabeHiroiList = new List<UdtKabeHiroi>();
                List<UdtKabeTategu> udtKabeTateguList = new List<UdtKabeTategu>();

                // These are running counters for the three key sequences; the keys start at 1
                // because of the pre-increment. They are never reset per parent, so HIROI_KEY and
                // KABE_TATEGU_KAIKO_KEY are unique across the whole request and not only within
                // one parent. HYOJI_JUN always equals the key just assigned.
                int? kutaiForChk = 0;
                int? lineForChk = 0;
                int? tateguForChk = 0;

                // These hold the most recently created parent, line and opening. Later grid rows
                // without their own parent or line fields attach to these. The initial empty
                // objects are replaced on the first row, which always creates both a parent and a
                // line before any opening can be built.
                UdtKabeToriInfo orgKabeToriInfo = new UdtKabeToriInfo();
                UdtKabeHiroi orgKabeHiroi = new UdtKabeHiroi();
                UdtKabeTategu orgKabeTategu = new UdtKabeTategu();


                // A single grid row yields at most one parent, at most one line and at most one
                // opening. A row that carries nothing worth storing contributes nothing.
                foreach (UdtKabeHiroiAll prmUdtKabeHiroiAll in prm.KabeHiroiAll)
                {
                    // These flags are per row. K_Tori_Add_Flg forces a line for a new parent, and
                    // H_Add_Flg decides whether shared dimension fields go on the line or on the
                    // opening.
                    Boolean K_Tori_Add_Flg = false;
                    Boolean H_Add_Flg = false;
                    // The first row (counter still 0) always starts a parent. Later rows start a
                    // new parent only if at least one of these seven fields is non-null. MEMO, SEQ
                    // and ROW_COLOR are copied onto the parent but never trigger one on their own.
                    if (kutaiForChk == 0 ||
                        !(prmUdtKabeHiroiAll.KUTAI_KBN_CD == null &&
                        prmUdtKabeHiroiAll.BUI_MOJI == null &&
                        prmUdtKabeHiroiAll.KIGO == null &&
                        prmUdtKabeHiroiAll.KAI_CD_S == null &&
                        prmUdtKabeHiroiAll.KAI_CD_E == null &&
                        prmUdtKabeHiroiAll.TORI_NM == null &&
                        prmUdtKabeHiroiAll.SHUKEI_KAI_CD == null))
                    {
                        // A fresh object is created for each parent, because the previous one is
                        // already in the list and is still referenced by its lines and openings.
                        orgKabeToriInfo = new UdtKabeToriInfo();
                        // Pre-increment: the first parent gets key 1, the second key 2, and so on.
                        // HYOJI_JUN takes the same number.
                        orgKabeToriInfo.TORI_KEY = ++kutaiForChk;
                        orgKabeToriInfo.HYOJI_JUN = kutaiForChk;
                        // 2024/09/19 add
                        orgKabeToriInfo.INPUT_KBN = prm.InputInf;
                        // The parent takes the unsuffixed ROW_COLOR, MEMO and SEQ columns of the
                        // grid row. Lines and openings use the _H or _K variants instead.
                        orgKabeToriInfo.ROW_COLOR = prmUdtKabeHiroiAll.ROW_COLOR;

                        orgKabeToriInfo.KUTAI_KBN_CD = prmUdtKabeHiroiAll.KUTAI_KBN_CD;
                        orgKabeToriInfo.BUI_MOJI = prmUdtKabeHiroiAll.BUI_MOJI;
                        orgKabeToriInfo.KIGO = prmUdtKabeHiroiAll.KIGO;
                        orgKabeToriInfo.KAI_CD_S = prmUdtKabeHiroiAll.KAI_CD_S;
                        orgKabeToriInfo.KAI_CD_E = prmUdtKabeHiroiAll.KAI_CD_E;
                        orgKabeToriInfo.TORI_NM = prmUdtKabeHiroiAll.TORI_NM;
                        orgKabeToriInfo.SHUKEI_KAI_CD = prmUdtKabeHiroiAll.SHUKEI_KAI_CD;
                        orgKabeToriInfo.MEMO = prmUdtKabeHiroiAll.MEMO;
                        orgKabeToriInfo.SEQ = prmUdtKabeHiroiAll.SEQ;

                        // Adding the parent to the list before any line is built keeps the parent
                        // order equal to its key order.
                        udtKabeToriInfoList.Add(orgKabeToriInfo);
                        K_Tori_Add_Flg = true;
                    }

                    // A line is created when this row opened a parent, so every parent gets at
                    // least one line, or when any listed line field is set. UCHI_SUNPO, KAIDAKA,
                    // KASHO and the two YOSETSU_KASHO fields are missing from this list. They are
                    // shared with openings and are placed by the branch below.
                    if (K_Tori_Add_Flg ||
                        !(prmUdtKabeHiroiAll.JOIN_BUI_MOJI_UE == null &&
                        prmUdtKabeHiroiAll.JOIN_KIGO_UE == null &&
                        prmUdtKabeHiroiAll.JOIN_SUNPO_UE == null &&
                        prmUdtKabeHiroiAll.JOIN_BUI_MOJI_SHITA == null &&
                        prmUdtKabeHiroiAll.JOIN_KIGO_SHITA == null &&
                        prmUdtKabeHiroiAll.JOIN_SUNPO_SHITA == null &&
                        prmUdtKabeHiroiAll.JOIN_BUI_MOJI_HIDARI == null &&
                        prmUdtKabeHiroiAll.JOIN_KIGO_HIDARI == null &&
                        prmUdtKabeHiroiAll.JOIN_SUNPO_HIDARI == null &&
                        prmUdtKabeHiroiAll.JOIN_BUI_MOJI_MIGI == null &&
                        prmUdtKabeHiroiAll.JOIN_KIGO_MIGI == null &&
                        prmUdtKabeHiroiAll.JOIN_SUNPO_MIGI == null &&
                        prmUdtKabeHiroiAll.KATASHU_CD_MEN_1 == null &&
                        prmUdtKabeHiroiAll.KATASHU_CD_MEN_2 == null &&
                        prmUdtKabeHiroiAll.TATEKIN_KBN == null &&
                        prmUdtKabeHiroiAll.SHUKIN_TEI_KBN_UE_SOTO == null &&
                        prmUdtKabeHiroiAll.SHUKIN_TEI_LEN_UE_SOTO == null &&
                        prmUdtKabeHiroiAll.SHUKIN_TEI_KBN_UE_UCHI == null &&
                        prmUdtKabeHiroiAll.SHUKIN_TEI_LEN_UE_UCHI == null &&
                        prmUdtKabeHiroiAll.SHUKIN_TEI_KBN_SHITA_SOTO == null &&
                        prmUdtKabeHiroiAll.SHUKIN_TEI_LEN_SHITA_SOTO == null &&
                        prmUdtKabeHiroiAll.SHUKIN_TEI_KBN_SHITA_UCHI == null &&
                        prmUdtKabeHiroiAll.SHUKIN_TEI_LEN_SHITA_UCHI == null &&
                        prmUdtKabeHiroiAll.SHUKIN_TEI_KBN_HIDARI_SOTO == null &&
                        prmUdtKabeHiroiAll.SHUKIN_TEI_LEN_HIDARI_SOTO == null &&
                        prmUdtKabeHiroiAll.SHUKIN_TEI_KBN_HIDARI_UCHI == null &&
                        prmUdtKabeHiroiAll.SHUKIN_TEI_LEN_HIDARI_UCHI == null &&
                        prmUdtKabeHiroiAll.SHUKIN_TEI_KBN_MIGI_SOTO == null &&
                        prmUdtKabeHiroiAll.SHUKIN_TEI_LEN_MIGI_SOTO == null &&
                        prmUdtKabeHiroiAll.SHUKIN_TEI_KBN_MIGI_UCHI == null &&
                        prmUdtKabeHiroiAll.SHUKIN_TEI_LEN_MIGI_UCHI == null &&
                        prmUdtKabeHiroiAll.CORNER_KASHO == null &&
                        prmUdtKabeHiroiAll.YUKA_HOKYO_CALC_SHIJI_UE == null &&
                        prmUdtKabeHiroiAll.YUKA_HOKYO_CALC_SHIJI_SHITA == null &&
                        prmUdtKabeHiroiAll.SLIT_TTJIKU_HOKYO_KASHO == null &&
                        prmUdtKabeHiroiAll.SLIT_YKJIKU_HOKYO_KASHO == null &&
                        prmUdtKabeHiroiAll.SLIT_HOKYO_CALC_SHIJI_HIDARI == null &&
                        prmUdtKabeHiroiAll.SLIT_HOKYO_CALC_SHIJI_MIGI == null &&
                        prmUdtKabeHiroiAll.SLIT_HOKYO_CALC_SHIJI_SHITA == null &&
                        prmUdtKabeHiroiAll.SLIT_NAIGAI_SHIJI == null &&
                        prmUdtKabeHiroiAll.SLIT_AUTO_CALC_SHIJI_HIDARI == null &&
                        prmUdtKabeHiroiAll.SLIT_LEN_HIDARI == null &&
                        prmUdtKabeHiroiAll.SLIT_ATSU_HIDARI == null &&
                        prmUdtKabeHiroiAll.SLIT_AUTO_CALC_SHIJI_MIGI == null &&
                        prmUdtKabeHiroiAll.SLIT_LEN_MIGI == null &&
                        prmUdtKabeHiroiAll.SLIT_ATSU_MIGI == null &&
                        prmUdtKabeHiroiAll.SLIT_AUTO_CALC_SHIJI_SHITA == null &&
                        prmUdtKabeHiroiAll.SLIT_LEN_SHITA == null &&
                        prmUdtKabeHiroiAll.SLIT_ATSU_SHITA == null &&
                        prmUdtKabeHiroiAll.KAIKO_MAWARI_SLIT_LEN_SUICHOKU == null &&
                        prmUdtKabeHiroiAll.KAIKO_MAWARI_SLIT_ATSU_SUICHOKU == null &&
                        prmUdtKabeHiroiAll.KAIKO_MAWARI_SLIT_LEN_SUIHEI == null &&
                        prmUdtKabeHiroiAll.KAIKO_MAWARI_SLIT_ATSU_SUIHEI == null &&
                        prmUdtKabeHiroiAll.JOIN_MASHI_ATSU_UE == null &&
                        prmUdtKabeHiroiAll.JOIN_MASHI_ATSU_SHITA == null &&
                        prmUdtKabeHiroiAll.JOIN_MASHI_ATSU_HIDARI == null &&
                        prmUdtKabeHiroiAll.JOIN_MASHI_ATSU_MIGI == null &&
                        prmUdtKabeHiroiAll.JOIN_KUTAI_KBN_CD_UE == null &&
                        prmUdtKabeHiroiAll.JOIN_KUTAI_KBN_CD_HIDARI == null &&
                        prmUdtKabeHiroiAll.JOIN_KUTAI_KBN_CD_MIGI == null &&
                        prmUdtKabeHiroiAll.JOIN_WAKU_SHUBETSU_CD_UE == null &&
                        prmUdtKabeHiroiAll.JOIN_WAKU_SHUBETSU_CD_HIDARI == null &&
                        prmUdtKabeHiroiAll.JOIN_WAKU_SHUBETSU_CD_MIGI == null &&
                        prmUdtKabeHiroiAll.KOSHO_BUN_TAKASA == null &&
                        prmUdtKabeHiroiAll.ID == null &&
                        prmUdtKabeHiroiAll.MEMO_H == null))
                    {
                        // A new line object is needed for each line, for the same reason as for
                        // parents: earlier openings keep a reference to the previous line's key.
                        orgKabeHiroi = new UdtKabeHiroi();
                        // The line is linked to the most recent parent, which may have been
                        // created by this row or by an earlier one.
                        orgKabeHiroi.TORI_KEY = orgKabeToriInfo.TORI_KEY;
                        // The line key continues from the previous line, even across parents. For
                        // example, two parents with two lines each get line keys 1 and 2 under
                        // parent 1, then 3 and 4 under parent 2.
                        orgKabeHiroi.HIROI_KEY = ++lineForChk;
                        orgKabeHiroi.HYOJI_JUN = lineForChk;
                        // 2024/09/19 add
                        orgKabeHiroi.INPUT_KBN = prm.InputInf;
                        // The line takes the _H-suffixed ROW_COLOR, MEMO and SEQ of the grid row.
                        // The shared dimension fields are copied too, so a row that creates a line
                        // here keeps its UCHI_SUNPO and related values on that line.
                        orgKabeHiroi.ROW_COLOR = prmUdtKabeHiroiAll.ROW_COLOR_H;

                        orgKabeHiroi.UCHI_SUNPO = prmUdtKabeHiroiAll.UCHI_SUNPO;
                        orgKabeHiroi.KAIDAKA = prmUdtKabeHiroiAll.KAIDAKA;
                        orgKabeHiroi.JOIN_BUI_MOJI_UE = prmUdtKabeHiroiAll.JOIN_BUI_MOJI_UE;
                        orgKabeHiroi.JOIN_KIGO_UE = prmUdtKabeHiroiAll.JOIN_KIGO_UE;
                        orgKabeHiroi.JOIN_SUNPO_UE = prmUdtKabeHiroiAll.JOIN_SUNPO_UE;
                        orgKabeHiroi.JOIN_BUI_MOJI_SHITA = prmUdtKabeHiroiAll.JOIN_BUI_MOJI_SHITA;
                        orgKabeHiroi.JOIN_KIGO_SHITA = prmUdtKabeHiroiAll.JOIN_KIGO_SHITA;
                        orgKabeHiroi.JOIN_SUNPO_SHITA = prmUdtKabeHiroiAll.JOIN_SUNPO_SHITA;
                        orgKabeHiroi.JOIN_BUI_MOJI_HIDARI = prmUdtKabeHiroiAll.JOIN_BUI_MOJI_HIDARI;
                        orgKabeHiroi.JOIN_KIGO_HIDARI = prmUdtKabeHiroiAll.JOIN_KIGO_HIDARI;
                        orgKabeHiroi.JOIN_SUNPO_HIDARI = prmUdtKabeHiroiAll.JOIN_SUNPO_HIDARI;
                        orgKabeHiroi.JOIN_BUI_MOJI_MIGI = prmUdtKabeHiroiAll.JOIN_BUI_MOJI_MIGI;
                        orgKabeHiroi.JOIN_KIGO_MIGI = prmUdtKabeHiroiAll.JOIN_KIGO_MIGI;
                        orgKabeHiroi.JOIN_SUNPO_MIGI = prmUdtKabeHiroiAll.JOIN_SUNPO_MIGI;
                        orgKabeHiroi.KASHO = prmUdtKabeHiroiAll.KASHO;
                        orgKabeHiroi.KATASHU_CD_MEN_1 = prmUdtKabeHiroiAll.KATASHU_CD_MEN_1;
                        orgKabeHiroi.KATASHU_CD_MEN_2 = prmUdtKabeHiroiAll.KATASHU_CD_MEN_2;
                        orgKabeHiroi.TATEKIN_KBN = prmUdtKabeHiroiAll.TATEKIN_KBN;
                        orgKabeHiroi.SHUKIN_TEI_KBN_UE_SOTO = prmUdtKabeHiroiAll.SHUKIN_TEI_KBN_UE_SOTO;
                        orgKabeHiroi.SHUKIN_TEI_LEN_UE_SOTO = prmUdtKabeHiroiAll.SHUKIN_TEI_LEN_UE_SOTO;
                        orgKabeHiroi.SHUKIN_TEI_KBN_UE_UCHI = prmUdtKabeHiroiAll.SHUKIN_TEI_KBN_UE_UCHI;
                        orgKabeHiroi.SHUKIN_TEI_LEN_UE_UCHI = prmUdtKabeHiroiAll.SHUKIN_TEI_LEN_UE_UCHI;
                        orgKabeHiroi.SHUKIN_TEI_KBN_SHITA_SOTO = prmUdtKabeHiroiAll.SHUKIN_TEI_KBN_SHITA_SOTO;
                        orgKabeHiroi.SHUKIN_TEI_LEN_SHITA_SOTO = prmUdtKabeHiroiAll.SHUKIN_TEI_LEN_SHITA_SOTO;
                        orgKabeHiroi.SHUKIN_TEI_KBN_SHITA_UCHI = prmUdtKabeHiroiAll.SHUKIN_TEI_KBN_SHITA_UCHI;
                        orgKabeHiroi.SHUKIN_TEI_LEN_SHITA_UCHI = prmUdtKabeHiroiAll.SHUKIN_TEI_LEN_SHITA_UCHI;
                        orgKabeHiroi.SHUKIN_TEI_KBN_HIDARI_SOTO = prmUdtKabeHiroiAll.SHUKIN_TEI_KBN_HIDARI_SOTO;
                        orgKabeHiroi.SHUKIN_TEI_LEN_HIDARI_SOTO = prmUdtKabeHiroiAll.SHUKIN_TEI_LEN_HIDARI_SOTO;
                        orgKabeHiroi.SHUKIN_TEI_KBN_HIDARI_UCHI = prmUdtKabeHiroiAll.SHUKIN_TEI_KBN_HIDARI_UCHI;
                        orgKabeHiroi.SHUKIN_TEI_LEN_HIDARI_UCHI = prmUdtKabeHiroiAll.SHUKIN_TEI_LEN_HIDARI_UCHI;
                        orgKabeHiroi.SHUKIN_TEI_KBN_MIGI_SOTO = prmUdtKabeHiroiAll.SHUKIN_TEI_KBN_MIGI_SOTO;
                        orgKabeHiroi.SHUKIN_TEI_LEN_MIGI_SOTO = prmUdtKabeHiroiAll.SHUKIN_TEI_LEN_MIGI_SOTO;
                        orgKabeHiroi.SHUKIN_TEI_KBN_MIGI_UCHI = prmUdtKabeHiroiAll.SHUKIN_TEI_KBN_MIGI_UCHI;
                        orgKabeHiroi.SHUKIN_TEI_LEN_MIGI_UCHI = prmUdtKabeHiroiAll.SHUKIN_TEI_LEN_MIGI_UCHI;
                        orgKabeHiroi.CORNER_KASHO = prmUdtKabeHiroiAll.CORNER_KASHO;
                        orgKabeHiroi.YUKA_HOKYO_CALC_SHIJI_UE = prmUdtKabeHiroiAll.YUKA_HOKYO_CALC_SHIJI_UE;
                        orgKabeHiroi.YUKA_HOKYO_CALC_SHIJI_SHITA = prmUdtKabeHiroiAll.YUKA_HOKYO_CALC_SHIJI_SHITA;
                        orgKabeHiroi.SLIT_TTJIKU_HOKYO_KASHO = prmUdtKabeHiroiAll.SLIT_TTJIKU_HOKYO_KASHO;
                        orgKabeHiroi.SLIT_YKJIKU_HOKYO_KASHO = prmUdtKabeHiroiAll.SLIT_YKJIKU_HOKYO_KASHO;
                        orgKabeHiroi.SLIT_HOKYO_CALC_SHIJI_HIDARI = prmUdtKabeHiroiAll.SLIT_HOKYO_CALC_SHIJI_HIDARI;
                        orgKabeHiroi.SLIT_HOKYO_CALC_SHIJI_MIGI = prmUdtKabeHiroiAll.SLIT_HOKYO_CALC_SHIJI_MIGI;
                        orgKabeHiroi.SLIT_HOKYO_CALC_SHIJI_SHITA = prmUdtKabeHiroiAll.SLIT_HOKYO_CALC_SHIJI_SHITA;
                        orgKabeHiroi.SLIT_NAIGAI_SHIJI = prmUdtKabeHiroiAll.SLIT_NAIGAI_SHIJI;
                        orgKabeHiroi.SLIT_AUTO_CALC_SHIJI_HIDARI = prmUdtKabeHiroiAll.SLIT_AUTO_CALC_SHIJI_HIDARI;
                        orgKabeHiroi.SLIT_LEN_HIDARI = prmUdtKabeHiroiAll.SLIT_LEN_HIDARI;
                        orgKabeHiroi.SLIT_ATSU_HIDARI = prmUdtKabeHiroiAll.SLIT_ATSU_HIDARI;
                        orgKabeHiroi.SLIT_AUTO_CALC_SHIJI_MIGI = prmUdtKabeHiroiAll.SLIT_AUTO_CALC_SHIJI_MIGI;
                        orgKabeHiroi.SLIT_LEN_MIGI = prmUdtKabeHiroiAll.SLIT_LEN_MIGI;
                        orgKabeHiroi.SLIT_ATSU_MIGI = prmUdtKabeHiroiAll.SLIT_ATSU_MIGI;
                        orgKabeHiroi.SLIT_AUTO_CALC_SHIJI_SHITA = prmUdtKabeHiroiAll.SLIT_AUTO_CALC_SHIJI_SHITA;
                        orgKabeHiroi.SLIT_LEN_SHITA = prmUdtKabeHiroiAll.SLIT_LEN_SHITA;
                        orgKabeHiroi.SLIT_ATSU_SHITA = prmUdtKabeHiroiAll.SLIT_ATSU_SHITA;
                        orgKabeHiroi.KAIKO_MAWARI_SLIT_LEN_SUICHOKU = prmUdtKabeHiroiAll.KAIKO_MAWARI_SLIT_LEN_SUICHOKU;
                        orgKabeHiroi.KAIKO_MAWARI_SLIT_ATSU_SUICHOKU = prmUdtKabeHiroiAll.KAIKO_MAWARI_SLIT_ATSU_SUICHOKU;
                        orgKabeHiroi.KAIKO_MAWARI_SLIT_LEN_SUIHEI = prmUdtKabeHiroiAll.KAIKO_MAWARI_SLIT_LEN_SUIHEI;
                        orgKabeHiroi.KAIKO_MAWARI_SLIT_ATSU_SUIHEI = prmUdtKabeHiroiAll.KAIKO_MAWARI_SLIT_ATSU_SUIHEI;
                        orgKabeHiroi.JOIN_MASHI_ATSU_UE = prmUdtKabeHiroiAll.JOIN_MASHI_ATSU_UE;
                        orgKabeHiroi.JOIN_MASHI_ATSU_SHITA = prmUdtKabeHiroiAll.JOIN_MASHI_ATSU_SHITA;
                        orgKabeHiroi.JOIN_MASHI_ATSU_HIDARI = prmUdtKabeHiroiAll.JOIN_MASHI_ATSU_HIDARI;
                        orgKabeHiroi.JOIN_MASHI_ATSU_MIGI = prmUdtKabeHiroiAll.JOIN_MASHI_ATSU_MIGI;
                        orgKabeHiroi.YOSETSU_KASHO_TATE = prmUdtKabeHiroiAll.YOSETSU_KASHO_TATE;
                        orgKabeHiroi.YOSETSU_KASHO_YOKO = prmUdtKabeHiroiAll.YOSETSU_KASHO_YOKO;
                        orgKabeHiroi.JOIN_KUTAI_KBN_CD_UE = prmUdtKabeHiroiAll.JOIN_KUTAI_KBN_CD_UE;
                        orgKabeHiroi.JOIN_KUTAI_KBN_CD_HIDARI = prmUdtKabeHiroiAll.JOIN_KUTAI_KBN_CD_HIDARI;
                        orgKabeHiroi.JOIN_KUTAI_KBN_CD_MIGI = prmUdtKabeHiroiAll.JOIN_KUTAI_KBN_CD_MIGI;
                        orgKabeHiroi.JOIN_WAKU_SHUBETSU_CD_UE = prmUdtKabeHiroiAll.JOIN_WAKU_SHUBETSU_CD_UE;
                        orgKabeHiroi.JOIN_WAKU_SHUBETSU_CD_HIDARI = prmUdtKabeHiroiAll.JOIN_WAKU_SHUBETSU_CD_HIDARI;
                        orgKabeHiroi.JOIN_WAKU_SHUBETSU_CD_MIGI = prmUdtKabeHiroiAll.JOIN_WAKU_SHUBETSU_CD_MIGI;
                        orgKabeHiroi.KOSHO_BUN_TAKASA = prmUdtKabeHiroiAll.KOSHO_BUN_TAKASA;
                        orgKabeHiroi.ID = prmUdtKabeHiroiAll.ID;
                        orgKabeHiroi.MEMO = prmUdtKabeHiroiAll.MEMO_H;
                        orgKabeHiroi.SEQ = prmUdtKabeHiroiAll.SEQ_H;

                        // Setting H_Add_Flg after the add tells the opening branch that the shared
                        // fields have already been stored on this line.
                        udtKabeHiroiList.Add(orgKabeHiroi);
                        H_Add_Flg = true;
                    }

                    // A row with neither TATEGU_KIGO nor KAIKO_FUGO is treated as a line row; a
                    // row with either one is treated as an opening row.
                    if (prmUdtKabeHiroiAll.TATEGU_KIGO == null && prmUdtKabeHiroiAll.KAIKO_FUGO == null)
                    {
                        // When this row already produced a line above, its shared fields are
                        // already stored there and nothing more is done for this row.
                        if (!H_Add_Flg)
                        {
                            // A row that produced neither a parent nor a line, and has none of the
                            // five shared fields, has nothing left to store and is skipped.
                            if (prmUdtKabeHiroiAll.UCHI_SUNPO == null &&
                                prmUdtKabeHiroiAll.KAIDAKA == null &&
                                prmUdtKabeHiroiAll.KASHO == null &&
                                prmUdtKabeHiroiAll.YOSETSU_KASHO_TATE == null &&
                                prmUdtKabeHiroiAll.YOSETSU_KASHO_YOKO == null)
                            {
                                // continue drops only the rest of this row; the counters and the
                                // current parent and line stay as they are.
                                continue;
                            }

                            // This creates a line for a row whose only content is among the five
                            // shared fields, for example UCHI_SUNPO alone. The copy is field for
                            // field the same as the one above.
                            orgKabeHiroi = new UdtKabeHiroi();
                            orgKabeHiroi.TORI_KEY = orgKabeToriInfo.TORI_KEY;
                            // The key is taken from the same counter, so these lines interleave
                            // with the others in grid order.
                            orgKabeHiroi.HIROI_KEY = ++lineForChk;
                            orgKabeHiroi.HYOJI_JUN = lineForChk;
                            orgKabeHiroi.INPUT_KBN = prm.InputInf;
                            orgKabeHiroi.ROW_COLOR = prmUdtKabeHiroiAll.ROW_COLOR_H;

                            orgKabeHiroi.UCHI_SUNPO = prmUdtKabeHiroiAll.UCHI_SUNPO;
                            orgKabeHiroi.KAIDAKA = prmUdtKabeHiroiAll.KAIDAKA;
                            orgKabeHiroi.JOIN_BUI_MOJI_UE = prmUdtKabeHiroiAll.JOIN_BUI_MOJI_UE;
                            orgKabeHiroi.JOIN_KIGO_UE = prmUdtKabeHiroiAll.JOIN_KIGO_UE;
                            orgKabeHiroi.JOIN_SUNPO_UE = prmUdtKabeHiroiAll.JOIN_SUNPO_UE;
                            orgKabeHiroi.JOIN_BUI_MOJI_SHITA = prmUdtKabeHiroiAll.JOIN_BUI_MOJI_SHITA;
                            orgKabeHiroi.JOIN_KIGO_SHITA = prmUdtKabeHiroiAll.JOIN_KIGO_SHITA;
                            orgKabeHiroi.JOIN_SUNPO_SHITA = prmUdtKabeHiroiAll.JOIN_SUNPO_SHITA;
                            orgKabeHiroi.JOIN_BUI_MOJI_HIDARI = prmUdtKabeHiroiAll.JOIN_BUI_MOJI_HIDARI;
                            orgKabeHiroi.JOIN_KIGO_HIDARI = prmUdtKabeHiroiAll.JOIN_KIGO_HIDARI;
                            orgKabeHiroi.JOIN_SUNPO_HIDARI = prmUdtKabeHiroiAll.JOIN_SUNPO_HIDARI;
                            orgKabeHiroi.JOIN_BUI_MOJI_MIGI = prmUdtKabeHiroiAll.JOIN_BUI_MOJI_MIGI;
                            orgKabeHiroi.JOIN_KIGO_MIGI = prmUdtKabeHiroiAll.JOIN_KIGO_MIGI;
                            orgKabeHiroi.JOIN_SUNPO_MIGI = prmUdtKabeHiroiAll.JOIN_SUNPO_MIGI;
                            orgKabeHiroi.KASHO = prmUdtKabeHiroiAll.KASHO;
                            orgKabeHiroi.KATASHU_CD_MEN_1 = prmUdtKabeHiroiAll.KATASHU_CD_MEN_1;
                            orgKabeHiroi.KATASHU_CD_MEN_2 = prmUdtKabeHiroiAll.KATASHU_CD_MEN_2;
                            orgKabeHiroi.TATEKIN_KBN = prmUdtKabeHiroiAll.TATEKIN_KBN;
                            orgKabeHiroi.SHUKIN_TEI_KBN_UE_SOTO = prmUdtKabeHiroiAll.SHUKIN_TEI_KBN_UE_SOTO;
                            orgKabeHiroi.SHUKIN_TEI_LEN_UE_SOTO = prmUdtKabeHiroiAll.SHUKIN_TEI_LEN_UE_SOTO;
                            orgKabeHiroi.SHUKIN_TEI_KBN_UE_UCHI = prmUdtKabeHiroiAll.SHUKIN_TEI_KBN_UE_UCHI;
                            orgKabeHiroi.SHUKIN_TEI_LEN_UE_UCHI = prmUdtKabeHiroiAll.SHUKIN_TEI_LEN_UE_UCHI;
                            orgKabeHiroi.SHUKIN_TEI_KBN_SHITA_SOTO = prmUdtKabeHiroiAll.SHUKIN_TEI_KBN_SHITA_SOTO;
                            orgKabeHiroi.SHUKIN_TEI_LEN_SHITA_SOTO = prmUdtKabeHiroiAll.SHUKIN_TEI_LEN_SHITA_SOTO;
                            orgKabeHiroi.SHUKIN_TEI_KBN_SHITA_UCHI = prmUdtKabeHiroiAll.SHUKIN_TEI_KBN_SHITA_UCHI;
                            orgKabeHiroi.SHUKIN_TEI_LEN_SHITA_UCHI = prmUdtKabeHiroiAll.SHUKIN_TEI_LEN_SHITA_UCHI;
                            orgKabeHiroi.SHUKIN_TEI_KBN_HIDARI_SOTO = prmUdtKabeHiroiAll.SHUKIN_TEI_KBN_HIDARI_SOTO;
                            orgKabeHiroi.SHUKIN_TEI_LEN_HIDARI_SOTO = prmUdtKabeHiroiAll.SHUKIN_TEI_LEN_HIDARI_SOTO;
                            orgKabeHiroi.SHUKIN_TEI_KBN_HIDARI_UCHI = prmUdtKabeHiroiAll.SHUKIN_TEI_KBN_HIDARI_UCHI;
                            orgKabeHiroi.SHUKIN_TEI_LEN_HIDARI_UCHI = prmUdtKabeHiroiAll.SHUKIN_TEI_LEN_HIDARI_UCHI;
                            orgKabeHiroi.SHUKIN_TEI_KBN_MIGI_SOTO = prmUdtKabeHiroiAll.SHUKIN_TEI_KBN_MIGI_SOTO;
                            orgKabeHiroi.SHUKIN_TEI_LEN_MIGI_SOTO = prmUdtKabeHiroiAll.SHUKIN_TEI_LEN_MIGI_SOTO;
                            orgKabeHiroi.SHUKIN_TEI_KBN_MIGI_UCHI = prmUdtKabeHiroiAll.SHUKIN_TEI_KBN_MIGI_UCHI;
                            orgKabeHiroi.SHUKIN_TEI_LEN_MIGI_UCHI = prmUdtKabeHiroiAll.SHUKIN_TEI_LEN_MIGI_UCHI;
                            orgKabeHiroi.CORNER_KASHO = prmUdtKabeHiroiAll.CORNER_KASHO;
                            orgKabeHiroi.YUKA_HOKYO_CALC_SHIJI_UE = prmUdtKabeHiroiAll.YUKA_HOKYO_CALC_SHIJI_UE;
                            orgKabeHiroi.YUKA_HOKYO_CALC_SHIJI_SHITA = prmUdtKabeHiroiAll.YUKA_HOKYO_CALC_SHIJI_SHITA;
                            orgKabeHiroi.SLIT_TTJIKU_HOKYO_KASHO = prmUdtKabeHiroiAll.SLIT_TTJIKU_HOKYO_KASHO;
                            orgKabeHiroi.SLIT_YKJIKU_HOKYO_KASHO = prmUdtKabeHiroiAll.SLIT_YKJIKU_HOKYO_KASHO;
                            orgKabeHiroi.SLIT_HOKYO_CALC_SHIJI_HIDARI = prmUdtKabeHiroiAll.SLIT_HOKYO_CALC_SHIJI_HIDARI;
                            orgKabeHiroi.SLIT_HOKYO_CALC_SHIJI_MIGI = prmUdtKabeHiroiAll.SLIT_HOKYO_CALC_SHIJI_MIGI;
                            orgKabeHiroi.SLIT_HOKYO_CALC_SHIJI_SHITA = prmUdtKabeHiroiAll.SLIT_HOKYO_CALC_SHIJI_SHITA;
                            orgKabeHiroi.SLIT_NAIGAI_SHIJI = prmUdtKabeHiroiAll.SLIT_NAIGAI_SHIJI;
                            orgKabeHiroi.SLIT_AUTO_CALC_SHIJI_HIDARI = prmUdtKabeHiroiAll.SLIT_AUTO_CALC_SHIJI_HIDARI;
                            orgKabeHiroi.SLIT_LEN_HIDARI = prmUdtKabeHiroiAll.SLIT_LEN_HIDARI;
                            orgKabeHiroi.SLIT_ATSU_HIDARI = prmUdtKabeHiroiAll.SLIT_ATSU_HIDARI;
                            orgKabeHiroi.SLIT_AUTO_CALC_SHIJI_MIGI = prmUdtKabeHiroiAll.SLIT_AUTO_CALC_SHIJI_MIGI;
                            orgKabeHiroi.SLIT_LEN_MIGI = prmUdtKabeHiroiAll.SLIT_LEN_MIGI;
                            orgKabeHiroi.SLIT_ATSU_MIGI = prmUdtKabeHiroiAll.SLIT_ATSU_MIGI;
                            orgKabeHiroi.SLIT_AUTO_CALC_SHIJI_SHITA = prmUdtKabeHiroiAll.SLIT_AUTO_CALC_SHIJI_SHITA;
                            orgKabeHiroi.SLIT_LEN_SHITA = prmUdtKabeHiroiAll.SLIT_LEN_SHITA;
                            orgKabeHiroi.SLIT_ATSU_SHITA = prmUdtKabeHiroiAll.SLIT_ATSU_SHITA;
                            orgKabeHiroi.KAIKO_MAWARI_SLIT_LEN_SUICHOKU = prmUdtKabeHiroiAll.KAIKO_MAWARI_SLIT_LEN_SUICHOKU;
                            orgKabeHiroi.KAIKO_MAWARI_SLIT_ATSU_SUICHOKU = prmUdtKabeHiroiAll.KAIKO_MAWARI_SLIT_ATSU_SUICHOKU;
                            orgKabeHiroi.KAIKO_MAWARI_SLIT_LEN_SUIHEI = prmUdtKabeHiroiAll.KAIKO_MAWARI_SLIT_LEN_SUIHEI;
                            orgKabeHiroi.KAIKO_MAWARI_SLIT_ATSU_SUIHEI = prmUdtKabeHiroiAll.KAIKO_MAWARI_SLIT_ATSU_SUIHEI;
                            orgKabeHiroi.JOIN_MASHI_ATSU_UE = prmUdtKabeHiroiAll.JOIN_MASHI_ATSU_UE;
                            orgKabeHiroi.JOIN_MASHI_ATSU_SHITA = prmUdtKabeHiroiAll.JOIN_MASHI_ATSU_SHITA;
                            orgKabeHiroi.JOIN_MASHI_ATSU_HIDARI = prmUdtKabeHiroiAll.JOIN_MASHI_ATSU_HIDARI;
                            orgKabeHiroi.JOIN_MASHI_ATSU_MIGI = prmUdtKabeHiroiAll.JOIN_MASHI_ATSU_MIGI;
                            orgKabeHiroi.YOSETSU_KASHO_TATE = prmUdtKabeHiroiAll.YOSETSU_KASHO_TATE;
                            orgKabeHiroi.YOSETSU_KASHO_YOKO = prmUdtKabeHiroiAll.YOSETSU_KASHO_YOKO;
                            orgKabeHiroi.JOIN_KUTAI_KBN_CD_UE = prmUdtKabeHiroiAll.JOIN_KUTAI_KBN_CD_UE;
                            orgKabeHiroi.JOIN_KUTAI_KBN_CD_HIDARI = prmUdtKabeHiroiAll.JOIN_KUTAI_KBN_CD_HIDARI;
                            orgKabeHiroi.JOIN_KUTAI_KBN_CD_MIGI = prmUdtKabeHiroiAll.JOIN_KUTAI_KBN_CD_MIGI;
                            orgKabeHiroi.JOIN_WAKU_SHUBETSU_CD_UE = prmUdtKabeHiroiAll.JOIN_WAKU_SHUBETSU_CD_UE;
                            orgKabeHiroi.JOIN_WAKU_SHUBETSU_CD_HIDARI = prmUdtKabeHiroiAll.JOIN_WAKU_SHUBETSU_CD_HIDARI;
                            orgKabeHiroi.JOIN_WAKU_SHUBETSU_CD_MIGI = prmUdtKabeHiroiAll.JOIN_WAKU_SHUBETSU_CD_MIGI;
                            orgKabeHiroi.KOSHO_BUN_TAKASA = prmUdtKabeHiroiAll.KOSHO_BUN_TAKASA;
                            orgKabeHiroi.ID = prmUdtKabeHiroiAll.ID;
                            orgKabeHiroi.MEMO = prmUdtKabeHiroiAll.MEMO_H;
                            orgKabeHiroi.SEQ = prmUdtKabeHiroiAll.SEQ_H;

                            // No flag is set here because the flags are not read again for this
                            // row.
                            udtKabeHiroiList.Add(orgKabeHiroi);
                        }
                    }
                    else
                    {
                        // An opening row is dropped when all of these are null. KAIKO_FUGO is not
                        // in this list and is not copied anywhere, so a row whose only value is
                        // KAIKO_FUGO is skipped here.
                        if (prmUdtKabeHiroiAll.TATEGU_KIGO == null &&
                            prmUdtKabeHiroiAll.TATEGU_ICHI_TYPE == null &&
                            prmUdtKabeHiroiAll.UCHI_SUNPO == null &&
                            prmUdtKabeHiroiAll.KAIDAKA == null &&
                            prmUdtKabeHiroiAll.KASHO == null &&
                            prmUdtKabeHiroiAll.YOSETSU_KASHO_TATE == null &&
                            prmUdtKabeHiroiAll.YOSETSU_KASHO_YOKO == null &&
                            prmUdtKabeHiroiAll.WIRE_CD_1 == null &&
                            prmUdtKabeHiroiAll.WIRE_KASHO_1 == null &&
                            prmUdtKabeHiroiAll.WIRE_CD_2 == null &&
                            prmUdtKabeHiroiAll.WIRE_KASHO_2 == null)
                        {
                            continue;
                        }

                        // A new opening object is created for each row, since the previous opening
                        // is already in the list.
                        orgKabeTategu = new UdtKabeTategu();
                        orgKabeTategu.TORI_KEY = orgKabeToriInfo.TORI_KEY;
                        orgKabeTategu.HIROI_KEY = orgKabeHiroi.HIROI_KEY;
                        // The opening key counts across all lines and parents, like the line key.
                        orgKabeTategu.KABE_TATEGU_KAIKO_KEY = ++tateguForChk;
                        orgKabeTategu.HYOJI_JUN = tateguForChk;
                        // 2024/09/19 add
                        orgKabeTategu.INPUT_KBN = prm.InputInf;
                        // Openings share the line's _H color column, but their memo comes from
                        // MEMO_K.
                        orgKabeTategu.ROW_COLOR = prmUdtKabeHiroiAll.ROW_COLOR_H;

                        orgKabeTategu.TATEGU_KIGO = prmUdtKabeHiroiAll.TATEGU_KIGO;
                        orgKabeTategu.TATEGU_ICHI_TYPE = prmUdtKabeHiroiAll.TATEGU_ICHI_TYPE;
                        // The shared grid fields are renamed for openings: KASHO becomes
                        // TATEGU_KASHO, UCHI_SUNPO becomes KAIKO_HABA and KAIDAKA becomes
                        // KAIKO_TAKASA.
                        orgKabeTategu.TATEGU_KASHO = prmUdtKabeHiroiAll.KASHO;
                        orgKabeTategu.KAIKO_HABA = prmUdtKabeHiroiAll.UCHI_SUNPO;
                        orgKabeTategu.KAIKO_TAKASA = prmUdtKabeHiroiAll.KAIDAKA;
                        orgKabeTategu.WIRE_CD_1 = prmUdtKabeHiroiAll.WIRE_CD_1;
                        orgKabeTategu.WIRE_KASHO_1 = prmUdtKabeHiroiAll.WIRE_KASHO_1;
                        orgKabeTategu.WIRE_CD_2 = prmUdtKabeHiroiAll.WIRE_CD_2;
                        orgKabeTategu.WIRE_KASHO_2 = prmUdtKabeHiroiAll.WIRE_KASHO_2;
                        orgKabeTategu.YOSETSU_KASHO_TATE = prmUdtKabeHiroiAll.YOSETSU_KASHO_TATE;
                        orgKabeTategu.YOSETSU_KASHO_YOKO = prmUdtKabeHiroiAll.YOSETSU_KASHO_YOKO;
                        orgKabeTategu.MEMO = prmUdtKabeHiroiAll.MEMO_K;
                        // SEQ is read from SEQ_H, the same column the line uses.
                        orgKabeTategu.SEQ = prmUdtKabeHiroiAll.SEQ_H;

                        // When this same row also created a line, the shared fields were already
                        // stored on that line, so they are cleared on the opening to keep each
                        // value in one place. Example: a row with JOIN_KIGO_UE, TATEGU_KIGO and
                        // UCHI_SUNPO=1200 gives a new line with UCHI_SUNPO 1200 and an opening
                        // whose KAIKO_HABA is null.
                        if (H_Add_Flg)
                        {
                            orgKabeTategu.TATEGU_KASHO = null;
                            orgKabeTategu.KAIKO_HABA = null;
                            orgKabeTategu.KAIKO_TAKASA = null;
                            orgKabeTategu.YOSETSU_KASHO_TATE = null;
                            orgKabeTategu.YOSETSU_KASHO_YOKO = null;
                        }

                        // Openings are added in grid order, so their keys and HYOJI_JUN values run
                        // upward through the list.
                        udtKabeTateguList.Add(orgKabeTategu);
                    }
                }

                // 2024/09/05 修正
                // 2024/09/09 修正
                if (udtKabeToriInfoList.Count == 1 &&
                    udtKabeHiroiList.Count == 1 &&
                    udtKabeTateguList.Count == 0 &&
                    (udtKabeToriInfoList.First().ROW_COLOR == null || udtKabeToriInfoList.First().ROW_COLOR == -1) &&
                    (udtKabeHiroiList.First().ROW_COLOR == null || udtKabeHiroiList.First().ROW_COLOR == -1) &&
                    udtKabeToriInfoList.First().KUTAI_KBN_CD == null &&
                    udtKabeToriInfoList.First().BUI_MOJI == null &&
                    udtKabeToriInfoList.First().KIGO == null &&
                    udtKabeToriInfoList.First().KAI_CD_S == null &&
                    udtKabeToriInfoList.First().KAI_CD_E == null &&
                    udtKabeToriInfoList.First().TORI_NM == null &&
                    udtKabeToriInfoList.First().SHUKEI_KAI_CD == null &&
                    udtKabeToriInfoList.First().MEMO == null &&
                    udtKabeToriInfoList.First().SEQ == null &&
                    udtKabeHiroiList.First().UCHI_SUNPO == null &&
                    udtKabeHiroiList.First().KAIDAKA == null &&
                    udtKabeHiroiList.First().JOIN_BUI_MOJI_UE == null &&
                    udtKabeHiroiList.First().JOIN_KIGO_UE == null &&
                    udtKabeHiroiList.First().JOIN_SUNPO_UE == null &&
                    udtKabeHiroiList.First().JOIN_BUI_MOJI_SHITA == null &&
                    udtKabeHiroiList.First().JOIN_KIGO_SHITA == null &&
                    udtKabeHiroiList.First().JOIN_SUNPO_SHITA == null &&
                    udtKabeHiroiList.First().JOIN_BUI_MOJI_HIDARI == null &&
                    udtKabeHiroiList.First().JOIN_KIGO_HIDARI == null &&
                    udtKabeHiroiList.First().JOIN_SUNPO_HIDARI == null &&
                    udtKabeHiroiList.First().JOIN_BUI_MOJI_MIGI == null &&
                    udtKabeHiroiList.First().JOIN_KIGO_MIGI == null &&
                    udtKabeHiroiList.First().JOIN_SUNPO_MIGI == null &&
                    udtKabeHiroiList.First().KASHO == null &&
                    udtKabeHiroiList.First().KATASHU_CD_MEN_1 == null &&
                    udtKabeHiroiList.First().KATASHU_CD_MEN_2 == null &&
                    udtKabeHiroiList.First().TATEKIN_KBN == null &&
                    udtKabeHiroiList.First().SHUKIN_TEI_KBN_UE_SOTO == null &&
                    udtKabeHiroiList.First().SHUKIN_TEI_LEN_UE_SOTO == null &&
                    udtKabeHiroiList.First().SHUKIN_TEI_KBN_UE_UCHI == null &&
                    udtKabeHiroiList.First().SHUKIN_TEI_LEN_UE_UCHI == null &&
                    udtKabeHiroiList.First().SHUKIN_TEI_KBN_SHITA_SOTO == null &&
                    udtKabeHiroiList.First().SHUKIN_TEI_LEN_SHITA_SOTO == null &&
                    udtKabeHiroiList.First().SHUKIN_TEI_KBN_SHITA_UCHI == null &&
                    udtKabeHiroiList.First().SHUKIN_TEI_LEN_SHITA_UCHI == null &&
                    udtKabeHiroiList.First().SHUKIN_TEI_KBN_HIDARI_SOTO == null &&
                    udtKabeHiroiList.First().SHUKIN_TEI_LEN_HIDARI_SOTO == null &&
                    udtKabeHiroiList.First().SHUKIN_TEI_KBN_HIDARI_UCHI == null &&
                    udtKabeHiroiList.First().SHUKIN_TEI_LEN_HIDARI_UCHI == null &&
                    udtKabeHiroiList.First().SHUKIN_TEI_KBN_MIGI_SOTO == null &&
                    udtKabeHiroiList.First().SHUKIN_TEI_LEN_MIGI_SOTO == null &&
                    udtKabeHiroiList.First().SHUKIN_TEI_KBN_MIGI_UCHI == null &&
                    udtKabeHiroiList.First().SHUKIN_TEI_LEN_MIGI_UCHI == null &&
                    udtKabeHiroiList.First().CORNER_KASHO == null &&
                    udtKabeHiroiList.First().YUKA_HOKYO_CALC_SHIJI_UE == null &&
                    udtKabeHiroiList.First().YUKA_HOKYO_CALC_SHIJI_SHITA == null &&
                    udtKabeHiroiList.First().SLIT_TTJIKU_HOKYO_KASHO == null &&
                    udtKabeHiroiList.First().SLIT_YKJIKU_HOKYO_KASHO == null &&
                    udtKabeHiroiList.First().SLIT_HOKYO_CALC_SHIJI_HIDARI == null &&
                    udtKabeHiroiList.First().SLIT_HOKYO_CALC_SHIJI_MIGI == null &&
                    udtKabeHiroiList.First().SLIT_HOKYO_CALC_SHIJI_SHITA == null &&
                    udtKabeHiroiList.First().SLIT_NAIGAI_SHIJI == null &&
                    udtKabeHiroiList.First().SLIT_AUTO_CALC_SHIJI_HIDARI == null &&
                    udtKabeHiroiList.First().SLIT_LEN_HIDARI == null &&
                    udtKabeHiroiList.First().SLIT_ATSU_HIDARI == null &&
                    udtKabeHiroiList.First().SLIT_AUTO_CALC_SHIJI_MIGI == null &&
                    udtKabeHiroiList.First().SLIT_LEN_MIGI == null &&
                    udtKabeHiroiList.First().SLIT_ATSU_MIGI == null &&
                    udtKabeHiroiList.First().SLIT_AUTO_CALC_SHIJI_SHITA == null &&
                    udtKabeHiroiList.First().SLIT_LEN_SHITA == null &&
                    udtKabeHiroiList.First().SLIT_ATSU_SHITA == null &&
                    udtKabeHiroiList.First().KAIKO_MAWARI_SLIT_LEN_SUICHOKU == null &&
                    udtKabeHiroiList.First().KAIKO_MAWARI_SLIT_ATSU_SUICHOKU == null &&
                    udtKabeHiroiList.First().KAIKO_MAWARI_SLIT_LEN_SUIHEI == null &&
                    udtKabeHiroiList.First().KAIKO_MAWARI_SLIT_ATSU_SUIHEI == null &&
                    udtKabeHiroiList.First().JOIN_MASHI_ATSU_UE == null &&
                    udtKabeHiroiList.First().JOIN_MASHI_ATSU_SHITA == null &&
                    udtKabeHiroiList.First().JOIN_MASHI_ATSU_HIDARI == null &&
                    udtKabeHiroiList.First().JOIN_MASHI_ATSU_MIGI == null &&
                    udtKabeHiroiList.First().YOSETSU_KASHO_YOKO == null &&
                    udtKabeHiroiList.First().YOSETSU_KASHO_TATE == null &&
                    udtKabeHiroiList.First().JOIN_KUTAI_KBN_CD_UE == null &&
                    udtKabeHiroiList.First().JOIN_KUTAI_KBN_CD_HIDARI == null &&
                    udtKabeHiroiList.First().JOIN_KUTAI_KBN_CD_MIGI == null &&
                    udtKabeHiroiList.First().JOIN_WAKU_SHUBETSU_CD_UE == null &&
                    udtKabeHiroiList.First().JOIN_WAKU_SHUBETSU_CD_HIDARI == null &&
                    udtKabeHiroiList.First().JOIN_WAKU_SHUBETSU_CD_MIGI == null &&
                    udtKabeHiroiList.First().KOSHO_BUN_TAKASA == null &&
                    udtKabeHiroiList.First().ID == null &&
                    udtKabeHiroiList.First().MEMO == null)
                {
                    // This branch is reached when the whole grid reduced to one parent and one
                    // line with no content beyond the generated keys, INPUT_KBN, and a ROW_COLOR
                    // of null or -1. A grid of a single blank row produces exactly that, because
                    // the first row always creates both records. Both lists are emptied so the
                    // procedure receives empty tables instead of a blank parent and line pair.
                    udtKabeToriInfoList = new List<UdtKabeToriInfo>();
                    udtKabeHiroiList = new List<UdtKabeHiroi>();
                }

                // This is the only database call of the method. It runs after all grouping is
                // done, so an exception during grouping means the procedure is never reached.
                using (var access = getDataBaseAccess(
                    typeof(ProcedureConstant.WriteKabeDataAll).Name,
                    prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName,
                    prm.DBConnection.Password,
                    prm.SelectedBuken.BUKEN_NM))
                {
                    // INPUT_KBN is passed as a separate Char scalar in addition to being stamped
                    // on every row.
                    access.SetParam("INPUT_KBN", SqlDbType.Char, prm.InputInf);
                    // An empty grid (zero rows) reaches this point with all three lists empty,
                    // because the blank-grid check requires a count of exactly one.
                    access.SetParam("UdtKabeToriInfo", SqlDbType.Structured, DataObjectUtility.List2DataTable(udtKabeToriInfoList));
                    access.SetParam("UdtKabeHiroi", SqlDbType.Structured, DataObjectUtility.List2DataTable(udtKabeHiroiList));
                    access.SetParam("UdtKabeTategu", SqlDbType.Structured, DataObjectUtility.List2DataTable(udtKabeTateguList));
                    // Any exception thrown during execution goes to the catch below and yields NG.
                    access.ExecProcedure();

                    SqlServerConstant.RETURN_VALUE resultReturnValue = access.ReturnValue;

                    // Only a ReturnValue of OK counts as success; any other value gives NG. Unlike
                    // WriteKabeData, there is no read-back, so prm returns without the regenerated
                    // keys.
                    if (resultReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        // O輸処理エラー！
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }
            catch
            {
                // Any exception ends here with NG, including a NullReferenceException from a null
                // prm.KabeHiroiAll in the foreach; the exception object itself is discarded.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            #endregion
            // The returned prm is the request as received; the lists built above are not copied
            // back into it.
            return returnResponse(prm);
        }

        /// <summary>
        /// 壁鳥瞰図/壁拾い出し/見積テーブル（全取引先分）の取得処理を行う
        /// </summary>
        /// <param name="prm">クライアント引数データ</param>
        /// <returns>サーバ取得データ</returns>
        public WsKabeToriHiroiTategu ReadKabeDataAll(WsKabeToriHiroiTategu prm)
        {
            #region データベース処理

            // This method reads the flat grid form (UdtKabeHiroiAll) instead of separate parent
            // and line sets, together with the openings.
            IEnumerable<UdtKabeHiroiAll> retHiroi = null;
            IEnumerable<UdtKabeTategu> retTategu = null;

            try
            {
                // Two independent reads run in parallel, each writing only its own local.
                var tasks = new Task[2];

                tasks[0] = Task.Factory.StartNew(() =>
                {
                    // The grid rows are selected by property name and prm.InputInf, the same
                    // values the write methods use.
                    retHiroi = Utility.ExecReadProcedureUtility.ExecReadKabeHiroiAll(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.InputInf);

                });
                tasks[1] = Task.Factory.StartNew(() =>
                {
                    retTategu = Utility.ExecReadProcedureUtility.ExecReadKabeTategu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.InputInf);
                });

                // A fault in either task makes WaitAll throw, which is caught below as NG. The
                // join must come before the locals are read.
                Task.WaitAll(tasks);

                // Only retHiroi decides the status; retTategu is assigned whatever it holds, null
                // included.
                if (retHiroi != null)
                {
                    // prm.KabeHiroiAll and prm.KabeTategu are replaced, and the other lists in prm
                    // are left as sent.
                    prm.KabeHiroiAll = retHiroi;
                    prm.KabeTategu = retTategu;

                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch
            {
                // As in the write method, the caught exception is discarded and only NG is
                // reported.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            #endregion

            // Each path has set a status before prm is handed to returnResponse.
            return returnResponse(prm);
        }
        #endregion
    }
}
