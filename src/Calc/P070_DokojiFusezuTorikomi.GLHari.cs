/*
 * Builds the text rows of the concrete-quantity take-off for the foundation beams of one
 * structural block. Each row is a formula of the form height*width*length, and end adjustments are
 * added to it as signed terms. inputGL_Hari walks the beams in listXMLHariOutput for the current
 * kutaiId and keeps those whose depth plus cPlusThick[2] exceeds dGlBupLine less
 * getValGLUmemodoshiMM. For each kept beam it emits a labelled main row, then optional haunch,
 * added-thickness, below-GL and GL-deduction rows. The end adjustments depend on the type returned
 * by GetKisoConnectType and on footing and beam index data read from dojReadDokojiFusezuData. The
 * finished list replaces the FG or FB entry in dicDokojiHiroi_TMP, and its count is returned.
 */
#region Using
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using System.ServiceModel;

using K_RC_SERVER.Base;


using SYMETEC_COMMON_LIB.Constant;

using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;


using K_RC_CAD_CLIENT_LIB;
using K_RC_CAD_CLIENT_LIB.CCalculation;
using K_RC_SERVER_LIB;
#endregion
#region NameSpace
namespace K_RC_SERVER.Calc
#endregion
{
    public partial class P070_DokojiFusezuTorikomi : KRcServiceBase
    {
        /// <summary>
        /// GL(コン) 基礎梁 コンクリート量 出力
        /// </summary>
        private int inputGL_Hari(DOKOJI_BUI HariBui)
        {
            // Holds the two cSpType codes that the loop filter accepts: FG pairs "FG" with "G",
            // and any other HariBui value pairs "FB" with "B".
            string WK_Search_Bui1;
            string WK_Search_Bui2;

            RcDBValueConstant.BUI_CD WK_BuiCD;

            //｢■基礎大梁 ･･･｣の判定
            bool topOutputFlg = false;
            // listDataGL is created fresh on each call and collects every row. HYOJI_JUN is taken
            // from its Count just before each Add, so rows are numbered 0, 1, 2 and so on in the
            // order they are added.
            List<UdtDokojiHiroi> listDataGL = new List<UdtDokojiHiroi>();
            string outputStr1 = null;
            string outputStr2 = null;
            string outputStr3 = null;
            // option is read once and passed to getValGLUmemodoshiMM throughout. Every level test
            // below uses dGlBupLine minus that value, called the GL offset in these comments. The
            // /1000 scalings turn the millimetre inputs into the metre values that the *_METER
            // fields already hold.
            UdtDokojiOption option = dojReadDokojiFusezuData.DokojiOption;

            //梁名(符号)
            if (HariBui == DOKOJI_BUI.FG)
            {
                // Any HariBui other than FG selects the FB/B codes and, at the end, the small-beam
                // output key. Callers must therefore pass FG to get the large-beam output.
                WK_Search_Bui1 = "FG"; WK_Search_Bui2 = "G";
            }
            else
            {
                WK_Search_Bui1 = "FB"; WK_Search_Bui2 = "B";
            }

            // Each matching beam is handled on its own. Its working values are declared inside the
            // loop, so they start at zero or empty for every beam. The cast to CBase is needed to
            // read cSpType, cSpMark, cHfloor and lID.
            foreach (var item in this.listXMLHariOutput[this.kutaiId].Where(x => ((CBase)x).cSpType == WK_Search_Bui1 || ((CBase)x).cSpType == WK_Search_Bui2))
            {
                decimal WK_bwg = 0;                                            //梁幅(W)
                decimal lGDow = 0;                                             //梁成
                decimal tmplgd = 0;                                            //梁長さ
                string typeL = null;
                string typeR = null;
                // lGDow1 to lGDow5 describe the left end and lGDow7 to lGDow10 the right end.
                // Indexes 1 and 7 come from cIL and cIR, 2 and 8 are level differences clamped at
                // zero, and 3/9 and 5/10 are footing section heights. All of them stay 0 when no
                // footing entry matches that end.
                decimal lGDow1 = 0;                                            //左フーチング厚さ
                decimal lGDow2 = 0;
                decimal lGDow3 = 0;
                decimal lGDow5 = 0;
                decimal lGDow7 = 0;                                            //右フーチング厚さ
                decimal lGDow8 = 0;
                decimal lGDow9 = 0;
                decimal lGDow10 = 0;
                decimal WK_Height = 0;
                decimal WK_Haba = 0;
                decimal WK_Length = 0;
                decimal WK_PlusLen = 0;
                decimal WK_SayaVal = 0;
                decimal WK_HabaVal = 0;
                decimal WK_LenVal = 0;
                string WK_Kigo = "";
                string WK_bango = "";
                string WK_typeL = "";
                string WK_typeR = "";
                // These hold the haunch width, length and depth for each end. They are filled
                // inside the end switches and read after the main row, by the haunch rows and by
                // the GL deduction row.
                decimal WK_Haunch_Haba_L = 0;
                decimal WK_Haunch_Len_L = 0;
                decimal WK_Haunch_Saya_L = 0;
                decimal WK_Haunch_Haba_R = 0;
                decimal WK_Haunch_Len_R = 0;
                decimal WK_Haunch_Saya_R = 0;
                string strVal1 = null;
                string strVal2 = null;
                string strVal3 = null;

                // bg is the entry of listXMLNormalHariOutput whose lID equals item.lBeamID.
                // tmpHariListIndex is the beam index entry, and tmpDokuritsuListIndex is reused
                // for the left and then the right footing.
                UdtHariListIndex tmpHariListIndex = null;
                UdtDokuritsuKisoListIndex tmpDokuritsuListIndex = null;
                CBm bg = null;

                // Maps cSpType to the BUI_CD used in the HariListIndex lookup. Only the two codes
                // accepted by the filter reach this switch.
                switch (((CBase)item).cSpType)
                {
                    case "FG":
                        WK_BuiCD = RcDBValueConstant.BUI_CD.FG;
                        break;

                    case "G":
                        WK_BuiCD = RcDBValueConstant.BUI_CD.G;
                        break;

                    case "FB":
                        WK_BuiCD = RcDBValueConstant.BUI_CD.FB;
                        break;

                    case "B":
                        WK_BuiCD = RcDBValueConstant.BUI_CD.B;
                        break;

                    default:
                        WK_BuiCD = RcDBValueConstant.BUI_CD.NULL;
                        break;
                }

                // Gate for the whole beam: depth nBSize[1] plus cPlusThick[2] (a blank value is
                // read as 0) must exceed the GL offset. Example: depth 1500, cPlusThick[2] 100,
                // dGlBupLine 1800 and getValGLUmemodoshiMM 200 give 1600 − 1600 = 0, so the beam
                // is skipped. A skipped beam leaves WK_Length at 0 and WK_typeL/WK_typeR empty.
                // Every later block in the iteration tests one of these, so a skipped beam adds no
                // rows at all.
                if ((decimal)item.nBSize[1] + decimal.Parse(string.IsNullOrEmpty(item.cPlusThick[2]) ? "0" : item.cPlusThick[2]) - (decimal)(item.dGlBupLine - getValGLUmemodoshiMM(option)) > 0)
                {
                    //梁幅情報取得
                    bg = this.listXMLNormalHariOutput[this.kutaiId].Where(y => ((CBase)y).lID == item.lBeamID).FirstOrDefault();

                    if (bg == null)
                    {
                        // Returning here ends the whole method at once. Rows already built are
                        // dropped, dicDokojiHiroi_TMP is left unchanged and 0 is returned, even if
                        // earlier beams qualified. From here on bg is non-null.
                        return 0;
                    }

                    // The heading row is added only once, just before the first qualifying beam. A
                    // call where no beam qualifies therefore stores an empty list with no heading.
                    if (!topOutputFlg)
                    {
                        if (HariBui == DOKOJI_BUI.FG)
                        {
                            UdtDokojiHiroi udtDojH = new UdtDokojiHiroi()
                            {
                                DOKOJI_KEY = null,
                                HYOJI_JUN = listDataGL.Count(),
                                NM = "  基礎大梁",
                                CALC_SHIKI = null,
                                TOTAL_SHIJI_S = null,
                                TOTAL_SHIJI_E = null,
                                MEMORY_KIGO = null,
                                ZOKUSEI = null,
                                CALC_KEKA = null,
                                ROW_TOTAL = null,
                                TANI_NM = null,
                                BUI_CD = null,
                                KAMOKU_CD = null,
                                KAIPAGE_FLG = null,
                                SHITA_KEISEN_FLG = false,
                            };
                            listDataGL.Add(udtDojH);
                        }
                        else
                        {
                            UdtDokojiHiroi udtDojH = new UdtDokojiHiroi()
                            {
                                DOKOJI_KEY = null,
                                HYOJI_JUN = listDataGL.Count(),
                                NM = "  基礎小梁",
                                CALC_SHIKI = null,
                                TOTAL_SHIJI_S = null,
                                TOTAL_SHIJI_E = null,
                                MEMORY_KIGO = null,
                                ZOKUSEI = null,
                                CALC_KEKA = null,
                                ROW_TOTAL = null,
                                TANI_NM = null,
                                BUI_CD = null,
                                KAMOKU_CD = null,
                                KAIPAGE_FLG = null,
                                SHITA_KEISEN_FLG = false,
                            };
                            listDataGL.Add(udtDojH);
                        }
                        topOutputFlg = true;
                    }

                    // Row label: the RightB(…, 4) pieces of the three cBsLine entries are joined
                    // as "a b-c" and padded to 12 characters, then the type code and mark follow,
                    // indented under the heading.
                    WK_bango = (RightB(item.cBsLine[0], 4) + " " + RightB(item.cBsLine[1], 4) + "-" + RightB(item.cBsLine[2], 4)).PadRight(12);
                    outputStr1 = "    " + WK_bango + "  " + ((CBase)item).cSpType + ((CBase)item).cSpMark;

                    // Width, depth and clear length are scaled by 1/1000. The clear length is span
                    // minus both slides, rounded to two places away from zero. Example: dSpan
                    // 6000, dSlideL 250 and dSlideR 255 give 5.495, which rounds to 5.50.
                    WK_bwg = (decimal)item.nBSize[0] / 1000.0m;
                    lGDow = (decimal)item.nBSize[1] / 1000.0m;
                    tmplgd = Math.Round((decimal)(item.dSpan - (item.dSlideL + item.dSlideR)) / 1000.0m, 2, MidpointRounding.AwayFromZero);

                    // Level sequence for the beam's cHfloor. The footing lookups use one less than
                    // this value when it is above 1 (3 becomes 2, 1 stays 1). The beam index
                    // lookup further down uses the unadjusted value.
                    int WK_tmp_KaiSeq = getKaiSEQ(((CBase)item).cHfloor);
                    int WK_tmp_KaiSeq_HtoV = WK_tmp_KaiSeq;
                    if (WK_tmp_KaiSeq_HtoV > 1)
                    {
                        WK_tmp_KaiSeq_HtoV -= 1;
                    }

                    //1.左端処理
                    tmpDokuritsuListIndex = dojReadDokojiFusezuData.DokuritsuKisoListIndex.Where(y => y.KAI_SEQ == WK_tmp_KaiSeq_HtoV && y.KIGO == RemoveTop(item.cConFndMarkL, 1)).FirstOrDefault();
                    // The left footing is matched by the adjusted level and by cConFndMarkL with
                    // RemoveTop applied, and the first match wins. GetKisoConnectType is called
                    // even when no footing matches, and its result still drives the left-end
                    // switch. In that case, though, all left lGDow values remain 0.
                    typeL = GetKisoConnectType(item, tmpDokuritsuListIndex, 0);
                    if (tmpDokuritsuListIndex != null)
                    {
                        if (typeL == "D")
                        {
                            // In both branches lGDow1 comes from cIL. lGDow2 is dGlFndL − depth +
                            // dGlBupLine, because the two getValGLUmemodoshiMM terms cancel; it is
                            // then scaled and clamped at zero. Example: dGlFndL 1500, depth 1000,
                            // dGlBupLine 200 give 0.70, while a negative result becomes 0.
                            lGDow1 = decimal.Parse(string.IsNullOrEmpty(item.cIL) ? "0" : item.cIL) / 1000.0m;
                            lGDow2 = (decimal)(item.dGlFndL + getValGLUmemodoshiMM(option) - item.nBSize[1] + (item.dGlBupLine - getValGLUmemodoshiMM(option))) / 1000.0m;
                            if (lGDow2 <= 0)
                            {
                                lGDow2 = 0;
                            }
                            // For type D, lGDow3 is the first section height minus the second, and
                            // lGDow5 is the second height; a missing height counts as 0. Example:
                            // heights 0.9 and 0.3 give lGDow3 0.6 and lGDow5 0.3.
                            lGDow3 = (tmpDokuritsuListIndex.DANMEN_TAKASA_1_METER ?? 0) - (tmpDokuritsuListIndex.DANMEN_TAKASA_2_METER ?? 0);
                            lGDow5 = tmpDokuritsuListIndex.DANMEN_TAKASA_2_METER ?? 0;
                        }
                        else
                        {
                            lGDow1 = decimal.Parse(string.IsNullOrEmpty(item.cIL) ? "0" : item.cIL) / 1000.0m;
                            lGDow2 = (decimal)(item.dGlFndL + getValGLUmemodoshiMM(option) - item.nBSize[1] + (item.dGlBupLine - getValGLUmemodoshiMM(option))) / 1000.0m;
                            if (lGDow2 <= 0)
                            {
                                lGDow2 = 0;
                            }
                            // For other types, lGDow3 is the first section height and lGDow5 is
                            // what remains of it after lGDow2. lGDow5 is negative when lGDow2
                            // exceeds that height.
                            lGDow3 = tmpDokuritsuListIndex.DANMEN_TAKASA_1_METER ?? 0;
                            lGDow5 = lGDow3 - lGDow2;
                        }
                    }

                    //2.右端処理
                    tmpDokuritsuListIndex = dojReadDokojiFusezuData.DokuritsuKisoListIndex.Where(y => y.KAI_SEQ == WK_tmp_KaiSeq_HtoV && y.KIGO == RemoveTop(item.cConFndMarkR, 1)).FirstOrDefault();
                    // The right end mirrors the left using cConFndMarkR, cIR, dGlFndR and
                    // connect-type index 1, and fills lGDow7 to lGDow10 by the same rules.
                    typeR = GetKisoConnectType(item, tmpDokuritsuListIndex, 1);
                    if (tmpDokuritsuListIndex != null)
                    {
                        if (typeR == "D")
                        {
                            lGDow7 = decimal.Parse(string.IsNullOrEmpty(item.cIR) ? "0" : item.cIR) / 1000.0m;
                            lGDow8 = (decimal)(item.dGlFndR + getValGLUmemodoshiMM(option) - item.nBSize[1] + (item.dGlBupLine - getValGLUmemodoshiMM(option))) / 1000.0m;
                            if (lGDow8 <= 0)
                            {
                                lGDow8 = 0;
                            }
                            lGDow9 = (tmpDokuritsuListIndex.DANMEN_TAKASA_1_METER ?? 0) - (tmpDokuritsuListIndex.DANMEN_TAKASA_2_METER ?? 0);
                            lGDow10 = tmpDokuritsuListIndex.DANMEN_TAKASA_2_METER ?? 0;
                        }
                        else
                        {
                            lGDow7 = decimal.Parse(string.IsNullOrEmpty(item.cIR) ? "0" : item.cIR) / 1000.0m;
                            lGDow8 = (decimal)(item.dGlFndR + getValGLUmemodoshiMM(option) - item.nBSize[1] + (item.dGlBupLine - getValGLUmemodoshiMM(option))) / 1000.0m;
                            if (lGDow8 <= 0)
                            {
                                lGDow8 = 0;
                            }
                            lGDow9 = tmpDokuritsuListIndex.DANMEN_TAKASA_1_METER ?? 0;
                            lGDow10 = lGDow9 - lGDow8;
                        }
                    }

                    // WK_Haba is the beam width for the main, cPlusThick[2] and below-GL rows. The
                    // cPlusThick[0] and cPlusThick[1] blocks overwrite it later in the iteration.
                    WK_Haba = WK_bwg;

                    // The beam index entry is matched by BUI_CD, unadjusted level and mark. When
                    // it is null, B and C ends get no adjustment and D and E ends keep no haunch
                    // values.
                    tmpHariListIndex = dojReadDokojiFusezuData.HariListIndex.Where(y => y.BUI_CD == (int)WK_BuiCD && y.KAI_SEQ == WK_tmp_KaiSeq && y.KIGO == ((CBase)item).cSpMark).FirstOrDefault();

                    // When either end is type F and a beam index entry exists, half the haunch
                    // depth is added to lGDow. Example: 1.00 + 0.20/2 = 1.10. This must run before
                    // WK_Height is taken, because the raised depth is used in the main row, in
                    // every lGDow comparison below and in the haunch rows.
                    if (typeL == "F" || typeR == "F")
                    {
                        if (tmpHariListIndex != null)
                        {
                            lGDow = lGDow + (tmpHariListIndex.HANCHI_SEI_METER ?? 0) / 2;
                        }
                    }

                    WK_Height = lGDow;
                    WK_Length = tmplgd;
                    // Main term of height*width*length, using the result format. Each end may then
                    // append a signed term of the same shape.
                    outputStr2 = WK_Height.ToString(stFORMAT_KEISAN_RESULT) + "*" + WK_Haba.ToString(stFORMAT_KEISAN_RESULT) + "*" + WK_Length.ToString(stFORMAT_KEISAN_RESULT);

                    // Left end: sets a sign in WK_Kigo and a depth in WK_SayaVal. For D and E, the
                    // width is the beam width and the length is lGDow1. B and C set their own
                    // width and length. An empty or null sign means no term is appended.
                    switch (typeL)
                    {
                        case "D":
                            // Case D with lGDow3 ≥ lGDow2 has three outcomes. The depth is the
                            // full lGDow when lGDow3 ≥ lGDow + lGDow2. It is a reduced depth when
                            // lGDow + lGDow2 is below lGDow3 + lGDow5. Otherwise it is lGDow3 −
                            // lGDow2 + lGDow5/2. Example: lGDow 1.0, lGDow2 0.2, lGDow3 0.8,
                            // lGDow5 0.6. Then 0.8 < 1.2 and 1.2 < 1.4, so the depth is 1.0 −
                            // 0.4²/1.2 ≈ 0.8667 with sign "-".
                            if (lGDow3 >= lGDow2)
                            {
                                if (lGDow3 >= lGDow + lGDow2)
                                {
                                    WK_Kigo = "-";
                                    WK_SayaVal = lGDow;
                                }
                                else if (lGDow + lGDow2 < lGDow3 + lGDow5)
                                {
                                    WK_Kigo = "-";
                                    // This branch is reached only when lGDow + lGDow2 lies
                                    // strictly between lGDow3 and lGDow3 + lGDow5. That forces
                                    // lGDow5 > 0, so the division is never by zero.
                                    WK_SayaVal = lGDow - (lGDow + lGDow2 - lGDow3) * (lGDow + lGDow2 - lGDow3) / (2 * lGDow5);
                                }

                                // This test is not an else. It holds exactly when the else-if
                                // above fails. If lGDow5 is 0 and lGDow3 equals lGDow + lGDow2,
                                // both the first branch and this one run, but each gives lGDow, so
                                // the result is the same.
                                if (lGDow3 + lGDow5 <= lGDow + lGDow2)
                                {
                                    WK_Kigo = "-";
                                    WK_SayaVal = lGDow3 - lGDow2 + lGDow5 / 2;
                                }
                            }
                            else
                            {
                                // When lGDow3 is below lGDow2, the net depth is lGDow2 − lGDow3 −
                                // lGDow5/2, signed by its own sign with the magnitude kept.
                                // Example: 0.5 − 0.2 − 0.1 = 0.2 gives "+", and 0.2 − 0.1 − 0.3 =
                                // −0.2 gives "-" with 0.2. Exactly zero sets a null sign, so there
                                // is no left term and no left haunch row.
                                WK_SayaVal = lGDow2 - lGDow3 - lGDow5 / 2;
                                if (WK_SayaVal > 0)
                                {
                                    WK_Kigo = "+";
                                }
                                else if (WK_SayaVal < 0)
                                {
                                    WK_Kigo = "-";
                                    WK_SayaVal = Math.Abs(WK_SayaVal);
                                }
                                else
                                {
                                    WK_SayaVal = 0;
                                    WK_Kigo = null;
                                }
                            }
                            WK_HabaVal = WK_bwg;
                            WK_LenVal = lGDow1;

                            // Haunch data for D is kept only when the beam index entry has a
                            // positive HANCHI_HABA_METER. The width is halved for KEIJO " " with
                            // KATA "1", doubled for KEIJO "1" with KATA " ", and otherwise used as
                            // is. The length is HANCHI_LEN_SHIKI/1000 for calc type 1 and lGDow1
                            // for type 2; for any other type it stays 0.
                            if (tmpHariListIndex != null && (tmpHariListIndex.HANCHI_HABA_METER ?? 0) > 0)
                            {
                                if (tmpHariListIndex.HANCHI_KEIJO_KBN == " " && tmpHariListIndex.HANCHI_KATA_KBN == "1")
                                {
                                    WK_Haunch_Haba_L = (tmpHariListIndex.HANCHI_HABA_METER ?? 0) / 2;
                                }
                                else if (tmpHariListIndex.HANCHI_KEIJO_KBN == "1" && tmpHariListIndex.HANCHI_KATA_KBN == " ")
                                {
                                    WK_Haunch_Haba_L = (tmpHariListIndex.HANCHI_HABA_METER ?? 0) * 2;
                                }
                                else
                                {
                                    WK_Haunch_Haba_L = tmpHariListIndex.HANCHI_HABA_METER ?? 0;
                                }

                                if (dojReadDokojiFusezuData.KeisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 1)
                                {
                                    WK_Haunch_Len_L = decimal.Parse(string.IsNullOrEmpty(tmpHariListIndex.HANCHI_LEN_SHIKI) ? "0" : tmpHariListIndex.HANCHI_LEN_SHIKI) / 1000.0m;
                                }
                                else if (dojReadDokojiFusezuData.KeisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 2)
                                {
                                    WK_Haunch_Len_L = lGDow1;
                                }
                                // Copying the sign into WK_typeL is what enables the left haunch
                                // row later. The depth saved here is the same WK_SayaVal used in
                                // the main-row term.
                                WK_typeL = WK_Kigo;
                                WK_Haunch_Saya_L = WK_SayaVal;
                            }
                            break;
                        // Case E uses a simpler split. With lGDow3 ≥ lGDow2, the depth is lGDow
                        // when lGDow3 ≥ lGDow + lGDow2 and lGDow5 otherwise, signed "-". Otherwise
                        // the depth is lGDow2 − lGDow3, which is then strictly positive, signed
                        // "+". Example: lGDow2 0.5 and lGDow3 0.3 give "+0.2".
                        case "E":
                            if (lGDow3 >= lGDow2)
                            {
                                if (lGDow3 >= lGDow + lGDow2)
                                {
                                    WK_SayaVal = lGDow;
                                }
                                else
                                {
                                    WK_SayaVal = lGDow5;
                                }
                                WK_Kigo = "-";
                            }
                            else
                            {
                                WK_SayaVal = lGDow2 - lGDow3;
                                WK_Kigo = "+";
                            }
                            WK_HabaVal = WK_bwg;
                            WK_LenVal = lGDow1;

                            // Same haunch width and length rules as case D. E ends also enable a
                            // haunch row only when the beam index entry has a positive width.
                            if (tmpHariListIndex != null && (tmpHariListIndex.HANCHI_HABA_METER ?? 0) > 0)
                            {
                                if (tmpHariListIndex.HANCHI_KEIJO_KBN == " " && tmpHariListIndex.HANCHI_KATA_KBN == "1")
                                {
                                    WK_Haunch_Haba_L = (tmpHariListIndex.HANCHI_HABA_METER ?? 0) / 2;
                                }
                                else if (tmpHariListIndex.HANCHI_KEIJO_KBN == "1" && tmpHariListIndex.HANCHI_KATA_KBN == " ")
                                {
                                    WK_Haunch_Haba_L = (tmpHariListIndex.HANCHI_HABA_METER ?? 0) * 2;
                                }
                                else
                                {
                                    WK_Haunch_Haba_L = tmpHariListIndex.HANCHI_HABA_METER ?? 0;
                                }

                                if (dojReadDokojiFusezuData.KeisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 1)
                                {
                                    WK_Haunch_Len_L = decimal.Parse(string.IsNullOrEmpty(tmpHariListIndex.HANCHI_LEN_SHIKI) ? "0" : tmpHariListIndex.HANCHI_LEN_SHIKI) / 1000.0m;
                                }
                                else if (dojReadDokojiFusezuData.KeisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 2)
                                {
                                    WK_Haunch_Len_L = lGDow1;
                                }
                                WK_typeL = WK_Kigo;
                                WK_Haunch_Saya_L = WK_SayaVal;
                            }
                            break;
                        // Case B appends nothing when there is no beam index entry. Otherwise it
                        // adds half the haunch depth over the beam width. B never sets WK_typeL or
                        // the left haunch values, so it gets no haunch row and no term in the GL
                        // deduction row.
                        case "B":
                            if (tmpHariListIndex == null)
                            {
                                WK_Kigo = "";
                                WK_SayaVal = 0;
                                WK_HabaVal = 0;
                                WK_LenVal = 0;
                                break;
                            }
                            WK_Kigo = "+";
                            WK_SayaVal = (tmpHariListIndex.HANCHI_SEI_METER ?? 0) / 2;
                            WK_HabaVal = WK_bwg;
                            // The length is HANCHI_LEN_SHIKI/1000 when that is non-zero. A blank
                            // or zero value falls back to a quarter of the clear length, so 5.50
                            // gives 1.375.
                            if (decimal.Parse(string.IsNullOrEmpty(tmpHariListIndex.HANCHI_LEN_SHIKI) ? "0" : tmpHariListIndex.HANCHI_LEN_SHIKI) == 0)
                            {
                                WK_LenVal = tmplgd / 4.0m;
                            }
                            else
                            {
                                WK_LenVal = decimal.Parse(string.IsNullOrEmpty(tmpHariListIndex.HANCHI_LEN_SHIKI) ? "0" : tmpHariListIndex.HANCHI_LEN_SHIKI) / 1000.0m;
                            }
                            break;

                        // Case C appends nothing when there is no beam index entry. Otherwise it
                        // adds the full depth lGDow. The width comes from bg's first CHaunch
                        // cHaunchHsz[0]/1000 when that is non-empty, else from HANCHI_HABA_METER;
                        // it is then halved or doubled by the same KEIJO/KATA rule.
                        case "C":
                            if (tmpHariListIndex == null)
                            {
                                WK_Kigo = "";
                                WK_SayaVal = 0;
                                WK_HabaVal = 0;
                                WK_LenVal = 0;
                                break;
                            }
                            WK_Kigo = "+";
                            WK_SayaVal = lGDow;
                            if (bg != null)
                            {
                                if (string.IsNullOrEmpty(bg.CHaunch[0].cHaunchHsz[0]))
                                {
                                    WK_HabaVal = tmpHariListIndex.HANCHI_HABA_METER ?? 0;
                                }
                                else
                                {
                                    WK_HabaVal = decimal.Parse(string.IsNullOrEmpty(bg.CHaunch[0].cHaunchHsz[0]) ? "0" : bg.CHaunch[0].cHaunchHsz[0]) / 1000.0m;
                                }
                            }

                            if (tmpHariListIndex.HANCHI_KEIJO_KBN == " " && tmpHariListIndex.HANCHI_KATA_KBN == "1")
                            {
                                WK_HabaVal = WK_HabaVal / 2;
                            }
                            else if (tmpHariListIndex.HANCHI_KEIJO_KBN == "1" && tmpHariListIndex.HANCHI_KATA_KBN == " ")
                            {
                                WK_HabaVal = WK_HabaVal * 2;
                            }

                            if (bg != null)
                            {
                                // Haunch type 0 takes a quarter and type 1 a sixth of nSpan less
                                // both nSpanOff values, scaled; other types read cHaunchHsz[1].
                                // Example: nSpan 6000 with offsets 300 and 300 gives 5.4, so 1.35
                                // for type 0 and 0.9 for type 1. A zero result falls back to
                                // tmplgd/4.
                                if (bg.CHaunch[0].nHaunchHtyp == 0 || bg.CHaunch[0].nHaunchHtyp == 1)
                                {
                                    WK_LenVal = (decimal)(bg.nSpan - bg.nSpanOff[0] - bg.nSpanOff[1]) / 1000.0m;
                                    if (bg.CHaunch[0].nHaunchHtyp == 0)
                                    {
                                        WK_LenVal = WK_LenVal / 4.0m;
                                    }
                                    else
                                    {
                                        WK_LenVal = WK_LenVal / 6.0m;
                                    }
                                }
                                else
                                {
                                    WK_LenVal = decimal.Parse(string.IsNullOrEmpty(bg.CHaunch[0].cHaunchHsz[1]) ? "0" : bg.CHaunch[0].cHaunchHsz[1]) / 1000.0m;
                                }
                            }

                            if (WK_LenVal == 0)
                            {
                                WK_LenVal = tmplgd / 4.0m;
                            }
                            // C stores the rounded width and length as the left haunch values but
                            // does not set WK_typeL. No haunch row is written, yet the values
                            // survive the clearing step below and appear as a term in the GL
                            // deduction row.
                            WK_Haunch_Haba_L = Math.Round(WK_HabaVal, 2, MidpointRounding.AwayFromZero);
                            WK_Haunch_Len_L = Math.Round(WK_LenVal, 2, MidpointRounding.AwayFromZero);
                            break;
                        default:
                            break;
                    }

                    // The left term "sign depth*width*length" is appended only when a sign was
                    // set. D with zero net depth, B or C without a beam index entry, F, and any
                    // other type add nothing.
                    strVal1 = WK_SayaVal.ToString(stFORMAT_KEISAN_RESULT);
                    strVal2 = WK_HabaVal.ToString(stFORMAT_KEISAN_RESULT);
                    strVal3 = WK_LenVal.ToString(stFORMAT_KEISAN_RESULT);
                    if (!string.IsNullOrEmpty(WK_Kigo))
                    {
                        outputStr2 = outputStr2 + WK_Kigo + strVal1 + "*" + strVal2 + "*" + strVal3;
                    }

                    // Reset so the right-end switch starts clean. Without it, a right type that
                    // sets nothing, such as F, would append the left term a second time.
                    WK_SayaVal = 0;
                    WK_HabaVal = 0;
                    WK_LenVal = 0;
                    strVal1 = "";
                    strVal2 = "";
                    strVal3 = "";
                    WK_Kigo = "";

                    // The right end mirrors the left switch, using lGDow7 to lGDow10, the *_R
                    // haunch fields and, for C, the second CHaunch entry of bg.
                    switch (typeR)
                    {
                        case "D":
                            if (lGDow9 >= lGDow8)
                            {
                                if (lGDow9 >= lGDow + lGDow8)
                                {
                                    WK_Kigo = "-";
                                    WK_SayaVal = lGDow;
                                }
                                else if (lGDow + lGDow8 < lGDow9 + lGDow10)
                                {
                                    WK_Kigo = "-";
                                    // As on the left, this branch implies lGDow10 > 0.
                                    WK_SayaVal = lGDow - (lGDow + lGDow8 - lGDow9) * (lGDow + lGDow8 - lGDow9) / (2 * lGDow10);
                                }

                                if (lGDow9 + lGDow10 <= lGDow + lGDow8)
                                {
                                    WK_Kigo = "-";
                                    WK_SayaVal = lGDow9 - lGDow8 + lGDow10 / 2;
                                }
                            }
                            else
                            {
                                WK_SayaVal = lGDow8 - lGDow9 - lGDow10 / 2;
                                if (WK_SayaVal > 0)
                                {
                                    WK_Kigo = "+";
                                }
                                else if (WK_SayaVal < 0)
                                {
                                    WK_Kigo = "-";
                                    WK_SayaVal = Math.Abs(WK_SayaVal);
                                }
                                else
                                {
                                    WK_SayaVal = 0;
                                    WK_Kigo = null;
                                }
                            }

                            // The right D and E terms use the beam width and lGDow7 as the length,
                            // just as the left used lGDow1.
                            WK_HabaVal = WK_bwg;
                            WK_LenVal = lGDow7;

                            if (tmpHariListIndex != null && (tmpHariListIndex.HANCHI_HABA_METER ?? 0) > 0)
                            {
                                if (tmpHariListIndex.HANCHI_KEIJO_KBN == " " && tmpHariListIndex.HANCHI_KATA_KBN == "1")
                                {
                                    WK_Haunch_Haba_R = (tmpHariListIndex.HANCHI_HABA_METER ?? 0) / 2;
                                }
                                else if (tmpHariListIndex.HANCHI_KEIJO_KBN == "1" && tmpHariListIndex.HANCHI_KATA_KBN == " ")
                                {
                                    WK_Haunch_Haba_R = (tmpHariListIndex.HANCHI_HABA_METER ?? 0) * 2;
                                }
                                else
                                {
                                    WK_Haunch_Haba_R = tmpHariListIndex.HANCHI_HABA_METER ?? 0;
                                }

                                if (dojReadDokojiFusezuData.KeisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 1)
                                {
                                    WK_Haunch_Len_R = decimal.Parse(string.IsNullOrEmpty(tmpHariListIndex.HANCHI_LEN_SHIKI) ? "0" : tmpHariListIndex.HANCHI_LEN_SHIKI) / 1000.0m;
                                }
                                else if (dojReadDokojiFusezuData.KeisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 2)
                                {
                                    WK_Haunch_Len_R = lGDow7;
                                }
                                // Setting WK_typeR enables the right haunch row; the depth stored
                                // beside it is the one printed in that row's signed term.
                                WK_typeR = WK_Kigo;
                                WK_Haunch_Saya_R = WK_SayaVal;
                            }
                            break;

                        case "E":
                            if (lGDow9 >= lGDow8)
                            {
                                if (lGDow9 >= lGDow + lGDow8)
                                {
                                    WK_SayaVal = lGDow;
                                }
                                else
                                {
                                    WK_SayaVal = lGDow10;
                                }
                                WK_Kigo = "-";
                            }
                            else
                            {
                                WK_SayaVal = lGDow8 - lGDow9;
                                WK_Kigo = "+";
                            }

                            WK_HabaVal = WK_bwg;
                            WK_LenVal = lGDow7;

                            if (tmpHariListIndex != null && (tmpHariListIndex.HANCHI_HABA_METER ?? 0) > 0)
                            {
                                if (tmpHariListIndex.HANCHI_KEIJO_KBN == " " && tmpHariListIndex.HANCHI_KATA_KBN == "1")
                                {
                                    WK_Haunch_Haba_R = (tmpHariListIndex.HANCHI_HABA_METER ?? 0) / 2;
                                }
                                else if (tmpHariListIndex.HANCHI_KEIJO_KBN == "1" && tmpHariListIndex.HANCHI_KATA_KBN == " ")
                                {
                                    WK_Haunch_Haba_R = (tmpHariListIndex.HANCHI_HABA_METER ?? 0) * 2;
                                }
                                else
                                {
                                    WK_Haunch_Haba_R = tmpHariListIndex.HANCHI_HABA_METER ?? 0;
                                }

                                if (dojReadDokojiFusezuData.KeisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 1)
                                {
                                    WK_Haunch_Len_R = decimal.Parse(string.IsNullOrEmpty(tmpHariListIndex.HANCHI_LEN_SHIKI) ? "0" : tmpHariListIndex.HANCHI_LEN_SHIKI) / 1000.0m;
                                }
                                else if (dojReadDokojiFusezuData.KeisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 2)
                                {
                                    WK_Haunch_Len_R = lGDow7;
                                }
                                WK_typeR = WK_Kigo;
                                WK_Haunch_Saya_R = WK_SayaVal;
                            }

                            break;

                        case "B":
                            if (tmpHariListIndex == null)
                            {
                                WK_Kigo = "";
                                WK_SayaVal = 0;
                                WK_HabaVal = 0;
                                WK_LenVal = 0;
                                break;
                            }

                            WK_Kigo = "+";
                            WK_SayaVal = (tmpHariListIndex.HANCHI_SEI_METER ?? 0) / 2;
                            WK_HabaVal = WK_bwg;
                            if (decimal.Parse(string.IsNullOrEmpty(tmpHariListIndex.HANCHI_LEN_SHIKI) ? "0" : tmpHariListIndex.HANCHI_LEN_SHIKI) == 0)
                            {
                                WK_LenVal = tmplgd / 4.0m;
                            }
                            else
                            {
                                WK_LenVal = decimal.Parse(string.IsNullOrEmpty(tmpHariListIndex.HANCHI_LEN_SHIKI) ? "0" : tmpHariListIndex.HANCHI_LEN_SHIKI) / 1000.0m;
                            }

                            break;

                        case "C":
                            if (tmpHariListIndex == null)
                            {
                                WK_Kigo = "";
                                WK_SayaVal = 0;
                                WK_HabaVal = 0;
                                WK_LenVal = 0;
                                break;
                            }
                            WK_Kigo = "+";
                            WK_SayaVal = lGDow;
                            if (bg != null)
                            {
                                // The right C width reads cHaunchHsz[0] of CHaunch[1], falling
                                // back to HANCHI_HABA_METER when that is empty.
                                if (string.IsNullOrEmpty(bg.CHaunch[1].cHaunchHsz[0]))
                                {
                                    WK_HabaVal = tmpHariListIndex.HANCHI_HABA_METER ?? 0;
                                }
                                else
                                {
                                    WK_HabaVal = decimal.Parse(string.IsNullOrEmpty(bg.CHaunch[1].cHaunchHsz[0]) ? "0" : bg.CHaunch[1].cHaunchHsz[0]) / 1000.0m;
                                }
                            }

                            if (tmpHariListIndex.HANCHI_KEIJO_KBN == " " && tmpHariListIndex.HANCHI_KATA_KBN == "1")
                            {
                                WK_HabaVal = WK_HabaVal / 2;
                            }
                            else if (tmpHariListIndex.HANCHI_KEIJO_KBN == "1" && tmpHariListIndex.HANCHI_KATA_KBN == " ")
                            {
                                WK_HabaVal = WK_HabaVal * 2;
                            }

                            if (bg != null)
                            {
                                // The right C length applies the same 1/4, 1/6 or cHaunchHsz[1]
                                // rule to CHaunch[1], with the same tmplgd/4 fallback for zero.
                                if (bg.CHaunch[1].nHaunchHtyp == 0 || bg.CHaunch[1].nHaunchHtyp == 1)
                                {
                                    WK_LenVal = (decimal)(bg.nSpan - bg.nSpanOff[0] - bg.nSpanOff[1]) / 1000.0m;
                                    if (bg.CHaunch[1].nHaunchHtyp == 0)
                                    {
                                        WK_LenVal = WK_LenVal / 4.0m;
                                    }
                                    else
                                    {
                                        WK_LenVal = WK_LenVal / 6.0m;
                                    }
                                }
                                else
                                {
                                    WK_LenVal = decimal.Parse(string.IsNullOrEmpty(bg.CHaunch[1].cHaunchHsz[1]) ? "0" : bg.CHaunch[1].cHaunchHsz[1]) / 1000.0m;
                                }
                            }

                            if (WK_LenVal == 0)
                            {
                                WK_LenVal = tmplgd / 4.0m;
                            }
                            WK_Haunch_Haba_R = Math.Round(WK_HabaVal, 2, MidpointRounding.AwayFromZero);
                            WK_Haunch_Len_R = Math.Round(WK_LenVal, 2, MidpointRounding.AwayFromZero);
                            break;
                        default:
                            break;
                    }

                    strVal1 = WK_SayaVal.ToString(stFORMAT_KEISAN_RESULT);
                    strVal2 = WK_HabaVal.ToString(stFORMAT_KEISAN_RESULT);
                    strVal3 = WK_LenVal.ToString(stFORMAT_KEISAN_RESULT);
                    if (!string.IsNullOrEmpty(WK_Kigo))
                    {
                        outputStr2 = outputStr2 + WK_Kigo + strVal1 + "*" + strVal2 + "*" + strVal3;
                    }

                    // The beam's main row carries the label in NM and the combined formula in
                    // CALC_SHIKI.
                    UdtDokojiHiroi bui = new UdtDokojiHiroi()
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = listDataGL.Count(),
                        NM = outputStr1,
                        CALC_SHIKI = outputStr2,
                        TOTAL_SHIJI_S = null,
                        TOTAL_SHIJI_E = null,
                        MEMORY_KIGO = null,
                        ZOKUSEI = outputStr3,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = null,
                        BUI_CD = null,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false,
                    };
                    // Every row of a beam follows this one in a fixed order: main, left haunch,
                    // right haunch, cPlusThick[2], below-GL, cPlusThick[0], cPlusThick[1], GL
                    // deduction.
                    listDataGL.Add(bui);
                }

                //左ハンチ 出力
                if (!string.IsNullOrEmpty(WK_typeL) && WK_Length != 0)
                {
                    // Reached only for D or E ends that have a beam index entry, a positive haunch
                    // width and a non-empty sign, on a beam that passed the gate. The row starts
                    // with lGDow*width*length, formatted with stFORMAT_KEISAN.
                    strVal1 = WK_Haunch_Haba_L.ToString(stFORMAT_KEISAN);
                    strVal2 = WK_Haunch_Len_L.ToString(stFORMAT_KEISAN);
                    strVal3 = WK_Haunch_Saya_L.ToString(stFORMAT_KEISAN);

                    outputStr2 = lGDow.ToString(stFORMAT_KEISAN) + "*" + strVal1 + "*" + strVal2;

                    // For calc type 1, when the haunch length exceeds lGDow1, the printed length
                    // is cut to lGDow1. For KEIJO "1" only the length changes. Otherwise the width
                    // is recomputed as HABA/LEN × (LEN − lGDow1) + HABA and halved for KATA "1".
                    // Example: HABA 0.3, LEN_SHIKI 1000 and lGDow1 0.4 give 0.3 × 0.6 + 0.3 =
                    // 0.48, or 0.24 for KATA "1".
                    if (dojReadDokojiFusezuData.KeisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 1)
                    {
                        if (WK_Haunch_Len_L > lGDow1 && tmpHariListIndex != null)
                        {
                            if (tmpHariListIndex.HANCHI_KEIJO_KBN == "1")
                            {
                                strVal2 = lGDow1.ToString(stFORMAT_KEISAN_RESULT);
                            }
                            else
                            {
                                // The recomputed WK_Haunch_Haba_L replaces the earlier width, so
                                // it is also the width the GL deduction row uses later.
                                WK_Haunch_Haba_L = (tmpHariListIndex.HANCHI_HABA_METER ?? 0) / (decimal.Parse(string.IsNullOrEmpty(tmpHariListIndex.HANCHI_LEN_SHIKI) ? "0" : tmpHariListIndex.HANCHI_LEN_SHIKI) / 1000.0m) * (decimal.Parse(string.IsNullOrEmpty(tmpHariListIndex.HANCHI_LEN_SHIKI) ? "0" : tmpHariListIndex.HANCHI_LEN_SHIKI) / 1000.0m - lGDow1) + (tmpHariListIndex.HANCHI_HABA_METER ?? 0);
                                if (tmpHariListIndex.HANCHI_KATA_KBN == "1")
                                {
                                    WK_Haunch_Haba_L = WK_Haunch_Haba_L / 2;
                                }

                                strVal1 = WK_Haunch_Haba_L.ToString(stFORMAT_KEISAN_RESULT);
                                strVal2 = lGDow1.ToString(stFORMAT_KEISAN_RESULT);
                            }
                        }

                        // The signed term reuses the sign and depth saved by the end switch. For
                        // calc types other than 1 and 2 nothing is appended, and the row holds
                        // only its first term.
                        outputStr2 = outputStr2 + WK_typeL + strVal3 + "*" + strVal1 + "*" + strVal2;
                    }
                    else if (dojReadDokojiFusezuData.KeisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 2)
                    {
                        outputStr2 = outputStr2 + WK_typeL + strVal3 + "*" + strVal1 + "*" + strVal2;
                    }

                    UdtDokojiHiroi udtDojL = new UdtDokojiHiroi()
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = listDataGL.Count(),
                        NM = null,
                        CALC_SHIKI = outputStr2,
                        TOTAL_SHIJI_S = null,
                        TOTAL_SHIJI_E = null,
                        MEMORY_KIGO = null,
                        ZOKUSEI = outputStr3,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = null,
                        BUI_CD = null,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false,
                    };
                    listDataGL.Add(udtDojL);
                }
                else if (typeL != "C")
                {
                    // When no left haunch row is written, the left haunch values are cleared so
                    // the GL deduction row omits them. This includes D ends whose sign came out
                    // null. C is exempt, so its rounded width and length still reach that row.
                    WK_Haunch_Haba_L = 0;
                    WK_Haunch_Len_L = 0;
                    WK_Haunch_Saya_L = 0;
                }

                //右ハンチ 出力
                if (!string.IsNullOrEmpty(WK_typeR) && WK_Length != 0)
                {
                    // Right haunch row, built by the same rules from the *_R values, lGDow7 and
                    // the same beam index entry.
                    strVal1 = WK_Haunch_Haba_R.ToString(stFORMAT_KEISAN);
                    strVal2 = WK_Haunch_Len_R.ToString(stFORMAT_KEISAN);
                    strVal3 = WK_Haunch_Saya_R.ToString(stFORMAT_KEISAN);

                    outputStr2 = lGDow.ToString(stFORMAT_KEISAN) + "*" + strVal1 + "*" + strVal2;

                    if (dojReadDokojiFusezuData.KeisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 1)
                    {
                        if (WK_Haunch_Len_R > lGDow7 && tmpHariListIndex != null)
                        {
                            if (tmpHariListIndex.HANCHI_KEIJO_KBN == "1")
                            {
                                strVal2 = lGDow7.ToString(stFORMAT_KEISAN_RESULT);
                            }
                            else
                            {
                                WK_Haunch_Haba_R = (tmpHariListIndex.HANCHI_HABA_METER ?? 0) / (decimal.Parse(string.IsNullOrEmpty(tmpHariListIndex.HANCHI_LEN_SHIKI) ? "0" : tmpHariListIndex.HANCHI_LEN_SHIKI) / 1000.0m) * (decimal.Parse(string.IsNullOrEmpty(tmpHariListIndex.HANCHI_LEN_SHIKI) ? "0" : tmpHariListIndex.HANCHI_LEN_SHIKI) / 1000.0m - lGDow7) + (tmpHariListIndex.HANCHI_HABA_METER ?? 0);
                                if (tmpHariListIndex.HANCHI_KATA_KBN == "1")
                                {
                                    WK_Haunch_Haba_R = WK_Haunch_Haba_R / 2;
                                }

                                strVal1 = WK_Haunch_Haba_R.ToString(stFORMAT_KEISAN_RESULT);
                                strVal2 = lGDow7.ToString(stFORMAT_KEISAN_RESULT);
                            }
                        }
                        outputStr2 = outputStr2 + WK_typeR + strVal3 + "*" + strVal1 + "*" + strVal2;
                    }
                    else if (dojReadDokojiFusezuData.KeisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 2)
                    {
                        outputStr2 = outputStr2 + WK_typeR + strVal3 + "*" + strVal1 + "*" + strVal2;
                    }

                    UdtDokojiHiroi udtDojR = new UdtDokojiHiroi()
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = listDataGL.Count(),
                        NM = null,
                        CALC_SHIKI = outputStr2,
                        TOTAL_SHIJI_S = null,
                        TOTAL_SHIJI_E = null,
                        MEMORY_KIGO = null,
                        ZOKUSEI = outputStr3,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = null,
                        BUI_CD = null,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false,
                    };
                    listDataGL.Add(udtDojR);
                }
                else if (typeR != "C")
                {
                    // Same clearing as on the left; a right C end keeps its values for the GL
                    // deduction row.
                    WK_Haunch_Haba_R = 0;
                    WK_Haunch_Len_R = 0;
                    WK_Haunch_Saya_R = 0;
                }

                // Extra row for cPlusThick[2]. The height is the whole added thickness when the
                // depth alone exceeds the GL offset; otherwise it is depth + thickness − offset.
                // Example: depth 1500, thickness 100 and offset 1550 give 0.05. The width here is
                // still the beam width.
                if (decimal.Parse(string.IsNullOrEmpty(item.cPlusThick[2]) ? "0" : item.cPlusThick[2]) > 0)
                {
                    if ((decimal)item.nBSize[1] + decimal.Parse(string.IsNullOrEmpty(item.cPlusThick[2]) ? "0" : item.cPlusThick[2]) > (decimal)(item.dGlBupLine - getValGLUmemodoshiMM(option)) && WK_Length != 0)
                    {
                        if (item.nBSize[1] > item.dGlBupLine - getValGLUmemodoshiMM(option))
                        {
                            WK_Height = decimal.Parse(string.IsNullOrEmpty(item.cPlusThick[2]) ? "0" : item.cPlusThick[2]) / 1000.0m;
                        }
                        else
                        {
                            WK_Height = ((decimal)item.nBSize[1] + decimal.Parse(string.IsNullOrEmpty(item.cPlusThick[2]) ? "0" : item.cPlusThick[2]) - (decimal)(item.dGlBupLine - getValGLUmemodoshiMM(option))) / 1000.0m;
                            if (WK_Height < 0)
                            {
                                WK_Height = 0;
                            }
                        }

                        // Length for an added-thickness row: the clear span less cPlusDist when
                        // that is positive, else cPlusLeng when positive, else the beam's clear
                        // length. Example: clear span 5500 with cPlusDist 1000 gives 4.50. The
                        // blocks for indexes 0 and 1 use the same rule.
                        if (decimal.Parse(string.IsNullOrEmpty(item.cPlusDist[2]) ? "0" : item.cPlusDist[2]) > 0)
                        {
                            WK_PlusLen = ((decimal)(item.dSpan - (item.dSlideL + item.dSlideR)) - decimal.Parse(string.IsNullOrEmpty(item.cPlusDist[2]) ? "0" : item.cPlusDist[2])) / 1000.0m;
                        }
                        else if (decimal.Parse(string.IsNullOrEmpty(item.cPlusLeng[2]) ? "0" : item.cPlusLeng[2]) > 0)
                        {
                            WK_PlusLen = decimal.Parse(string.IsNullOrEmpty(item.cPlusLeng[2]) ? "0" : item.cPlusLeng[2]) / 1000.0m;
                        }
                        else
                        {
                            WK_PlusLen = WK_Length;
                        }

                        // Like the other follow-on rows, this is formatted with stFORMAT_KEISAN,
                        // while the main row's own terms use stFORMAT_KEISAN_RESULT.
                        outputStr2 = WK_Height.ToString(stFORMAT_KEISAN) + "*" + WK_Haba.ToString(stFORMAT_KEISAN) + "*" + WK_PlusLen.ToString(stFORMAT_KEISAN);

                        UdtDokojiHiroi udtDojPlus2 = new UdtDokojiHiroi()
                        {
                            DOKOJI_KEY = null,
                            HYOJI_JUN = listDataGL.Count(),
                            NM = null,
                            CALC_SHIKI = outputStr2,
                            TOTAL_SHIJI_S = null,
                            TOTAL_SHIJI_E = null,
                            MEMORY_KIGO = null,
                            ZOKUSEI = outputStr3,
                            CALC_KEKA = null,
                            ROW_TOTAL = null,
                            TANI_NM = null,
                            BUI_CD = null,
                            KAMOKU_CD = null,
                            KAIPAGE_FLG = null,
                            SHITA_KEISEN_FLG = false,
                        };
                        listDataGL.Add(udtDojPlus2);
                    }
                }

                // A negative GL offset gives a row with its magnitude as height over the beam
                // width and clear length; an offset of −200 gives 0.20. This row and the GL
                // deduction row need opposite signs of the offset, so at most one of them is
                // written, and neither when the offset is exactly 0.
                if (item.dGlBupLine - getValGLUmemodoshiMM(option) < 0 && WK_Length != 0)
                {
                    WK_Height = (decimal)Math.Abs(item.dGlBupLine - getValGLUmemodoshiMM(option)) / 1000.0m;

                    outputStr2 = WK_Height.ToString(stFORMAT_KEISAN) + "*" + WK_Haba.ToString(stFORMAT_KEISAN) + "*" + WK_Length.ToString(stFORMAT_KEISAN);

                    UdtDokojiHiroi udtDojBup = new UdtDokojiHiroi()
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = listDataGL.Count(),
                        NM = null,
                        CALC_SHIKI = outputStr2,
                        TOTAL_SHIJI_S = null,
                        TOTAL_SHIJI_E = null,
                        MEMORY_KIGO = null,
                        ZOKUSEI = outputStr3,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = null,
                        BUI_CD = null,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false,
                    };
                    listDataGL.Add(udtDojBup);
                }

                // Row for cPlusThick[0]. The height is depth minus the GL offset plus
                // cPlusThick[2], clamped at 0, or depth plus cPlusThick[2] plus the offset's
                // magnitude when the offset is negative. Example: depth 1500, offset 300 and
                // cPlusThick[2] 100 give 1.30; an offset of −200 gives 1.80.
                if (decimal.Parse(string.IsNullOrEmpty(item.cPlusThick[0]) ? "0" : item.cPlusThick[0]) > 0 && WK_Length != 0)
                {
                    if (item.dGlBupLine - getValGLUmemodoshiMM(option) >= 0)
                    {
                        WK_Height = ((decimal)(item.nBSize[1] - (item.dGlBupLine - getValGLUmemodoshiMM(option))) + decimal.Parse(string.IsNullOrEmpty(item.cPlusThick[2]) ? "0" : item.cPlusThick[2])) / 1000.0m;
                        if (WK_Height < 0)
                        {
                            WK_Height = 0;
                        }
                    }
                    else
                    {
                        WK_Height = ((decimal)item.nBSize[1] + decimal.Parse(string.IsNullOrEmpty(item.cPlusThick[2]) ? "0" : item.cPlusThick[2]) + (decimal)Math.Abs(item.dGlBupLine - getValGLUmemodoshiMM(option))) / 1000.0m;
                    }

                    // From here WK_Haba holds the added thickness rather than the beam width,
                    // until the GL deduction block resets it.
                    WK_Haba = decimal.Parse(string.IsNullOrEmpty(item.cPlusThick[0]) ? "0" : item.cPlusThick[0]) / 1000.0m;

                    if (decimal.Parse(string.IsNullOrEmpty(item.cPlusDist[0]) ? "0" : item.cPlusDist[0]) > 0)
                    {
                        WK_PlusLen = ((decimal)(item.dSpan - (item.dSlideL + item.dSlideR)) - decimal.Parse(string.IsNullOrEmpty(item.cPlusDist[0]) ? "0" : item.cPlusDist[0])) / 1000.0m;
                    }
                    else if (decimal.Parse(string.IsNullOrEmpty(item.cPlusLeng[0]) ? "0" : item.cPlusLeng[0]) > 0)
                    {
                        WK_PlusLen = decimal.Parse(string.IsNullOrEmpty(item.cPlusLeng[0]) ? "0" : item.cPlusLeng[0]) / 1000.0m;
                    }
                    else
                    {
                        WK_PlusLen = WK_Length;
                    }

                    outputStr2 = WK_Height.ToString(stFORMAT_KEISAN) + "*" + WK_Haba.ToString(stFORMAT_KEISAN) + "*" + WK_PlusLen.ToString(stFORMAT_KEISAN);

                    UdtDokojiHiroi udtDojPlus0 = new UdtDokojiHiroi()
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = listDataGL.Count(),
                        NM = null,
                        CALC_SHIKI = outputStr2,
                        TOTAL_SHIJI_S = null,
                        TOTAL_SHIJI_E = null,
                        MEMORY_KIGO = null,
                        ZOKUSEI = outputStr3,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = null,
                        BUI_CD = null,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false,
                    };
                    listDataGL.Add(udtDojPlus0);
                }

                // Same as index 0 but using cPlusThick[1], cPlusDist[1] and cPlusLeng[1]; the
                // height still includes cPlusThick[2].
                if (decimal.Parse(string.IsNullOrEmpty(item.cPlusThick[1]) ? "0" : item.cPlusThick[1]) > 0 && WK_Length != 0)
                {
                    if (item.dGlBupLine - getValGLUmemodoshiMM(option) >= 0)
                    {
                        WK_Height = ((decimal)(item.nBSize[1] - (item.dGlBupLine - getValGLUmemodoshiMM(option))) + decimal.Parse(string.IsNullOrEmpty(item.cPlusThick[2]) ? "0" : item.cPlusThick[2])) / 1000.0m;
                        if (WK_Height < 0)
                        {
                            WK_Height = 0;
                        }
                    }
                    else
                    {
                        WK_Height = ((decimal)item.nBSize[1] + decimal.Parse(string.IsNullOrEmpty(item.cPlusThick[2]) ? "0" : item.cPlusThick[2]) + (decimal)Math.Abs(item.dGlBupLine - getValGLUmemodoshiMM(option))) / 1000.0m;
                    }

                    WK_Haba = decimal.Parse(string.IsNullOrEmpty(item.cPlusThick[1]) ? "0" : item.cPlusThick[1]) / 1000.0m;

                    if (decimal.Parse(string.IsNullOrEmpty(item.cPlusDist[1]) ? "0" : item.cPlusDist[1]) > 0)
                    {
                        WK_PlusLen = ((decimal)(item.dSpan - (item.dSlideL + item.dSlideR)) - decimal.Parse(string.IsNullOrEmpty(item.cPlusDist[1]) ? "0" : item.cPlusDist[1])) / 1000.0m;
                    }
                    else if (decimal.Parse(string.IsNullOrEmpty(item.cPlusLeng[1]) ? "0" : item.cPlusLeng[1]) > 0)
                    {
                        WK_PlusLen = decimal.Parse(string.IsNullOrEmpty(item.cPlusLeng[1]) ? "0" : item.cPlusLeng[1]) / 1000.0m;
                    }
                    else
                    {
                        WK_PlusLen = WK_Length;
                    }

                    outputStr2 = WK_Height.ToString(stFORMAT_KEISAN) + "*" + WK_Haba.ToString(stFORMAT_KEISAN) + "*" + WK_PlusLen.ToString(stFORMAT_KEISAN);

                    UdtDokojiHiroi udtDojPlus1 = new UdtDokojiHiroi()
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = listDataGL.Count(),
                        NM = null,
                        CALC_SHIKI = outputStr2,
                        TOTAL_SHIJI_S = null,
                        TOTAL_SHIJI_E = null,
                        MEMORY_KIGO = null,
                        ZOKUSEI = outputStr3,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = null,
                        BUI_CD = null,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false,
                    };
                    listDataGL.Add(udtDojPlus1);
                }

                // A positive GL offset gives a deduction row "-height*width*length" with the
                // offset as the height. WK_Haba is reset to the beam width because the
                // added-thickness blocks may have overwritten it. Example: offset 300, width 400
                // and clear length 5.50 give −0.3×0.4×5.5 before any haunch terms.
                if (item.dGlBupLine - getValGLUmemodoshiMM(option) > 0 && WK_Length != 0)
                {
                    WK_Height = (decimal)(item.dGlBupLine - getValGLUmemodoshiMM(option)) / 1000.0m;
                    WK_Haba = (decimal)item.nBSize[0] / 1000.0m;

                    outputStr2 = "-" + WK_Height.ToString(stFORMAT_KEISAN) + "*" + WK_Haba.ToString(stFORMAT_KEISAN) + "*" + WK_Length.ToString(stFORMAT_KEISAN);

                    // Each end adds a further deduction over its haunch width and length when
                    // either is non-zero. Those values come from D or E ends that wrote a haunch
                    // row, or from C ends.
                    if (WK_Haunch_Haba_L != 0 || WK_Haunch_Len_L != 0)
                    {
                        outputStr2 = outputStr2 + "-" + WK_Height.ToString(stFORMAT_KEISAN) + "*" + WK_Haunch_Haba_L.ToString(stFORMAT_KEISAN) + "*" + WK_Haunch_Len_L.ToString(stFORMAT_KEISAN);
                    }

                    if (WK_Haunch_Haba_R != 0 || WK_Haunch_Len_R != 0)
                    {
                        outputStr2 = outputStr2 + "-" + WK_Height.ToString(stFORMAT_KEISAN) + "*" + WK_Haunch_Haba_R.ToString(stFORMAT_KEISAN) + "*" + WK_Haunch_Len_R.ToString(stFORMAT_KEISAN);
                    }

                    UdtDokojiHiroi udtDojGl = new UdtDokojiHiroi()
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = listDataGL.Count(),
                        NM = null,
                        CALC_SHIKI = outputStr2,
                        TOTAL_SHIJI_S = null,
                        TOTAL_SHIJI_E = null,
                        MEMORY_KIGO = null,
                        ZOKUSEI = outputStr3,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = null,
                        BUI_CD = null,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false,
                    };
                    listDataGL.Add(udtDojGl);
                }
            }

            // The list replaces any earlier entry under the same key in dicDokojiHiroi_TMP, even
            // when it is empty because no beam qualified.
            if (HariBui == DOKOJI_BUI.FG)
            {
                this.dicDokojiHiroi_TMP[RCjigyo.GLコン基礎大梁_出力] = listDataGL;
            }
            else
            {
                this.dicDokojiHiroi_TMP[RCjigyo.GLコン基礎小梁_出力] = listDataGL;
            }
            // The count includes the heading row, so any call with a qualifying beam returns at
            // least 2.
            return listDataGL.Count();
        }
    }
}
