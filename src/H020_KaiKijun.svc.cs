/*
 * Reads and writes three kinds of data for one selected project: concrete strength conditions,
 * revision criteria rows and the project overview. The read methods hand the query to
 * ExecReadProcedureUtility along with the client's connection and the selected project's name, and
 * treat a null result as failure. The write methods open a DataBaseAccess for a named stored
 * procedure, send the lists as table-valued parameters, and map the procedure's return value to OK
 * or NG. Each method records its status through setStatus before it answers through
 * returnResponse. Exceptions are caught and turned into NG rather than thrown to the caller, and
 * on a reference-mode server the writes report OK without touching the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;

using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_SERVER.Base;
using K_RC_SERVER.Utility;
using K_RC_SERVER_LIB.Constant.Procedure;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using SYMETEC_COMMON_LIB.Utility;

namespace K_RC_SERVER
{
    // メモ : [リファクタリング] リネームを実行するには、コード、svc、および config ファイルで同時に 'H020_KaiKijun' のクラス名を変更してください。
    public class H020_KaiKijun : KRcServiceBase, IH020_KaiKijun
    {
        #region  公開メソッド

        /// <summary>
        /// 境界条件を読み込む
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        public IEnumerable<UdtConKyodo> ReadConKyodo(RcWsBase prm)
        {
            // Starts as an empty list, so if the read throws, returnResponse still receives a
            // non-null empty collection; the NG status is what marks the failure.
            IEnumerable<UdtConKyodo> ret = new List<UdtConKyodo>();

            try
            {

                // The selected project's name tells the utility which project's data to read
                // through the client's connection settings.
                ret = ExecReadProcedureUtility.ExecReadConKyodo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);

                // A null result is the failure signal, while an empty list counts as success.
                if (ret != null)
                {
                    // 正常終了
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    // 異常終了
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }

            }
            catch (Exception)
            {
                // 異常終了
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // On an exception this returns the empty list created at the start, paired with NG
            // status.
            return returnResponse(ret);
        }

        /// <summary>
        /// 改定基準を読み込む
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        public IEnumerable<UdtKaiKijun> ReadKaiKijun(RcWsBase prm)
        {
            // Non-null initial value, so a failed read still returns an empty list with NG status.
            IEnumerable<UdtKaiKijun> ret = new List<UdtKaiKijun>();

            try
            {

                // The rows are reordered below so the largest KAI_SEQ comes first; for example,
                // sequences 1, 3, 2 become 3, 2, 1, and ToList materializes the sorted copy.
                ret = ExecReadProcedureUtility.ExecReadKaiKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);

                // 降順に並び変える
                ret = ret.OrderByDescending(x => x.KAI_SEQ).ToList();


                if (ret != null)
                {
                    // 正常終了
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    // 異常終了
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }

            }
            catch (Exception)
            {
                // 異常終了
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            return returnResponse(ret);
        }


        /// <summary>
        /// 改定基準を書き込む
        /// </summary>
        /// <param name="prm"></param>
        public void WriteKaiKijun(WsKaiKijun prm)
        {

            // 参照モードならば終了
            if (prm.DBConnection.IsReferenceModeServer == true)
            {
                // In reference mode nothing is written, but OK is reported so the client treats
                // the call as completed; the try block is never entered.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                this.returnResponse();
                return;
            }

            // Becomes true only when the procedure reports SUCCESS; any other return value, or an
            // exception, leaves the status NG.
            bool ret = false;
            try
            {
                // The procedure name comes from the nested constant type's name through
                // typeof(...).Name, and the credentials plus project name select the target
                // database; the using block disposes the access object after the call.
                using (DataBaseAccess dba = this.getDataBaseAccess(
                        typeof(ProcedureConstant.WriteKaiKijun).Name, prm.DBConnection.InstanceName,
                        prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    // The processing category parameter is fixed at 2 for every call made from
                    // this method.
                    dba.SetParam("SHORI_KBN", SqlDbType.Int, 2);

                    // ユーザ定義型リストをDataTableに変換
                    dba.SetParam("UdtKaiKijun", SqlDbType.Structured,
                        DataObjectUtility.List2DataTable(prm.KaiKijun));

                    // 改定基準更新プロシージャの実行
                    dba.ExecProcedure();

                    // Read after ExecProcedure, because the return value is only available once
                    // the procedure has run.
                    SqlServerConstant.RETURN_VALUE returnStatus = dba.ReturnValue;

                    if (returnStatus == SqlServerConstant.RETURN_VALUE.SUCCESS)
                    {
                        ret = true;
                    }

                    if (ret)
                    {
                        // 正常終了
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        // 異常終了
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }
            catch (Exception)
            {
                // 異常終了
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // Void operation, so only the status set above is sent back.
            returnResponse();
        }

        /// <summary>
        /// 物件概要を読み込む
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        public UdtBukenGaiyo ReadBukenGaiyo(RcWsBase prm)
        {
            // Returned unchanged, as an empty overview object, when the read throws.
            UdtBukenGaiyo ret = new UdtBukenGaiyo();

            try
            {

                ret = ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);

                // Same mapping as the other reads with the branches swapped: a null result gives
                // NG, anything else gives OK.
                if (ret == null)
                {
                    // 異常終了
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
                else
                {
                    // 正常終了
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }

            }
            catch (Exception)
            {
                // 異常終了
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            return returnResponse(ret);
        }


        /// <summary>
        /// 物件概要を書き込む
        /// </summary>
        /// <param name="prm"></param>
        public void WriteBukenGaiyo(VmBukenGaiyo prm)
        {
            // 参照モードならば終了
            if (prm.DBConnection.IsReferenceModeServer == true)
            {
                // Reference-mode short circuit, identical to WriteKaiKijun.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                this.returnResponse();
                return;
            }

            bool ret = false;
            try
            {
                // 改定基準を取得する
                IEnumerable<UdtKaiKijun> retKaiKijun = new List<UdtKaiKijun>();

                // The criteria list is built by BukenUtility from the project connection and the
                // submitted overview, and is sent in the same procedure call as the overview.
                retKaiKijun = BukenUtility.GetKaikijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, prm.BukenGaiyo);

                // Execution continues to the write after this NG; the status set by the procedure
                // result below replaces it.
                if(retKaiKijun == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }


                using (DataBaseAccess dba = this.getDataBaseAccess(
                        typeof(ProcedureConstant.WriteBukenGaiyo).Name, prm.DBConnection.InstanceName,
                        prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    // The single submitted overview is wrapped in a one-element list because
                    // List2DataTable converts lists into the structured parameter.
                    List<UdtBukenGaiyo> udtbuken = new List<UdtBukenGaiyo>();
                    udtbuken.Add(prm.BukenGaiyo);

                    // ユーザ定義型リストをDataTableに変換
                    dba.SetParam("UdtBukenGaiyo", SqlDbType.Structured,
                        DataObjectUtility.List2DataTable(udtbuken));

                    // Both tables go to one procedure call, so the overview and the criteria are
                    // passed together.
                    dba.SetParam("UdtKaiKijun", SqlDbType.Structured,
                        DataObjectUtility.List2DataTable(retKaiKijun));

                    // 物件概要更新プロシージャの実行
                    dba.ExecProcedure();

                    SqlServerConstant.RETURN_VALUE returnStatus = dba.ReturnValue;

                    // Only SUCCESS counts; every other return value keeps ret false and yields NG.
                    if (returnStatus == SqlServerConstant.RETURN_VALUE.SUCCESS)
                    {
                        ret = true;
                    }

                    if (ret)
                    {
                        // 正常終了
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        // 異常終了
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }
            catch (Exception)
            {
                // 異常終了
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // No payload is returned, only the status.
            returnResponse();
        }
        #endregion

    }
}
