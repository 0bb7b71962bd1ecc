/*
 * Serves a WCF service behind the Kaidan list screen, using three methods. ReadKaidanList loads
 * the list rows and four combo-box dictionaries in parallel. WriteKaidanList saves edited rows
 * through a stored procedure and then re-reads the list. ReadKaidanListKijun copies the
 * CON_KYODO_CD of the KaiKijun row that matches the selected row's KAI_CD_S. The read methods use
 * DBConnection with SelectedBuken when Tabuken is null, and TabukenDBConnection with Tabuken
 * otherwise, while the write always uses DBConnection. Results go back in the same prm object
 * through returnResponse, and OK or NG is set with setStatus.
 */
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER.Base;
using K_RC_SERVER.Utility;
using K_RC_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Resources;
using System.CodeDom;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Threading.Tasks;

namespace K_RC_SERVER
{
    /// <summary>
    /// 「K100_KaidanList」の最初の画面
    /// </summary>
    [ServiceBehavior(ConcurrencyMode = ConcurrencyMode.Multiple, AddressFilterMode = AddressFilterMode.Any)]
    public class K100_KaidanList : KRcServiceBase, IK100_KaidanList
    {
        /// <summary>
        /// 一覧表示内容の取得
        /// </summary>
        /// <param name="prm">マスタ画面パラメータ</param>
        /// <returns>マスタ画面パラメータ</returns>
        public VmKaidanList ReadKaidanList(VmKaidanList prm)
        {
            // Any exception thrown inside a task surfaces here as an AggregateException from
            // Task.WaitAll, and the catch below turns it into NG.
            try
            {
                // 階段一覧の内容を保持する。
                IEnumerable<UdtKaidanList> kaidanList = null;
                
                // 階段一覧を作成する
                Task[] task = new Task[5];
                // The lambda assigns the captured kaidanList local, which is only read after
                // WaitAll, so the read never sees a half-finished task.
                task[0] = Task.Factory.StartNew(() =>
                {
                    // All five tasks repeat the same branch, so the list and all four dictionaries
                    // always come from the same connection and BUKEN_NM.
                    if (prm.Tabuken == null)
                    {
                        kaidanList = ExecReadProcedureUtility.ExecReadKaidanList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    }
                    else
                    {
                        kaidanList = ExecReadProcedureUtility.ExecReadKaidanList(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM);
                    }
                });

                // コンボボックスの内容を取得する。
                task[1] = Task.Factory.StartNew(() =>
                {
                    if (prm.Tabuken == null)
                    {
                        // The combo tasks write straight into prm, so a dictionary that loads
                        // successfully stays on prm even when another task fails and the call ends
                        // NG.
                        prm.DicConKyodoCmbItem = ComboBoxUtility.GetComboListConKyodo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, false);
                    }
                    else
                    {
                        prm.DicConKyodoCmbItem = ComboBoxUtility.GetComboListConKyodo(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM, false);
                    }
                });
                task[2] = Task.Factory.StartNew(() =>
                {
                    if (prm.Tabuken == null)
                    {
                        prm.DicKatawakuCmbItem = ComboBoxUtility.GetComboListKatawakuShubetsu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, false);
                    }
                    else
                    {
                        prm.DicKatawakuCmbItem = ComboBoxUtility.GetComboListKatawakuShubetsu(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM, false);
                    }
                });
                task[3] = Task.Factory.StartNew(() =>
                {
                    if (prm.Tabuken == null)
                    {
                        prm.DicBuiCmbItem = ComboBoxUtility.GetComboListBuiNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    }
                    else
                    {
                        prm.DicBuiCmbItem = ComboBoxUtility.GetComboListBuiNm(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM);
                    }
                });
                task[4] = Task.Factory.StartNew(() =>
                {
                    if (prm.Tabuken == null)
                    {
                        prm.DicKaiCmbItem = ComboBoxUtility.GetComboListSuichokuKai(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, "0");
                    }
                    else
                    {
                        prm.DicKaiCmbItem = ComboBoxUtility.GetComboListSuichokuKai(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM, "0");
                    }
                });

                // WaitAll blocks until all five reads finish, so the null checks below see
                // completed results.
                Task.WaitAll(task);

