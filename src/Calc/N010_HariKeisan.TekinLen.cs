/*
 * Computes single bar lengths for the beam calculation: reinforcing, width-retaining, haunch, box
 * haunch, sleeve, stirrup, stirrup through bar, and the added anchorage length. Each private
 * helper takes a category code or index, reads values held on the class (L, H, SL, sCal, sCal2,
 * the dST_/sST_/iST_/dSTN_ arrays and keisanJoken), and returns one decimal length. None of them
 * writes class state, so they can be called in any order. Many results pass through
 * CommonUtility.MRnd20 before being returned. Each helper starts from 0 and returns 0 when the
 * code or index matches no case.
 */
using System;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    public partial class N010_HariKeisan : N000_KeisanKyotsu
    {

        /// <summary>                               
        /// 補強筋長さ算出
        /// </summary>                              
        /// <param name="eHkkKbn">補強筋区分</param>
        private decimal getCalKisobariHkkTekinLen(eHKKIN_KBN eHkkKbn, decimal dT_H_m, decimal dT_I_m,
            decimal dT_J_m, decimal dT_K_m)
        {
            // Stays 0 for any 補強筋区分 not listed in the switch below.
            decimal getCalKisobariHkkTekinLen = 0;

            switch (eHkkKbn)
            {
                case eHKKIN_KBN.縦補強筋1:
                    getCalKisobariHkkTekinLen = dT_J_m;
                    break;
                case eHKKIN_KBN.縦補強筋2:
                    // 縦補強筋2 is dT_J_m shortened by half of dT_H_m (passed through MRnd20) and by
                    // the whole of dT_K_m.
                    getCalKisobariHkkTekinLen = dT_J_m - CommonUtility.MRnd20(dT_H_m / 2) - dT_K_m;
                    break;
                case eHKKIN_KBN.横補強筋:
                    // Twice dT_I_m plus the beam width (0 when null). For example, dT_I_m 0.3 and
                    // width 0.4 give 1.0; this value is not passed through MRnd20.
                    getCalKisobariHkkTekinLen = dT_I_m * 2 + (L.HARI_HABA_METER ?? 0);
                    break;
            }

            return getCalKisobariHkkTekinLen;
        }

        /// <summary>
        /// ハバドメ筋算定長さ取得
        /// </summary>
        /// <param name="eHabaType">ハバドメ区分</param>
        private decimal getCalHabadomekinTekinLen(eHABADOME_KBN eHabaType)
        {
            decimal getCalHabadomekinTekinLen = 0;

            decimal i20, iH, iHLC, iHLU, dhan1, dhan2, dm2, dm20;
            // Both codes are normalized by IsNullSpace and then compared with the empty string, so
            // the branch below depends only on which of the two codes is set.
            string sKeiji = CommonUtility.IsNullSpace(L.HANCHI_KEIJO_KBN);
            string sName = CommonUtility.IsNullSpace(L.HANCHI_KATA_KBN);
            i20 = L.HARI_HABA_METER ?? 0;
            iH = H.HIDARI_H_METER ?? 0;
            iHLC = H.MIGI_H_METER ?? 0;
            iHLU = L.HANCHI_HABA_METER ?? 0;

            // With only the type code set, half of each height is added to the width. For example,
            // width 0.3 and left height 0.2 give 0.4 before MRnd20; with only the shape code set
            // this becomes 0.7, and otherwise 0.5.
            if (sKeiji == "" && sName != "")
            {
                dhan1 = CommonUtility.MRnd20(i20 + iH / 2);
                // dhan2 is the rounded width alone and is the same in all three branches.
                dhan2 = CommonUtility.MRnd20(i20);
                dm2 = CommonUtility.MRnd20(i20 + iHLC / 2);
                dm20 = CommonUtility.MRnd20(i20 + iHLU / 2);
            }
            else if (sKeiji != "" && sName == "")
            {
                dhan1 = CommonUtility.MRnd20(i20 + iH * 2);
                dhan2 = CommonUtility.MRnd20(i20);
                dm2 = CommonUtility.MRnd20(i20 + iHLC * 2);
                dm20 = CommonUtility.MRnd20(i20 + iHLU * 2);
            }
            else
            {
                // Covers both codes set and both codes empty: the full height is added.
                dhan1 = CommonUtility.MRnd20(i20 + iH);
                dhan2 = CommonUtility.MRnd20(i20);
                dm2 = CommonUtility.MRnd20(i20 + iHLC);
                dm20 = CommonUtility.MRnd20(i20 + iHLU);
            }

            // Left zones take the width plus the left addition, centre zones and P4 take the width
            // alone, and 右1/右3/右6 take the width plus the right-height addition. The remaining
            // listed codes take the width plus the haunch-width addition; any unlisted code gives
            // 0.
            switch (eHabaType)
            {
                case eHABADOME_KBN.左1:
                case eHABADOME_KBN.左2:
                case eHABADOME_KBN.左5:
                    getCalHabadomekinTekinLen = dhan1;
                    break;
                case eHABADOME_KBN.中央1:
                case eHABADOME_KBN.中央2:
                case eHABADOME_KBN.中央3:
                case eHABADOME_KBN.P4:
                case eHABADOME_KBN.中央5:
                case eHABADOME_KBN.中央6:
                case eHABADOME_KBN.中央7:
                case eHABADOME_KBN.中央8:
                case eHABADOME_KBN.中央9:
                    getCalHabadomekinTekinLen = dhan2;
                    break;
                case eHABADOME_KBN.右1:
                case eHABADOME_KBN.右3:
                case eHABADOME_KBN.右6:
                    getCalHabadomekinTekinLen = dm2;
                    break;
                case eHABADOME_KBN.右5:
                case eHABADOME_KBN.左6:
                case eHABADOME_KBN.左7:
                case eHABADOME_KBN.右7:
                case eHABADOME_KBN.左8:
                case eHABADOME_KBN.右9:
                    getCalHabadomekinTekinLen = dm20;
                    break;
            }

            return getCalHabadomekinTekinLen;
        }

        /// <summary>
        /// ハンチ筋算定長さ取得
        /// </summary>
        /// <param name="eLRKbn">LR区分</param>
        private decimal getCalHanchikinTekinLen(eLR eLRKbn)
        {
            decimal getCalHanchikinTekinLen = 0;

            decimal hh, hi;
            double hl;
            // Only 左 and 右 are handled here; any other value, such as 左右端部, returns 0.
            switch (eLRKbn) 
            {
                case eLR.左:
                    hh = H.HIDARI_H_METER ?? 0;
                    hi = H.HIDARI_I_METER ?? 0;
                    // Hypotenuse of the height and the horizontal length, minus the horizontal
                    // length. For example, h 0.3 and i 0.4 give sqrt(0.25) = 0.5, then 0.5 - 0.4 =
                    // 0.1. Math.Pow and Math.Sqrt work on double, so the values are cast to double
                    // and the result is cast back to decimal.
                    hl = System.Math.Pow((double)hh, 2) + System.Math.Pow((double)hi, 2);
                    hl = System.Math.Sqrt(hl);
                    hl = hl - (double)hi;
                    getCalHanchikinTekinLen = CommonUtility.MRnd20((decimal)hl);
                    break;
                case eLR.右:
                    hh = H.MIGI_H_METER ?? 0;
                    hi = H.MIGI_I_METER ?? 0;
                    hl = System.Math.Pow((double)hh, 2) + System.Math.Pow((double)hi, 2);
                    hl = System.Math.Sqrt(hl);
                    hl = hl - (double)hi;
                    getCalHanchikinTekinLen = CommonUtility.MRnd20((decimal)hl);
                    break;
            }

            return getCalHanchikinTekinLen;
        }

        /// <summary>
        /// ハンチ筋算定長さ取得
        /// </summary>
        /// <param name="eLRKbn">LR区分</param>
        private decimal getCalHakoHanchikinTekinLen(eLR eLRKbn)
        {
            decimal getCalHakoHanchikinTekinLen = 0;

            switch (eLRKbn)
            {
                case eLR.左:
                    // The box variant uses the horizontal length alone, with no hypotenuse.
                    getCalHakoHanchikinTekinLen = CommonUtility.MRnd20(H.HIDARI_I_METER ?? 0);
                    break;
                case eLR.右:
                    getCalHakoHanchikinTekinLen = CommonUtility.MRnd20(H.MIGI_I_METER ?? 0);
                    break;
                case eLR.左右端部:
                    // 左右端部 uses the length stored in sCal rather than the H values.
                    getCalHakoHanchikinTekinLen = CommonUtility.MRnd20(sCal.dHanchiLenMeter);
                    break;
            }

            return getCalHakoHanchikinTekinLen;
        }

        /// <summary>
        /// スリーブ筋長さ取得
        /// </summary>
        /// <param name="iSleeveIndex">スリーブIndex</param>
        private decimal getCalSleeveTekinLen(int iSleeveIndex)
        {
            decimal getCalSleeveTekinLen = 0;

            decimal dHariHaba, dHariSei, JH;
            // Indexes 0 to 8 each select one sleeve bar; any other index returns 0.
            switch (iSleeveIndex) 
            {
                case 0:
                    // Shape "" or "B" uses the diameter scaled by 1/1000, and "A" doubles it. For
                    // example, CHOKEI 150 with "A" gives 0.3 before MRnd20; any other shape code
                    // gives 0.
                    switch (CommonUtility.IsNullSpace(SL.KEIJO_KBN))
                    {
                        case "":
                            getCalSleeveTekinLen = CommonUtility.MRnd20((SL.CHOKEI ?? 0) / (decimal)1000.0);
                            break;
                        case "A":
                            getCalSleeveTekinLen = CommonUtility.MRnd20((SL.CHOKEI ?? 0) * 2 / (decimal)1000.0);
                            break;
                        case "B":
                            getCalSleeveTekinLen = CommonUtility.MRnd20((SL.CHOKEI ?? 0) / (decimal)1000.0);
                            break;
                    }
                    break;
                case 1:
                    dHariHaba = L.HARI_HABA_METER ?? 0;
                    // Twice the sum of sCal.dHarisei, the beam width and the four sCal2 offsets.
                    // Unlike cases 3 and 4, the depth here comes from sCal and not from L.
                    getCalSleeveTekinLen = (sCal.dHarisei + dHariHaba + sCal2.dSl_FK_U + sCal2.dSl_FK_D + sCal2.dSl_FK_L + sCal2.dSl_FK_R) * 2;

                    getCalSleeveTekinLen = CommonUtility.MRnd20(getCalSleeveTekinLen);
                    break;
                case 2:
                    getCalSleeveTekinLen = CommonUtility.MRnd20((SL.CHOKEI ?? 0) / (decimal)1000.0);
                    break;
                case 3:
                    // A nonzero stored upper length overrides the formula.
                    if ((SL.UE_TATEKIN_LEN ?? 0) != 0)
                    {
                        // The stored length is only scaled by 1/1000 and is not passed through
                        // MRnd20.
                        getCalSleeveTekinLen = SL.UE_TATEKIN_LEN.Value / (decimal)1000.0;
                    }
                    else
                    {
                        dHariHaba = L.HARI_HABA_METER ?? 0;
                        dHariSei = L.HARI_SEI_METER ?? 0;
                        JH = dHariHaba + (sCal2.dSl_FK_L + sCal2.dSl_FK_R);
                        decimal JT = dHariSei + (sCal2.dSl_FK_U + sCal2.dSl_FK_D);
                        // The formula path needs CHOKEI to have a value, because .Value on a null
                        // nullable throws InvalidOperationException.
                        decimal i22 = SL.CHOKEI.Value / (decimal)1000.0;
                        // For example, width 0.3, depth 0.6, all offsets 0 and CHOKEI 200 give JH
                        // 0.3, JT 0.6 and i22 0.2, so (0.3 + (0.6 - 0.2) / 2) * 2 = 1.0.
                        getCalSleeveTekinLen = (JH + (JT - i22) / 2) * 2;
                        getCalSleeveTekinLen = CommonUtility.MRnd20(getCalSleeveTekinLen);
                    }
                    break;
                case 4:
                    if ((SL.SHITA_TATEKIN_LEN ?? 0) != 0)
                    {
                        // Same rule as case 3, but using the stored lower length.
                        getCalSleeveTekinLen = SL.SHITA_TATEKIN_LEN.Value / (decimal)1000.0;
                    }
                    else
                    {
                        dHariHaba = L.HARI_HABA_METER ?? 0;
                        dHariSei = L.HARI_SEI_METER ?? 0;
                        JH = dHariHaba + (sCal2.dSl_FK_L + sCal2.dSl_FK_R);
                        decimal JT = dHariSei + (sCal2.dSl_FK_U + sCal2.dSl_FK_D);
                        decimal i22 = SL.CHOKEI.Value / (decimal)1000.0;
                        getCalSleeveTekinLen = (JH + (JT - i22) / 2) * 2;
                        getCalSleeveTekinLen = CommonUtility.MRnd20(getCalSleeveTekinLen);
                    }
                    break;
                case 5:
                    // Cases 5 to 8 each take one stored extra length, scaled by 1/1000 and passed
                    // through MRnd20; a null length gives 0.
                    getCalSleeveTekinLen = (SL.HOKA_1_LEN ?? 0) / (decimal)1000.0;
                    getCalSleeveTekinLen = CommonUtility.MRnd20(getCalSleeveTekinLen);
                    break;
                case 6:
                    getCalSleeveTekinLen = (SL.HOKA_2_LEN ?? 0) / (decimal)1000.0;
                    getCalSleeveTekinLen = CommonUtility.MRnd20(getCalSleeveTekinLen);
                    break;
                case 7:
                    getCalSleeveTekinLen = (SL.HOKA_3_LEN ?? 0) / (decimal)1000.0;
                    getCalSleeveTekinLen = CommonUtility.MRnd20(getCalSleeveTekinLen);
                    break;
                case 8:
                    getCalSleeveTekinLen = (SL.HOKA_4_LEN ?? 0) / (decimal)1000.0;
                    getCalSleeveTekinLen = CommonUtility.MRnd20(getCalSleeveTekinLen);
                    break;
            }

            return getCalSleeveTekinLen;
        }

        /// <summary>
        /// スターラップ筋長さ取得
        /// </summary>
        /// <param name="eStType">スターラップ配置区分</param>
        /// <param name="ipos">添字（ｍ上）</param>
        /// <param name="eNaigai">内外区分</param>
        /// <param name="dHH">内法高さ</param>
        /// <param name="dHW">内法幅</param>
        /// <param name="dHL">内法長さ</param>
        private decimal getCalStirrupTekinLen(eST_TYPE eStType, int ipos, eNAIGAI eNaigai,
                                             decimal dHH, decimal dHW, decimal dHL)
        {
            decimal getCalStirrupTekinLen = 0;

            // Only the inner side has formulas; any other 内外区分 takes its value straight from
            // dSTN_LEN.
            if (eNaigai == eNAIGAI.内側)
            {
                // A nonzero stored length for this position overrides the form-based formulas.
                if (dST_LEN[ipos] != 0)
                {
                    getCalStirrupTekinLen = CommonUtility.MRnd20(dST_LEN[ipos]);
                } else {

                    // The form number read from sST_KEISHIKI selects the formula; any number
                    // outside 1 to 7 leaves the result 0.
                    int iKeishiki = CommonUtility.ConvStrToInt(sST_KEISHIKI[ipos], 0);
                    switch (iKeishiki)
                    {
                        case 1:
                            // Perimeter plus one extra height for each bar beyond two. For
                            // example, HH 0.5, HW 0.3 and 4 bars give 1.6 + 1.0 = 2.6. With 2 bars
                            // this is just the perimeter.
                            getCalStirrupTekinLen = (dHH + dHW) * 2 + dHH * (decimal)(iST_HON[ipos] - 2);
                            break;
                        case 2:
                            getCalStirrupTekinLen = (dHH + dHW) * 2;
                            // Perimeter plus two thirds of the width (passed through MRnd20) plus
                            // two heights.
                            getCalStirrupTekinLen = getCalStirrupTekinLen + CommonUtility.MRnd20(dHW * 2 / 3);
                            getCalStirrupTekinLen = getCalStirrupTekinLen + dHH * 2;
                            break;
                        case 3:
                            getCalStirrupTekinLen = (dHH + dHW) * 2 + dHH * 3;
                            break;
                        case 4:
                            // HOC is one loop. The loop count is the covered length divided by the
                            // pitch, passed through M_Round, plus 2. For example, dHL 4.0, pitch
                            // 0.2 and 左 give 4 / 4 / 0.2 = 5, so 7 loops of 1.6, or 11.2.
                            decimal HOC = (dHH + dHW) * 2;
                            decimal dRoop;
                            switch (eStType)
                            {
                                case eST_TYPE.全断面同じ:
                                    // Full sections use the whole dHL, 左 and 右 use a quarter of
                                    // it, and 中央 uses half. A zero pitch makes the decimal
                                    // division throw DivideByZeroException; an unlisted type
                                    // leaves 0.
                                    dRoop = CommonUtility.M_Round(dHL / dST_PIT[ipos], 0, 1) + 2;
                                    getCalStirrupTekinLen = HOC * dRoop;
                                    break;
                                case eST_TYPE.左:
                                    dRoop = CommonUtility.M_Round(dHL / 4 / dST_PIT[ipos], 0, 1) + 2;
                                    getCalStirrupTekinLen = HOC * dRoop;
                                    break;
                                case eST_TYPE.中央:
                                    dRoop = CommonUtility.M_Round(dHL / 2 / dST_PIT[ipos], 0, 1) + 2;
                                    getCalStirrupTekinLen = HOC * dRoop;
                                    break;
                                case eST_TYPE.右:
                                    dRoop = CommonUtility.M_Round(dHL / 4 / dST_PIT[ipos], 0, 1) + 2;
                                    getCalStirrupTekinLen = HOC * dRoop;
                                    break;
                            }
                            break;
                        case 5:
                        case 6:
                        case 7:
                            getCalStirrupTekinLen = (dHH + dHW) * 2 + dHH * (decimal)(iST_HON[ipos] - 2);
                            break;
                    }

                }
            }
            else 
            {
                // The outer side uses dSTN_LEN directly, with no formula.
                getCalStirrupTekinLen = CommonUtility.MRnd20(dSTN_LEN[ipos]);
        
            }

            return getCalStirrupTekinLen;
        }

        /// <summary>
        /// スターラップ通し筋長さ取得
        /// </summary>
        /// <param name="ipos">添字（ｍ上）</param>
        /// <param name="dHH">内法高さ</param>
        /// <param name="dHW">内法幅</param>
        private decimal getCalStTsurikinTekinLen(int ipos, decimal dHH, decimal dHW)
        {
            decimal getCalStTsurikinTekinLen = 0;

            // Uses the same dST_LEN override as the inner stirrup, so a nonzero stored length
            // gives the same result from both methods.
            if (dST_LEN[ipos] != 0)
            {
                getCalStTsurikinTekinLen = CommonUtility.MRnd20(dST_LEN[ipos]);
            }
            else
            {

                // The form-based formulas match those of getCalStirrupTekinLen except for forms 3
                // and 4; any other number gives 0.
                int iKeishiki = CommonUtility.ConvStrToInt(sST_KEISHIKI[ipos], 0);
                switch (iKeishiki)
                {
                    case 1:
                        getCalStTsurikinTekinLen = (dHH + dHW) * 2 + dHH * (decimal)(iST_HON[ipos] - 2);
                        break;
                    case 2:
                        getCalStTsurikinTekinLen = (dHH + dHW) * 2;
                        getCalStTsurikinTekinLen = getCalStTsurikinTekinLen + CommonUtility.MRnd20(dHW * 2 / 3);
                        getCalStTsurikinTekinLen = getCalStTsurikinTekinLen + dHH * 2;
                        break;
                    case 3:
                        // Form 3 adds one more width compared with the stirrup formula.
                        getCalStTsurikinTekinLen = (dHH + dHW) * 2 + dHW + dHH * 3;
                        break;
                    case 4:
                        // Form 4 is a single loop here, with no pitch-based count.
                        getCalStTsurikinTekinLen = (dHH + dHW) * 2;
                        break;
                    case 5:
                    case 6:
                    case 7:
                        getCalStTsurikinTekinLen = (dHH + dHW) * 2 + dHH * (decimal)(iST_HON[ipos] - 2);
                        break;
                }

            }

            return getCalStTsurikinTekinLen;
        }


        /// <summary>
        /// 梁配筋対象鉄筋長さプラス取得
        /// </summary>
        /// <param name="iType">梁配筋鉄筋区分（１：主筋　２：腹筋　３：補強筋）</param>
        /// <param name="iKigo">記号（3は予備１を意味する）</param>
        /// <param name="iKeibai">径倍数</param>
        /// <param name="dNagasa">長さ（ｍ未）</param>
        /// <param name="sZai">材料区分個別</param>
        /// <param name="iKei">径</param>
        /// <param name="iCalType">定着計算式区分１：鉄筋加算 ２：指定長さ</param>
        private decimal getCalHariTeiTgtNagasaPlus(int iType, int iKigo, int iKeibai, decimal dNagasa,
                                                    string sZai, int iKei, int iCalType)
        {
            // The first branch is taken when keisanJoken.HARI_TEI_KASAN_FLG is false or when
            // iCalType is 1. It makes one call using the caller's iType.
            decimal getCalHariTeiTgtNagasaPlus = 0;

            //定着指定あり
            if (keisanJoken.HARI_TEI_KASAN_FLG == false || iCalType == 1)
            {
                // iCalType 2 reaches this point only while the flag is false; when the flag is
                // true, iCalType 2 goes to the summing branch instead.
                if (iCalType == 2)
                {//定着伸長指定
                    getCalHariTeiTgtNagasaPlus = CalTeichakuTsugiteNagasaNR(iType, iKigo, iKeibai, dNagasa, sCal2.sConKyodoCd, sZai, iKei);
                }
                else
                {
                    getCalHariTeiTgtNagasaPlus = CalTeichakuTsugiteNagasa(iType, iKigo, iKeibai, dNagasa, sCal2.sConKyodoCd, sZai, iKei);
                }
            }
            //定着指定なし
            else
            {
                // The summing branch ignores the caller's iType and adds up to three parts, with
                // the first argument 1, 2 or 3. Each part is added only when its input applies:
                // iKigo 1 to 4, iKeibai above 0, or dNagasa above 0. For example, iKigo 0, iKeibai
                // 25 and dNagasa 0 add only the type 2 part; if none applies, the result is 0.
                switch (iKigo)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                        getCalHariTeiTgtNagasaPlus += CalTeichakuTsugiteNagasa(1, iKigo, iKeibai, dNagasa, sCal2.sConKyodoCd, sZai, iKei);
                        break;
                }
                if (iKeibai > 0)
                {
                    getCalHariTeiTgtNagasaPlus += CalTeichakuTsugiteNagasa(2, iKigo, iKeibai, dNagasa, sCal2.sConKyodoCd, sZai, iKei);
                }
                if (dNagasa > 0)
                {
                    getCalHariTeiTgtNagasaPlus += CalTeichakuTsugiteNagasa(3, iKigo, iKeibai, dNagasa, sCal2.sConKyodoCd, sZai, iKei);
                }
            }

            return getCalHariTeiTgtNagasaPlus;
        }
    }
}
