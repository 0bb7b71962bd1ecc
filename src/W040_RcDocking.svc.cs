/*
 * Four public write operations take a VmRcDocking and share one flow. Each returns OK without
 * writing when the connection is in reference mode. Otherwise it reads the UdtBukenGaiyo row for
 * the selected BUKEN_NM, copies codes from it onto rows the caller supplied, converts those rows
 * with List2DataTable, and sends them as structured parameters to stored procedures. Every path
 * passes OK or NG to setStatus and then calls returnResponse exactly once. WriteHashiraKijun and
 * WriteHariKijun split the UdtBuiKeiTgtConf rows between them, taking BUI_CD equal to 6 and BUI_CD
 * not equal to 6, and each runs two procedures in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;

using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER_LIB.Constant.Procedure;
using K_RC_COMMON_LIB.Constant;
using K_RC_SERVER.Base;
using K_RC_SERVER.Utility;

namespace K_RC_SERVER
{
    /// <summary>
    /// RcDockingロジッククラスです。
    /// </summary>
    public partial class W040_RcDocking : K_RC_SERVER.Base.KRcServiceBase, IW040_RcDocking
    {
        /// <summary>
        /// 開始基準を登録します。
        /// </summary>
        /// <param name="prm"></param>
        public void WriteKaiKijun(VmRcDocking prm)
        {
            // 参照モードの時は登録せずに返す
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // This check sits outside the try, so a null prm or DBConnection throws out of the
                // method instead of becoming NG.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                this.returnResponse();
                return;
            }
            // Anything thrown inside this block, including a null SelectedBuken, lands in the
            // catch, which records NG; the single returnResponse at the end then still runs.
            try
            {
                // 物件概要を読み込む
                UdtBukenGaiyo udtBukenGaiyoWhere = ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                // Without the stored building summary there is nothing to merge the caller's
                // values into, so the method answers NG and returns here, calling returnResponse
                // itself because it skips the shared call at the end.
                if (udtBukenGaiyoWhere == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                    this.returnResponse();
                    return;
                }
                // The caller's UdtBukenGaiyo only supplies values; the row that is written is the
                // one just read from the database.
                UdtBukenGaiyo udtBukenGaiyoList = (prm.motoBukengaiyo);
                if (udtBukenGaiyoList == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                    this.returnResponse();
                    return;
                }
                // The summary goes into a one-element list because List2DataTable and the
                // structured parameter take a collection, so the loop below runs exactly once.
                List<UdtBukenGaiyo> updList = new List<UdtBukenGaiyo>();
                updList.Add(udtBukenGaiyoWhere);
                foreach (UdtBukenGaiyo upd in updList)
                {
                    // Only the three KAI_KOSEI fields are taken from the caller; every other
                    // column keeps the value just read from the database.
                    upd.KAI_KOSEI_CHIKA = udtBukenGaiyoList.KAI_KOSEI_CHIKA;
                    upd.KAI_KOSEI_IPAN = udtBukenGaiyoList.KAI_KOSEI_IPAN;
                    upd.KAI_KOSEI_PENT = udtBukenGaiyoList.KAI_KOSEI_PENT;
                }

                IEnumerable<UdtKaiKijun> udtKaiKijunList =
                    (prm.motoKaiKijun);
                // A null sequence gives NG, but an empty one passes this check and is still sent
                // to the procedure.
                if (udtKaiKijunList == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                    this.returnResponse();
                    return;
                }
                // One procedure call receives both the merged summary and the caller's UdtKaiKijun
                // rows. The access object is disposed when the using block ends.
                using (DataBaseAccess dataBaseAccess = getDataBaseAccess(
                    typeof(ProcedureConstant.WriteBukenGaiyo).Name, prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    dataBaseAccess.SetParam("UdtBukenGaiyo", SqlDbType.Structured, DataObjectUtility.List2DataTable(updList));
                    dataBaseAccess.SetParam("UdtKaiKijun", SqlDbType.Structured, DataObjectUtility.List2DataTable(udtKaiKijunList));

                    // プロシージャを実行
                    dataBaseAccess.ExecProcedure();
                    // リターン値を取得
                    SqlServerConstant.RETURN_VALUE returnValue = dataBaseAccess.ReturnValue;
                    // Any return value other than RETURN_VALUE.OK becomes NG, so the client learns
                    // only pass or fail, not the procedure's code.
                    if (returnValue == SqlServerConstant.RETURN_VALUE.OK)
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is not rethrown or logged here. Only NG reaches the client.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
            }
            // Normal completion and the catch both reach this call. Early exits inside the try
            // have already called returnResponse and never get here.
            this.returnResponse();
            return;
        }

        /// <summary>
        /// 基礎基準を登録します。
        /// </summary>
        /// <param name="prm"></param>
        public void WriteKisoKijun(VmRcDocking prm)
        {
            // 参照モードの時は登録せずに返す
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // Reference mode reports success even though nothing is written.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                this.returnResponse();
                return;
            }
            try
            {
                // 物件概要を読み込む
                UdtBukenGaiyo udtBukenGaiyoWhere = ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                // The stored summary supplies CALC_KIJUN_CD below. If it is missing, the method
                // ends with NG before touching the caller's rows.
                if (udtBukenGaiyoWhere == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                    this.returnResponse();
                    return;
                }
                // Unlike WriteKaiKijun, this method sends no summary row. Only the caller's
                // UdtKisoKijun rows go to the procedure.
                IEnumerable<UdtKisoKijun> udtKisoKijunList = prm.motoKisoKijun;
                if (udtKisoKijunList == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                    this.returnResponse();
                    return;
                }
                // 速度算定基準コードを更新
                foreach (UdtKisoKijun upd in udtKisoKijunList)
                {
                    // Every row gets the building's stored CALC_KIJUN_CD, which overwrites
                    // whatever the caller put there. For example, if the summary holds code A and
                    // a row arrives with code B, code A is sent.
                    upd.CALC_KIJUN_CD = udtBukenGaiyoWhere.CALC_KIJUN_CD;
                }

                using (DataBaseAccess dataBaseAccess = getDataBaseAccess(
                    typeof(ProcedureConstant.RcDockingKisoKijun).Name, prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    // The rows converted here are the ones stamped in the loop above, so the
                    // procedure receives the overwritten codes.
                    dataBaseAccess.SetParam("UdtKisoKijun", SqlDbType.Structured, DataObjectUtility.List2DataTable(udtKisoKijunList));

                    // プロシージャを実行
                    dataBaseAccess.ExecProcedure();
                    // リターン値を取得
                    SqlServerConstant.RETURN_VALUE returnValue = dataBaseAccess.ReturnValue;
                    // OK only when this single procedure returns RETURN_VALUE.OK.
                    if (returnValue == SqlServerConstant.RETURN_VALUE.OK)
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                    }
                }
            }
            catch (Exception e)
            {
                // Errors from the read, the stamping or the procedure call all end here as NG.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
            }
            this.returnResponse();
            return;
        }

        /// <summary>
        /// 柱基礎基準を登録します。
        /// </summary>
        /// <param name="prm"></param>
        public void WriteHashiraKijun(VmRcDocking prm)
        {
            // 参照モードの時は登録せずに返す
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // Same reference-mode rule as the other writes: OK is reported and neither
                // procedure runs.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                this.returnResponse();
                return;
            }
            try
            {
                // 物件概要を読み込む
                UdtBukenGaiyo udtBukenGaiyoWhere = ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                // The summary supplies both the KIJUN_CD for UdtBuiKeiTgtConf rows and the
                // CALC_KIJUN_CD for UdtHashiraKijun rows, so nothing is sent without it.
                if (udtBukenGaiyoWhere == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                    this.returnResponse();
                    return;
                }
                //■ 個別対象設定
                IEnumerable<UdtBuiKeiTgtConf> udtBuiKeiTgtConfList =
                    (prm.motoBuiKeiTgtConf);
                // Both input sequences must be non-null before any database write, so a missing
                // list never leaves a half-finished update.
                if (udtBuiKeiTgtConfList == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                    this.returnResponse();
                    return;
                }
                //■ 柱基礎基準
                IEnumerable<UdtHashiraKijun> udtHashiraKijunList =
                    (prm.motoHashiraKijun);
                // A null sequence gives NG. Empty sequences pass and are sent as they are.
                if (udtHashiraKijunList == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                    this.returnResponse();
                    return;
                }

                // where
                IEnumerable<UdtBuiKeiTgtConf> udtBuiKeiTgtConfListWhere;
                // Only rows with BUI_CD 6 are handled here, while WriteHariKijun takes all the
                // others. Where is deferred, so this filter runs again each time the sequence is
                // enumerated, in the loop below and again in List2DataTable.
                udtBuiKeiTgtConfListWhere = udtBuiKeiTgtConfList.Where(
                    x => x.BUI_CD == 6
                        );

                // if文前処理
                string kijunCd;
                // Both access objects are declared here and opened later in nested using blocks.
                // The second is opened only if the first procedure succeeds.
                DataBaseAccess dataBaseAccess1;
                DataBaseAccess dataBaseAccess2;
                // The comparison with true means any other value of KOKUSAI_TEKIN_FLG takes the
                // else branch.
                if (udtBukenGaiyoWhere.KOKUSAI_TEKIN_FLG == true)
                {
                    // 国際仕様の時は国コード
                    kijunCd = udtBukenGaiyoWhere.KUNI_CD;
                }
                else
                {
                    // Outside the international case, the calculation criteria code serves as the
                    // input criteria code. So a summary with the flag off and CALC_KIJUN_CD A
                    // writes A into every BUI_CD 6 row.
                    kijunCd = udtBukenGaiyoWhere.CALC_KIJUN_CD;
                }
                // 入力基準CDを個別対象設定で更新
                foreach (UdtBuiKeiTgtConf upd1 in udtBuiKeiTgtConfListWhere)
                {
                    // Only the filtered rows get kijunCd. Rows with other BUI_CD values are
                    // neither changed nor sent.
                    upd1.KIJUN_CD = kijunCd;
                }
                // 速度算定基準コードを更新
                foreach (UdtHashiraKijun upd2 in udtHashiraKijunList)
                {
                    // Every UdtHashiraKijun row, unfiltered, gets the summary's CALC_KIJUN_CD,
                    // whatever the flag.
                    upd2.CALC_KIJUN_CD = udtBukenGaiyoWhere.CALC_KIJUN_CD;
                }

                // 柱基礎基準
                using (dataBaseAccess1 = getDataBaseAccess(
                    typeof(ProcedureConstant.RcDockingHashiraKijun).Name, prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    // 柱基礎基準
                    dataBaseAccess1.SetParam("UdtHashiraKijun", SqlDbType.Structured, DataObjectUtility.List2DataTable(udtHashiraKijunList));

                    // プロシージャを実行
                    dataBaseAccess1.ExecProcedure();
                    // リターン値を取得
                    SqlServerConstant.RETURN_VALUE returnValue = dataBaseAccess1.ReturnValue;
                    // The UdtBuiKeiTgtConf procedure runs only after this first procedure returns
                    // OK. If the first fails, the second is never called and the result is NG.
                    if (returnValue == SqlServerConstant.RETURN_VALUE.OK)
                    {
                        // The second call uses a separate access object with the same connection
                        // details, nested inside the first using block.
                        using (dataBaseAccess2 = getDataBaseAccess(
                                typeof(ProcedureConstant.RcDockingBuiKeiTgtConf).Name, prm.DBConnection.InstanceName,
                                prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                        {
                            // 個別対象設定
                            dataBaseAccess2.SetParam("UdtBuiKeiTgtConf", SqlDbType.Structured, DataObjectUtility.List2DataTable(udtBuiKeiTgtConfListWhere));

                            // プロシージャを実行
                            dataBaseAccess2.ExecProcedure();
                            // リターン値を取得
                            SqlServerConstant.RETURN_VALUE returnValue2 = dataBaseAccess2.ReturnValue;
                            // The final status depends on the second procedure once the first has
                            // succeeded. If this one fails, NG is recorded, but nothing here
                            // undoes the first procedure's write.
                            if (returnValue2 == SqlServerConstant.RETURN_VALUE.OK)
                            {
                                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                            }
                            else
                            {
                                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                            }
                        }
                    }
                    else
                    {
                        // A failed first procedure ends the method with NG and without sending the
                        // UdtBuiKeiTgtConf rows.
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions from either procedure call become NG here, so the client cannot tell
                // which step failed.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
            }
            this.returnResponse();
            return;
        }

        /// <summary>
        /// 梁基基準を登録します。
        /// </summary>
        /// <param name="prm"></param>
        public void WriteHariKijun(VmRcDocking prm)
        {
            // 参照モードの時は登録せずに返す
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // Reference mode returns OK with no reads or writes, as in the other three
                // methods.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                this.returnResponse();
                return;
            }
            try
            {
                // 物件概要を読み込む
                UdtBukenGaiyo udtBukenGaiyoWhere = ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                // As in WriteHashiraKijun, both code assignments below need this stored summary,
                // so a missing row ends the method with NG.
                if (udtBukenGaiyoWhere == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                    this.returnResponse();
                    return;
                }
                //■ 個別対象設定
                IEnumerable<UdtBuiKeiTgtConf> udtBuiKeiTgtConfList =
                    (prm.motoBuiKeiTgtConf);
                // Both sequences are checked for null before any write so that neither procedure
                // runs with partial input.
                if (udtBuiKeiTgtConfList == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                    this.returnResponse();
                    return;
                }
                //■ 梁基基準
                IEnumerable<UdtHariKijun> udtHariKijunList =
                    (prm.motoHariKijun);
                // The UdtHariKijun rows are required. A null sequence returns NG here.
                if (udtHariKijunList == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                    this.returnResponse();
                    return;
                }

                // where
                IEnumerable<UdtBuiKeiTgtConf> udtBuiKeiTgtConfListWhere;
                // This is the complement of the filter in WriteHashiraKijun: every row whose
                // BUI_CD is not 6 is stamped and sent here. The filter is deferred, so it is
                // evaluated both in the loop and during conversion.
                udtBuiKeiTgtConfListWhere = udtBuiKeiTgtConfList.Where(
                    x => x.BUI_CD != 6
                        );

                // if前の処理
                DataBaseAccess dataBaseAccess1;
                // The second access object is opened only on the branch where the first procedure
                // returns OK.
                DataBaseAccess dataBaseAccess2;
                string kijunCd;
                // The flag selects KUNI_CD only when it is exactly true. Every other value falls
                // through to CALC_KIJUN_CD.
                if (udtBukenGaiyoWhere.KOKUSAI_TEKIN_FLG == true)
                {
                    // 国際仕様の時は国コード
                    kijunCd = udtBukenGaiyoWhere.KUNI_CD;
                }
                else
                {
                    // If the flag is off and the stored CALC_KIJUN_CD is B, every non-6 row gets
                    // KIJUN_CD B.
                    kijunCd = udtBukenGaiyoWhere.CALC_KIJUN_CD;
                }
                // 入力基準CDを個別対象設定で更新
                foreach (UdtBuiKeiTgtConf upd1 in udtBuiKeiTgtConfListWhere)
                {
                    // Only the filtered rows get the chosen code. BUI_CD 6 rows are left to
                    // WriteHashiraKijun.
                    upd1.KIJUN_CD = kijunCd;
                }
                // 速度算定基準コードを更新
                foreach (UdtHariKijun upd2 in udtHariKijunList)
                {
                    // Every UdtHariKijun row takes the stored CALC_KIJUN_CD, overwriting any value
                    // the caller sent.
                    upd2.CALC_KIJUN_CD = udtBukenGaiyoWhere.CALC_KIJUN_CD;
                }

                // 梁基礎基準
                using (dataBaseAccess1 = getDataBaseAccess(
                    typeof(ProcedureConstant.RcDockingHariKijun).Name, prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    // 梁基礎基準
                    dataBaseAccess1.SetParam("UdtHariKijun", SqlDbType.Structured, DataObjectUtility.List2DataTable(udtHariKijunList));

                    // プロシージャを実行
                    dataBaseAccess1.ExecProcedure();
                    // リターン値を取得
                    SqlServerConstant.RETURN_VALUE returnValue = dataBaseAccess1.ReturnValue;
                    // The UdtBuiKeiTgtConf rows are sent only after the UdtHariKijun procedure
                    // returns OK, the same order as in WriteHashiraKijun.
                    if (returnValue == SqlServerConstant.RETURN_VALUE.OK)
                    {
                        // The second procedure is the same one WriteHashiraKijun calls, but here
                        // it receives the rows whose BUI_CD is not 6.
                        using (dataBaseAccess2 = getDataBaseAccess(
                                typeof(ProcedureConstant.RcDockingBuiKeiTgtConf).Name, prm.DBConnection.InstanceName,
                                prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                        {
                            // 個別対象設定
                            dataBaseAccess2.SetParam("UdtBuiKeiTgtConf", SqlDbType.Structured, DataObjectUtility.List2DataTable(udtBuiKeiTgtConfListWhere));

                            // プロシージャを実行
                            dataBaseAccess2.ExecProcedure();
                            // リターン値を取得
                            SqlServerConstant.RETURN_VALUE returnValue2 = dataBaseAccess2.ReturnValue;
                            // Once the first call has succeeded, this return value alone decides
                            // OK or NG. A failure here leaves the first write in place.
                            if (returnValue2 == SqlServerConstant.RETURN_VALUE.OK)
                            {
                                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                            }
                            else
                            {
                                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                            }
                        }
                    }
                    else
                    {
                        // If the first procedure fails, the UdtBuiKeiTgtConf rows are not sent and
                        // the result is NG.
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception from the read, the filtering or either procedure becomes NG
                // without being rethrown.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
            }
            // Every path that does not return early ends here, so the client gets exactly one
            // response for each call.
            this.returnResponse();
            return;
        }
    }
}
