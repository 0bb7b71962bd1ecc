/*
 * Reads and saves the import conditions for a drawing and imports that drawing's member data into
 * the selected project's database. Each method sets an OK or NG status through setStatus and
 * answers through base.returnResponse. InFusezuData checks that the drawing folder lies under the
 * CAD base folder, loads reference data in parallel tasks and drops list rows whose floor codes
 * are absent from the floor standard. Per category it then reads either the maximum key or the
 * existing rows, runs a calculation object and writes each requested category through its own
 * stored procedure. Reference-mode connections skip all writes and report OK.
 */
using SYMETEC_COMMON_LIB.Utility;

using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;

using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject.WebService;

using K_RC_SERVER_LIB.Constant.Procedure;

using K_RC_SERVER.Base;
using K_RC_SERVER.Utility;
using K_RC_SERVER.Calc;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Data;

namespace K_RC_SERVER
{
    /// <summary>
    /// 符号図取込用 コントロールクラス
    /// </summary>
    public class L020_FusezuTorikomi : K_RC_SERVER.Base.KRcServiceBase, IL020_FusezuTorikomi
    {
        /// <summary>
        /// Chooses which floor-code column of UdtKaiKijun checkExistSuiheiSuichokuKaiCd compares
        /// against: SUIHEI matches SUIHEI_KAI_CD and SUICHOKU matches SUICHOKU_KAI_CD.
        /// </summary>
        private enum KAI_CD_KBN
        {
            /// <summary>
            /// In InFusezuData this is used for HariList, YukaList and VoidList.
            /// </summary>
            SUIHEI,
            /// <summary>
            /// In InFusezuData this is used for DokuritsuKisoList, RenzokuKisoList, HashiraList,
            /// KabeList and ChikakabeList.
            /// </summary>
            SUICHOKU
        }

        #region 取込条件読込
        /// <summary>
        /// 取込条件を読み込みます。
        /// </summary>
        /// <param name="prm">引数</param>
        /// <returns>戻り値</returns>
        public VmFusezuTorikomiJokenConf ReadFusezuTorikomiJoken(VmFusezuTorikomiJokenConf prm)
        {
            // An exception from either read lands in the catch. The catch sets NG but prm is still
            // returned at the end, so the caller gets back whatever fields were filled before the
            // failure.
            try
            {
                //符号取込条件の読み込みを実行
                prm.FusezuTorikomiJoken = ExecReadProcedureUtility.ExecReadFusezuTorikomiJoken(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);

                // Without conditions the method stops with NG before the combo read. The four
                // combo properties then keep the values prm arrived with.
                if (prm.FusezuTorikomiJoken == null)
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    return base.returnResponse(prm);
                }

                //片蓋種別の読み込み
                IEnumerable<VmComboBoxInfo> dataList = null;
                // The combo list is read once for the selected project. A null result is handled
                // like missing conditions: NG, with the combo properties left untouched.
                dataList = ComboBoxUtility.GetComboListKatawakuShubetsu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, false);
                if (dataList == null)
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    return base.returnResponse(prm);
                }
                // The same enumerable object is assigned to all four combo properties. All four
                // therefore offer one set of choices taken from a single database call.
                prm.UwabutaKatawakuCmb = dataList;
                prm.ArcHariKatashuCmb = dataList;
                prm.ArcKabeKatashuCmb = dataList;
                prm.ArcParaKatashuCmb = dataList;

                //処理終了
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            catch(Exception)
            {
                // エラー処理
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            // This line is reached on success and after an exception. The status set just before
            // it tells the caller whether the returned prm is complete.
            return base.returnResponse(prm);
        }

