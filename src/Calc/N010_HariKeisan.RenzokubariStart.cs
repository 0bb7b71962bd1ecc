/*
 * Fills index 0 of twelve integer arrays with bar counts for the start of a continuous-beam run,
 * deciding for each whether a count is carried over from LPrev or reset to zero. The arrays are
 * split by main-bar group 1 or 2 (iS1 or iS2, fed from the SHUKIN_1 or SHUKIN_2 fields), by top
 * (U, from UWA fields) or bottom (S, from SHITA fields), and by layer 1 to 3. The result depends
 * on several inputs: sCal2.iHcnt, HPrev's anchor, list and MIGI_KBN divisions, whether L and LPrev
 * agree on bar material and diameter, and, for anchor 0, whether HARI_SEI_METER moved by more than
 * 0.1. Counts copied from LPrev read null as zero, and only index 0 of each array is touched.
 */
using System;
using K_RC_COMMON_LIB;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// [耐震診断鉄筋比計算クラス]
    /// </summary>
    /// <remarks>耐震診断のデフォルトの鉄筋比の計算を行う</remarks>
    public partial class N010_HariKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// 連続バリシーケンステーブル設定（スタートの場合）
        /// </summary>
        /// <remarks>
        /// 連続バリシーケンステーブル：（0,0）位置のみ必要になる
        /// </remarks>
        private void setInitRenzokubariStart()
        {
            // When sCal2.iHcnt is zero there is nothing to compare with, so all twelve start
            // entries are cleared and the anchor, list and bar-matching rules below are skipped
            // entirely.
            if (sCal2.iHcnt == 0)
            {
                // 変わった場合は、init
                iS1U1[0] = 0;
                // Every array in both groups, top and bottom, is zeroed here, so whatever a
                // previous call left at index 0 cannot leak into this run.
                iS1U2[0] = 0;
                iS1U3[0] = 0;
                iS1S3[0] = 0;
                iS1S2[0] = 0;
                iS1S1[0] = 0;
                iS2U1[0] = 0;
                iS2U2[0] = 0;
                iS2U3[0] = 0;
                iS2S3[0] = 0;
                iS2S2[0] = 0;
                iS2S1[0] = 0;
            }
            else
            {
                // dCalc is only assigned and read in the anchor ""/"0" branch; the other anchor
                // cases never look at the beam depth.
                double dCalc;
                // The anchor division of HPrev picks which sides may inherit counts: ""/"0" lets
                // both top and bottom inherit, "1" only bottom, "2" only top, and "3" neither. Any
                // other value matches no case, so all twelve entries keep whatever they held
                // before this call.
                switch (CommonUtility.IsNullSpace(HPrev.ANCHOR_KBN))  // アンカー区分
                {
                    // In this branch the depth comparison decides whether bottom counts can be
                    // inherited; top counts can be inherited either way, subject to the bar match.
                    case "":
                    case "0":
                        #region case 0 or ""
                        // Null depths count as zero, so a missing LPrev depth with L at 0.8 gives
                        // dCalc 0.8 and is treated as a change.
                        dCalc = (double)((L.HARI_SEI_METER ?? 0) - (LPrev.HARI_SEI_METER ?? 0));
                        // The absolute value makes the test symmetric: 0.80 against 0.65 gives
                        // 0.15 (changed, bottoms cleared), while 0.80 against 0.75 gives 0.05
                        // (unchanged, bottoms may be inherited). A difference must exceed 0.1, not
                        // merely equal it.
                        if (Math.Abs(dCalc) > 0.1)  // 変わったか？
                        {
                            // With a changed depth, bottom counts of both groups are cleared
                            // before either top group is considered, so nothing below can
                            // reintroduce them in this path.
                            iS1S3[0] = 0;　// 下端筋3段目
                            iS1S2[0] = 0;　// 下端筋2段目
                            iS1S1[0] = 0;　// 下端筋1段目
                            iS2S3[0] = 0;　// ２列下端筋 下端筋3段目
                            iS2S2[0] = 0;　// ２列下端筋　下端筋2段目
                            iS2S1[0] = 0;　// ２列下端筋 下端筋1段目

                            // Top counts of group 1 are inherited only when both the material code
                            // and the diameter of main bar 1 compare equal between L and LPrev; a
                            // mismatch in either sends control to the else branch, which zeroes
                            // them.
                            if (L.SHUKIN_1_ZAI_CD == LPrev.SHUKIN_1_ZAI_CD && L.SHUKIN_1_KEI == LPrev.SHUKIN_1_KEI)   // 上筋,反対側上筋
                            {
                                #region
                                // The list division chooses which LPrev field set supplies the
                                // counts. "", "0", "2" and "4" read the NAI fields, while "1" and
                                // "3" read the GAI fields. Any other value copies nothing, leaving
                                // the earlier contents of these three entries in place.
                                switch (CommonUtility.IsNullSpace(HPrev.LIST_KBN)) // リスト区分
                                {
                                    case "":
                                    case "0":
                                        iS1U1[0] = LPrev.SHUKIN_1_NAI_UWA_1DAN_HON ?? 0; //内法上端筋 1段本数
                                        iS1U2[0] = LPrev.SHUKIN_1_NAI_UWA_2DAN_HON ?? 0; // 　2段本数
                                        iS1U3[0] = LPrev.SHUKIN_1_NAI_UWA_3DAN_HON ?? 0; // 　3段本数
                                        break;
                                    // For list division "1" or "3" the GAI_UWA fields are read
                                    // instead of the NAI_UWA ones, with the same null-as-zero
                                    // rule.
                                    case "1":
                                    case "3":
                                        iS1U1[0] = LPrev.SHUKIN_1_GAI_UWA_1DAN_HON ?? 0;
                                        iS1U2[0] = LPrev.SHUKIN_1_GAI_UWA_2DAN_HON ?? 0;
                                        iS1U3[0] = LPrev.SHUKIN_1_GAI_UWA_3DAN_HON ?? 0;
                                        break;
                                    // Division "2" or "4" reads exactly the same NAI_UWA fields as
                                    // ""/"0"; the two groups of cases give identical results.
                                    case "2":
                                    case "4":
                                        iS1U1[0] = LPrev.SHUKIN_1_NAI_UWA_1DAN_HON ?? 0;　// 内法上端筋 1段本数
                                        iS1U2[0] = LPrev.SHUKIN_1_NAI_UWA_2DAN_HON ?? 0;　// 　2段本数
                                        iS1U3[0] = LPrev.SHUKIN_1_NAI_UWA_3DAN_HON ?? 0;
                                        break;

                                }
                                #endregion
                                #region
                                // This check must run after the switch: a MIGI_KBN of "F" on HPrev
                                // overrides whatever was just copied and forces the three group-1
                                // top counts back to zero even though the bars matched.
                                if (CommonUtility.IsNullSpace(HPrev.MIGI_KBN) == "F")
                                {
                                    iS1U1[0] = 0; //内法上端筋 1段本数
                                    iS1U2[0] = 0; // 　2段本数
                                    iS1U3[0] = 0; // 　3段本数
                                }
                                #endregion
                            }
                            else
                            {
                                // Different material or diameter means the previous counts do not
                                // apply, so group-1 top counts start from zero.
                                iS1U1[0] = 0; //内法上端筋 1段本数
                                iS1U2[0] = 0; // 　2段本数
                                iS1U3[0] = 0; // 　3段本数
                            }

                            // Group 2 is decided independently with the SHUKIN_2 fields, so group
                            // 1 may inherit while group 2 is reset, or the other way round.
                            if (L.SHUKIN_2_ZAI_CD == LPrev.SHUKIN_2_ZAI_CD && L.SHUKIN_2_KEI == LPrev.SHUKIN_2_KEI)   // 上筋,反対側上筋
                            {
                                #region
                                // Same list-division mapping as for group 1: NAI fields for
                                // ""/"0"/"2"/"4", GAI fields for "1"/"3", no change for other
                                // values.
                                switch (CommonUtility.IsNullSpace(HPrev.LIST_KBN)) //リスト区分
                                {
                                    case "":
                                    case "0":
                                        iS2U1[0] = LPrev.SHUKIN_2_NAI_UWA_1DAN_HON ?? 0; //内法上端筋 1段本数
                                        iS2U2[0] = LPrev.SHUKIN_2_NAI_UWA_2DAN_HON ?? 0; // 　2段本数
                                        iS2U3[0] = LPrev.SHUKIN_2_NAI_UWA_3DAN_HON ?? 0; // 　3段本数
                                        break;
                                    case "1":
                                    case "3":
                                        iS2U1[0] = LPrev.SHUKIN_2_GAI_UWA_1DAN_HON ?? 0;
                                        iS2U2[0] = LPrev.SHUKIN_2_GAI_UWA_2DAN_HON ?? 0;
                                        iS2U3[0] = LPrev.SHUKIN_2_GAI_UWA_3DAN_HON ?? 0;
                                        break;
                                    case "2":
                                    case "4":
                                        iS2U1[0] = LPrev.SHUKIN_2_NAI_UWA_1DAN_HON ?? 0;　// 内法上端筋 1段本数
                                        iS2U2[0] = LPrev.SHUKIN_2_NAI_UWA_2DAN_HON ?? 0;　// 　2段本数
                                        iS2U3[0] = LPrev.SHUKIN_2_NAI_UWA_3DAN_HON ?? 0;
                                        break;

                                }
                                #endregion
                                // As for group 1, MIGI_KBN "F" is applied after the copy and
                                // clears the three group-2 top counts it may have set.
                                if (CommonUtility.IsNullSpace(HPrev.MIGI_KBN) == "F")
                                {
                                    iS2U1[0] = 0; //内法上端筋 1段本数
                                    iS2U2[0] = 0; // 　2段本数
                                    iS2U3[0] = 0; // 　3段本数
                                }
                            }
                            else
                            {
                                // A material or diameter mismatch on main bar 2 resets its top
                                // counts regardless of the list and MIGI_KBN divisions.
                                iS2U1[0] = 0; //内法上端筋 1段本数
                                iS2U2[0] = 0; // 　2段本数
                                iS2U3[0] = 0; // 　3段本数
                            }
                        }
                        else
                        {
                            // Depth moved by 0.1 or less, so both top and bottom counts of group 1
                            // may be inherited, again only when material code and diameter match.
                            if (L.SHUKIN_1_ZAI_CD == LPrev.SHUKIN_1_ZAI_CD && L.SHUKIN_1_KEI == LPrev.SHUKIN_1_KEI)   // 上筋,反対側上筋
                            {
                                #region
                                // Each case sets all six group-1 entries from one field family:
                                // NAI_UWA and NAI_SHITA for ""/"0"/"2"/"4", GAI_UWA and GAI_SHITA
                                // for "1"/"3". Unlisted values leave all six unchanged.
                                switch (CommonUtility.IsNullSpace(HPrev.LIST_KBN))  // リスト区分
                                {
                                    case "":
                                    case "0":
                                        iS1U1[0] = LPrev.SHUKIN_1_NAI_UWA_1DAN_HON ?? 0; //内法上端筋 1段本数
                                        iS1U2[0] = LPrev.SHUKIN_1_NAI_UWA_2DAN_HON ?? 0; // 　2段本数
                                        iS1U3[0] = LPrev.SHUKIN_1_NAI_UWA_3DAN_HON ?? 0; // 　3段本数
                                        // Bottom counts come from the NAI_SHITA fields of LPrev
                                        // and follow the same field choice as the top counts set
                                        // just above.
                                        iS1S1[0] = LPrev.SHUKIN_1_NAI_SHITA_1DAN_HON ?? 0; // 内法下端筋 1段本数
                                        iS1S2[0] = LPrev.SHUKIN_1_NAI_SHITA_2DAN_HON ?? 0; // 　2段本数
                                        iS1S3[0] = LPrev.SHUKIN_1_NAI_SHITA_3DAN_HON ?? 0; // 　3段本数
                                        break;

                                    case "1":
                                    case "3":
                                        iS1U1[0] = LPrev.SHUKIN_1_GAI_UWA_1DAN_HON ?? 0;
                                        iS1U2[0] = LPrev.SHUKIN_1_GAI_UWA_2DAN_HON ?? 0;
                                        iS1U3[0] = LPrev.SHUKIN_1_GAI_UWA_3DAN_HON ?? 0;
                                        // For "1" or "3" the bottom counts come from the GAI_SHITA
                                        // fields, matching the GAI_UWA choice for the top.
                                        iS1S1[0] = LPrev.SHUKIN_1_GAI_SHITA_1DAN_HON ?? 0;
                                        iS1S2[0] = LPrev.SHUKIN_1_GAI_SHITA_2DAN_HON ?? 0;
                                        iS1S3[0] = LPrev.SHUKIN_1_GAI_SHITA_3DAN_HON ?? 0;
                                        break;

                                    case "2":
                                    case "4":
                                        iS1U1[0] = LPrev.SHUKIN_1_NAI_UWA_1DAN_HON ?? 0;　// 内法上端筋 1段本数
                                        iS1U2[0] = LPrev.SHUKIN_1_NAI_UWA_2DAN_HON ?? 0;　// 　2段本数
                                        iS1U3[0] = LPrev.SHUKIN_1_NAI_UWA_3DAN_HON ?? 0;
                                        iS1S1[0] = LPrev.SHUKIN_1_NAI_SHITA_1DAN_HON ?? 0; // 内法下端筋 1段本数
                                        iS1S2[0] = LPrev.SHUKIN_1_NAI_SHITA_2DAN_HON ?? 0; // 　2段本数
                                        iS1S3[0] = LPrev.SHUKIN_1_NAI_SHITA_3DAN_HON ?? 0; // 　3段本数
                                        break;

                                }
                                #endregion

                                // MIGI_KBN "F" clears all six group-1 entries at once, top and
                                // bottom, after the copy.
                                if (CommonUtility.IsNullSpace(HPrev.MIGI_KBN) == "F")
                                {
                                    iS1U1[0] = 0; //内法上端筋 1段本数
                                    iS1U2[0] = 0; // 　2段本数
                                    iS1U3[0] = 0; // 　3段本数
                                    iS1S1[0] = 0; // 内法下端筋 1段本数
                                    iS1S2[0] = 0; // 　2段本数
                                    iS1S3[0] = 0; // 　3段本数
                                }
                            }
                            else
                            {
                                // On a bar mismatch both top and bottom of group 1 are zeroed,
                                // since neither side may inherit.
                                iS1U1[0] = 0; //内法上端筋 1段本数
                                iS1U2[0] = 0; // 　2段本数
                                iS1U3[0] = 0; // 　3段本数
                                iS1S1[0] = 0; // 内法下端筋 1段本数
                                iS1S2[0] = 0; // 　2段本数
                                iS1S3[0] = 0; // 　3段本数
                            }


                            // Group 2 repeats the full top-and-bottom inheritance with the
                            // SHUKIN_2 fields and its own material and diameter match.
                            if (L.SHUKIN_2_ZAI_CD == LPrev.SHUKIN_2_ZAI_CD && L.SHUKIN_2_KEI == LPrev.SHUKIN_2_KEI)   // 上筋,反対側上筋
                            {
                                #region
                                // Same field selection as group 1: NAI for ""/"0"/"2"/"4", GAI for
                                // "1"/"3", nothing for other values.
                                switch (CommonUtility.IsNullSpace(HPrev.LIST_KBN))  //リスト区分
                                {
                                    case "":
                                    case "0":
                                        iS2U1[0] = LPrev.SHUKIN_2_NAI_UWA_1DAN_HON ?? 0; //内法上端筋 1段本数
                                        iS2U2[0] = LPrev.SHUKIN_2_NAI_UWA_2DAN_HON ?? 0; // 　2段本数
                                        iS2U3[0] = LPrev.SHUKIN_2_NAI_UWA_3DAN_HON ?? 0; // 　3段本数
                                        iS2S1[0] = LPrev.SHUKIN_2_NAI_SHITA_1DAN_HON ?? 0; // 内法下端筋 1段本数
                                        iS2S2[0] = LPrev.SHUKIN_2_NAI_SHITA_2DAN_HON ?? 0; // 　2段本数
                                        iS2S3[0] = LPrev.SHUKIN_2_NAI_SHITA_3DAN_HON ?? 0; // 　3段本数
                                        break;

                                    case "1":
                                    case "3":
                                        iS2U1[0] = LPrev.SHUKIN_2_GAI_UWA_1DAN_HON ?? 0;
                                        iS2U2[0] = LPrev.SHUKIN_2_GAI_UWA_2DAN_HON ?? 0;
                                        iS2U3[0] = LPrev.SHUKIN_2_GAI_UWA_3DAN_HON ?? 0;
                                        iS2S1[0] = LPrev.SHUKIN_2_GAI_SHITA_1DAN_HON ?? 0;
                                        iS2S2[0] = LPrev.SHUKIN_2_GAI_SHITA_2DAN_HON ?? 0;
                                        iS2S3[0] = LPrev.SHUKIN_2_GAI_SHITA_3DAN_HON ?? 0;
                                        break;

                                    case "2":
                                    case "4":
                                        iS2U1[0] = LPrev.SHUKIN_2_NAI_UWA_1DAN_HON ?? 0;　// 内法上端筋 1段本数
                                        iS2U2[0] = LPrev.SHUKIN_2_NAI_UWA_2DAN_HON ?? 0;　// 　2段本数
                                        iS2U3[0] = LPrev.SHUKIN_2_NAI_UWA_3DAN_HON ?? 0;　// 　3段本数
                                        iS2S1[0] = LPrev.SHUKIN_2_NAI_SHITA_1DAN_HON ?? 0; // 内法下端筋 1段本数
                                        iS2S2[0] = LPrev.SHUKIN_2_NAI_SHITA_2DAN_HON ?? 0; // 　2段本数
                                        iS2S3[0] = LPrev.SHUKIN_2_NAI_SHITA_3DAN_HON ?? 0; // 　3段本数
                                        break;

                                }
                                #endregion

                                // The "F" override again follows the copy so it wins over any
                                // inherited group-2 counts.
                                if (CommonUtility.IsNullSpace(HPrev.MIGI_KBN) == "F")
                                {
                                    iS2U1[0] = 0; //内法上端筋 1段本数
                                    iS2U2[0] = 0; // 　2段本数
                                    iS2U3[0] = 0; // 　3段本数
                                    iS2S1[0] = 0; // 内法下端筋 1段本数
                                    iS2S2[0] = 0; // 　2段本数
                                    iS2S3[0] = 0; // 　3段本数
                                }
                            }
                            else
                            {
                                // A mismatch on main bar 2 clears all six group-2 entries.
                                iS2U1[0] = 0; //内法上端筋 1段本数
                                iS2U2[0] = 0; // 　2段本数
                                iS2U3[0] = 0; // 　3段本数
                                iS2S1[0] = 0; // 内法下端筋 1段本数
                                iS2S2[0] = 0; // 　2段本数
                                iS2S3[0] = 0; // 　3段本数
                            }
                        }
                        #endregion
                        break;
                    // Anchor division "1": top counts of both groups are zeroed unconditionally
                    // before any matching, so only bottom counts can be inherited, and no depth
                    // check applies.
                    case "1":
                        #region
                        iS1U1[0] = 0; //内法上端筋 1段本数
                        iS1U2[0] = 0; // 　2段本数
                        iS1U3[0] = 0; // 　3段本数
                        iS2U1[0] = 0; //内法上端筋 1段本数
                        iS2U2[0] = 0; // 　2段本数
                        iS2U3[0] = 0; // 　3段本数

                        // Group-1 bottom counts are inherited only on a material and diameter
                        // match with LPrev.
                        if (L.SHUKIN_1_ZAI_CD == LPrev.SHUKIN_1_ZAI_CD && L.SHUKIN_1_KEI == LPrev.SHUKIN_1_KEI)   // 上筋,反対側上筋
                        {
                            #region
                            // Only SHITA fields are read here: NAI_SHITA for ""/"0"/"2"/"4",
                            // GAI_SHITA for "1"/"3"; unlisted list divisions leave the three
                            // bottom entries unchanged.
                            switch (CommonUtility.IsNullSpace(HPrev.LIST_KBN))  // リスト区分
                            {
                                case "":
                                case "0":
                                    iS1S1[0] = LPrev.SHUKIN_1_NAI_SHITA_1DAN_HON ?? 0; // 内法下端筋 1段本数
                                    iS1S2[0] = LPrev.SHUKIN_1_NAI_SHITA_2DAN_HON ?? 0; // 　2段本数
                                    iS1S3[0] = LPrev.SHUKIN_1_NAI_SHITA_3DAN_HON ?? 0; // 　3段本数
                                    break;
                                case "1":
                                case "3":
                                    iS1S1[0] = LPrev.SHUKIN_1_GAI_SHITA_1DAN_HON ?? 0;
                                    iS1S2[0] = LPrev.SHUKIN_1_GAI_SHITA_2DAN_HON ?? 0;
                                    iS1S3[0] = LPrev.SHUKIN_1_GAI_SHITA_3DAN_HON ?? 0;
                                    break;
                                case "2":
                                case "4":
                                    iS1S1[0] = LPrev.SHUKIN_1_NAI_SHITA_1DAN_HON ?? 0; // 内法下端筋 1段本数
                                    iS1S2[0] = LPrev.SHUKIN_1_NAI_SHITA_2DAN_HON ?? 0; // 　2段本数
                                    iS1S3[0] = LPrev.SHUKIN_1_NAI_SHITA_3DAN_HON ?? 0; // 　3段本数

                                    break;

                            }
                            #endregion
                            // MIGI_KBN "F" clears the group-1 bottom counts just copied; the top
                            // ones are already zero.
                            if (CommonUtility.IsNullSpace(HPrev.MIGI_KBN) == "F")
                            {
                                iS1S1[0] = 0; // 内法下端筋 1段本数
                                iS1S2[0] = 0; // 　2段本数
                                iS1S3[0] = 0; // 　3段本数
                            }
                        }
                        else
                        {
                            // Bar mismatch resets the group-1 bottom counts.
                            iS1S1[0] = 0; // 内法下端筋 1段本数
                            iS1S2[0] = 0; // 　2段本数
                            iS1S3[0] = 0; // 　3段本数
                        }

                        // Group 2 bottoms follow the same rule with the SHUKIN_2 fields, decided
                        // independently of group 1.
                        if (L.SHUKIN_2_ZAI_CD == LPrev.SHUKIN_2_ZAI_CD && L.SHUKIN_2_KEI == LPrev.SHUKIN_2_KEI)   // 上筋,反対側上筋
                        {
                            #region
                            // NAI_SHITA for ""/"0"/"2"/"4", GAI_SHITA for "1"/"3", as for group 1.
                            switch (CommonUtility.IsNullSpace(HPrev.LIST_KBN))  // リスト区分
                            {
                                case "":
                                case "0":
                                    iS2S1[0] = LPrev.SHUKIN_2_NAI_SHITA_1DAN_HON ?? 0; // 内法下端筋 1段本数
                                    iS2S2[0] = LPrev.SHUKIN_2_NAI_SHITA_2DAN_HON ?? 0; // 　2段本数
                                    iS2S3[0] = LPrev.SHUKIN_2_NAI_SHITA_3DAN_HON ?? 0; // 　3段本数
                                    break;
                                case "1":
                                case "3":
                                    iS2S1[0] = LPrev.SHUKIN_2_GAI_SHITA_1DAN_HON ?? 0;
                                    iS2S2[0] = LPrev.SHUKIN_2_GAI_SHITA_2DAN_HON ?? 0;
                                    iS2S3[0] = LPrev.SHUKIN_2_GAI_SHITA_3DAN_HON ?? 0;
                                    break;
                                case "2":
                                case "4":
                                    iS2S1[0] = LPrev.SHUKIN_2_NAI_SHITA_1DAN_HON ?? 0; // 内法下端筋 1段本数
                                    iS2S2[0] = LPrev.SHUKIN_2_NAI_SHITA_2DAN_HON ?? 0; // 　2段本数
                                    iS2S3[0] = LPrev.SHUKIN_2_NAI_SHITA_3DAN_HON ?? 0; // 　3段本数
                                    break;

                            }
                            #endregion
                            // The "F" override clears the group-2 bottom counts after the copy.
                            if (CommonUtility.IsNullSpace(HPrev.MIGI_KBN) == "F")
                            {
                                iS2S1[0] = 0; // 内法下端筋 1段本数
                                iS2S2[0] = 0; // 　2段本数
                                iS2S3[0] = 0; // 　3段本数
                            }
                        }
                        else
                        {
                            // Bar mismatch on main bar 2 resets its bottom counts.
                            iS2S1[0] = 0; // 内法下端筋 1段本数
                            iS2S2[0] = 0; // 　2段本数
                            iS2S3[0] = 0; // 　3段本数
                        }
                        #endregion
                        break;
                    // Anchor division "2" mirrors "1": bottom counts of both groups are zeroed
                    // first, so only top counts can be inherited, again without any depth check.
                    case "2":
                        #region
                        iS1S1[0] = 0; // 下端筋1段目
                        iS1S2[0] = 0; // 下端筋2段目
                        iS1S3[0] = 0; // 下端筋3段目
                        iS2S1[0] = 0; // 2列目下端筋
                        iS2S2[0] = 0; // 2列目下端筋
                        iS2S3[0] = 0; // 2列目下端筋

                        // Group-1 top counts are inherited on a material and diameter match,
                        // reading NAI_UWA or GAI_UWA by list division.
                        if (L.SHUKIN_1_ZAI_CD == LPrev.SHUKIN_1_ZAI_CD && L.SHUKIN_1_KEI == LPrev.SHUKIN_1_KEI)   // 上筋,反対側上筋
                        {
                            #region
                            switch (CommonUtility.IsNullSpace(HPrev.LIST_KBN))  // リスト区分
                            {
                                case "":
                                case "0":
                                    iS1U1[0] = LPrev.SHUKIN_1_NAI_UWA_1DAN_HON ?? 0; //内法上端筋 1段本数
                                    iS1U2[0] = LPrev.SHUKIN_1_NAI_UWA_2DAN_HON ?? 0; // 　2段本数
                                    iS1U3[0] = LPrev.SHUKIN_1_NAI_UWA_3DAN_HON ?? 0; // 　3段本数
                                    break;
                                case "1":
                                case "3":
                                    iS1U1[0] = LPrev.SHUKIN_1_GAI_UWA_1DAN_HON ?? 0;
                                    iS1U2[0] = LPrev.SHUKIN_1_GAI_UWA_2DAN_HON ?? 0;
                                    iS1U3[0] = LPrev.SHUKIN_1_GAI_UWA_3DAN_HON ?? 0;
                                    break;
                                case "2":
                                case "4":
                                    iS1U1[0] = LPrev.SHUKIN_1_NAI_UWA_1DAN_HON ?? 0; //内法上端筋 1段本数
                                    iS1U2[0] = LPrev.SHUKIN_1_NAI_UWA_2DAN_HON ?? 0; // 　2段本数
                                    iS1U3[0] = LPrev.SHUKIN_1_NAI_UWA_3DAN_HON ?? 0; // 　3段本数
                                    break;

                            }
                            #endregion
                            // MIGI_KBN "F" clears the group-1 top counts after the copy.
                            if (CommonUtility.IsNullSpace(HPrev.MIGI_KBN) == "F")
                            {
                                iS1U1[0] = 0; //内法上端筋 1段本数
                                iS1U2[0] = 0; // 　2段本数
                                iS1U3[0] = 0; // 　3段本数
                            }
                        }
                        else
                        {
                            // Bar mismatch resets the group-1 top counts.
                            iS1U1[0] = 0; //内法上端筋 1段本数
                            iS1U2[0] = 0; // 　2段本数
                            iS1U3[0] = 0; // 　3段本数
                        }

                        // Group-2 top counts use the SHUKIN_2 fields and their own match,
                        // independent of group 1.
                        if (L.SHUKIN_2_ZAI_CD == LPrev.SHUKIN_2_ZAI_CD && L.SHUKIN_2_KEI == LPrev.SHUKIN_2_KEI)   // 上筋,反対側上筋
                        {
                            #region
                            switch (CommonUtility.IsNullSpace(HPrev.LIST_KBN))  // リスト区分
                            {
                                case "":
                                case "0":
                                    iS2U1[0] = LPrev.SHUKIN_2_NAI_UWA_1DAN_HON ?? 0; //内法上端筋 1段本数
                                    iS2U2[0] = LPrev.SHUKIN_2_NAI_UWA_2DAN_HON ?? 0; // 　2段本数
                                    iS2U3[0] = LPrev.SHUKIN_2_NAI_UWA_3DAN_HON ?? 0; // 　3段本数
                                    break;
                                case "1":
                                case "3":
                                    iS2U1[0] = LPrev.SHUKIN_2_GAI_UWA_1DAN_HON ?? 0;
                                    iS2U2[0] = LPrev.SHUKIN_2_GAI_UWA_2DAN_HON ?? 0;
                                    iS2U3[0] = LPrev.SHUKIN_2_GAI_UWA_3DAN_HON ?? 0;
                                    break;
                                case "2":
                                case "4":
                                    iS2U1[0] = LPrev.SHUKIN_2_NAI_UWA_1DAN_HON ?? 0;　// 内法上端筋 1段本数
                                    iS2U2[0] = LPrev.SHUKIN_2_NAI_UWA_2DAN_HON ?? 0;　// 　2段本数
                                    iS2U3[0] = LPrev.SHUKIN_2_NAI_UWA_3DAN_HON ?? 0;
                                    break;

                            }
                            #endregion
                            // MIGI_KBN "F" clears the group-2 top counts after the copy.
                            if (CommonUtility.IsNullSpace(HPrev.MIGI_KBN) == "F")
                            {
                                iS2U1[0] = 0; //内法上端筋 1段本数
                                iS2U2[0] = 0; // 　2段本数
                                iS2U3[0] = 0; // 　3段本数
                            }
                        }
                        else
                        {
                            // Bar mismatch on main bar 2 resets its top counts.
                            iS2U1[0] = 0; //内法上端筋 1段本数
                            iS2U2[0] = 0; // 　2段本数
                            iS2U3[0] = 0; // 　3段本数
                        }
                        #endregion
                        break;
                    // Anchor division "3": all twelve entries are zeroed with no bar matching or
                    // list lookup, so nothing from LPrev is carried over.
                    case "3":
                        #region
                        iS1U1[0] = 0; //内法上端筋 1段本数
                        iS1U2[0] = 0; // 　2段本数
                        iS1U3[0] = 0; // 　3段本数
                        iS1S1[0] = 0; // 内法下端筋 1段本数
                        iS1S2[0] = 0; // 　2段本数
                        iS1S3[0] = 0; // 　3段本数
                        iS2U1[0] = 0; //内法上端筋 1段本数
                        iS2U2[0] = 0; // 　2段本数
                        iS2U3[0] = 0; // 　3段本数
                        iS2S1[0] = 0; // 内法下端筋 1段本数
                        iS2S2[0] = 0; // 　2段本数
                        iS2S3[0] = 0; // 　3段本数
                        #endregion
                        break;

                }
            }
        }
    }
}
