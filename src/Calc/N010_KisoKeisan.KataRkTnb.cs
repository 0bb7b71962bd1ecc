/*
 * Works out lengths and outer widths of section frame parts for a shape class held in
 * sCal.KEIJO_KBN ("G", "H", "I" or "J") and a numbered step, and fills clamp width and length
 * pairs into a UdtKeisan for one side. The inputs come from shared state: sCal supplies the shape
 * class, the two kata codes, tanpen lengths and precomputed values; R supplies nullable section
 * heights, read as 0 when null; K supplies the left and right kinds. Where the two kata codes
 * match, one result covers both sides and is doubled; where they differ, extra steps give the
 * second side separately. getCalKataCheck1 gates several slope steps, and setCalKataTnbData drives
 * per-side registration by looping over a counted number of steps. Each numeric result passes
 * through CommonUtility.MRnd20 before it leaves.
 */
using System;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc {
    /// <summary>
    /// K210_基礎計算y
    /// </summary>
    public partial class N010_KisoKeisan:N000_KeisanKyotsu {

        /// <summary>
        /// 切納め計算
        /// </summary>
        /// <param name="iShori">処理選択</param>
        /// <returns>切納め計算</returns>
        /// <remarks>切納め計算</remarks>
        private decimal getCalKataLen_Rk(int iShori) {

            // Returns one of sCal's precomputed values dTnbCalA, B or C, chosen by shape class and
            // step. An unmatched shape class, an unmatched step or a failed condition leaves 0,
            // which still goes through MRnd20. Steps guarded by differing kata codes give the
            // second side's length, so they yield 0 when both sides share a code.
            decimal vCal = 0;

            switch (sCal.KEIJO_KBN) {
                case "G":
                    switch (iShori) {
                        case 1:
                            vCal = sCal.dTnbCalA;
                            break;
                        case 2:
                            vCal = sCal.dTnbCalB;
                            break;
                        case 3:
                            // Steps 3 and 4 repeat steps 1 and 2 for the second side, so with
                            // matching codes only steps 1 and 2 give a value.
                            if (sCal.h_kata_cd_1 != sCal.h_kata_cd_2) {
                                vCal = sCal.dTnbCalA;
                            }
                            break;
                        case 4:
                            if (sCal.h_kata_cd_1 != sCal.h_kata_cd_2) {
                                vCal = sCal.dTnbCalB;
                            }
                            break;
                    }

                    break;

                case "H":

                    switch (iShori) {
                        case 1:
                            vCal = sCal.dTnbCalA;
                            break;
                        case 2:
                            // The slope value C is taken only when the tanpen lengths differ and
                            // chkKobai(3) passes; otherwise step 2 gives 0.
                            if (getCalKataCheck1()) {
                                vCal = sCal.dTnbCalC;  // D237_定着筋開き
                            }
                            break;
                        case 3:
                            vCal = sCal.dTnbCalB;
                            break;
                        case 4:
                            // Steps 4 to 6 mirror steps 1 to 3 for the second side and give 0 when
                            // both kata codes are equal.
                            if (sCal.h_kata_cd_1 != sCal.h_kata_cd_2) {
                                vCal = sCal.dTnbCalA;
                            }
                            break;
                        case 5:
                            if (sCal.h_kata_cd_1 != sCal.h_kata_cd_2) {
                                // getCalKataCheck1, and so chkKobai(3), is called only once the
                                // codes are known to differ.
                                if (getCalKataCheck1()) {
                                    vCal = sCal.dTnbCalC;
                                }
                            }
                            break;
                        case 6:
                            if (sCal.h_kata_cd_1 != sCal.h_kata_cd_2) {
                                vCal = sCal.dTnbCalB;
                            }
                            break;
                    }

                    break;

                case "I":

                    // Shape "I" uses no B or C value: step 1 gives A, and step 2 repeats A for a
                    // second side with a different code.
                    switch (iShori) {
                        case 1:
                            vCal = sCal.dTnbCalA;
                            break;
                        case 2:
                            if (sCal.h_kata_cd_1 != sCal.h_kata_cd_2) {
                                vCal = sCal.dTnbCalA;
                            }
                            break;
                    }

                    break;

                case "J":

                    switch (iShori) {
                        case 1:
                            vCal = sCal.dTnbCalA;
                            break;
                        case 2:

                            // Shape "J" uses A and the slope value C, and its step 2 is gated on
                            // getCalKataCheck1 like step 2 of "H".
                            if (getCalKataCheck1()) {
                                vCal = sCal.dTnbCalC;
                            }

                            break;

                        case 3:
                            if (sCal.h_kata_cd_1 != sCal.h_kata_cd_2) {
                                vCal = sCal.dTnbCalA;
                            }
                            break;

                        case 4:
                            if (sCal.h_kata_cd_1 != sCal.h_kata_cd_2) {
                                // Here "J" step 4 takes dTnbCalC on differing codes alone;
                                // setCalKataRnMain asks for it only when getCalKataCheck1 passes.
                                vCal = sCal.dTnbCalC;
                            }
                            break;

                    }

                    break;
            }

            // Rounding is applied to the 0 default too, so callers receive MRnd20's output in
            // every case.
            return CommonUtility.MRnd20(vCal);
        }

        /// <summary>
        /// 外開き条件チェック
        /// </summary>
        /// <returns>外開き条件チェック</returns>
        /// <remarks>外開き条件チェック</remarks>
        private bool getCalKataCheck1() {

            // Returns true only when tanpen 1 and tanpen 2 differ and chkKobai(3) is true; because
            // of the nested if, chkKobai(3) is not called at all when the two lengths are equal.
            // Example: 1.0 and 0.2 differ by 0.8, so the result depends on chkKobai(3), while 0.5
            // and 0.5 give false straight away.
            decimal DM1 = sCal.DANMEN_TANPEN_1_METER;
            decimal DM2 = sCal.DANMEN_TANPEN_2_METER;

            if (DM1 - DM2 != 0) {
                if(chkKobai(3)) {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 外枠幅 計算
        /// </summary>
        /// <param name="iShori">処理選択</param>
        /// <returns>外枠幅 計算</returns>
        /// <remarks>外枠幅 計算</remarks>
        private decimal getCalKataWidth_Rk(int iShori) {

            // Computes an outer width for the shape class and step from section heights TK1 to TK4
            // and the tanpen lengths TPA and TPB. The result starts at 0 and stays 0 for unmatched
            // classes, unmatched steps or failed conditions.
            decimal vCal = 0;
            decimal TPA;
            decimal TPB;
            decimal TK1;
            decimal TK2;
            decimal TK3;
            decimal TK4;

            // R's heights are nullable; ?? 0 lets every later subtraction and the zero tests on
            // TK1 and TK2 work on plain decimals, so a missing height changes a difference rather
            // than failing.
            TK1 = R.DANMEN_TAKASA_1_METER ?? 0;
            TK2 = R.DANMEN_TAKASA_2_METER ?? 0;
            TK3 = R.DANMEN_TAKASA_3_METER ?? 0;
            TK4 = R.DANMEN_TAKASA_4_METER ?? 0;

            // TPA and TPB here are the section-wide tanpen lengths from sCal, not the per-side
            // values that setCalKataTnb_E uses.
            TPA = sCal.DANMEN_TANPEN_1_METER;
            TPB = sCal.DANMEN_TANPEN_2_METER;

            // 型式形状コード別
            switch (sCal.KEIJO_KBN) {
                case "G":

                    switch (iShori) {
                        case 1:
                            // 外幅 = (片高B - 片高下A) × ２
                            if (sCal.h_kata_cd_1 == sCal.h_kata_cd_2) {
                                // Example: TK1 = 1.2 and TK2 = 0.4 give (1.2 - 0.4) × 2 = 1.6 with
                                // matching kata codes and 0.8 when they differ; in the differing
                                // case step 3 gives the other side.
                                vCal = (TK1 - TK2) * 2;
                            // 外幅 = (片高B - 片高下A)
                            } else {
                                vCal = TK1 - TK2;
                            }

                            break;

                        case 2:
                            // 外幅 = (片高下A) × ２
                            if (sCal.h_kata_cd_1 == sCal.h_kata_cd_2) {
                                vCal = TK2 * 2;
                            // 外 = (片高下A)
                            } else {
                                vCal = TK2;
                            }

                            break;

                        case 3:
                            // Steps 3 and 4 give the second side's values for differing kata
                            // codes, using the formulas of steps 1 and 2 without doubling. With
                            // matching codes they stay 0 because steps 1 and 2 already doubled.
                            if (sCal.h_kata_cd_1 != sCal.h_kata_cd_2) {
                                vCal = TK1 - TK2;
                            }

                            break;

                        case 4:
                            if (sCal.h_kata_cd_1 != sCal.h_kata_cd_2) {
                                vCal = TK2;
                            }

                            break;
                    }

                    break;

                case "H":

                    switch (iShori) {
                        case 1:
                            // 外幅 = (片高B - 片高下A - 片高下B) × ２
                            if (sCal.h_kata_cd_1 == sCal.h_kata_cd_2) {
                                vCal = (TK1 - TK2 - TK4) * 2;
                            // 外幅 = (片高B - 片高下A - 片高下B)
                            } else {
                                vCal = TK1 - TK2 - TK4;
                            }

                            break;

                        case 2:
                            // This slope step calls chkKobai(3) directly, without the
                            // tanpen-difference check inside getCalKataCheck1. When the tanpen
                            // lengths are equal the second term is 0, so the width comes out as
                            // TK4, doubled for matching codes, whenever chkKobai(3) passes.
                            if (chkKobai(3)) {
                                // The width is the hypotenuse of TK4 and half the tanpen
                                // difference, worked out in double and cast back to decimal.
                                // Example: TK4 = 0.3, TPA = 1.0 and TPB = 0.2 give 0.09 + 0.4² =
                                // 0.25, whose root is 0.5, doubled to 1.0 for matching codes.
                                var dTmp = Math.Pow((double)TK4, 2) + Math.Pow((double)((TPA - TPB) / 2), 2);
                                if (sCal.h_kata_cd_1 == sCal.h_kata_cd_2) {
                                    vCal = (decimal)(Math.Sqrt(dTmp) * 2);
                                } else {
                                    vCal = (decimal)Math.Sqrt(dTmp);
                                }
                                                          }

                            break;

                        case 3:
                            // Step 3 is the lower height TK2 alone, doubled when both sides share
                            // a kata code.
                            if (sCal.h_kata_cd_1 == sCal.h_kata_cd_2) {
                                vCal = TK2 * 2;
                            } else {
                                vCal = TK2;
                            }

                            break;

                        case 4:
                            if (sCal.h_kata_cd_1 != sCal.h_kata_cd_2) {
                                vCal = TK1 - TK2 - TK4;
                            }

                            break;

                        case 5:

                            // Step 5 is the second side's slope width. It reuses the step 2
                            // formula without doubling and applies only for differing codes, so
                            // with matching codes it stays 0 even when chkKobai(3) passes.
                            if (chkKobai(3)) {
                                var dTmp = Math.Pow((double)TK4, 2) + Math.Pow((double)((TPA - TPB) / 2), 2);
                                if (sCal.h_kata_cd_1 != sCal.h_kata_cd_2) {
                                    vCal = (decimal)Math.Sqrt(dTmp);
                                }
                            }

                            break;

                        case 6:
                            if (sCal.h_kata_cd_1 != sCal.h_kata_cd_2) {
                                vCal = TK2;
                            }

                            break;
                    }

                    break;

                case "I":

                    switch (iShori) {
                        case 1:
                            // When heights 1 and 2 are both 0, height 3 is used as the width
                            // instead of their difference; a single zero does not trigger the
                            // fallback. Example: TK1 = 0, TK2 = 0 and TK3 = 0.5 give 1.0 for
                            // matching codes and 0.5 otherwise.
                            if ((TK1 == 0) && (TK2 == 0)) {
                                if (sCal.h_kata_cd_1 == sCal.h_kata_cd_2) {
                                    vCal = TK3 * 2;
                                } else {
                                    vCal = TK3;
                                }
                            } else {
                                if (sCal.h_kata_cd_1 == sCal.h_kata_cd_2) {
                                    vCal = (TK1 - TK2) * 2;
                                } else {
                                    vCal = TK1 - TK2;
                                }
                            }

                            break;

                        case 2:
                            // "I" step 2 gives the other side's width only when the kata codes
                            // differ, with the same height-3 fallback as step 1.
                            if (sCal.h_kata_cd_1 != sCal.h_kata_cd_2) {
                                if ((TK1 == 0) && (TK2 == 0)) {
                                    vCal = TK3;
                                } else {
                                    vCal = TK1 - TK2;
                                }
                            }

                            break;
                    }

                    break;

                case "J":

                    switch (iShori) {
                        case 1:
                            // 外幅 = (片高B - 片高下A - 片高下B) × ２
                            if (sCal.h_kata_cd_1 == sCal.h_kata_cd_2) {
                                // Shape "J" combines the "I" fallback to TK3 with the "H"
                                // subtraction of TK4, so TK4 is ignored when heights 1 and 2 are
                                // both 0.
                                if ((TK1 == 0) && (TK2 == 0)) {
                                    vCal = TK3 * 2;
                                } else {
                                    vCal = (TK1 - TK2 - TK4) * 2;
                                }
                            // 外幅 = (片高B - 片高下A - 片高下B)
                            } else {
                                if ((TK1 == 0) && (TK2 == 0)) {
                                    vCal = TK3;
                                } else {
                                    vCal = TK1 - TK2 - TK4;
                                }
                            }

                            break;

                        case 2:

                            // Unlike step 2 of "H", this slope step goes through getCalKataCheck1,
                            // so equal tanpen lengths give 0 rather than TK4.
                            if (getCalKataCheck1()) {
                                var dTmp = Math.Pow((double)TK4, 2) + Math.Pow((double)((TPA - TPB) / 2), 2);
                                if (sCal.h_kata_cd_1 == sCal.h_kata_cd_2) {
                                    vCal = (decimal)(Math.Sqrt(dTmp) * 2);
                                }  else {
                                    vCal = (decimal)Math.Sqrt(dTmp);
                                }
                            }

                            break;

                        case 3:

                            if (sCal.h_kata_cd_1 != sCal.h_kata_cd_2) {
                                if ((TK1 == 0) && (TK2 == 0)) {
                                    vCal = TK3;
                                } else {
                                    vCal = TK1 - TK2 - TK4;
                                }
                            }

                            break;

                        case 4:
                            // Step 4 is step 2's slope width for the second side, without
                            // doubling. getCalKataCheck1 runs before the code comparison, so
                            // chkKobai(3) is consulted even when the codes match.
                            if (getCalKataCheck1()) {
                                if (sCal.h_kata_cd_1 != sCal.h_kata_cd_2) {
                                    var dTmp = Math.Pow((double)TK4, 2) + Math.Pow((double)((TPA - TPB) / 2), 2);
                                    vCal = (decimal)Math.Sqrt(dTmp);
                                }
                            }

                            break;

                    }
                    break;

            }

            // Rounding covers the 0 default and the slope widths derived through double alike.
            return CommonUtility.MRnd20(vCal);
        }

        /// <summary>
        /// 片側刻み幅/長さをセット
        /// </summary>
        /// <param name="eLRKbn">左右区分</param>
        /// <param name="iShori">処理選択</param>
        /// <param name="uKeisan">計算構造体Udt</param>
        /// <remarks>片側刻み幅/長さをセット</remarks>
        private void setCalKataTnb_E(eLR eLRKbn, int iShori, UdtKeisan uKeisan) {

            // Writes a clamp width WAKU_HABA and a clamp length WAKU_LEN into uKeisan for one side
            // and step; the side chooses which pair of sCal values becomes TPA and TPB. An
            // unmatched class or step leaves the fields as they were on entry, and only the final
            // rounding changes them.
            decimal DM1;
            decimal DM2;
            decimal TPA;
            decimal TPB;
            decimal TK1;
            decimal TK2;
            decimal TK4;
            double dx;
            double dy;
            double dz;

            // A side other than left or right returns before anything is written, so uKeisan is
            // not rounded either.
            switch (eLRKbn) {
                case eLR.左:
                    TPA = sCal.dHidariTnbA;
                    TPB = sCal.dHidariTnbB;
                    break;

                case eLR.右:
                    TPA = sCal.dMigiTnbA;
                    TPB = sCal.dMigiTnbB;
                    break;

                default:
                    return;
            }

            // Shape "I" has a single step here, so any other step number leaves uKeisan untouched
            // until the rounding at the end.
            switch (sCal.KEIJO_KBN) {
                case "G":

                    switch (iShori) {
                        case 1:
                            TK1 = R.DANMEN_TAKASA_1_METER ?? 0;
                            TK2 = R.DANMEN_TAKASA_2_METER ?? 0;
                            uKeisan.WAKU_HABA = (TK1 - TK2);    //クランプ外幅
                            // The length is twice the side's tanpen A, whereas setCalKataTnb_F
                            // uses the section-wide tanpen values for the same step.
                            uKeisan.WAKU_LEN = TPA * 2;         //クランプ長さ
                            break;

                        case 2:
                            uKeisan.WAKU_HABA = R.DANMEN_TAKASA_2_METER ?? 0;   //クランプ外幅
                            uKeisan.WAKU_LEN = TPB * 2;                         //クランプ長さ
                            break;
                    }

                    break;

                case "H":

                    switch (iShori) {
                        case 1:
                            TK1 = R.DANMEN_TAKASA_1_METER ?? 0;
                            TK2 = R.DANMEN_TAKASA_2_METER ?? 0;
                            TK4 = R.DANMEN_TAKASA_4_METER ?? 0;
                            uKeisan.WAKU_HABA = (TK1 - TK2 - TK4);  //クランプ外幅
                            uKeisan.WAKU_LEN = TPA * 2;             //クランプ長さ
                            break;

                        case 2:
                            DM1 = sCal.DANMEN_TANPEN_1_METER;
                            DM2 = sCal.DANMEN_TANPEN_2_METER;
                            TK4 = R.DANMEN_TAKASA_4_METER ?? 0;

                            // The non-zero difference guards the division that follows. The step
                            // writes nothing when the tanpen lengths are equal or when the ratio
                            // of TK4 to half their difference does not exceed sCal.dKj_Kobai1d2.
                            // If DM1 is smaller than DM2, the half difference is negative, so a
                            // positive TK4 gives a negative ratio. Example: TK4 = 0.3, DM1 = 1.0
                            // and DM2 = 0.2 give a ratio of 0.3 / 0.4 = 0.75; if that exceeds the
                            // threshold, the width is the root of 0.09 + 0.16, which is 0.5, and
                            // the length is TPA + TPB.
                            if (DM1 - DM2 != 0) {
                                if ((TK4 / ((DM1 - DM2) / 2)) > sCal.dKj_Kobai1d2) {
                                    // TK4 is squared in decimal before the cast, while the half
                                    // difference is cast first and then squared in double.
                                    dx = (double)(TK4 * TK4);
                                    dy = (double)((DM1 - DM2) / 2);
                                    dy *= dy;
                                    dz = Math.Sqrt(dx + dy);
                                    uKeisan.WAKU_HABA = (decimal)dz;          //クランプ外幅
                                    uKeisan.WAKU_LEN = TPA + TPB;             //クランプ長さ
                                }
                            }
                            break;

                        case 3:
                            // "H" step 3 takes its clamp width from section height 2, as in step 2
                            // of "G".
                            uKeisan.WAKU_HABA = R.DANMEN_TAKASA_2_METER ?? 0;   //クランプ外幅
                            uKeisan.WAKU_LEN = TPB * 2;                       //クランプ長さ
                            break;
                    }

                    break;

                case "I":

                    switch (iShori) {
                        case 1:
                            TK1 = R.DANMEN_TAKASA_1_METER ?? 0;
                            TK2 = R.DANMEN_TAKASA_2_METER ?? 0;

                            // Heights 1 and 2 must both be 0 for height 3 to become the width; the
                            // length is set the same way in either branch.
                            if (TK1 == 0 && TK2 == 0) {
                                uKeisan.WAKU_HABA = (R.DANMEN_TAKASA_3_METER ?? 0);   //クランプ外幅
                            } else {
                                uKeisan.WAKU_HABA = (TK1 - TK2);                      //クランプ外幅
                            }

                            uKeisan.WAKU_LEN = TPA * 2;                       //クランプ長さ
                            break;
                    }

                    break;

                case "J":

                    switch (iShori) {
                        case 1:
                            TK1 = R.DANMEN_TAKASA_1_METER ?? 0;
                            TK2 = R.DANMEN_TAKASA_2_METER ?? 0;

                            if (TK1 == 0 && TK2 == 0) {
                                uKeisan.WAKU_HABA = (R.DANMEN_TAKASA_3_METER ?? 0);   //クランプ外幅
                            } else {
                                // Height 4 is subtracted only when heights 1 and 2 are not both 0.
                                uKeisan.WAKU_HABA = (TK1 - TK2 - (R.DANMEN_TAKASA_4_METER ?? 0));   //クランプ外幅
                            }

                            // In "J" the length uses tanpen A of the side that was passed in.
                            uKeisan.WAKU_LEN = TPA * 2;              //クランプ長さ
                            break;

                        case 2:
                            DM1 = sCal.DANMEN_TANPEN_1_METER;
                            DM2 = sCal.DANMEN_TANPEN_2_METER;
                            TK4 = R.DANMEN_TAKASA_4_METER ?? 0;

                            if (DM1 - DM2 != 0) {
                                if ((TK4 / ((DM1 - DM2) / 2)) > sCal.dKj_Kobai1d2) {
                                    dx = (double)(TK4 * TK4);
                                    dy = (double)((DM1 - DM2) / 2);
                                    dy *= dy;
                                    // As in the "H" slope case, the "J" slope width is taken for
                                    // one side only.
                                    dz = Math.Sqrt(dx + dy);
                                    uKeisan.WAKU_HABA = (decimal)dz;         //クランプ外幅
                                    uKeisan.WAKU_LEN = TPA + TPB;            //クランプ長さ
                                }
                            }

                            break;
                    }

                    break;

            }

            // Null fields, including ones no branch wrote, reach MRnd20 as 0, and values left from
            // before this call are rounded again.
            uKeisan.WAKU_HABA = CommonUtility.MRnd20(uKeisan.WAKU_HABA ?? 0);
            uKeisan.WAKU_LEN = CommonUtility.MRnd20(uKeisan.WAKU_LEN ?? 0);
        }

        /// <summary>
        /// 片側刻み幅/長さをセット
        /// </summary>
        /// <param name="eLRKbn">左右区分</param>
        /// <param name="iShori">処理選択</param>
        /// <param name="uKeisan">計算構造体Udt</param>
        /// <remarks>片側刻み幅/長さをセット</remarks>
        private void setCalKataTnb_F(eLR eLRKbn, int iShori, UdtKeisan uKeisan) {

            // Fills the same two uKeisan fields as setCalKataTnb_E, but reads only the side's
            // tanpen A. The straight-part lengths come from sCal.DANMEN_TANPEN_1_METER and _2
            // directly rather than from doubled side values.
            decimal TPA;
            double dx;
            double dy;
            double dz;

            // Sides other than left and right return before any write or rounding.
            switch (eLRKbn) {
                case eLR.左:
                    TPA = sCal.dHidariTnbA;
                    break;

                case eLR.右:
                    TPA = sCal.dMigiTnbA;
                    break;

                default:
                    return;
            }

            switch (sCal.KEIJO_KBN) {
                case "G":
                    switch (iShori) {
                        case 1:
                            uKeisan.WAKU_HABA = (R.DANMEN_TAKASA_1_METER ?? 0) - (R.DANMEN_TAKASA_2_METER ?? 0);  //クランプ外幅
                            uKeisan.WAKU_LEN = sCal.DANMEN_TANPEN_1_METER;  //クランプ長さ
                            break;

                        case 2:
                            uKeisan.WAKU_HABA = R.DANMEN_TAKASA_2_METER ?? 0;   //クランプ外幅
                            uKeisan.WAKU_LEN = sCal.DANMEN_TANPEN_2_METER;  //クランプ長さ
                            break;
                    }

                    break;

                case "H":

                    switch (iShori) {
                        case 1:
                            uKeisan.WAKU_HABA = ((R.DANMEN_TAKASA_1_METER ?? 0) - (R.DANMEN_TAKASA_2_METER ?? 0) - (R.DANMEN_TAKASA_4_METER ?? 0));  //クランプ外幅
                            uKeisan.WAKU_LEN = sCal.DANMEN_TANPEN_1_METER;  //クランプ長さ
                            break;

                        case 2:

                            decimal TK4 = R.DANMEN_TAKASA_4_METER ?? 0;

                            // A positive TPA is needed for the division. When TK4 / TPA exceeds
                            // the fixed 0.3, the width is the hypotenuse of TPA and TK4. Example:
                            // TPA = 0.4 and TK4 = 0.3 give 0.75 > 0.3 and a width of 0.5, and with
                            // tanpen 1.0 and 0.2 the length is their mean, 0.6. A positive TPA
                            // with a ratio of 0.3 or less writes nothing.
                            if (TPA > 0) {
                                if (TK4 / TPA > (decimal) 0.3) {
                                    dx = (double)TPA;
                                    dy = (double)TK4;
                                    dz = Math.Sqrt(Math.Pow(dx, 2) + Math.Pow(dy, 2));
                                    uKeisan.WAKU_HABA = (decimal)dz;    //クランプ外幅
                                    uKeisan.WAKU_LEN = (sCal.DANMEN_TANPEN_1_METER + sCal.DANMEN_TANPEN_2_METER) / 2;      //クランプ長さ
                                }
                            } else {
                                // When TPA is 0 or negative, the division is skipped and the width
                                // falls back to TK4 with the same mean length.
                                uKeisan.WAKU_HABA = (R.DANMEN_TAKASA_4_METER ?? 0);  //クランプ外幅
                                uKeisan.WAKU_LEN = (sCal.DANMEN_TANPEN_1_METER + sCal.DANMEN_TANPEN_2_METER) / 2;          //クランプ長さ
                            }

                            break;

                        case 3:
                            uKeisan.WAKU_HABA = (R.DANMEN_TAKASA_2_METER ?? 0);  //クランプ外幅
                            uKeisan.WAKU_LEN = sCal.DANMEN_TANPEN_2_METER;  //クランプ長さ
                            break;
                    }
                    
                    break;

                case "I":

                    switch (iShori) {
                        case 1:
                            // The zero test reads heights 1 and 2 from sCal, while the width
                            // values are read from R, so the two sources decide the branch and the
                            // value separately.
                            if (sCal.DANMEN_TAKASA_1_METER == 0 && sCal.DANMEN_TAKASA_2_METER == 0) {
                                uKeisan.WAKU_HABA = (R.DANMEN_TAKASA_3_METER ?? 0);   //クランプ外幅
                            } else {
                                uKeisan.WAKU_HABA = (R.DANMEN_TAKASA_1_METER ?? 0) - (R.DANMEN_TAKASA_2_METER ?? 0);   //クランプ外幅
                            }

                            uKeisan.WAKU_LEN = sCal.DANMEN_TANPEN_1_METER;    //クランプ長さ
                            break;
                    }

                    break;

                case "J":

                    switch (iShori) {
                        case 1:
                            // As in "I", sCal's heights 1 and 2 choose the branch, and height 4 is
                            // subtracted only in the branch that does not fall back.
                            if (sCal.DANMEN_TAKASA_1_METER == 0 && sCal.DANMEN_TAKASA_2_METER == 0) {
                                uKeisan.WAKU_HABA = (R.DANMEN_TAKASA_3_METER ?? 0);   //クランプ外幅
                            } else {
                                uKeisan.WAKU_HABA = (R.DANMEN_TAKASA_1_METER ?? 0) - (R.DANMEN_TAKASA_2_METER ?? 0) - (R.DANMEN_TAKASA_4_METER ?? 0);   //クランプ外幅
                            }

                            uKeisan.WAKU_LEN = sCal.DANMEN_TANPEN_1_METER;    //クランプ長さ
                            break;

                        case 2:

                            // This is the same slope rule as step 2 of "H", except that TK4 is
                            // read only inside the positive-TPA branch; the fallback branch reads
                            // height 4 from R directly.
                            if (TPA > 0) {
                                decimal TK4 = R.DANMEN_TAKASA_4_METER ?? 0;

                                if (TK4 / TPA > (decimal)0.3) {
                                    dx = (double)TPA;
                                    dy = (double)TK4;
                                    dz = Math.Sqrt(Math.Pow(dx, 2) + Math.Pow(dy, 2));
                                    uKeisan.WAKU_HABA = (decimal)dz;    //クランプ外幅
                                    uKeisan.WAKU_LEN = (sCal.DANMEN_TANPEN_1_METER + sCal.DANMEN_TANPEN_2_METER) / 2;      //クランプ長さ
                                }
                            } else {
                                uKeisan.WAKU_HABA = (R.DANMEN_TAKASA_4_METER ?? 0);  //クランプ外幅
                                uKeisan.WAKU_LEN = (sCal.DANMEN_TANPEN_1_METER + sCal.DANMEN_TANPEN_2_METER) / 2;          //クランプ長さ
                            }

                            break;
                    }
                    
                    break;

            }

            // Rounding runs on whatever the fields hold, so an unmatched step rounds values left
            // from before this call.
            uKeisan.WAKU_HABA = CommonUtility.MRnd20(uKeisan.WAKU_HABA ?? 0);
            uKeisan.WAKU_LEN = CommonUtility.MRnd20(uKeisan.WAKU_LEN ?? 0);
        }

        /// <summary>
        /// 集計時用 片側刻み幅/長さをセット
        /// </summary>
        private void setCalKataTnbData() {

            // Walks each side whose kind in K is "F" or "E" and registers every step from 1 to
            // getCalKataTnbRegCount for that kind through setCalKataTnbDataSb. The order is fixed:
            // left then right for "F", then left then right for "E". A kind other than these two
            // skips the side, and a count of 0 or less runs no steps.
            int iMax;
            int iLoop;

            //左存在なしの場合
            if (K.HIDARI_KBN == "F") {
                // For kind "F", the code passed on is sCal.KATASHU_CD. Example: a count of 3 calls
                // setCalKataTnbDataSb for steps 1, 2 and 3 on the left side.
                iMax = getCalKataTnbRegCount(K.HIDARI_KBN);
                for (iLoop = 1; iLoop <= iMax; iLoop++) {
                    setCalKataTnbDataSb(eLR.左, K.HIDARI_KBN, sCal.KATASHU_CD, iLoop);
                }
            }

            //右存在なしの場合
            if (K.MIGI_KBN == "F") {
                iMax = getCalKataTnbRegCount(K.MIGI_KBN);
                for (iLoop = 1; iLoop <= iMax; iLoop++) {
                    setCalKataTnbDataSb(eLR.右, K.MIGI_KBN, sCal.KATASHU_CD, iLoop);
                }
            }

            //左存在の場合
            if (K.HIDARI_KBN == "E") {
                iMax = getCalKataTnbRegCount(K.HIDARI_KBN);
                for (iLoop = 1; iLoop <= iMax; iLoop++) {
                    // Kind "E" passes sCal.h_kata_cd_1 as the code.
                    setCalKataTnbDataSb(eLR.左, K.HIDARI_KBN, sCal.h_kata_cd_1, iLoop);
                }
            }

            //右存在の場合
            if (K.MIGI_KBN == "E") {
                iMax = getCalKataTnbRegCount(K.MIGI_KBN);
                for (iLoop = 1; iLoop <= iMax; iLoop++) {
                    // The right side is also given sCal.h_kata_cd_1 here, the same code as the
                    // left.
                    setCalKataTnbDataSb(eLR.右, K.MIGI_KBN, sCal.h_kata_cd_1, iLoop);
                }
            }

        }

    }
}
