/*
 * Reads and writes the property overview record for the overview and comment screen. The read
 * returns the record itself and sets OK or NG depending on whether it came back non-null. The
 * write follows the shared pattern: skip with OK in reference mode, otherwise send the record as a
 * table-valued parameter to one stored procedure and report OK only on NORMAL_END.
 */
using System;
using System.Collections.Generic;
using System.Data;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_SERVER.Base;
using K_RC_SERVER.Utility;
using K_RC_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using K_RC_COMMON_LIB.DataObject.WebService;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;

namespace K_RC_SERVER
{
    /// <summary>
    /// 概要・コメント設定画面の処理
    /// </summary>
    public class G020_GaiyoCommentConf : KRcServiceBase, IG020_GaiyoCommentConf
    {
        /// <summary>
        /// 物件概要情報を取得する
        /// </summary>
        /// <param name="prm">パラメータ</param>
        /// <returns>物件概要情報</returns>
        public UdtBukenGaiyo ReadBukenGaiyo(WsStringData prm)
        {
            // Starts as null so that an exception in the read returns null with NG status.
            UdtBukenGaiyo bukenGaiyo = null;

            try
            {
                //W9230 メインテーブルよりデータを取得
                bukenGaiyo = ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);

                //データの取得
                if (bukenGaiyo != null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception e)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // The bare record is returned, not a view-model, so on NG the caller receives null.
            return returnResponse(bukenGaiyo);
        }

        /// <summary>
        /// 物件概要・コメント情報を更新する
        /// </summary>
        public void WriteBukenGaiyoComment(VmGaiyoCommentConf prm)
        {
            
            //閲覧モードなら処理なし
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // Reference mode writes nothing and reports OK.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();

                return;
            }

            bool result = false;
            // Only the BukenGaiyo record is sent, wrapped as a one-element sequence for
            // List2DataTable. If it is null, the array holds one null element.
            IEnumerable<UdtBukenGaiyo> tmpBukenGaiyo = new UdtBukenGaiyo[] { prm.BukenGaiyo };
            try
            {
                //ストアドプロシージャのパラメータを用意
                using (DataBaseAccess dbOjbect = getDataBaseAccess(
                    typeof(ProcedureConstant.WriteBukenGaiyoComment).Name,
                    prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName,
                    prm.DBConnection.Password,
                    prm.SelectedBuken.BUKEN_NM))
                {

                    dbOjbect.SetParam("UdtBukenGaiyo", SqlDbType.Structured, DataObjectUtility.List2DataTable(tmpBukenGaiyo));

                    //指定したストアドプロシージャを実行する
                    dbOjbect.ExecProcedure();

                    //返却値取得
                    SqlServerConstant.RETURN_VALUE returnValue = dbOjbect.ReturnValue;
                    // Any return value other than NORMAL_END leaves result false and gives NG.
                    if (returnValue == SqlServerConstant.RETURN_VALUE.NORMAL_END)
                    {
                        result = true;
                    }

                    if (result)
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }
            catch (Exception e)
            {
                // An exception while connecting or executing sets NG, and returnResponse below
                // still runs.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            //レスポンスを返す
            returnResponse();
        }
    }
}
