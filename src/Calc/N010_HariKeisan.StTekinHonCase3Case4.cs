/*
 * Computes a whole-number count for one entry ipos of sST_KEISHIKI and dST_PIT, with
 * getCalStTekinHonCase3 and getCalStTekinHonCase4 as two separate rules of the partial
 * N010_HariKeisan class. Both read the same inputs: the HIDARI_KBN and MIGI_KBN codes and their
 * I_METER values on H, L.HANCHI_HABA_METER, uHariKijun, keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE and
 * the sCal lengths, and neither writes any field. Each first splits on whether the entry's form is
 * "4"; under "4" an eNAIGAI.UTI call yields 1 and any other eNaigai value repeats the non-"4"
 * rules. Lengths are divided by the pitch, rounded by CommonUtility.M_Round with arguments 0 and
 * 1, and cast to int. Only the case 4 rule writes the ref flag iTfg, setting it to 1 for
 * TSURI_TYPE 1 or 2.
 */
using System.Web;
using System.Web.Security;
using K_RC_COMMON_LIB.Utility;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.Calc
{
    public partial class N010_HariKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// 梱包本数計算種類３の梱包本数算出
        /// </summary>
        /// <param name="ipos">計算配列位置</param>
        /// <param name="eNaigai">内外</param>
        /// <param name="iTfg">端数 0:一定.1:均等</param>
        private int getCalStTekinHonCase3(int ipos, eNAIGAI eNaigai, ref int iTfg)
        {
            // Returns the number of pitches that fit between the two end allowances, rounded,
            // minus one; when either end code is B or C, or an end coded D or E has a positive
            // L.HANCHI_HABA_METER under calc type 1, it uses half of sCal.dHariLen over the pitch,
            // minus one, instead. iTfg is not assigned in this method, so the caller's value comes
            // back as it was.
            decimal dbCalGunLen;
            // Starts at 0, which is also the result whenever dST_PIT at ipos is zero or negative.
            int iHonsu = 0;
            decimal dbCalci;
            decimal dbCalhcl;
            decimal dbCalmcl;
            decimal dbCalcL;
            decimal dbCalkL;
            decimal dbCalyL;

            dbCalci = H.HIDARI_I_METER ?? 0;
            dbCalcL = (uHariKijun.ST_WARI_HANI ?? 0);
            // A null L.HANCHI_HABA_METER counts as 0, so it never meets the dbCalkL > 0 tests that
            // send an end coded D or E to the half-length formula.
            dbCalkL = L.HANCHI_HABA_METER ?? 0;
            dbCalhcl = H.MIGI_I_METER ?? 0;

            // Any value other than "4" for this entry's form, including null, goes straight to the
            // length rules; "4" checks eNaigai first.
            if (sST_KEISHIKI[ipos] != "4")
            {
                // The allowance-based rule applies only when neither end is coded B or C and no
                // end coded D or E has dbCalkL > 0 with KBARI_HANCHI_LEN_CALC_TYPE 1; every other
                // combination takes the half-length formula in the else branch.
                if (H.HIDARI_KBN != "B" && H.HIDARI_KBN != "C" && H.MIGI_KBN != "B" && H.MIGI_KBN != "C" &&
                    !(H.HIDARI_KBN == "D" && dbCalkL > 0 && keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 1) &&
                    !(H.HIDARI_KBN == "E" && dbCalkL > 0 && keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 1) &&
                    !(H.MIGI_KBN == "D" && dbCalkL > 0 && keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 1) &&
                    !(H.MIGI_KBN == "E" && dbCalkL > 0 && keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 1))
                {
                    // A pitch of zero or less yields 0 instead of dividing.
                    if (dST_PIT[ipos] > 0)
                    {
                        // dbCalmcl is the left-end allowance: HIDARI_I_METER with null as 0, or
                        // sCal.dHanchiLenMeter for a D or E left end under calc type 1. Because
                        // the gate above excludes D/E with dbCalkL > 0 under type 1, that
                        // substitution only happens here when dbCalkL is 0 or less.
                        dbCalmcl = H.HIDARI_I_METER ?? 0;
                        if (H.HIDARI_KBN == "D" || H.HIDARI_KBN == "E")
                        {
                            if (keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 1)
                            {
                                dbCalmcl = sCal.dHanchiLenMeter;
                            }
                        }

                        // dbCalyL mirrors dbCalmcl for the right end, using MIGI_I_METER or
                        // sCal.dHanchiLenMeter.
                        dbCalyL = H.MIGI_I_METER ?? 0;
                        if (H.MIGI_KBN == "D" || H.MIGI_KBN == "E")
                        {
                            if (keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 1)
                            {
                                dbCalyL = sCal.dHanchiLenMeter;
                            }
                        }

                        // Pitches between the two allowances, rounded by M_Round to 0 decimals
                        // with mode 1 and reduced by one. Example: dHariLen 10, dbCalmcl 1,
                        // dbCalyL 1, pitch 2 gives 8 / 2 = 4, so 3. A rounded quotient of 0 gives
                        // -1, which is returned as it is.
                        dbCalGunLen = (sCal.dHariLen - dbCalmcl - dbCalyL) / dST_PIT[ipos];
                        dbCalGunLen = (CommonUtility.M_Round(dbCalGunLen, 0, 1) - 1).M_CDec();


                        // A D or E left end, when dbCalkL is 0 or calc type is 1, drops the left
                        // allowance and recomputes from dbCalyL alone, replacing the value just
                        // computed; dHariLen 10, dbCalyL 1, pitch 3 gives 9 / 3 = 3, so 2. The
                        // left end is tested first, so when both ends are D or E only the left
                        // allowance is dropped.
                        if (H.HIDARI_KBN == "D" || H.HIDARI_KBN == "E")
                        {
                            if (dbCalkL == 0 || keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 1)
                            {
                                dbCalGunLen = (sCal.dHariLen - dbCalyL) / dST_PIT[ipos];
                                dbCalGunLen = (CommonUtility.M_Round(dbCalGunLen, 0, 1) - 1).M_CDec();
                            }
                        }
                        else if (H.MIGI_KBN == "D" || H.MIGI_KBN == "E")
                        {
                            // Same recomputation for a D or E right end, keeping only dbCalmcl;
                            // reached only when the left end is not D or E.
                            if (dbCalkL == 0 || keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 1)
                            {
                                dbCalGunLen = (sCal.dHariLen - dbCalmcl) / dST_PIT[ipos];
                                dbCalGunLen = (CommonUtility.M_Round(dbCalGunLen, 0, 1) - 1).M_CDec();
                            }
                        }
                        // The cast truncates the decimal toward zero.
                        iHonsu = (int)dbCalGunLen;
                    }
                    else
                    {
                        iHonsu = 0;
                    }
                }
                else
                {
                    if (dST_PIT[ipos] > 0)
                    {
                        // Half the length over the pitch, rounded, then minus one: dHariLen 10
                        // with pitch 1 gives 5 - 1 = 4. The int cast applies to the M_Round result
                        // before the subtraction.
                        iHonsu = (int)CommonUtility.M_Round(sCal.dHariLen / 2 / dST_PIT[ipos], 0, 1) - 1;
                    }
                    else
                    {
                        iHonsu = 0;
                    }
                }
            }
            else
            {
                // For form "4", an eNAIGAI.UTI call counts 1 regardless of lengths or pitch; any
                // other eNaigai repeats the non-"4" rules unchanged.
                if (eNaigai == eNAIGAI.UTI)
                {
                    iHonsu = 1;
                }
                else
                {
                    // Same gate as the non-"4" path: no B/C end and no D/E end with dbCalkL > 0
                    // under calc type 1.
                    if (H.HIDARI_KBN != "B" && H.HIDARI_KBN != "C" && H.MIGI_KBN != "B" && H.MIGI_KBN != "C" &&
                        !(H.HIDARI_KBN == "D" && dbCalkL > 0 && keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 1) &&
                        !(H.HIDARI_KBN == "E" && dbCalkL > 0 && keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 1) &&
                        !(H.MIGI_KBN == "D" && dbCalkL > 0 && keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 1) &&
                        !(H.MIGI_KBN == "E" && dbCalkL > 0 && keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 1))
                    {
                        if (dST_PIT[ipos] > 0)
                        {
                            dbCalmcl = H.HIDARI_I_METER ?? 0;
                            if (H.HIDARI_KBN == "D" || H.HIDARI_KBN == "E")
                            {
                                if (keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 1)
                                {
                                    dbCalmcl = sCal.dHanchiLenMeter;
                                }
                            }

                            dbCalyL = H.MIGI_I_METER ?? 0;
                            if (H.MIGI_KBN == "D" || H.MIGI_KBN == "E")
                            {
                                if (keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 1)
                                {
                                    dbCalyL = sCal.dHanchiLenMeter;
                                }
                            }

                            // Same allowance-based count as above, rounded and reduced by one.
                            dbCalGunLen = (sCal.dHariLen - dbCalmcl - dbCalyL) / dST_PIT[ipos];
                            dbCalGunLen = (CommonUtility.M_Round(dbCalGunLen, 0, 1) - 1).M_CDec();


                            // Left D/E override first, then right D/E, exactly as in the non-"4"
                            // path.
                            if (H.HIDARI_KBN == "D" || H.HIDARI_KBN == "E")
                            {
                                if (dbCalkL == 0 || keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 1)
                                {
                                    dbCalGunLen = (sCal.dHariLen - dbCalyL) / dST_PIT[ipos];
                                    dbCalGunLen = (CommonUtility.M_Round(dbCalGunLen, 0, 1) - 1).M_CDec();
                                }
                            }
                            else if (H.MIGI_KBN == "D" || H.MIGI_KBN == "E")
                            {
                                if (dbCalkL == 0 || keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 1)
                                {
                                    dbCalGunLen = (sCal.dHariLen - dbCalmcl) / dST_PIT[ipos];
                                    dbCalGunLen = (CommonUtility.M_Round(dbCalGunLen, 0, 1) - 1).M_CDec();
                                }
                            }
                            iHonsu = (int)dbCalGunLen;
                        }
                        else
                        {
                            iHonsu = 0;
                        }
                    }
                    else
                    {
                        if (dST_PIT[ipos] > 0)
                        {
                            // Half-length fallback with the same minus one; 0 when the pitch is
                            // not positive.
                            iHonsu = (int)CommonUtility.M_Round(sCal.dHariLen / 2 / dST_PIT[ipos], 0, 1) - 1;
                        }
                        else
                        {
                            iHonsu = 0;
                        }
                    }
                }
            }

            // The result is 0 for a non-positive pitch and below zero when the rounded quotient is
            // under 1.
            return iHonsu;


        }
        /// <summary>
        /// 梱包本数計算種類４の梱包本数算出
        /// </summary>
        /// <param name="ipos">配列位置</param>
        /// <param name="eNaigai">内外</param>
        /// <param name="iTfg">端数 0:一定.1:均等</param>
        private int getCalStTekinHonCase4(int ipos, eNAIGAI eNaigai, ref int iTfg)
        {
            // Chooses a formula by MIGI_KBN, then by HIDARI_KBN, KBARI_HANCHI_LEN_CALC_TYPE and
            // uHariKijun.TSURI_TYPE; most branches count pitches over a length less dbCalcL /
            // 1000. A MIGI_KBN outside A to F, or a TSURI_TYPE other than 1, 2 or 3 in branches
            // that switch on it, leaves the count at 0 and iTfg untouched.
            int iHonsu = 0;
            decimal dbCalci;
            decimal dbCalcL;
            decimal dbCalkL;
            decimal dbCalhcl;

            dbCalci = H.HIDARI_I_METER ?? 0;
            // uHariKijun.ST_WARI_HANI enters every formula below as dbCalcL / 1000; null counts as
            // 0.
            dbCalcL = (uHariKijun.ST_WARI_HANI ?? 0);
            dbCalkL = L.HANCHI_HABA_METER ?? 0;
            dbCalhcl = H.MIGI_I_METER ?? 0;

            // The form value goes through CommonUtility.IsNullSpace before being compared with
            // "4"; any other result takes the MIGI_KBN switch directly.
            if (CommonUtility.IsNullSpace(sST_KEISHIKI[ipos]) != "4")
            {
                switch (H.MIGI_KBN)
                {
                    // A B or C right end counts pitches over MIGI_I_METER less dbCalcL / 1000.
                    // Example: dbCalhcl 2, dbCalcL 500, pitch 0.5 gives (2 - 0.5) / 0.5 = 3, so 4
                    // for TSURI_TYPE 3 and 3 for types 1 and 2.
                    case "B":
                    case "C":
                        if (dST_PIT[ipos] > 0)
                        {
                            switch (uHariKijun.TSURI_TYPE)
                            {
                                // TSURI_TYPE 3 adds one to the rounded pitch count; types 1 and 2
                                // keep the rounded count and set iTfg to 1.
                                case 3:
                                    iHonsu = (int)CommonUtility.M_Round((dbCalhcl - (dbCalcL / 1000)) / dST_PIT[ipos], 0, 1) + 1;
                                    break;
                                case 1:
                                case 2:
                                    iHonsu = (int)CommonUtility.M_Round((dbCalhcl - (dbCalcL / 1000)) / dST_PIT[ipos], 0, 1);
                                    iTfg = 1;
                                    break;
                            }
                        }
                        else
                        {
                            // With no positive pitch, type 3 still yields 1, and types 1 and 2
                            // yield 0 with iTfg set to 1.
                            switch (uHariKijun.TSURI_TYPE)
                            {
                                case 3:
                                    iHonsu = 1;
                                    break;
                                case 1:
                                case 2:
                                    iHonsu = 0;
                                    iTfg = 1;
                                    break;

                            }
                        }
                        break;
                    // A, D and E right ends share one block; the H.MIGI_KBN != "A" tests below
                    // send an A end straight to the HIDARI_KBN-based counts.
                    case "A":
                    case "D":
                    case "E":
                        // A D or E right end with dbCalkL > 0 under calc type 1 counts over
                        // sCal.dHanchiLenMeter instead of MIGI_I_METER, with the same TSURI_TYPE
                        // handling as the B/C case.
                        if (H.MIGI_KBN != "A" && dbCalkL > 0 &&
                            keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 1)
                        {
                            if (dST_PIT[ipos] > 0)
                            {
                                switch (uHariKijun.TSURI_TYPE)
                                {
                                    case 3:
                                        iHonsu = (int)CommonUtility.M_Round(((sCal.dHanchiLenMeter) - (dbCalcL / 1000)) / dST_PIT[ipos], 0, 1) + 1;
                                        break;
                                    case 1:
                                    case 2:
                                        iHonsu = (int)CommonUtility.M_Round(((sCal.dHanchiLenMeter) - (dbCalcL / 1000)) / dST_PIT[ipos], 0, 1);
                                        iTfg = 1;
                                        break;
                                }
                            }
                            else
                            {
                                switch (uHariKijun.TSURI_TYPE)
                                {
                                    case 3:
                                        iHonsu = 1;
                                        break;
                                    case 1:
                                    case 2:
                                        iHonsu = 0;
                                        iTfg = 1;
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // Under calc type 2 the same D/E right end counts over MIGI_I_METER,
                            // exactly like a B/C end.
                            if (H.MIGI_KBN != "A" && dbCalkL > 0 &&
                                keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 2)
                            {
                                if (dST_PIT[ipos] > 0)
                                {
                                    switch (uHariKijun.TSURI_TYPE)
                                    {
                                        case 3:
                                            iHonsu = (int)CommonUtility.M_Round((dbCalhcl - (dbCalcL / 1000)) / dST_PIT[ipos], 0, 1) + 1;
                                            break;
                                        case 1:
                                        case 2:
                                            iHonsu = (int)CommonUtility.M_Round((dbCalhcl - (dbCalcL / 1000)) / dST_PIT[ipos], 0, 1);
                                            iTfg = 1;
                                            break;
                                    }
                                }
                                else
                                {
                                    switch (uHariKijun.TSURI_TYPE)
                                    {
                                        case 3:
                                            iHonsu = 1;
                                            break;
                                        case 1:
                                        case 2:
                                            iHonsu = 0;
                                            iTfg = 1;
                                            break;
                                    }
                                }
                            }
                            else if (H.HIDARI_KBN == "F")
                            {
                                // Reached when the right end is A, or D/E without a positive
                                // dbCalkL or with a calc type other than 1 or 2, and the left end
                                // is F: half the length less dbCalcL / 1000, over the pitch, plus
                                // one. dHariLen 10, dbCalcL 1000, pitch 0.5 gives (5 - 1) / 0.5 =
                                // 8, so 9; without a positive pitch the count is 1.
                                if (dST_PIT[ipos] > 0)
                                {
                                    iHonsu = (int)CommonUtility.M_Round(((sCal.dHariLen / 2) - (dbCalcL / 1000)) / dST_PIT[ipos], 0, 1) + 1;
                                }
                                else
                                {
                                    iHonsu = 1;
                                }
                            }
                            else
                            {
                                // Otherwise a quarter of the length is used the same way: dHariLen
                                // 10, dbCalcL 1000, pitch 0.5 gives (2.5 - 1) / 0.5 = 3, so 4.
                                if (dST_PIT[ipos] > 0)
                                {
                                    iHonsu = (int)CommonUtility.M_Round(((sCal.dHariLen / 4) - (dbCalcL / 1000)) / dST_PIT[ipos], 0, 1) + 1;
                                }
                                else
                                {
                                    iHonsu = 1;
                                }

                                // The left end code then overrides that count: B or C gives 1, and
                                // D or E gives 1 when dbCalkL > 0 and calc type is not 0; any
                                // other left code keeps the quarter-length count.
                                switch (H.HIDARI_KBN)
                                {
                                    case "B":
                                    case "C":
                                        iHonsu = 1;
                                        break;
                                    case "D":
                                    case "E":
                                        if (dbCalkL > 0 &&
                                            keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE != 0)
                                        {
                                            iHonsu = 1;
                                        }
                                        break;
                                }
                            }
                        }
                        break;
                    // An F right end switches on the left end instead, and no TSURI_TYPE or iTfg
                    // handling applies.
                    case "F":
                        switch (H.HIDARI_KBN)
                        {
                            case "B":
                            case "C":
                                // A B or C left end counts pitches over the length less
                                // HIDARI_I_METER, without the extra one: dHariLen 10, dbCalci 2,
                                // pitch 2 gives 4.
                                iHonsu = (int)CommonUtility.M_Round((sCal.dHariLen - dbCalci) / dST_PIT[ipos], 0, 1);
                                break;
                            case "E":
                            case "D":
                                // With dbCalkL > 0 and a nonzero calc type, type 1 subtracts
                                // sCal.dHanchiLenMeter and any other type subtracts
                                // HIDARI_I_METER; otherwise the half-length count applies.
                                if ((dbCalkL > 0) &&
                                    (keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE != 0))
                                {
                                    if (keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 1)
                                    {
                                        iHonsu = (int)CommonUtility.M_Round((sCal.dHariLen - sCal.dHanchiLenMeter) / dST_PIT[ipos], 0, 1);
                                    }
                                    else
                                    {
                                        iHonsu = (int)CommonUtility.M_Round((sCal.dHariLen - dbCalci) / dST_PIT[ipos], 0, 1);
                                    }
                                }
                                else
                                {
                                    if (dST_PIT[ipos] > 0)
                                    {
                                        // Half the length over the pitch, rounded, with no
                                        // adjustment: dHariLen 10 with pitch 1 gives 5.
                                        iHonsu = (int)CommonUtility.M_Round(sCal.dHariLen / 2 / dST_PIT[ipos], 0, 1);
                                    }
                                    else
                                    {
                                        iHonsu = 0;
                                    }
                                }
                                break;
                            // Any other left code, including A and F, uses the same half-length
                            // count.
                            default:
                                if (dST_PIT[ipos] > 0)
                                {
                                    iHonsu = (int)CommonUtility.M_Round(sCal.dHariLen / 2 / dST_PIT[ipos], 0, 1);
                                }
                                else
                                {
                                    iHonsu = 0;
                                }
                                break;
                        }
                        break;
                }
            }
            else
            {
                // Form "4" with an eNAIGAI.UTI call yields 1; other eNaigai values repeat the
                // whole MIGI_KBN switch above with identical formulas.
                if (eNaigai == eNAIGAI.UTI)
                {
                    iHonsu = 1;
                }
                else
                {
                    switch (H.MIGI_KBN)
                    {
                        case "B":
                        case "C":
                            if (dST_PIT[ipos] > 0)
                            {
                                switch (uHariKijun.TSURI_TYPE)
                                {
                                    case 3:
                                        // Same B/C right-end count: MIGI_I_METER less dbCalcL /
                                        // 1000 over the pitch, plus one for TSURI_TYPE 3.
                                        iHonsu = (int)CommonUtility.M_Round((dbCalhcl - (dbCalcL / 1000)) / dST_PIT[ipos], 0, 1) + 1;
                                        break;
                                    case 1:
                                    case 2:
                                        iHonsu = (int)CommonUtility.M_Round((dbCalhcl - (dbCalcL / 1000)) / dST_PIT[ipos], 0, 1);
                                        iTfg = 1;
                                        break;
                                }
                            }
                            else
                            {
                                switch (uHariKijun.TSURI_TYPE)
                                {
                                    case 3:
                                        iHonsu = 1;
                                        break;
                                    case 1:
                                    case 2:
                                        iHonsu = 0;
                                        iTfg = 1;
                                        break;
                                }
                            }
                            break;
                        case "A":
                        case "D":
                        case "E":
                            if (H.MIGI_KBN != "A" && dbCalkL > 0 &&
                                keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 1)
                            {
                                if (dST_PIT[ipos] > 0)
                                {
                                    switch (uHariKijun.TSURI_TYPE)
                                    {
                                        case 3:
                                            // Calc type 1 with positive dbCalkL counts over
                                            // sCal.dHanchiLenMeter, as in the non-"4" path.
                                            iHonsu = (int)CommonUtility.M_Round((sCal.dHanchiLenMeter - (dbCalcL / 1000)) / dST_PIT[ipos], 0, 1) + 1;
                                            break;
                                        case 1:
                                        case 2:
                                            iHonsu = (int)CommonUtility.M_Round((sCal.dHanchiLenMeter - (dbCalcL / 1000)) / dST_PIT[ipos], 0, 1);
                                            iTfg = 1;
                                            break;
                                    }
                                }
                                else
                                {
                                    switch (uHariKijun.TSURI_TYPE)
                                    {
                                        case 3:
                                            iHonsu = 1;
                                            break;
                                        case 1:
                                        case 2:
                                            iHonsu = 0;
                                            iTfg = 1;
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                if (H.MIGI_KBN != "A" && dbCalkL > 0 &&
                                    keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 2)
                                {
                                    if (dST_PIT[ipos] > 0)
                                    {
                                        switch (uHariKijun.TSURI_TYPE)
                                        {
                                            case 3:
                                                // Calc type 2 with positive dbCalkL counts over
                                                // MIGI_I_METER.
                                                iHonsu = (int)CommonUtility.M_Round((dbCalhcl - (dbCalcL / 1000)) / dST_PIT[ipos], 0, 1) + 1;
                                                break;
                                            case 1:
                                            case 2:
                                                iHonsu = (int)CommonUtility.M_Round((dbCalhcl - (dbCalcL / 1000)) / dST_PIT[ipos], 0, 1);
                                                iTfg = 1;
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        switch (uHariKijun.TSURI_TYPE)
                                        {
                                            case 3:
                                                iHonsu = 1;
                                                break;
                                            case 1:
                                            case 2:
                                                iHonsu = 0;
                                                iTfg = 1;
                                                break;
                                        }
                                    }
                                }
                                else if (H.HIDARI_KBN == "F")
                                {
                                    if (dST_PIT[ipos] > 0)
                                    {
                                        // Left end F: half-length count plus one, or 1 without a
                                        // positive pitch.
                                        iHonsu = (int)CommonUtility.M_Round(((sCal.dHariLen / 2) - (dbCalcL / 1000)) / dST_PIT[ipos], 0, 1) + 1;
                                    }
                                    else
                                    {
                                        iHonsu = 1;
                                    }
                                }
                                else
                                {
                                    if (dST_PIT[ipos] > 0)
                                    {
                                        // Quarter-length count, then overridden to 1 below for a
                                        // B/C left end or a D/E left end with dbCalkL > 0 and
                                        // nonzero calc type.
                                        iHonsu = (int)CommonUtility.M_Round(((sCal.dHariLen / 4) - (dbCalcL / 1000)) / dST_PIT[ipos], 0, 1) + 1;
                                    }
                                    else
                                    {
                                        iHonsu = 1;
                                    }

                                    switch (H.HIDARI_KBN)
                                    {
                                        case "B":
                                        case "C":
                                            iHonsu = 1;
                                            break;
                                        case "D":
                                        case "E":
                                            if (dbCalkL > 0 &&
                                                keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE != 0)
                                            {
                                                iHonsu = 1;
                                            }
                                            break;
                                    }
                                }
                            }
                            break;
                        case "F":
                            switch (H.HIDARI_KBN)
                            {
                                case "B":
                                case "C":
                                    // F right end with B/C left end: length less HIDARI_I_METER
                                    // over the pitch, with no plus one.
                                    iHonsu = (int)CommonUtility.M_Round((sCal.dHariLen - dbCalci) / dST_PIT[ipos], 0, 1);
                                    break;
                                case "E":
                                case "D":
                                    if ((dbCalkL > 0) &&
                                        (keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE != 0))
                                    {
                                        if (keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 1)
                                        {
                                            // Calc type 1 subtracts sCal.dHanchiLenMeter; other
                                            // nonzero types subtract HIDARI_I_METER.
                                            iHonsu = (int)CommonUtility.M_Round((sCal.dHariLen - sCal.dHanchiLenMeter) / dST_PIT[ipos], 0, 1);
                                        }
                                        else
                                        {
                                            iHonsu = (int)CommonUtility.M_Round((sCal.dHariLen - dbCalci) / dST_PIT[ipos], 0, 1);
                                        }
                                    }
                                    else
                                    {
                                        if (dST_PIT[ipos] > 0)
                                        {
                                            iHonsu = (int)CommonUtility.M_Round(sCal.dHariLen / 2 / dST_PIT[ipos], 0, 1);
                                        }
                                        else
                                        {
                                            iHonsu = 0;
                                        }
                                    }
                                    break;
                                default:
                                    if (dST_PIT[ipos] > 0)
                                    {
                                        // Half-length count for other left codes; 0 when the pitch
                                        // is not positive.
                                        iHonsu = (int)CommonUtility.M_Round(sCal.dHariLen / 2 / dST_PIT[ipos], 0, 1);
                                    }
                                    else
                                    {
                                        iHonsu = 0;
                                    }
                                    break;
                            }
                            break;
                    }
                }
            }

            // Returns 0 when no branch assigned a count, for example a MIGI_KBN outside A to F.
            return iHonsu;
        }
    }
}
