/*
 * Builds one floor extra-pour (床増打) miscellaneous record for a beam. It averages the left and
 * right widths from autoMashiuchiInfo and builds the record's key fields. It then looks up the
 * floor on each side through the CAD connection IDs, and stops unless one of those floors is the
 * 際根太床 type. Next it fills three lists from the Sansho.YukaMashiuchiKijun settings: concrete,
 * formwork, and rebar (through bars plus joint bars). registZatsu turns them into ZatsuHiroiList,
 * and the record is added to yukaMashiUchiDataList only when at least one list has entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using K_RC_COMMON_LIB.Constant;
using System.Data;
using K_RC_SERVER.Resource;
using K_RC_SERVER;
using K_RC_SERVER.Calc;
using K_RC_SERVER.Properties;
using K_RC_CAD_CLIENT_LIB.CCalculation;

namespace K_RC_SERVER.Calc
{
    public partial class L020_FusezuTorikomi
    {
        /// <summary>
        /// 床増打データを作成する
        /// </summary>
        /// <param name="hariTori"></param>
        /// <param name="hariHiroi"></param>
        /// <param name="cadData"></param>
        private void createYukaMashiucih(UdtHariToriInfo hariTori,
                                         UdtHariHiroi hariHiroi,
                                         CBm cadData)
        {
            // yukaUsed marks the left floor as qualifying and yukaSwUsed marks the right one;
            // changedCon later chooses between the middle and end settings.
            bool yukaUsed = false;
            bool yukaSwUsed = false;
            bool changedCon = false;

            // Width of the extra pour. When both sides exist, it is the integer mean: L=100 and
            // R=141 give 120. When L is 0 or missing, R is used alone.
            int mashiUchiHaba = 0;

            if (autoMashiuchiInfo.ContainsKey(HARI_LR.L))
            {
                mashiUchiHaba = autoMashiuchiInfo[HARI_LR.L];
            }
            if (autoMashiuchiInfo.ContainsKey(HARI_LR.R))
            {
                if (mashiUchiHaba != 0)
                {
                    mashiUchiHaba = (mashiUchiHaba + autoMashiuchiInfo[HARI_LR.R]) / 2;//平均
                }
                else
                {
                    mashiUchiHaba = autoMashiuchiInfo[HARI_LR.R];
                }
            }

            // The zatsu-tori key object is attached to the record before it is filled, so every
            // key field set below ends up on yukaMashiucih.
            DObjYukaMashiUchiData yukaMashiucih = new DObjYukaMashiUchiData();
            UdtZatsuToriInfo yukaMashiUchiZatsuTori = new UdtZatsuToriInfo();
            yukaMashiucih.ZatsuToriInfo = yukaMashiUchiZatsuTori;

            //床増打の雑取キー項目を決める
            yukaMashiUchiZatsuTori.UPDATE_CD = "I";
            yukaMashiUchiZatsuTori.INPUT_KBN = Sansho.InputKbn;
            yukaMashiUchiZatsuTori.KUTAI_KBN_CD = hariHiroi.KUTAI_KBN_CD;
            // With MASHI_ZATSU_FLG the part code becomes 合い欠き接合 and the beam's part letters go
            // into the symbol. Otherwise the beam's part code is kept and only its symbol gets the
            // suffix.
            if (Sansho.FusezuTorikomiJoken.MASHI_ZATSU_FLG == true)
            {
                yukaMashiUchiZatsuTori.BUI_MOJI = RcDBValueConstant.BUI_CD.合い欠き接合.ToString();
                // The + binds before ??, so the fallback applies to the joined BUI_MOJI+KIGO
                // string. The result, suffixed with "U", goes through getStringFormat with width 8
                // and then has trailing spaces trimmed.
                yukaMashiUchiZatsuTori.KIGO = getStringFormat((hariHiroi.BUI_MOJI + hariHiroi.KIGO ?? string.Empty) + "U", 8).TrimEnd();
            }
            else
            {
                yukaMashiUchiZatsuTori.BUI_MOJI = hariHiroi.BUI_MOJI;
                yukaMashiUchiZatsuTori.KIGO = getStringFormat((hariHiroi.KIGO ?? string.Empty) + "U", 8).TrimEnd();
            }
            // A summary floor code on the beam takes precedence. Without one, non-horizontal part
            // codes have their floor code converted, and horizontal ones keep hariTori.KAI_CD_S.
            if (hariHiroi.SHUKEI_KAI_CD != null)//様式により収計階を読んでくる
            {
                yukaMashiUchiZatsuTori.KAI_CD_S = hariHiroi.SHUKEI_KAI_CD;
            }
            else if (!isSuiHeiBui(yukaMashiUchiZatsuTori.BUI_MOJI))
            {
                yukaMashiUchiZatsuTori.KAI_CD_S = suiheiKaiCdToSuichokuKaicd(hariTori.KAI_CD_S);//梁などの水平部位の場合には階変換を行わない
            }
            else
            {
                yukaMashiUchiZatsuTori.KAI_CD_S = hariTori.KAI_CD_S;
            }
            // Name built from the first three CAD grid-line labels as "A B-C", with empty or null
            // labels left blank. For example, X1, Y2 and Y3 give "X1 Y2-Y3".
            yukaMashiUchiZatsuTori.TORI_NM = (emptyToNull(cadData.cBsLine[0]) ?? string.Empty) + " " + (emptyToNull(cadData.cBsLine[1]) ?? string.Empty) + "-" + (emptyToNull(cadData.cBsLine[2]) ?? string.Empty);
            yukaMashiUchiZatsuTori.MEMO = Display.TXT_YUKA_MASHIUCHI;
            // kaiInfo supplies the fallback concrete strength, and oyaBa supplies the width of the
            // parent beam.
            UdtKaiKijun kaiInfo = getKaiSeqToKaiKiun(serchSuiheiKaiSeq(hariTori.KAI_CD_S));
            UdtHariList oyaBa = serchHariList(hariHiroi.BUI_MOJI, hariHiroi.KIGO,
                                              hariTori.KAI_CD_S,true);
            CFlr cFlr = null;
            UdtYukaList leftYuka = new UdtYukaList();
            UdtYukaList rightYuka = new UdtYukaList();
            UdtYukaList upperYuka = new UdtYukaList();

            //左の床データが存在して、床種別が対象だったらフラグ立てる
            cFlr = serchCadYuka(cadData.nConFlrID[(int)HARI_LR.L]);
            if (cFlr != null)
            {
                leftYuka = serchYukaList(RcDBValueConstant.BUI_CD.床.ToString(), cFlr.cSpMark, hariTori.KAI_CD_S,false);
                if (leftYuka != null && leftYuka.YUKA_SHUBETSU_KBN == ((int)RcDBValueConstant.YUKA_KBN.際根太床).ToString())
                {
                    yukaUsed = true;
                }
            }

            //右の床データが存在して、床種別が対象だったらフラグ立てる
            cFlr = serchCadYuka(cadData.nConFlrID[(int)HARI_LR.R]);
            if (cFlr != null)
            {
                rightYuka = serchYukaList(RcDBValueConstant.BUI_CD.床.ToString(), cFlr.cSpMark, hariTori.KAI_CD_S,false);
                if (rightYuka != null && rightYuka.YUKA_SHUBETSU_KBN == ((int)RcDBValueConstant.YUKA_KBN.際根太床).ToString())
                {
                    yukaSwUsed = true;
                }
            }

            //左右どちらかの床が対象だったら処理
            if (yukaUsed)
            {
                upperYuka = leftYuka;
            }
            else if (yukaSwUsed)
            {
                upperYuka = rightYuka;
            }
            else
            {
                return;
            }

            //左右で同じ床だったらtrueにする
            if (leftYuka == rightYuka)
            {
                changedCon = true;
            }

            //コンクリート
            List<UdtZatsuHiroi> dataList1 = new List<UdtZatsuHiroi>();
            UdtZatsuHiroi mashiuchiBaihanin = new UdtZatsuHiroi();
            // Setting 0 takes the floor's strength, 1 leaves the strength unset, and any other
            // value uses the fixed code from the settings.
            switch (Sansho.YukaMashiuchiKijun.CON_KYODO_TYPE)
            {
                case 0://床のコンクリート強度
                    mashiuchiBaihanin.CON_KYODO_CD = upperYuka.CON_KYODO_CD;
                    break;
                case 1://指定なし
                    mashiuchiBaihanin.CON_KYODO_CD = null;
                    break;
                default:
                    mashiuchiBaihanin.CON_KYODO_CD = Sansho.YukaMashiuchiKijun.CON_KYODO_CD;
                    break;
            }

            // Height is the averaged width, width is the parent beam's width, and length is the
            // span minus both end offsets. For example, span 6000 with offsets 300 and 250 gives
            // 5450.
            mashiuchiBaihanin.CON_TAKASA = mashiUchiHaba;
            mashiuchiBaihanin.CON_HABA = oyaBa.HARI_HABA;
            mashiuchiBaihanin.CON_LEN = hariHiroi.SPAN
                - cadData.nSpanOff[(int)HARI_LR.L]
                - cadData.nSpanOff[(int)HARI_LR.R];

            // The concrete entry is registered only for a positive width. The object is still used
            // as the source of sizes for the formwork and rebar entries below.
            if (mashiUchiHaba > 0)
            {
                dataList1.Add(mashiuchiBaihanin);
            }

            //型枠
            List<UdtZatsuHiroi> dataList2 = new List<UdtZatsuHiroi>();
            List<String> dataList2Fzk = new List<String>();
            int wakuKasho = 2;
            // When the two side formwork types differ, each gets its own entry counted once. When
            // they match, one entry counted twice is made, and that entry's type may be null if
            // both are null.
            if (hariHiroi.KATASHU_CD_SOKUMEN_1 != hariHiroi.KATASHU_CD_SOKUMEN_2)
            {
                dataList2Fzk.Add(hariHiroi.KATASHU_CD_SOKUMEN_1);
                dataList2Fzk.Add(hariHiroi.KATASHU_CD_SOKUMEN_2);
                wakuKasho = 1;
            }
            else
            {
                dataList2Fzk.Add(hariHiroi.KATASHU_CD_SOKUMEN_1 ?? hariHiroi.KATASHU_CD_SOKUMEN_2);
                wakuKasho = 2;
            }
            foreach (string zokusei in dataList2Fzk)
            {
                UdtZatsuHiroi zatsuHiroi = new UdtZatsuHiroi();
                zatsuHiroi.KATASHU_CD = zokusei;
                zatsuHiroi.WAKU_HABA = mashiuchiBaihanin.CON_TAKASA;
                zatsuHiroi.WAKU_LEN = mashiuchiBaihanin.CON_LEN;
                zatsuHiroi.WAKU_KASHO = wakuKasho;

                if (mashiUchiHaba > 0)
                {
                    dataList2.Add(zatsuHiroi);
                }
            }

            //鉄筋
            List<UdtZatsuHiroi> dataList3 = new List<UdtZatsuHiroi>();
            //通し筋の本数
            int toshiHon = 0;
            // Through-bar count comes from the end-beam setting unless both sides share one floor;
            // a null setting counts as 0 and skips the through bar.
            if (!changedCon)
            {
                toshiHon = this.Sansho.YukaMashiuchiKijun.TOSHI_TAN_HON ?? 0;
            }
            else
            {
                toshiHon = this.Sansho.YukaMashiuchiKijun.TOSHI_CHUKAN_HON ?? 0;
            }

            if (toshiHon > 0)
            {
                UdtZatsuHiroi toshi = new UdtZatsuHiroi();
                toshi.TEKIN_NM = this.Sansho.YukaMashiuchiKijun.TOSHI_NM;
                toshi.TEKIN_KEI_1 = this.Sansho.YukaMashiuchiKijun.TOSHI_KEI;
                toshi.TEKIN_LEN = mashiuchiBaihanin.CON_LEN;

                //材種が未入力だったら径別材種から取得する
                string conKyodo = emptyToNull(mashiuchiBaihanin.CON_KYODO_CD) ?? kaiInfo.SUIHEI_KAI_CON_KYODO_CD;
                // Material lookup uses the first TekinKeiBetsuZaishu row matching both the
                // strength and the diameter. The strength is the pour's code, or the floor level's
                // code when that is empty.
                string zaishu = toshi.TEKIN_ZAI_CD
                    ?? this.Sansho.TekinKeiBetsuZaishu.Where(x => x.CON_KYODO_CD == conKyodo
                                                               && x.KEI == toshi.TEKIN_KEI_1)
                                                      .Select(x => x.ZAI_CD)
                                                      .FirstOrDefault();
                // With a nonzero coefficient, the lap length is stored as a number string rather
                // than a formula. It is computed as (formula result + MRnd20(coefficient/1000)) ×
                // 1000, truncated. For example, 0.4 + 0.1 is stored as "500".
                if (this.Sansho.YukaMashiuchiKijun.TOSHI_TEI_LEN_KEISU != null && (this.Sansho.YukaMashiuchiKijun.TOSHI_TEI_LEN_KEISU != 0 || this.Sansho.YukaMashiuchiKijun.TOSHI_TEI_LEN_KEISU == null))
                {
                    toshi.TEI_LEN_SHIKI =
                                    ((int)((CalTeichakuTsugiteNagasaShiki(this.Sansho.YukaMashiuchiKijun.TOSHI_TEI_LEN_SHIKI, conKyodo, zaishu, toshi.TEKIN_KEI_1)
                                    + CommonUtility.MRnd20((decimal)(this.Sansho.YukaMashiuchiKijun.TOSHI_TEI_LEN_KEISU ?? 0) / 1000))
                                    * 1000))
                                    .ToString();
                }
                else
                {
                    toshi.TEI_LEN_SHIKI = this.Sansho.YukaMashiuchiKijun.TOSHI_TEI_LEN_SHIKI;
                }
                //１つあたりの長さ算出
                decimal tekinLen = CommonUtility.MRnd20((decimal)(toshi.TEKIN_LEN ?? 0) / 1000);
                // The lap length is evaluated again from whichever TEI_LEN_SHIKI was stored.
                // CalTsugiteKasho combines it with the diameter and the bar length (rounded, in
                // thousandths) to count splices.
                decimal tei = CalTeichakuTsugiteNagasaShiki(toshi.TEI_LEN_SHIKI, conKyodo, zaishu, toshi.TEKIN_KEI_1);
                toshi.TGT_KASHO = CalTsugiteKasho(toshi.TEKIN_KEI_1 ?? 0, tekinLen, tei);
                // A zero splice count is stored as null. A nonzero count gets the splice length
                // formula from the settings, defaulting to "L1".
                if (toshi.TGT_KASHO != 0)
                {
                    toshi.TGT_LEN_SHIKI = this.Sansho.YukaMashiuchiKijun.TOSHI_TGT_LEN_SHIKI ?? "L1";
                }
                else
                {
                    toshi.TGT_KASHO = null;
                }

                toshi.HON = toshiHon;
                dataList3.Add(toshi);
            }

            List<ZAI_KEI> uchitugiList = new List<ZAI_KEI>();

            //径種別が0の場合は床の配筋径を使う
            if (this.Sansho.YukaMashiuchiKijun.UCHITSUGI_KEI_TYPE == 0)
            {
                // Diameter type 0 takes up to two upper short-span diameters from the floor, and
                // other types take one fixed diameter. This list's size (0, 1 or 2) later decides
                // whether bar counts are halved.
                if (upperYuka.TANPEN_UWA_CHUO_KEI_1 != null)
                {
                    uchitugiList.Add(new ZAI_KEI() { ZAI_CD = null, KEI = upperYuka.TANPEN_UWA_CHUO_KEI_1 });
                }

                if (upperYuka.TANPEN_UWA_CHUO_KEI_2 != null)
                {
                    uchitugiList.Add(new ZAI_KEI() { ZAI_CD = null, KEI = upperYuka.TANPEN_UWA_CHUO_KEI_2 });
                }
            }
            else
            {
                //固定径
                uchitugiList.Add(new ZAI_KEI() { ZAI_CD = null, KEI = this.Sansho.YukaMashiuchiKijun.UCHITSUGI_KOTEI_KEI });
            }

            // False only on the first pass, so the two diameters can be rounded differently when
            // the count is split.
            bool doubled = false;//２つ目だったらtrue
            foreach (ZAI_KEI tmpHokyo in uchitugiList)
            {
                UdtZatsuHiroi hokyo = new UdtZatsuHiroi();
                hokyo.TEKIN_NM = this.Sansho.YukaMashiuchiKijun.UCHITSUGI_NM;
                hokyo.TEKIN_ZAI_CD = tmpHokyo.ZAI_CD;
                hokyo.TEKIN_KEI_1 = tmpHokyo.KEI;

                int hon = 1;//本数算出用
                int yukaatsuKasanchi = 0;//床厚加算値
                //床厚加算を行うかどうか
                if (this.Sansho.YukaMashiuchiKijun.UCHITSUGI_YUKAATSU_KASAN_FLG == true)
                {
                    // With the flag set, floor thickness (0 when null) is added to each joint
                    // bar's height term.
                    yukaatsuKasanchi = (int)(upperYuka.ATSU ?? 0);
                }
                // Length type 1, or an end beam with the single-calc flag, uses height plus
                // thickness only. Otherwise type 0 wraps the section: width 300, height 120 and
                // thickness 0 give 300+240=540. Type 2 uses height plus thickness with the count
                // doubled. Any other type uses coefficient1 × diameter + coefficient2, for example
                // 40×13+100=620.
                if (this.Sansho.YukaMashiuchiKijun.UCHITSUGI_LEN_TYPE == 1
                    || (changedCon == false && this.Sansho.YukaMashiuchiKijun.UCHITSUGI_TAN_SINGLE_CALC_FLG == true))
                {
                    hokyo.TEKIN_LEN = mashiuchiBaihanin.CON_TAKASA + yukaatsuKasanchi;
                }
                else
                {
                    switch (this.Sansho.YukaMashiuchiKijun.UCHITSUGI_LEN_TYPE)
                    {
                        case 0://枠の長さで割り付ける場合
                            hokyo.TEKIN_LEN = (mashiuchiBaihanin.CON_HABA ?? 0)
                                + ((mashiuchiBaihanin.CON_TAKASA ?? 0) + yukaatsuKasanchi) * 2;
                            break;
                        case 2://有効床幅+αで割り付ける場合
                            hokyo.TEKIN_LEN = (mashiuchiBaihanin.CON_TAKASA ?? 0) + yukaatsuKasanchi;
                            hon = 2;
                            break;
                        default://直接入力
                            hokyo.TEKIN_LEN =
                                (this.Sansho.YukaMashiuchiKijun.UCHITSUGI_LEN_KEISU_1 ?? 0)
                                * (int)(hokyo.TEKIN_KEI_1 ?? 0)
                                + (this.Sansho.YukaMashiuchiKijun.UCHITSUGI_LEN_KEISU_2 ?? 0);
                            break;
                    }
                }

                //長さが0だったら1にする
                if (hokyo.TEKIN_LEN == 0)
                {
                    // A computed length of zero is stored as 1 before the splice and count steps.
                    hokyo.TEKIN_LEN = 1;
                }

                //材種が未入力だったら径別材種から取得する
                string conKyodo = emptyToNull(mashiuchiBaihanin.CON_KYODO_CD) ?? kaiInfo.SUIHEI_KAI_CON_KYODO_CD;
                // Every ZAI_KEI built above has a null ZAI_CD, so the material here always comes
                // from the diameter and strength table.
                string zaishu = hokyo.TEKIN_ZAI_CD
                    ?? this.Sansho.TekinKeiBetsuZaishu.Where(x => x.CON_KYODO_CD == conKyodo
                                                               && x.KEI == hokyo.TEKIN_KEI_1)
                                                      .Select(x => x.ZAI_CD)
                                                      .FirstOrDefault();

                if (this.Sansho.YukaMashiuchiKijun.UCHITSUGI_TEI_LEN_KEISU != null
                    && (this.Sansho.YukaMashiuchiKijun.UCHITSUGI_TEI_LEN_KEISU != 0
                        || this.Sansho.YukaMashiuchiKijun.UCHITSUGI_TEI_LEN_KEISU == null))
                {
                    hokyo.TEI_LEN_SHIKI =
                                    ((int)((CalTeichakuTsugiteNagasaShiki(this.Sansho.YukaMashiuchiKijun.UCHITSUGI_TEI_LEN_SHIKI, conKyodo, zaishu, hokyo.TEKIN_KEI_1)
                                        + CommonUtility.MRnd20((decimal)(this.Sansho.YukaMashiuchiKijun.UCHITSUGI_TEI_LEN_KEISU ?? 0) / 1000))
                                        * 1000))
                                        .ToString();
                }
                else
                {
                    hokyo.TEI_LEN_SHIKI = this.Sansho.YukaMashiuchiKijun.UCHITSUGI_TEI_LEN_SHIKI;
                }
                //１つあたりの長さ算出
                decimal tekinLen = CommonUtility.MRnd20((decimal)(hokyo.TEKIN_LEN ?? 0) / 1000);
                decimal tei = CalTeichakuTsugiteNagasaShiki(hokyo.TEI_LEN_SHIKI, conKyodo, zaishu, hokyo.TEKIN_KEI_1);
                hokyo.TGT_KASHO = CalTsugiteKasho(hokyo.TEKIN_KEI_1 ?? 0, tekinLen, tei);
                if (hokyo.TGT_KASHO != 0)
                {
                    // Joint bars take their splice length formula from the through-bar setting
                    // TOSHI_TGT_LEN_SHIKI, also defaulting to "L1".
                    hokyo.TGT_LEN_SHIKI = this.Sansho.YukaMashiuchiKijun.TOSHI_TGT_LEN_SHIKI ?? "L1";
                }
                else
                {
                    hokyo.TGT_KASHO = null;
                }

                //本数算出のためのピッチ
                decimal yokoPitch = 0;
                // Pitch type 0 uses the floor's upper short-span pitch, and other types use the
                // fixed pitch. A pitch of 0 leaves HON unset, which drops the bar below.
                if (this.Sansho.YukaMashiuchiKijun.UCHITSUGI_HON_TYPE == 0)
                {
                    yokoPitch = upperYuka.TANPEN_UWA_CHUO_PITCH ?? 0;
                }
                else
                {
                    yokoPitch = this.Sansho.YukaMashiuchiKijun.UCHITSUGI_HON_KOTEI_PITCH ?? 0;
                }

                //本数の算出
                if (yokoPitch != 0)
                {
                    // The base count is n = M_Round(length / pitch, 0, 1) + 1. With two diameters,
                    // n/2 is rounded with mode 1 for the first and mode 2 for the second, so the
                    // halves can differ when n is odd. Each result is multiplied by hon, which is
                    // 2 for length type 2.
                    if (uchitugiList.Count == 2)
                    {//径が2つ存在したら半分ずつにする
                        if (doubled)
                        {
                            hokyo.HON = (int)CommonUtility.M_Round((decimal)((int)CommonUtility.M_Round((decimal)(mashiuchiBaihanin.CON_LEN ?? 0) / yokoPitch, 0, 1) + 1) / 2, 0, 2) * hon;
                        }
                        else
                        {
                            hokyo.HON = (int)CommonUtility.M_Round((decimal)((int)CommonUtility.M_Round((decimal)(mashiuchiBaihanin.CON_LEN ?? 0) / yokoPitch, 0, 1) + 1) / 2, 0, 1) * hon;
                        }
                    }
                    else
                    {
                        hokyo.HON = (((int)CommonUtility.M_Round((decimal)(mashiuchiBaihanin.CON_LEN ?? 0) / yokoPitch, 0, 1) + 1)) * hon;
                    }
                }
                //登録
                if (hokyo.HON != null && hokyo.HON != 0)
                {
                    // Only bars with a nonzero count are kept.
                    dataList3.Add(hokyo);
                }

                doubled = true;
            }

            // A fresh list is always created, but it is filled by registZatsu and the record is
            // added to yukaMashiUchiDataList only when some list has entries.
            yukaMashiucih.ZatsuHiroiList = new List<UdtZatsuHiroi>();
            //個数が1以上の場合、雑部材の登録
            if (dataList1.Count > 0 || dataList2.Count > 0 || dataList3.Count > 0)
            {
                // The three lists are passed with 0 and the beam's ID, and the output goes into
                // this record's ZatsuHiroiList.
                registZatsu(dataList1, dataList2, dataList3, 0, hariHiroi.ID, yukaMashiucih.ZatsuHiroiList);
                yukaMashiUchiDataList.Add(yukaMashiucih);
            }
        }
    }
}
