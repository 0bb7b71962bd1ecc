/*
 * Serves the error-list screen. ReadErrorList fills the view model's ErrorList from a read
 * procedure keyed on the selected BUKEN_NM. WriteErrorList sends that list back to a stored
 * procedure as one structured table parameter. Both methods set only an OK or NG status and catch
 * every exception, so a failure shows up as NG rather than as a thrown error. Writes are skipped
 * with an OK status on a reference-mode connection.
 */
using System;
using System.Data;
using SYMETEC_SERVER_LIB.DataBase;

using K_RC_SERVER.Base;

using K_RC_COMMON_LIB.Constant;

using K_RC_COMMON_LIB.DataObject.ViewModel;

using SYMETEC_SERVER_LIB.Constant;

using K_RC_SERVER.Utility;

using SYMETEC_COMMON_LIB.Utility;

using K_RC_COMMON_LIB.DataObject.UserDataType;

using K_RC_SERVER_LIB.Constant.Procedure;

namespace K_RC_SERVER
{
    /// <summary>
    /// エラーリスト関連画面用のWCFサービスクラスです。
    /// </summary>
    public class N030_ErrorList : KRcServiceBase, IN030_ErrorList
    {
        /// <summary>
        /// エラーリスト情報を読み込みます。
        /// </summary>
        /// <param name="prm">エラーリスト用ビューモデル</param>
        /// <returns>エラーリスト用ビューモデル</returns>
        public VmErrorList ReadErrorList(VmErrorList prm)
        {
            try
            {
                // The read utility gets this service instance, the connection and BUKEN_NM, and
                // its result replaces whatever ErrorList the caller sent.
                prm.ErrorList = ExecReadProcedureUtility.ExecReadErrorList(this,
                                                                            prm.DBConnection,
                                                                            prm.SelectedBuken.BUKEN_NM);
                // Only a null result counts as failure; an empty but non-null list is still
                // reported as OK.
                if (prm.ErrorList != null)
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            return returnResponse(prm);
        }

        /// <summary>
        /// エラーリスト情報を保存します。
        /// </summary>
        /// <param name="prm">エラーリスト用ビューモデル</param>
        public void WriteErrorList(VmErrorList prm)
        {
            // A reference-mode connection must not write, so the method reports OK and returns
            // early without opening the database.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }
            bool bl_RetDs = false;    // 関数リターン用
            try
            {
                #region DB入力処理
                // The procedure name is the nested type's name, so renaming that type changes
                // which procedure runs. The using block disposes the access object even when an
                // exception escapes to the catch below.
                using (DataBaseAccess cmdDataAccess = getDataBaseAccess(
                                            typeof(ProcedureConstant.WriteErrorList).Name,
                                            prm.DBConnection.InstanceName,
                                            prm.DBConnection.UserName,
                                            prm.DBConnection.Password,
                                            prm.SelectedBuken.BUKEN_NM)) {

                    // パラメータを設定
                    cmdDataAccess.SetParam(
                        "UdtErrorList",
                            SqlDbType.Structured,
                            prm.ErrorList.List2DataTable());

                    // SQLの実行を行う。
                    cmdDataAccess.ExecProcedure();

                    // Any return value other than OK leads to NG, not only explicit error codes.
                    SqlServerConstant.RETURN_VALUE retInt = cmdDataAccess.ReturnValue;

                    if (retInt == SqlServerConstant.RETURN_VALUE.OK)
                    {
                        bl_RetDs = true;
                    }

                    // 戻り値判定
                    if (bl_RetDs)
                    {
                        // 正常終了
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        // 異常終了
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }

                    #endregion
                }
            }
            catch (Exception)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            // This is reached after success, after an NG return value and after a caught
            // exception, so a response is sent on each of those paths.
            returnResponse();
        }
    }
}
