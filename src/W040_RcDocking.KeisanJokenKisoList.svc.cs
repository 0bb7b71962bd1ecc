/*
 * Writes docking data for the selected property (BUKEN_NM) to the database through stored
 * procedures, and reports the outcome as OK or NG through setStatus followed by returnResponse.
 * Every method skips all database work and reports OK when the connection is a reference-mode
 * server. WriteKeisanJoken runs two procedures in sequence, and the second runs only when the
 * first returns POSITIVE. The two foundation-list writers can drop rows already stored under the
 * same KIGO, KAI_CD_S and KAI_CD_E. They then number the remaining rows after the stored maximum
 * KEY and HYOJI_JUN and send them as one table-valued parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using SYMETEC_COMMON_LIB.Utility;

using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.ViewModel;

using K_RC_SERVER_LIB.Constant;


namespace K_RC_SERVER
{
    /// <summary>
    /// RCドッキング処理
    /// </summary>
    public partial class W040_RcDocking : K_RC_SERVER.Base.KRcServiceBase, IW040_RcDocking
    {
        #region 計算条件
        
        /// <summary>
        /// 計算条件と計算書鉄筋名を書込み
        /// </summary>
        /// <param name="prm"></param>
        public void WriteKeisanJoken(VmRcDocking prm)
        {
            #region 参照モードの判定処理

            // 参照モードの場合は通信しなくて良いので、OKとして返す
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // In reference mode the caller receives OK even though nothing is written.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();

                return;
            }

            #endregion

            #region WCF処理

            // An exception anywhere below is caught and turned into NG, and the method still
            // reaches the single returnResponse at its end.
            try
            {
                // パラメータから計算条件の書込みに使用する値を取得する
                //   対象:UdtKeisanJoken
                var CNV_UDT_KEISAN_JOKEN = prm.motoKeisanJoken;
                // A missing condition record stops the method with NG before either procedure
                // runs, so nothing is written.
                if (CNV_UDT_KEISAN_JOKEN == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    this.returnResponse();

                    return;
                }

                // パラメータから計算書鉄筋名の書込みに使用する値を取得する
                var CNV_UDT_KEISANSHO_TEKIN_NM = prm.motoKeisanShoTekinNm;
                // Only null is rejected here; an empty list passes and is sent later as an empty
                // table.
                if (CNV_UDT_KEISANSHO_TEKIN_NM == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    this.returnResponse();

                    return;
                }

                // パラメータから計算書雑鉄筋名の書込みに使用する値を取得する
                var CNV_UDT_KEISANSHO_ZATSU_TEKIN_NM = prm.motoKeisanShoZatsuTekinNm;
                // This check runs before any database call, so a null miscellaneous-rebar name
                // list also prevents the condition write.
                if (CNV_UDT_KEISANSHO_ZATSU_TEKIN_NM == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    this.returnResponse();

                    return;
                }

                // 計算条件の書込みを実行する
                #region 計算条件

                using (DataBaseAccess dba = base.getDataBaseAccess(

                    // ストアドプロシージャ名
                    typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteKeisanJoken).Name,
                    // インスタンス名
                    prm.DBConnection.InstanceName,
                    // ユーザー名
                    prm.DBConnection.UserName,
                    // パスワード
                    prm.DBConnection.Password,
                    // 物件名
                    prm.SelectedBuken.BUKEN_NM
                    ))
                {
                    // パラメータ設定
                    #region ストアドプロシージャ パラメータ

                    // UdtKeisanJoken
                    dba.SetParam("UdtKeisanJoken", SqlDbType.Structured, DataObjectUtility.List2DataTable(new List<K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisanJoken>() { CNV_UDT_KEISAN_JOKEN }));

                    #endregion

                    // The single condition record was wrapped in a one-element list because
                    // List2DataTable takes a list, so the procedure receives a one-row table.
                    dba.ExecProcedure();
                    
                    // Rebar names are written only after the condition write returns POSITIVE; any
                    // other return value skips the second procedure and reports NG.
                    if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.POSITIVE)
                    {
                        
                        // 計算書鉄筋名の書込みを実行する
                        #region 計算書鉄筋名

                        using (DataBaseAccess dba2 = base.getDataBaseAccess(

                            // ストアドプロシージャ名
                            typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteKeisanshoTekinNm).Name,
                            // インスタンス名
                            prm.DBConnection.InstanceName,
                            // ユーザー名
                            prm.DBConnection.UserName,
                            // パスワード
                            prm.DBConnection.Password,
                            // 物件名
                            prm.SelectedBuken.BUKEN_NM
                            ))
                        {
                            // パラメータ設定
                            #region ストアドプロシージャ パラメータ

                            // UdtKeisanShoTekinNm
                            dba2.SetParam("UdtKeisanShoTekinNm", SqlDbType.Structured, DataObjectUtility.List2DataTable(CNV_UDT_KEISANSHO_TEKIN_NM));
                            // UdtKeisanShoZatsuTekinNm
                            dba2.SetParam("UdtKeisanShoZatsuTekinNm", SqlDbType.Structured, DataObjectUtility.List2DataTable(CNV_UDT_KEISANSHO_ZATSU_TEKIN_NM));

                            #endregion

                            // Both name lists go in one call, so the caller sees one status for
                            // the pair of lists.
                            dba2.ExecProcedure();

                            if (dba2.ReturnValue == SqlServerConstant.RETURN_VALUE.POSITIVE)
                            {
                                // OKを返す
                                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                            }
                            else
                            {
                                // A non-POSITIVE return from the name procedure gives NG, although
                                // the condition procedure has already run.
                                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                            }
                        }

                        #endregion
                    }
                    else
                    {
                        // The condition procedure did not return POSITIVE, so no rebar names are
                        // sent.
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                    
                }

                #endregion

            }
            catch (Exception e)
            {
                // The exception is discarded, and only the NG status reaches the caller.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // This is the only response point for the normal and exception paths; the early exits
            // call returnResponse themselves and return, so no path responds twice.
            this.returnResponse();

            #endregion
        }

        #endregion

        #region 独立基礎リスト

        /// <summary>
        /// 独立基礎リストを書込み
        /// </summary>
        /// <param name="prm"></param>
        public void WriteDokuritsuKisoListKijun(VmRcDocking prm)
        {
            #region 参照モードの判定処理

            // 参照モードの場合は通信しなくて良いので、OKとして返す
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // As in WriteKeisanJoken, reference mode reports OK without reading or writing any
                // list.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();

                return;
            }

            #endregion

            #region WCF処理

            try
            {
                // A null incoming list aborts with NG, while an empty list continues and results
                // in an empty insert.
                var CNV_UDT_DOKURITSUKISO_LIST = prm.motoDokuritsuKisoList;
                if (CNV_UDT_DOKURITSUKISO_LIST == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    this.returnResponse();

                    return;
                }

                // This collects the rows that will actually be inserted, after optional duplicate
                // filtering.
                var exportData = new List<K_RC_COMMON_LIB.DataObject.UserDataType.UdtDokuritsuKisoList>();

                // When NotImportListChofuku is set, an incoming row is dropped if a stored row has
                // the same KIGO, KAI_CD_S and KAI_CD_E. For example, with (F1,1,3) stored,
                // incoming (F1,1,3) is dropped and (F1,1,4) is kept. Rows are compared only with
                // the database, so two identical incoming rows both survive.
                if (prm.NotImportListChofuku)
                {
                    var CNV_UDT_DOKURITSUKISO_LIST_DB = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadDokuritsuKisoList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // A null result from the read is treated as a read failure and stops the
                    // method with NG.
                    if (CNV_UDT_DOKURITSUKISO_LIST_DB == null)
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        this.returnResponse();

                        return;
                    }

                    foreach (var list in CNV_UDT_DOKURITSUKISO_LIST)
                    {
                        // A match count below one means no stored row shares all three key fields.
                        if (CNV_UDT_DOKURITSUKISO_LIST_DB.Where(x => x.KIGO == list.KIGO && x.KAI_CD_S == list.KAI_CD_S && x.KAI_CD_E == list.KAI_CD_E).Count() < 1)
                        {
                            exportData.Add(list);
                        }
                    }
                }
                else
                {
                    // Without filtering, every incoming row is kept. ToList copies the list but
                    // not the row objects, so the numbering loop below changes the same objects
                    // that prm holds.
                    exportData = CNV_UDT_DOKURITSUKISO_LIST.ToList();
                }

                // This reads the current maximum KEY and HYOJI_JUN, and new rows are numbered
                // after them; a null result stops the method with NG.
                var CNV_UDT_MAX_VALUE_INFO = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadDokuritsuKisoListMaxValueInfo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                if (CNV_UDT_MAX_VALUE_INFO == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    this.returnResponse();

                    return;
                }

                // If the result has no rows, First throws and the catch reports NG. If either
                // maximum is null, both are reset to 0, so numbering starts at 1 even when only
                // one of the two was missing.
                if (CNV_UDT_MAX_VALUE_INFO.First().KEY == null || CNV_UDT_MAX_VALUE_INFO.First().HYOJI_JUN == null)
                {
                    CNV_UDT_MAX_VALUE_INFO.First().KEY = 0;
                    CNV_UDT_MAX_VALUE_INFO.First().HYOJI_JUN = 0;
                }

                foreach (var list in exportData)
                {
                    // Each row is marked "I" and gets the next values through pre-increment on the
                    // shared max-value object. For example, maxima of KEY 10 and HYOJI_JUN 7 give
                    // three rows KEY 11, 12, 13 and HYOJI_JUN 8, 9, 10.
                    list.UPDATE_CD = "I";
                    list.KEY = ++CNV_UDT_MAX_VALUE_INFO.First().KEY;
                    list.HYOJI_JUN = ++CNV_UDT_MAX_VALUE_INFO.First().HYOJI_JUN;
                }
                
                // 独立基礎リストの登録を実行する
                #region 独立基礎リスト登録

                using (DataBaseAccess dba = base.getDataBaseAccess(

                    // ストアドプロシージャ名
                    typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.RcDockingDokuritsuKisoList).Name,
                    // インスタンス名
                    prm.DBConnection.InstanceName,
                    // ユーザー名
                    prm.DBConnection.UserName,
                    // パスワード
                    prm.DBConnection.Password,
                    // 物件名
                    prm.SelectedBuken.BUKEN_NM
                    ))
                {
                    // パラメータ設定
                    #region ストアドプロシージャ パラメータ

                    // UdtDokuritsuKisoList
                    dba.SetParam("UdtDokuritsuKisoList", SqlDbType.Structured, DataObjectUtility.List2DataTable(exportData));

                    #endregion

                    // The procedure runs even when filtering removed every row, and in that case
                    // it receives an empty table.
                    dba.ExecProcedure();

                    // Only a POSITIVE return value counts as success, and every other value
                    // reports NG.
                    if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.POSITIVE)
                    {
                        // OKを返す
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }

                }

                #endregion

            }
            catch (Exception e)
            {
                // Failures in reading, numbering or inserting all end here as NG, and the
                // exception detail is not passed on.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // This is the single response for the normal and exception paths, as in
            // WriteKeisanJoken.
            this.returnResponse();

            #endregion
        }

        #endregion

        #region 連続基礎リスト

        /// <summary>
        /// 連続基礎リストを書込み
        /// </summary>
        /// <param name="prm"></param>
        public void WriteRenzokuKisoList(VmRcDocking prm)
        {
            #region 参照モードの判定処理

            // 参照モードの場合は通信しなくて良いので、OKとして返す
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // Reference mode reports OK without touching the continuous-foundation tables.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                returnResponse();

                return;
            }

            #endregion

            #region WCF処理

            try
            {
                // The continuous-foundation list follows the same steps as
                // WriteDokuritsuKisoListKijun, but uses its own read and insert procedures.
                var CNV_UDT_RENZOKUKISO_LIST = prm.motoRenzokuKisoList;
                if (CNV_UDT_RENZOKUKISO_LIST == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    this.returnResponse();

                    return;
                }

                var exportData = new List<K_RC_COMMON_LIB.DataObject.UserDataType.UdtRenzokuKisoList>();

                // Duplicates are again matched on KIGO, KAI_CD_S and KAI_CD_E together, and only
                // against rows already stored in the database.
                if (prm.NotImportListChofuku)
                {
                    var CNV_UDT_RENZOKUKISO_LIST_DB = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadRenzokuKisoList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    // A null read result is treated as failure, and the method stops with NG.
                    if (CNV_UDT_RENZOKUKISO_LIST_DB == null)
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        this.returnResponse();

                        return;
                    }

                    foreach (var list in CNV_UDT_RENZOKUKISO_LIST)
                    {
                        // A row is kept only when no stored row matches all three fields.
                        if (CNV_UDT_RENZOKUKISO_LIST_DB.Where(x => x.KIGO == list.KIGO && x.KAI_CD_S == list.KAI_CD_S && x.KAI_CD_E == list.KAI_CD_E).Count() < 1)
                        {
                            exportData.Add(list);
                        }
                    }
                }
                else
                {
                    // Without filtering, every incoming row is inserted, and the numbering below
                    // modifies the caller's row objects.
                    exportData = CNV_UDT_RENZOKUKISO_LIST.ToList();
                }

                // These maxima come from the continuous-foundation table, so its numbering does
                // not depend on the independent-foundation keys.
                var CNV_UDT_MAX_VALUE_INFO = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadRenzokuKisoListMaxValueInfo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                if (CNV_UDT_MAX_VALUE_INFO == null)
                {
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    this.returnResponse();

                    return;
                }

                // Both maxima are reset to 0 when either is null, so the first inserted row gets
                // KEY 1 and HYOJI_JUN 1.
                if (CNV_UDT_MAX_VALUE_INFO.First().KEY == null || CNV_UDT_MAX_VALUE_INFO.First().HYOJI_JUN == null)
                {
                    CNV_UDT_MAX_VALUE_INFO.First().KEY = 0;
                    CNV_UDT_MAX_VALUE_INFO.First().HYOJI_JUN = 0;
                }

                foreach (var list in exportData)
                {
                    // Rows receive consecutive KEY and HYOJI_JUN values after the stored maxima,
                    // in the order of exportData.
                    list.UPDATE_CD = "I";
                    list.KEY = ++CNV_UDT_MAX_VALUE_INFO.First().KEY;
                    list.HYOJI_JUN = ++CNV_UDT_MAX_VALUE_INFO.First().HYOJI_JUN;
                }
                
                // 連続基礎リストの登録を実行する
                #region 連続基礎リスト登録

                using (DataBaseAccess dba = base.getDataBaseAccess(

                    // ストアドプロシージャ名
                    typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.RcDockingRenzokuKisoList).Name,
                    // インスタンス名
                    prm.DBConnection.InstanceName,
                    // ユーザー名
                    prm.DBConnection.UserName,
                    // パスワード
                    prm.DBConnection.Password,
                    // 物件名
                    prm.SelectedBuken.BUKEN_NM
                    ))
                {
                    // パラメータ設定
                    #region ストアドプロシージャ パラメータ

                    // UdtRenzokuKisoList
                    dba.SetParam("UdtRenzokuKisoList", SqlDbType.Structured, DataObjectUtility.List2DataTable(exportData));

                    #endregion

                    // The insert still runs when exportData is empty.
                    dba.ExecProcedure();

                    // A POSITIVE return gives OK, and any other value gives NG.
                    if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.POSITIVE)
                    {
                        // OKを返す
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }

                }

                #endregion

            }
            catch (Exception e)
            {
                // The exception is dropped, and the caller sees only NG.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // This is the shared final response for this method's normal and exception paths.
            this.returnResponse();

            #endregion
        }

        #endregion
    }
}
