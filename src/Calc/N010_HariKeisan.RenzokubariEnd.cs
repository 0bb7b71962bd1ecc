/*
 * Sets index 4 of twelve bar-count arrays (iS1U1–iS1U3, iS1S1–iS1S3, iS2U1–iS2U3, iS2S1–iS2S3) for
 * the end of a continuous beam. The final span, where sCal2.iHcnt equals sCal.iEnd, gets all
 * zeros. Otherwise H.ANCHOR_KBN decides which tiers may be filled: upper, lower, both, or neither.
 * For ANCHOR_KBN "" or "0", a depth difference over 0.1 between L and LNext drops the lower tiers.
 * Each group copies counts from LNext only if its SHUKIN material code and KEI match between L and
 * LNext. HNext.LIST_KBN picks NAI or GAI fields, and HNext.HIDARI_KBN "F" clears them, so the
 * arrays and sCal, sCal2, H, L, LNext and HNext must all be set before the call.
 */
using K_RC_COMMON_LIB.Utility;
using K_RC_SERVER.Properties;
using System;

namespace K_RC_SERVER.Calc
{
    //
    //  ハンチ計算
    //

    public partial class N010_HariKeisan : N000_KeisanKyotsu
    {
        ///<summary>
        /// 連続梁用のハンチ計算を行う
        ///</summary>
        private void setInitRenzokubariEnd()
        {
            //終端のハンチは０
            //最後の区間の終端
            int iA = sCal.iEnd;               //最後の区間数
            // Every assignment in the method targets this index, so each of the twelve arrays must
            // have at least five elements or the first write throws IndexOutOfRangeException.
            int iN = 4;
            // iB is the position after the current count; for example, with sCal.iEnd = 3,
            // sCal2.iHcnt = 2 gives iB = 3, which matches the end, while sCal2.iHcnt = 1 gives iB
            // = 2, which does not.
            int iB = sCal2.iHcnt + 1;           //対象端部ｶｳﾝﾄ
            // When the current count already equals the last span number, there is no following
            // span to borrow bars from, so all twelve slots are cleared.
            if (sCal2.iHcnt == iA)
            {
                //最終区間は上下ハンチ無し
                iS1U1[iN] = 0;
                iS1U2[iN] = 0;
                iS1U3[iN] = 0;
                iS1S3[iN] = 0;
                iS1S2[iN] = 0;
                iS1S1[iN] = 0;
                iS2U1[iN] = 0;               //上１段目
                iS2U2[iN] = 0;
                iS2U3[iN] = 0;
                iS2S3[iN] = 0;
                iS2S2[iN] = 0;
                iS2S1[iN] = 0;
                // Returning here skips the whole ANCHOR_KBN switch, so the final span never reads
                // any field of LNext or HNext.
                return;
            }

            //定着区分
            switch (CommonUtility.IsNullSpace(H.ANCHOR_KBN))
            {
                // Empty and "0" share one path; an ANCHOR_KBN value other than "", "0", "1", "2"
                // or "3" matches no case and assigns nothing, so slot 4 of every array keeps
                // whatever it held before the call.
                case "":
                case "0":
                    {
                        // A null beam depth on either side counts as 0 here; for example, L at
                        // 0.60 and LNext at 0.45 give d = 0.15, and a null LNext depth with L at
                        // 0.60 gives d = 0.60.
                        double d = (double)((L.HARI_SEI_METER ?? 0) - (LNext.HARI_SEI_METER ?? 0));
                        // The test uses the absolute value, so a deeper or a shallower next span
                        // is treated alike; with 0.60 against 0.55, d = 0.05 does not exceed 0.1
                        // and the else branch copies both tiers.
                        if (Math.Abs(d) > 0.1D)
                        {
                            // Because the depths differ, all lower-tier slots for both groups are
                            // cleared first and nothing later in this branch writes them again, so
                            // only the upper tiers can carry counts.
                            iS1S3[iN] = 0;
                            iS1S2[iN] = 0;
                            iS1S1[iN] = 0;
                            iS2S3[iN] = 0;
                            iS2S2[iN] = 0;
                            iS2S1[iN] = 0;
                            // Group 1 upper counts are copied only when both the material code and
                            // KEI of SHUKIN_1 are equal on L and LNext; a difference in either one
                            // sends control to the clearing branch below.
                            if ((L.SHUKIN_1_ZAI_CD == LNext.SHUKIN_1_ZAI_CD) && (L.SHUKIN_1_KEI == LNext.SHUKIN_1_KEI))
                            {
                                // A LIST_KBN value other than "", "0", "1", "2", "3" or "4"
                                // matches no case, so iS1U1–iS1U3 keep their earlier values unless
                                // the HIDARI_KBN check below clears them.
                                switch (CommonUtility.IsNullSpace(HNext.LIST_KBN))
                                {

                                    //左区間=梁同一（左 = 右）
                                    //左区間=梁同一（厚さ変化なし）
                                    case "":
                                    case "0":
                                        {
                                            // The NAI fields are used only when the following span
                                            // is the last one; the iB != 0 test matters only when
                                            // sCal2.iHcnt is -1 and sCal.iEnd is 0, and that case
                                            // takes the GAI fields.
                                            if (iB != 0 && iB == sCal.iEnd)
                                            {
                                                //最終端
                                                iS1U1[iN] = LNext.SHUKIN_1_NAI_UWA_1DAN_HON ?? 0; //左側内側 上端筋段1
                                                // Null counts from LNext are stored as 0, which is
                                                // the same value the clearing branches write.
                                                iS1U2[iN] = LNext.SHUKIN_1_NAI_UWA_2DAN_HON ?? 0;
                                                iS1U3[iN] = LNext.SHUKIN_1_NAI_UWA_3DAN_HON ?? 0;


                                            }
                                            else
                                            {
                                                //途中区間 => 左側上端筋中央側
                                                iS1U1[iN] = LNext.SHUKIN_1_GAI_UWA_1DAN_HON ?? 0; //左側外側 上端筋段1
                                                // Any span that is not the last one uses the GAI
                                                // upper fields; for example, with sCal.iEnd = 4 and
                                                // sCal2.iHcnt = 1, iB = 2, so the GAI fields are
                                                // used.
                                                iS1U2[iN] = LNext.SHUKIN_1_GAI_UWA_2DAN_HON ?? 0;
                                                iS1U3[iN] = LNext.SHUKIN_1_GAI_UWA_3DAN_HON ?? 0;
                                            }
                                        }
                                        break;
                                    //変化あり(漸減、漸増のみ在り得る)
                                    //左区間=梁同一（厚さ方向漸増）
                                    //左区間=梁同一（厚さ方向漸減）
                                    case "1":
                                    // Codes "1" and "2" use the NAI fields whatever iB is, unlike
                                    // "" and "0", which depend on whether the next span is the
                                    // last.
                                    case "2":
                                        {
                                            //左側内側 上端筋段1
                                            iS1U1[iN] = LNext.SHUKIN_1_NAI_UWA_1DAN_HON ?? 0;
                                            iS1U2[iN] = LNext.SHUKIN_1_NAI_UWA_2DAN_HON ?? 0;
                                            iS1U3[iN] = LNext.SHUKIN_1_NAI_UWA_3DAN_HON ?? 0;
                                        }
                                        break;
                                    //左区間=梁異なる（厚さ方向漸増）
                                    //左区間=梁異なる（厚さ方向漸減）
                                    case "3":
                                    // Codes "3" and "4" use the GAI fields whatever iB is.
                                    case "4":
                                        {
                                            //左側外側 上端筋段1
                                            iS1U1[iN] = LNext.SHUKIN_1_GAI_UWA_1DAN_HON ?? 0;
                                            iS1U2[iN] = LNext.SHUKIN_1_GAI_UWA_2DAN_HON ?? 0;
                                            iS1U3[iN] = LNext.SHUKIN_1_GAI_UWA_3DAN_HON ?? 0;
                                        }
                                        break;
                                }

                                // This check runs after the LIST_KBN switch so that an "F" left
                                // classification overrides whatever was just copied; if it were
                                // placed earlier, the copy would overwrite the zeros.
                                switch (CommonUtility.IsNullSpace(HNext.HIDARI_KBN))
                                {
                                    case "F": //便所の左右とか
                                        {
                                            iS1U1[iN] = 0;
                                            iS1U2[iN] = 0;
                                            iS1U3[iN] = 0;
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                //左側は反映しない
                                iS1U1[iN] = 0;
                                // When SHUKIN_1 differs between L and LNext, for example because
                                // the KEI values differ, group 1 upper counts are cleared rather
                                // than left with older values.
                                iS1U2[iN] = 0;
                                iS1U3[iN] = 0;
                            }




                            // Group 2 is gated separately from group 1, so one group can copy
                            // counts while the other is cleared; for example, matching SHUKIN_1
                            // with a different SHUKIN_2_ZAI_CD fills iS1U* and zeroes iS2U*.
                            if ((L.SHUKIN_2_ZAI_CD == LNext.SHUKIN_2_ZAI_CD) && (L.SHUKIN_2_KEI == LNext.SHUKIN_2_KEI))
                            {

                                // Group 2 follows the same LIST_KBN mapping as group 1; an
                                // unlisted code leaves iS2U1–iS2U3 untouched here.
                                switch (CommonUtility.IsNullSpace(HNext.LIST_KBN))
                                {

                                    //左区間=梁同一（左 = 右）
                                    //左区間=梁同一（厚さ変化なし）
                                    case "":
                                    case "0":
                                        {
                                            // This is the same last-span test as group 1, so both
                                            // groups always switch between NAI and GAI together
                                            // for codes "" and "0".
                                            if (iB != 0 && iB == sCal.iEnd)
                                            {
                                                //最終端
                                                //左側内側 上端筋段1
                                                iS2U1[iN] = LNext.SHUKIN_2_NAI_UWA_1DAN_HON ?? 0;
                                                iS2U2[iN] = LNext.SHUKIN_2_NAI_UWA_2DAN_HON ?? 0;
                                                iS2U3[iN] = LNext.SHUKIN_2_NAI_UWA_3DAN_HON ?? 0;
                                            }
                                            else
                                            {
                                                //途中区間 =>
                                                //左側外側 上端筋段1
                                                iS2U1[iN] = LNext.SHUKIN_2_GAI_UWA_1DAN_HON ?? 0;
                                                // For a middle span, group 2 upper tiers take the
                                                // GAI counts from LNext.
                                                iS2U2[iN] = LNext.SHUKIN_2_GAI_UWA_2DAN_HON ?? 0;
                                                iS2U3[iN] = LNext.SHUKIN_2_GAI_UWA_3DAN_HON ?? 0;
                                            }
                                        }
                                        break;
                                    //変化あり(漸減、漸増のみ在り得る)
                                    case "1":
                                    // As for group 1, codes "1" and "2" always take the NAI
                                    // fields.
                                    case "2":
                                        {
                                            //左側内側 上端筋段1
                                            iS2U1[iN] = LNext.SHUKIN_2_NAI_UWA_1DAN_HON ?? 0;
                                            iS2U2[iN] = LNext.SHUKIN_2_NAI_UWA_2DAN_HON ?? 0;
                                            iS2U3[iN] = LNext.SHUKIN_2_NAI_UWA_3DAN_HON ?? 0;
                                        }
                                        break;
                                    // Codes "3" and "4" always take the GAI fields; this case has
                                    // no braces but assigns the same three slots as the others.
                                    case "3":
                                    case "4":
                                        //左側外側 上端筋段1
                                        iS2U1[iN] = LNext.SHUKIN_2_GAI_UWA_1DAN_HON ?? 0;
                                        iS2U2[iN] = LNext.SHUKIN_2_GAI_UWA_2DAN_HON ?? 0;
                                        iS2U3[iN] = LNext.SHUKIN_2_GAI_UWA_3DAN_HON ?? 0;
                                        break;
                                }

                                // Runs after the copy so that "F" clears group 2 upper tiers even
                                // when LIST_KBN just filled them.
                                switch (CommonUtility.IsNullSpace(HNext.HIDARI_KBN))
                                {
                                    case "F": //便所の左右とか
                                        {
                                            //左側 上端筋段1
                                            iS2U1[iN] = 0;
                                            iS2U2[iN] = 0;
                                            iS2U3[iN] = 0;
                                        }
                                        break;

                                }
                            }
                            else
                            {
                                //左側は反映しない
                                iS2U1[iN] = 0;
                                // Clearing keeps a previous value from surviving when SHUKIN_2
                                // does not match.
                                iS2U2[iN] = 0;
                                iS2U3[iN] = 0;
                            }
                        }
                        else
                        {
                            // This branch is reached when the depths differ by at most 0.1, so the
                            // upper and lower tiers are both filled from LNext under the same
                            // gate.
                            if ((L.SHUKIN_1_ZAI_CD == LNext.SHUKIN_1_ZAI_CD) && (L.SHUKIN_1_KEI == LNext.SHUKIN_1_KEI))
                            {
                                // Each LIST_KBN case here writes six slots, upper and lower tiers
                                // together, so both tiers always come from the same NAI or GAI
                                // side.
                                switch (CommonUtility.IsNullSpace(HNext.LIST_KBN))
                                {
                                    //左区間=梁同一（左 = 右）
                                    //左区間=梁同一（厚さ変化なし）
                                    case "":
                                    case "0":
                                        {
                                            // The last-span test works as above; with sCal.iEnd =
                                            // 2 and sCal2.iHcnt = 1, iB = 2, so both tiers take
                                            // the NAI fields.
                                            if (iB != 0 && iB == sCal.iEnd)
                                            {
                                                //最終端
                                                iS1U1[iN] = LNext.SHUKIN_1_NAI_UWA_1DAN_HON ?? 0; //左側内側 上端筋段1
                                                iS1U2[iN] = LNext.SHUKIN_1_NAI_UWA_2DAN_HON ?? 0;
                                                iS1U3[iN] = LNext.SHUKIN_1_NAI_UWA_3DAN_HON ?? 0;

                                                // The lower tiers are filled alongside the upper
                                                // ones only in this equal-depth branch; in the
                                                // deeper or shallower branch above, they stay zero.
                                                iS1S1[iN] = LNext.SHUKIN_1_NAI_SHITA_1DAN_HON ?? 0; //左側内側 下端筋段1
                                                iS1S2[iN] = LNext.SHUKIN_1_NAI_SHITA_2DAN_HON ?? 0;
                                                iS1S3[iN] = LNext.SHUKIN_1_NAI_SHITA_3DAN_HON ?? 0;
                                            }
                                            else
                                            {
                                                //途中区間 => 左側上端筋中央側
                                                iS1U1[iN] = LNext.SHUKIN_1_GAI_UWA_1DAN_HON ?? 0; //左側外側 上端筋段1
                                                iS1U2[iN] = LNext.SHUKIN_1_GAI_UWA_2DAN_HON ?? 0;
                                                iS1U3[iN] = LNext.SHUKIN_1_GAI_UWA_3DAN_HON ?? 0;

                                                // For a middle span, both the upper and lower tiers
                                                // read GAI fields, matching the upper-only choice in
                                                // the differing-depth branch.
                                                iS1S1[iN] = LNext.SHUKIN_1_GAI_SHITA_1DAN_HON ?? 0; //左側外側 下端筋段1
                                                iS1S2[iN] = LNext.SHUKIN_1_GAI_SHITA_2DAN_HON ?? 0;
                                                iS1S3[iN] = LNext.SHUKIN_1_GAI_SHITA_3DAN_HON ?? 0;
                                            }
                                        }
                                        break;
                                    //変化あり(漸減、漸増のみ在り得る)
                                    //左区間=梁同一（厚さ方向漸増）
                                    //左区間=梁同一（厚さ方向漸減）
                                    case "1":
                                    // Codes "1" and "2" fill all six group 1 slots from the NAI
                                    // fields regardless of position.
                                    case "2":
                                        {
                                            //左側内側 上端筋段1
                                            iS1U1[iN] = LNext.SHUKIN_1_NAI_UWA_1DAN_HON ?? 0;
                                            iS1U2[iN] = LNext.SHUKIN_1_NAI_UWA_2DAN_HON ?? 0;
                                            iS1U3[iN] = LNext.SHUKIN_1_NAI_UWA_3DAN_HON ?? 0;
                                            iS1S1[iN] = LNext.SHUKIN_1_NAI_SHITA_1DAN_HON ?? 0; //左側内側 下端筋段1
                                            iS1S2[iN] = LNext.SHUKIN_1_NAI_SHITA_2DAN_HON ?? 0;
                                            iS1S3[iN] = LNext.SHUKIN_1_NAI_SHITA_3DAN_HON ?? 0;
                                        }
                                        break;
                                    //左区間=梁異なる（厚さ方向漸増）
                                    //左区間=梁異なる（厚さ方向漸減）
                                    case "3":
                                    // Codes "3" and "4" fill all six group 1 slots from the GAI
                                    // fields regardless of position.
                                    case "4":
                                        {
                                            //左側外側 上端筋段1
                                            iS1U1[iN] = LNext.SHUKIN_1_GAI_UWA_1DAN_HON ?? 0;
                                            iS1U2[iN] = LNext.SHUKIN_1_GAI_UWA_2DAN_HON ?? 0;
                                            iS1U3[iN] = LNext.SHUKIN_1_GAI_UWA_3DAN_HON ?? 0;

                                            iS1S1[iN] = LNext.SHUKIN_1_GAI_SHITA_1DAN_HON ?? 0; //左側外側 下端筋段1
                                            iS1S2[iN] = LNext.SHUKIN_1_GAI_SHITA_2DAN_HON ?? 0;
                                            iS1S3[iN] = LNext.SHUKIN_1_GAI_SHITA_3DAN_HON ?? 0;
                                        }
                                        break;
                                }

                                // With "F", all six group 1 slots are cleared after the copy, not
                                // just the upper ones.
                                switch (CommonUtility.IsNullSpace(HNext.HIDARI_KBN))
                                {
                                    case "F": //便所の左右とか
                                        {
                                            //左側 上端筋段1
                                            iS1U1[iN] = 0;
                                            iS1U2[iN] = 0;
                                            iS1U3[iN] = 0;
                                            //左側 下端筋段1
                                            iS1S1[iN] = 0;
                                            iS1S2[iN] = 0;
                                            iS1S3[iN] = 0;
                                        }
                                        break;

                                }
                            }
                            else
                            {
                                //左側は反映しない
                                iS1U1[iN] = 0;
                                // A SHUKIN_1 mismatch clears all six group 1 slots so that nothing
                                // from an earlier call remains.
                                iS1U2[iN] = 0;
                                iS1U3[iN] = 0;
                                iS1S1[iN] = 0; //左側 下端筋段1
                                iS1S2[iN] = 0;
                                iS1S3[iN] = 0;
                            }

                            // Group 2 repeats the gate with its own material code and KEI,
                            // independent of the group 1 outcome above.
                            if ((L.SHUKIN_2_ZAI_CD == LNext.SHUKIN_2_ZAI_CD) && (L.SHUKIN_2_KEI == LNext.SHUKIN_2_KEI))
                            {
                                // An unlisted LIST_KBN leaves all six group 2 slots unchanged
                                // unless "F" clears them below.
                                switch (CommonUtility.IsNullSpace(HNext.LIST_KBN))
                                {

                                    //左区間=梁同一（左 = 右）
                                    case "":
                                    case "0":
                                        {
                                            // The same position rule as group 1 decides between
                                            // NAI and GAI for both tiers of group 2.
                                            if (iB != 0 && iB == sCal.iEnd)
                                            {
                                                //最終端
                                                //左側内側 上端筋段1
                                                iS2U1[iN] = LNext.SHUKIN_2_NAI_UWA_1DAN_HON ?? 0;
                                                iS2U2[iN] = LNext.SHUKIN_2_NAI_UWA_2DAN_HON ?? 0;
                                                iS2U3[iN] = LNext.SHUKIN_2_NAI_UWA_3DAN_HON ?? 0;
                                                //左側内側 下端筋段1
                                                iS2S1[iN] = LNext.SHUKIN_2_NAI_SHITA_1DAN_HON ?? 0;
                                                iS2S2[iN] = LNext.SHUKIN_2_NAI_SHITA_2DAN_HON ?? 0;
                                                iS2S3[iN] = LNext.SHUKIN_2_NAI_SHITA_3DAN_HON ?? 0;
                                            }
                                            else
                                            {
                                                //途中区間 =>
                                                //左側外側 上端筋段1
                                                iS2U1[iN] = LNext.SHUKIN_2_GAI_UWA_1DAN_HON ?? 0;
                                                iS2U2[iN] = LNext.SHUKIN_2_GAI_UWA_2DAN_HON ?? 0;
                                                iS2U3[iN] = LNext.SHUKIN_2_GAI_UWA_3DAN_HON ?? 0;
                                                //左側外側 下端筋段1
                                                iS2S1[iN] = LNext.SHUKIN_2_GAI_SHITA_1DAN_HON ?? 0;
                                                iS2S2[iN] = LNext.SHUKIN_2_GAI_SHITA_2DAN_HON ?? 0;
                                                iS2S3[iN] = LNext.SHUKIN_2_GAI_SHITA_3DAN_HON ?? 0;
                                            }
                                        }
                                        break;
                                    //変化あり(漸減、漸増のみ在り得る)
                                    case "1":
                                    // Codes "1" and "2" take NAI fields for both tiers regardless
                                    // of position.
                                    case "2":
                                        {
                                            //左側内側 上端筋段1
                                            iS2U1[iN] = LNext.SHUKIN_2_NAI_UWA_1DAN_HON ?? 0;
                                            iS2U2[iN] = LNext.SHUKIN_2_NAI_UWA_2DAN_HON ?? 0;
                                            iS2U3[iN] = LNext.SHUKIN_2_NAI_UWA_3DAN_HON ?? 0;

                                            iS2S1[iN] = LNext.SHUKIN_2_NAI_SHITA_1DAN_HON ?? 0;
                                            iS2S2[iN] = LNext.SHUKIN_2_NAI_SHITA_2DAN_HON ?? 0;
                                            iS2S3[iN] = LNext.SHUKIN_2_NAI_SHITA_3DAN_HON ?? 0;
                                        }
                                        break;
                                    // Codes "3" and "4" take GAI fields for both tiers regardless
                                    // of position.
                                    case "3":
                                    case "4":
                                        {
                                            //左側外側 上端筋段1
                                            iS2U1[iN] = LNext.SHUKIN_2_GAI_UWA_1DAN_HON ?? 0;
                                            iS2U2[iN] = LNext.SHUKIN_2_GAI_UWA_2DAN_HON ?? 0;
                                            iS2U3[iN] = LNext.SHUKIN_2_GAI_UWA_3DAN_HON ?? 0;

                                            //左側外側 下端筋段1
                                            iS2S1[iN] = LNext.SHUKIN_2_GAI_SHITA_1DAN_HON ?? 0;
                                            iS2S2[iN] = LNext.SHUKIN_2_GAI_SHITA_2DAN_HON ?? 0;
                                            iS2S3[iN] = LNext.SHUKIN_2_GAI_SHITA_3DAN_HON ?? 0;
                                        }
                                        break;
                                }

                                // The "F" override is applied last so that it wins over every
                                // LIST_KBN case.
                                switch (CommonUtility.IsNullSpace(HNext.HIDARI_KBN))
                                {
                                    case "F": //便所の左右とか
                                        {
                                            //左側 上端筋段1
                                            iS2U1[iN] = 0;
                                            iS2U2[iN] = 0;
                                            iS2U3[iN] = 0;

                                            //左側 下端筋段1
                                            iS2S1[iN] = 0;
                                            iS2S2[iN] = 0;
                                            iS2S3[iN] = 0;
                                        }
                                        break;

                                }

                            }
                            else
                            {
                                //左側は反映しない
                                iS2U1[iN] = 0;
                                // A SHUKIN_2 mismatch clears both group 2 tiers.
                                iS2U2[iN] = 0;
                                iS2U3[iN] = 0;

                                //左側 下端筋段1
                                iS2S1[iN] = 0;
                                iS2S2[iN] = 0;
                                iS2S3[iN] = 0;

                            }
                        }
                    }
                    break;
                // Code "1" applies no depth comparison; it clears the upper tiers of both groups
                // first, and nothing later in this case writes them, so only lower tiers can carry
                // counts.
                case "1":
                    //上端筋無し
                    iS1U1[iN] = 0;
                    iS1U2[iN] = 0;
                    iS1U3[iN] = 0;
                    iS2U1[iN] = 0;               //上１段目
                    iS2U2[iN] = 0;
                    iS2U3[iN] = 0;
                    // Lower-tier copying for group 1 uses the same material-code and KEI gate as
                    // the other cases.
                    if ((L.SHUKIN_1_ZAI_CD == LNext.SHUKIN_1_ZAI_CD) && (L.SHUKIN_1_KEI == LNext.SHUKIN_1_KEI))
                    {
                        // An unlisted LIST_KBN leaves iS1S1–iS1S3 unchanged here.
                        switch (CommonUtility.IsNullSpace(HNext.LIST_KBN))
                        {

                            //左区間=梁同一（左 = 右）
                            //左区間=梁同一（厚さ変化なし）
                            case "":
                            case "0":
                                {
                                    // In the last-span case, the NAI lower fields are used;
                                    // otherwise the GAI lower fields are used.
                                    if (iB != 0 && iB == sCal.iEnd)
                                    {
                                        //最終端
                                        iS1S1[iN] = LNext.SHUKIN_1_NAI_SHITA_1DAN_HON ?? 0; //左側内側 下端筋段1
                                        iS1S2[iN] = LNext.SHUKIN_1_NAI_SHITA_2DAN_HON ?? 0;
                                        iS1S3[iN] = LNext.SHUKIN_1_NAI_SHITA_3DAN_HON ?? 0;
                                    }
                                    else
                                    {
                                        //途中区間 => 左側下端筋中央側
                                        iS1S1[iN] = LNext.SHUKIN_1_GAI_SHITA_1DAN_HON ?? 0; //左側外側 下端筋段1
                                        iS1S2[iN] = LNext.SHUKIN_1_GAI_SHITA_2DAN_HON ?? 0;
                                        iS1S3[iN] = LNext.SHUKIN_1_GAI_SHITA_3DAN_HON ?? 0;
                                    }
                                }
                                break;
                            //変化あり(漸減、漸増のみ在り得る)
                            //左区間=梁同一（厚さ方向漸増）
                            //左区間=梁同一（厚さ方向漸減）
                            case "1":
                            // Codes "1" and "2" always take the NAI lower fields.
                            case "2":
                                {
                                    iS1S1[iN] = LNext.SHUKIN_1_NAI_SHITA_1DAN_HON ?? 0; //左側内側 下端筋段1
                                    iS1S2[iN] = LNext.SHUKIN_1_NAI_SHITA_2DAN_HON ?? 0;
                                    iS1S3[iN] = LNext.SHUKIN_1_NAI_SHITA_3DAN_HON ?? 0;
                                }
                                break;
                            //左区間=梁異なる（厚さ方向漸増）
                            //左区間=梁異なる（厚さ方向漸減）
                            case "3":
                            // Codes "3" and "4" always take the GAI lower fields.
                            case "4":
                                {
                                    iS1S1[iN] = LNext.SHUKIN_1_GAI_SHITA_1DAN_HON ?? 0; //左側外側 下端筋段1
                                    iS1S2[iN] = LNext.SHUKIN_1_GAI_SHITA_2DAN_HON ?? 0;
                                    iS1S3[iN] = LNext.SHUKIN_1_GAI_SHITA_3DAN_HON ?? 0;
                                }
                                break;
                        }

                        // "F" clears the group 1 lower tiers after they are copied; the upper
                        // tiers are already zero in this case.
                        switch (CommonUtility.IsNullSpace(HNext.HIDARI_KBN))
                        {
                            case "F": //便所の左右とか
                                {
                                    //左側 下端筋段1
                                    iS1S1[iN] = 0;
                                    iS1S2[iN] = 0;
                                    iS1S3[iN] = 0;
                                }
                                break;

                        }
                    }
                    else
                    {
                        //左側は反映しない
                        iS1S1[iN] = 0; //左側 下端筋段1
                        iS1S2[iN] = 0;
                        iS1S3[iN] = 0;
                    }

                    // Group 2 lower tiers are gated by SHUKIN_2 independently of group 1.
                    if ((L.SHUKIN_2_ZAI_CD == LNext.SHUKIN_2_ZAI_CD) && (L.SHUKIN_2_KEI == LNext.SHUKIN_2_KEI))
                    {
                        switch (CommonUtility.IsNullSpace(HNext.LIST_KBN))
                        {

                            //左区間=梁同一（左 = 右）
                            case "":
                            case "0":
                                {
                                    // The same last-span test chooses between the NAI and GAI
                                    // lower fields for group 2.
                                    if (iB != 0 && iB == sCal.iEnd)
                                    {
                                        //最終端
                                        //左側内側 下端筋段1
                                        iS2S1[iN] = LNext.SHUKIN_2_NAI_SHITA_1DAN_HON ?? 0;
                                        iS2S2[iN] = LNext.SHUKIN_2_NAI_SHITA_2DAN_HON ?? 0;
                                        iS2S3[iN] = LNext.SHUKIN_2_NAI_SHITA_3DAN_HON ?? 0;
                                    }
                                    else
                                    {
                                        //途中区間 =>
                                        //左側外側 下端筋段1
                                        iS2S1[iN] = LNext.SHUKIN_2_GAI_SHITA_1DAN_HON ?? 0;
                                        iS2S2[iN] = LNext.SHUKIN_2_GAI_SHITA_2DAN_HON ?? 0;
                                        iS2S3[iN] = LNext.SHUKIN_2_GAI_SHITA_3DAN_HON ?? 0;
                                    }
                                }
                                break;
                            //変化あり(漸減、漸増のみ在り得る)
                            case "1":
                            // Codes "1" and "2" always take the NAI lower fields for group 2.
                            case "2":
                                {
                                    //左側内側 下端筋段1
                                    iS2S1[iN] = LNext.SHUKIN_2_NAI_SHITA_1DAN_HON ?? 0;
                                    iS2S2[iN] = LNext.SHUKIN_2_NAI_SHITA_2DAN_HON ?? 0;
                                    iS2S3[iN] = LNext.SHUKIN_2_NAI_SHITA_3DAN_HON ?? 0;
                                }
                                break;
                            // Codes "3" and "4" always take the GAI lower fields for group 2.
                            case "3":
                            case "4":
                                {
                                    //左側外側 下端筋段1
                                    iS2S1[iN] = LNext.SHUKIN_2_GAI_SHITA_1DAN_HON ?? 0;
                                    iS2S2[iN] = LNext.SHUKIN_2_GAI_SHITA_2DAN_HON ?? 0;
                                    iS2S3[iN] = LNext.SHUKIN_2_GAI_SHITA_3DAN_HON ?? 0;
                                }
                                break;
                        }

                        // Runs after the copy so that "F" leaves group 2 lower tiers at zero.
                        switch (CommonUtility.IsNullSpace(HNext.HIDARI_KBN))
                        {
                            case "F": //便所の左右とか
                                {
                                    //左側 下端筋段1
                                    iS2S1[iN] = 0;
                                    iS2S2[iN] = 0;
                                    iS2S3[iN] = 0;
                                }
                                break;

                        }
                    }
                    else
                    {
                        //左側は反映しない
                        iS2S1[iN] = 0;
                        iS2S2[iN] = 0;
                        iS2S3[iN] = 0;
                    }
                    break;
                // Code "2" mirrors code "1": lower tiers of both groups are cleared first, no
                // depth check is made, and only the upper tiers are filled below.
                case "2":
                    //下端筋無し
                    iS1S1[iN] = 0;
                    iS1S2[iN] = 0;
                    iS1S3[iN] = 0;
                    iS2S1[iN] = 0;
                    iS2S2[iN] = 0;
                    iS2S3[iN] = 0;
                    // Group 1 upper tiers are copied only when SHUKIN_1 matches between L and
                    // LNext.
                    if ((L.SHUKIN_1_ZAI_CD == LNext.SHUKIN_1_ZAI_CD) && (L.SHUKIN_1_KEI == LNext.SHUKIN_1_KEI))
                    {
                        // An unlisted LIST_KBN leaves iS1U1–iS1U3 with their earlier values.
                        switch (CommonUtility.IsNullSpace(HNext.LIST_KBN))
                        {
                            //左区間=梁同一（左 = 右）
                            case "":
                            case "0":
                                {
                                    // Same last-span rule as the other cases; for example, iB = 3
                                    // with sCal.iEnd = 3 selects NAI.
                                    if (iB != 0 && iB == sCal.iEnd)
                                    {
                                        //最終端
                                        iS1U1[iN] = LNext.SHUKIN_1_NAI_UWA_1DAN_HON ?? 0; //左側内側 上端筋段1
                                        iS1U2[iN] = LNext.SHUKIN_1_NAI_UWA_2DAN_HON ?? 0;
                                        iS1U3[iN] = LNext.SHUKIN_1_NAI_UWA_3DAN_HON ?? 0;
                                    }
                                    else
                                    {
                                        //途中区間 => 左側上端筋中央側
                                        iS1U1[iN] = LNext.SHUKIN_1_GAI_UWA_1DAN_HON ?? 0; //左側外側 上端筋段1
                                        iS1U2[iN] = LNext.SHUKIN_1_GAI_UWA_2DAN_HON ?? 0;
                                        iS1U3[iN] = LNext.SHUKIN_1_GAI_UWA_3DAN_HON ?? 0;
                                    }
                                }
                                break;
                            //変化あり(漸減、漸増のみ在り得る)
                            case "1":
                            // Codes "1" and "2" always take the NAI upper fields.
                            case "2":
                                {
                                    //左側内側 上端筋段1
                                    iS1U1[iN] = LNext.SHUKIN_1_NAI_UWA_1DAN_HON ?? 0;
                                    iS1U2[iN] = LNext.SHUKIN_1_NAI_UWA_2DAN_HON ?? 0;
                                    iS1U3[iN] = LNext.SHUKIN_1_NAI_UWA_3DAN_HON ?? 0;
                                }
                                break;
                            // Codes "3" and "4" always take the GAI upper fields.
                            case "3":
                            case "4":
                                {
                                    //左側外側 上端筋段1
                                    iS1U1[iN] = LNext.SHUKIN_1_GAI_UWA_1DAN_HON ?? 0;
                                    iS1U2[iN] = LNext.SHUKIN_1_GAI_UWA_2DAN_HON ?? 0;
                                    iS1U3[iN] = LNext.SHUKIN_1_GAI_UWA_3DAN_HON ?? 0;
                                }
                                break;
                        }

                        // "F" clears group 1 upper tiers after the copy, which leaves group 1
                        // entirely zero in this case.
                        switch (CommonUtility.IsNullSpace(HNext.HIDARI_KBN))
                        {
                            case "F": //便所の左右とか
                                {
                                    iS1U1[iN] = 0;
                                    iS1U2[iN] = 0;
                                    iS1U3[iN] = 0;
                                }
                                break;
                        }
                    }
                    else
                    {
                        //左側は反映しない
                        iS1U1[iN] = 0;
                        iS1U2[iN] = 0;
                        iS1U3[iN] = 0;
                    }

                    // Group 2 upper tiers use their own SHUKIN_2 gate.
                    if ((L.SHUKIN_2_ZAI_CD == LNext.SHUKIN_2_ZAI_CD) && (L.SHUKIN_2_KEI == LNext.SHUKIN_2_KEI))
                    {
                        // An unlisted LIST_KBN leaves iS2U1–iS2U3 with their earlier values.
                        switch (CommonUtility.IsNullSpace(HNext.LIST_KBN))
                        {
                            //左区間=梁同一（左 = 右）
                            case "":
                            case "0":
                                {
                                    // The last-span test matches group 1, so both groups read the
                                    // same side.
                                    if (iB != 0 && iB == sCal.iEnd)
                                    {
                                        //最終端
                                        //左側内側 上端筋段1
                                        iS2U1[iN] = LNext.SHUKIN_2_NAI_UWA_1DAN_HON ?? 0;
                                        iS2U2[iN] = LNext.SHUKIN_2_NAI_UWA_2DAN_HON ?? 0;
                                        iS2U3[iN] = LNext.SHUKIN_2_NAI_UWA_3DAN_HON ?? 0;
                                    }
                                    else
                                    {
                                        //途中区間 =>
                                        //左側外側 上端筋段1
                                        iS2U1[iN] = LNext.SHUKIN_2_GAI_UWA_1DAN_HON ?? 0;
                                        iS2U2[iN] = LNext.SHUKIN_2_GAI_UWA_2DAN_HON ?? 0;
                                        iS2U3[iN] = LNext.SHUKIN_2_GAI_UWA_3DAN_HON ?? 0;
                                    }
                                }
                                break;
                            //変化あり(漸減、漸増のみ在り得る)
                            case "1":
                            // Codes "1" and "2" always take the NAI upper fields for group 2.
                            case "2":
                                {
                                    //左側内側 上端筋段1
                                    iS2U1[iN] = LNext.SHUKIN_2_NAI_UWA_1DAN_HON ?? 0;
                                    iS2U2[iN] = LNext.SHUKIN_2_NAI_UWA_2DAN_HON ?? 0;
                                    iS2U3[iN] = LNext.SHUKIN_2_NAI_UWA_3DAN_HON ?? 0;
                                }
                                break;
                            // Codes "3" and "4" always take the GAI upper fields for group 2.
                            case "3":
                            case "4":
                                {
                                    //左側外側 上端筋段1
                                    iS2U1[iN] = LNext.SHUKIN_2_GAI_UWA_1DAN_HON ?? 0;
                                    iS2U2[iN] = LNext.SHUKIN_2_GAI_UWA_2DAN_HON ?? 0;
                                    iS2U3[iN] = LNext.SHUKIN_2_GAI_UWA_3DAN_HON ?? 0;
                                }
                                break;
                        }

                        // This override for group 2 reads the next span's left classification, as
                        // for group 1.
                        switch (CommonUtility.IsNullSpace(HNext.HIDARI_KBN))
                        {
                            case "F": //便所の左右とか
                                {
                                    iS2U1[iN] = 0;
                                    iS2U2[iN] = 0;
                                    iS2U3[iN] = 0;
                                }
                                break;
                        }
                    }
                    else
                    {
                        //左側は反映しない
                        iS2U1[iN] = 0;
                        iS2U2[iN] = 0;
                        iS2U3[iN] = 0;
                    }
                    break;
                // Code "3" clears all twelve slots without reading LNext or HNext, giving the same
                // result as the final-span early return.
                case "3":
                    //上下端筋無し
                    iS1U1[iN] = 0;               //上1段目
                    iS1U2[iN] = 0;
                    iS1U3[iN] = 0;

                    iS1S1[iN] = 0;               //下端１段目
                    iS1S2[iN] = 0;
                    iS1S3[iN] = 0;

                    iS2U1[iN] = 0;               //上１段目
                    iS2U2[iN] = 0;
                    iS2U3[iN] = 0;

                    iS2S1[iN] = 0;               //下端１段目
                    iS2S2[iN] = 0;
                    iS2S3[iN] = 0;
                    break;
            }
        }
    }
}
