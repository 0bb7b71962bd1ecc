/*
 * Builds quantity-takeoff rows for ground-work formwork in three groups: miscellaneous foundation
 * elements, foundation main or small beams, and slabs. Each builder reads a DBData collection and
 * makes two lists from the same element names. The detail list holds area formulas and goes back
 * to the caller. The total-sheet list is stored in the shared hiroiDic under a category key. The
 * output wrappers put a header row at HYOJI_JUN 0 before the detail rows and, when element rows
 * exist, add a subtotal row. Because jigyoHari writes to hiroiDic, calling outputJigyoHari also
 * registers that beam kind's total-sheet rows.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Microsoft.VisualBasic;

using K_RC_COMMON_LIB.DataObject.UserDataType;
using GARLATIX_COMMON_LIB.Constant;

using K_RC_SERVER.Base;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// RC事業費直接工事費
    /// </summary>
    public partial class P080_001_RCJigyoDokojiKeisan : KRcServiceBase
    {
        #region メソッド

        /// <summary>
        /// Makes one detail row and one total-sheet row per miscellaneous record that has a KIGO, a
        /// KAI_CD_S and both concrete dimensions; index is the first detail HYOJI_JUN and later
        /// rows count up by one. Records missing CON_HABA or CON_LEN produce no rows.
        /// </summary>
        private List<UdtDokojiHiroi> jigyoKiso_zatsu(int index)
        {
            List<UdtDokojiHiroi> kisoHariIchiji = new List<UdtDokojiHiroi>();
            List<UdtDokojiHiroi> kisoHariIchijiSougakuYou = new List<UdtDokojiHiroi>();
            string hiroiWSW;
            string hiroiWSWKA;
            decimal keisanHaba = 0;
            int zatsuHyoujiSeq = index;
            //雑での配筋間隔の幅を取得
            keisanHaba = (DBData.JigyoKijun.Where(x => x.BUI_CD == (int)RcDBValueConstant.BUI_CD.F).Select(x => x.DEHABA).DefaultIfEmpty(0).First()).Value;
            // DEHABA of the first JigyoKijun row with BUI_CD F, or 0 when there is none, is
            // converted from millimetres to metres and doubled so it widens both sides of a
            // dimension; 100 gives 0.2.
            keisanHaba = (keisanHaba / 1000.0M) * 2;

            foreach (UdtDokojiJigyoZatsuHiroi kari in DBData.JigyoZatsuHiroi)
            {
                string yoso_nm = string.Empty;     //要素名
                // Only an exact empty string is rejected here; this check does not test for null.
                if (string.Empty != kari.KIGO
                    && string.Empty != kari.KAI_CD_S) // 符号、開始開がNullのものは除かれている。
                {
                    if (kari.CON_HABA != null && kari.CON_LEN != null)
                    {                   
                        //取引先名と符号からの要素名作成
                        yoso_nm = WS4 + (kari.TORI_NM ?? "").PadRight(20) + "F" + kari.KIGO;
                       
                        // The shorter side goes to hiroiWSW and the longer to hiroiWSWKA, each in
                        // metres plus keisanHaba; CON_HABA 1500, CON_LEN 2000 and keisanHaba 0.2
                        // give 1.7 and 2.2 before stFORMAT_KEISAN is applied.
                        if (kari.CON_HABA >= kari.CON_LEN)
                        {
                            hiroiWSW = ((kari.CON_LEN / 1000.0M).Value + keisanHaba).ToString(stFORMAT_KEISAN);
                            hiroiWSWKA = ((kari.CON_HABA / 1000.0M).Value + keisanHaba).ToString(stFORMAT_KEISAN);
                        }
                        else
                        {
                            hiroiWSW = ((kari.CON_HABA / 1000.0M).Value + keisanHaba).ToString(stFORMAT_KEISAN);
                            hiroiWSWKA = ((kari.CON_LEN / 1000.0M).Value + keisanHaba).ToString(stFORMAT_KEISAN);
                        }
                        //演算式作成
                        string yoso_shiki = string.Empty;
                        // Multipliers are added only when they differ from 1, so a single element
                        // keeps the bare width-times-length formula.
                        if (kari.CON_KASHO != null && kari.CON_KASHO != 1) // 1以外の場合
                        {
                            yoso_shiki = "*" + "" + kari.CON_KASHO.ToString();
                        }
                        if (kari.TORI_BAISU != null && kari.TORI_BAISU != 1) // 1以外の場合
                        {
                            yoso_shiki = yoso_shiki + "*" + kari.TORI_BAISU.ToString();
                        }

                        // 終了開の入力かつ、終了開は開始開より大きくなくてはならない
                        if (kari.KAI_CD_E != string.Empty && kari.KAI_CD_E != null)
                        {
                            // Counts levels from start to end inclusive by sequence number; start
                            // seq 2 and end seq 4 give 3 and append "*3", while a single level
                            // gives 1 and appends nothing.
                            int kaisuu = getKaiSEQ(kari.KAI_CD_E) - getKaiSEQ(kari.KAI_CD_S) + 1;
                            if (kaisuu >= 2) // 区間数料倍以上か可
                            {
                                yoso_shiki = yoso_shiki + "*" + kaisuu.ToString();
                            }
                        }

                        // The detail formula is an area, for example 1.7*2.2*3 for three places.
                        string calc_shiki = hiroiWSW + "*" + hiroiWSWKA + yoso_shiki;
                        UdtDokojiHiroi udtKisoHariIchiji = new UdtDokojiHiroi
                        {
                            DOKOJI_KEY = null,
                            HYOJI_JUN = zatsuHyoujiSeq++,
                            NM = yoso_nm,
                            CALC_SHIKI = calc_shiki,
                            TOTAL_SHIJI_S = null,
                            TOTAL_SHIJI_E = null,
                            MEMORY_KIGO = null,
                            ZOKUSEI = null,
                            CALC_KEKA = null,
                            ROW_TOTAL = null,
                            TANI_NM = null,
                            BUI_CD = null,
                            KAMOKU_CD = null,
                            KAIPAGE_SHIJI = null,
                            SHITA_KEISEN_FLG = false,
                        };
                        kisoHariIchiji.Add(udtKisoHariIchiji);


                        // 総額表用は配筋方法の(2倍してかっこなし)で行う
                        string yoso_syougakusyou_shiki = "(" + hiroiWSW + "+" + hiroiWSWKA + ")" + "*2" + yoso_shiki;
                        // The same sides and multipliers form a perimeter here, for example
                        // (1.7+2.2)*2*3.
                        UdtDokojiHiroi syougakuSyougakuYo = new UdtDokojiHiroi
                        {
                            DOKOJI_KEY = null,
                            HYOJI_JUN = getMaxKey(kisoHariIchijiSougakuYou) + 1,
                            NM = yoso_nm,
                            CALC_SHIKI = yoso_syougakusyou_shiki,
                            TOTAL_SHIJI_S = null,
                            TOTAL_SHIJI_E = null,
                            MEMORY_KIGO = null,
                            ZOKUSEI = null,
                            CALC_KEKA = null,
                            ROW_TOTAL = null,
                            TANI_NM = null,
                            BUI_CD = null,
                            KAMOKU_CD = null,
                            KAIPAGE_SHIJI = null,
                            SHITA_KEISEN_FLG = false,
                        };

                        // The first total-sheet row is forced to HYOJI_JUN 0 whatever getMaxKey
                        // returns for an empty list; later rows take getMaxKey plus one.
                        if (kisoHariIchijiSougakuYou.Count() == 0)
                        {
                            syougakuSyougakuYo.HYOJI_JUN = 0;
                        }

                        kisoHariIchijiSougakuYou.Add(syougakuSyougakuYo);
                    }
                }
            }
            // The list is registered only when it has rows, unlike jigyoHari, which registers its
            // list even when it is empty.
            if (kisoHariIchijiSougakuYou.Count > 0)
            {
                hiroiDic.Add(RCjigyo.地業型枠基礎_雑, kisoHariIchijiSougakuYou);  
            }
            return kisoHariIchiji;
        }
        /// <summary>
        /// Wraps the rows from jigyoHari in a block: a header named for main or small beams, the
        /// element rows, then a subtotal in square metres.
        /// </summary>
        private List<UdtDokojiHiroi> outputJigyoHari(HariBui hariBui)
        {
            string temp_nm = string.Empty;

            if (HariBui.Daibari == hariBui)
            {
                temp_nm = "  基礎大梁";
            }
            else
            {
                temp_nm = "  基礎小梁";
            }

            // 構造名を設定 
            List<UdtDokojiHiroi> temp = new List<UdtDokojiHiroi>();
            UdtDokojiHiroi umData = new UdtDokojiHiroi
            {
                DOKOJI_KEY = null,
                HYOJI_JUN = 0,
                NM = temp_nm,
                CALC_SHIKI = null,
                TOTAL_SHIJI_S = null,
                TOTAL_SHIJI_E = null,
                MEMORY_KIGO = null,
                ZOKUSEI = null,
                CALC_KEKA = null,
                ROW_TOTAL = null,
                TANI_NM = null,
                BUI_CD = null,
                KAMOKU_CD = null,
                KAIPAGE_SHIJI = null,
                SHITA_KEISEN_FLG = false,
            };
            temp.Add(umData);
            // This call also stores the beam kind's total-sheet rows in hiroiDic.
            temp.AddRange(jigyoHari(hariBui));

            // A count of 2 or more means at least one element row follows the header; a header
            // alone gets no subtotal.
            if (temp.Count() >= 2)// 構造名＋どれか大梁要素があるとき
            {
                if (HariBui.Daibari == hariBui)
                {
                    // Both keys are read before the row is added, so the subtotal does not cover
                    // itself; if getMinKey and getMaxKey return the lowest and highest HYOJI_JUN,
                    // a header at 0 with rows 1 to 3 gives a subtotal at 4 covering 1 to 3.
                    UdtDokojiHiroi umdata1 = new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = getMaxKey(temp) + 1, // 最大のSEQ+１
                        NM = null,
                        CALC_SHIKI = null,
                        TOTAL_SHIJI_S = (getMinKey(temp) + 1), // 構造名の最小SEQ+１
                        TOTAL_SHIJI_E = getMaxKey(temp), // 大梁要素の最大SEQ
                        MEMORY_KIGO = stEQUAL_B,
                        ZOKUSEI = null,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = "㎡",
                        BUI_CD = null,
                        KAMOKU_CD = null,
                        KAIPAGE_SHIJI = null,
                        SHITA_KEISEN_FLG = false,
                    };
                    temp.Add(umdata1);
                }
                else
                {
                    // Small beams use stEQUAL_C instead of stEQUAL_B; the rest matches the
                    // main-beam subtotal.
                    UdtDokojiHiroi umdata1 = new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = getMaxKey(temp) + 1, // 最大のSEQ+１
                        NM = null,
                        CALC_SHIKI = null,
                        TOTAL_SHIJI_S = (getMinKey(temp) + 1), // 構造名の最小SEQ+１
                        TOTAL_SHIJI_E = getMaxKey(temp), // 大梁要素の最大SEQ
                        MEMORY_KIGO = stEQUAL_C,
                        ZOKUSEI = null,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = "㎡",
                        BUI_CD = null,
                        KAMOKU_CD = null,
                        KAIPAGE_SHIJI = null,
                        SHITA_KEISEN_FLG = false,
                    };
                    temp.Add(umdata1);
                }
            }
            return temp;
        }

        /// <summary>
        /// Selects the records for one beam kind and makes a detail row and a total-sheet row for
        /// each from the two formulas that jigyoHariKeisan returns.
        /// </summary>
        private IEnumerable<UdtDokojiHiroi> jigyoHari(HariBui hariBui)
        {
            //第二基礎梁配列
            string kisoHariKigo = string.Empty;
            string hariKigo = string.Empty;
            List<UdtDokojiHiroi> huei_HeikinKagenCho = new List<UdtDokojiHiroi>();
            List<UdtDokojiHiroi> huei_HeikinKagenChoSougakuYou = new List<UdtDokojiHiroi>();
            Tuple<string, string> shiki = null;
            int kisoHariHeikinKagenSu = 0;

            // Main beams read the FG setting and use the codes FG and G; small beams read FB and
            // use FB and B.
            if (HariBui.Daibari == hariBui)
            {
                kisoHariHeikinKagenSu = (DBData.JigyoKijun.Where(x => x.BUI_CD == (int)RcDBValueConstant.BUI_CD.FG).Select(x => x.DEHABA).DefaultIfEmpty(0).First()).Value;
                kisoHariKigo = RcDBValueConstant.BUI_CD.FG.ToString();
                hariKigo = RcDBValueConstant.BUI_CD.G.ToString();
            }
            else
            {
                kisoHariHeikinKagenSu = (DBData.JigyoKijun.Where(x => x.BUI_CD == (int)RcDBValueConstant.BUI_CD.FB).Select(x => x.DEHABA).DefaultIfEmpty(0).First()).Value;
                kisoHariKigo = RcDBValueConstant.BUI_CD.FB.ToString();
                hariKigo = RcDBValueConstant.BUI_CD.B.ToString();
            }

            // Detail rows start at 1 so they follow the header row at 0 that outputJigyoHari adds.
            int hyoujiSeq = 1;

            //対象の符号始め終わりの配列を作ってそこに対して配筋方法出しをする。
            var kijyunTiniDaibariSiteiFlg = DBData.DokojiOption.First().KISO_KAI_G_B_CALC_FLG;
            // Takes records whose BUI_MOJI equals the foundation beam code, which is compared
            // without trimming. When the flag on the first DokojiOption row is true, it also takes
            // records that start at level F and whose trimmed BUI_MOJI is G or B.
            var yosoCollection = DBData.JigyoHariHiroi.Where(x => x.BUI_MOJI == kisoHariKigo
                || (kijyunTiniDaibariSiteiFlg == true && x.KAI_CD_S == "F" && (x.BUI_MOJI ?? string.Empty).Trim() == hariKigo))
                .Select(x => x).ToArray();

            // 取得した大梁要素を1つずつ確認していく
            foreach (UdtDokojiJigyoHariHiroi item in yosoCollection)
            {
                var kaiSeq = getKaiSEQ(item.KAI_CD_S);
                string yoso_nm = WS4 + (item.TORI_NM ?? "").PadRight(20) + item.BUI_MOJI + item.KIGO;
                // Item1 becomes the detail formula and Item2 the total-sheet formula; both are
                // built from the record, the DEHABA value and the start level's sequence number.
                shiki = jigyoHariKeisan(hariBui, item, kisoHariHeikinKagenSu, kaiSeq);
                UdtDokojiHiroi umdata = new UdtDokojiHiroi();
                umdata.HYOJI_JUN = hyoujiSeq++;
                umdata.NM = yoso_nm;
                umdata.CALC_SHIKI = shiki.Item1;
                umdata.SHITA_KEISEN_FLG = false;
                huei_HeikinKagenCho.Add(umdata);

                UdtDokojiHiroi umdataSougakuYou = new UdtDokojiHiroi();
                umdataSougakuYou.HYOJI_JUN = getMaxKey(huei_HeikinKagenChoSougakuYou) + 1; // 総額表用SEQ
                umdataSougakuYou.NM = yoso_nm;
                umdataSougakuYou.CALC_SHIKI = shiki.Item2;
                umdataSougakuYou.SHITA_KEISEN_FLG = false;

                // As in jigyoKiso_zatsu, the first total-sheet row gets 0 and each later one
                // getMaxKey plus one.
                if (huei_HeikinKagenChoSougakuYou.Count() == 0)//初回出力時のみ、1から始めさせる
                {
                    umdataSougakuYou.HYOJI_JUN = 0;
                }
                huei_HeikinKagenChoSougakuYou.Add(umdataSougakuYou);
            }

            // Each beam kind has its own hiroiDic key, so main-beam and small-beam totals stay
            // separate.
            if (HariBui.Daibari == hariBui)
            {
                hiroiDic.Add(RCjigyo.地業型枠大梁, huei_HeikinKagenChoSougakuYou);  
            }
            else
            {
                hiroiDic.Add(RCjigyo.地業型枠小梁, huei_HeikinKagenChoSougakuYou);  
            }
            // 基礎大梁要素群を返す
            return huei_HeikinKagenCho;
        }
        /// <summary>
        /// Builds the slab block like outputJigyoHari: a header named 礎版 at 0, the rows from
        /// JigyoSoban, then a subtotal labelled with stEQUAL_D.
        /// </summary>
        private List<UdtDokojiHiroi> outputJigyoSoban()
        {
            // 構造名を設定 
            List<UdtDokojiHiroi> temp = new List<UdtDokojiHiroi>();
            UdtDokojiHiroi umData = new UdtDokojiHiroi
            {
                HYOJI_JUN = 0, NM = "  礎版", SHITA_KEISEN_FLG = false
            }; 
            temp.Add(umData);
            temp.AddRange(JigyoSoban());

            // Like the beam block, this checks for at least 2 rows,
            // so a subtotal is made whenever there is at least one slab row.
            if (temp.Count() >= 2)// 構造名＋どれか大梁要素があるとき
            {
                // Keys are read before this row is added, so the range runs from one above the
                // header to the last slab row.
                UdtDokojiHiroi umdata1 = new UdtDokojiHiroi
                {
                    HYOJI_JUN = getMaxKey(temp) + 1, // 最大のSEQ+１
                    NM = null, CALC_SHIKI = null, CALC_KEKA = null, TANI_NM = "㎡",
                    TOTAL_SHIJI_S = (getMinKey(temp) + 1), // 構造名の最小SEQ+１
                    TOTAL_SHIJI_E = getMaxKey(temp), // 大梁要素の最大SEQ
                    MEMORY_KIGO = stEQUAL_D,
                    SHITA_KEISEN_FLG = false
                };
                temp.Add(umdata1);
            }

            return temp;
        }

        #endregion
    }
}
