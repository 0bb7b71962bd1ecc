/*
 * Works out the cut-off lengths and extra records for the 二段 bars of a beam (梁) calculation, and
 * loads the per-part coefficients and anchorage values that the rest of the class reads from sCal
 * and sCal2. getNidanUkkinCutoffCheck chooses which cut-off inputs apply to a bar and gathers them
 * as strings. getCalNidanUkkinCutoffLen then turns those strings into a length, either as a direct
 * value or as a fraction of sCal.dHariLen. setCalNidanUkkinData adds one record for each of the
 * four upper and lower 2段/3段 kinds that has a non-zero count. The lookups branch on
 * sCal.sHariBuiCdToBuiMoji, so that value must be set before they run.
 */
using SYMETEC_SERVER_LIB;
using SYMETEC_COMMON_LIB;
using K_RC_COMMON_LIB.Utility;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.Calc
{
    public partial class N010_HariKeisan : N000_KeisanKyotsu 
    {
        /// <summary>
        /// Gets the lower-right cut-off text. H.CUTOFF_MIGI_SHITA wins when it is not blank;
        /// L.CUTOFF_SHITA_LEN_SHIKI is used only when H is blank. On a hit, sCutLen gets the text
        /// and the method returns 1. When both are blank it returns 0 and leaves sCutLen as it was.
        /// </summary>
        private int chkNidanUkkinCutoffMigiShita(ref string sCutLen)
        {
            int iRet = 0;
            if (CommonUtility.IsNullSpace(H.CUTOFF_MIGI_SHITA) != "")
            {
                sCutLen = H.CUTOFF_MIGI_SHITA;
                iRet = 1;
            }
            else if (CommonUtility.IsNullSpace(L.CUTOFF_SHITA_LEN_SHIKI) != "")
            {
                sCutLen = L.CUTOFF_SHITA_LEN_SHIKI;
                iRet = 1;
            }
            return iRet;
        }
        /// <summary>
        /// Returns 1 when a cut-off text was found for this bar kind and 0 otherwise, filling
        /// sCutLen1 and, for types 13 and 17, sCutLen2. getCalNidanUkkinCutoffLen reads these
        /// strings with the same type number.
        /// </summary>
        private int getNidanUkkinCutoffCheck(int iNidanType, eNIDAN_KBN eNidan, ref string sCutLen1, ref string sCutLen2)
        {
            int iRet = 0;
            // The enum is first mapped to a pattern number: upper kinds give 2 or 5 and lower
            // kinds give 3 or 6. Any other enum value returns 0 at once, and the ref strings stay
            // untouched.
            int iPattern = 0;
            switch (eNidan)
            {
                case eNIDAN_KBN.主筋上2段:
                    iPattern = 2;
                    break;
                case eNIDAN_KBN.主筋下2段:
                    iPattern = 3;
                    break;
                case eNIDAN_KBN.主筋上3段:
                    iPattern = 5;
                    break;
                case eNIDAN_KBN.主筋下3段:
                    iPattern = 6;
                    break;
                default:
                    return 0;
            }
            // Types 5, 8, 9, 12, 18 and 20 read only the left side. Types 6, 7, 10, 11, 19 and 21
            // read only the right side. Types 13 and 17 read both sides. Any other type returns 0.
            switch (iNidanType)
            {
                case 5:
                case 8:
                case 9:
                case 12:
                case 18:
                case 20:
                    switch (iPattern)
                    {
                        case 1:
                        case 2:
                        case 5:
                            iRet = chkNidanUkkinCutoffHidariUe(ref sCutLen1);
                            break;
                        case 3:
                        case 4:
                        case 6:
                            iRet = chkNidanUkkinCutoffHidariShita(ref sCutLen1);
                            break;
                    }
                    break;
                case 6:
                case 7:
                case 10:
                case 11:
                case 19:
                case 21:
                    switch (iPattern)
                    {
                        case 1:
                        case 2:
                        case 5:
                            iRet = chkNidanUkkinCutoffMigiUe(ref sCutLen1);
                            break;
                        case 3:
                        case 4:
                        case 6:
                            iRet = chkNidanUkkinCutoffMigiShita(ref sCutLen1);
                            break;
                    }
                    break;
                case 13:
                case 17:
                    switch (iPattern)
                    {
                        case 1:
                        case 2:
                        case 5:
                            iRet = chkNidanUkkinCutoffHidariUe(ref sCutLen1);
                            // Left goes to sCutLen1 and right goes to sCutLen2. The two 0/1
                            // results are added and then clamped, so a hit on either side gives 1.
                            // For example, left missing and right found gives 0 + 1 = 1.
                            iRet += chkNidanUkkinCutoffMigiUe(ref sCutLen2);
                            if(iRet!=0) iRet = 1;
                            break;
                        case 3:
                        case 4:
                        case 6:
                            iRet = chkNidanUkkinCutoffHidariShita(ref sCutLen1);
                            // Same left/right split as the upper case, using the lower-side
                            // lookups.
                            iRet += chkNidanUkkinCutoffMigiShita(ref sCutLen2);
                            if (iRet != 0) iRet = 1;
                            break;
                    }
                    break;
            }
            return iRet;
        }
        /// <summary>
        /// Returns a length taken from the cut-off strings. It starts from sCal.dHariLen, and that
        /// value is returned when the type is not handled or an expression evaluates to 0. Text
        /// that parses as a decimal is taken as a direct value and divided by 1000. Any other text
        /// goes through CalShikiToVal and is used as a factor of sCal.dHariLen. Because the strings
        /// are passed by ref, this method can also change the caller's strings.
        /// </summary>
        private decimal getCalNidanUkkinCutoffLen(int iNuType, ref string sCutLen1, ref string sCutLen2)
        {
            decimal dRet = sCal.dHariLen;
            decimal dDummy;
            int iErr = 0;
            decimal dCal1, dCal2, dLen1, dLen2;

            switch (iNuType)
            {
                // For these types the result is the cut-off length itself. For example, "1500"
                // gives MRnd20(1.5). An expression whose value is 0.25 with dHariLen 8 gives
                // MRnd20(2).
                case 5:
                case 6:
                case 9:
                case 10:
                case 18:
                case 19:
                case 20:
                case 21:
                    if (decimal.TryParse(sCutLen1, out dDummy))
                    {
                        dRet = CommonUtility.MRnd20(dDummy / 1000.0m);                // 直接入力値そのまま
                    }
                    else
                    {
                        dDummy = CommonUtility.CalShikiToVal(sCutLen1);             // 数式を計算する
                        if (dDummy != 0)
                        {
                            dRet = CommonUtility.MRnd20(sCal.dHariLen * dDummy);
                        }
                        else
                        {
                            dRet = sCal.dHariLen;
                        }
                    }
                    break;
                // For these types the cut-off is subtracted from the beam length. For example,
                // "1500" with dHariLen 6 gives MRnd20(4.5).
                case 7:
                case 8:
                case 11:
                case 12:
                    if (decimal.TryParse(sCutLen1, out dDummy))
                    {
                        dRet = sCal.dHariLen - (dDummy / 1000.0m);                                // 直接入力値そのまま
                        dRet = CommonUtility.MRnd20(dRet);
                        // A direct value at least as long as the beam would give zero or less, so
                        // three quarters of the beam length is used in its place. For example,
                        // dHariLen 6 gives MRnd20(4.5).
                        if (dRet <= 0) dRet = CommonUtility.MRnd20(sCal.dHariLen * 3 / 4);
                    }
                    else
                    {
                        dDummy = CommonUtility.CalShikiToVal(sCutLen1);             // 数式を計算する
                        if (dDummy != 0)
                        {
                            // Here the expression branch has no such lower bound. A factor of 1 or
                            // more can give zero or less.
                            dRet = CommonUtility.MRnd20(sCal.dHariLen - (sCal.dHariLen * dDummy));
                        }
                        else
                        {
                            dRet = sCal.dHariLen;
                        }
                    }
                    break;
                case 13:
                    //13:片持１ヶ所可能で、中央に２箇所切断支持
                    dCal1 = 0; dCal2 = 0;
                    if (decimal.TryParse(sCutLen1, out dDummy))
                    {
                        dCal1 = dDummy / 1000.0m;                                     // 直接入力値そのまま
                    }
                    else
                    {
                        // A blank string defaults to "1/4", and this default is written back
                        // through the ref parameter, so the caller sees it.
                        if (CommonUtility.IsNullSpace(sCutLen1) == "") sCutLen1 = "1/4";

                        dDummy = CommonUtility.CalShikiToVal(sCutLen1);             // 数式を計算する
                        if (dDummy != 0)
                        {
                            dCal1 = sCal.dHariLen * dDummy;
                        }
                        else
                        {
                            // An expression that evaluates to 0 marks an error. The second length
                            // is then skipped, and the method returns sCal.dHariLen unchanged.
                            iErr = 1;
                        }
                    }
                    if (iErr != 1)
                    {
                        if (decimal.TryParse(sCutLen2, out dDummy))
                        {
                            dCal2 = dDummy / 1000.0m;                                     // 直接入力値そのまま
                        }
                        else
                        {
                            if (CommonUtility.IsNullSpace(sCutLen2) == "") sCutLen2 = "1/4";

                            dDummy = CommonUtility.CalShikiToVal(sCutLen2);             // 数式を計算する
                            if (dDummy != 0)
                            {
                                dCal2 = sCal.dHariLen * dDummy;
                            }
                            else
                            {
                                iErr = 1;
                            }
                        }

                        if (iErr != 1)
                        {
                            // Both end cuts are removed from the beam length. For example,
                            // dHariLen 8 with both factors 0.25 gives 8 − (2 + 2) = 4 before
                            // MRnd20. If the cuts reach or pass the full length, half the beam
                            // length is used.
                            dRet = CommonUtility.MRnd20(sCal.dHariLen - (dCal1 + dCal2));
                            if (dRet <= 0) dRet = CommonUtility.MRnd20(sCal.dHariLen / 2);
                        }
                    }
                    break;
                // Unlike type 13, this type adds the two lengths instead of subtracting them from
                // the beam. It does not limit the sum to the beam length.
                case 17:
                    //17:片持２ヶ所可能で、中央に１箇所切断支持
                    dLen1 = 0; dLen2 = 0;
                    if (decimal.TryParse(sCutLen1, out dDummy))
                    {
                        dLen1 = dDummy / 1000.0m;                                     // 直接入力値そのまま
                    }
                    else
                    {
                        // Uses the same "1/4" default as type 13, also written back through the
                        // ref parameter.
                        if (CommonUtility.IsNullSpace(sCutLen1) == "") sCutLen1 = "1/4";

                        dDummy = CommonUtility.CalShikiToVal(sCutLen1);             // 数式を計算する
                        if (dDummy != 0)
                        {
                            dLen1 = sCal.dHariLen * dDummy;
                        }
                        else
                        {
                            // As in type 13, a zero-valued expression stops the calculation. The
                            // result stays sCal.dHariLen, and neither string is rewritten.
                            iErr = 1;
                        }
                    }
                    if (iErr != 1)
                    {
                        if (decimal.TryParse(sCutLen2, out dDummy))
                        {
                            dLen2 = dDummy / 1000.0m;                                     // 直接入力値そのまま
                        }
                        else
                        {
                            if (CommonUtility.IsNullSpace(sCutLen2) == "") sCutLen2 = "1/4";

                            dDummy = CommonUtility.CalShikiToVal(sCutLen2);             // 数式を計算する
                            if (dDummy != 0)
                            {
                                dLen2 = sCal.dHariLen * dDummy;
                            }
                            else
                            {
                                iErr = 1;
                            }
                        }

                        if (iErr != 1)
                        {
                            // For example, dHariLen 8 with "1/4" on both sides gives dLen1 = dLen2
                            // = 2, so the result is MRnd20(4).
                            dRet = CommonUtility.MRnd20(dLen1 + dLen2);
                            // On success only, each string is replaced by its computed length. A
                            // fraction such as "1/4" therefore comes back to the caller as the
                            // number itself, for example "2.00".
                            sCutLen1 = dLen1.ToString();
                            sCutLen2 = dLen2.ToString();
                        }
                    }
                    break;
            }
            return dRet;
        }
        /// <summary>
        /// Adds the 二段 bar records for the current beam. Nothing is added when
        /// L.NIDANUKE_PITCH_METER is null, zero or negative.
        /// </summary>
        private void setCalNidanUkkinData()
        {
            if (L.NIDANUKE_PITCH_METER == null || L.NIDANUKE_PITCH_METER <= 0) return; // Nullの場合はリターン

            // Records are added in this fixed order: upper 2段, lower 2段, upper 3段, lower 3段. A
            // kind whose bar count is 0 is skipped without affecting the others.
            setCalNidanUkkinDataSb(eNIDAN_KBN.主筋上2段);
            setCalNidanUkkinDataSb(eNIDAN_KBN.主筋下2段);
            setCalNidanUkkinDataSb(eNIDAN_KBN.主筋上3段);
            setCalNidanUkkinDataSb(eNIDAN_KBN.主筋下3段);
        }
        /// <summary>
        /// Builds one record for the given kind. It starts from getHariKeisanRrecord and fills it
        /// with the 二段 material, diameter, beam width as length, and the count. It then sets the PC
        /// division and passes the record to setCalTetsuDataKyotsu.
        /// </summary>
        private void setCalNidanUkkinDataSb(eNIDAN_KBN eNidanKbn)
        {
            int iHon = this.getCalNidanukekinTekinHon(eNidanKbn);
            // A zero count means this kind has no bars, so no record is created at all.
            if (iHon == 0) return;

            UdtKeisan u = getHariKeisanRrecord();
            u.TEKIN_NM = getCalNidanUkekinName(eNidanKbn);
            u.ZAI_CD = L.NIDANUKE_ZAI_CD;
            u.TEKIN_KEI = L.NIDANUKE_KEI;
            u.TEKIN_LEN = L.HARI_HABA_METER;
            // The left, right and total anchorage lengths are zero, and so are both TGT values.
            // The record carries only the length, count, multiplier and number of places.
            u.HIDARI_TEI_LEN = 0;
            u.MIGI_TEI_LEN = 0;
            u.TEI_LEN = 0;
            u.TEKIN_HON = iHon;
            u.TGT_KASHO = 0;
            u.TEKIN_BAISU = T.TORI_BAISU;
            u.TGT_LEN = 0;
            u.TEKIN_KASHO = H.HARI_SU;
            // The PC division is written into u first, so setCalTetsuDataKyotsu receives the
            // record with it already set.
            setNidanUkkinPCKbn(L.HARI_SHUBETSU_KBN, eNidanKbn, u);
            setCalTetsuDataKyotsu(u);
        }
        /// <summary>
        /// Copies the five TGT coefficients and the 梁長 type for the current part code from
        /// uHariKijun into sCal. A null coefficient becomes 0. A code other than FG, FB, G or B
        /// leaves the sCal fields as they were.
        /// </summary>
        private void setCalTetsuInitData()
        {
            switch (sCal.sHariBuiCdToBuiMoji)
            {
                case "FG":
                    // The source fields map as follows: KEISU_1 to dTgtKasho1, 2 to dTgtHaricho1,
                    // 3 to dTgtKasho2, 4 to dTgtHaricho2 and 5 to dTgtKasho3. The other three part
                    // codes below use the same order.
                    sCal.dTgtKasho1 = uHariKijun.FG_TGT_KEISU_1 == null ? 0 : (decimal)uHariKijun.FG_TGT_KEISU_1;
                    sCal.dTgtHaricho1 = uHariKijun.FG_TGT_KEISU_2 == null ? 0 : (decimal)uHariKijun.FG_TGT_KEISU_2;
                    sCal.dTgtKasho2 = uHariKijun.FG_TGT_KEISU_3 == null ? 0 : (decimal)uHariKijun.FG_TGT_KEISU_3;
                    sCal.sTgtHarichoType = uHariKijun.FG_TGT_HARICHO_KBN;
                    sCal.dTgtHaricho2 = uHariKijun.FG_TGT_KEISU_4 == null ? 0 : (decimal)uHariKijun.FG_TGT_KEISU_4;
                    sCal.dTgtKasho3 = uHariKijun.FG_TGT_KEISU_5 == null ? 0 : (decimal)uHariKijun.FG_TGT_KEISU_5;
                    break;
                case "FB":
                    sCal.dTgtKasho1 = uHariKijun.FB_TGT_KEISU_1 == null ? 0 : (decimal)uHariKijun.FB_TGT_KEISU_1;
                    sCal.dTgtHaricho1 = uHariKijun.FB_TGT_KEISU_2 == null ? 0 : (decimal)uHariKijun.FB_TGT_KEISU_2;
                    sCal.dTgtKasho2 = uHariKijun.FB_TGT_KEISU_3 == null ? 0 : (decimal)uHariKijun.FB_TGT_KEISU_3;
                    sCal.sTgtHarichoType = uHariKijun.FB_TGT_HARICHO_KBN;
                    sCal.dTgtHaricho2 = uHariKijun.FB_TGT_KEISU_4 == null ? 0 : (decimal)uHariKijun.FB_TGT_KEISU_4;
                    sCal.dTgtKasho3 = uHariKijun.FB_TGT_KEISU_5 == null ? 0 : (decimal)uHariKijun.FB_TGT_KEISU_5;
                    break;
                case "G":
                    sCal.dTgtKasho1 = uHariKijun.G_TGT_KEISU_1 == null ? 0 : (decimal)uHariKijun.G_TGT_KEISU_1;
                    sCal.dTgtHaricho1 = uHariKijun.G_TGT_KEISU_2 == null ? 0 : (decimal)uHariKijun.G_TGT_KEISU_2;
                    sCal.dTgtKasho2 = uHariKijun.G_TGT_KEISU_3 == null ? 0 : (decimal)uHariKijun.G_TGT_KEISU_3;
                    sCal.sTgtHarichoType = uHariKijun.G_TGT_HARICHO_KBN;
                    sCal.dTgtHaricho2 = uHariKijun.G_TGT_KEISU_4 == null ? 0 : (decimal)uHariKijun.G_TGT_KEISU_4;
                    sCal.dTgtKasho3 = uHariKijun.G_TGT_KEISU_5 == null ? 0 : (decimal)uHariKijun.G_TGT_KEISU_5;
                    break;
                case "B":
                    sCal.dTgtKasho1 = uHariKijun.B_TGT_KEISU_1 == null ? 0 : (decimal)uHariKijun.B_TGT_KEISU_1;
                    sCal.dTgtHaricho1 = uHariKijun.B_TGT_KEISU_2 == null ? 0 : (decimal)uHariKijun.B_TGT_KEISU_2;
                    sCal.dTgtKasho2 = uHariKijun.B_TGT_KEISU_3 == null ? 0 : (decimal)uHariKijun.B_TGT_KEISU_3;
                    sCal.sTgtHarichoType = uHariKijun.B_TGT_HARICHO_KBN;
                    sCal.dTgtHaricho2 = uHariKijun.B_TGT_KEISU_4 == null ? 0 : (decimal)uHariKijun.B_TGT_KEISU_4;
                    sCal.dTgtKasho3 = uHariKijun.B_TGT_KEISU_5 == null ? 0 : (decimal)uHariKijun.B_TGT_KEISU_5;
                    break;
            }
        }
        /// <summary>
        /// Returns the largest of the four values by taking the larger of A and B, the larger of C
        /// and D, and then the larger of those two. For example, (1.2, 0.8, 0.5, 1.5) gives 1.5.
        /// When values are equal, the later one is returned, which has the same value.
        /// </summary>
        private decimal getCalTetsuShukinTeiMax(decimal dA, decimal dB, decimal dC, decimal dD)
        {
            decimal dRetAB, dRetCD;
            if (dA > dB) { dRetAB = dA; } else { dRetAB = dB; }
            if (dC > dD) { dRetCD = dC; } else { dRetCD = dD; }
            decimal dRet;       // 左右両方から同じところを差し引く方向なのでMAXを返すこと
            if (dRetAB > dRetCD) { dRet = dRetAB; } else { dRet = dRetCD; }
            return dRet;
        }
        /// <summary>
        /// Fills sCal2 with the anchorage lengths LA and LB, the 8d and 40d values, and the two
        /// sums LA+8d and LB+8d, for the given concrete strength code, material and diameter.
        /// </summary>
        private void setCalTetsuInitTeiData(string sConkyodoCd, string sZai, int iKei)
        {
            //N010_Hari保持
            sCal2.dLA = getCalShukinTeichakuLa(sConkyodoCd, sZai, iKei);
            sCal2.dLB = getCalShukinTeichakuLb(sConkyodoCd, sZai, iKei);
            sCal2.d8D = getCal8d(iKei);
            sCal2.d40D = getCalShukinCon40d50d(sConkyodoCd, iKei);
            // These sums read dLA, dLB and d8D, so they must stay after the three lookups that set
            // those values.
            sCal2.dLA8D = sCal2.dLA + sCal2.d8D;
            sCal2.dLB8D = sCal2.dLB + sCal2.d8D;
        }
        /// <summary>
        /// Returns the cantilever bar length for the current part code and layer. It is
        /// sCal.dHariLen × coefficient 1 ÷ coefficient 2, passed through MRnd20. The result is 0
        /// when the divisor is 0 or null, or when the part code or layer is not listed.
        /// </summary>
        private decimal getCalTetsuKatamochiTnbLen(eDAN_KBN eDanKbn)
        {
            decimal dRet = 0;
            decimal dWk2, dWk3;
            switch (sCal.sHariBuiCdToBuiMoji)
            {
                case "FG":
                    switch (eDanKbn)
                    {
                        case eDAN_KBN.上1段:
                        case eDAN_KBN.上2段:
                        case eDAN_KBN.上3段:
                            // Each coefficient is cast to int before it is used. Any fractional
                            // part is dropped, so 1.5 counts as 1.
                            dWk2 = (uHariKijun.KATA_FG_UWA_TOP_LEN_KEISU_1 == null ? 0 : (int)uHariKijun.KATA_FG_UWA_TOP_LEN_KEISU_1);
                            dWk3 = (uHariKijun.KATA_FG_UWA_TOP_LEN_KEISU_2 == null ? 0 : (int)uHariKijun.KATA_FG_UWA_TOP_LEN_KEISU_2);
                            if (dWk3 != 0)
                            {
                                // Multiplying before dividing keeps the exact ratio. For example,
                                // coefficients 1 and 3 with dHariLen 9 give 9 × 1 ÷ 3 = 3 before
                                // MRnd20.
                                dRet = CommonUtility.MRnd20(sCal.dHariLen * dWk2 / dWk3);
                            }
                            break;
                        case eDAN_KBN.下1段:
                        case eDAN_KBN.下2段:
                        case eDAN_KBN.下3段:
                            // All lower layers share one coefficient pair, just as all upper
                            // layers do, so the 1段, 2段 and 3段 results are equal within each side.
                            dWk2 = (uHariKijun.KATA_FG_SHITA_TOP_LEN_KEISU_1 == null ? 0 : (int)uHariKijun.KATA_FG_SHITA_TOP_LEN_KEISU_1);
                            dWk3 = (uHariKijun.KATA_FG_SHITA_TOP_LEN_KEISU_2 == null ? 0 : (int)uHariKijun.KATA_FG_SHITA_TOP_LEN_KEISU_2);
                            if (dWk3 != 0)
                            {
                                dRet = CommonUtility.MRnd20(sCal.dHariLen * dWk2 / dWk3);
                            }
                            break;
                    }
                    break;
                case "FB":
                    switch (eDanKbn)
                    {
                        case eDAN_KBN.上1段:
                        case eDAN_KBN.上2段:
                        case eDAN_KBN.上3段:
                            // The FB, G and B branches repeat the FG logic and differ only in
                            // which uHariKijun fields they read.
                            dWk2 = (uHariKijun.KATA_FB_UWA_TOP_LEN_KEISU_1 == null ? 0 : (int)uHariKijun.KATA_FB_UWA_TOP_LEN_KEISU_1);
                            dWk3 = (uHariKijun.KATA_FB_UWA_TOP_LEN_KEISU_2 == null ? 0 : (int)uHariKijun.KATA_FB_UWA_TOP_LEN_KEISU_2);
                            if (dWk3 != 0)
                            {
                                dRet = CommonUtility.MRnd20(sCal.dHariLen * dWk2 / dWk3);
                            }
                            break;
                        case eDAN_KBN.下1段:
                        case eDAN_KBN.下2段:
                        case eDAN_KBN.下3段:
                            dWk2 = (uHariKijun.KATA_FB_SHITA_TOP_LEN_KEISU_1 == null ? 0 : (int)uHariKijun.KATA_FB_SHITA_TOP_LEN_KEISU_1);
                            dWk3 = (uHariKijun.KATA_FB_SHITA_TOP_LEN_KEISU_2 == null ? 0 : (int)uHariKijun.KATA_FB_SHITA_TOP_LEN_KEISU_2);
                            if (dWk3 != 0)
                            {
                                dRet = CommonUtility.MRnd20(sCal.dHariLen * dWk2 / dWk3);
                            }
                            break;
                    }
                    break;
                case "G":
                    switch (eDanKbn)
                    {
                        case eDAN_KBN.上1段:
                        case eDAN_KBN.上2段:
                        case eDAN_KBN.上3段:
                            dWk2 = (uHariKijun.KATA_G_UWA_TOP_LEN_KEISU_1 == null ? 0 : (int)uHariKijun.KATA_G_UWA_TOP_LEN_KEISU_1);
                            dWk3 = (uHariKijun.KATA_G_UWA_TOP_LEN_KEISU_2 == null ? 0 : (int)uHariKijun.KATA_G_UWA_TOP_LEN_KEISU_2);
                            if (dWk3 != 0)
                            {
                                dRet = CommonUtility.MRnd20(sCal.dHariLen * dWk2 / dWk3);
                            }
                            break;
                        case eDAN_KBN.下1段:
                        case eDAN_KBN.下2段:
                        case eDAN_KBN.下3段:
                            dWk2 = (uHariKijun.KATA_G_SHITA_TOP_LEN_KEISU_1 == null ? 0 : (int)uHariKijun.KATA_G_SHITA_TOP_LEN_KEISU_1);
                            dWk3 = (uHariKijun.KATA_G_SHITA_TOP_LEN_KEISU_2 == null ? 0 : (int)uHariKijun.KATA_G_SHITA_TOP_LEN_KEISU_2);
                            if (dWk3 != 0)
                            {
                                dRet = CommonUtility.MRnd20(sCal.dHariLen * dWk2 / dWk3);
                            }
                            break;
                    }
                    break;
                case "B":
                    switch (eDanKbn)
                    {
                        case eDAN_KBN.上1段:
                        case eDAN_KBN.上2段:
                        case eDAN_KBN.上3段:
                            dWk2 = (uHariKijun.KATA_B_UWA_TOP_LEN_KEISU_1 == null ? 0 : (int)uHariKijun.KATA_B_UWA_TOP_LEN_KEISU_1);
                            dWk3 = (uHariKijun.KATA_B_UWA_TOP_LEN_KEISU_2 == null ? 0 : (int)uHariKijun.KATA_B_UWA_TOP_LEN_KEISU_2);
                            if (dWk3 != 0)
                            {
                                dRet = CommonUtility.MRnd20(sCal.dHariLen * dWk2 / dWk3);
                            }
                            break;
                        case eDAN_KBN.下1段:
                        case eDAN_KBN.下2段:
                        case eDAN_KBN.下3段:
                            dWk2 = (uHariKijun.KATA_B_SHITA_TOP_LEN_KEISU_1 == null ? 0 : (int)uHariKijun.KATA_B_SHITA_TOP_LEN_KEISU_1);
                            dWk3 = (uHariKijun.KATA_B_SHITA_TOP_LEN_KEISU_2 == null ? 0 : (int)uHariKijun.KATA_B_SHITA_TOP_LEN_KEISU_2);
                            if (dWk3 != 0)
                            {
                                dRet = CommonUtility.MRnd20(sCal.dHariLen * dWk2 / dWk3);
                            }
                            break;
                    }
                    break;
            }
            return dRet;
        }
    }
}
