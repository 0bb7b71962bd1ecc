/*
 * Builds text calculation expressions for excavation quantities of foundations, beams and floors,
 * each as factors joined with "*", "+" and "-". The expressions are built from table rows in
 * DBData and the dimensions on each quantity item. Every method first divides the DE increment by
 * 1000, then widens each width by that increment once per side that gets it. When no table row
 * matches, the foundation and beam methods return stERROR in place of an expression. The methods
 * share no mutable state; they only read DBData and use getKaiSEQ to match rows.
 */
namespace K_RC_SERVER.Calc
{
    using K_RC_COMMON_LIB.DataObject.DObject;
    using K_RC_COMMON_LIB.DataObject.UserDataType;
    using K_RC_COMMON_LIB.Utility;
    using K_RC_SERVER.Base;
    using System;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.Web;
    using System.Xml.Linq;

    public partial class P080_001_RCJigyoDokojiKeisan : KRcServiceBase
    {
        /// <summary>
        /// 事業土工一覧
        /// </summary>
        /// <param name="item"></param>
        /// <param name="dehaba">DEボタン押された時の増値</param>
        /// <returns></returns>
        private Tuple<string, string> jigyoKisoKeisan(UdtDokojiJigyoKisoHiroi item, decimal dehaba)
        {
            // Brings the increment to the scale of the *_METER table values and the other
            // dimensions divided by 1000, e.g. 100 becomes 0.1.
            dehaba = dehaba / 1000.0m;
            //独立基礎リスト
            var dokuritsuKisoListArray = DBData.DokuritsuKisoListSakuin;
            //連続基礎リスト
            var renzokuKisoListArray = DBData.RenzokuKisoListSakuin;

            //独立基礎リスト検索結果
            UdtDokuritsuKisoListIndex tempItem = new UdtDokuritsuKisoListIndex();
            //連続基礎リスト検索結果
            UdtRenzokuKisoListIndex tempItem2 = new UdtRenzokuKisoListIndex();

            //単体幅1計算(DE+)
            string tanpenHaba1KeisanDE = string.Empty;
            //単体幅2計算(DE+)
            string tanpenHaba2KeisanDE = string.Empty;

            //計算対象の面積
            string targetMenseki1 = string.Empty;
            //計算対象の面積
            string targetMenseki2 = string.Empty;

            //1.単体リストの断面図より取得フラグ
            bool flag_tanpenRist = false;
            //計算に使用する形状区分
            string keizyo_kbn = string.Empty;
            //1.単体リストの断面図より取得(検索結果)
            decimal tanpenHaba1_keisan = 0;
            //1.単体リストの断面図より取得(検索結果)
            decimal tanpenHaba2_keisan = 0;
            //1.単体リストの断面図より取得(検索結果)
            decimal tyouhenHaba1_keisan = 0;
            //1.単体リストの断面図より取得(検索結果)
            decimal tyouhenHaba2_keisan = 0;

            // The independent foundation list is searched first, and the first row with the same
            // KAI_SEQ and KIGO wins.
            tempItem = dokuritsuKisoListArray
                //単体リスト - 条件[ 改コードの改SEQ = 数量.改SEQ AND 単体リスト.記号 = 数量.記号 ]
                .Where(x => x.KAI_SEQ == getKaiSEQ(item.KAI_CD) && x.KIGO == item.KIGO)
                .FirstOrDefault();

            if (tempItem == null) //検索結果なし
            {
                // The continuous foundation list is searched only when the independent list has no
                // match.
                tempItem2 = renzokuKisoListArray
                           //連続リスト - 条件[ 改コードの改SEQ = 数量.改SEQ AND 単体リスト.記号 = 数量.記号 ]
                           .Where(x => x.KAI_SEQ == getKaiSEQ(item.KAI_CD) && x.KIGO == item.KIGO)
                           .FirstOrDefault();
                if (tempItem2 != null)
                {
                    //1.単体リストの断面図より取得フラグ
                    flag_tanpenRist = true;

                    //計算に使用する形状区分は検索結果の形状区分
                    keizyo_kbn = tempItem2.KEIJO_KBN;
                    // A continuous match leaves both long-side widths at 0. For shapes B to F this
                    // makes width 1 equal to 0, and width 2 equal to the increment times two. A
                    // null width here throws on Value.
                    tanpenHaba1_keisan = tempItem2.DANMEN_TANPEN_1_METER.Value;
                    tanpenHaba2_keisan = tempItem2.DANMEN_TANPEN_2_METER.Value;
                }
            }
            else //検索結果はあり
            {
                //1.単体リストの断面図より取得フラグ
                flag_tanpenRist = true;

                //計算に使用する形状区分は検索結果の形状区分
                keizyo_kbn = tempItem.KEIJO_KBN;
                // A null dimension throws on Value.
                tanpenHaba1_keisan = tempItem.DANMEN_TANPEN_1_METER.Value;
                tanpenHaba2_keisan = tempItem.DANMEN_TANPEN_2_METER.Value;
                tyouhenHaba1_keisan = tempItem.DANMEN_CHOHEN_1_METER.Value;
                tyouhenHaba2_keisan = tempItem.DANMEN_CHOHEN_2_METER.Value;
            }

            //1.単体リストの断面図より取得 = False
            if (!flag_tanpenRist)
                return Tuple.Create(stERROR, stERROR);

            //土工計算
            //□単体幅１の計算
            decimal ouenDan = 0;
            decimal keisan = 0;
            // Width 1 depends on the shape code. " " and G to J use short width 1, and A uses half
            // of it. B to F take the full rectangle of short width 1 by long width 1, adjust it by
            // a shape-specific part, and divide by long width 1 to get an equivalent width rounded
            // to 2 decimals. Unknown codes give 0.
            switch (keizyo_kbn)
            {
                case " ":
                    ouenDan = tanpenHaba1_keisan + dehaba * 2;
                    break;
                case "A":
                    ouenDan = (tanpenHaba1_keisan / 2) + dehaba * 2;
                    break;
                case "B":

                    // Guards the division by long width 1; a zero long width makes width 1 equal
                    // to 0 instead of throwing.
                    if (tyouhenHaba1_keisan != 0)
                    {
                        // Example: short widths 1.2 and 0.4, long widths 2.0 and 1.0, increment
                        // 0.1 give (2.4 - 0.2) / 2.0 = 1.1, then 1.1 + 0.2 = 1.3.
                        keisan = ((tanpenHaba1_keisan * tyouhenHaba1_keisan) - ((tanpenHaba2_keisan / 2) * tyouhenHaba2_keisan)) / tyouhenHaba1_keisan;
                        ouenDan = keisan + dehaba * 2;
                        ouenDan = Math.Round(ouenDan, 2, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        ouenDan = 0;
                    }
                    break;
                case "C":
                    if (tyouhenHaba1_keisan != 0)
                    {
                        // Removes half of short width 2 times the difference of the long widths
                        // before dividing.
                        keisan = ((tanpenHaba1_keisan * tyouhenHaba1_keisan) - ((tanpenHaba2_keisan) * (tyouhenHaba1_keisan - tyouhenHaba2_keisan) / 2)) / tyouhenHaba1_keisan;
                        ouenDan = keisan + dehaba * 2;
                        ouenDan = Math.Round(ouenDan, 2, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        ouenDan = 0;
                    }
                    break;
                case "D":
                    if (tyouhenHaba1_keisan != 0)
                    {
                        // Adds the cross products of the two widths and subtracts half of the
                        // opposite cross products before dividing.
                        keisan = ((tanpenHaba1_keisan * tyouhenHaba1_keisan + tanpenHaba2_keisan * tyouhenHaba2_keisan) - (tanpenHaba1_keisan * tyouhenHaba2_keisan + tanpenHaba2_keisan * tyouhenHaba1_keisan) / 2) / tyouhenHaba1_keisan;
                        ouenDan = keisan + dehaba * 2;
                        ouenDan = Math.Round(ouenDan, 2, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        ouenDan = 0;
                    }
                    break;
                case "E":
                    if (tyouhenHaba1_keisan != 0)
                    {
                        // Averages the two long widths scaled by short width 1 (halved) over long
                        // width 1.
                        keisan = (tanpenHaba1_keisan / 2) * (tyouhenHaba1_keisan + tyouhenHaba2_keisan) / tyouhenHaba1_keisan;
                        ouenDan = keisan + dehaba * 2;
                        ouenDan = Math.Round(ouenDan, 2, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        ouenDan = 0;
                    }
                    break;
                case "F":
                    if (tyouhenHaba1_keisan != 0)
                    {
                        // Removes the triangle formed by the differences of both width pairs.
                        keisan = ((tanpenHaba1_keisan * tyouhenHaba1_keisan) - ((tanpenHaba1_keisan - tanpenHaba2_keisan) * (tyouhenHaba1_keisan - tyouhenHaba2_keisan) / 2)) / tyouhenHaba1_keisan;
                        ouenDan = keisan + dehaba * 2;
                        ouenDan = Math.Round(ouenDan, 2, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        ouenDan = 0;
                    }
                    break;
                case "G":
                case "H":
                case "I":
                case "J":
                    ouenDan = tanpenHaba1_keisan + dehaba * 2;
                    break;
                // An unknown shape code, including the empty string left when nothing matched,
                // yields width 0.
                default:
                    ouenDan = 0;
                    break;
            }
            targetMenseki1 = ouenDan.ToString(stFORMAT_KEISAN);

            //□単体幅２の計算
            decimal keisan2 = 0;
            decimal keisanHIDARI = 0;
            decimal keisanMIGI = 0;
            // Width 2 is long width 1 plus the increment on both sides for " " to F. For G to J it
            // is computed from the item's SHIN_SUNPO less an adjustment at each end. There is no
            // default, so other codes keep 0.
            switch (keizyo_kbn)
            {
                case " ":
                case "A":
                case "B":
                case "C":
                case "D":
                case "E":
                case "F":
                    keisan2 = tyouhenHaba1_keisan + dehaba * 2;
                    break;
                case "G":
                case "H":
                case "I":
                case "J":
                    if (item.SHIN_SUNPO != null)
                    {
                        UdtRenzokuKisoListIndex ueHaba = new UdtRenzokuKisoListIndex();
                        // The neighbouring continuous foundation is looked up only for end codes C
                        // and D, by HIDARI_KIGO.
                        if (item.HIDARI_KBN == "C" || item.HIDARI_KBN == "D")
                        {
                            ueHaba = renzokuKisoListArray.Where(x => x.KAI_SEQ == getKaiSEQ(item.KAI_CD) && x.KIGO == item.HIDARI_KIGO).FirstOrDefault();
                        }
                        switch (item.HIDARI_KBN)
                        {
                            case "C":
                            case "D":
                                // Half the neighbour's short width 1 is removed at this end; a
                                // missing row or width gives 0.
                                keisanHIDARI = ueHaba != null ? (ueHaba.DANMEN_TANPEN_1_METER ?? 0) / 2 : 0;
                                break;
                            case "E":
                                keisanHIDARI = 0;
                                break;
                            case "F":
                                // Stored negative, so the subtraction at the total adds the end
                                // dimension plus one increment.
                                keisanHIDARI = item.HIDARI_SUNPO != null ? -((item.HIDARI_SUNPO / 1000.0m ?? 0) + dehaba) : 0;
                                break;
                            default:
                                keisanHIDARI = 0;
                                break;
                        }
                        if (item.MIGI_KBN == "C" || item.MIGI_KBN == "D")
                        {
                            // Reuses ueHaba for the right end, looked up by MIGI_KIGO.
                            ueHaba = renzokuKisoListArray.Where(x => x.KAI_SEQ == getKaiSEQ(item.KAI_CD) && x.KIGO == item.MIGI_KIGO).FirstOrDefault();
                        }
                        switch (item.MIGI_KBN)
                        {
                            case "C":
                            case "D":
                                keisanMIGI = ueHaba != null ? (ueHaba.DANMEN_TANPEN_1_METER ?? 0) / 2 : 0;
                                break;
                            case "E":
                                keisanMIGI = 0;
                                break;
                            case "F":
                                keisanMIGI = item.MIGI_SUNPO != null ? -((item.MIGI_SUNPO / 1000.0m ?? 0) + dehaba) : 0;
                                break;
                            default:
                                keisanMIGI = 0;
                                break;
                        }
                        // Example: SHIN_SUNPO 5000, left C with a neighbour short width of 0.6,
                        // and right F with MIGI_SUNPO 500 and increment 0.1 give 5.0 - 0.3 -
                        // (-0.6) = 5.3.
                        keisan2 = (item.SHIN_SUNPO / 1000.0m ?? 0) - keisanHIDARI - keisanMIGI;
                    }
                    else
                    {
                        keisan2 = 0;
                    }
                    break;
            }
            targetMenseki2 = keisan2.ToString(stFORMAT_KEISAN);

            //変数に保存(1)
            string tanpenHaba1KeisanDE_temp = "";

            // A null, 0 or 1 count is treated as a single unit and left out of the expression.
            if (item.DAISU == null || item.DAISU == 1 || item.DAISU == 0) //数量の台数が1以下（NULL可）
            {
                // The first returned expression is width 1 times width 2, as already formatted.
                tanpenHaba1KeisanDE_temp = targetMenseki1.ToString() + "*" + targetMenseki2.ToString();
            }
            else
            {
                tanpenHaba1KeisanDE_temp = targetMenseki1.ToString() + "*" + targetMenseki2.ToString() + "*" + item.DAISU.ToString();
            }

            //変数に保存(2)
            string d_tanpenHaba1KeisanDE_temp = "";
            // The second returned expression is a perimeter-style formula built from the same two
            // widths.
            switch (keizyo_kbn)
            {
                case " ":
                case "A":
                case "B":
                case "C":
                case "D":
                case "E":
                case "F":
                    // Parses the formatted widths again and formats them with the result format,
                    // then doubles their sum.
                    d_tanpenHaba1KeisanDE_temp = "(" + decimal.Parse(targetMenseki1).ToString(stFORMAT_KEISAN_RESULT) + "+" + decimal.Parse(targetMenseki2).ToString(stFORMAT_KEISAN_RESULT) + ")*2";

                    //数量の台数が1以下（NULL可）の場合、台数は乗算しない
                    if (item.DAISU != null && item.DAISU != 1 && item.DAISU != 0)
                    {
                        //台数は乗算する
                        d_tanpenHaba1KeisanDE_temp = d_tanpenHaba1KeisanDE_temp + "*" + item.DAISU;
                    }
                    break;
                case "G":
                case "H":
                case "I":
                case "J":
                    // num counts the ends coded F, from 0 to 2. Width 1 is added once for each
                    // such end.
                    int num = 0;
                    switch (item.HIDARI_KBN)
                    {
                        case "F":
                            num = 1;
                            break;
                        default:
                            num = 0;
                            break;
                    }
                    switch (item.MIGI_KBN)
                    {
                        case "F":
                            num = num + 1;
                            break;
                    }
                    if (num == 0)
                    {
                        d_tanpenHaba1KeisanDE_temp = decimal.Parse(targetMenseki2).ToString(stFORMAT_KEISAN_RESULT);
                        d_tanpenHaba1KeisanDE_temp = d_tanpenHaba1KeisanDE_temp + "*2";
                    }
                    else
                    {
                        // Example: width 2 of 5.3, width 1 of 0.8 and both ends F give
                        // "(5.3*2)+(0.8*2)".
                        d_tanpenHaba1KeisanDE_temp = "(" + decimal.Parse(targetMenseki2).ToString(stFORMAT_KEISAN_RESULT) + "*2)+(" + decimal.Parse(targetMenseki1).ToString(stFORMAT_KEISAN_RESULT) + "*" + num + ")";
                    }
                    // Applies the same rule as above: the count is appended only when it is not
                    // null, 0 or 1.
                    if (item.DAISU != null && item.DAISU != 1)
                    {
                        if (item.DAISU != 0)
                        {
                            d_tanpenHaba1KeisanDE_temp = d_tanpenHaba1KeisanDE_temp + "*" + item.DAISU;
                        }
                    }
                    break;
                default:
                    // The first expression is still returned normally even when this one is
                    // stERROR.
                    d_tanpenHaba1KeisanDE_temp = stERROR;
                    break;
            }
            tanpenHaba1KeisanDE = tanpenHaba1KeisanDE_temp;
            tanpenHaba2KeisanDE = d_tanpenHaba1KeisanDE_temp;
            return Tuple.Create(tanpenHaba1KeisanDE, tanpenHaba2KeisanDE);
        }
        /// <summary>
        /// Builds the beam excavation expressions. The first string is the DE-widened beam width
        /// times the adjusted beam length, times the multiplier. The second is the length doubled
        /// plus the widened width once for each F end. The rule matches by the given kaiseq rather
        /// than by a code looked up from the item.
        /// </summary>
        private Tuple<string, string> jigyoHariKeisan(HariBui hariBui, UdtDokojiJigyoHariHiroi item, decimal dehaba, int? kaiseq)
        {
            dehaba = dehaba / 1000.0m;
            string keisanShiki = string.Empty;
            string DE0 = string.Empty;
            string DE1 = string.Empty;
            string DE2 = string.Empty;
            string HidariKeisan = string.Empty;
            string MigiKeisan = string.Empty;
            int m_MaeHabiki = 0;
            string serrou = string.Empty;

            // The row must match the level sequence, KIGO and the part code derived from BUI_MOJI.
            UdtHariListIndex TempItem = DBData.HariListSakuin.Where(x => x.KAI_SEQ == kaiseq && x.KIGO == item.KIGO && x.BUI_CD == CommonUtility.GetBuiCD(item.BUI_MOJI)).FirstOrDefault();

            decimal? haba = item.HARI_CHO / 1000.0m;
            // A null end dimension becomes 0 but is used only for end codes D and E.
            decimal HidariI = item.HIDARI_I / 1000.0m ?? 0;
            decimal MigiI = item.MIGI_I / 1000.0m ?? 0;

            // Without a row, a beam width or a beam length, both results are stERROR.
            if (TempItem != null && TempItem.HARI_HABA_METER != null && haba != null)
            {
                // m_MaeHabiki counts the ends coded F, from 0 to 2.
                if (item.HIDARI_KBN == "F")
                {
                    m_MaeHabiki = 1;
                }
                else
                {
                    m_MaeHabiki = 0;
                }
                if (item.MIGI_KBN == "F")
                {
                    m_MaeHabiki++;
                }
                // DE0 is the widened width, DE1 is that width times the F-end count, and DE2 is
                // the length plus one increment per F end.
                DE0 = (TempItem.HARI_HABA_METER.Value + (dehaba * 2)).ToString(stFORMAT_KEISAN);
                DE1 = ((TempItem.HARI_HABA_METER.Value + (dehaba * 2)) * m_MaeHabiki).ToString(stFORMAT_KEISAN);
                DE2 = ((haba + dehaba * m_MaeHabiki) ?? 0).ToString(stFORMAT_KEISAN_RESULT);

                // Null counts act as 1. The multiplier text is added only when the product exceeds
                // 1.
                int get_bai_data = Convert.ToInt32((item.TORI_BAISU ?? 1) * (item.HARI_SU ?? 1));
                if (get_bai_data <= 1)
                {
                    serrou = string.Empty;
                }
                else
                {
                    serrou = "*" + ((item.TORI_BAISU ?? 1) * (item.HARI_SU ?? 1));
                }

                // End codes D and E subtract that end's dimension from the length inside the
                // expression.
                if (item.HIDARI_KBN == "D" || item.HIDARI_KBN == "E")
                {
                    HidariKeisan = "-" + HidariI.ToString(stFORMAT_KEISAN_RESULT);
                }
                else
                {
                    HidariKeisan = string.Empty;
                }

                if (item.MIGI_KBN == "D" || item.MIGI_KBN == "E")
                {
                    MigiKeisan = "-" + MigiI.ToString(stFORMAT_KEISAN_RESULT);
                }
                else
                {
                    MigiKeisan = string.Empty;
                }
                // Parentheses keep the subtraction grouped before it is multiplied.
                if ((HidariKeisan != string.Empty) || (MigiKeisan != string.Empty))
                {
                    DE2 = DE2 + HidariKeisan + MigiKeisan;
                    DE2 = "(" + DE2 + ")";
                }
                // Example: width 0.5, increment 0.1, length 6000, left F, right E with 300, and
                // counts 2 and 3 give 0.7*(6.1-0.3)*6, digits as set by the format constants.
                DE0 = DE0 + "*" + DE2 + serrou;

                // When DE1 formats to the stFORMAT_SUTE_CON text, the width term is left out of
                // the formula.
                if (DE1 == stFORMAT_SUTE_CON)
                {
                    keisanShiki = DE2 + "*2" + serrou;
                }
                else
                {
                    // Continuing the example, this gives (6.1-0.3)*2*6+0.7*6.
                    keisanShiki = DE2 + "*2" + serrou + "+" + DE1 + serrou;
                }
            }
            else
            {
                DE0 = stERROR;
                keisanShiki = stERROR;
            }
            return Tuple.Create(DE0, keisanShiki);
        }
        /// <summary>
        /// Builds one floor excavation expression: X length times Y length, times the place count
        /// and the level count. It adds a leading minus when the item is marked for deduction.
        /// </summary>
        private string jigyoYukaKeisanShiki(UdtDokojiJigyoYukaHiroi item, decimal dehaba)
        {
            dehaba /= 1000.0m;
            string keisanShiki = string.Empty;

            int TyoushokuX = 0;
            int TyoushokuY = 0;

            string kasyo = string.Empty;
            int gengo;

            // Each direction counts its ends coded "X", from 0 to 2. Each such end adds one
            // increment to that length.
            if (item.TEI_KBN_X_1 == "X")
            {
                TyoushokuX = 1;
            }
            else
            {
                TyoushokuX = 0;
            }
            if (item.TEI_KBN_X_2 == "X")
            {
                TyoushokuX = TyoushokuX + 1;
            }
            if (item.TEI_KBN_Y_1 == "X")
            {
                TyoushokuY = 1;
            }
            else
            {
                TyoushokuY = 0;
            }
            if (item.TEI_KBN_Y_2 == "X")
            {
                TyoushokuY = TyoushokuY + 1;
            }

            // A null inner dimension throws on Value.
            string labelX_Text = ((item.UCHI_SUNPO_X.Value / 1000.0m) + dehaba * TyoushokuX).ToString(stFORMAT_KEISAN);

            string labelY_Text = ((item.UCHI_SUNPO_Y.Value / 1000.0m) + dehaba * TyoushokuY).ToString(stFORMAT_KEISAN);

            // A place count of null, 0 or 1 adds no factor.
            if (item.KASHO != null && item.KASHO != 0 && item.KASHO != 1)
            {
                kasyo = "*" + item.KASHO;
            }
            else
            {
                kasyo = string.Empty;
            }

            if (!string.IsNullOrEmpty(item.KAI_CD_E))
            {
                // The number of levels spanned, inclusive, is the end sequence less the start
                // sequence plus 1. It is appended only when it is at least 2, e.g. sequences 1 to
                // 3 add "*3".
                gengo = getKaiSEQ(item.KAI_CD_E) - getKaiSEQ(item.KAI_CD_S) + 1;
                if (gengo >= 2) kasyo = kasyo + "*" + gengo;
            }

            // Example: 3000 with both X ends, 4000 with one Y end, increment 100 and 2 places over
            // levels 1 to 3 give 3.2*4.1*2*3, negated when MINUS_SHIJI is set.
            if (!string.IsNullOrEmpty(item.MINUS_SHIJI))
            {
                keisanShiki = "-" + labelX_Text + "*" + labelY_Text + kasyo;
            }
            else
            {
                keisanShiki = labelX_Text + "*" + labelY_Text + kasyo;
            }
            return keisanShiki;
        }
    }
}
