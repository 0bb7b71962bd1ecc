/*
 * Seeds the first element of the per-tier bar-count arrays for main bars 1 and 2 of a beam before
 * calculation. Each method reads the fields L, LPrev and HPrev, which the caller must fill first.
 * When the bar's material code and diameter in L equal those in LPrev and HPrev.MIGI_KBN is not
 * "F", the counts are copied from LPrev's inner (NAI) or outer (GAI) fields, chosen by the list
 * code of HPrev.LIST_KBN. In every other case they are set to zero. The eSk argument limits the
 * writes to the upper arrays, the lower arrays, or both.
 */
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.Utility;
using K_RC_SERVER;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// N010_梁計算クラス
    /// </summary>
    public partial class N010_HariKeisan : N000_KeisanKyotsu
    {

        /// <summary>
        /// 主筋1　鉄筋状態チェック
        /// </summary>
        /// <param name="eSk">端部</param>
        private void setInitShukin1TekinBR(e設定区分 eSk)
        {
            //始端側の端部径を自身の径と比較している

            if (L.SHUKIN_1_ZAI_CD == LPrev.SHUKIN_1_ZAI_CD && L.SHUKIN_1_KEI == LPrev.SHUKIN_1_KEI)
            {
                //左ツバ無し、直前位置に入力されているものでなければ上
                if (HPrev.MIGI_KBN != "F")
                {
                    // Code 0 is tested through IsKbn0 and every later code through IsKbn, so this
                    // check always runs first. A match copies the inner upper and lower counts
                    // from LPrev.
                    if (CommonUtility.IsKbn0(HPrev.LIST_KBN) == "0")
                    {
                        // The two switches are independent, not an if/else. 両端 matches a case in
                        // both of them, so it writes all six values, while 上端 or 下端 writes only
                        // three. Any other e設定区分 value matches neither switch and writes nothing.
                        switch (eSk)
                        {
                            case e設定区分.上端:
                            case e設定区分.両端:
                                // A null count in LPrev is stored as 0. Only index 0 of each array
                                // is written here, and any other elements keep their values.
                                iS1U1[0] = LPrev.SHUKIN_1_NAI_UWA_1DAN_HON ?? 0;
                                iS1U2[0] = LPrev.SHUKIN_1_NAI_UWA_2DAN_HON ?? 0;
                                iS1U3[0] = LPrev.SHUKIN_1_NAI_UWA_3DAN_HON ?? 0;
                                break;
                        }

                        // Worked case: eSk = 下端 skips the first switch and sets only iS1S1, iS1S2
                        // and iS1S3 here, leaving the upper arrays as they were.
                        switch (eSk)
                        {
                            case e設定区分.下端:
                            case e設定区分.両端:
                                iS1S1[0] = LPrev.SHUKIN_1_NAI_SHITA_1DAN_HON ?? 0;
                                iS1S2[0] = LPrev.SHUKIN_1_NAI_SHITA_2DAN_HON ?? 0;
                                iS1S3[0] = LPrev.SHUKIN_1_NAI_SHITA_3DAN_HON ?? 0;
                                break;
                        }
                        // This early return stops the later list-code checks from running and
                        // overwriting the values just copied.
                        return;
                    }

                    // Code 1 takes the outer (GAI) fields instead of the inner ones.
                    if (CommonUtility.IsKbn(HPrev.LIST_KBN) == "1")
                    {
                        switch (eSk)
                        {
                            case e設定区分.上端:
                            case e設定区分.両端:
                                // Worked case: code 1 with eSk = 両端 sets iS1U1..iS1U3 from the GAI
                                // upper fields and, in the next switch, iS1S1..iS1S3 from the GAI
                                // lower fields.
                                iS1U1[0] = LPrev.SHUKIN_1_GAI_UWA_1DAN_HON ?? 0;
                                iS1U2[0] = LPrev.SHUKIN_1_GAI_UWA_2DAN_HON ?? 0;
                                iS1U3[0] = LPrev.SHUKIN_1_GAI_UWA_3DAN_HON ?? 0;
                                break;
                        }

                        switch (eSk)
                        {
                            case e設定区分.下端:
                            case e設定区分.両端:
                                iS1S1[0] = LPrev.SHUKIN_1_GAI_SHITA_1DAN_HON ?? 0;
                                iS1S2[0] = LPrev.SHUKIN_1_GAI_SHITA_2DAN_HON ?? 0;
                                iS1S3[0] = LPrev.SHUKIN_1_GAI_SHITA_3DAN_HON ?? 0;
                                break;
                        }
                        return;
                    }

                    // Code 2 copies the same inner fields as code 0. Codes 0, 2 and 4 select
                    // inner, and codes 1 and 3 select outer.
                    if (CommonUtility.IsKbn(HPrev.LIST_KBN) == "2")
                    {
                        switch (eSk)
                        {
                            case e設定区分.上端:
                            case e設定区分.両端:
                                iS1U1[0] = LPrev.SHUKIN_1_NAI_UWA_1DAN_HON ?? 0;
                                iS1U2[0] = LPrev.SHUKIN_1_NAI_UWA_2DAN_HON ?? 0;
                                iS1U3[0] = LPrev.SHUKIN_1_NAI_UWA_3DAN_HON ?? 0;
                                break;
                        }

                        switch (eSk)
                        {
                            case e設定区分.下端:
                            case e設定区分.両端:
                                iS1S1[0] = LPrev.SHUKIN_1_NAI_SHITA_1DAN_HON ?? 0;
                                iS1S2[0] = LPrev.SHUKIN_1_NAI_SHITA_2DAN_HON ?? 0;
                                iS1S3[0] = LPrev.SHUKIN_1_NAI_SHITA_3DAN_HON ?? 0;
                                break;
                        }
                        return;
                    }
                    // Code 3 has no return of its own and falls through the code 4 check to the
                    // return below.
                    if (CommonUtility.IsKbn(HPrev.LIST_KBN) == "3")
                    {
                        // Code 3 copies the same outer fields as code 1.
                        switch (eSk)
                        {
                            case e設定区分.上端:
                            case e設定区分.両端:
                                iS1U1[0] = LPrev.SHUKIN_1_GAI_UWA_1DAN_HON ?? 0;
                                iS1U2[0] = LPrev.SHUKIN_1_GAI_UWA_2DAN_HON ?? 0;
                                iS1U3[0] = LPrev.SHUKIN_1_GAI_UWA_3DAN_HON ?? 0;
                                break;
                        }

                        switch (eSk)
                        {
                            case e設定区分.下端:
                            case e設定区分.両端:
                                iS1S1[0] = LPrev.SHUKIN_1_GAI_SHITA_1DAN_HON ?? 0;
                                iS1S2[0] = LPrev.SHUKIN_1_GAI_SHITA_2DAN_HON ?? 0;
                                iS1S3[0] = LPrev.SHUKIN_1_GAI_SHITA_3DAN_HON ?? 0;
                                break;
                        }
                    }
                    // Code 4 carries the inner counts over, as in setInitShukin2TekinBR.
                    if (CommonUtility.IsKbn(HPrev.LIST_KBN) == "4")
                    {
                        // The same inner copy as codes 0 and 2, limited by eSk in the same way.
                        switch (eSk)
                        {
                            case e設定区分.上端:
                            case e設定区分.両端:
                                iS1U1[0] = LPrev.SHUKIN_1_NAI_UWA_1DAN_HON ?? 0;
                                iS1U2[0] = LPrev.SHUKIN_1_NAI_UWA_2DAN_HON ?? 0;
                                iS1U3[0] = LPrev.SHUKIN_1_NAI_UWA_3DAN_HON ?? 0;
                                break;
                        }

                        switch (eSk)
                        {
                            case e設定区分.下端:
                            case e設定区分.両端:
                                iS1S1[0] = LPrev.SHUKIN_1_NAI_SHITA_1DAN_HON ?? 0;
                                iS1S2[0] = LPrev.SHUKIN_1_NAI_SHITA_2DAN_HON ?? 0;
                                iS1S3[0] = LPrev.SHUKIN_1_NAI_SHITA_3DAN_HON ?? 0;
                                break;
                        }
                        return;
                    }
                    // Every path inside the MIGI_KBN branch returns here. If the list code matches
                    // none of 0 to 4, the arrays keep whatever they held before the call and are
                    // not zeroed.
                    return;
                }



                // Reached only when MIGI_KBN is "F", whatever the list code. The counts for the
                // selected side start from zero rather than from the previous position.
                switch (eSk)
                {
                    // This zeroing is tied to the matching material and diameter. A mismatch
                    // reaches the else branch below, which clears the same arrays.
                    case e設定区分.上端:
                    case e設定区分.両端:
                        iS1U1[0] = 0;
                        iS1U2[0] = 0;
                        iS1U3[0] = 0;
                        break;
                }

                switch (eSk)
                {
                    case e設定区分.下端:
                    case e設定区分.両端:
                        iS1S1[0] = 0;
                        iS1S2[0] = 0;
                        iS1S3[0] = 0;
                        break;
                }

            }

            else
            {

                // The material code or diameter differs from LPrev, so no count carries over. The
                // arrays chosen by eSk are cleared, whatever MIGI_KBN or the list code holds, and
                // neither HPrev field is read.
                switch (eSk)
                {
                    case e設定区分.上端:
                    case e設定区分.両端:
                        iS1U1[0] = 0;
                        iS1U2[0] = 0;
                        iS1U3[0] = 0;
                        break;
                }

                switch (eSk)
                {
                    // With 両端 both the upper and lower sets end at zero. With 上端 the lower set is
                    // left unchanged.
                    case e設定区分.下端:
                    case e設定区分.両端:
                        iS1S1[0] = 0;
                        iS1S2[0] = 0;
                        iS1S3[0] = 0;
                        break;
                }
            }

        }

        /// <summary>
        /// 主筋2　鉄筋状態チェック
        /// </summary>
        /// <param name="eSk">端部</param>
        private void setInitShukin2TekinBR(e設定区分 eSk)
        {
            //始端側の端部径を自身の径と比較している

            if (L.SHUKIN_2_ZAI_CD == LPrev.SHUKIN_2_ZAI_CD && L.SHUKIN_2_KEI == LPrev.SHUKIN_2_KEI)
            {
                //左ツバ無し、直前位置に入力されているものでなければ上
                if (HPrev.MIGI_KBN != "F")
                {
                    // Main bar 2 follows the same rules as main bar 1, using the SHUKIN_2 fields
                    // of L and LPrev and writing the iS2 arrays. Code 0 is again tested first
                    // through IsKbn0, and a match copies the inner counts.
                    if (CommonUtility.IsKbn0(HPrev.LIST_KBN) == "0")
                    {
                        switch (eSk)
                        {
                            case e設定区分.上端:
                            case e設定区分.両端:
                                // Null counts become 0, and only element 0 of each iS2 array is
                                // set.
                                iS2U1[0] = LPrev.SHUKIN_2_NAI_UWA_1DAN_HON ?? 0;
                                iS2U2[0] = LPrev.SHUKIN_2_NAI_UWA_2DAN_HON ?? 0;
                                iS2U3[0] = LPrev.SHUKIN_2_NAI_UWA_3DAN_HON ?? 0;
                                break;
                        }

                        switch (eSk)
                        {
                            // This second switch is independent of the first, so 両端 also lands
                            // here and fills the lower tier counts.
                            case e設定区分.下端:
                            case e設定区分.両端:
                                iS2S1[0] = LPrev.SHUKIN_2_NAI_SHITA_1DAN_HON ?? 0;
                                iS2S2[0] = LPrev.SHUKIN_2_NAI_SHITA_2DAN_HON ?? 0;
                                iS2S3[0] = LPrev.SHUKIN_2_NAI_SHITA_3DAN_HON ?? 0;
                                break;
                        }
                        // Returning here keeps the code 1 to 4 checks from overwriting the inner
                        // counts.
                        return;
                    }

                    // Code 1 copies the outer counts for bar 2.
                    if (CommonUtility.IsKbn(HPrev.LIST_KBN) == "1")
                    {
                        switch (eSk)
                        {
                            case e設定区分.上端:
                            case e設定区分.両端:
                                iS2U1[0] = LPrev.SHUKIN_2_GAI_UWA_1DAN_HON ?? 0;
                                iS2U2[0] = LPrev.SHUKIN_2_GAI_UWA_2DAN_HON ?? 0;
                                iS2U3[0] = LPrev.SHUKIN_2_GAI_UWA_3DAN_HON ?? 0;
                                break;
                        }

                        switch (eSk)
                        {
                            case e設定区分.下端:
                            case e設定区分.両端:
                                iS2S1[0] = LPrev.SHUKIN_2_GAI_SHITA_1DAN_HON ?? 0;
                                iS2S2[0] = LPrev.SHUKIN_2_GAI_SHITA_2DAN_HON ?? 0;
                                iS2S3[0] = LPrev.SHUKIN_2_GAI_SHITA_3DAN_HON ?? 0;
                                break;
                        }
                        return;
                    }

                    // Code 2 repeats the inner copy done for code 0.
                    if (CommonUtility.IsKbn(HPrev.LIST_KBN) == "2")
                    {
                        switch (eSk)
                        {
                            case e設定区分.上端:
                            case e設定区分.両端:
                                iS2U1[0] = LPrev.SHUKIN_2_NAI_UWA_1DAN_HON ?? 0;
                                iS2U2[0] = LPrev.SHUKIN_2_NAI_UWA_2DAN_HON ?? 0;
                                iS2U3[0] = LPrev.SHUKIN_2_NAI_UWA_3DAN_HON ?? 0;
                                break;
                        }

                        switch (eSk)
                        {
                            case e設定区分.下端:
                            case e設定区分.両端:
                                iS2S1[0] = LPrev.SHUKIN_2_NAI_SHITA_1DAN_HON ?? 0;
                                iS2S2[0] = LPrev.SHUKIN_2_NAI_SHITA_2DAN_HON ?? 0;
                                iS2S3[0] = LPrev.SHUKIN_2_NAI_SHITA_3DAN_HON ?? 0;
                                break;
                        }
                        return;
                    }

                    // Code 3 copies the outer counts, and unlike main bar 1 this branch has its
                    // own return, so the code 4 check is not reached.
                    if (CommonUtility.IsKbn(HPrev.LIST_KBN) == "3")
                    {
                        switch (eSk)
                        {
                            case e設定区分.上端:
                            case e設定区分.両端:
                                iS2U1[0] = LPrev.SHUKIN_2_GAI_UWA_1DAN_HON ?? 0;
                                iS2U2[0] = LPrev.SHUKIN_2_GAI_UWA_2DAN_HON ?? 0;
                                iS2U3[0] = LPrev.SHUKIN_2_GAI_UWA_3DAN_HON ?? 0;
                                break;
                        }

                        switch (eSk)
                        {
                            case e設定区分.下端:
                            case e設定区分.両端:
                                iS2S1[0] = LPrev.SHUKIN_2_GAI_SHITA_1DAN_HON ?? 0;
                                iS2S2[0] = LPrev.SHUKIN_2_GAI_SHITA_2DAN_HON ?? 0;
                                iS2S3[0] = LPrev.SHUKIN_2_GAI_SHITA_3DAN_HON ?? 0;
                                break;
                        }
                        return;
                    }

                    // Code 4 is handled inside the MIGI_KBN branch, as for main bar 1.
                    if (CommonUtility.IsKbn(HPrev.LIST_KBN) == "4")
                    {
                        // Code 4 copies the inner counts. It has no return of its own and leaves
                        // through the return after this block.
                        switch (eSk)
                        {
                            case e設定区分.上端:
                            case e設定区分.両端:
                                iS2U1[0] = LPrev.SHUKIN_2_NAI_UWA_1DAN_HON ?? 0;
                                iS2U2[0] = LPrev.SHUKIN_2_NAI_UWA_2DAN_HON ?? 0;
                                iS2U3[0] = LPrev.SHUKIN_2_NAI_UWA_3DAN_HON ?? 0;
                                break;
                        }

                        switch (eSk)
                        {
                            case e設定区分.下端:
                            case e設定区分.両端:
                                iS2S1[0] = LPrev.SHUKIN_2_NAI_SHITA_1DAN_HON ?? 0;
                                iS2S2[0] = LPrev.SHUKIN_2_NAI_SHITA_2DAN_HON ?? 0;
                                iS2S3[0] = LPrev.SHUKIN_2_NAI_SHITA_3DAN_HON ?? 0;
                                break;
                        }
                    }
                    // A list code that matches none of 0 to 4 reaches this return without writing,
                    // so the iS2 arrays keep whatever they held before the call.
                    return;
                }



                // Reached only when MIGI_KBN is "F". As for main bar 1, no list code carries over
                // in that case, so the selected side is always zeroed.
                switch (eSk)
                {
                    // Worked case: eSk = 上端 clears iS2U1, iS2U2 and iS2U3 here, and the next
                    // switch leaves iS2S1..iS2S3 untouched.
                    case e設定区分.上端:
                    case e設定区分.両端:
                        iS2U1[0] = 0;
                        iS2U2[0] = 0;
                        iS2U3[0] = 0;
                        break;
                }

                switch (eSk)
                {
                    case e設定区分.下端:
                    case e設定区分.両端:
                        iS2S1[0] = 0;
                        iS2S2[0] = 0;
                        iS2S3[0] = 0;
                        break;
                }

            }

            else
            {

                // The bar 2 material code or diameter differs from LPrev, so the chosen sides are
                // cleared without consulting HPrev.
                switch (eSk)
                {
                    case e設定区分.上端:
                    case e設定区分.両端:
                        iS2U1[0] = 0;
                        iS2U2[0] = 0;
                        iS2U3[0] = 0;
                        break;
                }

                switch (eSk)
                {
                    // 両端 falls into this case too, so after both switches all six bar 2 counts are
                    // 0.
                    case e設定区分.下端:
                    case e設定区分.両端:
                        iS2S1[0] = 0;
                        iS2S2[0] = 0;
                        iS2S3[0] = 0;
                        break;
                }
            }

        }
    }
}
