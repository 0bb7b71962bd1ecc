/*
 * Serves the wall list screen with three operations: reading wall rows and combo-box sources,
 * writing edited rows through a stored procedure and then re-reading them, and building standard
 * values for one selected row from floor and wall standards. Both read operations use
 * prm.DBConnection with SelectedBuken.BUKEN_NM when prm.Tabuken is null, and otherwise
 * prm.TabukenDBConnection with Tabuken.BUKEN_NM. The write uses only the own connection. Each
 * operation records OK or NG with setStatus and ends with returnResponse(prm), so the caller
 * always receives its own parameter object back with whatever was filled in.
 */
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using System.Linq;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER_LIB.Constant;
using K_RC_SERVER_LIB.Constant.Procedure;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using K_RC_SERVER.Utility;

namespace K_RC_SERVER
{
    /// <summary>
    /// 「合板・壁リスト」(Work3) 
    /// サービス
    /// WCF Version: .NET Framework 4.7
    /// </summary>
    public class K070_KabeList : K_RC_SERVER.Base.KRcServiceBase, IK070_KabeList
    {
        /// <summary>
        /// 合板・壁リスト(K070_KabeList)の初期化
        /// </summary>
        /// <param name="prm">受信パラメータ　VMクラス</param>
        /// <returns>結果情報　VMクラス</returns>
        public VmKabeList ReadKabeList(VmKabeList prm)
        {
            // Captured by the first task and assigned on a worker thread. It is read only after
            // WaitAll, so the check below sees the finished value.
            IEnumerable<UdtKabeList> ret = null;

            #region 入力データ処理処理

            // Any exception ends up in the catch and gives NG. This includes the
            // AggregateException that WaitAll raises when a task throws. The prm fields that were
            // already assigned are still returned.
            try
            {
                // The six reads run at the same time. Each task writes a different target (ret or
                // one Dic property of prm), so no two tasks assign the same field.
                var taskArr = new System.Threading.Tasks.Task[6];
                taskArr[0] = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    //① データ取得
                    if (prm.Tabuken == null)
                    {
                        // With no Tabuken the own connection and project name are used. With a
                        // Tabuken both come from the other project, so the list and combos always
                        // describe the same database.
                        ret = ExecReadProcedureUtility.ExecReadKabeList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    }
                    else
                    {
                        ret = ExecReadProcedureUtility.ExecReadKabeList(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM);
                    }
                });

