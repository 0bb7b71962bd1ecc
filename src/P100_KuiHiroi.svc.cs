/*
 * Reads and writes the pile takeoff data for the selected buken. ReadKuiHiroi runs the takeoff
 * read and the pile list read at the same time. When both return data, it stores them on the view
 * model; when either returns null, it responds with null rather than the view model. WriteKuiHiroi
 * reports OK without writing in reference mode. Otherwise it sends KuiHiroiData to the
 * WriteKuiHiroi procedure as a table-valued parameter and reports OK only when the return value is
 * OK.
 */
using System;
using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER.Utility;
using SYMETEC_COMMON_LIB.Utility;
using K_RC_SERVER_LIB.Constant.Procedure;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_SERVER_LIB.Constant;
using System.Collections.ObjectModel;

namespace K_RC_SERVER
{
    /// <summary>
    /// P100_KuiHiroi のサービスの実装
    /// </summary>
    public class P100_KuiHiroi : Base.KRcServiceBase, IP100_KuiHiroi
    {
        /// <summary>
        /// 杭拾い読込み
        /// </summary>
        /// <param name="prm">杭拾いビューモデル</param>
        /// <returns>杭拾いビューモデル</returns>
        public VmKuiHiroiInf ReadKuiHiroi(VmKuiHiroiInf prm)
        {

            // Task.WaitAll throws an AggregateException when either read throws, so that case ends
            // in the NG branch of the catch below.
            try
            {
                // Both locals start as null, so a read that returns nothing keeps them null and
                // fails the check below.
                IEnumerable<UdtKuiHiroi> hiroiData = null;
                IEnumerable<UdtKuiList> listData = null;

                //プロシージャを複数回実行します
                var tasks = new System.Threading.Tasks.Task[2];
                // Each task assigns only its own local, and neither local is read until WaitAll
                // has returned.
                tasks[0] = System.Threading.Tasks.Task.Factory.StartNew(
                    () =>
                    {
                        hiroiData = ExecReadProcedureUtility.ExecReadKuiHiroi(
                            this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    });
                tasks[1] = System.Threading.Tasks.Task.Factory.StartNew(
                    () =>
                    {
                        listData = ExecReadProcedureUtility.ExecReadKuiList(
                            this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    });
                
                // This blocks until both reads have finished.
                System.Threading.Tasks.Task.WaitAll(tasks);

                //処理状態に応じてステータスを返す
                if (hiroiData == null || listData == null)
                {
                    setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                    // Unlike the exception path, which returns prm, a null read returns a null
                    // view model to the caller.
                    return returnResponse<VmKuiHiroiInf>(null);
                }
                // The takeoff rows are wrapped in an ObservableCollection, while the pile list is
                // stored as the sequence returned.
                prm.KuiHiroiData = new ObservableCollection<UdtKuiHiroi>(hiroiData);
                prm.KuiListData = listData;

                // OK is set only after both properties have been filled.
                setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            catch (Exception)
            {
                // After an exception, prm is returned with whatever properties had already been
                // set.
                setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            return returnResponse(prm);
        }

        /// <summary>
        /// 杭拾い書込み
        /// </summary>
        /// <param name="prm">杭拾いビューモデル</param>
        public void WriteKuiHiroi(VmKuiHiroiInf prm)
        {
            //参照モードの場合
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // In reference mode nothing is written, and the status is still OK.
                setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }

            // This flag becomes true only when the procedure returns OK.
            bool result = false;
            try
            {
                // The connection is named after the WriteKuiHiroi procedure and is disposed when
                // the using block ends.
                using (var conn = getDataBaseAccess(typeof(ProcedureConstant.WriteKuiHiroi).Name, prm.DBConnection.InstanceName,
                prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    //杭拾いの入力値をDBに登録
                    conn.SetParam("UdtKuiHiroi", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.KuiHiroiData));
                    conn.ExecProcedure();
                    // Any return value other than OK leaves result false and gives NG.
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
                // An exception while connecting, converting or running the procedure gives NG.
                setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            // returnResponse is called even though the method returns nothing, so that the status
            // is reported.
            returnResponse();
        }
    }
}
