/*
 * Stores and loads the 床資料拾い rows of the selected property. The write method renumbers the
 * client's rows, passes them to a stored procedure as one table-valued parameter and sets OK or NG
 * from the procedure's return value. The read method fetches the rows through the shared read
 * utility and puts them back on the request. Both methods report through setStatus and return the
 * request object itself through returnResponse.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using K_RC_SERVER.Base;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER.Utility;
using K_RC_SERVER_LIB.Constant.Procedure;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;

namespace K_RC_SERVER
{
    /// <summary>
    /// 床資料拾い（Web Service）
    /// </summary>
    public class M130_YukaShiryoHiroi : KRcServiceBase, IM130_YukaShiryoHiroi
    {
        /// <summary>
        /// 床資料拾い情報更新：全て
        /// </summary>
        /// <param name="prm">登録情報</param>
        /// <returns>登録結果</returns>
        public WsYukaShiryoHiroi WriteYukaShiryoDataAll(WsYukaShiryoHiroi prm)
        {
            // 参照モードの場合は書き込みを行わない
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // A reference-mode server reports OK, so the client sees the save as done though
                // nothing is written.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                return returnResponse(prm);
            }
            try
            {
                // 行の順にキーと表示順を振り直し、入力区分を設定する
                var listHiroi = new List<UdtYukaShiryoHiroi>();
                var key = 0;
                // A null row list counts as empty, and the procedure is then still called with an
                // empty table.
                foreach (var inf in prm.YukaShiryoHiroi ?? Enumerable.Empty<UdtYukaShiryoHiroi>())
                {
                    // KEY and HYOJI_JUN are renumbered 1..n in arrival order, whatever the client
                    // sent. For example, rows keyed 7, 2 and 9 become 1, 2 and 3. The rows are
                    // changed in place, so the response carries the new numbers.
                    inf.KEY = ++key;
                    inf.HYOJI_JUN = key;
                    // Each row gets the request's input kind, so the table's rows agree with the
                    // INPUT_KBN parameter.
                    inf.INPUT_KBN = prm.InputInf;
                    listHiroi.Add(inf);
                }
                using (var connect = getDataBaseAccess(
                    typeof(ProcedureConstant.WriteYukaShiryoDataAll).Name,
                    prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName,
                    prm.DBConnection.Password,
                    prm.SelectedBuken.BUKEN_NM))
                {
                    connect.SetParam("INPUT_KBN", SqlDbType.Char, prm.InputInf);
                    connect.SetParam("UdtYukaShiryoHiroi", SqlDbType.Structured, DataObjectUtility.List2DataTable(listHiroi));
                    connect.ExecProcedure();
                    // Only PROC_OK counts as success; any other return value is NG.
                    if (connect.ReturnValue == SqlServerConstant.RETURN_VALUE.PROC_OK)
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }
            catch
            {
                // Failures in the connection, the table conversion or the procedure all end here
                // as NG instead of leaving the service.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            return returnResponse(prm);
        }

        /// <summary>
        /// 床資料拾い情報取得：全て
        /// </summary>
        /// <param name="prm">検索条件</param>
        /// <returns>検索結果</returns>
        public WsYukaShiryoHiroi ReadYukaShiryoDataAll(WsYukaShiryoHiroi prm)
        {
            // The result stays null unless the read finishes, so an unfinished or failed read is
            // reported as NG below.
            IEnumerable<UdtYukaShiryoHiroi> retHiroi = null;
            try
            {
                // The read runs on one pool task and the call blocks until it ends. An exception
                // inside the task comes out of WaitAll and is caught below.
                var tasks = new Task[]{
                    Task.Factory.StartNew(() =>
                    {
                        retHiroi = ExecReadProcedureUtility.ExecReadYukaShiryoHiroi(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.InputInf);
                    })
                };
                Task.WaitAll(tasks);
                // Only null means failure; an empty sequence is still OK.
                if (retHiroi != null)
                {
                    prm.YukaShiryoHiroi = retHiroi;
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            return returnResponse(prm);
        }
    }
}