        #region 符号取込条件保存
        /// <summary>
        /// 取込条件を保存します。
        /// </summary>
        /// <param name="prm">引数</param>
        public void WriteFusezuTorikomiJoken(VmFusezuTorikomiJokenConf prm)
        {
            //参照モードで処理された場合
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // Reference mode writes nothing but still reports OK, so the status alone does not
                // show that the save was skipped.
                setStatus( ServiceStatusConstant.STATUS_OK_NG.OK);
                base.returnResponse();
                return;
            }
            // Stays false unless the procedure's return value is NORMAL_END. An exception also
            // leaves it false, and the catch sets NG.
            bool isSuccessResult = false;
            try
            {
                // The procedure name is the name of the nested type
                // ProcedureConstant.WriteFusezuTorikomiJoken. The connection uses the instance,
                // user and password from prm plus the project name. The using block disposes the
                // access object even when ExecProcedure throws.
                using (var dataAccess = getDataBaseAccess(typeof(ProcedureConstant.WriteFusezuTorikomiJoken).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                {
                    // The single conditions object is wrapped in a one-element array so
                    // List2DataTable can turn it into a one-row table for the structured
                    // parameter.
                    IEnumerable<UdtFusezuTorikomiJoken> joken = (new UdtFusezuTorikomiJoken[] { prm.FusezuTorikomiJoken });
                    //符号図取込条件更新SPのパラメータにセットするデータ
                    dataAccess.SetParam("UdtFusezuTorikomiJoken", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtFusezuTorikomiJoken>(joken));

                    //符号図取込条件更新SPを実行
                    dataAccess.ExecProcedure();
                    // ReturnValue is read only after ExecProcedure has run. Any value other than
                    // NORMAL_END ends as NG.
                    SqlServerConstant.RETURN_VALUE result = dataAccess.ReturnValue;

                    if (result == SqlServerConstant.RETURN_VALUE.NORMAL_END)
                    {
                        //正常終了
                        isSuccessResult = true;
                    }

                    //正常終了している場合
                    if (isSuccessResult)
                    {
                        setStatus( ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        setStatus( ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }
            catch(Exception)
            {
                // エラー処理
                setStatus( ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            // No payload is returned, so the caller learns the outcome only from the status.
            base.returnResponse();
        }
        #endregion

        #endregion 取込条件読込

        #region 図面情報取込
        /// <summary>
        /// 図面情報を取り込みます。
        /// </summary>
        /// <param name="prm">引数</param>
        /// <returns>戻り値</returns>
        public WsStringData InFusezuData(WsFusezuTorikomi prm)
        {
            // Created before the reference-mode check so every return, early ones included,
            // carries a WsStringData. Its data stays empty unless messages are appended further
            // down.
            WsStringData retVal = new WsStringData();
            //参照モードで処理された場合
            if (prm.DBConnection.IsReferenceModeServer)
            {
                // In reference mode nothing is read or written, and the caller gets OK with empty
                // data.
                setStatus( ServiceStatusConstant.STATUS_OK_NG.OK);
                return base.returnResponse(retVal);
            }
            try
            {
                // One list collects the tasks of both batches. The second Task.WaitAll therefore
                // waits again on the first batch's tasks, which have already finished, and on the
                // key and existing-row reads added later.
                List<Task> taskList = new List<Task>();
                // Holds the reference data the calculation reads: the filtered member lists, the
                // floor standard, the conditions, InputKbn and the per-category maximum keys.
                DObjFusezuTorikomi sanshoData = new DObjFusezuTorikomi();
                // Receives the existing rows read for replacement. After the calculation, its Del
                // lists and new-row lists are combined and sent to the write procedures.
                DObjFusezuTorikomiRegistHiroi registData = new DObjFusezuTorikomiRegistHiroi();

                //ファイル参照用データ
                string cadBaseFolder = PathUtility.GetCadFolder(prm.DBConnection.InstanceName, false);
                // Path.Combine returns FusezuName unchanged when it is rooted, and ".." segments
                // are resolved only by GetFullPath inside isUnderFolder. For example, base C:\Cad
                // with FusezuName ..\Other resolves to C:\Other and is rejected.
                string cadFolder = Path.Combine(cadBaseFolder, prm.FusezuName);
                if (!isUnderFolder(cadBaseFolder, cadFolder))
                {
                    // A rejected folder returns NG with empty data before any task is started.
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    return base.returnResponse(retVal);
                }
                // CadFolder is set only after the folder check succeeds, so the calculation never
                // sees a path outside the base folder.
                sanshoData.CadFolder = cadFolder;
                //部位略称を取得
                taskList.Add(Task.Factory.StartNew(() => sanshoData.BuiNm = ExecReadProcedureUtility.ExecReadBuiNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)));
                //階区分内容を取得
                taskList.Add(Task.Factory.StartNew(() => sanshoData.KaiKijun = ExecReadProcedureUtility.ExecReadKaiKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)));
                //符号図取込条件を取得
                taskList.Add(Task.Factory.StartNew(() => sanshoData.FusezuTorikomiJoken = ExecReadProcedureUtility.ExecReadFusezuTorikomiJoken(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)));
                //断面表を取得
                taskList.Add(Task.Factory.StartNew(() => sanshoData.TeiChakuHyo = ExecReadProcedureUtility.ExecReadTeiChakuHyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)));
                //断熱気密材種類を取得
                taskList.Add(Task.Factory.StartNew(() => sanshoData.TekinKeiBetsuZaishu = ExecReadProcedureUtility.ExecReadTekinKeiBetsuZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, null)));
                //通則を取得
                taskList.Add(Task.Factory.StartNew(() => sanshoData.Tsusoku = ExecReadProcedureUtility.ExecReadTsusoku(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)));
                //独立基礎リスト情報を取得
                taskList.Add(Task.Factory.StartNew(() => sanshoData.DokuritsuKisoList = ExecReadProcedureUtility.ExecReadDokuritsuKisoList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)));
                //連続基礎リスト情報を取得
                taskList.Add(Task.Factory.StartNew(() => sanshoData.RenzokuKisoList = ExecReadProcedureUtility.ExecReadRenzokuKisoList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)));
                //柱リスト情報を取得
                taskList.Add(Task.Factory.StartNew(() => sanshoData.HashiraList = ExecReadProcedureUtility.ExecReadHashiraList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)));
                //梁リスト情報を取得
                taskList.Add(Task.Factory.StartNew(() => sanshoData.HariList = ExecReadProcedureUtility.ExecReadHariList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)));
                //床リスト情報を取得
                taskList.Add(Task.Factory.StartNew(() => sanshoData.YukaList = ExecReadProcedureUtility.ExecReadYukaList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)));
                //床範囲リスト情報を取得
                taskList.Add(Task.Factory.StartNew(() => sanshoData.YukaHanyoList = ExecReadProcedureUtility.ExecReadYukaHanyoList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)));
                //ボイドリスト情報を取得
                taskList.Add(Task.Factory.StartNew(() => sanshoData.VoidList = ExecReadProcedureUtility.ExecReadVoidList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)));
                //壁リスト情報を取得
                taskList.Add(Task.Factory.StartNew(() => sanshoData.KabeList = ExecReadProcedureUtility.ExecReadKabeList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)));
                //小口壁リスト情報を取得
                taskList.Add(Task.Factory.StartNew(() => sanshoData.ChikakabeList = ExecReadProcedureUtility.ExecReadChikakabeList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)));
                // The project outline and the mashiuchi and kijun reads run only when InZatsu is
                // set. Otherwise these sanshoData properties keep the defaults of a new
                // DObjFusezuTorikomi.
                if (prm.InZatsu)
                {//物件概要を取得
                    // Each task assigns a different sanshoData property, so the parallel reads
                    // never write the same field.
                    taskList.Add(Task.Factory.StartNew(() => sanshoData.BukenGaiyo = ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)));
                    //柱増打ち基準データを取得
                    taskList.Add(Task.Factory.StartNew(() => sanshoData.HashiraMashiuchiKijun = ExecReadProcedureUtility.ExecReadHashiraMashiuchiKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)));
                    //壁増打ち基準データを取得
                    taskList.Add(Task.Factory.StartNew(() => sanshoData.KabeMashiuchiKijun = ExecReadProcedureUtility.ExecReadKabeMashiuchiKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)));
                    //床増打ち基準データを取得
                    taskList.Add(Task.Factory.StartNew(() => sanshoData.YukaMashiuchiKijun = ExecReadProcedureUtility.ExecReadYukaMashiuchiKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)));
                    //梁増打ち基準データを取得
                    taskList.Add(Task.Factory.StartNew(() => sanshoData.AllHariMashiuchiKijun = ExecReadProcedureUtility.ExecReadHariMashiuchiKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM)));
                    // Makes the same read as the line above a second time. It keeps only the first
                    // row whose KIJUNCHI_FLG is true, or null when no row has that flag set.
                    taskList.Add(Task.Factory.StartNew(() => sanshoData.HariMashiuchiKijun = ExecReadProcedureUtility.ExecReadHariMashiuchiKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM).Where(x => x.KIJUNCHI_FLG == true).FirstOrDefault()));
                    //梁データを取得
                    taskList.Add(Task.Factory.StartNew(() => sanshoData.HariKijun = ExecReadProcedureUtility.ExecReadHariKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM).FirstOrDefault()));
                    //柱データを取得
                    taskList.Add(Task.Factory.StartNew(() => sanshoData.HashiraKijun = ExecReadProcedureUtility.ExecReadHashiraKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM).FirstOrDefault()));
                }

                //全ての処理が終了するまで待機
                Task.WaitAll(taskList.ToArray());

                //階コードが階基準に存在しないデータは除外
                sanshoData.DokuritsuKisoList = sanshoData.DokuritsuKisoList.Where(x => checkExistSuiheiSuichokuKaiCd(x.KAI_CD_S, x.KAI_CD_E, sanshoData.KaiKijun, KAI_CD_KBN.SUICHOKU));
                // Where is lazy, so these filters run whenever the lists are enumerated later,
                // after KaiKijun has been loaded by the first wait. A null list from a read makes
                // Where throw, and the outer catch turns that into NG.
                sanshoData.RenzokuKisoList = sanshoData.RenzokuKisoList.Where(x => checkExistSuiheiSuichokuKaiCd(x.KAI_CD_S, x.KAI_CD_E, sanshoData.KaiKijun, KAI_CD_KBN.SUICHOKU));
                sanshoData.HashiraList = sanshoData.HashiraList.Where(x => checkExistSuiheiSuichokuKaiCd(x.KAI_CD_S, x.KAI_CD_E, sanshoData.KaiKijun, KAI_CD_KBN.SUICHOKU));
                // HariList, YukaList and VoidList are checked against horizontal floor codes, the
                // other lists against vertical ones. YukaHanyoList is left unfiltered.
                sanshoData.HariList = sanshoData.HariList.Where(x => checkExistSuiheiSuichokuKaiCd(x.KAI_CD_S, x.KAI_CD_E, sanshoData.KaiKijun, KAI_CD_KBN.SUIHEI));
                sanshoData.YukaList = sanshoData.YukaList.Where(x => checkExistSuiheiSuichokuKaiCd(x.KAI_CD_S, x.KAI_CD_E, sanshoData.KaiKijun, KAI_CD_KBN.SUIHEI));
                sanshoData.VoidList = sanshoData.VoidList.Where(x => checkExistSuiheiSuichokuKaiCd(x.KAI_CD_S, x.KAI_CD_E, sanshoData.KaiKijun, KAI_CD_KBN.SUIHEI));
                sanshoData.KabeList = sanshoData.KabeList.Where(x => checkExistSuiheiSuichokuKaiCd(x.KAI_CD_S, x.KAI_CD_E, sanshoData.KaiKijun, KAI_CD_KBN.SUICHOKU));
                sanshoData.ChikakabeList = sanshoData.ChikakabeList.Where(x => checkExistSuiheiSuichokuKaiCd(x.KAI_CD_S, x.KAI_CD_E, sanshoData.KaiKijun, KAI_CD_KBN.SUICHOKU));

                //入力区分を設定
                sanshoData.InputKbn = "1";
                //床面の取込み先を設定
                bool tori_saki = sanshoData.FusezuTorikomiJoken.YUKA_TORIKOMI_SAKI ?? false;

                //基礎
                if (!prm.DelKiso)
                {
                    //最大Keyを取得
                    taskList.Add(Task.Factory.StartNew(() => sanshoData.KisoKeyMax = ExecReadProcedureUtility.ExecReadKisoToriInfoMaxValueInfo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, sanshoData.InputKbn).FirstOrDefault()));
                }
                else if (prm.InKiso)
                {
                    //既存の鳥瞰情報を取得
                    taskList.Add(Task.Factory.StartNew(() => registData.DelKisoTori = ExecReadProcedureUtility.ExecReadKisoToriInf(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, sanshoData.InputKbn)));
                    //既存の平面情報を取得
                    taskList.Add(Task.Factory.StartNew(() => registData.DelKisoHiroi = ExecReadProcedureUtility.ExecReadKisoHiroi(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, sanshoData.InputKbn)));
                }
                //柱
                if (!prm.DelHashira)
                {
                    //最大Keyを取得
                    taskList.Add(Task.Factory.StartNew(() => sanshoData.HashiraKeyMax = ExecReadProcedureUtility.ExecReadHashiraToriInfoMaxValueInfo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, sanshoData.InputKbn).FirstOrDefault()));
                }
                else if (prm.InHashira)
                {
                    //既存の鳥瞰情報を取得
                    taskList.Add(Task.Factory.StartNew(() => registData.DelHashiraTori = ExecReadProcedureUtility.ExecReadHashiraToriInf(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, sanshoData.InputKbn)));
                    //既存の平面情報を取得
                    taskList.Add(Task.Factory.StartNew(() => registData.DelHashiraHiroi = ExecReadProcedureUtility.ExecReadHashiraHiroi(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, sanshoData.InputKbn)));
                }
                //大梁 小梁
                if (!prm.DelHari)
                {
                    //最大Keyを取得
                    taskList.Add(Task.Factory.StartNew(() => sanshoData.HariKeyMax = ExecReadProcedureUtility.ExecReadHariToriInfoMaxValueInfo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, sanshoData.InputKbn).FirstOrDefault()));
                }
                else if (prm.InHari)
                {
                    //既存の鳥瞰情報を取得
                    taskList.Add(Task.Factory.StartNew(() => registData.DelHariTori = ExecReadProcedureUtility.ExecReadHariToriInf(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, sanshoData.InputKbn)));
                    //既存の平面情報を取得
                    taskList.Add(Task.Factory.StartNew(() => registData.DelHariHiroi = ExecReadProcedureUtility.ExecReadHariHiroi(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, sanshoData.InputKbn)));
                    //既存のスリーブ情報を取得
                    taskList.Add(Task.Factory.StartNew(() => registData.DelHariSleeve = ExecReadProcedureUtility.ExecReadHariSleeve(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, sanshoData.InputKbn)));
                }
                //床
                if (!prm.DelYuka)
                {
                    // Every category follows one pattern. Without its delete flag, it reads its
                    // maximum key into sanshoData. With both its delete and import flags, it reads
                    // existing rows into the registData Del lists. Floors differ when
                    // YUKA_TORIKOMI_SAKI is true: existing floor rows are read even though the
                    // floor data is not deleted. A null YUKA_TORIKOMI_SAKI counts as false, and a
                    // null conditions object throws on the line that reads it, ending in NG.
                    if (tori_saki)
                    {
                        //既存の資料データ情報を取得
                        taskList.Add(Task.Factory.StartNew(() => registData.DelYukaShiryoHiroi = ExecReadProcedureUtility.ExecReadYukaShiryoHiroi(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, sanshoData.InputKbn)));
                        //既存の装飾データ情報を取得
                        taskList.Add(Task.Factory.StartNew(() => registData.DelSobanShiryoHiroi = ExecReadProcedureUtility.ExecReadSobanShiryoHiroi(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, sanshoData.InputKbn)));
                        //既存の鳥瞰情報を取得
                        taskList.Add(Task.Factory.StartNew(() => registData.DelYukaTori = ExecReadProcedureUtility.ExecReadYukaToriInf(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, sanshoData.InputKbn)));
                        //既存の平面情報を取得
                        taskList.Add(Task.Factory.StartNew(() => registData.DelYukaHiroi = ExecReadProcedureUtility.ExecReadYukaHiroi(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, sanshoData.InputKbn)));
                    }
                    else
                    {
                        //最大Keyを取得
                        taskList.Add(Task.Factory.StartNew(() => sanshoData.YukaKeyMax = ExecReadProcedureUtility.ExecReadYukaToriInfoMaxValueInfo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, sanshoData.InputKbn).FirstOrDefault()));
                        // These empty lists are assigned directly, not in a task. That way the key
                        // numbering further down can call Count() on them, and Union never
                        // receives null.
                        registData.DelYukaShiryoHiroi = new List<UdtYukaShiryoHiroi>();
                        registData.DelSobanShiryoHiroi = new List<UdtSobanShiryoHiroi>();
                    }
                }
                else if (prm.InYuka)
                {
                    // When floors are replaced, only the existing tori and hiroi rows are read.
                    // Both shiryo lists are set empty, so no existing shiryo rows are read here.
                    taskList.Add(Task.Factory.StartNew(() => registData.DelYukaTori = ExecReadProcedureUtility.ExecReadYukaToriInf(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, sanshoData.InputKbn)));
                    taskList.Add(Task.Factory.StartNew(() => registData.DelYukaHiroi = ExecReadProcedureUtility.ExecReadYukaHiroi(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, sanshoData.InputKbn)));
                    registData.DelYukaShiryoHiroi = new List<UdtYukaShiryoHiroi>();
                    registData.DelSobanShiryoHiroi = new List<UdtSobanShiryoHiroi>();
                }
                //壁
                if (!prm.DelKabe)
                {
                    //最大Keyを取得
                    taskList.Add(Task.Factory.StartNew(() => sanshoData.KabeKeyMax = ExecReadProcedureUtility.ExecReadKabeToriInfoMaxValueInfo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, sanshoData.InputKbn).FirstOrDefault()));
                }
                else if (prm.InKabe)
                {
                    //既存の鳥瞰情報を取得
                    taskList.Add(Task.Factory.StartNew(() => registData.DelKabeTori = ExecReadProcedureUtility.ExecReadKabeToriInf(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, sanshoData.InputKbn)));
                    //既存の平面情報を取得
                    taskList.Add(Task.Factory.StartNew(() => registData.DelKabeHiroi = ExecReadProcedureUtility.ExecReadKabeHiroi(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, sanshoData.InputKbn)));
                    //既存の建具情報を取得
                    taskList.Add(Task.Factory.StartNew(() => registData.DelKabeTategu = ExecReadProcedureUtility.ExecReadKabeTategu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, sanshoData.InputKbn)));
                }
                //階段
                if (!prm.DelKaidan)
                {
                    //最大Keyを取得
                    taskList.Add(Task.Factory.StartNew(() => sanshoData.KaidanKeyMax = ExecReadProcedureUtility.ExecReadKaidanToriInfoMaxValueInfo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, sanshoData.InputKbn).FirstOrDefault()));
                }
                else if (prm.InKaidan)
                {
                    //既存の鳥瞰情報を取得
                    taskList.Add(Task.Factory.StartNew(() => registData.DelKaidanTori = ExecReadProcedureUtility.ExecReadKaidanToriInf(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, sanshoData.InputKbn)));
                    //既存の平面情報を取得
                    taskList.Add(Task.Factory.StartNew(() => registData.DelKaidanHiroi = ExecReadProcedureUtility.ExecReadKaidanHiroi(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, sanshoData.InputKbn)));
                }
                //パラペット
                if (!prm.DelParapet)
                {
                    //最大Keyを取得
                    taskList.Add(Task.Factory.StartNew(() => sanshoData.ParapetKeyMax = ExecReadProcedureUtility.ExecReadParapetToriInfoMaxValueInfo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, sanshoData.InputKbn).FirstOrDefault()));
                }
                else if (prm.InParapet)
                {
                    //既存の鳥瞰情報を取得
                    taskList.Add(Task.Factory.StartNew(() => registData.DelParapetTori = ExecReadProcedureUtility.ExecReadParapetToriInf(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, sanshoData.InputKbn)));
                    //既存の平面情報を取得
                    taskList.Add(Task.Factory.StartNew(() => registData.DelParapetHiroi = ExecReadProcedureUtility.ExecReadParapetHiroi(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, sanshoData.InputKbn)));
                }
                //雑
                if (!prm.DelZatsu)
                {
                    //最大Keyを取得
                    taskList.Add(Task.Factory.StartNew(() => sanshoData.ZatsuKeyMax = ExecReadProcedureUtility.ExecReadZatsuToriInfoMaxValueInfo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, sanshoData.InputKbn).FirstOrDefault()));
                }
                else if (prm.InZatsu)
                {
                    //既存の鳥瞰情報を取得
                    taskList.Add(Task.Factory.StartNew(() => registData.DelZatsuTori = ExecReadProcedureUtility.ExecReadZatsuToriInf(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, sanshoData.InputKbn)));
                    //既存の平面情報を取得
                    taskList.Add(Task.Factory.StartNew(() => registData.DelZatsuHiroi = ExecReadProcedureUtility.ExecReadZatsuHiroi(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM, sanshoData.InputKbn)));
                }

                //全ての処理が終了するまで待機
                Task.WaitAll(taskList.ToArray());

                //最大値のセット
                sanshoData.SetMaxValue();
                //符号図取込み計算クラスのインスタンス化
                var fusezuCalc = new Calc.L020_FusezuTorikomi(prm);
                // The calculation object reads sanshoData and works on registData. Both must be
                // fully loaded first, which the second Task.WaitAll ensures.
                fusezuCalc.Sansho = sanshoData;
                fusezuCalc.RegistData = registData;
                //図面情報取込みを実行
                bool resultCalc = fusezuCalc.FusezuTorikomiMain();
                //処理が正常終了した場合
                if (resultCalc)
                {
                    //更新用Codeにセット
                    fusezuCalc.RegistData.SetDelUpdateCd();
                    // Each category is written only when its import flag is set, through its own
                    // access object and procedure. The Del rows read earlier, or an empty list
                    // when none were read, are joined with the new rows by Union. Union also drops
                    // duplicates according to the element type's equality.
                    if (prm.InKiso)
                    {
                        // As in WriteFusezuTorikomiJoken, the procedure name comes from the nested
                        // constant type's name.
                        using (var dataAccess = getDataBaseAccess(typeof(ProcedureConstant.WriteKisoData).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                        {
                            //鳥瞰情報
                            dataAccess.SetParam("UdtKisoToriInfo", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtKisoToriInfo>((fusezuCalc.RegistData.DelKisoTori ?? new List<UdtKisoToriInfo>()).Union(fusezuCalc.RegistData.KisoTori)));
                            //平面情報
                            dataAccess.SetParam("UdtKisoHiroi", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtKisoHiroi>((fusezuCalc.RegistData.DelKisoHiroi ?? new List<UdtKisoHiroi>()).Union(fusezuCalc.RegistData.KisoHiroi)));
                            //鳥瞰・平面情報Num用
                            dataAccess.SetParam("UdtToriInfoNum", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtToriInfoNum>(new List<UdtToriInfoNum>()));
                            // The Num tables are sent empty in this write and in every other
                            // category write below.
                            dataAccess.SetParam("UdtHiroiNum", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtHiroiNum>(new List<UdtHiroiNum>()));
                            //データ書込み
                            dataAccess.ExecProcedure();
                        }
                    }
                    // Columns are written with the same pattern as foundations: the Del rows or an
                    // empty list, joined with the new tori and hiroi rows.
                    if (prm.InHashira)
                    {
                        using (var dataAccess = getDataBaseAccess(typeof(ProcedureConstant.WriteHashiraData).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                        {
                            //鳥瞰情報
                            dataAccess.SetParam("UdtHashiraToriInfo", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtHashiraToriInfo>((fusezuCalc.RegistData.DelHashiraTori ?? new List<UdtHashiraToriInfo>()).Union(fusezuCalc.RegistData.HashiraTori)));
                            //平面情報
                            dataAccess.SetParam("UdtHashiraHiroi", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtHashiraHiroi>((fusezuCalc.RegistData.DelHashiraHiroi ?? new List<UdtHashiraHiroi>()).Union(fusezuCalc.RegistData.HashiraHiroi)));
                            //鳥瞰・平面情報Num用
                            dataAccess.SetParam("UdtToriInfoNum", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtToriInfoNum>(new List<UdtToriInfoNum>()));
                            dataAccess.SetParam("UdtHiroiNum", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtHiroiNum>(new List<UdtHiroiNum>()));
                            //データ書込み
                            dataAccess.ExecProcedure();
                        }
                    }
                    // Beams also send sleeve rows, joined the same way, together with an empty
                    // sleeve Num table.
                    if (prm.InHari)
                    {
                        using (var dataAccess = getDataBaseAccess(typeof(ProcedureConstant.WriteHariData).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                        {
                            //鳥瞰情報
                            dataAccess.SetParam("UdtHariToriInfo", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtHariToriInfo>((fusezuCalc.RegistData.DelHariTori ?? new List<UdtHariToriInfo>()).Union(fusezuCalc.RegistData.HariTori)));
                            //平面情報
                            dataAccess.SetParam("UdtHariHiroi", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtHariHiroi>((fusezuCalc.RegistData.DelHariHiroi ?? new List<UdtHariHiroi>()).Union(fusezuCalc.RegistData.HariHiroi)));
                            //スリーブ情報
                            dataAccess.SetParam("UdtHariSleeve", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtHariSleeve>((fusezuCalc.RegistData.DelHariSleeve ?? new List<UdtHariSleeve>()).Union(fusezuCalc.RegistData.HariSleeve)));
                            //鳥瞰・平面・スリーブ情報Num用
                            dataAccess.SetParam("UdtToriInfoNum", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtToriInfoNum>(new List<UdtToriInfoNum>()));
                            dataAccess.SetParam("UdtHiroiNum", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtHiroiNum>(new List<UdtHiroiNum>()));
                            dataAccess.SetParam("UdtHariSleeveNum", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtHariSleeveNum>(new List<UdtHariSleeveNum>()));
                            //データ書込み
                            dataAccess.ExecProcedure();
                        }
                    }
                    // Floors take three procedure calls in order: the main floor data, then the
                    // shiryo data, then the soban data, each through its own access object.
                    if (prm.InYuka)
                    {
                        using (var dataAccess = getDataBaseAccess(typeof(ProcedureConstant.WriteYukaData).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                        {
                            //鳥瞰情報
                            dataAccess.SetParam("UdtYukaToriInfo", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtYukaToriInfo>((fusezuCalc.RegistData.DelYukaTori ?? new List<UdtYukaToriInfo>()).Union(fusezuCalc.RegistData.YukaTori)));
                            //平面情報
                            dataAccess.SetParam("UdtYukaHiroi", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtYukaHiroi>((fusezuCalc.RegistData.DelYukaHiroi ?? new List<UdtYukaHiroi>()).Union(fusezuCalc.RegistData.YukaHiroi)));
                            //鳥瞰・平面情報Num用
                            dataAccess.SetParam("UdtToriInfoNum", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtToriInfoNum>(new List<UdtToriInfoNum>()));
                            dataAccess.SetParam("UdtHiroiNum", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtHiroiNum>(new List<UdtHiroiNum>()));
                            //データ書込み
                            dataAccess.ExecProcedure();
                        }

                        //資料データ登録
                        using (var dataAccess = getDataBaseAccess(typeof(ProcedureConstant.WriteYukaShiryoDataAll).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                        {
                            // INPUT_KBN is the same "1" that every read in this import used.
                            dataAccess.SetParam("INPUT_KBN", SqlDbType.Char, sanshoData.InputKbn);
                            // When the floor data is not deleted, new shiryo rows are numbered
                            // after the largest existing KEY. The existing list is either the rows
                            // read when YUKA_TORIKOMI_SAKI is true or the empty list set earlier.
                            if (!prm.DelYuka)
                            {
                                // Starts at 0 so that, with no existing rows, the new rows get
                                // keys 1, 2, 3 and so on.
                                int zairyuHiroiKey = 0;
                                // Enumerable.Max on an empty int sequence throws, so Max is only
                                // taken when at least one row exists.
                                if (fusezuCalc.RegistData.DelYukaShiryoHiroi.Count() > 0)
                                {
                                    // Null KEYs count as 0. For example, existing KEYs 3, 7 and
                                    // null give 7, and three new rows then get KEY and HYOJI_JUN
                                    // 8, 9 and 10.
                                    zairyuHiroiKey = fusezuCalc.RegistData.DelYukaShiryoHiroi.Max(x => x.KEY ?? 0);
                                }
                                // Numbering changes the objects in YukaShiryoHiroi in place before
                                // they are converted to a table.
                                foreach (UdtYukaShiryoHiroi shiryoData in fusezuCalc.RegistData.YukaShiryoHiroi)
                                {
                                    zairyuHiroiKey++;
                                    // KEY and HYOJI_JUN get the same running number, so display
                                    // order follows the order of YukaShiryoHiroi.
                                    shiryoData.KEY = zairyuHiroiKey;
                                    shiryoData.HYOJI_JUN = zairyuHiroiKey;
                                }
                            }
                            else
                            {
                                // With the floor data deleted, no existing shiryo rows are
                                // combined, so only the new rows are sent. The ?? below then
                                // substitutes an empty list.
                                fusezuCalc.RegistData.DelYukaShiryoHiroi = null;
                            }
                            dataAccess.SetParam("UdtYukaShiryoHiroi", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtYukaShiryoHiroi>((fusezuCalc.RegistData.DelYukaShiryoHiroi ?? new List<UdtYukaShiryoHiroi>()).Union(fusezuCalc.RegistData.YukaShiryoHiroi)));
                            //DB登録
                            dataAccess.ExecProcedure();
                        }

                        //装飾データ登録
                        using (var dataAccess = getDataBaseAccess(typeof(ProcedureConstant.WriteSobanShiryoDataAll).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                        {
                            // Soban rows are numbered and combined exactly like the shiryo rows
                            // above, with their own counter starting from the largest existing
                            // soban KEY.
                            dataAccess.SetParam("INPUT_KBN", SqlDbType.Char, sanshoData.InputKbn);
                            if (!prm.DelYuka)
                            {
                                int sobanHiroiKey = 0;
                                // Guards Max against an empty sequence, as in the shiryo block.
                                if (fusezuCalc.RegistData.DelSobanShiryoHiroi.Count() > 0)
                                {
                                    sobanHiroiKey = fusezuCalc.RegistData.DelSobanShiryoHiroi.Max(x => x.KEY ?? 0);
                                }
                                foreach (UdtSobanShiryoHiroi HiroiData in fusezuCalc.RegistData.SobanShiryoHiroi)
                                {
                                    sobanHiroiKey++;
                                    HiroiData.KEY = sobanHiroiKey;
                                    HiroiData.HYOJI_JUN = sobanHiroiKey;
                                }
                            }
                            else
                            {
                                // Mirrors the shiryo case: only new soban rows are sent when the
                                // floor data is deleted.
                                fusezuCalc.RegistData.DelSobanShiryoHiroi = null;
                            }
                            dataAccess.SetParam("UdtSobanShiryoHiroi", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtSobanShiryoHiroi>((fusezuCalc.RegistData.DelSobanShiryoHiroi ?? new List<UdtSobanShiryoHiroi>()).Union(fusezuCalc.RegistData.SobanShiryoHiroi)));
                            //DB登録
                            dataAccess.ExecProcedure();
                        }
                    }
                    // Walls also send tategu rows, joined the same way, together with an empty
                    // tategu Num table.
                    if (prm.InKabe)
                    {
                        using (var dataAccess = getDataBaseAccess(typeof(ProcedureConstant.WriteKabeData).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                        {
                            //鳥瞰情報
                            dataAccess.SetParam("UdtKabeToriInfo", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtKabeToriInfo>((fusezuCalc.RegistData.DelKabeTori ?? new List<UdtKabeToriInfo>()).Union(fusezuCalc.RegistData.KabeTori)));
                            //平面情報
                            dataAccess.SetParam("UdtKabeHiroi", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtKabeHiroi>((fusezuCalc.RegistData.DelKabeHiroi ?? new List<UdtKabeHiroi>()).Union(fusezuCalc.RegistData.KabeHiroi)));
                            //建具情報
                            dataAccess.SetParam("UdtKabeTategu", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtKabeTategu>((fusezuCalc.RegistData.DelKabeTategu ?? new List<UdtKabeTategu>()).Union(fusezuCalc.RegistData.KabeTategu)));
                            //鳥瞰・平面建具Num用
                            dataAccess.SetParam("UdtToriInfoNum", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtToriInfoNum>(new List<UdtToriInfoNum>()));
                            dataAccess.SetParam("UdtHiroiNum", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtHiroiNum>(new List<UdtHiroiNum>()));
                            dataAccess.SetParam("UdtKabeTateguNum", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtKabeTateguNum>(new List<UdtKabeTateguNum>()));
                            //データ書込み
                            dataAccess.ExecProcedure();
                        }
                    }
                    // Stairs send only tori and hiroi rows with the usual pair of empty Num
                    // tables.
                    if (prm.InKaidan)
                    {
                        using (var dataAccess = getDataBaseAccess(typeof(ProcedureConstant.WriteKaidanData).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                        {
                            //鳥瞰情報
                            dataAccess.SetParam("UdtKaidanToriInfo", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtKaidanToriInfo>((fusezuCalc.RegistData.DelKaidanTori ?? new List<UdtKaidanToriInfo>()).Union(fusezuCalc.RegistData.KaidanTori)));
                            //平面情報
                            dataAccess.SetParam("UdtKaidanHiroi", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtKaidanHiroi>((fusezuCalc.RegistData.DelKaidanHiroi ?? new List<UdtKaidanHiroi>()).Union(fusezuCalc.RegistData.KaidanHiroi)));
                            //鳥瞰・平面情報Num用
                            dataAccess.SetParam("UdtToriInfoNum", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtToriInfoNum>(new List<UdtToriInfoNum>()));
                            dataAccess.SetParam("UdtHiroiNum", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtHiroiNum>(new List<UdtHiroiNum>()));
                            //データ書込み
                            dataAccess.ExecProcedure();
                        }
                    }
                    // Parapets follow the same two-table pattern as stairs.
                    if (prm.InParapet)
                    {
                        using (var dataAccess = getDataBaseAccess(typeof(ProcedureConstant.WriteParapetData).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                        {
                            //鳥瞰情報
                            dataAccess.SetParam("UdtParapetToriInfo", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtParapetToriInfo>((fusezuCalc.RegistData.DelParapetTori ?? new List<UdtParapetToriInfo>()).Union(fusezuCalc.RegistData.ParapetTori)));
                            //平面情報
                            dataAccess.SetParam("UdtParapetHiroi", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtParapetHiroi>((fusezuCalc.RegistData.DelParapetHiroi ?? new List<UdtParapetHiroi>()).Union(fusezuCalc.RegistData.ParapetHiroi)));
                            //鳥瞰・平面情報Num用
                            dataAccess.SetParam("UdtToriInfoNum", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtToriInfoNum>(new List<UdtToriInfoNum>()));
                            dataAccess.SetParam("UdtHiroiNum", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtHiroiNum>(new List<UdtHiroiNum>()));
                            //データ書込み
                            dataAccess.ExecProcedure();
                        }
                    }
                    // Zatsu rows are written last. The extra reference data above was loaded only
                    // because InZatsu was set.
                    if (prm.InZatsu)
                    {
                        using (var dataAccess = getDataBaseAccess(typeof(ProcedureConstant.WriteZatsuData).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.SelectedBuken.BUKEN_NM))
                        {
                            //鳥瞰情報
                            dataAccess.SetParam("UdtZatsuToriInfo", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtZatsuToriInfo>((fusezuCalc.RegistData.DelZatsuTori ?? new List<UdtZatsuToriInfo>()).Union(fusezuCalc.RegistData.ZatsuTori)));
                            //平面情報
                            dataAccess.SetParam("UdtZatsuHiroi", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtZatsuHiroi>((fusezuCalc.RegistData.DelZatsuHiroi ?? new List<UdtZatsuHiroi>()).Union(fusezuCalc.RegistData.ZatsuHiroi)));
                            //鳥瞰・平面情報Num用
                            dataAccess.SetParam("UdtToriInfoNum", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtToriInfoNum>(new List<UdtToriInfoNum>()));
                            dataAccess.SetParam("UdtHiroiNum", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtHiroiNum>(new List<UdtHiroiNum>()));
                            //データ書込み
                            dataAccess.ExecProcedure();
                        }
                    }

                    //処理終了
                    setStatus( ServiceStatusConstant.STATUS_OK_NG.OK);

                    //警告メッセージリストから表示可能分をデータにセット
                    int maxDispArea = 30;
                    // Counts the warnings appended so far, so the loop can stop at the limit of
                    // 30.
                    int dispArea = 0;
                    // Each warning is followed by a newline in retVal.data. Warnings after the
                    // thirtieth are not listed individually.
                    foreach (var msg in fusezuCalc.WMessageList)
                    {
                        dispArea++;
                        retVal.data += msg + Environment.NewLine;
                        // The check comes after appending, so exactly 30 warnings appear whenever
                        // there are 30 or more.
                        if (dispArea == maxDispArea) break;
                    }
                    //警告メッセージが最大表示可能数を超えている場合
                    if (fusezuCalc.WMessageList.Count - maxDispArea > 0)
                    {
                        // For example, 45 warnings list the first 30 and pass "15" into
                        // MSG_WCOUNT. With 30 or fewer the difference is zero or negative, and
                        // this line is skipped.
                        retVal.data += string.Format(K_RC_SERVER.Resource.Display.MSG_WCOUNT, (fusezuCalc.WMessageList.Count - maxDispArea).ToString());
                    }
                }
                else
                {
                    //エラーありでメッセージを出力
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);

                    //エラーメッセージリスト内容をデータにセット
                    foreach (var msg in fusezuCalc.EMessageList)
                    {
                        // Every error message is appended with no limit, unlike warnings. No
                        // category write happens on this branch.
                        retVal.data += msg + Environment.NewLine;
                    }
                }
            }
            catch(Exception)
            {
                // エラー処理
                setStatus( ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            // After an exception the status is NG, and retVal holds whatever messages were
            // appended before it.
            return base.returnResponse(retVal);
        }
        #endregion 図面情報取込み
        #region 階コード確認処理
        
        #region 階コード存在確認
        /// <summary>
        /// 階コードが階基準に存在するかを確認
        /// </summary>
        /// <param name="kaiS">開始階CD</param>
        /// <param name="kaiE">終了階CD</param>
        /// <param name="kaiKijun">階基準データ</param>
        /// <param name="kbn">水平/垂直</param>
        /// <returns>階コードが階基準に存在する、または、未指定の場合はTrue</returns>
        private bool checkExistSuiheiSuichokuKaiCd(string kaiS, string kaiE, IEnumerable<UdtKaiKijun> kaiKijun, KAI_CD_KBN kbn)
        {
            // A code passes when it is null or found in the chosen column. The method returns true
            // only when both the start and the end code pass.
            if (kbn == KAI_CD_KBN.SUICHOKU)
            {
                // For example, a start code that is found with a null end code falls through to
                // true. A null start code with an absent end code gives false.
                if (kaiS != null && kaiKijun.Any(y => y.SUICHOKU_KAI_CD == kaiS) == false)
                {
                    return false;
                }
                else if (kaiE != null)
                {
                    // Reached only when kaiS is null or has been found, so the end code alone
                    // decides the result.
                    return kaiKijun.Any(y => y.SUICHOKU_KAI_CD == kaiE);
                }
            }
            else
            {
                // Applies the same rules against SUIHEI_KAI_CD.
                if (kaiS != null && kaiKijun.Any(y => y.SUIHEI_KAI_CD == kaiS) == false)
                {
                    return false;
                }
                else if (kaiE != null)
                {
                    return kaiKijun.Any(y => y.SUIHEI_KAI_CD == kaiE);
                }
            }
            // Both codes null, or a found start code with a null end code, returns true. A null
            // kaiKijun would make Any throw, which InFusezuData's catch turns into NG.
            return true;
        }
        #endregion 階コード存在確認
        #endregion 階コード確認処理

        /// <summary>
        /// パスが基準フォルダ配下にあるかを確認
        /// </summary>
        /// <param name="baseFolder">基準フォルダ</param>
        /// <param name="path">確認するパス</param>
        /// <returns>基準フォルダ配下の場合はTrue</returns>
        private static bool isUnderFolder(string baseFolder, string path)
        {
            // Both separator kinds are trimmed, so a trailing slash on either path does not change
            // the result.
            char[] separators = new char[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
            // Null or empty input becomes ".", which GetFullPath resolves against the current
            // directory.
            string baseFull = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder).TrimEnd(separators);
            string pathFull = Path.GetFullPath(string.IsNullOrEmpty(path) ? "." : path).TrimEnd(separators);
            // Equality covers a path that names the base folder itself, such as an empty
            // FusezuName. The added separator stops a sibling like C:\Cad2 from matching the base
            // C:\Cad. Both comparisons ignore case.
            return pathFull.Equals(baseFull, StringComparison.OrdinalIgnoreCase)
                || pathFull.StartsWith(baseFull + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
        }
    }
}
