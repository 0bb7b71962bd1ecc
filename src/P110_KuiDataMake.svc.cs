/*
 * Builds pile data for the selected buken on the server and returns the first summary row. Outside
 * reference mode, it packs HiroiData and the login ID into a one-row table. It passes that table,
 * with the concrete and rebar loss values, to the WriteKuiDataMake procedure. After that call
 * returns, whatever its result, it runs UpdateKuiErrorListTaisho with no parameters.
 */
using System.Collections.Generic;
using System.Linq;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_RC_SERVER_LIB.Constant.Procedure;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_SERVER_LIB.Constant;
using K_RC_SERVER.Utility;
using K_RC_COMMON_LIB.Constant;

namespace K_RC_SERVER
{
    /// <summary>
    /// P110_KuiDataMake のサービスの実装
    /// </summary>
    public class P110_KuiDataMake : Base.KRcServiceBase, IP110_KuiDataMake
    {
        /// <summary>
        /// 杭データ作成書込み
        /// </summary>
        /// <param name="prm">杭データ作成ビューモデル</param>
        /// <returns>杭データ作成ビューモデル</returns>
        public VmKuiDataMake WriteKuiDataMake(VmKuiDataMake prm)
        {
            //参照モードの場合
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // In reference mode, prm is returned unchanged with OK and neither procedure runs.
                setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                return returnResponse(prm);
            }

            // パラメータの作成
            var udtDokojiIchiran = new UdtDokojiIchiran()
            {
                NM = prm.HiroiData,
                LOGIN_ID = prm.SelectUserInfo.LOGIN_ID
            };

            // 杭データ作成
            try
            {
                // The connection is named after the WriteKuiDataMake procedure and is disposed
                // before the second procedure opens its own connection.
                using (var conn = getDataBaseAccess(typeof(ProcedureConstant.WriteKuiDataMake).Name, prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    // The single parameter row is wrapped in a list because List2DataTable takes a
                    // list.
                    var returnDokojiIchiran = new List<UdtDokojiIchiran>();
                    returnDokojiIchiran.Add(udtDokojiIchiran);
                    conn.SetParam("DokojiIchiran", System.Data.SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(returnDokojiIchiran));
                    // The concrete and rebar loss values are passed as plain int parameters
                    // alongside the table.
                    conn.SetParam("CONCRETE_LOSS", System.Data.SqlDbType.Int, prm.ConcreteLoss);
                    conn.SetParam("TEKIN_LOSS", System.Data.SqlDbType.Int, prm.TekinLoss);
                    // The rows this call returns carry the result, and its ReturnValue is not
                    // checked.
                    var DokojIti = conn.ExecProcedure<UdtDokojiIchiran>();
                    if (DokojIti != null)
                    {
                        //内空下地集計情報
                        prm.IchiranData = DokojIti.FirstOrDefault();
                        setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }

                // エラーリスト対象物更新
                using (var conn = getDataBaseAccess(typeof(ProcedureConstant.UpdateKuiErrorListTaisho).Name, prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    // The status stays as set by the first procedure, because this call's outcome
                    // is not checked. If the first call throws, this one does not run.
                    conn.ExecProcedure();
                }
            }
            catch
            {
                // An exception from either procedure gives NG, even when the first one had already
                // set OK.
                setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            return returnResponse(prm);
        }
    }
}
