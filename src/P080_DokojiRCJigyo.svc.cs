/*
 * Loads and saves the RC division data for the selected buken. ReadRCJigyoData runs four read
 * procedures at the same time. Only when all four return data does it fill DokojiOption and
 * JigyoKijun on the view model and build JigyoDomaKigoSel, which holds one row per KIGO, by
 * merging the YukaListIndex rows with the stored slab rows. WriteRCJigyoData first gets a result
 * from the calculation class. If that result is not null, it sends those same three view-model
 * properties to the WriteDokojiOption procedure as table-valued parameters. Both methods set OK or
 * NG before returning through returnResponse, and in reference mode the write only reports OK.
 */
using System.Collections.Generic;
using System.Linq;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_SERVER.Utility;

namespace K_RC_SERVER
{
    /// <summary>
    ///  P080_DokojiRCJigyo_svc サービス操作
    /// </summary>
    public class P080_DokojiRCJigyo : Base.KRcServiceBase, IP080_DokojiRCJigyo
    {
        /// <summary>
        ///  読み込み処理
        /// </summary>
        /// <param name="prm">RC事業部データ作成ビューモデル</param>
        /// <returns>RC事業部データ作成ビューモデル</returns>
        public VmRCJigyoDataMake ReadRCJigyoData(VmRCJigyoDataMake prm)
        {
            // Task.WaitAll raises an AggregateException when any read throws, so a failed read
            // also ends in the NG branch of the catch below.
            try
            {
                // This starts as a non-null object so that the null check after WaitAll only trips
                // when the read procedure itself returns null.
                UdtDokojiOption udtDokojiOption = new UdtDokojiOption();
                IEnumerable<UdtJigyoBuiSlab> udtJigyoBuiSlabs = null;
                IEnumerable<UdtJigyoKijun> udtJigyoKijuns = null;
                IEnumerable<UdtYukaListIndex> udtYukaListIndices = null;

                // プロシージャを複数回実行します
                var tasks = new System.Threading.Tasks.Task[4];
                // Each task writes only its own local variable, and the locals are read only after
                // WaitAll, so the four reads never touch shared results while running.
                tasks[0] = System.Threading.Tasks.Task.Factory.StartNew(
                    () =>
                    {
                        udtDokojiOption = ExecReadProcedureUtility.ExecReadDokojiOption(
                            this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    });
                tasks[1] = System.Threading.Tasks.Task.Factory.StartNew(
                    () =>
                    {
                        udtJigyoBuiSlabs = ExecReadProcedureUtility.ExecReadJigyoBuiSlab(
                            this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    });
                tasks[2] = System.Threading.Tasks.Task.Factory.StartNew(
                    () =>
                    {
                        udtJigyoKijuns = ExecReadProcedureUtility.ExecReadJigyoKijun(
                            this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    });
                tasks[3] = System.Threading.Tasks.Task.Factory.StartNew(
                    () =>
                    {
                        udtYukaListIndices = ExecReadProcedureUtility.ExecReadYukaListIndex(
                            this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    });

                // This blocks until all four reads have finished, so every local holds its final
                // value before it is checked.
                System.Threading.Tasks.Task.WaitAll(tasks);

                // 処理状態に応じてステータスを返す
                if (udtDokojiOption == null ||
                    udtJigyoBuiSlabs == null ||
                    udtJigyoKijuns == null ||
                    udtYukaListIndices == null)
                {
                    // If any one read came back null, nothing is copied onto prm and it is
                    // returned as it arrived.
                    setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                }
                else
                {
                    prm.DokojiOption = udtDokojiOption;
                    prm.JigyoKijun = udtJigyoKijuns;

                    // Only the first slab row for each KIGO is kept, so a duplicate KIGO later in
                    // the read result is ignored.
                    var kigoDic = new Dictionary<string, UdtJigyoBuiSlab>();
                    foreach (var udt in udtJigyoBuiSlabs)
                    {
                        if (!kigoDic.ContainsKey(udt.KIGO))
                        {
                            kigoDic.Add(udt.KIGO, udt);
                        }
                    }

                    // 「再表示する記号を抽出→設計書には存在していたがH31～の記号→数量調書に表示しない記号
                    // この3条件を満たすものを表示する
                    var convResult = new List<UdtJigyoBuiSlab>();
                    // Entries with BUI_CD 2 are skipped, and the rest are walked in ascending KIGO
                    // order, so the output follows that order and not the order of the slab rows.
                    foreach (var udtYukaList in udtYukaListIndices.Where(x => x.BUI_CD != 2).OrderBy(x => x.KIGO))
                    {
                        // Example: the slab rows are A and B, and the index holds B, C, C. B is
                        // taken from the dictionary and marked null. The first C is created new,
                        // and the second C is skipped, giving [B, C]. A is never output.
                        if (kigoDic.ContainsKey(udtYukaList.KIGO))
                        {
                            // A null value means this KIGO was already added, so a repeated index
                            // entry is skipped.
                            if (kigoDic[udtYukaList.KIGO] != null)
                            {
                                convResult.Add(kigoDic[udtYukaList.KIGO]);
                                kigoDic[udtYukaList.KIGO] = null;
                            }
                        }
                        else
                        {
                            // A KIGO with no stored slab row gets a new row with both FUYO flags
                            // false.
                            var builist = new UdtJigyoBuiSlab()
                            {
                                KIGO = udtYukaList.KIGO,
                                SENTAKU_FLG = udtYukaList.SHUKEI_BUI_CD == 13,
                                BOUSHITSU_FUYO_FLG = false,
                                DANNETSU_FUYO_FLG = false,
                            };
                            convResult.Add(builist);
                            // The null placeholder stops a later index entry with the same KIGO
                            // from adding a second new row.
                            kigoDic.Add(udtYukaList.KIGO, null);
                        }
                    }
                    prm.JigyoDomaKigoSel = convResult;

                    // OK is set only after all three view-model properties have been filled.
                    setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                }
            }
            catch
            {
                setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            return returnResponse(prm);
        }
        /// <summary>
        ///  書き込み処理
        /// </summary>
        /// <param name="prm">RC事業部データ作成ビューモデル</param>
        /// <returns>内空下地集計一覧データ</returns>
        public UdtDokojiIchiran WriteRCJigyoData(VmRCJigyoDataMake prm)
        {
            // This empty object is what the caller gets in reference mode, or when an exception is
            // thrown before the calculation assigns a result.
            UdtDokojiIchiran udtDokojiIchiran = new UdtDokojiIchiran();

            //参照モードの場合
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                return returnResponse(udtDokojiIchiran);
            }

            try
            {
                // 内空下地集計計算を行い計算結果を取得する
                var iknkjskwsKeisanCls = new K_RC_SERVER.Calc.P080_001_RCJigyoDokojiKeisan();
                // The calculation receives the whole view model, including the three properties
                // that are written below.
                udtDokojiIchiran = iknkjskwsKeisanCls.RCJigyoDataKeisanProc(prm);
                // When the calculation returns null, nothing is written and that null is returned
                // at the end of the method.
                if (udtDokojiIchiran != null)
                {
                    // The connection is opened for the WriteDokojiOption procedure and is disposed
                    // when the using block ends, including on the early returns inside it.
                    using (var conn = getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.WriteDokojiOption).Name,
                            prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                    {
                        // The single option object is wrapped in a one-element list because
                        // List2DataTable takes a list.
                        var udtDokojiOptionDt = new List<K_RC_COMMON_LIB.DataObject.UserDataType.UdtDokojiOption>();
                        udtDokojiOptionDt.Add(prm.DokojiOption);
                        conn.SetParam("UdtDokojiOption", System.Data.SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(udtDokojiOptionDt));
                        conn.SetParam("UdtJigyoBuiSlab", System.Data.SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(prm.JigyoDomaKigoSel));
                        conn.SetParam("UdtJigyoKijun", System.Data.SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(prm.JigyoKijun));
                        // Success is judged from ReturnValue below; the caller receives the
                        // calculation result, not rows from this call.
                        conn.ExecProcedure<UdtDokojiIchiran>();
                        // 内空下地集計情報
                        if (conn.ReturnValue != 0)
                        {
                            prm = null;
                            // Any nonzero return value from the procedure counts as NG.
                            setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                            return returnResponse(udtDokojiIchiran);
                        }
                        setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                        return returnResponse(udtDokojiIchiran);
                    }
                }
            }
            catch
            {
                // An exception from the calculation or the database access ends here as NG.
                setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            return returnResponse(udtDokojiIchiran);
        }
    }
}
