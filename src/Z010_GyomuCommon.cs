/*
 * Gathers, for the selected property, every table the structural plan output needs, and hands them
 * back in the same request object. GetOutputFusezuData starts 33 concurrent reads through
 * ExecReadProcedureUtility, one per table. Each read assigns its result to its own property of
 * prm. Task.WaitAll then joins them all. Ten of the element lists are then narrowed to entries
 * whose start and end floor codes bracket a floor in the reference floor table. The outcome is
 * recorded with setStatus, and prm is returned through returnResponse whether the reads succeeded
 * or not.
 */
#region using

using System;
using System.Linq;
using System.Data;
using System.Threading.Tasks;
using System.ServiceModel;
using System.ServiceModel.Web;
using K_RC_SERVER.Base;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;

#endregion

namespace K_RC_SERVER
{
    /// <summary>
    /// Z010_Gyomu_共通_共通処理
    /// </summary>
    public partial class Z010_GyomuCommon : KRcServiceBase, IZ010_GyomuCommon
    {
        /// <summary>
        /// 業務共通_伏図出力用情報取得
        /// </summary>
        /// <param name="prm">WebServiceクラスオブジェクト</param>
        /// <returns>WebServiceクラスオブジェクト</returns>
        public WsOutputFusezuData GetOutputFusezuData(WsOutputFusezuData prm)
        {
            // Any exception lands in the catch below, including one thrown inside a task, which
            // Task.WaitAll rethrows wrapped in an AggregateException. The array length of 33 must
            // equal the number of tasks started: Task.WaitAll throws ArgumentException if any slot
            // is left null, so a new read needs both a new index and a larger array.
            try
            {
                // 業務スレッド制御用タスク配列
                var atasks = new Task[33];

                // 業務スレッド毎に実行する
                // K-CAD_業_業務_計算条件情報テーブル取得
                atasks[0] = Task.Factory.StartNew(() =>
                {
                    // Every task captures prm and reads prm.DBConnection and
                    // prm.SelectedBuken.BUKEN_NM on a thread-pool thread, so all 33 reads run
                    // against the same connection object at once. If SelectedBuken is null, each
                    // task faults with a NullReferenceException, and that only surfaces at
                    // Task.WaitAll.
                    prm.KeisanJoken = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadKeisanJoken(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                });

                // K-CAD_業_業務_物件概要情報テーブル取得
                atasks[1] = Task.Factory.StartNew(() =>
                {
                    // No task reads a property that another task writes, so the completion order
                    // of the reads does not affect the result.
                    prm.BukenGaiyo = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                });

                // K-CAD_マ_基準階マスタテーブル取得
                atasks[2] = Task.Factory.StartNew(() =>
                {
                    // KaiKijun is the floor table that the filter step after Task.WaitAll passes
                    // to checkExistSuiheiSuichokuKaiCd. Those filters therefore depend on this
                    // task having finished, and the WaitAll join guarantees that.
                    prm.KaiKijun = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadKaiKijun(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                });

                // 鉄筋材種テーブル取得
                atasks[3] = Task.Factory.StartNew(() =>
                {
                    // The material, formwork, concrete strength, wire and element-category tables
                    // read here and below are returned as fetched, with no floor filtering.
                    prm.TekinZaishu = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadTekinZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                });

                // 型枠種別テーブル取得
                atasks[4] = Task.Factory.StartNew(() =>
                {
                    prm.KatawakuShubetsu = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadKatawakuShubetsu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                });

                // コンクリート強度テーブル取得
                atasks[5] = Task.Factory.StartNew(() =>
                {
                    prm.ConKyodo = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadConKyodo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                });

                // ワイヤー材種テーブル取得
                atasks[6] = Task.Factory.StartNew(() =>
                {
                    prm.WireZaishu = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadWireZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                });

                // 躯体区分名称テーブル取得
                atasks[7] = Task.Factory.StartNew(() =>
                {
                    prm.KutaiKbnNm = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadKutaiKbnNm(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                });

                // 独立基礎リストテーブル取得
                atasks[8] = Task.Factory.StartNew(() =>
                {
                    // After the join, this list is filtered by its KAI_CD_S/KAI_CD_E range against
                    // KaiKijun using the SUICHOKU code kind. Column lists (HashiraList), wall
                    // lists (KabeList and ChikakabeList), stair lists (KaidanList) and parapet
                    // lists (ParapetList) are filtered the same way.
                    prm.DokuritsuKisoList = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadDokuritsuKisoList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                });

                // 連続基礎リストテーブル取得
                atasks[9] = Task.Factory.StartNew(() =>
                {
                    // Continuous footings use the SUICHOKU code kind in the later filter, the same
                    // as isolated footings.
                    prm.RenzokuKisoList = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadRenzokuKisoList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                });

                // 柱リストテーブル取得
                atasks[10] = Task.Factory.StartNew(() =>
                {
                    prm.HashiraList = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadHashiraList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                });

                // 梁リストテーブル取得
                atasks[11] = Task.Factory.StartNew(() =>
                {
                    // Beams are filtered with the SUIHEI code kind rather than SUICHOKU, as are
                    // floor slabs (YukaList) and voids (VoidList). Swapping the kind changes how
                    // checkExistSuiheiSuichokuKaiCd matches the floor range.
                    prm.HariList = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadHariList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                });

                // スリーブリストテーブル取得
                atasks[12] = Task.Factory.StartNew(() =>
                {
                    // The sleeve list gets no floor-range filter after the join. The door and
                    // window list (TateguList) and the general floor list (YukaHanyoList) are also
                    // left unfiltered.
                    prm.SleeveList = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadSleeveList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                });

                // 床リストテーブル取得
                atasks[13] = Task.Factory.StartNew(() =>
                {
                    prm.YukaList = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadYukaList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                });

                // ボイドリストテーブル取得
                atasks[14] = Task.Factory.StartNew(() =>
                {
                    prm.VoidList = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadVoidList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                });

                // 壁リストテーブル取得
                atasks[15] = Task.Factory.StartNew(() =>
                {
                    prm.KabeList = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadKabeList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                });

                // 地中壁リストテーブル取得
                atasks[16] = Task.Factory.StartNew(() =>
                {
                    prm.ChikakabeList = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadChikakabeList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                });

                // 建具リストテーブル取得
                atasks[17] = Task.Factory.StartNew(() =>
                {
                    prm.TateguList = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadTateguList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                });

                // 階段リストテーブル取得
                atasks[18] = Task.Factory.StartNew(() =>
                {
                    prm.KaidanList = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadKaidanList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                });

                // パラペットリストテーブル取得
                atasks[19] = Task.Factory.StartNew(() =>
                {
                    prm.ParapetList = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadParapetList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                });

                // 独立基礎リスト配置情報テーブル取得
                atasks[20] = Task.Factory.StartNew(() =>
                {
                    // None of the placement-information tables from here through ParapetListIndex
                    // is filtered after the join. A placement row can therefore refer to a list
                    // entry that the floor filter has removed.
                    prm.DokuritsuKisoListIndex = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadDokuritsuKisoListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                });

                // 連続基礎リスト配置情報テーブル取得
                atasks[21] = Task.Factory.StartNew(() =>
                {
                    prm.RenzokuKisoListIndex = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadRenzokuKisoListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                });

                // 柱リスト配置情報テーブル取得
                atasks[22] = Task.Factory.StartNew(() =>
                {
                    prm.HashiraListIndex = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadHashiraListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                });

                // 梁リスト配置情報テーブル取得
                atasks[23] = Task.Factory.StartNew(() =>
                {
                    prm.HariListIndex = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadHariListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                });

                // 床リスト配置情報テーブル取得
                atasks[24] = Task.Factory.StartNew(() =>
                {
                    prm.YukaListIndex = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadYukaListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                });

                // ボイドリスト配置情報テーブル取得
                atasks[25] = Task.Factory.StartNew(() =>
                {
                    prm.VoidListIndex = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadVoidListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                });

                // 壁リスト配置情報テーブル取得
                atasks[26] = Task.Factory.StartNew(() =>
                {
                    prm.KabeListIndex = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadKabeListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                });

                // 地中壁リスト配置情報テーブル取得
                atasks[27] = Task.Factory.StartNew(() =>
                {
                    prm.ChikakabeListIndex = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadChikakabeListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                });

                // 階段リスト配置情報テーブル取得
                atasks[28] = Task.Factory.StartNew(() =>
                {
                    prm.KaidanListIndex = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadKaidanListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                });

                // パラペットリスト配置情報テーブル取得
                atasks[29] = Task.Factory.StartNew(() =>
                {
                    prm.ParapetListIndex = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadParapetListIndex(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                });

                // FKSプロパティテーブル取得
                atasks[30] = Task.Factory.StartNew(() =>
                {
                    // This is one of the unfiltered reads; its result is returned exactly as
                    // fetched.
                    prm.FksProperty = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadFksProperty(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                });

                // 床汎用リストテーブル取得
                atasks[31] = Task.Factory.StartNew(() =>
                {
                    prm.YukaHanyoList = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadYukaHanyoList(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                });

                // 伏図管理情報テーブル取得
                atasks[32] = Task.Factory.StartNew(() =>
                {
                    // This is the only read that passes null as the third argument instead of the
                    // selected property's BUKEN_NM. Its result therefore does not depend on
                    // SelectedBuken.
                    prm.FusezuKanri = K_RC_SERVER.Utility.ExecReadProcedureUtility.ExecReadFusezuKanri(this, prm.DBConnection, null);
                });

                // スレッド待機
                Task.WaitAll(atasks);

                //基礎
                //・独立基礎 
                //　□表示判定基礎開始コードと終了コード間に、基準階マスタ.階コードがあるか判定
                prm.DokuritsuKisoList = prm.DokuritsuKisoList.Where(x => checkExistSuiheiSuichokuKaiCd(x.KAI_CD_S, x.KAI_CD_E, prm.KaiKijun, Z010_GyomuCommon.KAI_CD_KBN.SUICHOKU));
                //・連続基礎
                //　□表示判定基礎開始コードと終了コード間に、基準階マスタ.階コードがあるか判定
                prm.RenzokuKisoList = prm.RenzokuKisoList.Where(x => checkExistSuiheiSuichokuKaiCd(x.KAI_CD_S, x.KAI_CD_E, prm.KaiKijun, Z010_GyomuCommon.KAI_CD_KBN.SUICHOKU));
                //躯体
                //・柱
                //　□表示判定開始コードと終了コード間に、基準階マスタ.階コードがあるか判定
                prm.HashiraList = prm.HashiraList.Where(x => checkExistSuiheiSuichokuKaiCd(x.KAI_CD_S, x.KAI_CD_E, prm.KaiKijun, Z010_GyomuCommon.KAI_CD_KBN.SUICHOKU));

                //・梁
                //　□表示判定開始コードと終了コード間に、基準階マスタ.階コードがあるか判定
                prm.HariList = prm.HariList.Where(x => checkExistSuiheiSuichokuKaiCd(x.KAI_CD_S, x.KAI_CD_E, prm.KaiKijun, Z010_GyomuCommon.KAI_CD_KBN.SUIHEI));
                //床
                //・標準床
                //　□表示判定開始コードと終了コード間に、基準階マスタ.階コードがあるか判定
                prm.YukaList = prm.YukaList.Where(x => checkExistSuiheiSuichokuKaiCd(x.KAI_CD_S, x.KAI_CD_E, prm.KaiKijun, Z010_GyomuCommon.KAI_CD_KBN.SUIHEI));

                //・ボイド
                //　□表示判定開始コードと終了コード間に、基準階マスタ.階コードがあるか判定
                prm.VoidList = prm.VoidList.Where(x => checkExistSuiheiSuichokuKaiCd(x.KAI_CD_S, x.KAI_CD_E, prm.KaiKijun, Z010_GyomuCommon.KAI_CD_KBN.SUIHEI));

                //・壁
                //　□表示判定開始コードと終了コード間に、基準階マスタ.階コードがあるか判定
                prm.KabeList = prm.KabeList.Where(x => checkExistSuiheiSuichokuKaiCd(x.KAI_CD_S, x.KAI_CD_E, prm.KaiKijun, Z010_GyomuCommon.KAI_CD_KBN.SUICHOKU));

                //・地中壁
                //　□表示判定開始コードと終了コード間に、基準階マスタ.階コードがあるか判定
                prm.ChikakabeList = prm.ChikakabeList.Where(x => checkExistSuiheiSuichokuKaiCd(x.KAI_CD_S, x.KAI_CD_E, prm.KaiKijun, Z010_GyomuCommon.KAI_CD_KBN.SUICHOKU));

                //雑構造物
                //・階段
                //　□表示判定開始コードと終了コード間に、基準階マスタ.階コードがあるか判定
                prm.KaidanList = prm.KaidanList.Where(x => checkExistSuiheiSuichokuKaiCd(x.KAI_CD_S, x.KAI_CD_E, prm.KaiKijun, Z010_GyomuCommon.KAI_CD_KBN.SUICHOKU));

                //・パラペット
                //　□表示判定開始コードと終了コード間に、基準階マスタ.階コードがあるか判定
                prm.ParapetList = prm.ParapetList.Where(x => checkExistSuiheiSuichokuKaiCd(x.KAI_CD_S, x.KAI_CD_E, prm.KaiKijun, Z010_GyomuCommon.KAI_CD_KBN.SUICHOKU));

                // This line is reached only after all 33 tasks finished without faulting and the
                // ten filter assignments completed. LINQ Where is deferred, so the predicates have
                // not run yet. They run later, whenever each filtered list is enumerated, and they
                // read prm.KaiKijun at that time. An exception thrown during that later
                // enumeration is not caught here and does not change this status.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.API_OK);
            }
            catch (Exception)
            {
                // The exception is not logged or rethrown; only the NG status records it. prm is
                // still returned. Properties whose tasks completed before the failure keep their
                // new values, and the rest keep whatever the caller sent.
                this.setStatus(ServiceStatusConstant.STATUS_OK_NG.API_NG);
            }

            // 戻り値としてWebServiceクラスを返す
            return returnResponse(prm);
        }
    }
}
