/*
 * Supplies the helpers that the N010 partial class uses to build its result records. Floor codes
 * are turned into KAI_SEQ values by searching keisanKaikijun, and a concrete code is picked by a
 * vertical/horizontal flag. The rebar names come from GetTekinNm with category 9.
 * setYSKeisanRrecord builds one UdtYukaShiryoKeisan in three steps: it copies fields from
 * recYLall.uYSK with nulls replaced, clears 35 rebar slots, and then fills the slots from lstYST
 * before adding the record to keisanYukaShiryoKeisan. The methods share state through instance
 * fields such as sCal and uSobanIndex.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 【N010】油化数量計算
    /// </summary>
    public partial class N010_YukaShiryoKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// 計算変数
        /// </summary>
        private _typCal sCal;
        #region "領域"

        /// <summary>
        /// 油化計算　汎用リスト
        /// </summary>
        private IEnumerable<UdtYukaList> ieYkLst { get; set; }

        /// <summary>
        /// 油化計算　汎用リストINDEX
        /// </summary>
        private IEnumerable<UdtYukaListIndex> ieYkLstIdx { get; set; }

        /// <summary>
        /// 油化計算　汎用リスト（配筋精算用）
        /// </summary>
        private IEnumerable<UdtYukaHanyoList> ieYKHanyoLst { get; set; }

        /// <summary>
        /// 油化計算　比ランダム用
        /// </summary>
        private IEnumerable<UdtYukaKeisanHiroiData> ieYkHiroi { get; set; }

        /// <summary>
        /// 計算基準
        /// </summary>
        private UdtKisoKijun uKisokijun { get; set; }

        /// <summary>
        /// 油化調書竹筋加算基準
        /// </summary>
        private UdtYukaKijun uYukaKijun { get; set; }

        /// <summary>
        /// サイド筋基準情報
        /// </summary>
        private UdtTsusoku uTsusoku { get; set; }

        /// <summary>
        /// 付属図チェック条件
        /// </summary>
        private UdtFusezuTorikomiJoken uFusezuToriJoken { get; set; }

        /// <summary>
        /// 油化ワーク
        /// </summary>
        private List<_typYhlwk> listYHﾜｰｸ { get; set; }


        /// <summary>
        /// 油化比情報
        /// </summary>
        private IEnumerable<UdtYukaShiryoHiroi> ieYukaShiryoHiroi { get; set; }

        /// <summary>
        /// ｿｰﾊﾟﾝ・ﾊﾝﾁ比情報
        /// </summary>
        private IEnumerable<UdtSobanShiryoHiroi> ieSobanShiryoHiroi { get; set; }

        /// <summary>
        /// ｿｰﾊﾟﾝ・ﾊﾝﾁ比用計算変数
        /// </summary>
        private _typSobanHanchiIndex uSobanIndex;
        #endregion


        /// <summary>
        /// 階情報SEQの取得
        /// </summary>
        /// <param name="kaiCD">対象階CD</param>
        /// <returns>階情報SEQ</returns>
        private int getKaiSEQ(string kaiCD)
        {
            // -1 is the not-found marker here; getKaiCdToKaiSeq turns it into 0.
            int result = -1;
            // A row matches when kaiCD equals either its horizontal or its vertical floor code. If
            // several rows match, the KAI_SEQ of the first row in keisanKaikijun order is
            // returned.
            if (keisanKaikijun.Where(x => x.SUIHEI_KAI_CD == kaiCD || x.SUICHOKU_KAI_CD == kaiCD).Count() != 0)
            {
                result = keisanKaikijun.Where(x => x.SUIHEI_KAI_CD == kaiCD || x.SUICHOKU_KAI_CD == kaiCD).Select(x => x.KAI_SEQ).First().Value;
            }
            return result;
        }


        /// <summary>
        /// 階情報SEQの取得
        /// </summary>
        /// <param name="strKai">階CD</param>
        /// <returns>階情報SEQ</returns>
        private int getKaiCdToKaiSeq(string strKai)
        {
            // An unknown code and an empty code both give 0, so callers cannot tell them apart by
            // the result.
            int result = 0;
            // A null or empty code returns 0 without searching keisanKaikijun.
            if (strKai != "" && strKai != null)
            {
                int iKaiSeq = this.getKaiSEQ(strKai);
                if (iKaiSeq != -1) result = iKaiSeq;
            }
            return result;
        }

        /// <summary>
        /// String->Int変換
        /// </summary>
        /// <param name="strNum"></param>
        /// <param name="iErrNum"></param>
        /// <returns></returns>
        private int intStringToNum(string strNum, int iErrNum = -99)
        {
            // Returns the parsed value, or iErrNum (default -99) when parsing fails. For example,
            // "12" gives 12, while "1.5" and null give -99, because int.TryParse accepts only
            // whole numbers.
            int result;
            int iRetNum = iErrNum;
            if (int.TryParse(strNum, out result)) iRetNum = result;
            return iRetNum;
        }


        /// <summary>
        /// 階共通情報よりコンクリート共同体情報を取得する
        /// </summary>
        /// <param name="iKaiSeq"></param>
        /// <param name="iSS"></param>
        /// <returns></returns>
        private string getCalConC(int iKaiSeq, int iSS)
        {
            string result = "";

            // iSS 0 reads the vertical column and iSS 1 reads the horizontal one. Any other iSS
            // value, or no row with that KAI_SEQ, returns "".
            if (iSS == 0) // 垂直
            {
                var recKaiInfo = this.keisanKaikijun.FirstOrDefault(x => x.KAI_SEQ == iKaiSeq);
                if (recKaiInfo != null) result = recKaiInfo.SUICHOKU_KAI_CON_KYODO_CD;

            }
            else if (iSS == 1) // 水平
            {
                var recKaiInfo = this.keisanKaikijun.FirstOrDefault(x => x.KAI_SEQ == iKaiSeq);
                if (recKaiInfo != null) result = recKaiInfo.SUIHEI_KAI_CON_KYODO_CD;
            }
            return result;
        }


        /// <summary>
        /// ｿｰﾊﾟﾝ・ハンチ配分比情報HITフラグより計算変数初期化
        /// </summary>
        private void setInitSobanHanchiInfo()
        {
            // Every key field is set back to 0 or an empty string, and sCal.intHanchiflg is
            // cleared in the same call, so the two are always reset together.
            this.uSobanIndex = new _typSobanHanchiIndex
            {
                iBuiCd = 0,
                iKaiSeq = 0,
                sKigo = "",
                sConCd = "",
                sKataShu = "",
                dSoko = 0,
                dTakasa = 0,
                sTanHanZai = "",
                iTanHanKei = 0,
                dTanHanPitch = 0,
                sChoHanZai = "",
                iChoHanKei = 0,
                dChoHanPitch = 0
            };
            this.sCal.intHanchiflg = 0;
        }


        /// <summary>
        /// 鉄筋種類名を取得する
        /// </summary>
        /// <param name="iTekinId"></param>
        /// <returns></returns>
        private string getTekinName(int iTekinId)
        {
            // Category 9 is also used by the upper and lower bar name helpers below, which ask for
            // ids 1 to 4.
            return GetTekinNm(9, iTekinId);
        }


        /// <summary>
        /// 鉄筋種類名（上端筋　ｼｮｰﾄﾙー短期）を取得する
        /// </summary>
        /// <param name="iTCFlg"></param>
        /// <returns></returns>
        private string getTetsuUeShukinName(int iTCFlg)
        {
            string result = "";
            // Only iTCFlg 1 selects id 1. Every other value, including 0 and negatives, selects id
            // 2.
            if (iTCFlg == 1) // 短期
            {
                result = GetTekinNm(9, 1);
            }
            else // 長期
            {
                result = GetTekinNm(9, 2);
            }
            return result;
        }


        /// <summary>
        /// 鉄筋種類名（下端筋　ｼｮｰﾄﾙー短期）を取得する
        /// </summary>
        /// <param name="iTCFlg"></param>
        /// <returns></returns>
        private string getTetsuShitaShukinName(int iTCFlg)
        {
            string result = "";
            // Only iTCFlg 1 selects id 3. Every other value selects id 4.
            if (iTCFlg == 1) // 短期
            {
                result = GetTekinNm(9, 3);
            }
            else // 長期
            {
                result = GetTekinNm(9, 4);
            }
            return result;
        }




        #region "設定"

        /// <summary>
        /// 分類油化-数調リレーションシップ情報共通項目設定
        /// </summary>
        /// <param name="result"></param>
        /// <param name="recYLall"></param>
        private void setKeisanKyotuRec(UdtKeisan result, _typYLall recYLall)
        {
            // BUI_CD must be set before the next line, because hanteiSuichokuSuihei reads it back
            // from result.
            result.BUI_CD = recYLall.uYLI.BUI_CD;
            result.SUICHOKU_SUIHEI_KBN = hanteiSuichokuSuihei(result.BUI_CD);
            result.KIGO = recYLall.uYLI.KIGO;
            // TORI_RENSU and SHIRYO_HIROI always start at the fixed values 1 and 0.
            result.TORI_RENSU = 1;
            result.SHIRYO_HIROI = 0;
            // BUI_CD 9 gives form number 6; any other BUI_CD gives 5.
            result.HIROI_YOSHI_NO = (recYLall.uYLI.BUI_CD == 9) ? 6 : 5;
        }


        /// <summary>
        /// 積算情報リレーションシップ項目設定
        /// </summary>
        /// <param name="recYLall"></param>
        /// <returns></returns>
        private UdtKeisan getKeisanRrecord(_typYLall recYLall)
        {
            // Fields that setKeisanKyotuRec does not touch keep whatever GetNewKeisanRecord gave
            // them.
            UdtKeisan result = GetNewKeisanRecord();
            setKeisanKyotuRec(result, recYLall);

            return result;
        }


        /// <summary>
        /// 油化鉄筋明細項目初期化
        /// </summary>
        /// <param name="recYLall"></param>
        /// <param name="result"></param>
        private void setInitYSTekinMeisaiRecord(_typYLall recYLall, ref UdtYukaShiryoTekinMeisai result)
        {
            // Only BUI_CD and KIGO are copied from uYSK; every other member of result is left as
            // the caller passed it.
            result.BUI_CD = recYLall.uYSK.BUI_CD;
            result.KIGO = recYLall.uYSK.KIGO;

        }

        /// <summary>
        /// 油化鉄筋明細初期化
        /// </summary>
        /// <param name="recYLall"></param>
        /// <param name="result"></param>
        private void setYSKeisanKyotu(_typYLall recYLall, ref UdtYukaShiryoKeisan result)
        {

            // Nullable numeric fields from uYSK become 0 through ??, and KOZO_DOMA_FLG becomes
            // false. Codes, kinds and HARI_WAKU_GEN_MENSEKI_RATIO are copied as they are, nulls
            // included.
            UdtYukaShiryoKeisan recYSKeisan = recYLall.uYSK;

            result.BUI_CD = recYSKeisan.BUI_CD;
            result.SHUKEI_BUI_CD = recYSKeisan.SHUKEI_BUI_CD;
            result.KIGO = recYSKeisan.KIGO;
            result.KAI_SEQ_S = recYSKeisan.KAI_SEQ_S;
            result.KAI_SEQ_E = recYSKeisan.KAI_SEQ_E;
            result.TANPEN_SHIN_SUNPO_METER = recYSKeisan.TANPEN_SHIN_SUNPO_METER ?? 0;
            result.CHOHEN_SHIN_SUNPO_METER = recYSKeisan.CHOHEN_SHIN_SUNPO_METER ?? 0;
            result.TANPEN_UCHI_SUNPO_METER = recYSKeisan.TANPEN_UCHI_SUNPO_METER ?? 0;
            result.CHOHEN_UCHI_SUNPO_METER = recYSKeisan.CHOHEN_UCHI_SUNPO_METER ?? 0;
            result.TANPEN_SU = recYSKeisan.TANPEN_SU ?? 0;
            result.CHOHEN_SU = recYSKeisan.CHOHEN_SU ?? 0;
            result.SHIN_MENSEKI = recYSKeisan.SHIN_MENSEKI ?? 0;
            result.UCHI_MENSEKI = recYSKeisan.UCHI_MENSEKI ?? 0;
            result.CON_KYODO_CD = recYSKeisan.CON_KYODO_CD;
            result.CON_ATSU = recYSKeisan.CON_ATSU ?? 0;
            result.CON_MENSEKI_RATIO = recYSKeisan.CON_MENSEKI_RATIO ?? 0;
            result.KATASHU_CD = recYSKeisan.KATASHU_CD;
            result.HARI_WAKU_GEN_MENSEKI_RATIO = recYSKeisan.HARI_WAKU_GEN_MENSEKI_RATIO;
            // A null YUKA_WAKU_MENSEKI_RATIO is treated as 0 before it is passed to M_Round with
            // 3.
            result.YUKA_WAKU_MENSEKI_RATIO = K_RC_COMMON_LIB.Utility.CommonUtility.M_Round(recYSKeisan.YUKA_WAKU_MENSEKI_RATIO ?? 0, 3);
            result.YUKA_WAKU_UMU_KBN = recYSKeisan.YUKA_WAKU_UMU_KBN;
            result.KIGO_PRINT_FLG = recYSKeisan.KIGO_PRINT_FLG;
            result.YUKA_SHUBETSU_KBN = recYSKeisan.YUKA_SHUBETSU_KBN;
            result.KAKARI_METER = recYSKeisan.KAKARI_METER ?? 0;
            result.DECK_GEN_ATSU_METER = recYSKeisan.DECK_GEN_ATSU_METER ?? 0;
            result.OMNIA_ATSU_METER = recYSKeisan.OMNIA_ATSU_METER ?? 0;
            result.KATA_SHIJI_KBN = recYSKeisan.KATA_SHIJI_KBN;
            result.KATA_UWA_TEI_LEN_SHIKI = recYSKeisan.KATA_UWA_TEI_LEN_SHIKI;
            result.WIRE_CD = recYSKeisan.WIRE_CD;
            result.TANPEN_HANCHI_KEIJO_KBN = recYSKeisan.TANPEN_HANCHI_KEIJO_KBN;
            result.TANPEN_HANCHI_SEI_METER = recYSKeisan.TANPEN_HANCHI_SEI_METER ?? 0;
            result.TANPEN_HANCHI_LEN_METER = recYSKeisan.TANPEN_HANCHI_LEN_METER ?? 0;
            result.CHOHEN_HANCHI_KEIJO_KBN = recYSKeisan.CHOHEN_HANCHI_KEIJO_KBN;
            result.CHOHEN_HANCHI_SEI_METER = recYSKeisan.CHOHEN_HANCHI_SEI_METER ?? 0;
            result.CHOHEN_HANCHI_LEN_METER = recYSKeisan.CHOHEN_HANCHI_LEN_METER ?? 0;
            result.TAN_SUNPO = recYSKeisan.TAN_SUNPO;
            result.KOZO_DOMA_FLG = recYSKeisan.KOZO_DOMA_FLG ?? false;
            result.KATA_HOKYO_HON = recYSKeisan.KATA_HOKYO_HON ?? 0;
            result.KATAKIN_FUYO_FLG = recYSKeisan.KATAKIN_FUYO_FLG;
            result.E_HANI_FLG = recYSKeisan.E_HANI_FLG;

            //鉄筋明細初期化
            _typCalYST cCYST = new _typCalYST();
            // Builds a blank entry (empty material, diameter 0, both quantities 0) that is written
            // into slots 0 to 34.
            cCYST.sZai = "";
            cCYST.iKei = 0;
            cCYST.dShiryo = 0;
            cCYST.dTotalSuryo = 0;
            // All 35 slots are blanked here, so any slot that setYSKeisanRrecord does not later
            // overwrite keeps these blank values.
            for (int i = 0; i < 35; i++) //鉄筋種類
            {
                setYSKeisanTekinType(i, cCYST, ref result);
            }
        }


        /// <summary>
        /// 分類油化-数調リレーションシップ項目設定
        /// </summary>
        /// <param name="recYLall"></param>
        private void setYSKeisanRrecord(_typYLall recYLall)
        {
            // The record is built in this order: common fields and blank slots first, then the
            // computed slots on top of them.
            UdtYukaShiryoKeisan result = new UdtYukaShiryoKeisan();

            this.setYSKeisanKyotu(recYLall, ref result);

            // Entry i of lstYST is written to slot i. The list order therefore decides which rebar
            // slot each entry fills, and slots past the end of the list stay blank.
            int iListNum = this.lstYST.Count();
            _typCalYST[] a_cCYST = this.lstYST.ToArray();
            for (int i = 0; i < iListNum; i++) //鉄筋種類
            {
                // dShiryo is the entry's dTotalSuryo divided by this record's UCHI_MENSEKI, set
                // before the entry is passed on. For example, a total of 12.5 over an area of 50
                // gives 0.25 before MRnd30 is applied.
                a_cCYST[i].dShiryo = this.getCalTekinShiryo(recYLall.uYSK.UCHI_MENSEKI, a_cCYST[i].dTotalSuryo);
                this.setYSKeisanTekinType(i, a_cCYST[i], ref result);

            }
            // Each call adds exactly one record, which is passed through DeepCopy first.
            this.keisanYukaShiryoKeisan.Add(SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(result));
        }


        /// <summary>
        /// 概算積算（配筋）の鉄筋種類情報を取得する
        /// </summary>
        /// <param name="dUchiMen">内法面積（最大値）</param>
        /// <param name="dTotal">鉄筋数量合計</param>
        /// <returns></returns>
        private decimal getCalTekinShiryo(decimal? dUchiMen, decimal dTotal)
        {
            decimal result = 0;
            // A null or zero area gives 0 and skips the division, so an element with no inner area
            // never divides by zero.
            if ((dUchiMen ?? 0) != 0)
            {
                // For example, dTotal 30 over dUchiMen 120 gives 0.25, which is then passed to
                // MRnd30.
                result = K_RC_COMMON_LIB.Utility.CommonUtility.MRnd30(dTotal / (dUchiMen ?? 0));
            }
            return result;
        }


        #endregion


    }
}
