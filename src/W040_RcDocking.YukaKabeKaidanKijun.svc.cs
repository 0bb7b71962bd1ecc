/*
 * Implements four write operations (WriteYukaKijun, WriteKabeKijun, WriteKaidanKijun and
 * WriteZatsuKijun) that store the row collections carried in a VmRcDocking request into the
 * database for the selected BUKEN_NM. All four follow the same path. In reference mode they report
 * OK at once. Otherwise they read the UdtBukenGaiyo record, fail with NG if it or the input rows
 * are null, and copy its CALC_KIJUN_CD onto every row. They then pass the rows as a structured
 * table parameter to a stored procedure and turn its return value into OK or NG. WriteYukaKijun
 * runs two procedures in a fixed order, and every path sets a status before calling
 * returnResponse.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using K_RC_COMMON_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER_LIB.Constant.Procedure;
using K_RC_SERVER.Base;
using K_RC_SERVER.Utility;

namespace K_RC_SERVER
{
    // メモ: [リファクター] メニューの "名前の変更" コマンドを使用すると、コードと config ファイルで同時にインターフェイス名 "IW040_RcDocking" を変更できます。
    public partial class W040_RcDocking : KRcServiceBase, IW040_RcDocking
    {
        /// <summary>
        /// 床基準作成処理実行
        /// </summary>
        /// <param name="prm"></param>
        public void WriteYukaKijun(VmRcDocking prm)
        {
            //リファレンスモード
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // In reference mode nothing is read or written: the call reports OK without
                // touching the property record or the input rows.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }

            // Any exception thrown inside this block, including from the record read, the table
            // conversion or the procedure call, is caught below and turned into NG, so the caller
            // gets a status rather than a fault.
            try
            {

                //物件情報取得
                UdtBukenGaiyo udtBukengaiyo = ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);

                // A null record means there is no CALC_KIJUN_CD to copy onto the rows, so the
                // write stops here. Each early exit sends its own response and returns, so the
                // returnResponse at the end of the method is not reached a second time.
                if (udtBukengaiyo == null)
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }

                // Both input collections are checked before anything is written. If either one is
                // null, neither procedure runs.
                IEnumerable<UdtVoidKijun> udtVoidKijun = prm.motoVoidKijun;
                if (udtVoidKijun == null)
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }

                // A null collection fails the call, but an empty one does not: the loops below
                // then do nothing and the empty collection still goes through List2DataTable to
                // the procedure.
                IEnumerable<UdtYukaKijun> udtYukaKijun = prm.motoYukaKijun;
                if (udtYukaKijun == null)
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }

                //床基準
                foreach (var wkUdtYukaKijun in udtYukaKijun)
                {
                    // The row types must be classes, because assigning to a foreach variable's
                    // member would not compile for a struct. This loop therefore overwrites
                    // CALC_KIJUN_CD on the same objects held in prm.motoYukaKijun. Any value the
                    // client sent is replaced. For example, if the record holds code 2, every row
                    // is sent with code 2.
                    wkUdtYukaKijun.CALC_KIJUN_CD = udtBukengaiyo.CALC_KIJUN_CD;
                }

                //ボイド基準
                foreach (var wkUdtVoidKijun in udtVoidKijun)
                {
                    // The void rows get the same code as the floor rows, taken from the same
                    // record, so both procedures below receive matching CALC_KIJUN_CD values.
                    wkUdtVoidKijun.CALC_KIJUN_CD = udtBukengaiyo.CALC_KIJUN_CD;
                }

                //床基準登録
                using (var dataBaseAccess1 = getDataBaseAccess(
                    typeof(ProcedureConstant.RcDockingYukaKijun).Name,
                    prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName,
                    prm.DBConnection.Password,
                    prm.SelectedBuken.BUKEN_NM))
                {
                    //パラメータセット
                    dataBaseAccess1.SetParam("UdtYukaKijun", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(udtYukaKijun));
                    // The row collection is converted to a DataTable only after the code stamping
                    // above. That order is what makes the new CALC_KIJUN_CD appear in the
                    // structured parameter.
                    dataBaseAccess1.ExecProcedure();

                    // The second procedure runs only when the first returns NORMAL. Any other
                    // return value skips the void registration and goes straight to NG.
                    if (dataBaseAccess1.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    {
                        //ボイド基準登録
                        using (var dataBaseAccess2 = getDataBaseAccess(
                            typeof(ProcedureConstant.RcDockingVoidKijun).Name,
                            prm.DBConnection.InstanceName,
                            prm.DBConnection.UserName,
                            prm.DBConnection.Password,
                            prm.SelectedBuken.BUKEN_NM))
                        {
                            //パラメータセット
                            dataBaseAccess2.SetParam("UdtVoidKijun", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(udtVoidKijun));
                            // The void procedure runs inside the first access object's using
                            // block, so the first object is disposed only after this call and its
                            // status check finish.
                            dataBaseAccess2.ExecProcedure();

                            // Only this inner result decides OK for the whole call. The floor
                            // procedure's success alone never yields OK.
                            if (dataBaseAccess2.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                            {
                                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                            }
                            else
                            {
                                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                            }
                        }
                    }
                    else
                    {
                        // A non-NORMAL return from the floor procedure ends the call as NG, and
                        // the void rows are never sent.
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }
            catch (Exception)
            {
                // The using blocks dispose their access objects before control arrives here, even
                // when ExecProcedure throws.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            // This response is reached on every path that did not already return early: success,
            // procedure failure and caught exception.
            returnResponse();
        }

        /// <summary>
        /// 壁基準作成処理実行
        /// </summary>
        /// <param name="prm"></param>
        public void WriteKabeKijun(VmRcDocking prm)
        {
            //リファレンスモード
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // Like the floor write, reference mode reports OK without reading the property
                // record or sending any wall rows.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }

            // Only one collection and one procedure are involved here. The structure otherwise
            // matches WriteYukaKijun without the nested second call.
            try
            {
                //物件情報取得
                UdtBukenGaiyo udtBukengaiyo = ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);

                if (udtBukengaiyo == null)
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }

                IEnumerable<UdtKabeKijun> udtKabeKijun = prm.motoKabeKijun;
                // A null wall collection fails with NG. An empty one passes this check and still
                // reaches the procedure.
                if (udtKabeKijun == null)
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }

                foreach (var wkUdtKabeKijun in udtKabeKijun)
                {
                    // This overwrites CALC_KIJUN_CD on the objects inside prm.motoKabeKijun before
                    // they are converted. The request object therefore leaves this method with the
                    // record's code in every row.
                    wkUdtKabeKijun.CALC_KIJUN_CD = udtBukengaiyo.CALC_KIJUN_CD;
                }

                //壁基準登録
                using (var dataBaseAccess = getDataBaseAccess(
                    typeof(ProcedureConstant.RcDockingKabeKijun).Name,
                    prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName,
                    prm.DBConnection.Password,
                    prm.SelectedBuken.BUKEN_NM))
                {
                    //パラメータセット
                    dataBaseAccess.SetParam("UdtKabeKijun", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(udtKabeKijun));
                    dataBaseAccess.ExecProcedure();

                    // The single procedure's return value decides the status directly: NORMAL
                    // gives OK, and any other value gives NG.
                    if (dataBaseAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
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
                // Exceptions anywhere in the try block, including disposal of the access object,
                // end as NG. A status of OK set just before a throw is replaced here.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            returnResponse();
        }

        /// <summary>
        /// 階段基準作成処理実行
        /// </summary>
        /// <param name="prm"></param>
        public void WriteKaidanKijun(VmRcDocking prm)
        {
            //リファレンスモード
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // Reference mode returns OK without any database access.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }

            try
            {
                //物件情報取得
                UdtBukenGaiyo udtBukengaiyo = ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);

                if (udtBukengaiyo == null)
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }

                // The stair rows come from prm.motoKaidanKijun. Only null is rejected, so an empty
                // sequence is written as an empty table.
                IEnumerable<UdtKaidanKijun> udtKaidanKijun = prm.motoKaidanKijun;
                if (udtKaidanKijun == null)
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }

                foreach (var wkUdtKaidanKijun in udtKaidanKijun)
                {
                    // Every stair row receives the record's CALC_KIJUN_CD before conversion,
                    // replacing whatever value it carried.
                    wkUdtKaidanKijun.CALC_KIJUN_CD = udtBukengaiyo.CALC_KIJUN_CD;
                }

                //階段基準登録
                using (var dataBaseAccess = getDataBaseAccess(
                    typeof(ProcedureConstant.RcDockingKaidanKijun).Name,
                    prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName,
                    prm.DBConnection.Password,
                    prm.SelectedBuken.BUKEN_NM))
                {
                    //パラメータセット
                    dataBaseAccess.SetParam("UdtKaidanKijun", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(udtKaidanKijun));
                    dataBaseAccess.ExecProcedure();

                    // NORMAL from the stair procedure is the only outcome that reports OK.
                    if (dataBaseAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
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
                // Any exception is reported as NG. The closing returnResponse then sends it.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            returnResponse();
        }

        /// <summary>
        /// 雑基準作成処理実行
        /// </summary>
        /// <param name="prm"></param>
        public void WriteZatsuKijun(VmRcDocking prm)
        {
            //リファレンスモード
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // Reference mode short-circuits with OK, as in the other three operations.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();
                return;
            }

            try
            {
                //物件情報取得
                UdtBukenGaiyo udtBukengaiyo = ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);

                if (udtBukengaiyo == null)
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }

                IEnumerable<UdtZatsuKijun> udtZatsuKijun = prm.motoZatsuKijun;
                // Null input is the only rejection. An empty collection still results in a
                // procedure call.
                if (udtZatsuKijun == null)
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }

                foreach (var wkUdtZatsuKijun in udtZatsuKijun)
                {
                    // The code is stamped onto the objects in prm.motoZatsuKijun itself, so the
                    // DataTable built next carries it.
                    wkUdtZatsuKijun.CALC_KIJUN_CD = udtBukengaiyo.CALC_KIJUN_CD;
                }

                //雑基準登録
                using (var dataBaseAccess = getDataBaseAccess(
                    typeof(ProcedureConstant.RcDockingZatsuKijun).Name,
                    prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName,
                    prm.DBConnection.Password,
                    prm.SelectedBuken.BUKEN_NM))
                {
                    //パラメータセット
                    dataBaseAccess.SetParam("UdtZatsuKijun", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(udtZatsuKijun));
                    dataBaseAccess.ExecProcedure();

                    // As in the other single-procedure writes, NORMAL maps to OK and every other
                    // return value maps to NG.
                    if (dataBaseAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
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
            // Reached after success, after a non-NORMAL return, or after a caught exception, with
            // the status already set on each of these paths.
            returnResponse();
        }
    }
}