                // All five results must be non-null for OK; if any one is null, KaidanListEdit is
                // left untouched and the status is NG.
                if (kaidanList != null && prm.DicConKyodoCmbItem != null && prm.DicKatawakuCmbItem != null && prm.DicBuiCmbItem != null && prm.DicKaiCmbItem != null)
                {
                    // The rows are copied into an ObservableCollection so the client receives a
                    // list it can bind to and edit.
                    prm.KaidanListEdit = new System.Collections.ObjectModel.ObservableCollection<UdtKaidanList>(kaidanList);

                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception ex)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // Reached on success, on NG and after an exception, so the caller always gets prm back
            // with a status set.
            return returnResponse(prm);
        }

        /// <summary>
        /// 画面のデータを更新する
        /// </summary>
        /// <param name="prm">階段一覧画面情報</param>
        /// <returns>階段一覧画面情報</returns>
        public WsKaidanListInf WriteKaidanList(WsKaidanListInf prm)
        {
            // On a reference-mode server nothing is written; the call reports OK and returns prm
            // unchanged, with no re-read.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                return returnResponse(prm);
            }

            // Stays false unless the stored procedure ends with NORMAL_END, which gates the
            // re-read below.
            bool isUpdateOk = false;
            IEnumerable<UdtKaidanList> kaidanList = null;

            try
            {
                // 入力内容更新
                using (DataBaseAccess cmd = getDataBaseAccess(
                    typeof(ProcedureConstant.WriteKaidanList).Name,
                    prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName,
                    prm.DBConnection.Password,
                    prm.SelectedBuken.BUKEN_NM))
                {
                    // パラメータ設定
                    cmd.SetParam("UdtKaidanList", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtKaidanList>(prm.KaidanList));
                    // Both lists travel as table-valued parameters built by List2DataTable,
                    // together with the UdtKaidanList rows set just above.
                    cmd.SetParam("UdtListDispNum", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtListDispNum>(prm.ListDispNum));

                    // SPの実行
                    cmd.ExecProcedure();

                    // SPの返り値
                    SqlServerConstant.RETURN_VALUE status = cmd.ReturnValue;

                    // SPの返り値をチェックして処理を行う
                    if (status == SqlServerConstant.RETURN_VALUE.NORMAL_END)
                    {
                        // Only the flag is set here, so the re-read runs after the using block has
                        // disposed the write connection.
                        isUpdateOk = true;
                    }
                }
                
                // The re-read always uses DBConnection and SelectedBuken, the same target as the
                // write.
                if (isUpdateOk)
                {
                    // 一覧の内容を取得する。
                    kaidanList = ExecReadProcedureUtility.ExecReadKaidanList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);

                    // マスタ情報取得に成功しているかをチェック
                    if (kaidanList != null)
                    {
                        // The client's rows are replaced with what the database now holds, so
                        // values set by the procedure reach the screen.
                        prm.KaidanList = kaidanList;
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        // The write has already been committed at this point, yet the call still
                        // reports NG if the re-read returns null.
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
                else
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception ex)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            return returnResponse(prm);
        }


        /// <summary>
        /// 選択した階段に適用した基準階を取得する
        /// </summary>
        /// <param name="prm">マスタ画面パラメータ</param>
        /// <returns>マスタ画面パラメータ</returns>
        public VmKaidanList ReadKaidanListKijun(VmKaidanList prm)
        {
            try
            {
                // 基準階の内容を保持する。
                IEnumerable<UdtKaiKijun> kaiKijun = null;

                // The same Tabuken test chooses the connection and BUKEN_NM, as in ReadKaidanList.
                if (prm.Tabuken == null)
                {
                    kaiKijun = ExecReadProcedureUtility.ExecReadKaiKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                }
                else
                {
                    kaiKijun = ExecReadProcedureUtility.ExecReadKaiKijun(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM);
                }


                if (kaiKijun != null)
                {
                    // Keeps only the reference rows whose SUICHOKU_KAI_CD equals the selected
                    // row's KAI_CD_S.
                    kaiKijun = kaiKijun.Where(x => x.SUICHOKU_KAI_CD == prm.SelectKaidanList.KAI_CD_S);

                    // With no match, CON_KYODO_CD keeps its previous value but the status is still
                    // OK; with several matches, only the first is used.
                    if (kaiKijun.Count() > 0)
                    {
                        prm.KijunKaidanList.CON_KYODO_CD = kaiKijun.First().SUICHOKU_KAI_CON_KYODO_CD;
                    }
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception ex)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // Returns prm with the selected CON_KYODO_CD filled in, or unchanged when nothing
            // matched.
            return returnResponse(prm);
        }

 
    }
}
