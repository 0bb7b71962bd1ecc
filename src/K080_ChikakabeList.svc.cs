/*
 * Serves the Chikakabe list screen: one call loads the list rows together with four combo-box
 * dictionaries, one writes edited rows and their display numbers through a stored procedure and
 * then rereads them, and one fills reference values for the detail screen. Every read picks its
 * source the same way: TabukenDBConnection and Tabuken.BUKEN_NM when Tabuken is set, otherwise
 * DBConnection and SelectedBuken.BUKEN_NM. The write path ignores Tabuken and always uses
 * DBConnection and SelectedBuken. Each method sets an OK or NG status and hands the same parameter
 * object back through returnResponse, so callers read results from the properties it filled.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using SYMETEC_SERVER_LIB;
using SYMETEC_COMMON_LIB.Utility;
using System.Threading.Tasks;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_COMMON_LIB.Constant;
using K_RC_SERVER_LIB.Constant.Procedure;
using K_RC_SERVER.Utility;
using SYMETEC_SERVER_LIB.DataBase;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;

namespace K_RC_SERVER
{
    /// <summary>
    /// 地下壁リストサービス
    /// </summary>
    public class K080_ChikakabeList : K_RC_SERVER.Base.KRcServiceBase, IK080_ChikakabeList
    {
        /// <summary>
        /// 地下壁リストを読込
        /// </summary>
        /// <param name="prm">一覧画面ビューモデル</param>
        /// <returns>地下壁リスト画面</returns>
        public VmChikakabeList ReadChikakabeList(VmChikakabeList prm)
        {
            // If any task throws, Task.WaitAll rethrows it wrapped in an AggregateException, which
            // the catch below turns into an NG status.
            try
            {
                // 地下壁リスト情報用
                IEnumerable<UdtChikakabeList> ret = null;

                // The five reads run at the same time. Each task assigns a different target (the
                // local ret or one dictionary property on prm), so no two tasks write the same
                // value.
                Task[] tasks = new Task[5];
                // The list rows are kept in the captured local ret and are copied onto prm only
                // after every check below passes.
                tasks[0] = Task.Factory.StartNew(() =>
                {
                    // Each task makes the Tabuken check on its own, so all five read from the same
                    // connection and building name.
                    if (prm.Tabuken == null)
                    {
                        // 地下壁データ取得
                        ret = ExecReadProcedureUtility.ExecReadChikakabeList(this,
                            prm.DBConnection,
                            prm.SelectedBuken.BUKEN_NM);
                    }
                    else
                    {
                        ret = ExecReadProcedureUtility.ExecReadChikakabeList(this,
                            prm.TabukenDBConnection,
                            prm.Tabuken.BUKEN_NM);
                    }
                });

                tasks[1] = Task.Factory.StartNew(() =>
                {
                    if (prm.Tabuken == null)
                    {
                        prm.DicConKyodoCmbItem = ComboBoxUtility.GetComboListConKyodo(this,
                            prm.DBConnection,
                            prm.SelectedBuken.BUKEN_NM,
                            false);
                    }
                    else
                    {
                        prm.DicConKyodoCmbItem = ComboBoxUtility.GetComboListConKyodo(this,
                            prm.TabukenDBConnection,
                            prm.Tabuken.BUKEN_NM,
                            false);
                    }
                });

                tasks[2] = Task.Factory.StartNew(() =>
                {
                    if (prm.Tabuken == null)
                    {
                        //型枠種別コンボボックス取得
                        prm.DicKatawakuCmbItem = ComboBoxUtility.GetComboListKatawakuShubetsu(this,
                            prm.DBConnection,
                            prm.SelectedBuken.BUKEN_NM,
                            false);
                    }
                    else
                    {
                        prm.DicKatawakuCmbItem = ComboBoxUtility.GetComboListKatawakuShubetsu(this,
                            prm.TabukenDBConnection,
                            prm.Tabuken.BUKEN_NM,
                            false);
                    }
                });

                tasks[3] = Task.Factory.StartNew(() =>
                {
                    if (prm.Tabuken == null)
                    {
                        //部位コンボボックス取得
                        prm.DicBuiCmbItem = ComboBoxUtility.GetComboListBuiNm(this,
                            prm.DBConnection,
                            prm.SelectedBuken.BUKEN_NM);
                    }
                    else
                    {
                        //部位コンボボックス取得
                        prm.DicBuiCmbItem = ComboBoxUtility.GetComboListBuiNm(this,
                            prm.TabukenDBConnection,
                            prm.Tabuken.BUKEN_NM);
                    }

                });

                tasks[4] = Task.Factory.StartNew(() =>
                {
                    if (prm.Tabuken == null)
                    {
                        //階コンボボックス取得
                        prm.DicKaiCmbItem = ComboBoxUtility.GetComboListSuichokuKai(this,
                            prm.DBConnection,
                            prm.SelectedBuken.BUKEN_NM, "0");
                    }
                    else
                    {
                        //階コンボボックス取得
                        prm.DicKaiCmbItem = ComboBoxUtility.GetComboListSuichokuKai(this,
                            prm.TabukenDBConnection,
                            prm.Tabuken.BUKEN_NM, "0");
                    }
                });
                // Blocks until all five reads have finished; ret and the dictionaries are only
                // safe to inspect after this point.
                Task.WaitAll(tasks);

                // All five results must be non-null. If one is null the status is NG and
                // ChikakabeListEdit is left as it was, but any dictionaries that did load stay
                // assigned on prm.
                if (ret != null && prm.DicConKyodoCmbItem != null
                    && prm.DicKatawakuCmbItem != null && prm.DicBuiCmbItem != null
                    && prm.DicKaiCmbItem != null)
                {
                    //プロパティにセットする
                    prm.ChikakabeListEdit = new ObservableCollection<UdtChikakabeList>(ret);
                    // Reached only after the rows have been copied into a new ObservableCollection
                    // that replaces ChikakabeListEdit.
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            // Runs on every path, including failures, so the caller always gets prm back with
            // whatever was filled before the failure.
            return returnResponse(prm);
        }

        /// <summary>
        /// 地下壁リストを登録
        /// </summary>
        /// <param name="prm">地下壁リストインタフェース</param>
        /// <returns>地下壁リストITF</returns>
        public WsChikakabeListInf WriteChikakabeList(WsChikakabeListInf prm)
        {
            // Stays false unless the procedure reports OK; it decides whether the reread below
            // happens at all.
            bool isTransactionCommitted = false;
            IEnumerable<UdtChikakabeList> ret = null;

            //リファレンスモードの場合は、登録処理を実行しない
            if (prm.DBConnection.IsReferenceModeServer)
            {
                //OK
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                //一覧画面をレスポンスで返却
                return returnResponse(prm);
            }

            // The reference-mode check above returns before this point, so nothing below runs
            // against a reference-mode server.
            try
            {
                // The procedure name comes from the type name of
                // ProcedureConstant.WriteChikakabeList. The using block releases the access object
                // before the reread opens its own.
                using (DataBaseAccess inDataBaseAccess = getDataBaseAccess(
                    typeof(ProcedureConstant.WriteChikakabeList).Name,
                    prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName,
                    prm.DBConnection.Password,
                    prm.SelectedBuken.BUKEN_NM,
                    null,
                    "WriteChikakabeList"))
                {
                    // The row list is converted to a DataTable and sent as a table-valued
                    // parameter.
                    inDataBaseAccess.SetParam("UdtChikakabeList", SqlDbType.Structured,
                        DataObjectUtility.List2DataTable(prm.ChikakabeListData));
                    // The display numbers travel as a second table-valued parameter in the same
                    // call.
                    inDataBaseAccess.SetParam("UdtListDispNum", SqlDbType.Structured,
                        DataObjectUtility.List2DataTable(prm.ListDispNum));

                    inDataBaseAccess.ExecProcedure();

                    // Only RETURN_VALUE.OK counts as committed; any other value leads to NG
                    // without a reread.
                    SqlServerConstant.RETURN_VALUE returnValue = inDataBaseAccess.ReturnValue;
                    // プロシージャの結果を取得
                    if (returnValue == SqlServerConstant.RETURN_VALUE.OK)
                    {
                        // Records success so that the reread happens after this connection is
                        // released.
                        isTransactionCommitted = true;
                    }
                }

                //コミットの結果がOKならば
                if (isTransactionCommitted)
                {
                    //地下壁リスト情報を取得
                    ret = ExecReadProcedureUtility.ExecReadChikakabeList(this,
                        prm.DBConnection,
                        prm.SelectedBuken.BUKEN_NM);

                    // A successful reread replaces the client's ChikakabeListData with the rows
                    // now stored. A null reread gives NG even though the write itself succeeded.
                    if (ret != null)
                    {
                        //プロパティにセットする
                        prm.ChikakabeListData = ret;
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
                else
                {
                    // The procedure returned something other than OK, so ChikakabeListData stays
                    // as the client sent it.
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception)
            {
                // A failure while building parameters, running the procedure or rereading ends
                // here as NG.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            return returnResponse(prm);
        }


        /// <summary>
        /// 地下壁リスト詳細へ渡す基準データを読込
        /// </summary>
        /// <param name="prm">地下壁リストビューモデル</param>
        /// <returns>地下壁リストビューモデル</returns>
        public VmChikakabeList ReadChikakabeListKijun(VmChikakabeList prm)
        {
            // Exceptions from either task arrive here wrapped by Task.WaitAll and become NG in the
            // catch.
            try
            {
                // Locals captured by the tasks below; each is written by exactly one task.
                IEnumerable<UdtKaiKijun> retKaiKijun = null;
                IEnumerable<UdtKabeKijun> retKabeKijun = null;

                // The floor reference and wall reference reads are independent, so they run in
                // parallel.
                Task[] tasks = new Task[2];
                tasks[0] = Task.Factory.StartNew(() =>
                {
                    if (prm.Tabuken == null)
                    {
                        // 階基準情報を取得
                        retKaiKijun = ExecReadProcedureUtility.ExecReadKaiKijun(this,
                            prm.DBConnection,
                            prm.SelectedBuken.BUKEN_NM);
                    }
                    else
                    {
                        retKaiKijun = ExecReadProcedureUtility.ExecReadKaiKijun(this,
                            prm.TabukenDBConnection,
                            prm.Tabuken.BUKEN_NM);
                    }
                });

                // The fourth argument is passed as null in both branches.
                tasks[1] = Task.Factory.StartNew(() =>
                {
                    if (prm.Tabuken == null)
                    {
                        //壁基準情報を取得
                        retKabeKijun = ExecReadProcedureUtility.ExecReadKabeKijun(this,
                            prm.DBConnection,
                            prm.SelectedBuken.BUKEN_NM,
                            null);
                    }
                    else
                    {
                        //壁基準情報を取得
                        retKabeKijun = ExecReadProcedureUtility.ExecReadKabeKijun(this,
                            prm.TabukenDBConnection,
                            prm.Tabuken.BUKEN_NM,
                            null);
                    }
                });
                // Both results are read only after both tasks have finished.
                Task.WaitAll(tasks);

                // A selected list row is required, because its KAI_CD_S chooses which floor
                // reference row applies.
                if (retKaiKijun != null && retKabeKijun != null && prm.SelectChikakabeList != null)
                {
                    UdtKabeKijun udtKabeKijun = new UdtKabeKijun();

                    //階基準のコン強度の取得
                    retKaiKijun = retKaiKijun.Where(
                        x => x.SUICHOKU_KAI_CD == prm.SelectChikakabeList.KAI_CD_S);

                    // Only the first row whose SUICHOKU_KAI_CD equals the selected row's KAI_CD_S
                    // is used. For example, if KAI_CD_S is "B1" and two rows match, the first one
                    // supplies CON_KYODO_CD. If no row matches, the existing value is left
                    // unchanged.
                    if (retKaiKijun.Count() > 0)
                    {
                        prm.KijunChikakabeList.CON_KYODO_CD = retKaiKijun.First().SUICHOKU_KAI_CON_KYODO_CD;
                    }
                    //壁基準情報を地下壁に設定
                    if (prm.KijunChikakabeList != null)
                    {
                        // Only the first wall reference row is used. Its HABADOME_KEI and
                        // HABADOME_PITCH are copied together.
                        if (retKabeKijun.Count() > 0)
                        {
                            udtKabeKijun = new UdtKabeKijun();
                            udtKabeKijun = retKabeKijun.First();
                            prm.KijunChikakabeList.HABADOME_KEI = udtKabeKijun.HABADOME_KEI;
                            prm.KijunChikakabeList.HABADOME_PITCH = udtKabeKijun.HABADOME_PITCH;
                        }
                    }

                    // Still OK when no floor row matched or no wall row came back; in those cases
                    // the target fields keep their earlier values.
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    // Reached when either read returned null or no list row was selected.
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }

            }
            catch (Exception)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            // The caller always gets prm back, with KijunChikakabeList updated only as far as the
            // steps above got.
            return returnResponse(prm);
        }

        #region Private Method

        #endregion
    }
}
