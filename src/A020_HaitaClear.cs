/*
 * Clears distribution state for a user through stored procedures. It chooses between a general
 * clear and a per-property master clear by checking whether prm.BukenName is null. In reference
 * mode nothing runs and OK is returned. Any exception is turned into NG, and every path ends with
 * returnResponse.
 */
namespace K_RC_SERVER {
    public class A020_HaitaClear : K_RC_SERVER.Base.KRcServiceBase, IA020_HaitaClear {

        /// <summary>
        /// 配信状態クリアを行います
        /// 【引数】「配信状態クリア」データオブジェクト
        /// </summary>
        /// <param name="prm">「配信状態クリア」データオブジェクト</param>
        public void ClearHaita(K_RC_COMMON_LIB.DataObject.WebService.WsHaitaClear prm) {
            //閲覧モードならば処理never
            if (prm.DBConnection.IsReferenceModeServer) {
                // No procedure runs in reference mode, and the caller still sees OK.
                setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }
            try {
                // ------------------------------------------------------------
                // 処理区分が選択フォルダの場合
                // ------------------------------------------------------------
                if (prm.BukenName == null) {
                    // プロシージャ実行
                    bool r = true;
                    // The general clear runs ClearHaita on the DB_BASIC database with the
                    // processing category, user name and property number from the request.
                    using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ClearHaita).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, K_RC_SERVER.Properties.Settings.Default.DB_BASIC)) {

                        dba.SetParam("SHORI_KBN", System.Data.SqlDbType.Int, prm.ShoriKubun);
                        dba.SetParam("USER_NM", System.Data.SqlDbType.NVarChar, prm.UserName);
                        dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, prm.BukenNo);

                        dba.ExecProcedure();

                        if (dba.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                            r = false;
                        }
                    }
                    // inetの場合はタイムスタンプの上書き
                    if (isCloud) {
                        // In cloud mode the one-time pass for the requesting user is also written
                        // as an empty string. A failure here turns the overall result into NG even
                        // when the procedure succeeded.
                        bool r2 = writeOneTimePass(string.Empty, prm.UserName, prm.DBConnection);
                        if (!r2) {
                            r = false;
                        }
                    }
                    if (r) {
                        setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else {
                        //プロシージャ内でエラー発生
                        setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
                    // ------------------------------------------------------------
                    // 処理区分が物件の場合（個別マスタクリア）
                    // ------------------------------------------------------------
                else {
                    // プロシージャ実行 - 物件マスタバナシテーブルをdelete
                    using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.TruncateBukenHaita).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.BukenName)) {
                        // The accessor here is opened with prm.BukenName where the other calls
                        // pass DB_BASIC, so the truncate procedure runs against that property's
                        // database.
                        dba.ExecProcedure();
                        // The follow-up clear on the basic database runs only when the truncate
                        // returned OK. A failed truncate reports NG and skips it.
                        if (dba.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                            // 処理区分による分岐
                            if (prm.ShoriKubun == 3) {
                                // タイムスタンプテーブルクリアプロシージャ実行
                                using (SYMETEC_SERVER_LIB.DataBase.DataBaseAccess dba2 = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ClearHaita).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, K_RC_SERVER.Properties.Settings.Default.DB_BASIC)) {

                                    // Only category 3 also clears the timestamp data through
                                    // ClearHaita. Its parameters are the same as in the general
                                    // branch, and its result alone decides the final status.
                                    dba2.SetParam("SHORI_KBN", System.Data.SqlDbType.Int, prm.ShoriKubun);
                                    dba2.SetParam("USER_NM", System.Data.SqlDbType.NVarChar, prm.UserName);
                                    dba2.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, prm.BukenNo);

                                    dba2.ExecProcedure();

                                    if (dba2.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK) {
                                        setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                                    }
                                    else {
                                        setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                                    }
                                }
                            }
                            else {
                                // For any other category the successful truncate is the whole job,
                                // so OK is reported.
                                setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                            }
                        }
                        else {
                            //プロシージャ内でエラー発生
                            setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        }
                    }
                }
            }
            catch(System.Exception ) {
                // Exceptions from either branch, including errors raised while opening an
                // accessor, are reported as NG.
                setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            returnResponse();
        }
    }
}
