/*
 * Serves the Tategu list screen with a read and a write, both returning the parameter object
 * through returnResponse with an OK or NG status. The read takes the connection and building name
 * from Tabuken when Tabuken is set, otherwise from DBConnection and SelectedBuken. The write skips
 * all work on a reference-mode server. Otherwise it sends the rows and display numbers to a stored
 * procedure and, only when that procedure returns OK, rereads the list from DBConnection to
 * replace the client's rows.
 */
using System;
using SYMETEC_SERVER_LIB;
using System.Data;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_COMMON_LIB.Constant;
using K_RC_SERVER_LIB.Constant.Procedure;
using K_RC_SERVER.Utility;
using SYMETEC_SERVER_LIB.DataBase;
using SYMETEC_SERVER_LIB.Constant;
using System.Collections.ObjectModel;

namespace K_RC_SERVER
{
    /// <summary>
    /// 建具リストサービス
    /// </summary>
    public class K090_TateguList : K_RC_SERVER.Base.KRcServiceBase,IK090_TateguList
    {
        /// <summary>
        /// 建具リストを読込
        /// </summary>
        /// <param name="prm">一覧画面ビューモデル</param>
        /// <returns>建具リスト画面</returns>
        public VmTateguList ReadTateguList(VmTateguList prm)
        {
            try
            {
                //読み込み後
                System.Collections.Generic.IEnumerable<UdtTateguList> ret = null;

                // A set Tabuken switches both the connection and the building name to it.
                if (prm.Tabuken == null)
                {
                    //建具リスト情報を取得
                    ret = ExecReadProcedureUtility.ExecReadTateguList(this,
                           prm.DBConnection,
                           prm.SelectedBuken.BUKEN_NM);
                }
                else
                {
                    ret = ExecReadProcedureUtility.ExecReadTateguList(this,
                           prm.TabukenDBConnection,
                           prm.Tabuken.BUKEN_NM);
                }

                // A null result gives NG and leaves TateguListEdit unchanged; a non-null one is
                // copied into a new ObservableCollection.
                if (ret != null)
                {
                    //プロパティにセットする
                    prm.TateguListEdit = new ObservableCollection<UdtTateguList>(ret);
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the read also gives NG, and prm is still returned.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            return returnResponse(prm);
        }

        /// <summary>
        /// 建具リストを登録
        /// </summary>
        /// <param name="prm">建具リストインタフェース</param>
        /// <returns>建具リストITF</returns>
        public WsTateguListInf WriteTateguList(WsTateguListInf prm)
        {
            //リファレンスモードの場合は、登録処理を実行しない
            if (prm.DBConnection.IsReferenceModeServer)
            {
                //OK
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                //一覧画面をレスポンスで返却
                return returnResponse(prm);
            }

            // Becomes true only when the procedure reports OK, and decides whether the reread
            // runs.
            bool isTransactionCommitted = false;
            System.Collections.Generic.IEnumerable<UdtTateguList> ret = null;

            try
            {
                // The procedure name comes from the type name of
                // ProcedureConstant.WriteTateguList. This always uses DBConnection and
                // SelectedBuken and never Tabuken, even if Tabuken is set.
                using (DataBaseAccess inDataBaseAccess = getDataBaseAccess(typeof(ProcedureConstant.WriteTateguList).Name,
                    prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName,
                    prm.DBConnection.Password,
                    prm.SelectedBuken.BUKEN_NM,
                    null,
                    "WriteTateguList"))
                {
                    // The rows and the display numbers are each converted to a DataTable and sent
                    // as table-valued parameters.
                    inDataBaseAccess.SetParam("UdtTateguList", SqlDbType.Structured,
                        DataObjectUtility.List2DataTable(prm.TateguList));
                    inDataBaseAccess.SetParam("UdtListDispNum", SqlDbType.Structured,
                        DataObjectUtility.List2DataTable(prm.ListDispNum));

                    inDataBaseAccess.ExecProcedure();

                    // Any return value other than OK leaves the flag false and leads to NG.
                    SqlServerConstant.RETURN_VALUE returnValue = inDataBaseAccess.ReturnValue;
                    // プロシージャの結果を取得
                    if (returnValue == SqlServerConstant.RETURN_VALUE.OK)
                    {
                        isTransactionCommitted = true;
                    }
                }

                //コミットの結果がOKならば
                if (isTransactionCommitted)
                {
                    // Runs after the using block has released the write connection.
                    ret = ExecReadProcedureUtility.ExecReadTateguList(this,
                        prm.DBConnection,
                        prm.SelectedBuken.BUKEN_NM);

                    // A successful reread replaces TateguList with the stored rows. A null reread
                    // gives NG even though the write succeeded.
                    if (ret != null)
                    {
                        //プロパティにセットする
                        prm.TateguList = ret;
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
                else
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception ex)
            {
                // Failures anywhere in the write or the reread end as NG, with TateguList as far
                // as it was updated.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            return returnResponse(prm);
        }

        #region Private Method

        #endregion
    }
}
