/*
 * Copies per-position reinforcement values from L into arrays indexed by position, and picks which
 * region of the main bars gets BR and NL settings from the previous beam's anchor class and the
 * depth difference. The two main-bar methods and the stirrup method use the integer value of e取込先
 * as the array index, and use e取込元 to choose the 内端, 中央 or 外端 column group of L, turning null
 * numbers into 0. setInitShukinTekinBRNL runs the same decision twice, first calling the BR
 * setters and then the NL setters, and clears the 前右 main-bar counts in every case it matches. It
 * reads sCal, sCal2, HPrev, L and LPrev, so these must be filled before it runs.
 */
using K_RC_SERVER.Base;
using K_RC_SERVER.Calc;
using K_RC_COMMON_LIB.Utility;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 配筋計算クラス
    /// </summary>
    public partial class N010_HariKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        ///　梁リストより主筋1本数変数設定
        /// </summary>
        private void setInitShukin1TekinHon(e取込先 eTs, e取込元 eTm)
        {
            // Writes the six main-bar-1 counts for one position. The index is the enum value of
            // eTs, so each iS1 array must be long enough for the largest of the five listed
            // positions. Any other eTs value, or an eTm value not handled below, leaves the arrays
            // unchanged.
            int i;
            switch (eTs)
            {
                case e取込先.前右:
                case e取込先.左:
                case e取込先.中央:
                case e取込先.右:
                case e取込先.次左:
                    //鉄筋情報TBL設定
                    i = (int)eTs;
                    switch (eTm)
                    {
                        // Each ?? 0 turns an unset count in L into 0, so a missing layer counts as
                        // no bars instead of raising an error.
                        case e取込元.内端:
                            iS1U1[i] = L.SHUKIN_1_NAI_UWA_1DAN_HON ?? 0;
                            iS1U2[i] = L.SHUKIN_1_NAI_UWA_2DAN_HON ?? 0;
                            iS1U3[i] = L.SHUKIN_1_NAI_UWA_3DAN_HON ?? 0;
                            iS1S3[i] = L.SHUKIN_1_NAI_SHITA_3DAN_HON ?? 0;
                            iS1S2[i] = L.SHUKIN_1_NAI_SHITA_2DAN_HON ?? 0;
                            iS1S1[i] = L.SHUKIN_1_NAI_SHITA_1DAN_HON ?? 0;
                            break;
                        case e取込元.中央:
                            iS1U1[i] = L.SHUKIN_1_CHUO_UWA_1DAN_HON ?? 0;
                            iS1U2[i] = L.SHUKIN_1_CHUO_UWA_2DAN_HON ?? 0;
                            iS1U3[i] = L.SHUKIN_1_CHUO_UWA_3DAN_HON ?? 0;
                            iS1S3[i] = L.SHUKIN_1_CHUO_SHITA_3DAN_HON ?? 0;
                            iS1S2[i] = L.SHUKIN_1_CHUO_SHITA_2DAN_HON ?? 0;
                            iS1S1[i] = L.SHUKIN_1_CHUO_SHITA_1DAN_HON ?? 0;
                            break;
                        case e取込元.外端:
                            iS1U1[i] = L.SHUKIN_1_GAI_UWA_1DAN_HON ?? 0;
                            iS1U2[i] = L.SHUKIN_1_GAI_UWA_2DAN_HON ?? 0;
                            iS1U3[i] = L.SHUKIN_1_GAI_UWA_3DAN_HON ?? 0;
                            iS1S3[i] = L.SHUKIN_1_GAI_SHITA_3DAN_HON ?? 0;
                            iS1S2[i] = L.SHUKIN_1_GAI_SHITA_2DAN_HON ?? 0;
                            iS1S1[i] = L.SHUKIN_1_GAI_SHITA_1DAN_HON ?? 0;
                            break;
                        // 無 clears the slot without reading L; setInitShukinTekinBRNL uses this to
                        // blank the 前右 slot.
                        case e取込元.無:
                            iS1U1[i] = 0;
                            iS1U2[i] = 0;
                            iS1U3[i] = 0;
                            iS1S3[i] = 0;
                            iS1S2[i] = 0;
                            iS1S1[i] = 0;
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        ///　梁リストより主筋2本数変数設定
        /// </summary>
        private void setInitShukin2TekinHon(e取込先 eTs, e取込元 eTm)
        {
            // Same as setInitShukin1TekinHon, but for the iS2 arrays and the SHUKIN_2 columns,
            // with the same index rule, null-to-zero handling and no-op for positions outside the
            // five listed.
            int i;
            switch (eTs)
            {
                case e取込先.前右:
                case e取込先.左:
                case e取込先.中央:
                case e取込先.右:
                case e取込先.次左:

                    //鉄筋情報TBL設定
                    i = (int)eTs;
                    switch (eTm)
                    {
                        case e取込元.内端:
                            iS2U1[i] = L.SHUKIN_2_NAI_UWA_1DAN_HON ?? 0;
                            iS2U2[i] = L.SHUKIN_2_NAI_UWA_2DAN_HON ?? 0;
                            iS2U3[i] = L.SHUKIN_2_NAI_UWA_3DAN_HON ?? 0;
                            iS2S3[i] = L.SHUKIN_2_NAI_SHITA_3DAN_HON ?? 0;
                            iS2S2[i] = L.SHUKIN_2_NAI_SHITA_2DAN_HON ?? 0;
                            iS2S1[i] = L.SHUKIN_2_NAI_SHITA_1DAN_HON ?? 0;
                            break;
                        case e取込元.中央:
                            iS2U1[i] = L.SHUKIN_2_CHUO_UWA_1DAN_HON ?? 0;
                            iS2U2[i] = L.SHUKIN_2_CHUO_UWA_2DAN_HON ?? 0;
                            iS2U3[i] = L.SHUKIN_2_CHUO_UWA_3DAN_HON ?? 0;
                            iS2S3[i] = L.SHUKIN_2_CHUO_SHITA_3DAN_HON ?? 0;
                            iS2S2[i] = L.SHUKIN_2_CHUO_SHITA_2DAN_HON ?? 0;
                            iS2S1[i] = L.SHUKIN_2_CHUO_SHITA_1DAN_HON ?? 0;
                            break;
                        case e取込元.外端:
                            iS2U1[i] = L.SHUKIN_2_GAI_UWA_1DAN_HON ?? 0;
                            iS2U2[i] = L.SHUKIN_2_GAI_UWA_2DAN_HON ?? 0;
                            iS2U3[i] = L.SHUKIN_2_GAI_UWA_3DAN_HON ?? 0;
                            iS2S3[i] = L.SHUKIN_2_GAI_SHITA_3DAN_HON ?? 0;
                            iS2S2[i] = L.SHUKIN_2_GAI_SHITA_2DAN_HON ?? 0;
                            iS2S1[i] = L.SHUKIN_2_GAI_SHITA_1DAN_HON ?? 0;
                            break;
                        case e取込元.無:
                            iS2U1[i] = 0;
                            iS2U2[i] = 0;
                            iS2U3[i] = 0;
                            iS2S3[i] = 0;
                            iS2S2[i] = 0;
                            iS2S1[i] = 0;
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        ///　梁リストよりせん断補強筋変数設定
        /// </summary>
        private void setInitStirrupInfo(e取込先 eTs, e取込元 eTm)
        {
            // Only 左, 中央 and 右 are filled, so the 前右 and 次左 slots of the stirrup arrays are never
            // written here. There is no 無 case, so passing 無 leaves the slot's earlier values in
            // place rather than clearing them.
            int i;
            switch (eTs)
            {
                case e取込先.左:
                case e取込先.中央:
                case e取込先.右:

                    //鉄筋情報TBL設定

                    i = (int)eTs;

                    switch (eTm)
                    {
                        case e取込元.内端:
                            // Numeric values fall back to 0 when null, but the string columns
                            // (material code and hook-shape class) are copied as they are and can
                            // stay null.
                            sST_ZAI[i] = L.NAI_GAISHU_ST_ZAI_CD;                      //外周せん断補強筋：鉄筋材質情報
                            iST_KEI[i] = L.NAI_GAISHU_ST_KEI ?? 0;                    //外周せん断補強筋：鉄筋径
                            sST_KEISHIKI[i] = L.NAI_GAISHU_ST_KEISHIKI_KBN;           //外周せん断補強筋：ﾌｯｸ形状区分
                            iST_HON[i] = L.NAI_GAISHU_ST_HON ?? 0;                    //外周せん断補強筋：本数
                            dST_PIT[i] = L.NAI_GAISHU_ST_PITCH_METER ?? 0;            //外周せん断補強筋：ピッチ(m)
                            iST_YOSETSU_KASHO[i] = L.NAI_GAISHU_ST_YOSETSU_KASHO ?? 0;//外周せん断補強筋：幅止、継ぎ手、溶接の有無
                            dST_LEN[i] = L.NAI_GAISHU_ST_LEN_METER ?? 0;              //外周せん断補強筋：長さ(m)

                            // The inner set takes only material, diameter and length; count, pitch
                            // and the YOSETSU_KASHO value are read for the outer set only.
                            sSTN_ZAI[i] = L.NAI_NAISHU_ST_ZAI_CD;                     //内周せん断補強筋：鉄筋材質情報
                            iSTN_KEI[i] = L.NAI_NAISHU_ST_KEI ?? 0;                   //内周せん断補強筋：鉄筋径
                            dSTN_LEN[i] = L.NAI_NAISHU_ST_LEN_METER ?? 0;             //内周せん断補強筋：長さ(m)                             
                            break;
                        case e取込元.中央:
                            // 中央 and 外端 read the same ten values as 内端, each from its own column
                            // group.
                            sST_ZAI[i] = L.CHUO_GAISHU_ST_ZAI_CD;
                            iST_KEI[i] = L.CHUO_GAISHU_ST_KEI ?? 0;
                            sST_KEISHIKI[i] = L.CHUO_GAISHU_ST_KEISHIKI_KBN;
                            iST_HON[i] = L.CHUO_GAISHU_ST_HON ?? 0;
                            dST_PIT[i] = L.CHUO_GAISHU_ST_PITCH_METER ?? 0;
                            iST_YOSETSU_KASHO[i] = L.CHUO_GAISHU_ST_YOSETSU_KASHO ?? 0;
                            dST_LEN[i] = L.CHUO_GAISHU_ST_LEN_METER ?? 0;
                            sSTN_ZAI[i] = L.CHUO_NAISHU_ST_ZAI_CD;
                            iSTN_KEI[i] = L.CHUO_NAISHU_ST_KEI ?? 0;
                            dSTN_LEN[i] = L.CHUO_NAISHU_ST_LEN_METER ?? 0;
                            break;
                        case e取込元.外端:
                            sST_ZAI[i] = L.GAI_GAISHU_ST_ZAI_CD;
                            iST_KEI[i] = L.GAI_GAISHU_ST_KEI ?? 0;
                            sST_KEISHIKI[i] = L.GAI_GAISHU_ST_KEISHIKI_KBN;
                            iST_HON[i] = L.GAI_GAISHU_ST_HON ?? 0;
                            dST_PIT[i] = L.GAI_GAISHU_ST_PITCH_METER ?? 0;
                            iST_YOSETSU_KASHO[i] = L.GAI_GAISHU_ST_YOSETSU_KASHO ?? 0;
                            dST_LEN[i] = L.GAI_GAISHU_ST_LEN_METER ?? 0;
                            sSTN_ZAI[i] = L.GAI_NAISHU_ST_ZAI_CD;
                            iSTN_KEI[i] = L.GAI_NAISHU_ST_KEI ?? 0;
                            dSTN_LEN[i] = L.GAI_NAISHU_ST_LEN_METER ?? 0;
                            break;
                    }
                    break;
            }
        }
        /// <summary>
        ///　前梁のアンカー区分と梁せい差より主筋BR／NL設定
        /// </summary>
        private void setInitShukinTekinBRNL()
        {
            // The decision is made twice: the first block picks the end region for the BR setters,
            // and the second block repeats the same tests for the NL setters, so both use the same
            // region. Each matched case clears the 前右 counts before calling a setter, so that slot
            // is already zero when the BR or NL setter runs.
            decimal w = 0;
            // A value of 1 sets no BR at all; it only clears the 前右 counts.
            switch (sCal.iToriHarisu)
            {
                case 1: // 物件が取り込まず入力で登録した場合
                    // 主筋せん断補強筋を設定しない
                    this.setInitShukin1TekinHon(e取込先.前右, e取込元.無);
                    this.setInitShukin2TekinHon(e取込先.前右, e取込元.無);
                    break;
                default:
                    // 絶対モードが面データのみのためとりあえず面データから判定する
                    if (sCal2.iHcnt == 0)
                    {
                        // When sCal2.iHcnt is 0, HPrev and LPrev are never read; the slot is
                        // cleared and the BR setters are skipped.
                        this.setInitShukin1TekinHon(e取込先.前右, e取込元.無);
                        this.setInitShukin2TekinHon(e取込先.前右, e取込元.無);
                        break;
                    }
                    // The anchor class of HPrev, passed through CommonUtility.IsKbn0, selects the
                    // region. Any result other than "", "0", "1", "2" or "3" matches no case, so
                    // neither the clearing nor a BR call happens in this pass.
                    switch (CommonUtility.IsKbn0(HPrev.ANCHOR_KBN))
                    {
                        case "":
                        case "0":
                            // Example: a current depth of 0.90 against a previous depth of 0.75
                            // gives w = 0.15, which is above 0.1, so only 上端 is set. 0.80 against
                            // 0.75 gives 0.05, which goes to 両端. The test is strict, so a
                            // difference of exactly 0.1 also gives 両端. Null depths count as 0, so
                            // a missing previous depth together with a current depth over 0.1
                            // selects 上端.
                            w = L.HARI_SEI_METER ?? 0;
                            // 断面×0.1以上差有？
                            w -= LPrev.HARI_SEI_METER ?? 0;
                            if (Math.Abs(w) > 0.1m)
                            {
                                this.setInitShukin1TekinHon(e取込先.前右, e取込元.無);
                                this.setInitShukin2TekinHon(e取込先.前右, e取込元.無);

                                // The break below leaves the case, so the 両端 calls that follow are
                                // skipped when the difference is large.
                                this.setInitShukin1TekinBR(e設定区分.上端);
                                this.setInitShukin2TekinBR(e設定区分.上端);
                                break;
                            }
                            this.setInitShukin1TekinHon(e取込先.前右, e取込元.無);
                            this.setInitShukin2TekinHon(e取込先.前右, e取込元.無);
                            this.setInitShukin1TekinBR(e設定区分.両端);
                            this.setInitShukin2TekinBR(e設定区分.両端);
                            break;
                        // "1" and "2" set BR on the named end only and do not look at the depth
                        // difference.
                        case "1": // 下端
                            this.setInitShukin1TekinHon(e取込先.前右, e取込元.無);
                            this.setInitShukin2TekinHon(e取込先.前右, e取込元.無);

                            this.setInitShukin1TekinBR(e設定区分.下端);
                            this.setInitShukin2TekinBR(e設定区分.下端);
                            break;
                        case "2": // 上端
                            this.setInitShukin1TekinHon(e取込先.前右, e取込元.無);
                            this.setInitShukin2TekinHon(e取込先.前右, e取込元.無);

                            this.setInitShukin1TekinBR(e設定区分.上端);
                            this.setInitShukin2TekinBR(e設定区分.上端);
                            break;
                        // "3" clears the counts and sets no BR.
                        case "3":
                            // 物件が取り込まず入力で登録した場合
                            // 主筋せん断補強筋を設定しない
                            this.setInitShukin1TekinHon(e取込先.前右, e取込元.無);
                            this.setInitShukin2TekinHon(e取込先.前右, e取込元.無);
                            break;
                    }
                    // This break ends only the first pass; control always goes on to the NL pass
                    // below.
                    break;
            }

            // The NL pass checks the same guards again, but here they return early, so nothing
            // after them runs.
            if (sCal.iToriHarisu == 1) // 物件が取り込まず入力で登録した場合
            {
                this.setInitShukin1TekinHon(e取込先.前右, e取込元.無);
                this.setInitShukin2TekinHon(e取込先.前右, e取込元.無);
                return;
            }
            // 絶対モードが面データのみのためとりあえず面データから判定する
            if (sCal2.iHcnt == 0)
            {
                // Same as the first pass: a zero sCal2.iHcnt skips the previous-beam comparison.
                this.setInitShukin1TekinHon(e取込先.前右, e取込元.無);
                this.setInitShukin2TekinHon(e取込先.前右, e取込元.無);
                return;
            }
            // Same dispatch as the BR pass with the NL setters in their place; an unmatched anchor
            // class again leaves everything unchanged.
            switch (CommonUtility.IsKbn0(HPrev.ANCHOR_KBN))
            {
                case "":
                case "0":
                    // Same difference and strict 0.1 threshold as the BR pass, worked out in a
                    // single expression; the earlier value of w is overwritten.
                    w = (L.HARI_SEI_METER ?? 0) - (LPrev.HARI_SEI_METER ?? 0);
                    if (Math.Abs(w) > 0.1m)
                    {
                        this.setInitShukin1TekinHon(e取込先.前右, e取込元.無);
                        this.setInitShukin2TekinHon(e取込先.前右, e取込元.無);
                        this.setInitShukin1TekinNL(e設定区分.上端);
                        this.setInitShukin2TekinNL(e設定区分.上端);
                        break;
                    }
                    // The difference is 0.1 or less here, so both ends get NL.
                    this.setInitShukin1TekinHon(e取込先.前右, e取込元.無);
                    this.setInitShukin2TekinHon(e取込先.前右, e取込元.無);
                    this.setInitShukin1TekinNL(e設定区分.両端);
                    this.setInitShukin2TekinNL(e設定区分.両端);
                    break;

                // The named end gets NL no matter what the depth difference is.
                case "1": // 下端
                    this.setInitShukin1TekinHon(e取込先.前右, e取込元.無);
                    this.setInitShukin2TekinHon(e取込先.前右, e取込元.無);
                    this.setInitShukin1TekinNL(e設定区分.下端);
                    this.setInitShukin2TekinNL(e設定区分.下端);

                    break;
                case "2": // 上端
                    this.setInitShukin1TekinHon(e取込先.前右, e取込元.無);
                    this.setInitShukin2TekinHon(e取込先.前右, e取込元.無);
                    this.setInitShukin1TekinNL(e設定区分.上端);
                    this.setInitShukin2TekinNL(e設定区分.上端);
                    break;
                // As in the BR pass, "3" clears the counts and sets no NL.
                case "3":
                    // 物件が取り込まず入力で登録した場合
                    // 主筋せん断補強筋を設定しない
                    this.setInitShukin1TekinHon(e取込先.前右, e取込元.無);
                    this.setInitShukin2TekinHon(e取込先.前右, e取込元.無);
                    break;
            }
        }
    }
}
