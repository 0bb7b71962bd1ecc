/*
 * Three service methods save three kinds of data in the same way, each using a header list and a
 * detail list from the request. Each one copies the header rows whose INPUT_KBN matches the codes
 * chosen by request flags, giving each copied row a new TORI_KEY and HYOJI_JUN that continue from
 * the current maximums read from the database. Detail rows that point at a rekeyed header get the
 * same new key. Both lists then go to a stored procedure as table-valued parameters. Every path
 * sets an OK or NG status with setStatus and then calls returnResponse once; reference mode
 * returns OK without writing anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_SERVER.Base;
using K_RC_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;

namespace K_RC_SERVER
{
    public partial class W040_RcDocking : KRcServiceBase, IW040_RcDocking
    {
        #region パブリック メソッド

        /// <summary>
        /// 階段拾い情報を登録します。
        /// </summary>
        /// <param name="prm"></param>
        public void WriteKaidanHiroi(VmRcDocking prm)
        {
            //参照モードでは何も処理しない
            if (prm.DBConnection.IsReferenceModeServer)
            {
                //-------------------------------------------------
                // 戻り情報セット
                //-------------------------------------------------
                setStatus<ServiceStatusConstant.STATUS_OK_NG>(ServiceStatusConstant.STATUS_OK_NG.OK);
                // In reference mode nothing is written and the caller still gets OK.
                // returnResponse has to run before this early return because the call at the end
                // of the method is skipped.
                returnResponse();
                return;
            }

            // Any exception inside this block is swallowed and reported as NG, and execution then
            // falls through to the single returnResponse at the end. This includes errors from the
            // database calls or from First on an empty list.
            try
            {



                // 登録データ確認
                var toriInfo = prm.motoKaidanToriInfo;
                // A missing header list or a missing detail list ends with NG before any key is
                // read or any row is changed.
                if (toriInfo == null)
                {
                    //-------------------------------------------------
                    // 戻り情報セット
                    //-------------------------------------------------
                    setStatus<ServiceStatusConstant.STATUS_OK_NG>(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }
                var hiroi = prm.motoKaidanHiroi;
                if (hiroi == null)
                {
                    //-------------------------------------------------
                    // 戻り情報セット
                    //-------------------------------------------------
                    setStatus<ServiceStatusConstant.STATUS_OK_NG>(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }

                // 次の登録用KEYを取得
                var maxValueInfo = Utility.ExecReadProcedureUtility.ExecReadKaidanToriInfoMaxValueInfo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, null);
                // The first element of this list holds the current maximum KEY and HYOJI_JUN for
                // this BUKEN_NM. A null list ends with NG here, while an empty list makes First
                // below throw and ends with NG through the catch.
                if (maxValueInfo == null)
                {
                    //-------------------------------------------------
                    // 戻り情報セット
                    //-------------------------------------------------
                    setStatus<ServiceStatusConstant.STATUS_OK_NG>(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }
                // If either maximum is null, both are reset to 0, even when the other has a value,
                // so both numberings start again at 1.
                if (!maxValueInfo.First().KEY.HasValue || !maxValueInfo.First().HYOJI_JUN.HasValue)
                {
                    maxValueInfo.First().KEY = 0;
                    maxValueInfo.First().HYOJI_JUN = 0;
                }

                // This is used only as a set of INPUT_KBN codes, and its values stay null. With
                // neither flag set the set is empty, no row is changed, and both lists are still
                // sent to the procedure as they came.
                var copyBeforeData = new Dictionary<string, string>();
                if (prm.KaidanHiroiFusezu)
                {
                    copyBeforeData.Add("1", null);
                }
                if (prm.KaidanHiroiTantai)
                {
                    copyBeforeData.Add("2", null);
                }

                // This maps each old TORI_KEY to the new key given to its first matching header
                // row. Header rows that share an old key, and detail rows that point at it, all
                // end up on the same new key.
                Dictionary<int?, int?> toriKeys = new Dictionary<int?, int?> { };
                foreach (var toriInfoItem in toriInfo)
                {
                    if (copyBeforeData.ContainsKey(toriInfoItem.INPUT_KBN))
                    {
                        // The counter advances for every matching row, even when the old key was
                        // already mapped and the new value goes unused. Example: with max KEY 10
                        // and HYOJI_JUN 5, matching rows with old keys 3, 3, 7 get keys 11, 11, 13
                        // and orders 6, 7, 8.
                        maxValueInfo.First().KEY = maxValueInfo.First().KEY + 1;
                        var wkTOriKe = maxValueInfo.First().KEY;
                        // A null TORI_KEY on a matching row makes the Dictionary throw, which ends
                        // in NG through the catch.
                        if (toriKeys.ContainsKey(toriInfoItem.TORI_KEY))
                        {
                            wkTOriKe = toriKeys[toriInfoItem.TORI_KEY];
                        }
                        else
                        {
                            toriKeys.Add(toriInfoItem.TORI_KEY, wkTOriKe);
                        }
                        // Only UPDATE_CD, TORI_KEY and HYOJI_JUN are changed. Every other column
                        // keeps the value the request sent.
                        toriInfoItem.UPDATE_CD = "I";
                        toriInfoItem.TORI_KEY = wkTOriKe;
                        // The chained assignment stores the incremented order both in the row and
                        // back in the counter, so each matching row gets the next display number.
                        toriInfoItem.HYOJI_JUN = maxValueInfo.First().HYOJI_JUN = maxValueInfo.First().HYOJI_JUN + 1;
                    }
                }

                // 拾い情報の取KEYを付け替えます。
                foreach (var hiroiItem in hiroi)
                {
                    // This loop must run after the header loop because it only reads the finished
                    // map. A detail row is rekeyed only if its own INPUT_KBN is selected and its
                    // old TORI_KEY was rekeyed above. Any other detail row is sent unchanged.
                    if (copyBeforeData.ContainsKey(hiroiItem.INPUT_KBN) && toriKeys.ContainsKey(hiroiItem.TORI_KEY))
                    {
                        hiroiItem.UPDATE_CD = "I";
                        hiroiItem.TORI_KEY = toriKeys[hiroiItem.TORI_KEY];
                    }
                }


                // The procedure is picked by the name of the constant type, and the connection
                // data and BUKEN_NM come from the request. The using block disposes the access
                // object even when the procedure throws.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.RcDockingKaidanData).Name,
                                                               prm.DBConnection.InstanceName,
                                                               prm.DBConnection.UserName,
                                                               prm.DBConnection.Password,
                                                               prm.SelectedBuken.BUKEN_NM))
                {
                    // 引数をセット
                    dba.SetParam("UdtKaidanToriInfo", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(toriInfo));
                    // These are the same row objects held by prm, so after the call the request's
                    // lists stay rewritten with the new keys.
                    dba.SetParam("UdtKaidanHiroi", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(hiroi));

                    // プロシージャ実行
                    dba.ExecProcedure();

                    // プロシージャのリターン値取得
                    var ret = dba.ReturnValue;

                    // Only the OK return value counts as success, and any other value gives NG.
                    if (ret == SqlServerConstant.RETURN_VALUE.OK)
                    {
                        //-------------------------------------------------
                        // 戻り情報セット
                        //-------------------------------------------------
                        setStatus<ServiceStatusConstant.STATUS_OK_NG>(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        //-------------------------------------------------
                        // 戻り情報セット
                        //-------------------------------------------------
                        setStatus<ServiceStatusConstant.STATUS_OK_NG>(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }
            catch (Exception)
            {
                //-------------------------------------------------
                // 戻り情報セット
                //-------------------------------------------------
                setStatus<ServiceStatusConstant.STATUS_OK_NG>(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            // This single response covers every path that reaches the end, including the catch.
            returnResponse();
        }


        /// <summary>
        /// パラペット拾い情報を登録します。
        /// </summary>
        /// <param name="prm"></param>
        public void WriteParapetHiroi(VmRcDocking prm)
        {
            //参照モードでは何も処理しない
            if (prm.DBConnection.IsReferenceModeServer)
            {
                //-------------------------------------------------
                // 戻り情報セット
                //-------------------------------------------------
                setStatus<ServiceStatusConstant.STATUS_OK_NG>(ServiceStatusConstant.STATUS_OK_NG.OK);
                // As in the stairs method, reference mode reports OK without touching the
                // database, and it must respond before returning.
                returnResponse();
                return;
            }

            // Errors in this block, including First on an empty maximum list or a null TORI_KEY in
            // the map, become NG.
            try
            {



                // 登録データ確認
                var toriInfo = prm.motoParapetToriInfo;
                // The parapet header list and detail list are both required, and a null in either
                // one ends with NG.
                if (toriInfo == null)
                {
                    //-------------------------------------------------
                    // 戻り情報セット
                    //-------------------------------------------------
                    setStatus<ServiceStatusConstant.STATUS_OK_NG>(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }
                var hiroi = prm.motoParapetHiroi;
                if (hiroi == null)
                {
                    //-------------------------------------------------
                    // 戻り情報セット
                    //-------------------------------------------------
                    setStatus<ServiceStatusConstant.STATUS_OK_NG>(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }

                // 次の登録用KEYを取得
                var maxValueInfo = Utility.ExecReadProcedureUtility.ExecReadParapetToriInfoMaxValueInfo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, null);
                // The parapet maximums are read on their own, so parapet keys continue from
                // parapet data only.
                if (maxValueInfo == null)
                {
                    //-------------------------------------------------
                    // 戻り情報セット
                    //-------------------------------------------------
                    setStatus<ServiceStatusConstant.STATUS_OK_NG>(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }
                // Both counters are set to 0 when either one is null, so numbering restarts at 1.
                if (!maxValueInfo.First().KEY.HasValue || !maxValueInfo.First().HYOJI_JUN.HasValue)
                {
                    maxValueInfo.First().KEY = 0;
                    maxValueInfo.First().HYOJI_JUN = 0;
                }

                // Fusezu selects code "1" and Tantai selects code "2". If both flags are off,
                // nothing is rekeyed, yet both lists are still sent.
                var copyBeforeData = new Dictionary<string, string>();
                if (prm.ParapetHiroiFusezu)
                {
                    copyBeforeData.Add("1", null);
                }
                if (prm.ParapetHiroiTantai)
                {
                    copyBeforeData.Add("2", null);
                }

                // The old-to-new key map is filled only here and read by the detail loop below.
                Dictionary<int?, int?> toriKeys = new Dictionary<int?, int?> { };
                foreach (var toriInfoItem in toriInfo)
                {
                    if (copyBeforeData.ContainsKey(toriInfoItem.INPUT_KBN))
                    {
                        // KEY grows for every matching row, so a repeated old key leaves gaps. For
                        // example, from 0, old keys 5, 5 both become 1, and the counter ends at 2.
                        maxValueInfo.First().KEY = maxValueInfo.First().KEY + 1;
                        var wkTOriKe = maxValueInfo.First().KEY;
                        if (toriKeys.ContainsKey(toriInfoItem.TORI_KEY))
                        {
                            wkTOriKe = toriKeys[toriInfoItem.TORI_KEY];
                        }
                        else
                        {
                            toriKeys.Add(toriInfoItem.TORI_KEY, wkTOriKe);
                        }
                        toriInfoItem.UPDATE_CD = "I";
                        toriInfoItem.TORI_KEY = wkTOriKe;
                        // HYOJI_JUN advances once per matching row, including rows that reuse a
                        // key, so every copied row gets its own display position.
                        toriInfoItem.HYOJI_JUN = maxValueInfo.First().HYOJI_JUN = maxValueInfo.First().HYOJI_JUN + 1;
                    }
                }

                // 拾い情報の取KEYを付け替えます。
                foreach (var hiroiItem in hiroi)
                {
                    // This depends on the map being complete, so it must stay after the header
                    // loop. A detail row needs both a selected INPUT_KBN and a mapped old key.
                    if (copyBeforeData.ContainsKey(hiroiItem.INPUT_KBN) && toriKeys.ContainsKey(hiroiItem.TORI_KEY))
                    {
                        hiroiItem.UPDATE_CD = "I";
                        hiroiItem.TORI_KEY = toriKeys[hiroiItem.TORI_KEY];
                    }
                }


                // The parapet procedure receives the request's connection data and BUKEN_NM.
                // Disposal is guaranteed by using even on exceptions.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.RcDockingParapetData).Name,
                                                               prm.DBConnection.InstanceName,
                                                               prm.DBConnection.UserName,
                                                               prm.DBConnection.Password,
                                                               prm.SelectedBuken.BUKEN_NM))
                {
                    // 引数をセット
                    dba.SetParam("UdtParapetToriInfo", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(toriInfo));
                    // The lists go as table-valued parameters and still include the rows that were
                    // not selected, with their values untouched.
                    dba.SetParam("UdtParapetHiroi", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(hiroi));

                    // プロシージャ実行
                    dba.ExecProcedure();

                    // プロシージャのリターン値取得
                    var ret = dba.ReturnValue;

                    // Any return value other than OK is reported as NG.
                    if (ret == SqlServerConstant.RETURN_VALUE.OK)
                    {
                        //-------------------------------------------------
                        // 戻り情報セット
                        //-------------------------------------------------
                        setStatus<ServiceStatusConstant.STATUS_OK_NG>(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        //-------------------------------------------------
                        // 戻り情報セット
                        //-------------------------------------------------
                        setStatus<ServiceStatusConstant.STATUS_OK_NG>(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }
            catch (Exception)
            {
                //-------------------------------------------------
                // 戻り情報セット
                //-------------------------------------------------
                setStatus<ServiceStatusConstant.STATUS_OK_NG>(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            // Every path that does not return early responds here, after the status has been set.
            returnResponse();
        }


        /// <summary>
        /// 雑資料拾い情報を登録します。
        /// </summary>
        /// <param name="prm"></param>
        public void WriteZatsuShiryoHiroi(VmRcDocking prm)
        {
            //参照モードでは何も処理しない
            if (prm.DBConnection.IsReferenceModeServer)
            {
                //-------------------------------------------------
                // 戻り情報セット
                //-------------------------------------------------
                setStatus<ServiceStatusConstant.STATUS_OK_NG>(ServiceStatusConstant.STATUS_OK_NG.OK);
                // Reference mode answers OK and responds before the early return.
                returnResponse();
                return;
            }

            // Failures inside this block are turned into NG and still reach the final response.
            try
            {
                // 登録データ確認
                var toriInfo = prm.motoZatsuShiryoToriInfo;
                // The header list and detail list are each checked for null before anything is
                // read.
                if (toriInfo == null)
                {
                    //-------------------------------------------------
                    // 戻り情報セット
                    //-------------------------------------------------
                    setStatus<ServiceStatusConstant.STATUS_OK_NG>(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }
                var hiroi = prm.motoZatsuShiryoHiroi;
                if (hiroi == null)
                {
                    //-------------------------------------------------
                    // 戻り情報セット
                    //-------------------------------------------------
                    setStatus<ServiceStatusConstant.STATUS_OK_NG>(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }

                // 次の登録用KEYを取得
                var maxValueInfo = Utility.ExecReadProcedureUtility.ExecReadZatsuShiryoToriInfoMaxValueInfo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, null);
                // These maximums come from their own read. A null result gives NG, and an empty
                // one throws at First and gives NG.
                if (maxValueInfo == null)
                {
                    //-------------------------------------------------
                    // 戻り情報セット
                    //-------------------------------------------------
                    setStatus<ServiceStatusConstant.STATUS_OK_NG>(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }
                // A null in either maximum resets both counters to 0.
                if (!maxValueInfo.First().KEY.HasValue || !maxValueInfo.First().HYOJI_JUN.HasValue)
                {
                    maxValueInfo.First().KEY = 0;
                    maxValueInfo.First().HYOJI_JUN = 0;
                }

                // Unlike the other two methods, only code "2" can be selected here, so rows with
                // INPUT_KBN "1" are never rekeyed.
                var copyBeforeData = new Dictionary<string, string>();
                if (prm.ZatsuShiryoHiroi)
                {
                    copyBeforeData.Add("2", null);
                }

                // This maps old TORI_KEY values to new ones. A null old key on a selected row
                // throws and gives NG.
                Dictionary<int?, int?> toriKeys = new Dictionary<int?, int?> { };
                foreach (var toriInfoItem in toriInfo)
                {
                    if (copyBeforeData.ContainsKey(toriInfoItem.INPUT_KBN))
                    {
                        // The counter moves on every selected row. For example, from max 4, old
                        // keys 9, 8, 9 become 5, 6, 5.
                        maxValueInfo.First().KEY = maxValueInfo.First().KEY + 1;
                        var wkTOriKe = maxValueInfo.First().KEY;
                        if (toriKeys.ContainsKey(toriInfoItem.TORI_KEY))
                        {
                            wkTOriKe = toriKeys[toriInfoItem.TORI_KEY];
                        }
                        else
                        {
                            toriKeys.Add(toriInfoItem.TORI_KEY, wkTOriKe);
                        }
                        toriInfoItem.UPDATE_CD = "I";
                        toriInfoItem.TORI_KEY = wkTOriKe;
                        // Each selected row takes the next display order, which is also written
                        // back to the counter.
                        toriInfoItem.HYOJI_JUN = maxValueInfo.First().HYOJI_JUN = maxValueInfo.First().HYOJI_JUN + 1;
                    }
                }

                // 拾い情報の取KEYを付け替えます。
                foreach (var hiroiItem in hiroi)
                {
                    // This must run after the key map is built. Detail rows keep their key unless
                    // their INPUT_KBN is "2" and their old key was mapped.
                    if (copyBeforeData.ContainsKey(hiroiItem.INPUT_KBN) && toriKeys.ContainsKey(hiroiItem.TORI_KEY))
                    {
                        hiroiItem.UPDATE_CD = "I";
                        hiroiItem.TORI_KEY = toriKeys[hiroiItem.TORI_KEY];
                    }
                }

                // The procedure is chosen by the constant type name and the request's connection
                // data, and the using block disposes it on every exit.
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.RcDockingZatsuShiryoData).Name,
                                                               prm.DBConnection.InstanceName,
                                                               prm.DBConnection.UserName,
                                                               prm.DBConnection.Password,
                                                               prm.SelectedBuken.BUKEN_NM))
                {
                    // 引数をセット
                    dba.SetParam("UdtZatsuShiryoToriInfo", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(toriInfo));
                    // The rewritten lists are the request's own objects and are sent whole as
                    // table-valued parameters.
                    dba.SetParam("UdtZatsuShiryoHiroi", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(hiroi));

                    // プロシージャ実行
                    dba.ExecProcedure();

                    // プロシージャのリターン値取得
                    var ret = dba.ReturnValue;

                    // Only the OK return value counts as success.
                    if (ret == SqlServerConstant.RETURN_VALUE.OK)
                    {
                        //-------------------------------------------------
                        // 戻り情報セット
                        //-------------------------------------------------
                        setStatus<ServiceStatusConstant.STATUS_OK_NG>(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        //-------------------------------------------------
                        // 戻り情報セット
                        //-------------------------------------------------
                        setStatus<ServiceStatusConstant.STATUS_OK_NG>(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }
            catch (Exception)
            {
                //-------------------------------------------------
                // 戻り情報セット
                //-------------------------------------------------
                setStatus<ServiceStatusConstant.STATUS_OK_NG>(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            // Each path that does not return early ends here with exactly one response.
            returnResponse();
        }

        #endregion
    }
}
