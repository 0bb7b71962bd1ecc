/*
 * Works out the bar lengths, end fixing lengths and splice counts for one column and returns or
 * stores them. setShukinTeiLenType1 writes TEKIN_LEN, HIDARI_TEI_LEN, MIGI_TEI_LEN, TEI_LEN,
 * TGT_KASHO and TGT_LEN into a UdtKeisan, and it sets plate flags in sCal2. getShukinTeiLen only
 * reads, returning a left length, a right length or their sum. Neither method sets the shared
 * fields it reads (sCal, sCal2, T, H, HU, uHashiraKijun, tsusoku), so these must be filled before
 * either is called. In both methods, later steps overwrite earlier ones, so the order of the
 * blocks decides the final values.
 */
using System.Data.SqlTypes;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    public partial class N010_HashiraKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// Handles iType 1, 19 and 2 only; any other value returns with result unchanged. The
        /// lengths are worked out first, because the splice count that follows is derived from
        /// TEKIN_LEN and TEI_LEN as they stand after every length override.
        /// </summary>
        private void setShukinTeiLenType1(int iType, UdtKeisan result)
        {
            // A null diameter or null setting becomes 0 here, so the threshold tests and formulas
            // below never meet a null.
            int tekinKei = result.TEKIN_KEI ?? 0;
            decimal tgtKeisu1 = uHashiraKijun.TGT_KEISU_1 ?? 0;
            decimal tgtKeisu2 = uHashiraKijun.TGT_KEISU_2 ?? 0;
            decimal tgtKeisu3 = uHashiraKijun.TGT_KEISU_3 ?? 0;
            decimal tgtKeisu4 = uHashiraKijun.TGT_KEISU_4 ?? 0;

            // Worked out once from the material code and diameter; it becomes TGT_LEN whenever the
            // splice count below turns out positive.
            decimal tsugiteLen = getHashiraTeichakuTsugiteNagasa(eTEI_TGT.TGT, result.ZAI_CD, tekinKei);

            if (iType == 1 || iType == 19)
            {
                #region 「1」or「19」

                // Type 1 does anything only when sCal.iTop is positive; type 19 always runs this
                // block.
                if (sCal.iTop > 0 || iType == 19)
                {
                    #region 「上端」「上端＋板」

                    // Picks one of two layouts. For example, dLH 300, dSaikaTei 400 and dIppanTei
                    // 600 give 700 > 600, so the bar takes the full rounded dKaidaka with a left
                    // fixing of 400. Otherwise the bar is shortened by dLH and the left fixing is
                    // dIppanTei. The right fixing is 0 in both cases.
                    if (sCal.dLH + sCal.dSaikaTei > sCal.dIppanTei)
                    {
                        result.TEKIN_LEN = CommonUtility.MRnd20(sCal.dKaidaka);
                        result.HIDARI_TEI_LEN = sCal.dSaikaTei;
                        result.MIGI_TEI_LEN = 0;
                        result.TEI_LEN = result.HIDARI_TEI_LEN + result.MIGI_TEI_LEN;
                    }
                    else
                    {
                        result.TEKIN_LEN = CommonUtility.MRnd20(sCal.dKaidaka - sCal.dLH);
                        result.HIDARI_TEI_LEN = sCal.dIppanTei;
                        result.MIGI_TEI_LEN = 0;
                        result.TEI_LEN = result.HIDARI_TEI_LEN + result.MIGI_TEI_LEN;
                    }

                    // A plate setting overrides the layout above: the bar runs the full height,
                    // all fixing lengths are zeroed, and bPlateCK is raised for later steps.
                    if (sCal.iPlateKS == 1)
                    {
                        result.TEKIN_LEN = CommonUtility.MRnd20(sCal.dKaidaka);
                        result.HIDARI_TEI_LEN = 0;
                        result.MIGI_TEI_LEN = 0;
                        result.TEI_LEN = 0;
                        sCal2.bPlateCK = true;
                    }

                    // bPlateCT and ptn19Flg are set only for type 19, even when iPlateTS is 1 for
                    // type 1.
                    if (sCal.iPlateTS == 1 && iType == 19)
                    {
                        sCal2.bPlateCT = true;
                        sCal2.ptn19Flg = true;
                    }

                    // Applies only when all three heights are equal and MAHASHIRA_KBN is "P".
                    if (sCal.dKaidaka == sCal.dKisodaka
                        && sCal.dKisodaka == sCal.dHarisei
                        && (T.MAHASHIRA_KBN).IsNullSpace() == "P")
                    {
                        result.TEKIN_LEN = 0;
                        result.HIDARI_TEI_LEN = CommonUtility.MRnd20(sCal.dKaidaka);
                        result.MIGI_TEI_LEN = 0;
                        result.TEI_LEN = result.HIDARI_TEI_LEN + result.MIGI_TEI_LEN;
                    }

                    // When MAHASHIRA_KBN is "P", this block runs after the one above. Its values
                    // are the ones left in result: the bar is the rounded dKaidaka and the left
                    // fixing is the rounded dKisodaka.
                    if ((T.MAHASHIRA_KBN).IsNullSpace() == "P")
                    {
                        result.TEKIN_LEN = CommonUtility.MRnd20(sCal.dKaidaka);
                        result.HIDARI_TEI_LEN = CommonUtility.MRnd20(sCal.dKisodaka);
                        result.MIGI_TEI_LEN = 0;
                        result.TEI_LEN = result.HIDARI_TEI_LEN + result.MIGI_TEI_LEN;
                    }

                    // When MAHASHIRA_KBN is empty after IsNullSpace, the splice count comes from
                    // the computed lengths. Otherwise the branch below uses the uHashiraKijun
                    // formula.
                    if ((T.MAHASHIRA_KBN).IsNullSpace() == "")
                    {
                        // Configuration codes 1 to 3 mean no splices for this part and diameter,
                        // so both splice fields are zeroed.
                        int buiKeiTgtConf = GetBuiKeiTgtConf(H.BUI_CD, tekinKei);

                        switch (buiKeiTgtConf)
                        {
                            case 1:
                            case 2:
                            case 3:
                                result.TGT_KASHO = 0;
                                result.TGT_LEN = 0;
                                break;

                            default:
                                int confKeisu1 = tsusoku.TEKIN_TGT_CONF_KEISU_1 ?? 0;

                                // Bars whose diameter is at or below TEKIN_TGT_CONF_KEISU_1 use
                                // divisor TEKIN_TGT_CONF_KEISU_2; thicker bars use
                                // TEKIN_TGT_CONF_KEISU_4.
                                if (tekinKei <= confKeisu1)
                                {
                                    decimal confKeisu2 = tsusoku.TEKIN_TGT_CONF_KEISU_2 ?? 0;
                                    decimal ratio2;

                                    // The first splice is counted once the total reaches
                                    // tgtKeisu4, plus one for each divisor step beyond it. For
                                    // example, a total of 3500, tgtKeisu4 1500 and a divisor of
                                    // 1000 give a ratio of 2 and TGT_KASHO 3. If the total is
                                    // shorter, the count is 0.
                                    if (result.TEKIN_LEN + result.TEI_LEN >= tgtKeisu4)
                                    {
                                        // A divisor setting of 0 or null makes this decimal
                                        // division throw DivideByZeroException when the branch is
                                        // reached.
                                        ratio2 = ((result.TEKIN_LEN ?? 0) + (result.TEI_LEN ?? 0) - tgtKeisu4) / confKeisu2;
                                        result.TGT_KASHO = 1 + (int)CommonUtility.M_Round(ratio2, 0, 2);
                                    }
                                    else
                                    {
                                        result.TGT_KASHO = 0;
                                    }

                                    // TGT_LEN carries the splice length only when at least one
                                    // splice was counted.
                                    if (result.TGT_KASHO > 0)
                                    {
                                        result.TGT_LEN = tsugiteLen;
                                    }
                                    else
                                    {
                                        result.TGT_LEN = 0;
                                    }
                                }
                                else
                                {
                                    // Same rule as above, with TEKIN_TGT_CONF_KEISU_4 as the
                                    // divisor.
                                    decimal confKeisu4 = tsusoku.TEKIN_TGT_CONF_KEISU_4 ?? 0;
                                    decimal ratio4;

                                    if (result.TEKIN_LEN + result.TEI_LEN >= tgtKeisu4)
                                    {
                                        ratio4 = ((result.TEKIN_LEN ?? 0) + (result.TEI_LEN ?? 0) - tgtKeisu4) / confKeisu4;
                                        result.TGT_KASHO = 1 + (int)CommonUtility.M_Round(ratio4, 0, 2);
                                    }
                                    else
                                    {
                                        result.TGT_KASHO = 0;
                                    }

                                    if (result.TGT_KASHO > 0)
                                    {
                                        result.TGT_LEN = tsugiteLen;
                                    }
                                    else
                                    {
                                        result.TGT_LEN = 0;
                                    }
                                }
                                break;
                        }
                    }
                    else
                    {
                        int buiKeiTgtConf = GetBuiKeiTgtConf(H.BUI_CD, tekinKei);

                        switch (buiKeiTgtConf)
                        {
                            case 1:
                            case 2:
                            case 3:
                                result.TGT_KASHO = 0;
                                result.TGT_LEN = 0;
                                break;

                            default:
                                // tgtKasho is only compared with zero to choose TGT_LEN; TGT_KASHO
                                // is not assigned on this path, so it keeps any value it already
                                // had. A tgtKeisu2 of 0 means no splices, as in getShukinTgtData.
                                decimal tgtKasho = tgtKeisu2 != 0 ? CommonUtility.M_Round(sCal.dKaidaka / tgtKeisu2, 0, 2) * tgtKeisu3 + tgtKeisu1 : 0;
                                if (tgtKasho > 0)
                                {
                                    result.TGT_LEN = tsugiteLen;
                                }
                                else
                                {
                                    result.TGT_LEN = 0;
                                }
                                break;
                        }
                        // For types 1 and 19, chkF1Tgt is checked only on this non-empty
                        // MAHASHIRA_KBN branch; a result of 0 clears both splice fields.
                        if (chkF1Tgt() == 0)
                        {
                            result.TGT_KASHO = 0;
                            result.TGT_LEN = 0;
                        }
                    }

                    #endregion
                }

                #endregion
            }
            else if (iType == 2)
            {
                #region 「2」

                // The upper floor's height less its beam depth is the clear height that
                // getSaikakaiTomekinLen uses for the length carried into the floor above.
                decimal upperClearHeight = (HU.KAIDAKA_METER ?? 0) - getCalHarisei(HU.HARI_BUI_MOJI, HU.HARI_SEI_SUNPO_METER, HU.KAI_SEQ);

                // tomekinLen is added to TEKIN_LEN below, and it is subtracted again before
                // splices are counted, so it never adds to the splice count on the first branch.
                decimal tomekinLen = getSaikakaiTomekinLen(result.ZAI_CD, tekinKei, upperClearHeight);

                if (sCal.dLH + sCal.dSaikaTei > sCal.dIppanTei)
                {
                    result.TEKIN_LEN = CommonUtility.MRnd20(sCal.dKaidaka) + tomekinLen;
                    result.HIDARI_TEI_LEN = sCal.dSaikaTei;
                    result.MIGI_TEI_LEN = 0;
                    result.TEI_LEN = result.HIDARI_TEI_LEN + result.MIGI_TEI_LEN;
                }
                else
                {
                    // Here MRnd20 rounds dKaidaka alone, before dLH is subtracted and tomekinLen
                    // is added.
                    result.TEKIN_LEN = CommonUtility.MRnd20(sCal.dKaidaka) - sCal.dLH + tomekinLen;
                    result.HIDARI_TEI_LEN = sCal.dIppanTei;
                    result.MIGI_TEI_LEN = 0;
                    result.TEI_LEN = result.HIDARI_TEI_LEN + result.MIGI_TEI_LEN;
                }

                if (sCal.iPlateKS == 1)
                {
                    // With a plate, tomekinLen is inside the rounding together with dKaidaka, and
                    // all fixing lengths are zeroed.
                    result.TEKIN_LEN = CommonUtility.MRnd20(sCal.dKaidaka + tomekinLen);
                    result.HIDARI_TEI_LEN = 0;
                    result.MIGI_TEI_LEN = 0;
                    result.TEI_LEN = 0;
                    sCal2.bPlateCK = true;
                }

                // For type 2, bPlateCT follows iPlateTS directly, and ptn19Flg is not touched.
                if (sCal.iPlateTS == 1)
                {
                    sCal2.bPlateCT = true;
                }

                if (sCal.dKaidaka == sCal.dKisodaka
                    && sCal.dKisodaka == sCal.dHarisei
                    && (T.MAHASHIRA_KBN).IsNullSpace() == "P")
                {
                    result.TEKIN_LEN = 0;
                    result.HIDARI_TEI_LEN = CommonUtility.MRnd20(sCal.dKaidaka);
                    result.MIGI_TEI_LEN = 0;
                    result.TEI_LEN = result.HIDARI_TEI_LEN + result.MIGI_TEI_LEN;
                }

                if ((T.MAHASHIRA_KBN).IsNullSpace() == "P")
                {
                    // For "P", tomekinLen is replaced by the larger of dL1 and dL2, and the beam
                    // depth dHarisei is taken off the height.
                    if (sCal2.dL1 >= sCal2.dL2)
                    {
                        tomekinLen = sCal2.dL1;
                    }
                    else
                    {
                        tomekinLen = sCal2.dL2;
                    }

                    result.TEKIN_LEN = CommonUtility.MRnd20(sCal.dKaidaka - sCal.dHarisei + tomekinLen);
                    result.HIDARI_TEI_LEN = CommonUtility.MRnd20(sCal.dKisodaka);
                    result.MIGI_TEI_LEN = 0;
                    result.TEI_LEN = result.HIDARI_TEI_LEN + result.MIGI_TEI_LEN;
                }

                if ((T.MAHASHIRA_KBN).IsNullSpace() == "")
                {
                    int buiKeiTgtConf = GetBuiKeiTgtConf(H.BUI_CD, tekinKei);

                    switch (buiKeiTgtConf)
                    {
                        case 1:
                        case 2:
                        case 3:
                            result.TGT_KASHO = 0;
                            result.TGT_LEN = 0;
                            break;

                        default:
                            int confKeisu1 = tsusoku.TEKIN_TGT_CONF_KEISU_1 ?? 0;
                            decimal confKeisu2, ratio2;

                            if (tekinKei <= confKeisu1)
                            {
                                confKeisu2 = tsusoku.TEKIN_TGT_CONF_KEISU_2 ?? 0;

                                // The length carried upward is left out of the comparison with
                                // tgtKeisu4 and out of the ratio.
                                if (result.TEKIN_LEN + result.TEI_LEN - tomekinLen >= tgtKeisu4)
                                {
                                    ratio2 = ((result.TEKIN_LEN ?? 0) + (result.TEI_LEN ?? 0) - tomekinLen - tgtKeisu4) / confKeisu2;
                                    result.TGT_KASHO = 1 + (int)CommonUtility.M_Round(ratio2, 0, 2);
                                }
                                else
                                {
                                    // Unlike types 1 and 19, a total shorter than tgtKeisu4 still
                                    // yields a count: the whole length divided by
                                    // TEKIN_TGT_CONF_KEISU_2, passed through M_Round.
                                    result.TGT_KASHO = (int)CommonUtility.M_Round(((result.TEKIN_LEN ?? 0) + (result.TEI_LEN ?? 0)) / confKeisu2, 0, 2);
                                }

                                if (result.TGT_KASHO > 0)
                                {
                                    result.TGT_LEN = tsugiteLen;
                                }
                                else
                                {
                                    result.TGT_LEN = 0;
                                }
                            }
                            else
                            {
                                decimal confKeisu4 = tsusoku.TEKIN_TGT_CONF_KEISU_4 ?? 0;
                                decimal ratio4;

                                if (result.TEKIN_LEN + result.TEI_LEN - tomekinLen >= tgtKeisu4)
                                {
                                    ratio4 = ((result.TEKIN_LEN ?? 0) + (result.TEI_LEN ?? 0) - tomekinLen - tgtKeisu4) / confKeisu4;
                                    result.TGT_KASHO = 1 + (int)CommonUtility.M_Round(ratio4, 0, 2);
                                    // Thicker bars also get splices for the part carried upward.
                                    // For example, tomekinLen 1000 with a divisor of 1000 adds 1
                                    // to the count.
                                    result.TGT_KASHO += (decimal)(int)CommonUtility.M_Round(tomekinLen / confKeisu4, 0, 2);
                                }
                                else
                                {
                                    // As for the thinner bars above: the whole length is
                                    // divided by confKeisu4 and rounded down.
                                    result.TGT_KASHO = (decimal)(int)CommonUtility.M_Round(((result.TEKIN_LEN ?? 0) + (result.TEI_LEN ?? 0)) / confKeisu4, 0, 2);
                                }

                                if (result.TGT_KASHO > 0)
                                {
                                    result.TGT_LEN = tsugiteLen;
                                }
                                else
                                {
                                    result.TGT_LEN = 0;
                                }
                            }
                            break;
                    }
                }
                else
                {
                    int buiKeiTgtConf = GetBuiKeiTgtConf(H.BUI_CD, tekinKei);

                    switch (buiKeiTgtConf)
                    {
                        case 1:
                        case 2:
                        case 3:
                            result.TGT_KASHO = 0;
                            result.TGT_LEN = 0;
                            break;

                        default:
                            decimal tgtKasho = tgtKeisu2 != 0 ? CommonUtility.M_Round(sCal.dKaidaka / tgtKeisu2, 0, 2) * tgtKeisu3 + tgtKeisu1 : 0;
                            if (tgtKasho > 0)
                            {
                                result.TGT_LEN = tsugiteLen;
                            }
                            else
                            {
                                result.TGT_LEN = 0;
                            }
                            break;
                    }
                }

                // For type 2, this check runs after both branches, so a chkF1Tgt result of 0
                // clears any splice count set above.
                if (chkF1Tgt() == 0)
                {
                    result.TGT_KASHO = 0;
                    result.TGT_LEN = 0;
                }

                #endregion
            }
        }

        /// <summary>
        /// Maps iShukinType to a left length L1 and a right length L2 taken from sCal2 and sCal,
        /// then returns L1, L2 or L1 + L2 according to eTeiType. Any unlisted type, or an eTeiType
        /// other than L, R or ALL, yields 0.
        /// </summary>
        private decimal getShukinTeiLen(int iShukinType, eTEI_TYPE eTeiType, decimal dYocho = 0)
        {
            decimal iRetSh, iRetSh_L, iRetSh_R;
            decimal L0 = 0, L1 = 0, L2 = 0;

            // L0 only holds an interim value; only L1 and L2 reach the result. Types without a
            // case keep both at 0.
            switch (iShukinType)
            {
                case 3:
                case 4:
                case 5:
                    #region 「3」「4」「5」

                    L1 = 0;
                    L2 = 0;

                    #endregion
                    break;
                case 6:
                    #region 「6」

                    // Types 6 and 7 put the larger of dL1 and dL2 on the right and nothing on the
                    // left.
                    if (sCal2.dL1 >= sCal2.dL2)
                    {
                        L0 = sCal2.dL1;
                    }
                    else
                    {
                        L0 = sCal2.dL2;
                    }
                    L1 = 0;
                    L2 = L0;

                    #endregion
                    break;
                case 7:
                    #region 「7」

                    if (sCal2.dL1 >= sCal2.dL2)
                    {
                        L0 = sCal2.dL1;
                    }
                    else
                    {
                        L0 = sCal2.dL2;
                    }
                    L1 = 0;
                    L2 = L0;

                    #endregion
                    break;
                case 8:
                    #region 「8」

                    // Types 8 and 14 put the larger of dL3 and dL2 on the left; L2 stays 0.
                    if (sCal2.dL3 >= sCal2.dL2)
                    {
                        L1 = sCal2.dL3;
                    }
                    else
                    {
                        L1 = sCal2.dL2;
                    }

                    #endregion
                    break;
                case 9:
                    #region 「9」

                    // The "P" case applies only while iHiroiCounter is 0. The left length is then
                    // the larger of dL1 and dL2 plus the rounded foundation height, and the right
                    // is 0.
                    if (T.MAHASHIRA_KBN.IsNullSpace() == "P" && sCal2.iHiroiCounter == 0)
                    {
                        if (sCal2.dL1 >= sCal2.dL2)
                        {
                            L0 = sCal2.dL1 + H.KISO_DAKA_METER.MRnd20();
                        }
                        else
                        {
                            L0 = sCal2.dL2 + H.KISO_DAKA_METER.MRnd20();
                        }
                        L1 = L0;
                        L2 = 0;
                    }
                    else if (sCal2.dL1 >= sCal2.dL2 && sCal2.dL3 >= sCal2.dL2)
                    {
                        L1 = sCal2.dL3;
                        L2 = sCal2.dL1;
                    }
                    else if (sCal2.dL1 < sCal2.dL2 && sCal2.dL3 >= sCal2.dL2)
                    {
                        L1 = sCal2.dL3;
                        L2 = sCal2.dL2;
                    }
                    else if (sCal2.dL1 >= sCal2.dL2 && sCal2.dL3 < sCal2.dL2)
                    {
                        L1 = sCal2.dL2;
                        L2 = sCal2.dL1;
                    }
                    else if (sCal2.dL1 < sCal2.dL2 && sCal2.dL3 < sCal2.dL2)
                    {
                        L1 = sCal2.dL2;
                        L2 = sCal2.dL2;
                    }

                    #endregion
                    break;
                case 10:
                    #region 「10」

                    // Types 10 and 11 give a right length equal to dHookL only when iHookC is
                    // non-zero; otherwise both lengths are 0.
                    if (sCal2.iHookC != 0)
                    {
                        L0 = sCal2.dHookL;
                        L1 = 0;
                        L2 = L0;
                    }
                    else
                    {
                        L0 = 0;
                        L1 = 0;
                        L2 = 0;
                    }

                    #endregion
                    break;
                case 11:
                    #region 「11」

                    if (sCal2.iHookC != 0)
                    {
                        L0 = sCal2.dHookL;
                        L1 = 0;
                        L2 = L0;
                    }
                    else
                    {
                        L0 = 0;
                        L1 = 0;
                        L2 = 0;
                    }

                    #endregion
                    break;
                case 12:
                    #region 「12」

                    if (sCal2.dL3 >= sCal2.dL2)
                    {
                        L1 = sCal2.dL3;
                    }
                    else
                    {
                        L1 = sCal2.dL2;
                    }

                    // Type 12 combines the type 8 left length with a hook length on the right when
                    // iHookC is non-zero.
                    if (sCal2.iHookC != 0)
                    {
                        L2 = sCal2.dHookL;
                    }

                    #endregion
                    break;
                case 13:
                case 15:
                    #region 「13」「15」

                    L1 = 0;

                    #endregion
                    break;
                case 14:
                    #region 「14」

                    if (sCal2.dL3 >= sCal2.dL2)
                    {
                        L1 = sCal2.dL3;
                    }
                    else
                    {
                        L1 = sCal2.dL2;
                    }

                    #endregion
                    break;
                case 16:
                    #region 「16」

                    // Type 16 puts the larger of dL1 and dL2 on the left.
                    if (sCal2.dL1 >= sCal2.dL2)
                    {
                        L1 = sCal2.dL1;
                    }
                    else
                    {
                        L1 = sCal2.dL2;
                    }

                    #endregion
                    break;
                case 17:
                    #region 「17」

                    // Type 17 takes dHookL on the left whatever iHookC holds.
                    L1 = sCal2.dHookL;

                    #endregion
                    break;
                case 18:
                    #region 「18」

                    // Type 18 reuses the layout test of setShukinTeiLenType1, so its left length
                    // matches the HIDARI_TEI_LEN chosen there before any override.
                    if (sCal.dLH + sCal.dSaikaTei > sCal.dIppanTei)
                    {
                        L1 = sCal.dSaikaTei;
                    }
                    else
                    {
                        L1 = sCal.dIppanTei;
                    }

                    #endregion
                    break;
            }
            // L returns only L1, R returns only L2, and ALL returns their sum.
            switch (eTeiType)
            {
                case eTEI_TYPE.L:
                    #region 「L」

                    iRetSh_L = L1;
                    iRetSh = iRetSh_L;

                    #endregion
                    break;
                case eTEI_TYPE.R:
                    #region 「R」

                    iRetSh_R = L2;
                    iRetSh = iRetSh_R;

                    #endregion
                    break;
                case eTEI_TYPE.ALL:
                    #region 「ALL」

                    iRetSh = L1 + L2;

                    #endregion
                    break;
                default:
                    iRetSh = 0;
                    break;
            }

            return iRetSh;
        }
    }
}
