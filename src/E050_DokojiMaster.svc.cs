/*
 * Reads and writes three groups of earthwork master data, each as a Read/Write pair working on a
 * caller-supplied view model. The groups are kamoku rows with optional hiroi rows, material and
 * specification names, and a master set of jigyo kijun, unit names and additional detail rows.
 * Reads fill prm through ExecReadProcedureUtility and return a null payload with NG when a
 * required list comes back null. Writes skip the database in reference mode. Otherwise they run
 * one stored procedure per list, passing the list as a table-valued parameter and checking the
 * procedure's return value. Writes covering several lists run them in a fixed order in separate
 * DataBaseAccess blocks and stop at the first non-OK return.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Data;
using K_RC_COMMON_LIB.DataObject;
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
    public class E050_DokojiMaster : KRcServiceBase, IE050_DokojiMaster
    {

        #region 土工事科目　

        /// <summary>
        /// Fills prm with kamoku rows for SelectedBuken. Hiroi rows are also read when MasterFlg is
        /// false; when MasterFlg is true, DokojiHiroiData is left as the caller sent it.
        /// </summary>
        public VmDokojiKamokuInf ReadDokojiKamoku(VmDokojiKamokuInf prm)
        {
            try
            {
                //土工事科目情報取得
                prm.DokojiKamokuData = ExecReadProcedureUtility.ExecReadDokojiKamoku(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                if (prm.DokojiKamokuData == null)
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    // A failed read returns a null payload rather than prm. The catch path below
                    // instead returns prm with whatever lists were filled before the exception.
                    return returnResponse<VmDokojiKamokuInf>(null);
                }
                //拾い情報取得処理
                if (prm.MasterFlg.Equals(false))
                {
                    //拾い情報取得
                    prm.DokojiHiroiData = ExecReadProcedureUtility.ExecReadDokojiHiroi(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    if (prm.DokojiHiroiData == null)
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        // This read runs only after the kamoku read succeeded, so a null here
                        // means kamoku rows were loaded but the client receives nothing.
                        return returnResponse<VmDokojiKamokuInf>(null);
                    }
                }

                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);

            }
            catch (Exception)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            return returnResponse<VmDokojiKamokuInf>(prm);
        }

        /// <summary>
        /// 土工事科目情報　書込み
        /// </summary>
        /// <param name="prm"></param>
        public void WriteDokojiKamoku(VmDokojiKamokuInf prm)
        {
            // 参考モードの場合はDB書き込み処理をスキップして正常を返す
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }

            // success stays false unless the procedure reports RETURN_VALUE.OK, so both an error
            // return and an exception end in NG.
            Boolean success = false;

            try
            {
                // One procedure, named by the ProcedureConstant.WriteDokojiKamoku type, receives
                // the whole DokojiKamokuData list as the structured UdtDokojiKamoku parameter.
                // List2DataTable turns the list into the DataTable that SqlDbType.Structured
                // expects.
                using (DataBaseAccess db = getDataBaseAccess(
                       typeof(ProcedureConstant.WriteDokojiKamoku).Name,
                       prm.DBConnection.InstanceName,
                       prm.DBConnection.UserName,
                       prm.DBConnection.Password,
                       prm.SelectedBuken.BUKEN_NM))
                {
                    // パラメータ設定
                    db.SetParam("UdtDokojiKamoku", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.DokojiKamokuData));
                    // プロシージャ実行
                    db.ExecProcedure();

                    // プロシージャの戻り値取得
                    SqlServerConstant.RETURN_VALUE ret = db.ReturnValue;

                    // 戻り値結果判定
                    if (ret == SqlServerConstant.RETURN_VALUE.OK)
                    {
                        success = true;
                    }

                    // 正常か判定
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
                // An exception anywhere in the block, including disposal of db, is reported only
                // as NG. The single returnResponse call after the catch covers both outcomes.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            returnResponse();
        }

        #endregion


        #region 土工事名称　
        // 名称情報取得
        public VmDokojiMeisyoInf ReadDokojiMeisyo(VmDokojiMeisyoInf prm)
        {
            // Both name lists are read with only the connection and without SelectedBuken. Their
            // results are held in locals and copied into prm only once both reads succeed.
            IEnumerable<UdtDokojiZairyoNm> dokojiZairyoNm = null;
            IEnumerable<UdtDokojiKikakuNm> dokojiKikakuNm = null;

            try
            {
                // 土工事材料名称情報取得
                dokojiZairyoNm = ExecReadProcedureUtility.ExecReadDokojiZairyoNm(this, prm.DBConnection);
                // 情報が存在しない場合
                if ((dokojiZairyoNm == null))
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    // A null material list returns at once with NG, so the specification read
                    // never runs and prm is not touched.
                    return returnResponse<VmDokojiMeisyoInf>(null);
                }
                // 土工事規格名称情報取得
                dokojiKikakuNm = ExecReadProcedureUtility.ExecReadDokojiKikakuNm(this, prm.DBConnection);
                // 情報が存在しない場合
                if ((dokojiKikakuNm == null))
                {
                    // A null specification list sets NG and returns a null payload.
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    return returnResponse<VmDokojiMeisyoInf>(null);
                }

                // 名称情報が存在している場合
                if ((dokojiZairyoNm != null && dokojiKikakuNm != null))
                {
                    // Each result is copied into a new ObservableCollection, so prm holds its own
                    // collections rather than the enumerables the reads returned.
                    prm.DokojiZairyoNmData = new ObservableCollection<UdtDokojiZairyoNm>(dokojiZairyoNm);
                    prm.DokojiKikakuNmData = new ObservableCollection<UdtDokojiKikakuNm>(dokojiKikakuNm);
                }
                // The status is set to OK whenever no exception occurred.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);

            }
            catch (Exception)
            {
                // An exception ends with NG, yet prm is still returned, without name data if the
                // failure happened before the copies above.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            return returnResponse<VmDokojiMeisyoInf>(prm);
        }


        /// <summary>
        /// 名称情報　書込み
        /// </summary>
        /// <param name="prm"></param>
        public void WriteDokojiMeisyo(VmDokojiMeisyoInf prm)
        {
            // 参考モードの場合はDB書き込み処理をスキップして正常を返す
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }

            // success carries the outcome across both procedure calls: material names are written
            // first, then specification names.
            Boolean success = false;

            try
            {
                // Each procedure gets its own DataBaseAccess, named by its ProcedureConstant type
                // and built from the same connection details and BUKEN_NM.
                using (DataBaseAccess db = getDataBaseAccess(
                       typeof(ProcedureConstant.WriteDokojiZairyoNm).Name,
                       prm.DBConnection.InstanceName,
                       prm.DBConnection.UserName,
                       prm.DBConnection.Password,
                       prm.SelectedBuken.BUKEN_NM))
                {
                    // パラメータ設定
                    db.SetParam("UdtDokojiZairyoNm", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.DokojiZairyoNmData));
                    // プロシージャ実行
                    db.ExecProcedure();

                    // プロシージャの戻り値取得
                    SqlServerConstant.RETURN_VALUE ret = db.ReturnValue;

                    // 戻り値結果判定
                    if (ret == SqlServerConstant.RETURN_VALUE.OK)
                    {
                        // success is set again by the second call below, from its own return value.
                        success = true;
                    }

                    // 正常か判定
                    if (!success)
                    {
                        // A non-OK material write sets NG and returns here; the using block still
                        // disposes db, and the specification write is skipped.
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        returnResponse();
                        return;
                    }
                }

                // Reached only after the material write returned OK. Nothing in this method undoes
                // that write if the following one fails.
                using (DataBaseAccess db = getDataBaseAccess(
                       typeof(ProcedureConstant.WriteDokojiKikakuNm).Name,
                       prm.DBConnection.InstanceName,
                       prm.DBConnection.UserName,
                       prm.DBConnection.Password,
                       prm.SelectedBuken.BUKEN_NM))
                {
                    // パラメータ設定
                    db.SetParam("UdtDokojiKikakuNm", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.DokojiKikakuNmData));
                    // プロシージャ実行
                    db.ExecProcedure();

                    // プロシージャの戻り値取得
                    SqlServerConstant.RETURN_VALUE ret = db.ReturnValue;

                    // 戻り値結果判定
                    if (ret == SqlServerConstant.RETURN_VALUE.OK)
                    {
                        // The flag was already true when this point was reached.
                        success = true;
                    }
                    else
                    {
                        // For example, a material write returning OK followed by a specification
                        // write returning non-OK leaves success false, and NG is set below.
                        success = false;
                    }

                    // 正常か判定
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
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            // Reached after the specification write, or after an exception, in either case with
            // the status already set.
            returnResponse();
        }
        #endregion

        #region 土工事マスター　

        /// <summary>
        /// Fills jigyo kijun rows for the selected buken, the unit-name list and the additional
        /// detail rows. The last two reads take only the connection.
        /// </summary>
        public VmDokojiMasterInf ReadDokojiMaster(VmDokojiMasterInf prm)
        {
            IEnumerable<UdtDokojiTsuikaMeisai> dokojiTsuikaMeisaiData = null;

            try
            {
                // 事業基準情報取得
                prm.JigyoKijunData = ExecReadProcedureUtility.ExecReadJigyoKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                // 情報が存在しない場合
                if ((prm.JigyoKijunData == null))
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    // A null jigyo kijun or unit-name list returns a null payload with NG, and
                    // later reads are skipped.
                    return returnResponse<VmDokojiMasterInf>(null);
                }
                // 単位名情報取得
                prm.TaniNmnData = ExecReadProcedureUtility.ExecReadTaniNm(this, prm.DBConnection);
                // 情報が存在しない場合
                if ((prm.TaniNmnData == null))
                {

                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    return returnResponse<VmDokojiMasterInf>(null);
                }

                // 土工事工事量追加明細情報取得
                dokojiTsuikaMeisaiData = ExecReadProcedureUtility.ExecReadDokojiTsuikaMeisai(this, prm.DBConnection);
                //取得できなった場合
                if (dokojiTsuikaMeisaiData == null)
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }

                // The detail rows are copied into a new ObservableCollection owned by prm before
                // the status is set to OK.
                prm.DokojiTsuikaMeisaiData = new ObservableCollection<UdtDokojiTsuikaMeisai>(dokojiTsuikaMeisaiData);

                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            catch (Exception)
            {
                // Exceptions end with NG but still return prm holding whichever lists were read
                // before the failure.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            return returnResponse<VmDokojiMasterInf>(prm);
        }

        /// <summary>
        /// 土工事マスタ情報　書込み
        /// </summary>
        /// <param name="prm"></param>
        public void WriteDokojiMaster(VmDokojiMasterInf prm)
        {
            // 参考モードの場合はDB書き込み処理をスキップして正常を返す
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }

            // Writes in the order jigyo kijun, unit names, additional detail rows, each through
            // its own procedure and structured parameter. The first non-OK return sets NG and
            // returns, so later lists are not written.
            Boolean success = false;

            try
            {
                using (DataBaseAccess db = getDataBaseAccess(
                       typeof(ProcedureConstant.WriteJigyoKijun).Name,
                       prm.DBConnection.InstanceName,
                       prm.DBConnection.UserName,
                       prm.DBConnection.Password,
                       prm.SelectedBuken.BUKEN_NM))
                {
                    // パラメータ設定
                    db.SetParam("UdtJigyoKijun", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.JigyoKijunData));

                    // プロシージャ実行
                    db.ExecProcedure();

                    // プロシージャの戻り値取得
                    SqlServerConstant.RETURN_VALUE ret = db.ReturnValue;

                    // 戻り値結果判定
                    if (ret == SqlServerConstant.RETURN_VALUE.OK)
                    {
                        success = true;
                    }

                    // 正常か判定
                    if (!success)
                    {
                        // A failed jigyo kijun write stops here, leaving both later procedures
                        // unrun.
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        returnResponse();
                        return;
                    }
                }

                // Runs only after WriteJigyoKijun returned OK and sends TaniNmnData as the
                // UdtTaniNm parameter.
                using (DataBaseAccess db = getDataBaseAccess(
                       typeof(ProcedureConstant.WriteTaniNm).Name,
                       prm.DBConnection.InstanceName,
                       prm.DBConnection.UserName,
                       prm.DBConnection.Password,
                       prm.SelectedBuken.BUKEN_NM))
                {
                    // パラメータ設定
                    db.SetParam("UdtTaniNm", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.TaniNmnData));

                    // プロシージャ実行
                    db.ExecProcedure();

                    // プロシージャの戻り値取得
                    SqlServerConstant.RETURN_VALUE ret = db.ReturnValue;

                    // 戻り値結果判定
                    if (ret == SqlServerConstant.RETURN_VALUE.OK)
                    {
                        // success was set true by the first call and is reset on a non-OK return.
                        success = true;
                    }
                    else
                    {
                        success = false;
                    }

                    // 正常か判定
                    if (!success)
                    {
                        // For example, if WriteJigyoKijun returns OK and WriteTaniNm does not,
                        // success becomes false, NG is set here and WriteDokojiTsuikaMeisai never
                        // runs.
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        returnResponse();
                        return;
                    }
                }

                // Runs only when both earlier writes returned OK.
                using (DataBaseAccess db = getDataBaseAccess(
                       typeof(ProcedureConstant.WriteDokojiTsuikaMeisai).Name,
                        prm.DBConnection.InstanceName,
                        prm.DBConnection.UserName,
                        prm.DBConnection.Password,
                        prm.SelectedBuken.BUKEN_NM))
                {
                    // パラメータ設定
                    db.SetParam("UdtDokojiTsuikaMeisai", SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.DokojiTsuikaMeisaiData));

                    // プロシージャ実行
                    db.ExecProcedure();

                    // プロシージャの戻り値取得
                    SqlServerConstant.RETURN_VALUE ret = db.ReturnValue;

                    // 戻り値結果判定
                    if (ret == SqlServerConstant.RETURN_VALUE.OK)
                    {
                        // As above, success is already true here and is reset on a non-OK return.
                        success = true;
                    }
                    else
                    {
                        success = false;
                    }

                    // 正常か判定
                    if (success)
                    {
                        // OK is set only here, after all three procedures returned OK.
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        returnResponse();
                        return;
                    }
                }

            }
            catch (Exception)
            {
                // An exception in any step gives NG. Nothing here undoes the lists written by
                // earlier steps.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            // The early-return branches above call returnResponse themselves, so this call serves
            // the all-OK and exception paths.
            returnResponse();
        }

        #endregion

    }
}