                // The combo result is stored directly on prm. A null result fails the combined
                // check after WaitAll and turns the whole call into NG.
                taskArr[1] = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    // 工区コンボ
                    if (prm.Tabuken == null)
                    {
                        prm.DicConKyodoCmbItem = ComboBoxUtility.GetComboListConKyodo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, false);
                    }
                    else
                    {
                        prm.DicConKyodoCmbItem = ComboBoxUtility.GetComboListConKyodo(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM, false);
                    }

                });

                taskArr[2] = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    // 型枠種別コンボ
                    if (prm.Tabuken == null)
                    {
                        prm.DicKatawakuCmbItem = ComboBoxUtility.GetComboListKatawakuShubetsu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, false);
                    }
                    else
                    {
                        prm.DicKatawakuCmbItem = ComboBoxUtility.GetComboListKatawakuShubetsu(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM, false);
                    }
                });

                taskArr[3] = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    if (prm.Tabuken == null)
                    {
                        // The part-name combo is the only one called without an extra argument.
                        prm.DicBuiCmbItem = ComboBoxUtility.GetComboListBuiNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    }
                    else
                    {
                        prm.DicBuiCmbItem = ComboBoxUtility.GetComboListBuiNm(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM);
                    }
                });

                taskArr[4] = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    if (prm.Tabuken == null)
                    {
                        // The fixed "0" argument is the same in both branches.
                        prm.DicKaiCmbItem = ComboBoxUtility.GetComboListSuichokuKai(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, "0");
                    }
                    else
                    {
                        prm.DicKaiCmbItem = ComboBoxUtility.GetComboListSuichokuKai(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM, "0");
                    }
                });

                taskArr[5] = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    if (prm.Tabuken == null)
                    {
                        // The same three-code array is passed on both connections.
                        prm.DicWireCdCmbItem = ComboBoxUtility.GetComboListWireMesh(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, new string[] { "1", "2", "3" });
                    }
                    else
                    {
                        prm.DicWireCdCmbItem = ComboBoxUtility.GetComboListWireMesh(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM, new string[] { "1", "2", "3" });
                    }
                });

                // Blocks until all six tasks finish. Every result and every combo must be non-null
                // before ret is wrapped in an ObservableCollection for KabeListEdit; one null from
                // any source gives NG.
                System.Threading.Tasks.Task.WaitAll(taskArr);

                //取得結果チェック
                if (ret != null && prm.DicConKyodoCmbItem != null && prm.DicKatawakuCmbItem != null && prm.DicBuiCmbItem !=null && prm.DicKaiCmbItem != null && prm.DicWireCdCmbItem !=null)
                {
                    //④ 取得データ格納
                    //データソース設定
                    prm.KabeListEdit = new ObservableCollection<UdtKabeList>(ret);

                    //ステータスを正常にする
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    //ステータスを異常にする
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception)
            {
                //ステータスを異常にする
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            #endregion
            // Reached on success, on NG and after an exception alike.
            return returnResponse(prm);
        }

        /// <summary>
        /// 合板・壁リスト更新処理(K070_KabeList)
        /// </summary>
        /// <param name="prm">受信パラメータ　Wsクラス</param>
        /// <returns>結果情報　Wsクラス</returns>
        public WsKabeListInf WriteKabeList(WsKabeListInf prm)
        {
            // 参照モードの場合は処理を行わない
            if (prm.DBConnection.IsReferenceModeServer)
            {
                //ステータスを正常にする
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);

                // In reference mode nothing is written or re-read, and OK is returned.
                // prm.KabeList stays exactly as the client sent it.
                return returnResponse(prm);
            }

            // 更新結果フラグ
            bool ret = false;

            // Only assigned after the procedure returns OK.
            IEnumerable<UdtKabeList> kabeList = null;

            #region 入力データ処理処理

            // The access object is named by the WriteKabeList procedure constant's type name. It
            // is disposed by the using before the re-read opens its own access.
            try
            {
                // UPDATE処理
                using (var db = getDataBaseAccess(
                    typeof(ProcedureConstant.WriteKabeList).Name,
                    prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName,
                    prm.DBConnection.Password,
                    prm.SelectedBuken.BUKEN_NM))
                {
                    // ストアドパラメータ設定
                    db.SetParam("UdtKabeList", System.Data.SqlDbType.Structured, prm.KabeList.List2DataTable());
                    // Both lists are converted to DataTables and sent as table-valued (Structured)
                    // parameters. The names must match the procedure's parameter names.
                    db.SetParam("UdtListDispNum", System.Data.SqlDbType.Structured, prm.ListDispNum.List2DataTable());

                    // ストアド実行
                    db.ExecProcedure();

                    // 戻値取得
                    var result = db.ReturnValue;

                    // Any return value other than OK leaves ret false, so the re-read is skipped
                    // and the status is NG.
                    if (result == SqlServerConstant.RETURN_VALUE.OK)
                    {
                        ret = true;
                    }
                }

                // 再読込処理
                if (ret)
                {
                    // 読込ストアド実行
                    kabeList = ExecReadProcedureUtility.ExecReadKabeList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);

                    // A null re-read gives NG even though the procedure reported OK. In that case
                    // prm.KabeList keeps the rows the client sent rather than the stored state.
                    if (kabeList != null)
                    {
                        //④ 取得データ格納
                        // 合板・壁リスト
                        prm.KabeList = kabeList;

                        //ステータスを正常にする
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        //ステータスを異常にする
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
                else
                {
                    //ステータスを異常にする
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception)
            {
                //ステータスを異常にする
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            #endregion

            // On success prm.KabeList holds the freshly read rows, not the submitted ones.
            return returnResponse(prm);
        }

        /// <summary>
        /// 合板・壁リスト基準情報取得処理
        /// </summary>
        /// <param name="prm">受信パラメータ　VMクラス</param>
        /// <returns>結果情報　VMクラス</returns>
        public VmKabeList ReadKabeListKijun(VmKabeList prm)
        {
            // Both results are captured by the two tasks and read only after WaitAll.
            IEnumerable<UdtKaiKijun> retKaiKijun = null;
            IEnumerable<UdtKabeKijun> retKabeKijun = null;
            try
            {
                // Floor standards and wall standards are independent reads, so they run
                // concurrently.
                var taskArr = new System.Threading.Tasks.Task[2];
                taskArr[0] = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    //階基準取得
                    if (prm.Tabuken == null)
                    {
                        retKaiKijun = ExecReadProcedureUtility.ExecReadKaiKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                    }
                    else
                    {
                        retKaiKijun =  ExecReadProcedureUtility.ExecReadKaiKijun(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM);
                    }
                        
                });

                taskArr[1] = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    //壁基準取得
                    if (prm.Tabuken == null)
                    {
                        retKabeKijun = ExecReadProcedureUtility.ExecReadKabeKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, null);
                    }
                    else
                    {
                        retKabeKijun = ExecReadProcedureUtility.ExecReadKabeKijun(this, prm.TabukenDBConnection, prm.Tabuken.BUKEN_NM, null);
                    }
                });

                // Everything after this point depends on both reads having finished.
                System.Threading.Tasks.Task.WaitAll(taskArr);

                // All three inputs are required. A missing selected row gives NG even when both
                // standards were read.
                if (retKaiKijun != null && retKabeKijun != null && prm.SelectKabeList != null)
                {
                    //① 選択行の階に該当する階基準から工区を取得
                    retKaiKijun = retKaiKijun.Where(x => x.SUICHOKU_KAI_CD == prm.SelectKabeList.KAI_CD_S);
                    // Where is lazy, so Count and First each re-run the filter. For example, if
                    // the selected row has KAI_CD_S "3", the first floor standard with
                    // SUICHOKU_KAI_CD "3" supplies CON_KYODO_CD. With no match the existing
                    // CON_KYODO_CD is left as it was.
                    if (retKaiKijun.Count() > 0)
                    {
                        prm.KijunKabeList.CON_KYODO_CD = retKaiKijun.First().SUICHOKU_KAI_CON_KYODO_CD;
                    }

                    // ③ 合板・壁基準情報から取得　▽
                    if (prm.KijunKabeList != null && retKabeKijun.Count() > 0)
                    {
                        // Only the first wall standard row is used. The new instance is replaced
                        // on the next line.
                        var useruseKabeKijun = new UdtKabeKijun();
                        useruseKabeKijun = retKabeKijun.First();

                        #region 階数によって変更する項目

                        // The width-stop values and the first opening reinforcements are copied
                        // one to one from the wall standard.
                        prm.KijunKabeList.HABADOME_KEI = useruseKabeKijun.HABADOME_KEI;
                        prm.KijunKabeList.HABADOME_PITCH = useruseKabeKijun.HABADOME_PITCH;
                        prm.KijunKabeList.TATE_KAIKO_1_HOKYO_KEI = useruseKabeKijun.TATE_KAIKO_KEI;
                        prm.KijunKabeList.TATE_KAIKO_1_HOKYO_HON = useruseKabeKijun.TATE_KAIKO_HON;
                        prm.KijunKabeList.YOKO_KAIKO_1_HOKYO_KEI = useruseKabeKijun.YOKO_KAIKO_KEI;
                        prm.KijunKabeList.YOKO_KAIKO_1_HOKYO_HON = useruseKabeKijun.YOKO_KAIKO_HON;
                        prm.KijunKabeList.NANA_KAIKO_1_HOKYO_KEI = useruseKabeKijun.NANA_KAIKO_KEI;
                        prm.KijunKabeList.NANA_KAIKO_1_HOKYO_HON = useruseKabeKijun.NANA_KAIKO_HON;

                        // The upper and lower corners both take the JOGE corner values, while the
                        // crossing corner takes the TATE corner values. For example,
                        // JOGE_CORNER_KEI 13 sets both JOBU_CORNER_KEI and KABU_CORNER_KEI to 13.
                        prm.KijunKabeList.JOBU_CORNER_KEI = useruseKabeKijun.JOGE_CORNER_KEI;
                        prm.KijunKabeList.JOBU_CORNER_HON = useruseKabeKijun.JOGE_CORNER_HON;
                        prm.KijunKabeList.KABU_CORNER_KEI = useruseKabeKijun.JOGE_CORNER_KEI;
                        prm.KijunKabeList.KABU_CORNER_HON = useruseKabeKijun.JOGE_CORNER_HON;
                        prm.KijunKabeList.KOSA_CORNER_KEI = useruseKabeKijun.TATE_CORNER_KEI;
                        prm.KijunKabeList.KOSA_CORNER_HON = useruseKabeKijun.TATE_CORNER_HON;

                        // The second opening reinforcements start with the same values as the
                        // first ones. Step ④ below may clear them again.
                        prm.KijunKabeList.TATE_KAIKO_2_HOKYO_KEI = useruseKabeKijun.TATE_KAIKO_KEI;
                        prm.KijunKabeList.TATE_KAIKO_2_HOKYO_HON = useruseKabeKijun.TATE_KAIKO_HON;
                        prm.KijunKabeList.YOKO_KAIKO_2_HOKYO_KEI = useruseKabeKijun.YOKO_KAIKO_KEI;
                        prm.KijunKabeList.YOKO_KAIKO_2_HOKYO_HON = useruseKabeKijun.YOKO_KAIKO_HON;
                        prm.KijunKabeList.NANA_KAIKO_2_HOKYO_KEI = useruseKabeKijun.NANA_KAIKO_KEI;
                        prm.KijunKabeList.NANA_KAIKO_2_HOKYO_HON = useruseKabeKijun.NANA_KAIKO_HON;

                        #endregion
                    }
                    // ▲ ③ 合板・壁基準情報から取得

                    // ④ 選択行で2次開口補強が未設定の場合はクリア　▽
                    #region 階数によって変更する項目

                    if (prm.KijunKabeList != null)
                    {
                        // 2次縦開口補強フリーチェック
                        if (prm.SelectKabeList.TATE_KAIKO_2_HOKYO_ZAI_CD == null && prm.SelectKabeList.TATE_KAIKO_2_HOKYO_KEI == null && prm.SelectKabeList.TATE_KAIKO_2_HOKYO_HON == null)
                        {
                            // Cleared only when the selected row's material code, diameter and
                            // count for the second vertical opening are all null. If any one of
                            // them is set, the copied standard stays.
                            prm.KijunKabeList.TATE_KAIKO_2_HOKYO_KEI = null;
                            prm.KijunKabeList.TATE_KAIKO_2_HOKYO_HON = null;
                        }
                    }

                    if (prm.KijunKabeList != null)
                    {
                        // 2次横開口補強フリーチェック
                        if (prm.SelectKabeList.YOKO_KAIKO_2_HOKYO_ZAI_CD == null && prm.SelectKabeList.YOKO_KAIKO_2_HOKYO_KEI == null && prm.SelectKabeList.YOKO_KAIKO_2_HOKYO_HON == null)
                        {
                            // Same rule for the second horizontal opening: all three fields of the
                            // selected row must be null before both copied values are cleared.
                            prm.KijunKabeList.YOKO_KAIKO_2_HOKYO_KEI = null;
                            prm.KijunKabeList.YOKO_KAIKO_2_HOKYO_HON = null;
                        }
                    }

                    if (prm.KijunKabeList != null)
                    {
                        // 2次斜開口補強フリーチェック
                        if (prm.SelectKabeList.NANA_KAIKO_2_HOKYO_ZAI_CD == null && prm.SelectKabeList.NANA_KAIKO_2_HOKYO_KEI == null && prm.SelectKabeList.NANA_KAIKO_2_HOKYO_HON == null)
                        {
                            // Same rule for the second diagonal opening. The material code is only
                            // tested here and is never copied into KijunKabeList.
                            prm.KijunKabeList.NANA_KAIKO_2_HOKYO_KEI = null;
                            prm.KijunKabeList.NANA_KAIKO_2_HOKYO_HON = null;
                        }
                    }
                    #endregion
                    // ▲ ④ 選択行で2次開口補強が未設定の場合はクリア

                    //ステータスを正常にする
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    //ステータスを異常にする
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch (Exception)
            {
                //ステータスを異常にする
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            // OK is also set when no floor standard matched or no wall standard row existed. In
            // that case KijunKabeList simply keeps its incoming values.
            return returnResponse(prm);
        }

    }
}
