/*
 * Serves a list screen of records keyed by DOKOJI_KEY within the selected BUKEN_NM as a WCF
 * service: each operation reads or writes through stored procedures, sets a status code with
 * setStatus, and returns the result through returnResponse. A client locks a record with
 * DokojiHaitaWrite and releases it with DokojiExclusionClear. Both call WriteDokojiHaita with
 * opposite parameter patterns. Delete, update and copy first re-read the target row and refuse
 * with FAIL2 when its USER_NM is filled in. The write operations report OK without touching the
 * database when the connection is in reference mode, and every exception is swallowed into an NG
 * status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.DataBase;
using SYMETEC_SERVER_LIB.Constant;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER_LIB.Constant.Procedure;
using K_RC_SERVER.Base;
using K_RC_SERVER.Utility;

namespace K_RC_SERVER
{
    // メモ: ここでサービス クラス名を変更する場合は、Web.config ファイルで "P010_DokojiIchiran" への参照も更新します。
    public class P010_DokojiIchiran : KRcServiceBase, IP010_DokojiIchiran
    {
        #region 画面初期化
        /// <summary>
        /// 撮影工事一覧データ取得
        /// </summary>
        public WsDokojiIchiran ReadDokojiIchiran(RcWsBase prm)
        {
            // Created before the try so that a response object exists even when a read throws.
            WsDokojiIchiran result = new WsDokojiIchiran();
            try
            {
                // Uses the read overload without a DOKOJI_KEY, so the rows are selected by
                // BUKEN_NM alone. If the read returns null, the List constructor throws
                // ArgumentNullException and the catch below reports NG.
                result.IchiranData = new List<UdtDokojiIchiran>(

                                    ExecReadProcedureUtility.ExecReadDokojiIchiran(this,
                                                                                   prm.DBConnection,
                                                                                   prm.SelectedBuken.BUKEN_NM)
                                   );
                // The second list is read in the same call for the client, but its contents play
                // no part in the status decision.
                result.KutaiKbnNmList = new List<UdtKutaiKbnNm>
                                        (
                                            ExecReadProcedureUtility.ExecReadKutaiKbnNm(this,
                                                                                        prm.DBConnection,
                                                                                        prm.SelectedBuken.BUKEN_NM)
                                        );

                if (result.IchiranData != null)
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.OK);
                }
                else
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.NG);
                }
            }
            catch
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.NG);
            }

            // The result goes back even on NG, so the client always gets a response object and
            // reads the outcome from the status.
            return returnResponse(result);
        }
        #endregion
        #region ボタン押下行ロッククリア
        /// <summary>
        /// 撮影工事一覧 ロッククリアボタン押下時ロジック
        /// </summary>
        public WsDokojiIchiran DokojiExclusionClear(WsIntData prm)
        {
            // Stays empty in reference mode. Otherwise it is filled at the end with the rows read
            // for the key.
            WsDokojiIchiran result = new WsDokojiIchiran();
            //P000認証等も行っているので、参照削除中参照モードは判定しない
            //参照モードのみ判定する
            if (prm.DBConnection.IsReferenceModeServer)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.OK);
                return returnResponse(result);
            }
            // Set to true when the lock-release procedure returns something other than NORMAL,
            // which forces NG even if a later read looks unlocked.
            bool Check = false;
            try
            {
                // prm.data carries the DOKOJI_KEY of the row whose lock is to be cleared.
                IEnumerable<UdtDokojiIchiran> chkdokojiichiran =

                                ExecReadProcedureUtility.ExecReadDokojiIchiran(this,
                                                                               prm.DBConnection,
                                                                               prm.SelectedBuken.BUKEN_NM,
                                                                               prm.data);

                if (chkdokojiichiran != null && chkdokojiichiran.Count() > 0)
                {
                    // The release runs only when the first row has a LOGIN_ID holding it. A row
                    // with a null LOGIN_ID skips the write and is judged directly below.
                    if (chkdokojiichiran.First().LOGIN_ID != null)
                    {
                        // WriteDokojiHaita is called here with the current holder's LOGIN_ID and a
                        // null UPDATE_LOGIN_ID. DokojiHaitaWrite uses the mirror pattern: null
                        // LOGIN_ID and the caller's LOGIN_ID as UPDATE_LOGIN_ID.
                        using (DataBaseAccess writeLogic = getDataBaseAccess(typeof(ProcedureConstant.WriteDokojiHaita).Name,
                                                                             prm.DBConnection.InstanceName,
                                                                             prm.DBConnection.UserName,
                                                                             prm.DBConnection.Password,
                                                                             prm.SelectedBuken.BUKEN_NM, null))
                        {
                            writeLogic.SetParam("DOKOJI_KEY", System.Data.SqlDbType.Int, prm.data);
                            writeLogic.SetParam("LOGIN_ID", System.Data.SqlDbType.Int, chkdokojiichiran.First().LOGIN_ID);
                            writeLogic.SetParam("UPDATE_LOGIN_ID", System.Data.SqlDbType.Int, null);

                            //実行
                            writeLogic.ExecProcedure();

                            // Per the comment below, a non-NORMAL return means another session
                            // took the lock in the meantime.
                            if (writeLogic.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                            {
                                //排他さらわれた
                                Check = true;
                            }
                            else
                            {
                                // Re-reads after a successful release so the status check below
                                // judges the row as it is now.
                                chkdokojiichiran = ExecReadProcedureUtility.ExecReadDokojiIchiran(this,
                                                                               prm.DBConnection,
                                                                               prm.SelectedBuken.BUKEN_NM,
                                                                               prm.data);
                            }
                        }
                    }
                }

                if (chkdokojiichiran != null )
                {
                    // Example: the row is held by login 5 and the release succeeds. If the re-read
                    // shows LOGIN_ID null, the status is OK; if it still shows 5, NG. An empty row
                    // set makes First throw, and the catch reports NG.
                    if(chkdokojiichiran.First().LOGIN_ID == null && Check == false)
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.OK);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.NG);
                    }
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.NG);
                }

                // Returns the rows last read, either the original ones or the re-read ones. A null
                // read makes this constructor throw, which ends in NG.
                result.IchiranData = new List<UdtDokojiIchiran>(chkdokojiichiran);
            }
            catch
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.NG);
            }
            return returnResponse(result);
        }

        #endregion
        #region 入力ウィンドウ - 削除
        /// <summary>
        /// 入力ウィンドウ削除押下時ロジック
        /// </summary>
        public WsDokojiIchiran DeleteDokojiIchiran(WsDokojiIchiran prm)
        {
            // chkdata receives the USER_NM of the stored row. When it is non-null the row is
            // treated as being edited and nothing is deleted.
            string chkdata = null;;
            // Set to true when the delete procedure returns non-NORMAL, meaning the lock was taken
            // away.
            bool chkCancel = false;
            WsDokojiIchiran Result;
            UdtDokojiIchiran chkUdtDokojiIchiran = new UdtDokojiIchiran();
            // This runs before the try, so a null or empty prm.IchiranData throws out of the
            // method instead of becoming an NG status.
            chkUdtDokojiIchiran.DOKOJI_KEY = prm.IchiranData.First().DOKOJI_KEY;
            Result = new WsDokojiIchiran();
            Result.IchiranData = new List<UdtDokojiIchiran>();
            //P000認証等も行っているので、参照削除中参照モードは判定しない
            //参照モードのみ判定する
            if (prm.DBConnection.IsReferenceModeServer)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                return returnResponse(Result);
            }
            try
            {
                // Re-reads the target row on the server so the check is made against current data,
                // not what the client sent.
                IEnumerable<UdtDokojiIchiran> chkdokojiichiran = ExecReadProcedureUtility.ExecReadDokojiIchiran(this,
                                                                        prm.DBConnection,
                                                                        prm.SelectedBuken.BUKEN_NM,
                                                                        prm.IchiranData.First().DOKOJI_KEY);
                // With no rows found, chkdata stays null and the delete still proceeds.
                if (chkdokojiichiran != null && chkdokojiichiran.Count() > 0)
                {
                    chkdata = chkdokojiichiran.First().USER_NM;
                }
                // Only an unclaimed row is deleted.
                if (chkdata == null)
                {
                    using (DataBaseAccess writeLogic = getDataBaseAccess
                                                        (typeof(ProcedureConstant.WriteDokojiIchiran).Name,
                                                         prm.DBConnection.InstanceName,
                                                         prm.DBConnection.UserName,
                                                         prm.DBConnection.Password,
                                                         prm.SelectedBuken.BUKEN_NM))
                    {
                        // The table-valued parameter is built from the rows just read from the
                        // server, not from prm.IchiranData. UPDATE_CD "D" selects the delete
                        // branch of the shared WriteDokojiIchiran procedure.
                        writeLogic.SetParam("UdtDokojiIchiran", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(chkdokojiichiran));
                        writeLogic.SetParam("UPDATE_CD", System.Data.SqlDbType.Char, "D");
                        //実行
                        writeLogic.ExecProcedure();
                        // Non-NORMAL marks a cancelled delete. The status block below turns it
                        // into NG.
                        if (writeLogic.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                        {
                            //排他さらわれた
                            chkCancel = true;
                        }
                    }
                }
                // Three outcomes: OK when the row was free and deleted, FAIL2 when USER_NM blocked
                // it, NG when the procedure failed.
                if (chkdata == null && chkCancel == false)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.OK);
                }
                else if (chkdata != null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.FAIL2);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.NG);
                }
                // The response row carries only USER_NM, so on FAIL2 the client can show who holds
                // the record. On success that USER_NM is null.
                UdtDokojiIchiran udtlog = new UdtDokojiIchiran
                {
                    USER_NM = chkdata
                };
                Result.IchiranData.Add(udtlog);
            }
            catch
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.NG);
            }

            return returnResponse(Result);
        }

        #endregion
        #region 入力ウィンドウ - 複写登録
        /// <summary>
        /// Copies a record under a new name, guarded by the same USER_NM check as delete and
        /// rename.
        /// </summary>
        public WsDokojiIchiran InsertCopyDokojiIchiran(WsDokojiIchiran prm)
        {
            WsDokojiIchiran result = new WsDokojiIchiran();
            // Returned empty in reference mode or on failure, so the client finds no copied rows.
            result.IchiranData = new List<UdtDokojiIchiran>();
            //P000認証等も行っているので、参照削除中参照モードは判定しない
            //参照モードのみ判定する
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // Reference mode reports OK and copies nothing.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.OK);
                return returnResponse(result);
            }
            string chkdata = null;
            try
            {
                // The DOKOJI_KEY of the first client row names the source record to re-read and
                // copy.
                IEnumerable<UdtDokojiIchiran> chkdokojiichiran =
                                                          ExecReadProcedureUtility.ExecReadDokojiIchiran(this,
                                                                                                         prm.DBConnection,
                                                                                                         prm.SelectedBuken.BUKEN_NM,
                                                                                                         prm.IchiranData.First().DOKOJI_KEY);
                if (chkdokojiichiran != null && chkdokojiichiran.Count() > 0)
                {
                    chkdata = chkdokojiichiran.First().USER_NM;
                }
                // A non-null USER_NM on the stored row blocks the copy and leads to FAIL2 below.
                if (chkdata == null)
                {
                    using (DataBaseAccess writeLogic = getDataBaseAccess
                                                       (typeof(ProcedureConstant.WriteDokojiIchiranHiroiKamoku).Name,
                                                        prm.DBConnection.InstanceName,
                                                        prm.DBConnection.UserName,
                                                        prm.DBConnection.Password,
                                                        prm.SelectedBuken.BUKEN_NM))
                    {
                        // The source DOKOJI_KEY and the new name taken from the client's NM field
                        // are the only inputs. WriteDokojiIchiranHiroiKamoku returns the rows of
                        // the copy.
                        writeLogic.SetParam("DOKOJI_KEY", System.Data.SqlDbType.Int, prm.IchiranData.First().DOKOJI_KEY);
                        writeLogic.SetParam("DOKOJI_NM", System.Data.SqlDbType.NVarChar, prm.IchiranData.First().NM);
                        IEnumerable<UdtDokojiIchiran> copyData = writeLogic.ExecProcedure<UdtDokojiIchiran>();
                        // OK needs both a NORMAL return and at least one returned row. A NORMAL
                        // return with no rows still gives NG.
                        if (writeLogic.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                        {
                            if (copyData != null && copyData.Count() > 0)
                            {
                                result.IchiranData.AddRange(copyData);

                                this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.OK);
                            }
                            else
                            {
                                this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.NG);
                            }
                        }
                        else
                        {
                            this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.NG);
                        }
                    }
                }
                else
                {
                    //編集されています
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.FAIL2);
                    // Unlike delete and rename, the blocking USER_NM is returned in LogNm rather
                    // than as a list row.
                    result.LogNm = chkdata;
                }
            }
            catch
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.NG);
            }
            // The status set above tells the client which branch was taken. IchiranData holds rows
            // only on OK.
            return returnResponse(result);
        }


        #endregion
        #region 入力ウィンドウ - 新規登録
        /// <summary>
        /// 入力ウィンドウ登録押下時ロジック
        /// </summary>
        public WsDokojiIchiran InsertDokojiIchiran(WsDokojiIchiran prm)
        {
            // Stays empty in reference mode. It is replaced by null on write failure.
            WsDokojiIchiran result = new WsDokojiIchiran();
            result.IchiranData = new List<UdtDokojiIchiran>();
            //P000認証等も行っているので、参照削除中参照モードは判定しない
            //参照モードのみ判定する
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // Reference mode returns the empty result with OK and inserts nothing.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                return returnResponse(result);
            }
            UdtDokojiIchiran uKITA = new UdtDokojiIchiran();
            uKITA.NM = prm.IchiranData.First().NM;
            uKITA.LOGIN_ID = prm.SelectUserInfo.LOGIN_ID;
            try
            {
                IEnumerable<UdtDokojiIchiran> chkdokojiichiran =

                                ExecReadProcedureUtility.ExecReadDokojiIchiran(this,
                                                                               prm.DBConnection,
                                                                               prm.SelectedBuken.BUKEN_NM,
                                                                               prm.IchiranData.First().DOKOJI_KEY);
                // Unlike the other writes, insert has no USER_NM check. The client rows are sent
                // as given with UPDATE_CD "I" to the same WriteDokojiIchiran procedure that delete
                // and rename use.
                using (DataBaseAccess writeLogic = base.getDataBaseAccess(typeof(ProcedureConstant.WriteDokojiIchiran).Name,
                                                                 prm.DBConnection.InstanceName,
                                                                 prm.DBConnection.UserName,
                                                                 prm.DBConnection.Password,
                                                                 prm.SelectedBuken.BUKEN_NM, null))
                {
                    writeLogic.SetParam("UdtDokojiIchiran", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.IchiranData));
                    writeLogic.SetParam("UPDATE_CD", System.Data.SqlDbType.Char, "I");
                    IEnumerable<UdtDokojiIchiran> keyGETChk = writeLogic.ExecProcedure<UdtDokojiIchiran>();
                    // A non-NORMAL return, or a NORMAL return with no rows, hands null to
                    // returnResponse in place of the result object.
                    if (writeLogic.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        result = null;
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.NG);
                    }
                    else if (keyGETChk != null && keyGETChk.Count() > 0)
                    {
                        // On success the client gets the rows the procedure returns, not the rows
                        // it sent.
                        result.IchiranData.AddRange(keyGETChk);
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.OK);
                    }
                    else
                    {
                        result = null;
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.NG);
                    }
                }

            }
            catch
            {
                // If the exception occurs before the using block, result is still the empty object
                // created above.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.NG);
            }
            // Whatever result holds at this point is returned: rows on OK, null after a failed
            // write, or the empty object.
            return returnResponse(result);
        }



        #endregion
        #region 新規登録・複写登録・更新登録押下前
        /// <summary>
        /// 事前チェック
        /// </summary>
        public void DokojiCalcCheck(RcWsBase prm)
        {
            // The initial instance is replaced by the read result. If the read returns null, the
            // property access below throws and the catch reports NG.
            UdtVersion chkUdtVersion = new UdtVersion();
            try
            {
                // 原価算出区分取得
                chkUdtVersion = ExecReadProcedureUtility.ExecReadVersion(this,
                                                                         prm.DBConnection,
                                                                         prm.SelectedBuken.BUKEN_NM);

                // Only CHECK_KEISAN_KBN values 1 and 4 pass. For example, 4 gives OK and 2 gives
                // NG.
                if (chkUdtVersion.CHECK_KEISAN_KBN == 1 || chkUdtVersion.CHECK_KEISAN_KBN == 4)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.OK);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.NG);
                }
            }
            catch
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.NG);
            }
            // The method returns nothing, so the outcome reaches the client only through the
            // status that returnResponse handles.
            returnResponse();
        }

        #endregion
        #region 入力ウィンドウ - 名称変更更新登録
        /// <summary>
        /// Renames a record with UPDATE_CD "U". It shares the re-read and USER_NM guard with delete
        /// and copy.
        /// </summary>
        public WsDokojiIchiran UpdateNameDokojiIchiran(WsDokojiIchiran prm)
        {
            WsDokojiIchiran result = new WsDokojiIchiran();
            // Stays empty in reference mode and on failure. It carries the updated rows on OK, or
            // one USER_NM row on FAIL2.
            result.IchiranData = new List<UdtDokojiIchiran>();
            //P000認証等も行っているので、参照削除中参照モードは判定しない
            //参照モードのみ判定する
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // Reference mode reports OK and writes nothing.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                return returnResponse(result);
            }
            string chkdata = null;
            try
            {
                // Re-reads the stored row by the client's first DOKOJI_KEY. Its USER_NM decides
                // whether the rename may proceed.
                IEnumerable<UdtDokojiIchiran> chkdokojiichiran =
                                                          ExecReadProcedureUtility.ExecReadDokojiIchiran(this,
                                                                                                         prm.DBConnection,
                                                                                                         prm.SelectedBuken.BUKEN_NM,
                                                                                                         prm.IchiranData.First().DOKOJI_KEY);

                // When no row is found, chkdata stays null and the update is still attempted.
                if (chkdokojiichiran != null && chkdokojiichiran.Count() > 0)
                {
                    chkdata = chkdokojiichiran.First().USER_NM;
                }
                // Only an unclaimed row is renamed.
                if (chkdata == null)
                {
                    using (DataBaseAccess writeLogic = getDataBaseAccess
                                                       (typeof(ProcedureConstant.WriteDokojiIchiran).Name,
                                                        prm.DBConnection.InstanceName,
                                                        prm.DBConnection.UserName,
                                                        prm.DBConnection.Password,
                                                        prm.SelectedBuken.BUKEN_NM))
                    {
                        // Unlike delete, which sends the server-read rows, this sends the client's
                        // rows, so the new values come from prm.IchiranData.
                        writeLogic.SetParam("UdtDokojiIchiran", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.IchiranData));
                        writeLogic.SetParam("UPDATE_CD", System.Data.SqlDbType.Char, "U");
                        IEnumerable<UdtDokojiIchiran> keyGETChk = writeLogic.ExecProcedure<UdtDokojiIchiran>();
                        // A NORMAL return with no rows still counts as NG, matching insert.
                        if (writeLogic.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                        {
                            this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.NG);
                        }
                        else if (keyGETChk != null && keyGETChk.Count() > 0)
                        {
                            result.IchiranData.AddRange(keyGETChk);
                            this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.OK);
                        }
                        else
                        {
                            this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.NG);
                        }
                    }
                }
                else
                {
                    //編集されています
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.FAIL2);
                    // As in delete, a single row carrying only USER_NM tells the client who is
                    // editing.
                    UdtDokojiIchiran udtlog = new UdtDokojiIchiran
                    {
                        USER_NM = chkdata
                    };
                    result.IchiranData.Add(udtlog);
                }
            }
            catch
            {
                // An exception leaves IchiranData as the empty list created at the start.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.NG);
            }
            return returnResponse(result);
        }

        #endregion
        #region 排他ＯＫの場合は排他をかけて値を返す
        /// <summary>
        /// 引数のdokojikeyで排他テーブルを排他して
        /// 排他OKの場合は値をClient側に返す。
        /// </summary>
        public WsDokojiIchiran DokojiHaitaWrite(WsIntData prm)
        {
            // Result.IchiranData starts as null and is assigned only when the lock write returns
            // NORMAL with rows. The status checks below rely on that null.
            WsDokojiIchiran Result = new WsDokojiIchiran();
            if (prm.DBConnection.IsReferenceModeServer)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.OK);
                return returnResponse(Result);
            }
            // Set to true when the procedure fails or returns no rows. In both cases IchiranData
            // stays null.
            bool chkKG = false;
            try
            {
                using (DataBaseAccess writeLogic = getDataBaseAccess(typeof(ProcedureConstant.WriteDokojiHaita).Name,
                                                                     prm.DBConnection.InstanceName,
                                                                     prm.DBConnection.UserName,
                                                                     prm.DBConnection.Password,
                                                                     prm.SelectedBuken.BUKEN_NM, null))
                {
                    // Passes a null LOGIN_ID and the caller's LOGIN_ID as UPDATE_LOGIN_ID, the
                    // reverse of the release in DokojiExclusionClear.
                    writeLogic.SetParam("DOKOJI_KEY", System.Data.SqlDbType.Int, prm.data);
                    writeLogic.SetParam("LOGIN_ID", System.Data.SqlDbType.Int, null);
                    writeLogic.SetParam("UPDATE_LOGIN_ID", System.Data.SqlDbType.Int, prm.SelectUserInfo.LOGIN_ID);
                    // The procedure returns the row together with the USER_NM now holding it,
                    // which may be another user.
                    IEnumerable<UdtDokojiIchiran> Chk = writeLogic.ExecProcedure<UdtDokojiIchiran>();
                    if (writeLogic.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        chkKG = true;
                    }
                    else if (Chk != null && Chk.Count() > 0)
                    {
                        Result.IchiranData = new List<UdtDokojiIchiran>(Chk);
                    }
                    else
                    {
                        chkKG = true;
                    }
                    // Example: caller "A" gets a row with USER_NM "A", so the status is OK and the
                    // lock is A's. A row showing "B" gives FAIL2, and the row is still returned so
                    // the client can name B. No row or a failed call gives NG.
                    if (Result.IchiranData != null && Result.IchiranData.First().USER_NM == prm.SelectUserInfo.USER_NM && chkKG == false)
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.OK);
                    }
                    else if (Result.IchiranData != null && Result.IchiranData.First().USER_NM != prm.SelectUserInfo.USER_NM)
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.FAIL2);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.NG);
                    }
                }
            }
            catch
            {
                // An exception before or during the write still returns the result with
                // IchiranData null.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.NG);
            }
            // Rows are present for both OK and FAIL2, so the client must read the status to tell
            // its own lock from someone else's.
            return returnResponse(Result);
        }
        #endregion
    }
}
