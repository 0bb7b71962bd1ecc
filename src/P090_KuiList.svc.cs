/*
 * Reads and writes the pile list for the selected buken. ReadKuiList fills KuilistData and the two
 * combo lists for rebar material and concrete strength. It stops with NG at the first of these
 * that comes back null, so a later list is left unloaded. WriteKuiList does nothing but report OK
 * in reference mode. Otherwise it sends KuilistData to the WriteKuiList procedure as one
 * table-valued parameter and reports OK only when the procedure's return value is OK.
 */
using System;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER.Utility;
using SYMETEC_COMMON_LIB.Utility;
using K_RC_SERVER_LIB.Constant.Procedure;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_SERVER_LIB.Constant;
using System.Collections.ObjectModel;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER
{
    /// <summary>
    /// P090_KuiList のサービスの実装
    /// </summary>
    public class P090_KuiList : Base.KRcServiceBase, IP090_KuiList
    {
        /// <summary>
        /// 杭リスト読込み
        /// </summary>
        /// <param name="prm">杭リストビューモデル</param>
        /// <returns>杭リストビューモデル</returns>
        public VmKuiListInf ReadKuiList(VmKuiListInf prm)
        {
            // Any exception from the three reads is caught below and reported as NG.
            try
            {
                //杭リストをDBから取得
                var kuiData = ExecReadProcedureUtility.ExecReadKuiList(
                    this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                // On a null pile list, prm is returned with its collections unchanged.
                if (kuiData == null)
                {
                    setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                    return returnResponse(prm);
                }
                // The result is wrapped in an ObservableCollection, which the view model's
                // property holds.
                prm.KuilistData = new ObservableCollection<UdtKuiList>(kuiData);
                
                //鉄筋材種コンボリスト
                prm.TekinZaisuComb = ComboBoxUtility.GetComboListTekinZaishu(
                    this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, false);
                // A null combo list ends the read here, leaving the concrete strength list
                // unloaded.
                if (prm.TekinZaisuComb == null)
                {
                    setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                    return returnResponse(prm);
                }
                //コンクリート強度コンボリスト
                prm.ConKyodoComb = ComboBoxUtility.GetComboListConKyodo(
                    this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, false);
                if (prm.ConKyodoComb == null)
                {
                    setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                    return returnResponse(prm);
                }
                // OK is reached only when all three reads returned non-null.
                setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            catch (Exception)
            {
                setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            return returnResponse(prm);
        }

        /// <summary>
        /// 杭リスト書込み
        /// </summary>
        /// <param name="prm">杭リストビューモデル</param>
        public void WriteKuiList(VmKuiListInf prm)
        {
            //参照モードの場合
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // In reference mode nothing is written, but the status is still OK.
                setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }

            // This flag becomes true only when the procedure reports OK.
            bool result = false;
            try
            {
                // The connection is named after the WriteKuiList procedure and is disposed at the
                // end of the using block.
                using (var conn = getDataBaseAccess(typeof(ProcedureConstant.WriteKuiList).Name, prm.DBConnection.InstanceName,
                prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    //杭リストの入力値をDBに登録
                    conn.SetParam("UdtKuiList", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.KuilistData));
                    conn.ExecProcedure();
                    // Any return value other than OK, including other nonzero codes, leaves result
                    // false and so gives NG.
                    SqlServerConstant.RETURN_VALUE ret = conn.ReturnValue;
                    if (ret == SqlServerConstant.RETURN_VALUE.OK)
                    {
                        result = true;
                    }

                    //処理状態に応じてステータスを返す
                    if (result)
                    {
                        setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }
            catch (Exception)
            {
                // An exception while connecting, converting the list or running the procedure
                // gives NG.
                setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            // The void method still calls returnResponse so that the status set above is reported.
            returnResponse();
        }
    }
}
