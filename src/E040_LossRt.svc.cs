/*
 * Serves loss-rate maintenance data for the selected buken and writes edited loss-rate rows back.
 * ReadLossRtMaintenance fills the incoming view model in place through three reads in a fixed
 * order, and the first null result stops the chain with NG. WriteLossRt sends the whole row list
 * as one table-valued parameter to a single write procedure and turns the procedure's return value
 * into OK or NG. Both methods report their outcome through setStatus and then returnResponse from
 * the base class.
 */
using System;
using System.Data;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER.Base;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.DataBase;
using SYMETEC_SERVER_LIB.Constant;
using K_RC_SERVER_LIB.Constant.Procedure;
using K_RC_COMMON_LIB;
using K_RC_SERVER.Utility;

namespace K_RC_SERVER
{
    public class E040_LossRt : KRcServiceBase, IE040_LossRt
    {
        public VmLossRtMaintenance ReadLossRtMaintenance(VmLossRtMaintenance prm)
        {
            // TekinZaishu is read only when the caller left it null, so a value the client already
            // holds is reused. It has to be set before the next read because it is an input to the
            // maintenance query.
            if (prm.TekinZaishu == null)
            { prm.TekinZaishu = ExecReadProcedureUtility.ExecReadTekinZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM); }
 
            // ロス率資料メンテナンスデータ取得
            prm.LossRtMaintenanceData = ExecReadProcedureUtility.ExecReadLossRtMaintenance(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.Kokusaiflg, prm.TekinZaishu);
            // A null result ends the call with NG, but the response still carries prm. BukenGaiyo
            // is then not read and keeps whatever the caller sent.
            if (prm.LossRtMaintenanceData == null)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                return returnResponse<VmLossRtMaintenance>(prm);
            }

            // 物件概要データ取得
            prm.BukenGaiyo = ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
            // No try/catch surrounds these reads, so an exception from them leaves this method
            // instead of becoming an NG status.
            if (prm.BukenGaiyo == null)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                return returnResponse<VmLossRtMaintenance>(prm);
            }

            // 成功
            setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
            return returnResponse<VmLossRtMaintenance>(prm);
        }

        public void WriteLossRt(WsLossRtInf prm)
        {
            // 参考モードの場合はDB書き込み処理をスキップして正常を返す
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }
            Boolean success = false;

            try
            {
                // The procedure is named by the simple type name of ProcedureConstant.WriteLossRt.
                // The access object is built from the caller's instance, user, password and
                // BUKEN_NM, and the using block disposes it on every path.
                using (DataBaseAccess db = getDataBaseAccess(
                       typeof(ProcedureConstant.WriteLossRt).Name,
                       prm.DBConnection.InstanceName,
                       prm.DBConnection.UserName,
                       prm.DBConnection.Password,
                       prm.SelectedBuken.BUKEN_NM))
                {
                    // パラメータ設定
                    db.SetParam("UdtLossRt", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.LossRTdata));

                    // プロシージャ実行
                    db.ExecProcedure();

                    // プロシージャの戻り値取得
                    SqlServerConstant.RETURN_VALUE ret = db.ReturnValue;
                    // 戻り値結果判定
                    if (ret == SqlServerConstant.RETURN_VALUE.OK)
                    {
                        // Any return value other than RETURN_VALUE.OK leaves success false and
                        // leads to NG below.
                        success = true;
                    }

                    //　正常か判定
                    if (success)
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }
            catch (Exception)
            {
                // An exception from building the table, connecting or running the procedure is
                // reported only as NG. The returnResponse call after the catch serves both
                // outcomes.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            returnResponse();
        }
    }
}
