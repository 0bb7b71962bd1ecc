/*
 * Runs the wall calculation for each wall input row, in INPUT_KBN then SEQ order, left-joined with
 * matching keisanKabe and keisanChikakabe rows on BUI_CD, KAI_SEQ and KIGO. For each pairing it
 * puts the current rows into the shared fields M, KL and CL, then resets and initialises the
 * working area. It next runs the concrete, frame and rebar calculations that the bukenGaiyo flags
 * switch on, plus the slit calculation, followed by the same flagged calculations for each
 * matching fitting opening. The wire-mesh records collected along the way are numbered with the
 * running renban and written out. setKabeKeisanKyotu copies the common key fields of the current
 * rows into a result record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 壁量計算クラス
    /// </summary>
    public partial class N010_KabeKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// 壁量計算を実行します
        /// </summary>
        /// <returns>
        /// 計算の成否
        /// </returns>
        public override bool CalMain()
        {
            // Stays true unless a row throws; the first exception stops the loop, so later rows
            // are skipped, while records already written are kept.
            var ret = true;

            // 壁量計算メインを実行

            // 計算対象別ループ
            foreach (var obj in (from M in kabeKeisanData
                                 orderby M.INPUT_KBN, M.SEQ
                                 join KABE in keisanKabe on new { M.BUI_CD, M.KAI_SEQ, M.KIGO } equals new { KABE.BUI_CD, KABE.KAI_SEQ, KABE.KIGO } into g_k
                                 join CHIKAKABE in keisanChikakabe on new { M.BUI_CD, M.KAI_SEQ, M.KIGO } equals new { CHIKAKABE.BUI_CD, CHIKAKABE.KAI_SEQ, CHIKAKABE.KIGO } into g_c
                                 from KL in g_k.DefaultIfEmpty()
                                 from CL in g_c.DefaultIfEmpty()
                                 select new { M, KL, CL }).ToArray())
            {
                try
                {
                    // The calculation methods read the current row from these fields rather than
                    // from parameters. Because both joins are left outer, KL or CL may be null. If
                    // both tables match several rows, every KL/CL pairing is processed once.
                    M = obj.M;
                    KL = obj.KL;
                    CL = obj.CL;

                    // データエリアクリア
                    clearDataArea();
                    // 計算に必要な設定値を設定
                    setCalInitData();

                    // 建物構造概要情報を参照
                    // 耐震壁計算がONの場合、耐震壁計算メインを実行
                    if (bukenGaiyo.CON_KEISOKU_FLG.GetValueOrDefault(false))
                    {
                        calConMain();
                    }
                    // 片筋交い有無がONの場合、片耐力壁計算メインを実行
                    if (bukenGaiyo.WAKU_KEISOKU_FLG.GetValueOrDefault(false))
                    {
                        calKataMain();
                    }
                    // 鉄筋入り壁がONの場合、鉄筋入り壁メインを実行
                    if (bukenGaiyo.TEKIN_KEISOKU_FLG.GetValueOrDefault(false))
                    {
                        calTetsuMain();
                    }
                    // Runs for every row, whatever the bukenGaiyo flags say.
                    calSlitMain();
                    // Recreated for each row so that records from a previous row are not numbered
                    // and written again.
                    KaikoWiremeshDataList = new List<UdtKeisan>();
                    // Only openings with the same TORI_KEY, HIROI_KEY and INPUT_KBN as the current
                    // row are processed, in SEQ order.
                    foreach (var KAIKO in kabeKeisanTateguKaikoData.Where(KAIKO =>
                        KAIKO.TORI_KEY == M.TORI_KEY && KAIKO.HIROI_KEY == M.HIROI_KEY && KAIKO.INPUT_KBN == M.INPUT_KBN)
                                                           .OrderBy(KAIKO => KAIKO.SEQ))
                    {
                        // TK is the shared field the opening calculations read, just as M is for
                        // the row.
                        TK = KAIKO;

                        //壁計算に用いる固定・残存倍率の算出
                        sCal.tTategu = new typeTateguKaiko();
                        //算出結果でBUI_CD＝901（ガス補正の壁倍率計算に必要なバッファー）をセットする為、Emptyで初期化
                        bGasflg = false;
                        // Each opening starts from zero, so totals from the previous opening never
                        // carry over.
                        dGasTgtkasho = decimal.Zero;

                        iTekinKei = 0;
                        iTekinHon = 0;
                        iTekinKasho = 0;
                        iTekinBaisu = 0;

                        // The relay-joint counters are likewise reset for each opening.
                        iRelayjointTatekinKei = 0;
                        iRelayjointTatekinHon = 0;
                        iRelayjointYokokinKei = 0;
                        iRelayjointYokokinHon = 0;

                        // Called after the resets, so it works on a clean state.
                        setCalInitTateguKaiko();

                        if (bukenGaiyo.CON_KEISOKU_FLG.GetValueOrDefault(false))
                        {
                            // 耐震壁計算メインを実行
                            calConkaikoMain();
                        }
                        // 建物構造概要情報を参照
                        // 片耐力壁計算がONの場合、片耐力壁計算メインを実行
                        if (bukenGaiyo.WAKU_KEISOKU_FLG.GetValueOrDefault(false))
                        {
                            // 片耐力壁計算メインを実行
                            calKatakaikoMain();
                        }
                        // 建物構造概要情報を参照
                        // 鉄筋入り壁計算がONの場合、鉄筋入り壁計算メインを実行
                        if (bukenGaiyo.TEKIN_KEISOKU_FLG.GetValueOrDefault(false))
                        {
                            // 鉄筋入り壁計算メインを実行
                            calTetsukaikoMain();
                        }
                    }

                    //開口ワイヤーメッシュ計算データをキー表示順を設定し、各計算別テーブルに出力（建具開口ワイヤーメッシュ等）
                    foreach (var KaikoWiremeshDataRecord in KaikoWiremeshDataList)
                    {
                        //キー項目を設定
                        KaikoWiremeshDataRecord.RENBAN = ++renban;

                        //各計算別テーブルに出力（建具開口ワイヤーメッシュ等）
                        SetKeisanRecord(KaikoWiremeshDataRecord);
                    }
                }
                catch (Exception)
                {
                    // An exception from any step of any row makes the whole calculation report
                    // failure.
                    ret = false;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// 設計図書壁データから計算用レコードを作成する処理
        /// </summary>
        /// <param name="result">
        /// 設計図書壁データ
        /// </param>
        private void setKabeKeisanKyotu(UdtKeisan result)
        {
            // Prefers the KL aggregation part code and falls back to CL, so at least one of them
            // must be non-null here.
            result.BUI_CD = KL == null ? CL.SHUKEI_BUI_CD : KL.SHUKEI_BUI_CD;
            result.KAI_SEQ = M.SHUKEI_KAI_SEQ;
            // Derived from BUI_CD, so this line must stay after the assignment above.
            result.SUICHOKU_SUIHEI_KBN = hanteiSuichokuSuihei(result.BUI_CD);
            result.KIGO = M.KIGO;
            result.PROOF_SEQ = M.SEQ;
            result.TORI_NM = M.TORI_NM;
            // Fixed values for every record produced here.
            result.TORI_RENSU = 1;
            result.TORI_BAISU = M.TORI_BAISU;
            result.SHIRYO_HIROI = 0;
            result.HIROI_YOSHI_NO = 7;
            result.KIGO_PRINT_FLG = KL == null ? CL.KIGO_PRINT_FLG : KL.KIGO_PRINT_FLG;
            // BUI_CD holds the aggregation part code, while this field keeps the input row's own
            // code.
            result.SHUKEI_MOTO_BUI_CD = M.BUI_CD;
            result.ID = M.ID;
            result.KUTAI_KBN_CD = M.KUTAI_KBN_CD;
            result.KOZO_DOMA_FLG = false;
            // KAI_SEQ above holds the aggregation floor sequence, while this keeps the input row's
            // own floor sequence.
            result.KAI_SEQ_MOTO = M.KAI_SEQ;
        }
    }
}
