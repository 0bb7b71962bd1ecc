/*
 * Reads and writes the work table behind three reports. The read runs a stored-procedure query on
 * one background task and waits for it. It then stores the rows on the same view model it was
 * given. The write sends two lists as table-valued parameters to a stored procedure, unless the
 * connection is in server reference mode. Both methods set an OK/NG status and return the
 * parameter object through returnResponse.
 */
using System.Data;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.DataBase;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_SERVER.Utility;


namespace K_RC_SERVER
{
    /// <summary>
    /// [原紙販売帳]・[原紙売上集計表]・[原紙受払管理表]用ワークテーブル処理を定義するクラス
    /// </summary>
    public class K140_YukaHanyoList : K_RC_SERVER.Base.KRcServiceBase, IK140_YukaHanyoList
    {
        #region 取得

        /// <summary>
        /// [原紙販売帳]・[原紙売上集計表]・[原紙受払管理表]が使用するデータを検索して、
        /// 一覧表示編集用データを構築して戻します。
        /// </summary>
        /// <param name="prm">[原紙販売帳]・[原紙売上集計表]・[原紙受払管理表]用ワークテーブルの列を定義するView Modelクラス</param>
        /// <returns>取得したデータを格納するView Modelクラス</returns>
        public VmYukaHanyoList ReadYukaHanyoList(VmYukaHanyoList prm)
        {
            try
            {
                IEnumerable<UdtYukaHanyoList> ret = null;

                // The single task is waited on at once, so the call stays synchronous; an
                // exception inside it surfaces from WaitAll and reaches the catch below.
                Task[] tasks = new Task[1];
                tasks[0] = Task.Factory.StartNew(() =>
                {
                    // When Tabuken is set, its connection and name replace the selected ones; for
                    // example, a null Tabuken reads through DBConnection with
                    // SelectedBuken.BUKEN_NM.
                    if (prm.Tabuken == null)
                    {
                        ret = ExecReadProcedureUtility.ExecReadYukaHanyoList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    }
                    else
                    {
                        ret = ExecReadProcedureUtility.ExecReadYukaHanyoList(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM);
                    }
                });
                Task.WaitAll(tasks);

                //取得OK
                if (ret != null)
                {
                    // Only a null result counts as failure here, so an empty sequence still gives
                    // OK with an empty collection.
                    prm.YukaHanyoListEdit = new ObservableCollection<UdtYukaHanyoList>(ret);
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                //取得対象レコードなし
                else
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch
            {
                // On any exception YukaHanyoListEdit is left as it was and NG is returned.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            };

            return this.returnResponse(prm);
        }

        #endregion
        #region 更新

        /// <summary>
        /// [原紙販売帳]・[原紙売上集計表]・[原紙受払管理表]用ワークテーブルに挿入を行います。
        /// </summary>
        /// <param name="prm">[原紙販売帳]・[原紙売上集計表]・[原紙受払管理表]用ワークテーブルの列とリスト欄表示番号を格納するWebServiceクラス</param>
        /// <returns>更新結果を格納するWebServiceクラス</returns>
        public WsYukaHanyoListInf WriteYukaHanyoList(WsYukaHanyoListInf prm)
        {
            //リファレンスモードがサーバの場合は更新しない。
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // In server reference mode nothing is written, yet OK is reported.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);

                return this.returnResponse(prm);
            }

            try
            {
                // The procedure name is the nested type's Name, and the using block disposes the
                // connection even on failure.
                using (DataBaseAccess db = this.getDataBaseAccess(
                    typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteYukaHanyoList).Name,
                    prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    // Each list becomes a DataTable passed as a structured parameter, and the
                    // parameter names must match the procedure's.
                    db.SetParam("UdtYukaHanyoList", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.YukaHanyoList));
                    db.SetParam("UdtListDispNum", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.ListDispNum));
                    db.ExecProcedure();

                    // Only the NORMAL return value counts as success; any other code gives NG.
                    if (db.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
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
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            };

            return this.returnResponse(prm);
        }

        #endregion
    }
}
