/*
 * Keeps per-property screen locks: CheckHaita reads every lock row held on the selected property,
 * asks getHaitaData whether one of them conflicts with the requested function, and inserts a row
 * for the caller only when nothing is recorded; ClearHaita deletes the caller's row. Reads go
 * through the ReadBukenHaita procedure and writes through WriteBukenHaita, which takes a one-row
 * structured parameter plus an UPDATE_CD of "I" (insert) or "D" (delete). getHaitaData holds the
 * conflict rule: a row with the same function conflicts, except for two snapshot functions, and
 * otherwise a table decides which held functions block which requested ones. Reference-mode
 * connections skip the database entirely and report OK. Each public method records OK or NG
 * through setStatus before calling returnResponse, and exceptions become NG instead of reaching
 * the client.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_COMMON_LIB.Constant;
using K_RC_SERVER_LIB.Constant.Procedure;
using SYMETEC_SERVER_LIB.DataBase;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER.Base;

namespace K_RC_SERVER
{
    /// <summary>
    /// 物件処理メニュー機能(WebService)
    /// </summary>
    public class B020_BukenShoriMenu : KRcServiceBase, IB020_BukenShoriMenu
    {
        #region  端末排他チェック

        /// <summary>
        /// 端末排他チェック
        /// </summary> 
        /// <param name="prm">WebService入力パラメータ</param>
        /// <returns>WebServiceレスポンス</returns>
        public WsHaitaStatus CheckHaita(WsHaitaCheckInf prm)
        {
            // 物件情報レスポンス
            WsHaitaStatus response = new WsHaitaStatus();
            // HaitaStatsus is created before any branch so that later steps can assign its fields
            // without null checks, and so that the reference-mode return, the NG paths and the
            // exception path all hand back a non-null status object whose fields stay null where
            // nothing was copied.
            response.HaitaStatsus = new UdtBukenHaita();

            // 排他利用のiniファイル設定チェック
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // In reference mode no lock is read or written; the caller gets OK with an empty
                // HaitaStatsus, which looks the same in the response as a successful
                // self-registration further down.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                return returnResponse(response);
            }

            IEnumerable<UdtBukenHaita> bukenHaitaList = null;
            // The try spans the read, the conflict search and the insert, so any exception
            // (including Enum.Parse in getHaitaData rejecting a FUNCTION_ID that is not a
            // FUNC_DISP_ID name) ends as NG and the response is still returned instead of the call
            // throwing.
            try
            {
                // The procedure is selected by the nested type's name, and the connection uses the
                // caller-supplied instance, user and password together with the selected
                // property's BUKEN_NM; no SetParam call precedes this read.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.ReadBukenHaita).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM, null))
                {
                    // Each row is one held lock with LOGIN_ID, USER_NM, FUNCTION_ID and
                    // FUNCTION_NM; FUNCTION_ID holds a FUNC_DISP_ID member name as a string, which
                    // is why it is compared with ToString() here and parsed back with Enum.Parse
                    // in getHaitaData.
                    bukenHaitaList = dba.ExecProcedure<UdtBukenHaita>();

                    //実行結果チェック
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.OK)
                    {
                        // A failed read stops here: no conflict search and no insert are done, and
                        // the response goes back empty with NG.
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                    else
                    {
                        // 宅建業者排他情報を取得
                        UdtBukenHaita takkenHaitaData = bukenHaitaList.Where(x => x.FUNCTION_ID == RcCommonConstant.FUNC_DISP_ID.TAKKEN_MAIN.ToString()).FirstOrDefault();
                        // A TAKKEN_MAIN holder is copied in first, whatever function is being
                        // requested, and its LOGIN_ID is not copied. Because this makes
                        // FUNCTION_ID non-null, the caller's own row is never inserted while any
                        // TAKKEN_MAIN lock exists, even for a requested function that
                        // getHaitaData's table leaves in its default branch and for which no
                        // conflict is found.
                        if (takkenHaitaData != null)
                        {
                            response.HaitaStatsus.USER_NM = takkenHaitaData.USER_NM;
                            response.HaitaStatsus.FUNCTION_ID = takkenHaitaData.FUNCTION_ID;
                            response.HaitaStatsus.FUNCTION_NM = takkenHaitaData.FUNCTION_NM;
                        }

                        // 利用中の排他情報を取得
                        UdtBukenHaita haitaData = getHaitaData(prm, bukenHaitaList);
                        // A conflicting row from getHaitaData overwrites the TAKKEN_MAIN values
                        // field by field and also supplies LOGIN_ID, so when both exist the
                        // response describes the conflicting row. No comparison with the caller's
                        // LOGIN_ID is made anywhere, so a row the same user wrote earlier is
                        // reported like anyone else's.
                        if (haitaData != null)
                        {
                            response.HaitaStatsus.LOGIN_ID = haitaData.LOGIN_ID;
                            response.HaitaStatsus.USER_NM = haitaData.USER_NM;
                            response.HaitaStatsus.FUNCTION_NM = haitaData.FUNCTION_NM;
                            response.HaitaStatsus.FUNCTION_ID = haitaData.FUNCTION_ID;
                        }

                        // 排他がない場合、自分自身を設定する
                        if (response.HaitaStatsus.FUNCTION_ID == null)
                        {
                            // Reached only when neither lookup put a FUNCTION_ID into the
                            // response. The new lock row is built from the caller's SelectUserInfo
                            // and the requested FunctionID and FunctionName; it is not copied into
                            // the response, so the returned fields stay null after a successful
                            // insert.
                            UdtBukenHaita bukenHaita = new UdtBukenHaita()
                            {
                                LOGIN_ID = prm.SelectUserInfo.LOGIN_ID,
                                USER_NM = prm.SelectUserInfo.USER_NM,
                                FUNCTION_ID = prm.FunctionID,
                                FUNCTION_NM = prm.FunctionName
                            };

                            // WriteBukenHaita takes a structured (table-valued) parameter, so even
                            // a single lock row is wrapped in a list and turned into a DataTable.
                            List<UdtBukenHaita> haitaList = new List<UdtBukenHaita> { bukenHaita };

                            // 排他情報を登録
                            using (DataBaseAccess dbaWrite = getDataBaseAccess(typeof(ProcedureConstant.WriteBukenHaita).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM, null))
                            {
                                // The parameter name "UdtBukenHaita" and SqlDbType.Structured have
                                // to agree with the procedure's table-type parameter; ClearHaita
                                // passes the same name and type for its delete.
                                dbaWrite.SetParam("UdtBukenHaita", SqlDbType.Structured, DataObjectUtility.List2DataTable(haitaList));
                                // "I" selects insertion in WriteBukenHaita; ClearHaita calls the
                                // same procedure with "D" to remove the row.
                                dbaWrite.SetParam("UPDATE_CD", SqlDbType.Char, "I");

                                // Nothing is read back from the insert; success is judged only
                                // from ReturnValue below.
                                dbaWrite.ExecProcedure();

                                //実行結果チェック
                                if (dbaWrite.ReturnValue != SqlServerConstant.RETURN_VALUE.OK)
                                {
                                    // A failed insert is reported as NG even though the read
                                    // succeeded; the response fields are still empty in this case.
                                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                                }
                                else
                                {
                                    // OK with a null FUNCTION_ID in the response means the caller
                                    // now holds the lock.
                                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                                }
                            }
                        }
                        else
                        {
                            // A conflicting or TAKKEN_MAIN lock was found: the call itself still
                            // reports OK and writes no row, and only the populated HaitaStatsus
                            // tells the caller that the function is taken. So OK alone does not
                            // mean the lock was granted; a null FUNCTION_ID in the response marks
                            // the granted case.
                            setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                        }
                    }
                }
            }
            catch
            {
                // Every exception becomes NG without being rethrown. Fields already copied stay in
                // the response; for example, if the TAKKEN_MAIN values were copied and
                // getHaitaData then throws on an unparseable FUNCTION_ID, the caller receives NG
                // with those TAKKEN_MAIN values filled in.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // All paths except reference mode end here, after exactly one setStatus call has
            // recorded the outcome.
            return returnResponse(response);
        }

        /// <summary>
        /// 物件排他情報取得処理
        /// </summary>
        /// <param name="taisho">検索対象</param>
        /// <param name="bukenHaitaList">物件排他情報リスト</param>
        /// <returns>物件排他情報</returns>
        private UdtBukenHaita getHaitaData(WsHaitaCheckInf taisho, IEnumerable<UdtBukenHaita> bukenHaitaList)
        {
            // A null list means no conflict. An empty list also ends with null, but only after
            // Enum.Parse on the requested FunctionID below, which still throws if that value is
            // not parseable.
            if (bukenHaitaList == null)
            {
                return null;
            }

            // First rule: a row whose FUNCTION_ID string equals the requested one is a conflict.
            // C# string equality is ordinal and case-sensitive, and only the first such row in
            // list order is taken.
            UdtBukenHaita match = bukenHaitaList.Where(x => x.FUNCTION_ID == taisho.FunctionID).FirstOrDefault();
            // SNAP_ROKKI_MENU and SNAP_SAKUSEI skip the first rule and go on to the table.
            // SNAP_SAKUSEI's inner list does not contain SNAP_SAKUSEI, so several users can hold
            // it at once. SNAP_ROKKI_MENU's inner list does contain itself, so a second holder is
            // still found, though possibly after some other matching row that comes earlier in the
            // list.
            if (match != null && match.FUNCTION_ID != RcCommonConstant.FUNC_DISP_ID.SNAP_ROKKI_MENU.ToString() && match.FUNCTION_ID != RcCommonConstant.FUNC_DISP_ID.SNAP_SAKUSEI.ToString())
            {
                return match;
            }

            // 複数ヒットを許可している場合データを返す
            // 引数IDから画面クラスを取得
            RcCommonConstant.FUNC_DISP_ID kamokuID = (K_RC_COMMON_LIB.Constant.RcCommonConstant.FUNC_DISP_ID)Enum.Parse(typeof(K_RC_COMMON_LIB.Constant.RcCommonConstant.FUNC_DISP_ID), taisho.FunctionID);

            // kamokuID above comes from Enum.Parse, which is case-sensitive, throws on a null or
            // unknown name, and also accepts numeric strings, even ones outside the defined
            // members. Any throw is caught in CheckHaita and becomes NG. returnHaitaData stays
            // null unless a row matches in the loop.
            UdtBukenHaita returnHaitaData = null;

            // Rows are scanned in the order the read returned them. The first row whose function
            // appears in the requested function's inner list is taken, so when several rows
            // conflict, which one is reported depends on that order.
            foreach (UdtBukenHaita haitaData in bukenHaitaList)
            {
                // Each held FUNCTION_ID is parsed the same way. A row that cannot be parsed aborts
                // the whole check if it comes before the first match, but it is never reached once
                // a match has ended the loop.
                RcCommonConstant.FUNC_DISP_ID data = (K_RC_COMMON_LIB.Constant.RcCommonConstant.FUNC_DISP_ID)Enum.Parse(typeof(K_RC_COMMON_LIB.Constant.RcCommonConstant.FUNC_DISP_ID), haitaData.FUNCTION_ID);

                // The outer switch is the requested function and the inner switch is the function
                // held by the row. The lists are not mirrored. For example, a SHOSAI_MENU request
                // is blocked by a CHOSA_MENU holder, but a CHOSA_MENU request is not blocked by a
                // SHOSAI_MENU holder, so the result depends on which user arrived first. When you
                // edit a pair, check both directions.
                switch (kamokuID)
                {
                    // A TOP_MENU request is blocked by almost everything: every SHOSAI, SHORUI and
                    // CHOSA menu or screen, the three TAKKEN functions, SHOSAI_SETTEI,
                    // SNAP_INSATSU, PRINT_SETTEI and SYSTEM_SETTEI. It is not blocked by
                    // SNAP_ROKKI_MENU, SNAP_ICHIRAN or SNAP_SAKUSEI.
                    case RcCommonConstant.FUNC_DISP_ID.TOP_MENU:
                        switch (data)
                        {
                            case RcCommonConstant.FUNC_DISP_ID.TOP_MENU:
                            case RcCommonConstant.FUNC_DISP_ID.SHOSAI_MENU:
                            case RcCommonConstant.FUNC_DISP_ID.SHOSAI_01:
                            case RcCommonConstant.FUNC_DISP_ID.SHOSAI_02:
                            case RcCommonConstant.FUNC_DISP_ID.SHOSAI_03:
                            case RcCommonConstant.FUNC_DISP_ID.SHOSAI_04:
                            case RcCommonConstant.FUNC_DISP_ID.SHOSAI_05:
                            case RcCommonConstant.FUNC_DISP_ID.SHOSAI_06:
                            case RcCommonConstant.FUNC_DISP_ID.SHOSAI_07:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_01:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_02:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_03:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_04:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_05:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_06:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_07:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_08:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_09:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_10:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_11:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_12:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_13:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_14:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_MENU:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_MENU:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_01:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_02:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_03:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_04:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_05:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_06:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_07:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_08:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_09:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_10:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_11:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_12:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_13:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_14:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_15:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_16:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_17:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_18:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_19:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_20:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_21:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_22:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_23:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_24:
                            case RcCommonConstant.FUNC_DISP_ID.TAKKEN_MAIN:
                            case RcCommonConstant.FUNC_DISP_ID.SHOSAI_SETTEI:
                            case RcCommonConstant.FUNC_DISP_ID.SNAP_INSATSU:
                            case RcCommonConstant.FUNC_DISP_ID.TAKKEN_SHOSAI:
                            case RcCommonConstant.FUNC_DISP_ID.TAKKEN_INSATSU:
                            case RcCommonConstant.FUNC_DISP_ID.PRINT_SETTEI:
                            case RcCommonConstant.FUNC_DISP_ID.SYSTEM_SETTEI:
                                // The inner break leaves only the inner switch, and the break
                                // after it leaves only the outer switch; the foreach is left by
                                // the check after the switch.
                                returnHaitaData = haitaData;
                                break;
                            default:
                                break;
                        }
                        break;

                    // PRINT_SETTEI and SYSTEM_SETTEI use TOP_MENU's list plus SNAP_ROKKI_MENU, so
                    // these two also block each other and themselves.
                    case RcCommonConstant.FUNC_DISP_ID.PRINT_SETTEI:
                    case RcCommonConstant.FUNC_DISP_ID.SYSTEM_SETTEI:
                        switch (data)
                        {
                            case RcCommonConstant.FUNC_DISP_ID.TOP_MENU:
                            case RcCommonConstant.FUNC_DISP_ID.SHOSAI_MENU:
                            case RcCommonConstant.FUNC_DISP_ID.SHOSAI_01:
                            case RcCommonConstant.FUNC_DISP_ID.SHOSAI_02:
                            case RcCommonConstant.FUNC_DISP_ID.SHOSAI_03:
                            case RcCommonConstant.FUNC_DISP_ID.SHOSAI_04:
                            case RcCommonConstant.FUNC_DISP_ID.SHOSAI_05:
                            case RcCommonConstant.FUNC_DISP_ID.SHOSAI_06:
                            case RcCommonConstant.FUNC_DISP_ID.SHOSAI_07:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_01:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_02:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_03:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_04:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_05:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_06:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_07:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_08:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_09:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_10:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_11:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_12:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_13:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_14:
                            case RcCommonConstant.FUNC_DISP_ID.SNAP_ROKKI_MENU:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_MENU:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_MENU:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_01:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_02:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_03:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_04:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_05:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_06:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_07:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_08:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_09:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_10:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_11:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_12:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_13:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_14:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_15:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_16:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_17:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_18:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_19:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_20:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_21:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_22:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_23:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_24:
                            case RcCommonConstant.FUNC_DISP_ID.TAKKEN_MAIN:
                            case RcCommonConstant.FUNC_DISP_ID.SHOSAI_SETTEI:
                            case RcCommonConstant.FUNC_DISP_ID.SNAP_INSATSU:
                            case RcCommonConstant.FUNC_DISP_ID.TAKKEN_SHOSAI:
                            case RcCommonConstant.FUNC_DISP_ID.TAKKEN_INSATSU:
                            case RcCommonConstant.FUNC_DISP_ID.PRINT_SETTEI:
                            case RcCommonConstant.FUNC_DISP_ID.SYSTEM_SETTEI:
                                returnHaitaData = haitaData;
                                break;
                            default:
                                break;
                        }
                        break;

                    // A SHOSAI_MENU request is blocked by the other menus, the TAKKEN functions,
                    // SHOSAI_SETTEI, PRINT_SETTEI and SYSTEM_SETTEI. It is not blocked by its own
                    // SHOSAI_01 to SHOSAI_07 screens, so it can be granted while other users hold
                    // those screens.
                    case RcCommonConstant.FUNC_DISP_ID.SHOSAI_MENU:
                        switch (data)
                        {
                            case RcCommonConstant.FUNC_DISP_ID.TOP_MENU:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_MENU:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_MENU:
                            case RcCommonConstant.FUNC_DISP_ID.TAKKEN_MAIN:
                            case RcCommonConstant.FUNC_DISP_ID.SHOSAI_SETTEI:
                            case RcCommonConstant.FUNC_DISP_ID.TAKKEN_SHOSAI:
                            case RcCommonConstant.FUNC_DISP_ID.TAKKEN_INSATSU:
                            case RcCommonConstant.FUNC_DISP_ID.PRINT_SETTEI:
                            case RcCommonConstant.FUNC_DISP_ID.SYSTEM_SETTEI:
                                returnHaitaData = haitaData;
                                break;
                            default:
                                break;
                        }
                        break;

                    // SHOSAI_01 to SHOSAI_07 use SHOSAI_MENU's list without SHOSAI_SETTEI. Neither
                    // SHOSAI_MENU nor a different SHOSAI screen blocks them; an identical SHOSAI
                    // screen is caught only by the first rule. A SHOSAI_SETTEI request, by
                    // contrast, is blocked by these screens.
                    case RcCommonConstant.FUNC_DISP_ID.SHOSAI_01:
                    case RcCommonConstant.FUNC_DISP_ID.SHOSAI_02:
                    case RcCommonConstant.FUNC_DISP_ID.SHOSAI_03:
                    case RcCommonConstant.FUNC_DISP_ID.SHOSAI_04:
                    case RcCommonConstant.FUNC_DISP_ID.SHOSAI_05:
                    case RcCommonConstant.FUNC_DISP_ID.SHOSAI_06:
                    case RcCommonConstant.FUNC_DISP_ID.SHOSAI_07:
                        switch (data)
                        {
                            case RcCommonConstant.FUNC_DISP_ID.TOP_MENU:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_MENU:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_MENU:
                            case RcCommonConstant.FUNC_DISP_ID.TAKKEN_MAIN:
                            case RcCommonConstant.FUNC_DISP_ID.TAKKEN_SHOSAI:
                            case RcCommonConstant.FUNC_DISP_ID.TAKKEN_INSATSU:
                            case RcCommonConstant.FUNC_DISP_ID.PRINT_SETTEI:
                            case RcCommonConstant.FUNC_DISP_ID.SYSTEM_SETTEI:
                                returnHaitaData = haitaData;
                                break;
                            default:
                                break;
                        }
                        break;

                    // SHORUI_01 to SHORUI_14 are blocked by TOP_MENU, SHORUI_MENU, the TAKKEN
                    // functions, PRINT_SETTEI and SYSTEM_SETTEI. Unlike the SHOSAI screens, they
                    // are not blocked by CHOSA_MENU.
                    case RcCommonConstant.FUNC_DISP_ID.SHORUI_01:
                    case RcCommonConstant.FUNC_DISP_ID.SHORUI_02:
                    case RcCommonConstant.FUNC_DISP_ID.SHORUI_03:
                    case RcCommonConstant.FUNC_DISP_ID.SHORUI_04:
                    case RcCommonConstant.FUNC_DISP_ID.SHORUI_05:
                    case RcCommonConstant.FUNC_DISP_ID.SHORUI_06:
                    case RcCommonConstant.FUNC_DISP_ID.SHORUI_07:
                    case RcCommonConstant.FUNC_DISP_ID.SHORUI_08:
                    case RcCommonConstant.FUNC_DISP_ID.SHORUI_09:
                    case RcCommonConstant.FUNC_DISP_ID.SHORUI_10:
                    case RcCommonConstant.FUNC_DISP_ID.SHORUI_11:
                    case RcCommonConstant.FUNC_DISP_ID.SHORUI_12:
                    case RcCommonConstant.FUNC_DISP_ID.SHORUI_13:
                    case RcCommonConstant.FUNC_DISP_ID.SHORUI_14:
                        switch (data)
                        {
                            case RcCommonConstant.FUNC_DISP_ID.TOP_MENU:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_MENU:
                            case RcCommonConstant.FUNC_DISP_ID.TAKKEN_MAIN:
                            case RcCommonConstant.FUNC_DISP_ID.TAKKEN_SHOSAI:
                            case RcCommonConstant.FUNC_DISP_ID.TAKKEN_INSATSU:
                            case RcCommonConstant.FUNC_DISP_ID.PRINT_SETTEI:
                            case RcCommonConstant.FUNC_DISP_ID.SYSTEM_SETTEI:
                                returnHaitaData = haitaData;
                                break;
                            default:
                                break;
                        }
                        break;

                    // A CHOSA_MENU request is blocked by every CHOSA_01 to CHOSA_24 screen as well
                    // as by TOP_MENU, SHORUI_MENU, the TAKKEN functions and the two settings, but
                    // not by SHOSAI_MENU. This is the reverse of SHOSAI_MENU, which ignores its
                    // own screens.
                    case RcCommonConstant.FUNC_DISP_ID.CHOSA_MENU:
                        switch (data)
                        {
                            case RcCommonConstant.FUNC_DISP_ID.TOP_MENU:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_MENU:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_01:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_02:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_03:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_04:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_05:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_06:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_07:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_08:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_09:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_10:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_11:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_12:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_13:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_14:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_15:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_16:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_17:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_18:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_19:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_20:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_21:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_22:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_23:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_24:
                            case RcCommonConstant.FUNC_DISP_ID.TAKKEN_MAIN:
                            case RcCommonConstant.FUNC_DISP_ID.TAKKEN_SHOSAI:
                            case RcCommonConstant.FUNC_DISP_ID.TAKKEN_INSATSU:
                            case RcCommonConstant.FUNC_DISP_ID.PRINT_SETTEI:
                            case RcCommonConstant.FUNC_DISP_ID.SYSTEM_SETTEI:
                                returnHaitaData = haitaData;
                                break;
                            default:
                                break;
                        }
                        break;

                    // A SHORUI_MENU request is blocked by its SHORUI_01 to SHORUI_14 screens,
                    // CHOSA_MENU, TOP_MENU, the TAKKEN functions and the two settings, but not by
                    // SHOSAI_MENU.
                    case RcCommonConstant.FUNC_DISP_ID.SHORUI_MENU:
                        switch (data)
                        {
                            case RcCommonConstant.FUNC_DISP_ID.TOP_MENU:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_01:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_02:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_03:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_04:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_05:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_06:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_07:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_08:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_09:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_10:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_11:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_12:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_13:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_14:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_MENU:
                            case RcCommonConstant.FUNC_DISP_ID.TAKKEN_MAIN:
                            case RcCommonConstant.FUNC_DISP_ID.TAKKEN_SHOSAI:
                            case RcCommonConstant.FUNC_DISP_ID.TAKKEN_INSATSU:
                            case RcCommonConstant.FUNC_DISP_ID.PRINT_SETTEI:
                            case RcCommonConstant.FUNC_DISP_ID.SYSTEM_SETTEI:
                                returnHaitaData = haitaData;
                                break;
                            default:
                                break;
                        }
                        break;

                    // Listing SNAP_ROKKI_MENU in its own inner list is what still blocks a second
                    // SNAP_ROKKI_MENU holder after the first rule skipped it. TOP_MENU appears
                    // here, but a TOP_MENU request does not list SNAP_ROKKI_MENU.
                    case RcCommonConstant.FUNC_DISP_ID.SNAP_ROKKI_MENU:
                        switch (data)
                        {
                            case RcCommonConstant.FUNC_DISP_ID.TOP_MENU:
                            case RcCommonConstant.FUNC_DISP_ID.SNAP_ROKKI_MENU:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_MENU:
                            case RcCommonConstant.FUNC_DISP_ID.TAKKEN_MAIN:
                            case RcCommonConstant.FUNC_DISP_ID.TAKKEN_SHOSAI:
                            case RcCommonConstant.FUNC_DISP_ID.TAKKEN_INSATSU:
                            case RcCommonConstant.FUNC_DISP_ID.PRINT_SETTEI:
                            case RcCommonConstant.FUNC_DISP_ID.SYSTEM_SETTEI:
                                returnHaitaData = haitaData;
                                break;
                            default:
                                break;
                        }
                        break;

                    // CHOSA_01 to CHOSA_24 are blocked by TOP_MENU, CHOSA_MENU, the TAKKEN
                    // functions and the two settings. A CHOSA_MENU request lists SHORUI_MENU, but
                    // these screens do not.
                    case RcCommonConstant.FUNC_DISP_ID.CHOSA_01:
                    case RcCommonConstant.FUNC_DISP_ID.CHOSA_02:
                    case RcCommonConstant.FUNC_DISP_ID.CHOSA_03:
                    case RcCommonConstant.FUNC_DISP_ID.CHOSA_04:
                    case RcCommonConstant.FUNC_DISP_ID.CHOSA_05:
                    case RcCommonConstant.FUNC_DISP_ID.CHOSA_06:
                    case RcCommonConstant.FUNC_DISP_ID.CHOSA_07:
                    case RcCommonConstant.FUNC_DISP_ID.CHOSA_08:
                    case RcCommonConstant.FUNC_DISP_ID.CHOSA_09:
                    case RcCommonConstant.FUNC_DISP_ID.CHOSA_10:
                    case RcCommonConstant.FUNC_DISP_ID.CHOSA_11:
                    case RcCommonConstant.FUNC_DISP_ID.CHOSA_12:
                    case RcCommonConstant.FUNC_DISP_ID.CHOSA_13:
                    case RcCommonConstant.FUNC_DISP_ID.CHOSA_14:
                    case RcCommonConstant.FUNC_DISP_ID.CHOSA_15:
                    case RcCommonConstant.FUNC_DISP_ID.CHOSA_16:
                    case RcCommonConstant.FUNC_DISP_ID.CHOSA_17:
                    case RcCommonConstant.FUNC_DISP_ID.CHOSA_18:
                    case RcCommonConstant.FUNC_DISP_ID.CHOSA_19:
                    case RcCommonConstant.FUNC_DISP_ID.CHOSA_20:
                    case RcCommonConstant.FUNC_DISP_ID.CHOSA_21:
                    case RcCommonConstant.FUNC_DISP_ID.CHOSA_22:
                    case RcCommonConstant.FUNC_DISP_ID.CHOSA_23:
                    case RcCommonConstant.FUNC_DISP_ID.CHOSA_24:
                        switch (data)
                        {
                            case RcCommonConstant.FUNC_DISP_ID.TOP_MENU:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_MENU:
                            case RcCommonConstant.FUNC_DISP_ID.TAKKEN_MAIN:
                            case RcCommonConstant.FUNC_DISP_ID.TAKKEN_SHOSAI:
                            case RcCommonConstant.FUNC_DISP_ID.TAKKEN_INSATSU:
                            case RcCommonConstant.FUNC_DISP_ID.PRINT_SETTEI:
                            case RcCommonConstant.FUNC_DISP_ID.SYSTEM_SETTEI:
                                returnHaitaData = haitaData;
                                break;
                            default:
                                break;
                        }
                        break;

                    // The three TAKKEN functions have the widest list: PRINT_SETTEI's list plus
                    // SNAP_ICHIRAN. Of the named functions, only SNAP_SAKUSEI is missing, so a
                    // TAKKEN request is granted beside a SNAP_SAKUSEI holder, while a SNAP_SAKUSEI
                    // request is blocked by a TAKKEN holder.
                    case RcCommonConstant.FUNC_DISP_ID.TAKKEN_MAIN:
                    case RcCommonConstant.FUNC_DISP_ID.TAKKEN_SHOSAI:
                    case RcCommonConstant.FUNC_DISP_ID.TAKKEN_INSATSU:
                        switch (data)
                        {
                            case RcCommonConstant.FUNC_DISP_ID.TOP_MENU:
                            case RcCommonConstant.FUNC_DISP_ID.SHOSAI_MENU:
                            case RcCommonConstant.FUNC_DISP_ID.SHOSAI_01:
                            case RcCommonConstant.FUNC_DISP_ID.SHOSAI_02:
                            case RcCommonConstant.FUNC_DISP_ID.SHOSAI_03:
                            case RcCommonConstant.FUNC_DISP_ID.SHOSAI_04:
                            case RcCommonConstant.FUNC_DISP_ID.SHOSAI_05:
                            case RcCommonConstant.FUNC_DISP_ID.SHOSAI_06:
                            case RcCommonConstant.FUNC_DISP_ID.SHOSAI_07:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_01:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_02:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_03:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_04:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_05:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_06:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_07:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_08:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_09:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_10:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_11:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_12:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_13:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_14:
                            case RcCommonConstant.FUNC_DISP_ID.SNAP_ROKKI_MENU:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_MENU:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_MENU:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_01:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_02:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_03:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_04:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_05:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_06:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_07:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_08:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_09:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_10:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_11:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_12:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_13:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_14:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_15:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_16:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_17:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_18:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_19:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_20:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_21:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_22:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_23:
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_24:
                            case RcCommonConstant.FUNC_DISP_ID.TAKKEN_MAIN:
                            case RcCommonConstant.FUNC_DISP_ID.SHOSAI_SETTEI:
                            case RcCommonConstant.FUNC_DISP_ID.SNAP_ICHIRAN:
                            case RcCommonConstant.FUNC_DISP_ID.SNAP_INSATSU:
                            case RcCommonConstant.FUNC_DISP_ID.TAKKEN_SHOSAI:
                            case RcCommonConstant.FUNC_DISP_ID.TAKKEN_INSATSU:
                            case RcCommonConstant.FUNC_DISP_ID.PRINT_SETTEI:
                            case RcCommonConstant.FUNC_DISP_ID.SYSTEM_SETTEI:
                                returnHaitaData = haitaData;
                                break;
                            default:
                                break;
                        }
                        break;

                    // A SHOSAI_SETTEI request is blocked by TOP_MENU, SHOSAI_MENU, the SHOSAI
                    // screens and the TAKKEN functions. It is not blocked by PRINT_SETTEI or
                    // SYSTEM_SETTEI, even though both of those list SHOSAI_SETTEI.
                    case RcCommonConstant.FUNC_DISP_ID.SHOSAI_SETTEI:
                        switch (data)
                        {
                            case RcCommonConstant.FUNC_DISP_ID.TOP_MENU:
                            case RcCommonConstant.FUNC_DISP_ID.SHOSAI_MENU:
                            case RcCommonConstant.FUNC_DISP_ID.SHOSAI_01:
                            case RcCommonConstant.FUNC_DISP_ID.SHOSAI_02:
                            case RcCommonConstant.FUNC_DISP_ID.SHOSAI_03:
                            case RcCommonConstant.FUNC_DISP_ID.SHOSAI_04:
                            case RcCommonConstant.FUNC_DISP_ID.SHOSAI_05:
                            case RcCommonConstant.FUNC_DISP_ID.SHOSAI_06:
                            case RcCommonConstant.FUNC_DISP_ID.SHOSAI_07:
                            case RcCommonConstant.FUNC_DISP_ID.TAKKEN_MAIN:
                            case RcCommonConstant.FUNC_DISP_ID.TAKKEN_SHOSAI:
                            case RcCommonConstant.FUNC_DISP_ID.TAKKEN_INSATSU:
                                returnHaitaData = haitaData;
                                break;
                            default:
                                break;
                        }
                        break;

                    // The snapshot functions are blocked by CHOSA_MENU, SHORUI_MENU, SHOSAI_SETTEI
                    // and the TAKKEN functions. They are not blocked by TOP_MENU, the settings or
                    // any snapshot function, so SNAP_ICHIRAN and SNAP_INSATSU conflict with an
                    // identical holder only through the first rule.
                    case RcCommonConstant.FUNC_DISP_ID.SNAP_ICHIRAN:
                    case RcCommonConstant.FUNC_DISP_ID.SNAP_INSATSU:
                    case RcCommonConstant.FUNC_DISP_ID.SNAP_SAKUSEI:
                        switch (data)
                        {
                            case RcCommonConstant.FUNC_DISP_ID.CHOSA_MENU:
                            case RcCommonConstant.FUNC_DISP_ID.SHORUI_MENU:
                            case RcCommonConstant.FUNC_DISP_ID.TAKKEN_MAIN:
                            case RcCommonConstant.FUNC_DISP_ID.SHOSAI_SETTEI:
                            case RcCommonConstant.FUNC_DISP_ID.TAKKEN_SHOSAI:
                            case RcCommonConstant.FUNC_DISP_ID.TAKKEN_INSATSU:
                                returnHaitaData = haitaData;
                                break;
                            default:
                                break;
                        }
                        break;

                    // A requested value not named in the outer switch, including a numeric string
                    // that parsed to an undefined member, matches no row here, so only the first
                    // rule can report a conflict for it.
                    default:
                        break;
                }

                // This check is what ends the foreach once a conflict is found. Without it, each
                // later match would overwrite returnHaitaData, and the last conflicting row would
                // be reported instead of the first.
                if (returnHaitaData != null)
                {
                    break;
                }
            }
            // Null means neither the same-function rule nor the table found a conflict, which is
            // what lets CheckHaita insert the caller's row.
            return returnHaitaData;
        }

        /// <summary>
        /// 端末排他情報削除処理
        /// </summary> 
        /// <param name="prm">WebService入力パラメータ</param>
        public void ClearHaita(WsHaitaCheckInf prm)
        {
            // 排他利用のiniファイル設定チェック
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // As in CheckHaita, reference mode touches no lock row and simply reports OK.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                // The method returns void, so returnResponse is called with no response object, on
                // this path as on the normal one.
                returnResponse();
                return;
            }

            // The delete row carries only the caller's LOGIN_ID and the FunctionID being released;
            // USER_NM and FUNCTION_NM stay unset, unlike the row CheckHaita inserts. It is built
            // before the try, so an exception while reading SelectUserInfo is not caught by the
            // catch below.
            UdtBukenHaita bukenHaita = new UdtBukenHaita()
            {
                LOGIN_ID = prm.SelectUserInfo.LOGIN_ID,
                FUNCTION_ID = prm.FunctionID
            };
            // Wrapped in a list for the same structured-parameter reason as the insert in
            // CheckHaita.
            List<UdtBukenHaita> haitaList = new List<UdtBukenHaita> { bukenHaita };

            // The try covers opening the connection, setting the parameters and running the
            // procedure, so a failure in any of them is reported as NG.
            try
            {
                // 排他情報を削除
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteBukenHaita).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM, null))
                {
                    // Same parameter name and structured type as the insert, so both operations
                    // send the same table shape to WriteBukenHaita.
                    dba.SetParam("UdtBukenHaita", SqlDbType.Structured, DataObjectUtility.List2DataTable(haitaList));
                    // "D" selects deletion in WriteBukenHaita, the counterpart of the "I" used
                    // when CheckHaita takes the lock.
                    dba.SetParam("UPDATE_CD", SqlDbType.Char, "D");

                    // Nothing is read back from the delete; the result is judged only from
                    // ReturnValue.
                    dba.ExecProcedure();

                    //実行結果チェック
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.OK)
                    {
                        // A non-OK return value from the delete is reported as NG.
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                }
            }
            catch
            {
                // Any exception becomes NG and is not rethrown, so a failed release reaches the
                // client only as a status.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            // Every path outside reference mode reaches this single returnResponse call, with the
            // status already set by exactly one of the branches above.
            returnResponse();
        }

        #endregion
    }
}
