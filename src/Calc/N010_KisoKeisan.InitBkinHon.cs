/*
 * Fills in the outer extra length, joint positions and bar counts for the four base-bar groups
 * Sb1, Sb2, Lb1 and Lb2. Each group has two rows of bar entries plus a matching GY array.
 * setCalTetsuInitBasekinData runs the steps in order. The outer-length step sets each group's left
 * and right lengths, their total, and a deduction iTh chosen by the shape code KEIJO_KBN. The
 * count step takes each group's count from an explicit number or from a pitch over a section
 * length, splits it between two rows when the second row has a diameter, and then subtracts iTh
 * from the first row. All inputs and results live in the shared fields sCal, keisanJoken, K and
 * the uTB_* arrays.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using System;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 全共通計算＞基礎計算出力
    /// </summary>
    public partial class N010_KisoKeisan : N000_KeisanKyotsu
    {
        #region データ設定
        /// <summary>
        /// 全長外余長　計算
        /// </summary>
        private void setCalTetsuBkinGYocho()
        {
            //基礎計算始終移長算式を取得
            string zenchoShiki = sCal.BASE_GAISHU_YOT_LEN_SHIKI;
            string conKyodCD = sCal.CON_KYODO_CD;
            // One length per group, filled by exactly one of the three branches below before it is
            // used.
            decimal mkinSb1gyM1;
            decimal mkinSb2gyM1;
            decimal mkinLb1gyM1;
            decimal mkinLb2gyM1;

            // A blank or whitespace-only formula gives every group zero extra length. A plain
            // number applies the same value to all four groups, and any other text is evaluated
            // separately for each group.
            if (zenchoShiki.Trim() != "")
            {
                //算式欄がnumeric
                if (decimal.TryParse(zenchoShiki, out decimal result))
                {
                    // A numeric formula is divided by 1000, so an entry of 500 becomes 0.5 for
                    // every group.
                    result = result / 1000M;
                    mkinSb1gyM1 = result;
                    mkinSb2gyM1 = result;
                    mkinLb1gyM1 = result;
                    mkinLb2gyM1 = result;
                }
                else
                {
                    // The text is evaluated once per group because each uses its own row [0]
                    // material code and diameter together with the shared concrete strength code.
                    mkinSb1gyM1 = CalTeichakuTsugiteNagasaShiki(zenchoShiki, conKyodCD, uTB_Sb1[0].zai_cd, uTB_Sb1[0].tekin_kei);
                    mkinSb2gyM1 = CalTeichakuTsugiteNagasaShiki(zenchoShiki, conKyodCD, uTB_Sb2[0].zai_cd, uTB_Sb2[0].tekin_kei);
                    mkinLb1gyM1 = CalTeichakuTsugiteNagasaShiki(zenchoShiki, conKyodCD, uTB_Lb1[0].zai_cd, uTB_Lb1[0].tekin_kei);
                    mkinLb2gyM1 = CalTeichakuTsugiteNagasaShiki(zenchoShiki, conKyodCD, uTB_Lb2[0].zai_cd, uTB_Lb2[0].tekin_kei);
                }
            }
            else
            {
                mkinSb1gyM1 = 0;
                mkinSb2gyM1 = 0;
                mkinLb1gyM1 = 0;
                mkinLb2gyM1 = 0;
            }

            //支給長さに外余長追加し,20単位でroundup
            uTB_Sb1GY[0].dTtL = CommonUtility.MRnd20(mkinSb1gyM1 + sCal.dBkinGaiYocho);
            // Each group adds the same sCal.dBkinGaiYocho to its own length before MRnd20, e.g.
            // 0.5 plus 0.3 passes 0.8. Only row [0] of each GY array is written in this method.
            uTB_Sb2GY[0].dTtL = CommonUtility.MRnd20(mkinSb2gyM1 + sCal.dBkinGaiYocho);
            uTB_Lb1GY[0].dTtL = CommonUtility.MRnd20(mkinLb1gyM1 + sCal.dBkinGaiYocho);
            uTB_Lb2GY[0].dTtL = CommonUtility.MRnd20(mkinLb2gyM1 + sCal.dBkinGaiYocho);

            // When KISO_GAISHU_YOT_CALC_FLG is true, the right side copies the left, so the total
            // is twice the left length. Otherwise the right side is zero and the total equals the
            // left.
            if (keisanJoken.KISO_GAISHU_YOT_CALC_FLG == true)
            {
                uTB_Sb1GY[0].dTtR = uTB_Sb1GY[0].dTtL;
                uTB_Sb2GY[0].dTtR = uTB_Sb2GY[0].dTtL;
                uTB_Lb1GY[0].dTtR = uTB_Lb1GY[0].dTtL;
                uTB_Lb2GY[0].dTtR = uTB_Lb2GY[0].dTtL;
            }
            else
            {
                uTB_Sb1GY[0].dTtR = 0;
                uTB_Sb2GY[0].dTtR = 0;
                uTB_Lb1GY[0].dTtR = 0;
                uTB_Lb2GY[0].dTtR = 0;
            }

            // dGaisyu holds the same left-plus-right sum that setCalTetsuBkinGYTgtKasho later
            // passes to CalTsugiteKasho.
            uTB_Sb1GY[0].dGaisyu = uTB_Sb1GY[0].dTtL + uTB_Sb1GY[0].dTtR;
            uTB_Sb2GY[0].dGaisyu = uTB_Sb2GY[0].dTtL + uTB_Sb2GY[0].dTtR;
            uTB_Lb1GY[0].dGaisyu = uTB_Lb1GY[0].dTtL + uTB_Lb1GY[0].dTtR;
            uTB_Lb2GY[0].dGaisyu = uTB_Lb2GY[0].dTtL + uTB_Lb2GY[0].dTtR;

            // Only Sb1's total decides whether any group gets a nonzero iTh. If Sb1's total is
            // zero or less, all four iTh values are zero, even when another group's total is
            // positive.
            if (uTB_Sb1GY[0].dGaisyu > 0)
            {
                // iTh is later subtracted from row [0] of each group's count in
                // setCalTetsuBasekinTkinHon. The shape code picks which groups lose bars, e.g.
                // shape E takes 2 from Sb2 and Lb1 and none from Sb1 and Lb2.
                switch (sCal.KEIJO_KBN)
                {
                    case "":
                        uTB_Sb1GY[0].iTh = 2;
                        uTB_Sb2GY[0].iTh = 0;
                        uTB_Lb1GY[0].iTh = 2;
                        uTB_Lb2GY[0].iTh = 0;
                        break;
                    case "B":
                        uTB_Sb1GY[0].iTh = 1;
                        uTB_Sb2GY[0].iTh = 1;
                        uTB_Lb1GY[0].iTh = 1;
                        uTB_Lb2GY[0].iTh = 1;
                        break;
                    case "C":
                    case "D":
                        uTB_Sb1GY[0].iTh = 0;
                        uTB_Sb2GY[0].iTh = 2;
                        uTB_Lb1GY[0].iTh = 1;
                        uTB_Lb2GY[0].iTh = 1;
                        break;
                    case "E":
                        uTB_Sb1GY[0].iTh = 0;
                        uTB_Sb2GY[0].iTh = 2;
                        uTB_Lb1GY[0].iTh = 2;
                        uTB_Lb2GY[0].iTh = 0;
                        break;
                    case "F":
                        uTB_Sb1GY[0].iTh = 0;
                        uTB_Sb2GY[0].iTh = 2;
                        uTB_Lb1GY[0].iTh = 0;
                        uTB_Lb2GY[0].iTh = 2;
                        break;
                    // Any shape code not listed, including A and G to J, leaves all four counts
                    // unreduced.
                    default:
                        uTB_Sb1GY[0].iTh = 0;
                        uTB_Sb2GY[0].iTh = 0;
                        uTB_Lb1GY[0].iTh = 0;
                        uTB_Lb2GY[0].iTh = 0;
                        break;
                }
            }
            else
            {
                uTB_Sb1GY[0].iTh = 0;
                uTB_Sb2GY[0].iTh = 0;
                uTB_Lb1GY[0].iTh = 0;
                uTB_Lb2GY[0].iTh = 0;
            }
            // 対象箇所（端数何処につけるか）
            setCalTetsuBkinGYTgtKasho();
        }

        /// <summary>
        /// Sets dJn for both rows of every group by passing the row's diameter and length (0 when
        /// null) and its GY left-plus-right length to CalTsugiteKasho. Rows [1] use whatever dTtL
        /// and dTtR they already hold, since the method above writes only rows [0].
        /// </summary>
        private void setCalTetsuBkinGYTgtKasho()
        {
            uTB_Sb1GY[0].dJn = CalTsugiteKasho(uTB_Sb1[0].tekin_kei ?? 0, uTB_Sb1[0].tekin_len ?? 0, uTB_Sb1GY[0].dTtL + uTB_Sb1GY[0].dTtR);
            uTB_Sb1GY[1].dJn = CalTsugiteKasho(uTB_Sb1[1].tekin_kei ?? 0, uTB_Sb1[1].tekin_len ?? 0, uTB_Sb1GY[1].dTtL + uTB_Sb1GY[1].dTtR);
            uTB_Sb2GY[0].dJn = CalTsugiteKasho(uTB_Sb2[0].tekin_kei ?? 0, uTB_Sb2[0].tekin_len ?? 0, uTB_Sb2GY[0].dTtL + uTB_Sb2GY[0].dTtR);
            uTB_Sb2GY[1].dJn = CalTsugiteKasho(uTB_Sb2[1].tekin_kei ?? 0, uTB_Sb2[1].tekin_len ?? 0, uTB_Sb2GY[1].dTtL + uTB_Sb2GY[1].dTtR);
            uTB_Lb1GY[0].dJn = CalTsugiteKasho(uTB_Lb1[0].tekin_kei ?? 0, uTB_Lb1[0].tekin_len ?? 0, uTB_Lb1GY[0].dTtL + uTB_Lb1GY[0].dTtR);
            uTB_Lb1GY[1].dJn = CalTsugiteKasho(uTB_Lb1[1].tekin_kei ?? 0, uTB_Lb1[1].tekin_len ?? 0, uTB_Lb1GY[1].dTtL + uTB_Lb1GY[1].dTtR);
            uTB_Lb2GY[0].dJn = CalTsugiteKasho(uTB_Lb2[0].tekin_kei ?? 0, uTB_Lb2[0].tekin_len ?? 0, uTB_Lb2GY[0].dTtL + uTB_Lb2GY[0].dTtR);
            uTB_Lb2GY[1].dJn = CalTsugiteKasho(uTB_Lb2[1].tekin_kei ?? 0, uTB_Lb2[1].tekin_len ?? 0, uTB_Lb2GY[1].dTtL + uTB_Lb2GY[1].dTtR);
        }

        /// <summary>
        /// 対象部鉄筋本数算出【試験入力】
        /// </summary>
        private void setCalTetsuInitBkinHonSb1()
        {
            // The count comes from the first source that applies: an explicit count, then a
            // positive pitch over a section length, and otherwise zero for both rows.
            decimal hon, ttbpit, kichouA, kichouB;

            int tanpenHon = sCal.TANPEN_BASE_1_HON;
            if (tanpenHon > 0)
            {
                // A second row with diameter 0 means there is a single row, which takes every bar.
                // Otherwise the count is halved: row [1] takes the truncated half (7 gives 3) and
                // row [0] takes M_Round of the exact half.
                if (uTB_Sb1[1].tekin_kei == 0)
                {
                    uTB_Sb1[0].tekin_hon = tanpenHon;
                    uTB_Sb1[1].tekin_hon = 0;
                }
                else
                {
                    uTB_Sb1[0].tekin_hon = (int)CommonUtility.M_Round(tanpenHon / 2M, 0, 1);
                    uTB_Sb1[1].tekin_hon = (int)(tanpenHon / 2M);
                }
                // Returning here keeps an explicit count from being overwritten by the pitch
                // calculation.
                return;
            }

            ttbpit = sCal.TANPEN_BASE_1_PITCH_METER;
            // M_Round of length divided by pitch gives the number of intervals, and adding 1
            // counts positions including both ends. For example, 3.0 at 0.2 gives 15 + 1 = 16
            // bars, split 8 and 8 across two rows.
            if (ttbpit > 0)
            {
                kichouA = sCal.DANMEN_CHOHEN_1_METER;
                kichouB = sCal.DANMEN_CHOHEN_2_METER;

                switch (sCal.KEIJO_KBN)
                {
                    case "":
                    case "A":
                        if (uTB_Sb1[1].tekin_kei == 0)
                        {
                            hon = CommonUtility.M_Round(kichouA / ttbpit, 0, 1) + 1;
                            uTB_Sb1[0].tekin_hon = (int)hon;
                            uTB_Sb1[1].tekin_hon = 0;
                        }
                        else
                        {
                            hon = CommonUtility.M_Round(kichouA / ttbpit, 0, 1) + 1;
                            uTB_Sb1[0].tekin_hon = (int)CommonUtility.M_Round(hon / 2M, 0, 1);
                            uTB_Sb1[1].tekin_hon = (int)(hon / 2M);
                        }
                        break;
                    // Shape B spaces bars over the difference of the two long-side lengths, e.g.
                    // 3.0 − 1.0 at 0.25 gives 8 + 1 = 9.
                    case "B":
                        if (uTB_Sb1[1].tekin_kei == 0)
                        {
                            hon = CommonUtility.M_Round((kichouA - kichouB) / ttbpit, 0, 1) + 1;
                            uTB_Sb1[0].tekin_hon = (int)hon;
                            uTB_Sb1[1].tekin_hon = 0;
                        }
                        else
                        {
                            hon = (CommonUtility.M_Round((kichouA - kichouB) / ttbpit, 0, 1) + 1) / 2M;
                            uTB_Sb1[0].tekin_hon = (int)CommonUtility.M_Round(hon, 0, 1);
                            uTB_Sb1[1].tekin_hon = (int)hon;
                        }
                        break;
                    // Shapes C to F use only the second long-side length.
                    case "C":
                    case "D":
                    case "E":
                    case "F":
                        if (uTB_Sb1[1].tekin_kei == 0)
                        {
                            hon = CommonUtility.M_Round(kichouB / ttbpit, 0, 1) + 1;
                            uTB_Sb1[0].tekin_hon = (int)hon;
                            uTB_Sb1[1].tekin_hon = 0;
                        }
                        else
                        {
                            hon = (CommonUtility.M_Round(kichouB / ttbpit, 0, 1) + 1) / 2M;
                            uTB_Sb1[0].tekin_hon = (int)CommonUtility.M_Round(hon, 0, 1);
                            uTB_Sb1[1].tekin_hon = (int)hon;
                        }
                        break;
                    case "G":
                    case "H":
                    case "I":
                    case "J":
                        // Shapes G to J space bars over K.SHIN_SUNPO_METER (0 when null) less the
                        // left and right end amounts. For example, 2.0 − 0.1 − 0.1 at 0.2 gives 9
                        // intervals and 10 bars.
                        decimal sum = K.SHIN_SUNPO_METER ?? 0;
                        hon = (sum - sCal.dHidariTnbA - sCal.dMigiTnbA) / ttbpit;
                        hon = CommonUtility.M_Round(hon, 0, 1);

                        // 試験体長入力されたら,試験入力部対象鉄筋を端数に入れる
                        if (uTB_Sb1[1].tekin_kei == 0)
                        {
                            uTB_Sb1[0].tekin_hon = (int)(hon + 1);
                            uTB_Sb1[1].tekin_hon = 0;
                        }
                        else
                        {
                            uTB_Sb1[0].tekin_hon = (int)CommonUtility.M_Round((hon + 1) / 2, 0, 1);
                            uTB_Sb1[1].tekin_hon = (int)((hon + 1) / 2);
                        }
                        break;
                    // An unlisted shape code leaves both rows at their previous counts, and the
                    // return below still skips the zeroing at the end.
                    default:
                        break;
                }
                return;
            }

            // Reached only when there is neither an explicit count nor a positive pitch.
            uTB_Sb1[0].tekin_hon = 0;
            uTB_Sb1[1].tekin_hon = 0;
        }

        /// <summary>
        /// 対象部鉄筋本数算出【スターラップSB】
        /// </summary>
        private void setCalTetsuInitBkinHonSb2()
        {
            // Follows the same explicit-count-then-pitch order as Sb1 but with its own shape rules
            // and no final zeroing. When neither source is set, or the shape code is unlisted,
            // both rows keep their previous counts.
            decimal hon, ttbpit, kichouA, kichouB;

            int tanpenHon = sCal.TANPEN_BASE_2_HON;
            if (tanpenHon > 0)
            {
                if (uTB_Sb2[1].tekin_kei == 0)
                {
                    uTB_Sb2[0].tekin_hon = tanpenHon;
                    uTB_Sb2[1].tekin_hon = 0;
                }
                else
                {
                    uTB_Sb2[0].tekin_hon = (int)CommonUtility.M_Round(tanpenHon / 2M, 0, 1);
                    uTB_Sb2[1].tekin_hon = (int)(tanpenHon / 2M);
                }
                return;
            }

            ttbpit = sCal.TANPEN_BASE_2_PITCH_METER;
            if (ttbpit > 0)
            {
                kichouA = sCal.DANMEN_CHOHEN_1_METER;
                kichouB = sCal.DANMEN_CHOHEN_2_METER;

                switch (sCal.KEIJO_KBN)
                {
                    // Shapes blank, A and G to J put no bars in this group when the count comes
                    // from the pitch.
                    case "":
                    case "A":
                    case "G":
                    case "H":
                    case "I":
                    case "J":
                        hon = 0M;
                        uTB_Sb2[0].tekin_hon = (int)hon;
                        uTB_Sb2[1].tekin_hon = 0;
                        break;
                    case "B":
                        if (uTB_Sb2[1].tekin_kei == 0)
                        {
                            // For one row or two the count has no +1 and uses only the second
                            // section length; Sb1 counts the difference of the two lengths.
                            hon = CommonUtility.M_Round(kichouB / ttbpit, 0, 1);
                            uTB_Sb2[0].tekin_hon = (int)hon;
                            uTB_Sb2[1].tekin_hon = 0;
                        }
                        else
                        {
                            hon = CommonUtility.M_Round(kichouB / ttbpit, 0, 1) / 2M;
                            uTB_Sb2[0].tekin_hon = (int)CommonUtility.M_Round(hon, 0, 1);
                            uTB_Sb2[1].tekin_hon = (int)hon;
                        }
                        break;
                    case "C":
                    case "D":
                    case "E":
                    case "F":
                        // Shapes C to F take half the difference of the two long-side lengths as
                        // one side, count its intervals, and double that for two sides. For
                        // example, (3.0 − 1.0) / 2 at 0.25 gives 4 per side and 8 bars.
                        hon = CommonUtility.M_Round((kichouA - kichouB) / 2M / ttbpit, 0, 1);
                        if (uTB_Sb2[1].tekin_kei == 0)
                        {
                            uTB_Sb2[0].tekin_hon = (int)(hon * 2);
                            uTB_Sb2[1].tekin_hon = 0;
                        }
                        else
                        {
                            // With two rows, the per-side count is halved before doubling, so each
                            // row stays even: 4 per side gives 4 and 4. The int cast applies to
                            // the rounded half before the multiplication by 2.
                            uTB_Sb2[0].tekin_hon = (int)CommonUtility.M_Round(hon / 2M, 0, 1) * 2;
                            uTB_Sb2[1].tekin_hon = (int)(hon / 2M) * 2;
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 対象部鉄筋本数算出【補強筋L1】
        /// </summary>
        private void setCalTetsuInitBkinHonLb1()
        {
            // Follows the same three-source order as Sb1, but uses the CHOHEN_BASE_1 inputs and
            // the short-side section lengths DANMEN_TANPEN_1 and DANMEN_TANPEN_2.
            decimal hon, ttbpit, kichouA, kichouB;

            int tanpenHon = sCal.CHOHEN_BASE_1_HON;
            if (tanpenHon > 0)
            {
                if (uTB_Lb1[1].tekin_kei == 0)
                {
                    uTB_Lb1[0].tekin_hon = tanpenHon;
                    uTB_Lb1[1].tekin_hon = 0;
                }
                else
                {
                    uTB_Lb1[0].tekin_hon = (int)CommonUtility.M_Round(tanpenHon / 2M, 0, 1);
                    uTB_Lb1[1].tekin_hon = (int)(tanpenHon / 2M);
                }
                return;
            }

            ttbpit = sCal.CHOHEN_BASE_1_PITCH_METER;
            if (ttbpit > 0)
            {
                kichouA = sCal.DANMEN_TANPEN_1_METER;
                kichouB = sCal.DANMEN_TANPEN_2_METER;

                switch (sCal.KEIJO_KBN)
                {
                    case "":
                    case "A":
                    case "E":
                    case "G":
                    case "H":
                    case "I":
                    case "J":
                        // Most shapes, including E and G to J, space bars over the first
                        // short-side length with both ends counted, e.g. 1.2 at 0.2 gives 7.
                        hon = CommonUtility.M_Round(kichouA / ttbpit, 0, 1) + 1;
                        if (uTB_Lb1[1].tekin_kei == 0)
                        {
                            uTB_Lb1[0].tekin_hon = (int)hon;
                            uTB_Lb1[1].tekin_hon = 0;
                            // This return ends the method for a single row. The two-row split
                            // below breaks to the same final return, so the effect is identical.
                            return;
                        }
                        uTB_Lb1[0].tekin_hon = (int)CommonUtility.M_Round(hon / 2M, 0, 1);
                        uTB_Lb1[1].tekin_hon = (int)(hon / 2M);
                        break;
                    case "B":
                    case "C":
                    case "D":
                        // Shapes B to D use the difference of the two short-side lengths, plus 1
                        // for the ends.
                        hon = CommonUtility.M_Round((kichouA - kichouB) / ttbpit, 0, 1) + 1;
                        if (uTB_Lb1[1].tekin_kei == 0)
                        {
                            uTB_Lb1[0].tekin_hon = (int)hon;
                            uTB_Lb1[1].tekin_hon = 0;
                        }
                        else
                        {
                            uTB_Lb1[0].tekin_hon = (int)CommonUtility.M_Round(hon / 2M, 0, 1);
                            uTB_Lb1[1].tekin_hon = (int)(hon / 2M);
                        }
                        break;
                    case "F":
                        // Shape F uses only the second short-side length, plus 1 for the ends.
                        hon = CommonUtility.M_Round(kichouB / ttbpit, 0, 1) + 1;
                        if (uTB_Lb1[1].tekin_kei == 0)
                        {
                            uTB_Lb1[0].tekin_hon = (int)hon;
                            uTB_Lb1[1].tekin_hon = 0;
                        }
                        else
                        {
                            uTB_Lb1[0].tekin_hon = (int)CommonUtility.M_Round(hon / 2M, 0, 1);
                            uTB_Lb1[1].tekin_hon = (int)(hon / 2M);
                        }
                        break;
                    default:
                        break;
                }
                return;
            }

            // Neither an explicit count nor a positive pitch is set, so both rows are zero.
            uTB_Lb1[0].tekin_hon = 0;
            uTB_Lb1[1].tekin_hon = 0;
        }

        /// <summary>
        /// 対象部鉄筋本数算出【補強筋L2】
        /// </summary>
        private void setCalTetsuInitBkinHonLb2()
        {
            // Follows the same three-source order as Lb1 using the CHOHEN_BASE_2 inputs. The +1
            // for ends is added only for shapes G to J.
            decimal hon, ttbpit, kichouA, kichouB;

            int tanpenHon = sCal.CHOHEN_BASE_2_HON;
            if (tanpenHon > 0)
            {
                if (uTB_Lb2[1].tekin_kei == 0)
                {
                    uTB_Lb2[0].tekin_hon = tanpenHon;
                    uTB_Lb2[1].tekin_hon = 0;
                }
                else
                {
                    uTB_Lb2[0].tekin_hon = (int)CommonUtility.M_Round(tanpenHon / 2M, 0, 1);
                    uTB_Lb2[1].tekin_hon = (int)(tanpenHon / 2M);
                }
                return;
            }

            ttbpit = sCal.CHOHEN_BASE_2_PITCH_METER;
            if (ttbpit > 0)
            {
                kichouA = sCal.DANMEN_TANPEN_1_METER;
                kichouB = sCal.DANMEN_TANPEN_2_METER;

                switch (sCal.KEIJO_KBN)
                {
                    // Shapes blank, A and E put no bars in this group, even though a pitch is set.
                    case "":
                    case "A":
                    case "E":
                        uTB_Lb2[0].tekin_hon = 0;
                        uTB_Lb2[1].tekin_hon = 0;
                        break;
                    case "G":
                    case "H":
                    case "I":
                    case "J":
                        hon = CommonUtility.M_Round(kichouB / ttbpit, 0, 1) + 1;
                        if (uTB_Lb2[1].tekin_kei == 0)
                        {
                            uTB_Lb2[0].tekin_hon = (int)hon;
                            uTB_Lb2[1].tekin_hon = 0;
                        }
                        else
                        {
                            uTB_Lb2[0].tekin_hon = (int)CommonUtility.M_Round(hon / 2M, 0, 1);
                            uTB_Lb2[1].tekin_hon = (int)(hon / 2M);
                        }
                        break;
                    case "B":
                    case "C":
                    case "D":
                        // Shapes B to D count intervals over the second short-side length without
                        // adding 1, e.g. 1.0 at 0.25 gives 4.
                        hon = CommonUtility.M_Round(kichouB / ttbpit, 0, 1);
                        if (uTB_Lb2[1].tekin_kei == 0)
                        {
                            uTB_Lb2[0].tekin_hon = (int)hon;
                            uTB_Lb2[1].tekin_hon = 0;
                        }
                        else
                        {
                            uTB_Lb2[0].tekin_hon = (int)CommonUtility.M_Round(hon / 2M, 0, 1);
                            uTB_Lb2[1].tekin_hon = (int)(hon / 2M);
                        }
                        break;
                    case "F":
                        // Shape F counts the half-difference of the short sides per side and
                        // doubles it, as Sb2 does for shapes C to F, so the rows stay even when
                        // split.
                        hon = CommonUtility.M_Round((kichouA - kichouB) / 2M / ttbpit, 0, 1);
                        if (uTB_Lb2[1].tekin_kei == 0)
                        {
                            uTB_Lb2[0].tekin_hon = (int)(hon * 2M);
                            uTB_Lb2[1].tekin_hon = 0;
                        }
                        else
                        {
                            uTB_Lb2[0].tekin_hon = (int)CommonUtility.M_Round(hon / 2M, 0, 1) * 2;
                            uTB_Lb2[1].tekin_hon = (int)(hon / 2M) * 2;
                        }
                        break;
                    default:
                        break;
                }
                return;
            }

            // Zero when there is no explicit count and no positive pitch.
            uTB_Lb2[0].tekin_hon = 0;
            uTB_Lb2[1].tekin_hon = 0;
        }

        /// <summary>
        /// 対象部鉄筋本数算出
        /// </summary>
        private void setCalTetsuBasekinTkinHon()
        {
            // The four count methods run first so that each row [0] holds its full count before
            // the iTh deductions below.
            setCalTetsuInitBkinHonSb1();
            setCalTetsuInitBkinHonSb2();
            setCalTetsuInitBkinHonLb1();
            setCalTetsuInitBkinHonLb2();

            // The Nb groups take their counts only from explicit inputs, with no pitch alternative
            // and no deduction.
            uTB_Nb1.tekin_hon = sCal.NANA_BASE_1_HON;
            uTB_Nb2.tekin_hon = sCal.NANA_BASE_2_HON;

            // Each group's row [0] is reduced by the iTh set in setCalTetsuBkinGYocho, so that
            // method must already have run. For example, shape blank with 16 Sb1 bars leaves 14.
            // The subtraction has no floor at zero.
            uTB_Sb1[0].tekin_hon -= uTB_Sb1GY[0].iTh;
            uTB_Sb2[0].tekin_hon -= uTB_Sb2GY[0].iTh;
            uTB_Lb1[0].tekin_hon -= uTB_Lb1GY[0].iTh;
            uTB_Lb2[0].tekin_hon -= uTB_Lb2GY[0].iTh;
        }

        /// <summary>
        /// 試験入力時試験入力部対象鉄筋データ
        /// 対象箇所本数@ 分岐部(鉄筋/スターラップ(SB/PB/SBPB))
        /// </summary>
        private void setCalTetsuInitBasekinData()
        {
            setCalTetsuBasekinZai();            // 対象箇所所記号

            setCalTetsuBasekinTekinLen();       // 対象箇所長さ

            setCalTetsuBasekinTeiLen();         // 対象箇所呼び長さ

            setCalTetsuBasekinTgtKasho();       // 対象箇所

            setCalTetsuBasekinTgtlen();         // 対象箇所試験体積

            // setCalTetsuBkinGYocho reads each group's zai_cd, tekin_kei and tekin_len, so it runs
            // after the steps above. It must also run before the count step, which subtracts the
            // iTh values it sets.
            setCalTetsuBkinGYocho();            // 対象箇所の対象鉄筋外余長

            setCalTetsuBasekinTkinHon();        // 対象箇所の対象鉄筋本数
        }
        #endregion
    }
}
