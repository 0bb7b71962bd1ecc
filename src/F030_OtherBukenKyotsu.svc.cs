/*
 * Serves lists of property ledger rows (UdtBukenKanri) and property judgement data read from the
 * database connection supplied in WsTabukenInf. Each method records a service status and hands its
 * result to returnResponse. GetBukenList and ReadBukenHanteiInf call helpers in
 * ExecReadProcedureUtility. GetFNBukenList opens its own database access against the database
 * named by Properties.Settings.Default.DB_FN_BASIC, using the object prefix "F100_". In the first
 * two methods a SqlException yields FAIL and other failures yield NG; ReadBukenHanteiInf has only
 * OK and NG.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Transactions;

using SYMETEC_SERVER_LIB.DataBase;
using SYMETEC_SERVER_LIB.Constant;


using K_RC_SERVER.Base;
using K_RC_SERVER.Utility;

using K_RC_COMMON_LIB.Constant;
using K_RC_SERVER_LIB.Constant.Procedure;

using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;

using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER
{
    /// <summary>
    /// 物件一覧表示(共通)サービスクラスの実装
    /// </summary>
    public partial class F030_OtherBukenKyotsu : KRcServiceBase, IF030_OtherBukenKyotsu
    {
        /// <summary>
        /// 物件台帳一覧を取得する。
        /// </summary>
        /// <param name="prm">物件一覧表示(共通)用のWebServiceデータクラス。</param>
        /// <returns>
        ///  物件台帳一覧
        /// </returns>
        public IEnumerable<UdtBukenKanri> GetBukenList(WsTabukenInf prm)
        {
            // Result starts as null, so every failure path returns null to the caller along with
            // the status.
            var result = default(IEnumerable<UdtBukenKanri>);
            try
            {
                // The basic-info read runs first and its return value is discarded. A SqlException
                // here stops the method with FAIL before the ledger read is tried. Other
                // exceptions from this call are not caught and leave the method.
                ExecReadProcedureUtility.ExecReadKihonInf(this, prm.TabukenDBConnection, prm.TabukenDbPrefix);
            }
            catch (SqlException)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.FAIL);
                return returnResponse(result);
            }  
            // The ledger read passes null for its two middle arguments. Any exception here,
            // including a SqlException, gives NG rather than FAIL, and result keeps whatever was
            // assigned before the throw.
            try
            {
                // Procedure‘[ReadBukenKanri]　実行
                result = ExecReadProcedureUtility.ExecReadBukenKanri(this, prm.TabukenDBConnection,
                                                 null,
                                                 null,
                                                 prm.TabukenDbPrefix);

                // 結果判定
                if (result != null)
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.OK);
                else
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.NG);
            }
            catch (Exception ex)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.NG);
            }

            return returnResponse(result);
        }

        /// <summary>
        /// FN中継DBから物件台帳一覧を取得する。
        /// </summary>
        /// <param name="prm">物件一覧表示(他の物件共通)用のWebServiceデータクラス。</param>
        /// <returns>
        ///  物件台帳一覧
        /// </returns>
        public IEnumerable<UdtBukenKanri> GetFNBukenList(WsTabukenInf prm)
        {
            // Stays null unless the procedure reports success.
            var result = default(IEnumerable<UdtBukenKanri>);

            try
            {
                // データベースアクセスクラスのインスタンスを生成し、データベース処理を行う
                using (var db = this.getDataBaseAccess(
                    typeof(ProcedureConstant.ReadBukenKanri).Name,
                    prm.TabukenDBConnection.InstanceName,
                    prm.TabukenDBConnection.UserName,
                    prm.TabukenDBConnection.Password,
                    Properties.Settings.Default.DB_FN_BASIC,
                    "F100_"))
                {
                    // Procedure‘[ReadBukenKanri]
                    // 物件台帳　取得　【合併】　実行
                    var readBukenKanri = db.ExecProcedure<UdtBukenKanri>();

                    // Rows are kept only when the procedure's return value equals SUCCESS. On any
                    // other return value, result stays null and the status is NG, even if rows
                    // were read.
                    if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                    {
                        result = readBukenKanri;
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.OK);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.NG);
                    }
                }
            }
            catch (SqlException)
            {
                // A SqlException from opening the connection or running the procedure gives FAIL,
                // which is kept separate from NG for other exceptions.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.FAIL);
                return returnResponse(result);
            }
            catch (Exception ex)
            {
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG_FAIL.NG);
            }

            return returnResponse(result);
        }

        /// <summary>
        /// 物件判定用情報を取得する。
        /// </summary>
        /// <param name="prm">物件一覧表示(他の物件共通)用のWebServiceデータクラス。</param>
        /// <returns>
        ///  物件判定用情報
        /// </returns>
        public WsBukenHanteiInf ReadBukenHanteiInf(WsTabukenInf prm)
        {
            // Created up front rather than left null, so the caller always receives an instance,
            // possibly with only some members filled.
            var result = new WsBukenHanteiInf();

            try
            {
                // Procedureログイン情報取得実行
                result.SystemLoginData = ExecReadProcedureUtility.ExecReadSystemLoginData(this, prm.TabukenDBConnection);

                // Procedure物件概要情報取得実行
                result.TaBukenGaiyo = ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.TabukenDBConnection,
                                                              prm.Tabuken.BUKEN_NM);

                // 結果判定
                if (result.SystemLoginData != null &&
                    result.TaBukenGaiyo != null)
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                else
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            catch (Exception ex)
            {
                // With no FAIL state in this status set, SQL errors also end as NG.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            return returnResponse(result);
        }
    }
}
