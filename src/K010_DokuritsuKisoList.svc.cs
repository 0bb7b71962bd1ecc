/*
 * Serves the isolated-footing list screen: it reads the list together with its combo-box choices,
 * writes edited rows and reads them back, and looks up revision criteria to fill a concrete
 * strength for the selected row. The read methods start database queries as parallel tasks. When
 * prm.Tabuken is set, each task reads from the other project's connection and name instead of the
 * selected project's. Results are written back onto the view model that was passed in, and that
 * same object is returned. A read succeeds only when every query returns non-null. The write skips
 * the database in reference mode and, after the procedure succeeds, re-reads the list so the
 * client receives the stored rows.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER.Base;
using K_RC_SERVER.Utility;
using K_RC_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;

namespace K_RC_SERVER
{
    // メモ : [リファクタリング] リネームを実行するには、コード、svc、および config ファイルで同時に 'K010_DokuritsuKisoList' のクラス名を変更してください。
    public class K010_DokuritsuKisoList : KRcServiceBase, IK010_DokuritsuKisoList
    {
        #region  公開メソッド

        /// <summary>
        /// 独立基礎リストを読み込む
        /// </summary>
        /// <param name="prm"></param>
        /// <returns>VmDokuritsuKisoListを返却</returns>
        public VmDokuritsuKisoList ReadDokuritsuKisoList(VmDokuritsuKisoList prm)
        {
            // An exception in any task comes out of Task.WaitAll as an AggregateException and is
            // caught below as NG.
            try
            {
                // Captured by the first task's lambda and assigned on a worker thread; it is read
                // only after WaitAll has returned.
                IEnumerable<UdtDokuritsuKisoList> ret = null;

                // Five independent queries run concurrently, and each writes a different target
                // (ret or one of prm's Dic properties), so no two tasks assign the same member.
                Task[] tasks = new Task[5];

                // A null Tabuken means the selected project's own data is read; otherwise the
                // other project's connection and name are used. Every task here follows the same
                // pattern.
                tasks[0] = Task.Factory.StartNew(() =>
                            {
                                if (prm.Tabuken == null)
                                {
                                    // 独立基礎リストのデータを取得
                                    ret = ExecReadProcedureUtility.ExecReadDokuritsuKisoList(this,
                                        prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                                }
                                else
                                {
                                    // 独立基礎リストのデータを取得
                                    ret = ExecReadProcedureUtility.ExecReadDokuritsuKisoList(this,
                                        prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM);
                                }
                            });
                // Concrete strength choices; the boolean false is passed through to the utility
                // unchanged.
                tasks[1] = Task.Factory.StartNew(() =>
                            {
                                if (prm.Tabuken == null)
                                {
                                    // コンクリート強度コンボボックスのリストデータを取得
                                    prm.DicConKyodoCmbItem = ComboBoxUtility.GetComboListConKyodo(this,
                                        prm.DBConnection, prm.SelectedBuken.BUKEN_NM, false);
                                }
                                else
                                {
                                    // コンクリート強度コンボボックスのリストデータを取得
                                    prm.DicConKyodoCmbItem = ComboBoxUtility.GetComboListConKyodo(this,
                                        prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM, false);
                                }
                            });
                // Formwork type choices, fetched with the same false flag.
                tasks[2] = Task.Factory.StartNew(() =>
                            {

                                if (prm.Tabuken == null)
                                {
                                    // 型枠種別コンボボックスのリストデータを取得
                                    prm.DicKatawakuCmbItem = ComboBoxUtility.GetComboListKatawakuShubetsu(this,
                                                                        prm.DBConnection,
                                                                        prm.SelectedBuken.BUKEN_NM, false);
                                }
                                else
                                {
                                    // 型枠種別コンボボックスのリストデータを取得
                                    prm.DicKatawakuCmbItem = ComboBoxUtility.GetComboListKatawakuShubetsu(this,
                                                                        prm.TabukenDBConnection,
                                                                        prm.Tabuken.BUKEN_NM, false);
                                }
                            });

                // Part name choices; this utility call takes no extra flag.
                tasks[3] = Task.Factory.StartNew(() =>
                            {
                                if (prm.Tabuken == null)
                                {
                                    // 部位名コンボボックスのリストデータを取得
                                    prm.DicBuiCmbItem = ComboBoxUtility.GetComboListBuiNm(this,
                                                                        prm.DBConnection,
                                                                        prm.SelectedBuken.BUKEN_NM);
                                }
                                else
                                {
                                    // 部位名コンボボックスのリストデータを取得
                                    prm.DicBuiCmbItem = ComboBoxUtility.GetComboListBuiNm(this,
                                                                        prm.TabukenDBConnection,
                                                                        prm.Tabuken.BUKEN_NM);
                                }
                            });

                // Floor choices for the vertical spacing check; the string "0" is passed as given.
                tasks[4] = Task.Factory.StartNew(() =>
                            {

                                if (prm.Tabuken == null)
                                {
                                    // 水直梯筋間隔検討用 階コンボボックスのリストデータを取得
                                    prm.DicKaiCmbItem = ComboBoxUtility.GetComboListSuichokuKai(this,
                                                                    prm.DBConnection,
                                                                    prm.SelectedBuken.BUKEN_NM, "0");
                                }
                                else
                                {
                                    // 水直梯筋間隔検討用 階コンボボックスのリストデータを取得
                                    prm.DicKaiCmbItem = ComboBoxUtility.GetComboListSuichokuKai(this,
                                                                    prm.TabukenDBConnection,
                                                                    prm.Tabuken.BUKEN_NM, "0");
                                }
                            });

                // Blocks until all five tasks finish; if any task faulted, WaitAll throws after
                // every task has completed.
                Task.WaitAll(tasks);

                // All five results must be non-null. A single missing combo list makes the whole
                // read NG, even though the combo lists that did load stay on prm and are still
                // returned.
                if (ret != null && prm.DicConKyodoCmbItem != null && prm.DicKatawakuCmbItem != null
                    && prm.DicBuiCmbItem != null && prm.DicKaiCmbItem != null)
                {
                    // 独立基礎リストを更新する
                    prm.DokuritsuKisoListEdit = new ObservableCollection<UdtDokuritsuKisoList>(ret);

                    // 正常終了
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    // 異常終了
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception)
            {
                // 異常終了
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // prm itself is returned, carrying whatever the tasks assigned, whether the read
            // succeeded or failed.
            return returnResponse(prm);
        }

        /// <summary>
        /// 独立基礎リストを書き込む
        /// </summary>
        /// <param name="prm"></param>
        public WsDokuritsuKisoListInf WriteDokuritsuKisoList(WsDokuritsuKisoListInf prm)
        {
            // 参照モードならば終了
            if (prm.DBConnection.IsReferenceModeServer == true)
            {
                // Reference mode sends prm back unchanged with OK and never opens a connection.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                return returnResponse(prm);
            }

            bool ret = false;
            // Stays null unless the write succeeds and the re-read returns data.
            IEnumerable<UdtDokuritsuKisoList> retList = null;
            try
            {
                // Both the rows and the display-number list are sent as structured parameters in
                // one procedure call.
                using (DataBaseAccess dba = this.getDataBaseAccess(
                        typeof(ProcedureConstant.WriteDokuritsuKisoList).Name, prm.DBConnection.InstanceName,
                        prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    // ユーザ定義型リストをDataTableに変換
                    dba.SetParam("UdtDokuritsuKisoList", SqlDbType.Structured,
                        DataObjectUtility.List2DataTable(prm.DokuritsuKisoList));

                    // ユーザ定義型リストをDataTableに変換
                    dba.SetParam("UdtListDispNum", SqlDbType.Structured,
                          DataObjectUtility.List2DataTable(prm.ListDispNum));

                    // 独立基礎リスト更新プロシージャの実行
                    dba.ExecProcedure();
                    SqlServerConstant.RETURN_VALUE returnStatus = dba.ReturnValue;

                    // Any return value other than SUCCESS skips the re-read below and reports NG.
                    if (returnStatus == SqlServerConstant.RETURN_VALUE.SUCCESS)
                    {
                        ret = true;
                    }
                }

                // データ更新に成功しているならば
                if (ret == true)
                {
                    // The re-read always uses the selected project's connection, never Tabuken, so
                    // the client receives the rows as they are now stored.
                    retList = ExecReadProcedureUtility.ExecReadDokuritsuKisoList(this,
                        prm.DBConnection, prm.SelectedBuken.BUKEN_NM);

                    // If the re-read returns null, NG is reported even though the procedure
                    // returned SUCCESS, and prm.DokuritsuKisoList keeps the submitted rows.
                    if (retList != null)
                    {
                        // 独立基礎リストを更新する
                        prm.DokuritsuKisoList = retList;

                        // 正常終了
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        // 異常終了
                        this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
                else
                {
                    // 異常終了
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception)
            {
                // 異常終了
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // Returns prm, which holds the refreshed list only on full success.
            return returnResponse(prm);
        }


        /// <summary>
        /// 独立基礎リスト改定基準を読み込む
        /// </summary>
        /// <param name="prm"></param>
        /// <returns>VmDokuritsuKisoListを返却</returns>
        public VmDokuritsuKisoList ReadDokuritsuKisoListKijun(VmDokuritsuKisoList prm)
        {
            try
            {
                // Assigned inside the task and read only after WaitAll.
                IEnumerable<UdtKaiKijun> retKaiKijun = null;

                // A single task; waiting on it makes the method behave like a sequential read.
                Task[] tasks = new Task[1];

                tasks[0] = Task.Factory.StartNew(() =>
                {
                    // The same Tabuken switch as ReadDokuritsuKisoList picks the source project.
                    if (prm.Tabuken == null)
                    {
                        // 改定基準のデータを取得
                        retKaiKijun = ExecReadProcedureUtility.ExecReadKaiKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    }
                    else
                    {
                        // 改定基準のデータを取得
                        retKaiKijun = ExecReadProcedureUtility.ExecReadKaiKijun(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM);
                    }
                });

                Task.WaitAll(tasks);

                // A null criteria read gives NG and leaves KijunDokuritsuKisoList untouched.
                if (retKaiKijun != null)
                {
                    // 選択行の階に該当する改定基準を抽出
                    retKaiKijun = retKaiKijun.Where(x => x.SUICHOKU_KAI_CD == prm.SelectDokuritsuKisoList.KAI_CD_S);

                    // The Where filter is lazy, so Count and First each enumerate the rows whose
                    // SUICHOKU_KAI_CD equals the selected row's KAI_CD_S. When nothing matches,
                    // CON_KYODO_CD is left as it was and the status is still OK.
                    if (retKaiKijun.Count() > 0)
                    {
                        // Takes the first match in the order the read returned, which is not
                        // re-sorted here as it is in ReadKaiKijun.
                        prm.KijunDokuritsuKisoList.CON_KYODO_CD = retKaiKijun.First().SUICHOKU_KAI_CON_KYODO_CD;
                    }

                    // 正常終了
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    // 異常終了
                    this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception)
            {
                // 異常終了
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // Returns prm, carrying the criteria-based concrete strength when a match was found.
            return returnResponse(prm);
        }
        #endregion
    }
}
