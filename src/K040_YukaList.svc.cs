/*
 * Loads and saves the rows of a list for the selected property (BUKEN_NM) through stored
 * procedures, and derives reference values for one selected row. ReadYukaList runs the list query
 * and five combo-box lookups as parallel tasks, each writing its own member of prm or the local
 * ret, and judges success only after all finish. WriteYukaList sends edited rows and display
 * numbers as table-valued parameters, then re-reads the list on STATUS_OK. ReadYukaListKijun reads
 * two reference sets in parallel and copies the values matching the selected row's kind into
 * prm.KijunYukaList.
 */
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER.Base;
using K_RC_SERVER.Utility;
using K_RC_SERVER_LIB.Constant.Procedure;
using SYMETEC_SERVER_LIB.DataBase;
using System.Collections.ObjectModel;
using System.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace K_RC_SERVER
{
    /// <summary>
    /// 有価リスト
    /// </summary>
    public class K040_YukaList : KRcServiceBase, IK040_YukaList
    {
        /// <summary>
        /// 初期XMLリストデータ読込（有価）
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        public VmYukaList ReadYukaList(VmYukaList prm)
        {
            // Captured by the first task's lambda and left null unless the list query returns a
            // value; the null check after WaitAll treats null as a failed read.
            IEnumerable<UdtYukaList> ret = null;

            // The six tasks run concurrently and each assigns a different target, so they share no
            // written state; Task.WaitAll rethrows any task's exception as an AggregateException,
            // which lands in the catch below and yields NG instead of escaping the service call.
            try
            {
                // マルチスレッドにて処理実行
                Task[] tasks = new Task[6];
                {
                    // 有価リスト
                    tasks[0] = Task.Factory.StartNew(
                        () =>
                        {
                            // When Tabuken is set, the data comes from that property's own
                            // connection and name instead of the selected property's; every task
                            // makes the same choice, so all six results come from one source.
                            if (prm.Tabuken == null)
                            {
                                ret = ExecReadProcedureUtility.ExecReadYukaList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                            }
                            else
                            {
                                ret = ExecReadProcedureUtility.ExecReadYukaList(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM);
                            }
                        }
                    );

                    // コンクリート強度
                    tasks[1] = Task.Factory.StartNew(
                        () =>
                        {
                            if (prm.Tabuken == null)
                            {
                                // The trailing false is passed unchanged to the combo helper; the
                                // same flag is used for the form-type lookup below.
                                prm.DicConKyodoCmbItem = ComboBoxUtility.GetComboListConKyodo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, false);
                            }
                            else
                            {
                                prm.DicConKyodoCmbItem = ComboBoxUtility.GetComboListConKyodo(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM, false);
                            }
                        }
                    );

                    // 型枠種別
                    tasks[2] = Task.Factory.StartNew(
                        () =>
                        {
                            if (prm.Tabuken == null)
                            {
                                prm.DicKatawakuCmbItem = ComboBoxUtility.GetComboListKatawakuShubetsu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, false);
                            }
                            else
                            {
                                prm.DicKatawakuCmbItem = ComboBoxUtility.GetComboListKatawakuShubetsu(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM, false);
                            }
                        }
                    );

                    // 部位名
                    tasks[3] = Task.Factory.StartNew(
                        () =>
                        {
                            if (prm.Tabuken == null)
                            {
                                prm.DicBuiCmbItem = ComboBoxUtility.GetComboListBuiNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                            }
                            else
                            {
                                prm.DicBuiCmbItem = ComboBoxUtility.GetComboListBuiNm(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM);
                            }
                        }
                    );

                    // 垂直階
                    tasks[4] = Task.Factory.StartNew(
                        () =>
                        {
                            if (prm.Tabuken == null)
                            {
                                prm.DicKaiCmbItem = ComboBoxUtility.GetComboListSuichokuKai(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, "1");
                            }
                            else
                            {
                                prm.DicKaiCmbItem = ComboBoxUtility.GetComboListSuichokuKai(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM, "1");
                            }
                        }
                    );

                    // ワイヤーメッシュ
                    tasks[5] = Task.Factory.StartNew(
                        () =>
                        {
                            if (prm.Tabuken == null)
                            {
                                prm.DicWireCdCmbItem = ComboBoxUtility.GetComboListWireMesh(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, new string[] { "4", "5", "6" });
                            }
                            else
                            {
                                prm.DicWireCdCmbItem = ComboBoxUtility.GetComboListWireMesh(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM, new string[] { "4", "5", "6" });
                            }
                        }
                    );

                    // スレッドを返却されるまで待つ
                    Task.WaitAll(tasks);

                    // 全て正常に取得できた場合
                    if (ret != null
                        && prm.DicConKyodoCmbItem != null
                        && prm.DicKatawakuCmbItem != null
                        && prm.DicBuiCmbItem != null
                        && prm.DicKaiCmbItem != null
                        && prm.DicWireCdCmbItem != null)
                    {
                        // The list is exposed as an ObservableCollection only when all six results
                        // are present; on NG, YukaListEdit keeps the value prm arrived with, while
                        // any combo dictionaries that did load stay set on prm.
                        prm.YukaListEdit = new ObservableCollection<UdtYukaList>(ret);

                        // 正常終了
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                    }
                    // ひとつでも取得できていない場合
                    else
                    {
                        // 異常終了
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                    }
                }
            }
            catch (Exception)
            {
                // 異常終了
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
            }

            // Every path, including the exception path, reaches this return, so the caller gets
            // prm back with the status just set.
            return returnResponse(prm);
        }

        /// <summary>
        /// XMLリスト有価の登録
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        public WsYukaListInf WriteYukaList(WsYukaListInf prm)
        {
            // 参照モードの場合
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // そのまま正常終了
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                // In reference mode nothing is written and the list is not re-read, so prm goes
                // back exactly as sent but with OK status.
                return returnResponse(prm);
            }

            // Becomes true only when the procedure reports STATUS_OK, and it gates the re-read
            // below.
            bool result = false;
            // Holds the re-read rows; null after the re-read means the read failed.
            IEnumerable<UdtYukaList> ret = null;

            // The procedure name is the simple name of the ProcedureConstant.WriteYukaList type,
            // so renaming that type changes which procedure runs; unlike the reads, the write
            // ignores Tabuken and always targets DBConnection with SelectedBuken.
            try
            {
                // DB参照
                using (var DA = getDataBaseAccess(typeof(ProcedureConstant.WriteYukaList).Name
                                                , prm.DBConnection.InstanceName
                                                , prm.DBConnection.UserName
                                                , prm.DBConnection.Password
                                                , prm.SelectedBuken.BUKEN_NM
                                                , null
                                                , "WriteYukaList"
                                                , @"c:\開発\src\selvodor\K-RC-下期リリース用\K-RC_SERVER\K040_YukaList.svc.cs"))
                {
                    // データテーブルを作成し、TableParameterに設定する
                    DA.SetParam("UdtYukaList"
                               , SqlDbType.Structured
                               , DataObjectUtility.List2DataTable<UdtYukaList>(prm.YukaList));
                    // Both tables are bound to the same call, so the rows and their display
                    // numbers reach the procedure in one execution.
                    DA.SetParam("UdtListDispNum"
                               , SqlDbType.Structured
                               , DataObjectUtility.List2DataTable<UdtListDispNum>(prm.ListDispNum));

                    DA.ExecProcedure();
                    // A return value other than STATUS_OK leaves result false and ends in NG even
                    // though no exception was thrown.
                    SqlServerConstant.RETURN_VALUE retVal = DA.ReturnValue;
                    if (retVal == SqlServerConstant.RETURN_VALUE.STATUS_OK)
                    {
                        result = true;
                    }
                }

                // 正常更新できた場合再度読込
                if (result)
                {
                    // The re-read uses the same connection and property as the write, so the
                    // client receives the rows as they now stand in the database.
                    ret = ExecReadProcedureUtility.ExecReadYukaList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);

                    // 取得に成功した場合
                    if (ret != null)
                    {
                        // If the re-read returns null, the write has already run, yet the status
                        // is NG and prm.YukaList still holds the submitted rows.
                        prm.YukaList = ret;

                        // 正常終了
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                    }
                    // 取得に失敗した場合
                    else
                    {
                        // 異常終了
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                    }
                }
                else
                {
                    // 異常終了
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                }
            }
            catch (Exception)
            {
                // 異常終了
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
            }

            return returnResponse(prm);
        }

        /// <summary>
        /// 有価基準値の読込
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        public VmYukaList ReadYukaListKijun(VmYukaList prm)
        {
            // Filled by the two tasks below; each stays null until its read returns a value, and
            // both must be non-null for the kind-specific copy.
            IEnumerable<UdtKaiKijun> retKaiKijun = null;
            UdtKeisanJoken retKeisanJoken = null;

            // If either read throws, WaitAll rethrows it and the catch reports NG before
            // KijunYukaList is touched.
            try
            {
                // マルチスレッドにて処理実行
                Task[] tasks = new Task[2];
                {
                    //水平開割
                    tasks[0] = Task.Factory.StartNew(
                        () =>
                        {
                            if (prm.Tabuken == null)
                            {
                                retKaiKijun = ExecReadProcedureUtility.ExecReadKaiKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                            }
                            else
                            {
                                retKaiKijun = ExecReadProcedureUtility.ExecReadKaiKijun(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM);
                            }
                        }
                    );

                    //計算条件
                    tasks[1] = Task.Factory.StartNew(
                        () =>
                        {
                            if (prm.Tabuken == null)
                            {
                                retKeisanJoken = ExecReadProcedureUtility.ExecReadKeisanJoken(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                            }
                            else
                            {
                                retKeisanJoken = ExecReadProcedureUtility.ExecReadKeisanJoken(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM);
                            }
                        }
                    );

                    // スレッドを返却されるまで待つ
                    Task.WaitAll(tasks);

                    // 全て正常に取得できた場合
                    if (retKaiKijun != null && retKeisanJoken != null)
                    {
                        // Keeps only the floor standards whose SUIHEI_KAI_CD equals the selected
                        // row's KAI_CD_S; the query is deferred, so Count and First each run the
                        // filter over the read result.
                        retKaiKijun = retKaiKijun.Where(x => x.SUIHEI_KAI_CD == prm.SelectYukaList.KAI_CD_S);
                        // With no match, CON_KYODO_CD keeps the value it came in with; with
                        // several matches, the first one in read order wins.
                        if (retKaiKijun.Count() > 0)
                        { 
                            prm.KijunYukaList.CON_KYODO_CD = retKaiKijun.First().SUIHEI_KAI_CON_KYODO_CD;
                        }

                        // 有価種別 = 「2：外掛け」のとき
                        if (prm.SelectYukaList.YUKA_SHUBETSU_KBN == "2")
                        {
                            // For kind "2", only KAKARI comes from the calculation conditions, and
                            // both thickness fields are set to null.
                            prm.KijunYukaList.OMNIA_ATSU = null;
                            prm.KijunYukaList.KAKARI     = retKeisanJoken.KAKARI_2;
                            prm.KijunYukaList.DECK_GEN_ATSU = null;

                        }
                        // 有価種別 = 「3：請け桁」のとき
                        else if (prm.SelectYukaList.YUKA_SHUBETSU_KBN == "3")
                        {
                            // For example, a row of kind "3" gets KAKARI = KAKARI_3 and
                            // DECK_GEN_ATSU = GEN_ATSU_3, with OMNIA_ATSU null.
                            prm.KijunYukaList.OMNIA_ATSU    = null;
                            prm.KijunYukaList.KAKARI        = retKeisanJoken.KAKARI_3;
                            prm.KijunYukaList.DECK_GEN_ATSU = retKeisanJoken.GEN_ATSU_3;

                        }
                        // 有価種別 = 「4：請け開」のとき
                        else if (prm.SelectYukaList.YUKA_SHUBETSU_KBN == "4")
                        {
                            // Kind "4" follows the same pattern as kind "3", using the fields
                            // ending in _4.
                            prm.KijunYukaList.OMNIA_ATSU    = null;
                            prm.KijunYukaList.KAKARI        = retKeisanJoken.KAKARI_4;
                            prm.KijunYukaList.DECK_GEN_ATSU = retKeisanJoken.GEN_ATSU_4;

                        }
                        // 有価種別 = 「5：直接開」のとき
                        else if (prm.SelectYukaList.YUKA_SHUBETSU_KBN == "5")
                        {
                            // Kind "5" is the only branch that sets OMNIA_ATSU, from OMNIA_ATSU_5,
                            // while DECK_GEN_ATSU becomes null.
                            prm.KijunYukaList.OMNIA_ATSU    = retKeisanJoken.OMNIA_ATSU_5;
                            prm.KijunYukaList.KAKARI        = retKeisanJoken.KAKARI_5;
                            prm.KijunYukaList.DECK_GEN_ATSU = null;

                        }
                        // 有価種別 = 「1：通常」または null のとき
                        else
                        {
                            // Reached for "1", for null, and for any code not matched above; all
                            // three values become null, while CON_KYODO_CD from the floor match is
                            // kept.
                            prm.KijunYukaList.OMNIA_ATSU    = null;
                            prm.KijunYukaList.KAKARI        = null;
                            prm.KijunYukaList.DECK_GEN_ATSU = null;
                        }

                        // 正常終了
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                    }
                    // ひとつでも取得できていない場合
                    else
                    {
                        // 異常終了
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                    }
                }
            }
            catch (Exception)
            {
                // 異常終了
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
            }
    
            // Status is OK only when both reads succeeded, whichever kind branch ran.
            return returnResponse(prm);
        }
    }
}
