/*
 * Loads and saves the rows of a second list for the selected property, following the same pattern
 * as the first file. ReadVoidList runs the list query and four combo-box lookups as parallel
 * tasks, each writing its own target, and reports OK only if every result is present after all
 * tasks finish. WriteVoidList sends the edited rows and display numbers as table-valued
 * parameters, re-reads the list after a STATUS_OK return, and skips writing entirely in reference
 * mode.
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
using System.Threading.Tasks;

namespace K_RC_SERVER
{
    /// <summary>
    /// 無効リスト
    /// </summary>
    public class K050_VoidList : KRcServiceBase, IK050_VoidList
    {
        /// <summary>
        /// 初期XMLリストデータ読込（無効）
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        public VmVoidList ReadVoidList(VmVoidList prm)
        {
            // Written only by the first task; a null value after WaitAll means the list query
            // returned nothing usable.
            IEnumerable<UdtVoidList> ret = null;

            // The five tasks write to separate targets and run concurrently; an exception from any
            // of them is rethrown by Task.WaitAll and turned into NG by the catch below.
            try
            {
                // マルチスレッドにて処理実行
                Task[] tasks = new Task[5];
                {
                    // ＸＭＬリスト無効テーブル
                    tasks[0] = Task.Factory.StartNew(
                        () =>
                        {
                            // A non-null Tabuken switches every task to that property's connection
                            // and name, so all five results come from the same source.
                            if (prm.Tabuken == null)
                            {
                                ret = ExecReadProcedureUtility.ExecReadVoidList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                            }
                            else
                            {
                                ret = ExecReadProcedureUtility.ExecReadVoidList(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM);
                            }
                        }
                    );

                    // コンクリート強度
                    tasks[1] = Task.Factory.StartNew(
                        () =>
                        {
                            if (prm.Tabuken == null)
                            {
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

                    // スレッドを返却されるまで待つ
                    Task.WaitAll(tasks);

                    // 全て正常に取得できた場合
                    if (ret != null
                        && prm.DicConKyodoCmbItem != null
                        && prm.DicKatawakuCmbItem != null
                        && prm.DicBuiCmbItem != null
                        && prm.DicKaiCmbItem != null)
                    {
                        // Assigned only when all five results are non-null; on NG, VoidListEdit
                        // keeps its incoming value, while any dictionaries that did load remain on
                        // prm.
                        prm.VoidListEdit = new ObservableCollection<UdtVoidList>(ret);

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

            // Reached on every path, including after an exception, with the status already set.
            return returnResponse(prm);
        }

        /// <summary>
        /// XMLリスト無効の登録
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        public WsVoidListInf WriteVoidList(WsVoidListInf prm)
        {
            // 参照モードの場合
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // そのまま正常終了
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                // In reference mode the rows are neither written nor re-read, and prm returns
                // unchanged with OK status.
                return returnResponse(prm);
            }

            // Becomes true only on a STATUS_OK return from the procedure and decides whether the
            // list is re-read.
            bool result = false;
            IEnumerable<UdtVoidList> ret = null;

            // The procedure name is the simple name of the ProcedureConstant.WriteVoidList type;
            // the write always uses DBConnection and SelectedBuken, with no Tabuken branch.
            try
            {
                // DB参照
                using (var DA = getDataBaseAccess(typeof(ProcedureConstant.WriteVoidList).Name
                                                , prm.DBConnection.InstanceName
                                                , prm.DBConnection.UserName
                                                , prm.DBConnection.Password
                                                , prm.SelectedBuken.BUKEN_NM
                                                , null
                                                , "WriteVoidList"
                                                , @"c:\開発\src\selvodor\K-RC-下期リリース用\K-RC_SERVER\K050_VoidList.svc.cs"))
                {
                    // データテーブルを作成し、TableParameterに設定する
                    DA.SetParam("UdtVoidList"
                               , SqlDbType.Structured
                               , DataObjectUtility.List2DataTable<UdtVoidList>(prm.VoidList));
                    // The display numbers are bound to the same call as the rows, so both reach
                    // the procedure in one execution.
                    DA.SetParam("UdtListDispNum"
                               , SqlDbType.Structured
                               , DataObjectUtility.List2DataTable<UdtListDispNum>(prm.ListDispNum));

                    DA.ExecProcedure();
                    // Any value other than STATUS_OK produces NG without an exception.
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
                    // caller sees the stored rows.
                    ret = ExecReadProcedureUtility.ExecReadVoidList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);

                    // 取得に成功した場合
                    if (ret != null)
                    {
                        // Replaced only on a successful re-read; if it fails, the write has
                        // already run but the status is NG and the submitted rows stay on prm.
                        prm.VoidList = ret;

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

            // The caller receives prm with the status set by whichever branch ran.
            return returnResponse(prm);
        }
    }
}
