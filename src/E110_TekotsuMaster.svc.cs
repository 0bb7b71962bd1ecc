/*
 * Loads and saves manual member data for the selected property, identified by
 * SelectedBuken.BUKEN_NM. The read fills collections on the incoming view model and returns that
 * same object. With tekotsuSanshoFlg set, it loads only the Zaishu and Zairyo lists; otherwise it
 * also loads Zaishitsu and the single Jidotanju record. The write sends all four sets as
 * table-valued parameters to one stored procedure in one call, with the lone Jidotanju record
 * wrapped as a one-row table. Both methods report OK or NG through setStatus before
 * returnResponse, and in server reference mode the write only reports OK.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Timers;

using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.Utility;
using K_RC_SERVER.Base;
using K_RC_SERVER.Utility;
using K_RC_SERVER_LIB.Constant;
using K_RC_SERVER_LIB.Constant.Procedure;

using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;

using K_RC_COMMON_LIB.DataObject.UserDataType;


namespace K_RC_SERVER
{
    /// <summary>
    /// 手動部材マスターサービスです。
    /// </summary>
    public class E110_TekotsuMaster : KRcServiceBase, IE110_TekotsuMaster
    {

        /// <summary>
        /// 手動単価を取得する。
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        public VmTekotsuMaster ReadTekotsuMaster(VmTekotsuMaster prm)
        {

            // ret is the same object as prm, so each assignment below fills the caller's view
            // model in place, and the object returned is the request object itself.
            VmTekotsuMaster ret = prm;

            try
            {

                // The reference case loads only the first two lists, leaving vmSZaishitsu and
                // vmSJidotanju as they arrived in prm.
                if (prm.tekotsuSanshoFlg){//参照モードの場合の処理

                    //手動部材の造作品一覧を取得する。
                    ret.vmSZaishu = new ObservableCollection<UdtSZaishu>(ExecReadProcedureUtility.ExecReadTekotsuZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM));

                    //エラーが発生した場合は、処理を終了する。
                    if (ret == null){
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(ret);
                    }

                    //手動部材の造作品材料一覧を取得する。
                    ret.vmSZairyo = new ObservableCollection<UdtSZairyo>(ExecReadProcedureUtility.ExecReadTekotsuZairyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM));

                    //エラーが発生した場合は、処理を終了する。
                    if (ret == null){
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(ret);
                    }
                
                }else{
                    //手動部材の造作品一覧を取得する。
                    ret.vmSZaishu = new ObservableCollection<UdtSZaishu>(ExecReadProcedureUtility.ExecReadTekotsuZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM));

                    //エラーが発生した場合は、処理を終了する。
                    if (ret == null){
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(ret);
                    }

                    //手動部材の造作品材料一覧を取得する。
                    ret.vmSZairyo = new ObservableCollection<UdtSZairyo>(ExecReadProcedureUtility.ExecReadTekotsuZairyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM));

                    //エラーが発生した場合は、処理を終了する。
                    if (ret == null){
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(ret);
                    }

                    //手動部材の造作品材質一覧を取得する。
                    ret.vmSZaishitsu = new ObservableCollection<UdtSZaishitsu>(ExecReadProcedureUtility.ExecReadTekotsuZaishitsu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM));

                    //エラーが発生した場合は、処理を終了する。
                    if (ret == null){
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(ret);
                    }

                    //手動部材の造作品自動団重一覧を取得する。
                    ret.vmSJidotanju = ExecReadProcedureUtility.ExecReadTekotsuJidotanju(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);

                    //エラーが発生した場合は、処理を終了する。
                    if (ret == null){
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        return returnResponse(ret);
                    }

                }
                // OK is set only after every read for the chosen mode has run without an
                // exception.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);

            }
            catch (Exception e){
                // The ObservableCollection constructor throws on a null source, so a read helper
                // returning null lands here as NG, and ret is returned with whichever lists were
                // already assigned.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            return returnResponse(ret);
        }

        /// <summary>
        /// 手動単価を設定する。
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        public void WriteTekotsuMaster(VmTekotsuMaster prm)
        {

            // サーバ参照モードのとき。
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // 正常終了で返す
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }
            else
            {
                bool isSuccess = true;

                // 手動単価を作成する。
                IEnumerable<UdtSJidotanju> uui;
                // vmSJidotanju is a single record, so it is wrapped in a one-element array to
                // become a one-row table for the procedure.
                uui = new[] { prm.vmSJidotanju };

                try
                {
                    // The procedure name is the nested type's simple name, WriteTekotsuBuzai, and
                    // the selected property's BUKEN_NM is passed in the last position, the same
                    // value the reads pass.
                    using (var dba = getDataBaseAccess(typeof(ProcedureConstant.WriteTekotsuBuzai).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                    {
                        //保存前手動造作品部材価格再計算情報
                        dba.SetParam("UdtSZaishu", SqlDbType.Structured, prm.vmSZaishu.List2DataTable());
                        dba.SetParam("UdtSZairyo", SqlDbType.Structured, prm.vmSZairyo.List2DataTable());
                        //入力欄の編集結果
                        dba.SetParam("UdtSZaishitsu", SqlDbType.Structured, prm.vmSZaishitsu.List2DataTable());
                        // All four tables go into one ExecProcedure call, so the procedure
                        // receives the lists and the Jidotanju record together.
                        dba.SetParam("UdtSJidotanju", SqlDbType.Structured, uui.List2DataTable());

                        dba.ExecProcedure();


                        // A non-OK return value from the procedure is the only way to reach NG
                        // here without an exception.
                        if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                        {
                            isSuccess = true;
                        }
                        else
                        {
                            isSuccess = false;
                        }
                        
                        // Returning from inside the using block still disposes dba, and this path
                        // calls returnResponse itself, so the final call below is not reached.
                        if (!isSuccess) { 
                            setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                            returnResponse();
                            return;
                        }

                        setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);

                    }
                }
                catch (Exception e){
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }

            // Reached after OK and after a caught exception, but not after the early NG return
            // above.
            returnResponse();
        }


    }
}
