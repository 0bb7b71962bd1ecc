/*
 * Derives integer piece counts for one beam from fields of the partial class: haunch bars,
 * box-haunch bars, sleeve reinforcement by kind, and stirrups by section type. Each method only
 * reads that state, which must already be filled when it is called, and returns a count. Stirrup
 * counts go through getCalStirrupTekinHon, which picks a per-section method and passes on the ref
 * flag iTfg. Pitch-based counts divide a length by the pitch, round with CommonUtility.M_Round,
 * and in most branches add one. A value divided by 1000 is subtracted from the length first.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// N010:梁計算
    /// </summary>
    public partial class N010_HariKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// 帯筋本数の取得
        /// </summary>
        /// <param name="eLRKbn">L,R区分0:始点側　１：終点側</param> 
        /// <returns>帯筋本数</returns>   
        private int getCalHanchiTekinHon(eLR eLRKbn)
        {
            // The initial -1 is never returned, because every switch branch below overwrites it,
            // including default.
            int result = -1;
            // The eLR value is used directly as the array index: 0 selects the start-side entry of
            // iS1S1/iS1S2 and 1 selects the end-side entry.
            int ilr = ((int)eLRKbn);
            // An empty or non-numeric HANCHI_TYPE_KBN converts to the fallback 0, which lands in
            // default and yields a count of zero.
            int iStirrupSettingType = CommonUtility.ConvStrToInt(uHariKijun.HANCHI_TYPE_KBN, 0);
            switch (iStirrupSettingType)
            {
                case 1:
                case 2:
                    // Types 1 and 2 add the iS1S2 and iS1S1 counts for the chosen side. For
                    // example, 3 and 4 give 7.
                    result = iS1S2[ilr] + iS1S1[ilr];
                    break;
                case 3:
                case 4:
                    // Types 3 and 4 use only the iS1S1 count for the side, leaving out iS1S2.
                    result = iS1S1[ilr];
                    break;
                default:
                    // Any other type code, including the fallback 0, counts no bars.
                    result = 0;
                    break;
            }
            return result;
        }

        /// <summary>
        /// 帯筋本数取得
        /// </summary>
        /// <returns></returns>
        private int getCalHakohanchiTekinHon()
        {
            // A null or non-positive HAKO_HANCHI_HON leaves the count at 0. A nullable compared
            // with > 0 is false when null, so Value is read only when a value is present.
            int result = 0;
            if (keisanJoken.HAKO_HANCHI_HON > 0)
            {
                result = keisanJoken.HAKO_HANCHI_HON.Value;
            }
            // When IsNullSpace returns an empty string for L.HANCHI_KATA_KBN, the count is
            // doubled, for example 3 becomes 6. A zero count stays zero.
            if (CommonUtility.IsNullSpace(L.HANCHI_KATA_KBN) == "")
            {
                result *= 2;
            }
            return result;
        }

        /// <summary>
        /// スリーブ配置本数取得
        /// </summary>
        /// <param name="iSleeveIndex">スリーブ配置区分</param>
        /// <returns></returns>
        private int getCalSleeveTekinHon(int iSleeveIndex)
        {
            // An index outside 0 to 8 matches no case and returns 0.
            int result = 0;

            switch (iSleeveIndex)
            {
                case 0: //斜筋
                    // Kinds 0 to 2 double the stored count, for example SHAKIN_HON 4 gives 8. A
                    // null count becomes 0 through GetValueOrDefault.
                    result = SL.SHAKIN_HON.GetValueOrDefault() * 2;
                    break;
                case 1: //たて筋
                    result = SL.TATEKIN_HON.GetValueOrDefault() * 2;
                    break;
                case 2: //ヨコ筋
                    result = SL.YOKO_HON.GetValueOrDefault() * 2;
                    break;
                case 3: //上たて筋
                    // An explicit nonzero upper count takes priority over deriving one from
                    // diameter and pitch.
                    if (SL.UE_TATEKIN_HON.GetValueOrDefault() != 0)
                    {
                        result = SL.UE_TATEKIN_HON.GetValueOrDefault();
                    }
                    else
                    {
                        // With no explicit count, the count is CHOKEI divided by the pitch,
                        // rounded, plus one. For example, 300 / 100 = 3 gives 4.
                        decimal d1 = SL.CHOKEI.GetValueOrDefault();
                        decimal d2 = SL.UE_TATEKIN_PITCH.GetValueOrDefault();
                        // A zero or missing pitch skips the division, so no divide-by-zero occurs
                        // and the result stays 0.
                        if (d2 != 0)
                        {
                            result = (int)CommonUtility.M_Round(d1 / d2, 0, 1) + 1;
                        }
                    }
                    break;
                case 4: //下たて筋
                    // Kind 4 follows the same rule as kind 3, using the lower count and
                    // SHITA_TATEKIN_PITCH in place of the upper fields.
                    if (SL.SHITA_TATEKIN_HON.GetValueOrDefault() != 0)
                    {
                        result = SL.SHITA_TATEKIN_HON.GetValueOrDefault();
                    }
                    else
                    {
                        decimal d1 = SL.CHOKEI.GetValueOrDefault();
                        decimal d2 = SL.SHITA_TATEKIN_PITCH.GetValueOrDefault();
                        if (d2 != 0)
                        {
                            result = (int)CommonUtility.M_Round(d1 / d2, 0, 1) + 1;
                        }
                    }
                    break;
                // Kinds 5 to 8 return their stored counts unchanged, with no doubling, and null
                // becomes 0.
                case 5: //その他1
                    result = SL.HOKA_1_HON.GetValueOrDefault();
                    break;
                case 6: //その他2
                    result = SL.HOKA_2_HON.GetValueOrDefault();
                    break;
                case 7: //その他3
                    result = SL.HOKA_3_HON.GetValueOrDefault();
                    break;
                case 8: //その他4
                    result = SL.HOKA_4_HON.GetValueOrDefault();
                    break;
            }
            return result;
        }

        /// <summary>
        /// ST本数の取得
        /// </summary>
        /// <param name="eSType">st_type[豆タン、部分ST区分]</param>
        /// <param name="ipos">planList配列添字</param>
        /// <param name="eNaigai">内外区分</param>
        /// <returns></returns>
        private int getCalStirrupTekinHon(eST_TYPE eSType, int ipos, eNAIGAI eNaigai, ref int iTfg)
        {
            // Values of eSType other than the four listed return 0.
            int result = 0;
            switch (eSType)
            {
                case eST_TYPE.全断面同じ:
                    // Only the whole-section case ignores iTfg. The other three receive it by ref
                    // and may change the caller's variable.
                    result = getCalStTekinHonCase1(ipos, eNaigai);
                    break;
                case eST_TYPE.左:
                    // getCalStTekinHonCase2 sets iTfg to 1 on some paths and never resets it, so
                    // the caller's starting value survives the remaining paths.
                    result = getCalStTekinHonCase2(ipos, eNaigai, ref iTfg);
                    break;
                case eST_TYPE.中央:
                    result = getCalStTekinHonCase3(ipos, eNaigai, ref iTfg);
                    break;
                case eST_TYPE.右:
                    result = getCalStTekinHonCase4(ipos, eNaigai, ref iTfg);
                    break;
            }
            return result;
        }

        /// <summary>
        /// ST本数の取得(全断面に同じ)
        /// </summary>
        /// <param name="ipos"></param>
        /// <param name="eNaigai"></param>
        /// <returns></returns>
        private int getCalStTekinHonCase1(int ipos, eNAIGAI eNaigai)
        {
            int result = 0;
            // A form code other than "4" is counted the same way for inner and outer use. Only
            // form "4" treats eNaigai differently, further down.
            if (CommonUtility.IsNullSpace(sST_KEISHIKI[ipos]) != "4")
            {
                // A pitch of zero or less skips the division and counts a single stirrup.
                if (dST_PIT[ipos] > 0)
                {
                    // ST_WARI_HANI is divided by 1000 and doubled before it is subtracted from
                    // sCal.dHariLen. A value of 0 means nothing is subtracted.
                    decimal d = this.uHariKijun.ST_WARI_HANI.GetValueOrDefault();
                    if (d == 0)
                    {
                        // No allowance: length over pitch, rounded, plus one. For example, 6.0 /
                        // 0.2 = 30 gives 31.
                        result = (int)CommonUtility.M_Round(sCal.dHariLen / dST_PIT[ipos], 0, 1) + 1;
                    }
                    else if (sCal.dHariLen >= (d * 2 / 1000))
                    {
                        // With ST_WARI_HANI 50, 2 × 50 / 1000 = 0.1 is removed. For length 6.1 and
                        // pitch 0.2: (6.1 − 0.1) / 0.2 = 30, plus one gives 31.
                        result = (int)CommonUtility.M_Round((sCal.dHariLen - (d * 2 / 1000)) / dST_PIT[ipos], 0, 1) + 1;
                    }
                    else
                    {
                        // If the beam is shorter than the doubled allowance, subtracting would go
                        // negative, so the full length is used as when the allowance is 0.
                        result = (int)CommonUtility.M_Round(sCal.dHariLen / dST_PIT[ipos], 0, 1) + 1;
                    }
                }
                else
                {
                    result = 1;
                }
            }
            else
            {
                // For form "4", inner use always counts exactly one stirrup, whatever the length
                // or pitch.
                if (eNaigai == eNAIGAI.内側用)
                {
                    result = 1;
                }
                else
                {
                    // For form "4" outer use, the calculation is the same as the non-"4" path
                    // above.
                    decimal d = this.uHariKijun.ST_WARI_HANI.GetValueOrDefault();
                    if (dST_PIT[ipos] > 0)
                    {
                        if (d == 0)
                        {
                            result = (int)CommonUtility.M_Round(sCal.dHariLen / dST_PIT[ipos], 0, 1) + 1;
                        }
                        else if (sCal.dHariLen >= (d * 2 / 1000))
                        {
                            result = (int)CommonUtility.M_Round((sCal.dHariLen - (d * 2 / 1000)) / dST_PIT[ipos], 0, 1) + 1;
                        }
                        else
                        {
                            result = (int)CommonUtility.M_Round(sCal.dHariLen / dST_PIT[ipos], 0, 1) + 1;
                        }
                    }
                    else
                    {
                        result = 1;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// ST本数の取得(左)
        /// </summary>
        /// <param name="ipos"></param>
        /// <param name="eNaigai"></param>
        /// <returns></returns>
        private int getCalStTekinHonCase2(int ipos, eNAIGAI eNaigai, ref int iTfg)
        {
            // Counts stirrups for the left region. The result depends on the left end type
            // H.HIDARI_KBN, the right end type H.MIGI_KBN, TSURI_TYPE and
            // KBARI_HANCHI_LEN_CALC_TYPE. Branches with no match leave 0.
            int result = 0;
            // Missing lengths and widths default to 0 through GetValueOrDefault. A zero d_haraba
            // turns off the haunch-width branches below.
            decimal d_gig = H.HIDARI_I_METER.GetValueOrDefault();
            decimal d_ichi_wari = this.uHariKijun.ST_WARI_HANI.GetValueOrDefault();
            decimal d_haraba = this.L.HANCHI_HABA_METER.GetValueOrDefault();
            decimal d_migi_i = H.MIGI_I_METER.GetValueOrDefault();

            // Outside form "4", the left end type is compared as stored. The form "4" outer path
            // below first passes it through IsNullSpace.
            if (CommonUtility.IsNullSpace(sST_KEISHIKI[ipos]) != "4")
            {
                // A HIDARI_KBN outside A to F falls to default and returns 0.
                switch (H.HIDARI_KBN)
                {
                    case "B":
                    case "C":
                        // Left types B and C count over the left length d_gig minus ST_WARI_HANI /
                        // 1000.
                        if (dST_PIT[ipos] > 0)
                        {
                            // TSURI_TYPE 1 and 2 drop the trailing +1 and set iTfg to 1. Type 3
                            // adds one. Any other type leaves 0 and does not touch iTfg.
                            switch (uHariKijun.TSURI_TYPE)
                            {
                                case 1:
                                case 2:
                                    // With d_gig 1.5, ST_WARI_HANI 100 and pitch 0.1: (1.5 − 0.1)
                                    // / 0.1 = 14. TSURI_TYPE 1 gives 14 and sets iTfg, while type
                                    // 3 below gives 15.
                                    result = (int)CommonUtility.M_Round((d_gig - d_ichi_wari / 1000) / dST_PIT[ipos], 0, 1);
                                    iTfg = 1;
                                    break;
                                case 3:
                                    result = (int)CommonUtility.M_Round((d_gig - d_ichi_wari / 1000) / dST_PIT[ipos], 0, 1) + 1;
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            // With no pitch, TSURI_TYPE 1 and 2 count zero but still set iTfg.
                            // Type 3 counts one.
                            switch (uHariKijun.TSURI_TYPE)
                            {
                                case 1:
                                case 2:
                                    result = 0;
                                    iTfg = 1;
                                    break;
                                case 3:
                                    result = 1;
                                    break;
                                default:
                                    break;
                            }
                        }
                        break;
                    case "A":
                    case "D":
                    case "E":
                        // The first branch needs a left type of D or E (not A), a positive haunch
                        // width, and calc type 1. It then measures from sCal.dHanchiLenMeter in
                        // place of d_gig.
                        if (H.HIDARI_KBN != "A" && d_haraba > 0 && keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 1)
                        {
                            if (dST_PIT[ipos] > 0)
                            {
                                switch (uHariKijun.TSURI_TYPE)
                                {
                                    case 1:
                                    case 2:
                                        // Apart from the starting length, the TSURI_TYPE rules,
                                        // the zero-pitch handling and the iTfg setting match the
                                        // B/C branch.
                                        result = (int)CommonUtility.M_Round((sCal.dHanchiLenMeter - d_ichi_wari / 1000) / dST_PIT[ipos], 0, 1);
                                        iTfg = 1;
                                        break;
                                    case 3:
                                        result = (int)CommonUtility.M_Round((sCal.dHanchiLenMeter - d_ichi_wari / 1000) / dST_PIT[ipos], 0, 1) + 1;
                                        break;
                                    default:
                                        break;
                                }
                            }
                            else
                            {
                                switch (uHariKijun.TSURI_TYPE)
                                {
                                    case 1:
                                    case 2:
                                        result = 0;
                                        iTfg = 1;
                                        break;
                                    case 3:
                                        result = 1;
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                        else if (H.HIDARI_KBN != "A" && L.HANCHI_HABA_METER > 0 && keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 2)
                        {
                            // Reached for left type D or E with positive L.HANCHI_HABA_METER and
                            // calc type 2. The count is measured from d_gig exactly as in the B/C
                            // branch.
                            if (dST_PIT[ipos] > 0)
                            {
                                switch (uHariKijun.TSURI_TYPE)
                                {
                                    case 1:
                                    case 2:
                                        result = (int)CommonUtility.M_Round((d_gig - d_ichi_wari / 1000) / dST_PIT[ipos], 0, 1);
                                        iTfg = 1;
                                        break;
                                    case 3:
                                        result = (int)CommonUtility.M_Round((d_gig - d_ichi_wari / 1000) / dST_PIT[ipos], 0, 1) + 1;
                                        break;
                                    default:
                                        break;
                                }
                            }
                            else
                            {
                                switch (uHariKijun.TSURI_TYPE)
                                {
                                    case 1:
                                    case 2:
                                        result = 0;
                                        iTfg = 1;
                                        break;
                                    case 3:
                                        result = 1;
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                        else if (H.MIGI_KBN == "F")
                        {
                            // If neither haunch branch applies (always the case for left type A)
                            // and the right end is F, the count spans half the beam length minus
                            // the allowance, plus one. It does not depend on TSURI_TYPE.
                            if (dST_PIT[ipos] > 0)
                            {
                                result = (int)CommonUtility.M_Round((sCal.dHariLen / 2 - d_ichi_wari / 1000) / dST_PIT[ipos], 0, 1) + 1;
                            }
                            else
                            {
                                result = 1;
                            }
                        }
                        else
                        {
                            if (dST_PIT[ipos] > 0)
                            {
                                // Otherwise a quarter of the beam length is used. For length 8.0,
                                // ST_WARI_HANI 0 and pitch 0.2: 2.0 / 0.2 = 10, plus one gives 11.
                                // The switch below may then replace this.
                                result = (int)CommonUtility.M_Round((sCal.dHariLen / 4 - d_ichi_wari / 1000) / dST_PIT[ipos], 0, 1) + 1;
                            }
                            else
                            {
                                result = 1;
                            }
                            // The right end type can replace the quarter-length count with a
                            // single stirrup.
                            switch (H.MIGI_KBN)
                            {
                                case "B":
                                case "C":
                                    result = 1;
                                    break;
                                case "D":
                                case "E":
                                    // For right types D and E, the quarter-length count survives
                                    // only when the haunch width is not positive or the calc type
                                    // is 0. Otherwise the count becomes 1.
                                    if (d_haraba <= 0 ||
                                        keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 0
                                        )
                                    {
                                        break;
                                    }
                                    result = 1;
                                    break;
                                default:
                                    break;
                            }
                        }
                        break;
                    case "F":
                        // Left type F never sets iTfg, and none of its counts add one. Here the
                        // count depends on the right end type.
                        switch (H.MIGI_KBN)
                        {
                            case "B":
                            case "C":
                                // Right types B and C count over the beam length minus the right
                                // length d_migi_i. For example, (6.0 − 1.0) / 0.25 = 20.
                                result = (int)CommonUtility.M_Round((sCal.dHariLen - d_migi_i) / dST_PIT[ipos], 0, 1);
                                break;
                            case "D":
                            case "E":
                                // For right types D and E with a positive haunch width and a
                                // nonzero calc type, type 1 subtracts sCal.dHanchiLenMeter and any
                                // other type subtracts d_migi_i.
                                if (d_haraba > 0 && keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE != 0)
                                {
                                    if (keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 1)
                                    {
                                        result = (int)CommonUtility.M_Round((sCal.dHariLen - sCal.dHanchiLenMeter) / dST_PIT[ipos], 0, 1);
                                    }
                                    else
                                    {
                                        result = (int)CommonUtility.M_Round((sCal.dHariLen - d_migi_i) / dST_PIT[ipos], 0, 1);
                                    }
                                }
                                else
                                {
                                    // Without a usable haunch width, half the beam length over the
                                    // pitch is counted, or 0 when the pitch is not positive.
                                    if (dST_PIT[ipos] > 0)
                                    {
                                        result = (int)CommonUtility.M_Round(sCal.dHariLen / 2 / dST_PIT[ipos], 0, 1);
                                    }
                                    else
                                    {
                                        result = 0;
                                    }
                                }
                                break;
                            default:
                                // Any other right type with left type F also counts half the beam
                                // length over the pitch, or 0 for a non-positive pitch.
                                if (dST_PIT[ipos] > 0)
                                {
                                    result = (int)CommonUtility.M_Round(sCal.dHariLen / 2 / dST_PIT[ipos], 0, 1);
                                }
                                else
                                {
                                    result = 0;
                                }
                                break;
                        }
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Form "4" inner use counts one stirrup, as in the whole-section method.
                if (eNaigai == eNAIGAI.内側用)
                {
                    result = 1;
                }
                else
                {
                    // Form "4" outer use repeats the left-end branching above. The only difference
                    // is that HIDARI_KBN is passed through IsNullSpace before matching.
                    switch (CommonUtility.IsNullSpace(H.HIDARI_KBN))
                    {
                        case "B":
                        case "C":
                            if (dST_PIT[ipos] > 0)
                            {
                                switch (uHariKijun.TSURI_TYPE)
                                {
                                    case 1:
                                    case 2:
                                        result = (int)CommonUtility.M_Round((d_gig - d_ichi_wari / 1000) / dST_PIT[ipos], 0, 1);
                                        iTfg = 1;
                                        break;
                                    case 3:
                                        result = (int)CommonUtility.M_Round((d_gig - d_ichi_wari / 1000) / dST_PIT[ipos], 0, 1) + 1;
                                        break;
                                    default:
                                        break;
                                }
                            }
                            else
                            {
                                switch (uHariKijun.TSURI_TYPE)
                                {
                                    case 1:
                                    case 2:
                                        result = 0;
                                        iTfg = 1;
                                        break;
                                    case 3:
                                        result = 1;
                                        break;
                                    default:
                                        break;
                                }
                            }
                            break;
                        case "A":
                        case "D":
                        case "E":
                            // The haunch-width conditions and the starting lengths they select are
                            // the same as in the non-"4" path.
                            if (H.HIDARI_KBN != "A" && d_haraba > 0 && keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 1)
                            {
                                if (dST_PIT[ipos] > 0)
                                {
                                    switch (uHariKijun.TSURI_TYPE)
                                    {
                                        case 1:
                                        case 2:
                                            result = (int)CommonUtility.M_Round((sCal.dHanchiLenMeter - d_ichi_wari / 1000) / dST_PIT[ipos], 0, 1);
                                            iTfg = 1;
                                            break;
                                        case 3:
                                            result = (int)CommonUtility.M_Round((sCal.dHanchiLenMeter - d_ichi_wari / 1000) / dST_PIT[ipos], 0, 1) + 1;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                else
                                {
                                    switch (uHariKijun.TSURI_TYPE)
                                    {
                                        case 1:
                                        case 2:
                                            result = 0;
                                            iTfg = 1;
                                            break;
                                        case 3:
                                            result = 1;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                            else if (H.HIDARI_KBN != "A" && L.HANCHI_HABA_METER > 0 && keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 2)
                            {
                                if (dST_PIT[ipos] > 0)
                                {
                                    switch (uHariKijun.TSURI_TYPE)
                                    {
                                        case 1:
                                        case 2:
                                            result = (int)CommonUtility.M_Round((d_gig - d_ichi_wari / 1000) / dST_PIT[ipos], 0, 1);
                                            iTfg = 1;
                                            break;
                                        case 3:
                                            result = (int)CommonUtility.M_Round((d_gig - d_ichi_wari / 1000) / dST_PIT[ipos], 0, 1) + 1;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                else
                                {
                                    switch (uHariKijun.TSURI_TYPE)
                                    {
                                        case 1:
                                        case 2:
                                            result = 0;
                                            iTfg = 1;
                                            break;
                                        case 3:
                                            result = 1;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                            else if (H.MIGI_KBN == "F")
                            {
                                if (dST_PIT[ipos] > 0)
                                {
                                    // Same right-end-F half-length rule as above: (dHariLen / 2 −
                                    // ST_WARI_HANI / 1000) / pitch, plus one, or 1 for no pitch.
                                    result = (int)CommonUtility.M_Round((sCal.dHariLen / 2 - d_ichi_wari / 1000) / dST_PIT[ipos], 0, 1) + 1;
                                }
                                else
                                {
                                    result = 1;
                                }
                            }
                            else
                            {
                                if (dST_PIT[ipos] > 0)
                                {
                                    // Same quarter-length default. The right-end switch below can
                                    // again reduce it to a single stirrup.
                                    result = (int)CommonUtility.M_Round((sCal.dHariLen / 4 - d_ichi_wari / 1000) / dST_PIT[ipos], 0, 1) + 1;
                                }
                                else
                                {
                                    result = 1;
                                }
                                // Right types B and C always give 1. D and E give 1 unless the
                                // haunch width is not positive or the calc type is 0.
                                switch (H.MIGI_KBN)
                                {
                                    case "B":
                                    case "C":
                                        result = 1;
                                        break;
                                    case "D":
                                    case "E":
                                        if (d_haraba <= 0 ||
                                            keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 0
                                            )
                                        {
                                            break;
                                        }
                                        result = 1;
                                        break;
                                    default:
                                        break;
                                }
                            }
                            break;
                        case "F":
                            // Left type F under form "4" uses the same right-end rules as the
                            // non-"4" path, again with no +1 and no change to iTfg.
                            switch (H.MIGI_KBN)
                            {
                                case "B":
                                case "C":
                                    result = (int)CommonUtility.M_Round((sCal.dHariLen - d_migi_i) / dST_PIT[ipos], 0, 1);
                                    break;
                                case "D":
                                case "E":
                                    if (d_haraba > 0 && keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE != 0)
                                    {
                                        if (keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 1)
                                        {
                                            result = (int)CommonUtility.M_Round((sCal.dHariLen - sCal.dHanchiLenMeter) / dST_PIT[ipos], 0, 1);
                                        }
                                        else
                                        {
                                            result = (int)CommonUtility.M_Round((sCal.dHariLen - d_migi_i) / dST_PIT[ipos], 0, 1);
                                        }
                                    }
                                    else
                                    {
                                        if (dST_PIT[ipos] > 0)
                                        {
                                            result = (int)CommonUtility.M_Round(sCal.dHariLen / 2 / dST_PIT[ipos], 0, 1);
                                        }
                                        else
                                        {
                                            result = 0;
                                        }
                                    }
                                    break;
                                default:
                                    if (dST_PIT[ipos] > 0)
                                    {
                                        result = (int)CommonUtility.M_Round(sCal.dHariLen / 2 / dST_PIT[ipos], 0, 1);
                                    }
                                    else
                                    {
                                        result = 0;
                                    }
                                    break;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            // Each branch that matches nothing leaves 0, so a return of 0 can also mean an
            // unrecognised end type or TSURI_TYPE.
            return result;
        }
    }
}
