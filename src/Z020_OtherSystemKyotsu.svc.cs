/*
 * Reads basic information, the property list and the ReadTateguList rows through stored
 * procedures. Each method opens a procedure through getDataBaseAccess, using the connection
 * details from its request. It records OK when the procedure returns OK, NG for any other return
 * value and FAIL on SqlException, then passes its result to returnResponse. GetKihonInf and
 * GetBukenList read the basic database, while GetRCTateguV10 reads the database of the property
 * named in the request. The last two copy each returned row into an output object and rename some
 * fields.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER.Base;
using System.Collections.Generic;

/// <summary>
/// Z020_OtherSystemKyotsu(共通メソッド)
/// (基本情報取得)
/// </summary>
namespace K_RC_SERVER
{
    #region 実装

    /// <summary>
    /// Z020_OtherSystemKyotsu
    /// </summary>
    public partial class Z020_OtherSystemKyotsu : KRcServiceBase, IZ020_OtherSystemKyotsu
    {
        #region メソッド

        /// <summary>
        /// 設計メインの基本情報を取得します。
        /// </summary>
        /// <param name="wsQueryKihon">WebService作成用基本情報DataObject</param>
        /// <returns>UdtKihonInf</returns>
        public UdtKihonInf GetKihonInf(WsQueryKihon wsQueryKihon)
        {
            // Stays null unless exactly one row is read; that null is what goes to returnResponse
            // on NG or FAIL.
            UdtKihonInf udtKihonInf = null;

            #region 取得処理

            try
            {
                using (var proc = this.getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadKihonInf).Name,
                                                         wsQueryKihon.DBConnection.InstanceName,
                                                         wsQueryKihon.DBConnection.UserName,
                                                         wsQueryKihon.DBConnection.Password,
                                                         Properties.Settings.Default.DB_BASIC,
                                                         "R110_"))
                {
                    var results = proc.ExecProcedure<UdtKihonInf>();

                    if (proc.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK)
                    {
                        // Copying into a list enumerates the procedure's rows so they can be
                        // counted.
                        IList<UdtKihonInf> kihonInfo = new List<UdtKihonInf>(results);

                        // Exactly one row is required: zero rows and two or more rows are both NG
                        // and give a null result, rather than picking the first row.
                        if (kihonInfo.Count == 1)
                        {
                            udtKihonInf = kihonInfo[0];
                            setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG_FAIL.OK);
                        }
                        else
                        {
                            setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG_FAIL.NG);
                        }
                    }
                    else
                    {
                        setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG_FAIL.NG);
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException)
            {
                setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG_FAIL.FAIL);
            }

            return returnResponse(udtKihonInf);

            #endregion
        }

        /// <summary>
        /// 物件リストを取得します。
        /// </summary>
        /// <param name="wsBukenListKey">物件検索用WebServiceデータオブジェクト</param>
        /// <returns>物件リスト</returns>
        public IEnumerable<WsBukenKanriToFN> GetBukenList(WsBukenListKeyFromFN wsBukenListKey)
        {
            //物件管理からデータを取得する
            IEnumerable<UdtBukenKanri> results = null;

            #region 物件一覧の取得処理

            try
            {
                using (var proc = this.getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadBukenKanri).Name,
                                                         wsBukenListKey.DBConnection.InstanceName,
                                                         wsBukenListKey.DBConnection.UserName,
                                                         wsBukenListKey.DBConnection.Password,
                                                         Properties.Settings.Default.DB_BASIC,
                                                         "R110_"))
                {
                    proc.SetParam("BUKEN_NM", System.Data.SqlDbType.NVarChar, null);
                    proc.SetParam("BUKEN_FOLDER", System.Data.SqlDbType.NVarChar, null);
                    // results is assigned before the return value is checked. When the procedure
                    // returns something other than OK, any rows it yielded are still converted and
                    // returned with NG status; only a SqlException leaves results null.
                    results = proc.ExecProcedure<UdtBukenKanri>();

                    if (proc.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK)
                    {
                        setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG_FAIL.OK);
                    }
                    else
                    {
                        setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG_FAIL.NG);
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException)
            {
                setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG_FAIL.FAIL);
            }

            #endregion

            // Ten fields are copied one-to-one into the output type, and no other field of
            // UdtBukenKanri is passed on. When results is null, the list stays empty.
            List<WsBukenKanriToFN> allBukenInfoList = new List<WsBukenKanriToFN>();
            if (results != null)
            {
                foreach (var info in results)
                {
                    allBukenInfoList.Add(new WsBukenKanriToFN() {
                        UPDATE_CD = info.UPDATE_CD,
                        BUKEN_NO = info.BUKEN_NO,
                        BUKEN_NM = info.BUKEN_NM,
                        UPDATE_DT = info.UPDATE_DT,
                        BUKEN_FOLDER = info.BUKEN_FOLDER,
                        BUKEN_KANRI_NO = info.BUKEN_KANRI_NO,
                        BIKO = info.BIKO,
                        BUKEN_COLOR = info.BUKEN_COLOR,
                        USER_NM = info.USER_NM,
                        IS_SELECTED = info.IS_SELECTED
                    });
                }
            }

            return returnResponse<IEnumerable<WsBukenKanriToFN>>(allBukenInfoList);
             
        }

        /// <summary>
        /// 指定した物件のRC建具計算V10かV90か判断するためのデータを取得します
        /// </summary>
        /// <param name="wsQueryBukenBase">物件のビルド番号と物件名を指定したWebServiceデータオブジェクト</param>
        /// <returns>建具リストのデータオブジェクト</returns>
        public IEnumerable<UdtRcTateguKaikoV10Inf> GetRCTateguV10(WsQueryBukenBase wsQueryBukenBase)
        {
            // Created up front, so that the response is an empty list rather than null when the
            // read throws SqlException.
            IList<UdtRcTateguKaikoV10Inf> results = new List<UdtRcTateguKaikoV10Inf>();
            IEnumerable<UdtTateguList> result = null;

            #region 建具リストの取得

            try
            {
                // Unlike the other two methods, the database name here is the property name from
                // the request, so each property's own rows are read.
                using (var proc = this.getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadTateguList).Name,
                                                         wsQueryBukenBase.DBConnection.InstanceName,
                                                         wsQueryBukenBase.DBConnection.UserName,
                                                         wsQueryBukenBase.DBConnection.Password,
                                                         wsQueryBukenBase.BukenName,
                                                         "R110_"))
                {
                    result = proc.ExecProcedure<UdtTateguList>();

                    if (proc.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.OK)
                    {
                        setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG_FAIL.OK);
                    }
                    else
                    {
                        setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG_FAIL.NG);
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException)
            {
                setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG_FAIL.FAIL);
            }

            #endregion

            // As in GetBukenList, rows are converted even under NG status, as long as the
            // procedure yielded a sequence.
            if (result != null)
            {
                foreach (var tatediku in result)
                {
                    // Fields are renamed on the way out: KIGO becomes TATEGU_KIGO_CD, SUNPO_W and
                    // SUNPO_H become HABA and TAKASA, SUNPO_A and SUNPO_B become ZOGEN_HABA and
                    // ZOGEN_TAKASA, and ROW_COLOR becomes SHITEI_COLOR. A null TATEGU_KEIJO_TYPE
                    // is sent as 0.
                    results.Add(new UdtRcTateguKaikoV10Inf() {
                        KEY = tatediku.KEY,
                        SEQ = tatediku.SEQ,
                        TATEGU_KIGO_CD = tatediku.KIGO,
                        TATEGU_KEIJO_TYPE = tatediku.TATEGU_KEIJO_TYPE ?? 0,
                        HABA = tatediku.SUNPO_W,
                        TAKASA = tatediku.SUNPO_H,
                        ZOGEN_HABA = tatediku.SUNPO_A,
                        ZOGEN_TAKASA = tatediku.SUNPO_B,
                        SHITEI_COLOR = tatediku.ROW_COLOR,
                        HYOJI_JUN = tatediku.HYOJI_JUN
                    });
                }
            }

            return returnResponse<IEnumerable<UdtRcTateguKaikoV10Inf>>(results);
        }

        #endregion
    }

    #endregion
}
