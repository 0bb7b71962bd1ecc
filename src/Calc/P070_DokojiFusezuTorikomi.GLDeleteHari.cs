/*
 * Builds takeoff rows (UdtDokojiHiroi) for the beams listed in listXMLHariDelete, one beam kind
 * (FG or FB) per call, and stores the list in dicDokojiHiroi_TMP under the matching 削除 key. Each
 * listed beam is matched by lID to a CBm in listXMLNormalHariOutput[kutaiId], then to a
 * HariListIndex record by BUI_CD, floor sequence and mark; a beam missing either match, or of the
 * other kind, yields nothing. For each beam a level offset HQT is derived from its cSL levels and
 * listXMLDKEnv.dGlStdLine, and rows are appended in a fixed order: an optional header, a labelled
 * main row, one row per end from the ST/ET values, a 水平ハンチ row, a row for a negative HQT, two ハンチ
 * rows and a 偏心 row. Each CALC_SHIKI is text made of factors joined by '*' and sign characters,
 * with raw sizes divided by 1000 to match the _METER fields.
 */
using K_RC_CAD_CLIENT_LIB.CCalculation;
using SYMETEC_SERVER_LIB;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB;
using K_RC_COMMON_LIB.Constant;
using static K_RC_COMMON_LIB.Constant.RcDBValueConstant;
using K_RC_SERVER.Base;
using System;
using System.Collections.Generic;
using System.Linq;


namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 基礎伏図取込
    /// </summary>
    public partial class P070_DokojiFusezuTorikomi : KRcServiceBase
    {
        /// <summary>
        /// 基礎大梁削除_梁
        /// </summary>
        /// <param name="HariBui"></param>
        /// <returns></returns>
        private int inputGL_DeleteHari(DOKOJI_BUI HariBui)
        {
            // Set once the section header row has been added, so a call adds at most one header.
            // It stays false while dicDokojiHiroi_TMP already holds rows under the matching 出力
            // key, so the check then repeats for every qualifying beam without ever adding a
            // header.
            bool InputFlag = false;
            // Rows in display order. HYOJI_JUN is taken from this list's count just before each
            // Add, so the order numbers run 0, 1, 2 and so on across header, main and extra rows.
            // At the end the whole list is stored in dicDokojiHiroi_TMP and its count is returned.
            List<UdtDokojiHiroi> dokojiHiroi = new List<UdtDokojiHiroi>();
            // Label of the current beam's main row. It is declared outside the loop, but it is
            // rebuilt for each beam before the main row uses it.
            string WK_HEADé = null;
            // Nothing in this method assigns WK_STRUCT, so every row built here gets ZOKUSEI =
            // null.
            string WK_STRUCT = null;
            // Formula text of the row being built. Each row reassigns it from scratch before
            // appending terms, so text from one row or beam does not leak into the next.
            string WK_ZOKUSEI = null;
            // Only read when asking getValGLUmemodoshiMM for the depth that is subtracted from HQT
            // below.
            UdtDokojiOption dokojiOption = dojReadDokojiFusezuData.DokojiOption;


            // parameter must equal a beam's cSpType for the beam to be processed. Because of that,
            // it is also the text that Enum.Parse turns into the BUI_CD used for the HariListIndex
            // lookup.
            string parameter;
            string parameter_G_B;

            // FG selects "FG" / "G"; any other DOKOJI_BUI value falls to "FB" / "B". The output
            // keys at the end follow the same split.
            if (HariBui == DOKOJI_BUI.FG)
            {
                parameter = "FG";
                parameter_G_B = "G";

            }
            else
            {
                parameter = "FB";
                parameter_G_B = "B";

            }


            // 基礎符合 梁
            foreach (CDelBeam wkハリ in listXMLHariDelete)
            {
                // These working values are declared inside the loop, so each beam starts from 0 or
                // "". When the main-row condition below fails they keep those defaults, so the
                // later rows see wkSLEN, wkV1, wkKEI and wkSW as 0, and wkZu, wkVb as empty.
                decimal wkSLEN = 0;
                decimal wkSW = 0;
                string wkSTERM_SPI1 = "";
                string wkSTERM_SPI2 = "";
                decimal wkSEX1 = 0;
                decimal wkEA__ = 0;
                decimal wkEB__ = 0;
                decimal wkGX = 0;
                decimal wkEXLEN1 = 0;
                decimal wkST = 0;
                decimal wkST1 = 0;
                decimal wkV1 = 0;
                decimal wkGX1 = 0;
                decimal wkGB__ = 0;
                decimal wkGA__ = 0;
                decimal wkEP__ = 0;
                decimal wkGL = 0;
                decimal wkmm = 0;
                decimal wkKEI = 0;
                decimal wkHaba = 0;
                string wkZk = "";
                string wkZu = "";
                string wkVb = "";
                decimal wkV = 0;
                decimal wkGP__ = 0;
                decimal wkET = 0;
                decimal wkET1 = 0;
                decimal wkEV = 0;
                string wkStr1 = "";
                string wkStr2 = "";
                string wkStr3 = "";

                // First CBm of the current kutaiId whose lID equals the listed beam's lID.
                // FirstOrDefault gives null when there is none, and the next check skips such a
                // beam.
                CBm WK_tmp_NormalCSV_Hari = listXMLNormalHariOutput[kutaiId].Where(y => y.lID == wkハリ.lID).FirstOrDefault();

                if (WK_tmp_NormalCSV_Hari != null)
                {
                    // Beams of the other kind are skipped here, so an FG call never emits FB rows
                    // and the reverse.
                    if (WK_tmp_NormalCSV_Hari.cSpType == parameter)
                    {
                        // The floor sequence and the BUI_CD code are the first two keys of the
                        // HariListIndex lookup. Enum.Parse throws when the type text is not a
                        // BUI_CD member name.
                        int WK_tmp_KaiSeq = this.getKaiSEQ(WK_tmp_NormalCSV_Hari.cHfloor);
                        // BUI_CD is parsed from the beam's own cSpType, which at this point equals
                        // parameter.
                        int WK_tmp_BuiCD = (int)Enum.Parse(typeof(BUI_CD), WK_tmp_NormalCSV_Hari.cSpType);
                        // The first index record with the same part code, floor sequence and mark
                        // (KIGO == cSpMark) supplies all depth, width and haunch sizes used below.
                        // With no record, the beam is skipped.
                        UdtHariListIndex YouRcHariListIndex = dojReadDokojiFusezuData.HariListIndex.Where(y => y.BUI_CD == WK_tmp_BuiCD
                                                                                                        && y.KAI_SEQ == WK_tmp_KaiSeq
                                                                                                        && y.KIGO == WK_tmp_NormalCSV_Hari.cSpMark).FirstOrDefault();


                        if (YouRcHariListIndex != null)
                        {
                            // G, B, G_B[1]
                            if (WK_tmp_NormalCSV_Hari.cSpType == parameter || WK_tmp_NormalCSV_Hari.cSpType == parameter_G_B)
                            {

                                // HQT is the mean of the two cSL values (an empty one counts as
                                // 0), minus dGlStdLine, divided by 1000. Example: cSL "-300" and
                                // "-500" with dGlStdLine 0 gives (-400 - 0)/1000 = -0.4. A
                                // non-numeric non-empty value makes double.Parse throw. The sign
                                // of HQT later chooses between the negative-HQT row and the 偏心
                                // row.
                                double HQT = ((double.Parse(String.IsNullOrEmpty(WK_tmp_NormalCSV_Hari.cSL[0]) ? "0" : WK_tmp_NormalCSV_Hari.cSL[0]) + double.Parse(String.IsNullOrEmpty(WK_tmp_NormalCSV_Hari.cSL[1]) ? "0" : WK_tmp_NormalCSV_Hari.cSL[1])) / 2 - listXMLDKEnv.dGlStdLine) / 1000;

                                // When getValGLUmemodoshiMM returns a non-zero depth, it is
                                // subtracted from HQT after dividing by 1000. Example: HQT 0.5 and
                                // 200 give 0.3.
                                int umemodori = getValGLUmemodoshiMM(dokojiOption);
                                if (umemodori != 0)
                                {
                                    HQT -= umemodori / 1000d;
                                    // If the reduced HQT is greater than the beam depth
                                    // (HARI_SEI_METER, null taken as 0), continue drops the whole
                                    // beam, including all extra rows. Example: HQT 0.3 with depth
                                    // 0.25 is skipped. When the depth returned is 0, this check
                                    // does not run at all.
                                    if ((decimal)HQT > (YouRcHariListIndex.HARI_SEI_METER ?? 0))
                                    {
                                        continue;
                                    }
                                }

                                // The main row and the per-end terms are built only when depth +
                                // cSL[0]/1000 - HQT > 0. Example: depth 1.0, cSL[0] "-300", HQT
                                // -0.4 gives 1.0 - 0.3 + 0.4 = 1.1, so the row is built. The extra
                                // rows after this block still run when it fails, but with the
                                // zeroed working values.
                                if ((YouRcHariListIndex.HARI_SEI_METER ?? 0) + decimal.Parse(String.IsNullOrEmpty(WK_tmp_NormalCSV_Hari.cSL[0]) ? "0" : WK_tmp_NormalCSV_Hari.cSL[0]) / 1000.0m - (decimal)HQT > 0)
                                {


                                    // ヘッダ
                                    // データがなければ、登録する
                                    if (!InputFlag)
                                    {
                                        // FG checks the 大梁 出力 key and adds a 基礎大梁 header; the
                                        // other kind checks the 小梁 出力 key and adds a 基礎小梁 header.
                                        if (HariBui == DOKOJI_BUI.FG)
                                        {
                                            if (!dicDokojiHiroi_TMP.ContainsKey(RCjigyo.GLコン基礎大梁_出力)
                                                || dicDokojiHiroi_TMP[RCjigyo.GLコン基礎大梁_出力].Count() == 0)
                                            {
                                                // The header row carries only NM, indented by two
                                                // spaces; it has no formula, attribute or flags.
                                                UdtDokojiHiroi wk = new UdtDokojiHiroi
                                                {
                                                    DOKOJI_KEY = null,
                                                    HYOJI_JUN = dokojiHiroi.Count(),
                                                    NM = "  " + "基礎大梁",
                                                    CALC_SHIKI = null,
                                                    TOTAL_SHIJI_S = null,
                                                    TOTAL_SHIJI_E = null,
                                                    MEMORY_KIGO = null,
                                                    ZOKUSEI = null,
                                                    CALC_KEKA = null,
                                                    ROW_TOTAL=null,
                                                    TANI_NM=null,
                                                    BUI_CD=null,
                                                    KAMOKU_CD=null,
                                                    KAIPAGE_FLG=null,
                                                    SHITA_KEISEN_FLG=false
                                                };
                                                dokojiHiroi.Add(wk);

                                                InputFlag = true;
                                            }
                                        }
                                        else
                                        {
                                            if (!dicDokojiHiroi_TMP.ContainsKey(RCjigyo.GLコン基礎小梁_出力)
                                                || dicDokojiHiroi_TMP[RCjigyo.GLコン基礎小梁_出力].Count() == 0)
                                            {
                                                // Same header shape as the FG case, under the 基礎小梁
                                                // name.
                                                UdtDokojiHiroi kh_bui = new UdtDokojiHiroi
                                                {
                                                    DOKOJI_KEY = null,
                                                    HYOJI_JUN = dokojiHiroi.Count(),
                                                    NM = "  " + "基礎小梁",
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
                                                    SHITA_KEISEN_FLG = false
                                                };
                                                dokojiHiroi.Add(kh_bui);

                                                InputFlag = true;
                                            }
                                        }


                                    }

                                    // ヘッダ 2
                                    string[] WK_str = { LeftB(WK_tmp_NormalCSV_Hari.cBsLine[0], 4), " ", LeftB(WK_tmp_NormalCSV_Hari.cBsLine[1], 4), "-", LeftB(WK_tmp_NormalCSV_Hari.cBsLine[2], 4) };
                                    string bui = string.Join("", WK_str);
                                    // Padding to 12 characters aligns the type and mark that
                                    // follow. Text already longer than 12 is kept as is.
                                    bui = bui.PadRight(12);
                                    // The label is four spaces, the padded position, two spaces,
                                    // then cSpType and cSpMark with no separator. For example,
                                    // type "FG" and mark "1" give "FG1".
                                    string[] WK_str_2 = { "    ", bui, "  ", WK_tmp_NormalCSV_Hari.cSpType, WK_tmp_NormalCSV_Hari.cSpMark };
                                    WK_HEADé = string.Join("", WK_str_2);


                                    // Width and depth in metres from the index record, with null
                                    // taken as 0. wkSW may be raised below for an "F" end, and the
                                    // raised value is the one used from then on.
                                    wkHaba = (YouRcHariListIndex.HARI_HABA_METER ?? 0);
                                    wkSW = (YouRcHariListIndex.HARI_SEI_METER ?? 0);

                                    // Clear span = nSpan minus both end offsets, divided by 1000
                                    // and rounded to 2 places with ties away from zero. Example:
                                    // 6000 - (250 + 250) = 5500 gives 5.50. This value is the
                                    // default length for several rows below.
                                    wkSLEN = (decimal)(WK_tmp_NormalCSV_Hari.nSpan - (WK_tmp_NormalCSV_Hari.nSpanOff[0] + WK_tmp_NormalCSV_Hari.nSpanOff[1]));
                                    wkSLEN = Math.Round(wkSLEN / 1000.0m, 2, MidpointRounding.AwayFromZero);


                                    // Start-end connection type and the start-end sizes (nH, nI,
                                    // nJ, nK at index 0) in metres. These feed the start switch.
                                    wkSTERM_SPI1 = GetDelKisoConnectType(WK_tmp_NormalCSV_Hari, 0);
                                    wkEA__ = (decimal)WK_tmp_NormalCSV_Hari.nH[0] / 1000.0m;
                                    wkEB__ = (decimal)WK_tmp_NormalCSV_Hari.nI[0] / 1000.0m;
                                    wkGX = (decimal)WK_tmp_NormalCSV_Hari.nJ[0] / 1000.0m;
                                    wkGP__ = (decimal)WK_tmp_NormalCSV_Hari.nK[0] / 1000.0m;

                                    // End-side counterparts from index 1, which feed the end
                                    // switch. wkSEX1, wkEXLEN1, wkGX1 and wkEP__ play the roles
                                    // that wkEA__, wkEB__, wkGX and wkGP__ play at the start.
                                    wkSTERM_SPI2 = GetDelKisoConnectType(WK_tmp_NormalCSV_Hari, 1);
                                    wkSEX1 = (decimal)WK_tmp_NormalCSV_Hari.nH[1] / 1000.0m;
                                    wkEXLEN1 = (decimal)WK_tmp_NormalCSV_Hari.nI[1] / 1000.0m;
                                    wkGX1 = (decimal)WK_tmp_NormalCSV_Hari.nJ[1] / 1000.0m;
                                    wkEP__ = (decimal)WK_tmp_NormalCSV_Hari.nK[1] / 1000.0m;



                                    // wkKEI starts as the beam width for the main and 水平ハンチ rows.
                                    // The ハンチ rows overwrite it with a thickness, and the 偏心 row
                                    // then reads whatever value it last had.
                                    wkKEI = wkHaba;
                                    // If either end is "F", half of HANCHI_SEI_METER is added
                                    // once, even when both ends are "F". Example: depth 0.8 and
                                    // HANCHI_SEI_METER 0.2 give 0.9. The raised depth feeds the
                                    // main formula, the end formulas and the per-end rows.
                                    if (wkSTERM_SPI1 == "F" || wkSTERM_SPI2 == "F")
                                        wkSW += (YouRcHariListIndex.HANCHI_SEI_METER ?? 0) / 2;

                                    // The main formula starts as depth * width * clear span,
                                    // formatted with stFORMAT_KEISAN_RESULT. Terms for the ends
                                    // are appended to it afterwards.
                                    wkmm = wkSW;
                                    wkV1 = wkSLEN;
                                    //端部の配筋
                                    WK_ZOKUSEI = wkmm.ToString(stFORMAT_KEISAN_RESULT) + "*" + wkKEI.ToString(stFORMAT_KEISAN_RESULT) + "*" + wkV1.ToString(stFORMAT_KEISAN_RESULT);


                                    // The start type selects how the extra term is computed: wkZk
                                    // holds its sign, wkGL its first factor, and wkGA__ and wkGB__
                                    // the other two. A type not listed leaves wkZk empty, so
                                    // nothing is appended.
                                    switch (wkSTERM_SPI1)
                                    {
                                        // In "D", wkGP__ is compared with wkGX and with the depth
                                        // plus wkGX, and the result picks one of three formulas
                                        // for wkGL.
                                        case "D":
                                            if (wkGP__ >= wkGX)
                                            {

                                                // When wkGP__ reaches at least depth + wkGX, the
                                                // full depth is taken with a minus sign.
                                                if (wkGP__ >= wkSW + wkGX)
                                                {
                                                    wkZk = "-";
                                                    wkGL = wkSW;
                                                }
                                                else if (wkSW + wkGX < wkGP__ + wkEA__)
                                                {
                                                    wkZk = "-";
                                                    // Here wkGL is the depth minus the square of the
                                                    // overlap (depth + wkGX - wkGP__) divided by 2 *
                                                    // wkEA__. Example: depth 1.0, wkGX 0.2, wkGP__ 0.5,
                                                    // wkEA__ 1.0 gives the overlap 0.7 and wkGL = 1.0 -
                                                    // 0.49/2 = 0.755.
                                                    wkGL = wkSW - (wkSW + wkGX - wkGP__) * (wkSW + wkGX - wkGP__) / (2 * wkEA__);
                                                }

                                                // This test runs after the two above and overwrites
                                                // their result when it holds. It is the exact
                                                // opposite of the previous else-if condition, so
                                                // when the first test fails, exactly one of the two
                                                // formulas is left in wkGL. Example: wkGP__ 0.5,
                                                // wkEA__ 0.3 and depth + wkGX 1.2 gives 0.5 - 0.2 +
                                                // 0.15 = 0.45.
                                                if (wkGP__ + wkEA__ <= wkSW + wkGX)
                                                {
                                                    wkZk = "-";
                                                    wkGL = wkGP__ - wkGX + wkEA__ / 2;
                                                }

                                            }
                                            else
                                            {

                                                // When wkGP__ is below wkGX, wkGL keeps its signed
                                                // value, and wkZk is set from its sign. Example:
                                                // wkGX 0.5, wkGP__ 0.1, wkEA__ 0.2 gives 0.3 with
                                                // "+".
                                                wkGL = wkGX - wkGP__ - wkEA__ / 2;
                                                if ((wkGX - wkGP__ - wkEA__ / 2) > 0)
                                                {
                                                    wkZk = "+";
                                                }
                                                else if ((wkGX - wkGP__ - wkEA__ / 2) < 0)
                                                {
                                                    wkZk = "-";
                                                }
                                                else
                                                {
                                                    // An exact zero leaves wkZk null, which suppresses
                                                    // both the appended term and the start row below.
                                                    wkGL = 0;
                                                    wkZk = null;
                                                }
                                            }

                                            // Default second and third factors: the beam width,
                                            // and the start value from nI.
                                            wkGA__ = wkHaba;
                                            wkGB__ = wkEB__;

                                            // wkST and wkST1 are filled only when the index record
                                            // has a positive HANCHI_HABA_METER. Otherwise they
                                            // stay 0, and the start row is not produced.
                                            if ((YouRcHariListIndex.HANCHI_HABA_METER ?? 0) > 0)
                                            {
                                                // Shape rule shared with the other cases: KEIJO " "
                                                // with KATA "1" halves the width, KEIJO "1" with
                                                // KATA " " doubles it, and any other pair keeps it.
                                                // Example: 0.4 becomes 0.2 or 0.8.
                                                if (YouRcHariListIndex.HANCHI_KEIJO_KBN == " " && YouRcHariListIndex.HANCHI_KATA_KBN == "1")
                                                {
                                                    wkST = (YouRcHariListIndex.HANCHI_HABA_METER ?? 0) / 2;

                                                }
                                                else if (YouRcHariListIndex.HANCHI_KEIJO_KBN == "1" && YouRcHariListIndex.HANCHI_KATA_KBN == " ")
                                                {
                                                    wkST = (YouRcHariListIndex.HANCHI_HABA_METER ?? 0) * 2;
                                                }
                                                else
                                                {

                                                    wkST = (YouRcHariListIndex.HANCHI_HABA_METER ?? 0);
                                                }

                                                // Calc type 1 takes the length from HANCHI_LEN_SHIKI
                                                // divided by 1000 (empty taken as 0). Type 2 takes
                                                // the start nI value. Any other type leaves wkST1 at
                                                // 0, which blocks the start row.
                                                if (dojReadDokojiFusezuData.KeisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 1)
                                                {
                                                    wkST1 = decimal.Parse(String.IsNullOrEmpty(YouRcHariListIndex.HANCHI_LEN_SHIKI) ? "0" : YouRcHariListIndex.HANCHI_LEN_SHIKI) / 1000.0m;

                                                }
                                                else if (dojReadDokojiFusezuData.KeisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 2)
                                                {
                                                    wkST1 = wkEB__;

                                                }


                                                // The sign and value are copied so the start row can
                                                // use them after wkZk and wkGL are reset for the end
                                                // side.
                                                wkZu = wkZk;
                                                wkV = wkGL;

                                            }

                                            break;
                                        // "E" uses no curve. It takes the full depth or wkEA__
                                        // with "-" when wkGP__ is at least wkGX, and otherwise the
                                        // positive difference wkGX - wkGP__ with "+".
                                        case "E":
                                            if (wkGP__ >= wkGX)
                                            {
                                                // Example: depth 1.0, wkGX 0.2, wkGP__ 0.5 gives 0.5
                                                // < 1.2, so wkGL = wkEA__.
                                                if (wkGP__ >= wkSW + wkGX)
                                                    wkGL = wkSW;
                                                else
                                                    wkGL = wkEA__;
                                                wkZk = "-";
                                            }
                                            else
                                            {
                                                // Unlike "D", an equal wkGP__ and wkGX never reach
                                                // this branch, so wkGL here is always positive.
                                                wkGL = wkGX - wkGP__;
                                                wkZk = "+";
                                            }
                                            wkGA__ = wkHaba;
                                            wkGB__ = wkEB__;

                                            // Same width and length rule as "D". It feeds wkST and
                                            // wkST1 and copies the sign and value for the start
                                            // row.
                                            if ((YouRcHariListIndex.HANCHI_HABA_METER ?? 0) > 0)
                                            {
                                                if (YouRcHariListIndex.HANCHI_KEIJO_KBN == " " && YouRcHariListIndex.HANCHI_KATA_KBN == "1")
                                                {
                                                    wkST = (YouRcHariListIndex.HANCHI_HABA_METER ?? 0) / 2;

                                                }
                                                else if (YouRcHariListIndex.HANCHI_KEIJO_KBN == "1" && YouRcHariListIndex.HANCHI_KATA_KBN == " ")
                                                {
                                                    wkST = (YouRcHariListIndex.HANCHI_HABA_METER ?? 0) * 2;
                                                }
                                                else
                                                {
                                                    wkST = (YouRcHariListIndex.HANCHI_HABA_METER ?? 0);
                                                }

                                                if (dojReadDokojiFusezuData.KeisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 1)
                                                {
                                                    wkST1 = decimal.Parse(String.IsNullOrEmpty(YouRcHariListIndex.HANCHI_LEN_SHIKI) ? "0" : YouRcHariListIndex.HANCHI_LEN_SHIKI) / 1000.0m;

                                                }
                                                else if (dojReadDokojiFusezuData.KeisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 2)
                                                {
                                                    wkST1 = wkEB__;

                                                }

                                                wkZu = wkZk;
                                                wkV = wkGL;
                                            }

                                            break;
                                        // "B" always appends a "+" term: half of HANCHI_SEI_METER,
                                        // the beam width, and a length. It sets no wkST or wkZu,
                                        // so no start row comes from this case.
                                        case "B":
                                            wkZk = "+";
                                            wkGL = (YouRcHariListIndex.HANCHI_SEI_METER ?? 0) / 2;
                                            wkGA__ = wkHaba;
                                            // A HANCHI_LEN_SHIKI that is empty or parses to 0
                                            // falls back to a quarter of the clear span. Example:
                                            // 5.50 gives 1.375. Otherwise the value divided by
                                            // 1000 is used.
                                            if (decimal.Parse(String.IsNullOrEmpty(YouRcHariListIndex.HANCHI_LEN_SHIKI) ? "0" : YouRcHariListIndex.HANCHI_LEN_SHIKI) == 0)
                                            {
                                                wkGB__ = wkSLEN / 4.0m;
                                            }
                                            else
                                            {
                                                wkGB__ = decimal.Parse(String.IsNullOrEmpty(YouRcHariListIndex.HANCHI_LEN_SHIKI) ? "0" : YouRcHariListIndex.HANCHI_LEN_SHIKI) / 1000.0m;
                                            }
                                            break;
                                        // "C" takes its sizes from the beam's own CHaunch[0] where
                                        // given, and from the index record otherwise.
                                        case "C":

                                            wkZk = "+";
                                            wkGL = wkSW;
                                            // A non-empty width text is divided by 1000. If it is
                                            // empty, HANCHI_HABA_METER is used, with null taken as
                                            // 0.
                                            string wk_HaunchHsz_0 = WK_tmp_NormalCSV_Hari.CHaunch[0].cHaunchHsz[0];
                                            if (!String.IsNullOrEmpty(wk_HaunchHsz_0))
                                            {
                                                wkGA__ = decimal.Parse(wk_HaunchHsz_0) / 1000.0m;
                                            }
                                            else
                                            {
                                                wkGA__ = (YouRcHariListIndex.HANCHI_HABA_METER ?? 0);
                                            }
                                            // The same KEIJO/KATA shape rule as the other cases is
                                            // applied to whichever width was chosen.
                                            if (YouRcHariListIndex.HANCHI_KEIJO_KBN == " " && YouRcHariListIndex.HANCHI_KATA_KBN == "1")
                                            {
                                                wkGA__ = wkGA__ / 2;
                                            }
                                            else if (YouRcHariListIndex.HANCHI_KEIJO_KBN == "1" && YouRcHariListIndex.HANCHI_KATA_KBN == " ")
                                            {
                                                wkGA__ = wkGA__ * 2;
                                            }

                                            // Haunch type 0 gives a quarter of the clear span and
                                            // type 1 a sixth; other types read the length from
                                            // cHaunchHsz[1]. Example: clear span 5500 gives 1.375
                                            // for type 0 and about 0.9167 for type 1.
                                            if (WK_tmp_NormalCSV_Hari.CHaunch[0].nHaunchHtyp == 0 || WK_tmp_NormalCSV_Hari.CHaunch[0].nHaunchHtyp == 1)
                                            {
                                                wkGB__ = (decimal)(WK_tmp_NormalCSV_Hari.nSpan - WK_tmp_NormalCSV_Hari.nSpanOff[0] - WK_tmp_NormalCSV_Hari.nSpanOff[1]) / 1000.0m;
                                                if (WK_tmp_NormalCSV_Hari.CHaunch[0].nHaunchHtyp == 0)
                                                {
                                                    wkGB__ = wkGB__ / 4.0m;
                                                }
                                                else
                                                {
                                                    wkGB__ = wkGB__ / 6.0m;
                                                }
                                            }
                                            else
                                            {
                                                wkGB__ = decimal.Parse(String.IsNullOrEmpty(WK_tmp_NormalCSV_Hari.CHaunch[0].cHaunchHsz[1]) ? "0" : WK_tmp_NormalCSV_Hari.CHaunch[0].cHaunchHsz[1]) / 1000.0m;
                                            }

                                            // A zero length, for example an empty cHaunchHsz[1],
                                            // falls back to a quarter of the rounded clear span.
                                            if (wkGB__ == 0)
                                            {
                                                wkGB__ = wkSLEN / 4.0m;
                                            }

                                            // wkST and wkST1 (rounded to 2 places, so about 0.9167
                                            // becomes 0.92) are kept for the 偏心 row. wkZu stays
                                            // empty, so the start row is skipped, and the later
                                            // reset also spares "C".
                                            wkST = wkGA__;
                                            wkST1 = Math.Round(wkGB__, 2, MidpointRounding.AwayFromZero);

                                            break;

                                        // Any other type, including "F", adds no start term.
                                        default:
                                            break;
                                    }

                                    // A term is appended only with a non-empty sign and when none
                                    // of its three formatted factors is exactly "0.00".
                                    wkStr1 = wkGL.ToString(stFORMAT_KEISAN_RESULT);
                                    wkStr2 = wkGA__.ToString(stFORMAT_KEISAN_RESULT);
                                    wkStr3 = wkGB__.ToString(stFORMAT_KEISAN_RESULT);

                                    // The term is joined directly after the previous text: the
                                    // sign, then the three factors separated by '*'.
                                    if (!String.IsNullOrEmpty(wkZk) && wkStr1 != "0.00" && wkStr2 != "0.00" && wkStr3 != "0.00")
                                    {
                                        WK_ZOKUSEI = WK_ZOKUSEI + wkZk + wkStr1 + "*" + wkStr2 + "*" + wkStr3;
                                    }

                                    // The start result is cleared so that an end type with no case
                                    // (default) cannot re-append the start term.
                                    wkGL = 0;
                                    wkGA__ = 0;
                                    wkGB__ = 0;
                                    wkZk = "";
                                    // The end switch mirrors the start switch, using the index-1
                                    // sizes and CHaunch[1]. It writes wkET, wkET1, wkVb and wkEV
                                    // instead of the start variables.
                                    switch (wkSTERM_SPI2)
                                    {
                                        case "D":
                                            if (wkEP__ >= wkGX1)
                                            {
                                                // The full depth with "-" applies when wkEP__ is at
                                                // least depth + wkGX1.
                                                if (wkEP__ >= wkSW + wkGX1)
                                                {
                                                    wkZk = "-";
                                                    wkGL = wkSW;
                                                }
                                                else if (wkSW + wkGX1 < wkEP__ + wkSEX1)
                                                {
                                                    wkZk = "-";
                                                    // Same curve as at the start with the end values.
                                                    // Example: depth 1.0, wkGX1 0.2, wkEP__ 0.5, wkSEX1
                                                    // 1.0 gives 0.755.
                                                    wkGL = wkSW - (wkSW + wkGX1 - wkEP__) * (wkSW + wkGX1 - wkEP__) / (2 * wkSEX1);
                                                }

                                                // This test overwrites the previous result when it
                                                // holds, just as on the start side.
                                                if (wkEP__ + wkSEX1 <= wkSW + wkGX1)
                                                {
                                                    wkZk = "-";
                                                    wkGL = wkEP__ - wkGX1 + wkSEX1 / 2;
                                                }
                                            }
                                            else
                                            {

                                                // The signed difference sets the sign. An exact zero
                                                // makes wkVb null, so no end row is produced.
                                                wkGL = wkGX1 - wkEP__ - wkSEX1 / 2;
                                                if ((wkGX1 - wkEP__ - wkSEX1 / 2) > 0)
                                                {
                                                    wkZk = "+";
                                                }
                                                else if ((wkGX1 - wkEP__ - wkSEX1 / 2) < 0)
                                                {
                                                    wkZk = "-";
                                                }
                                                else
                                                {
                                                    wkGL = 0;
                                                    wkZk = null;
                                                }
                                            }

                                            // Default factors for the end side: the beam width and
                                            // the end nI value.
                                            wkGA__ = wkHaba;
                                            wkGB__ = wkEXLEN1;

                                            // wkET and wkET1 are filled only for a positive
                                            // HANCHI_HABA_METER, using the same shape rule and
                                            // calc-type rule as the start side.
                                            if ((YouRcHariListIndex.HANCHI_HABA_METER ?? 0) > 0)
                                            {
                                                if (YouRcHariListIndex.HANCHI_KEIJO_KBN == " " && YouRcHariListIndex.HANCHI_KATA_KBN == "1")
                                                {
                                                    wkET = (YouRcHariListIndex.HANCHI_HABA_METER ?? 0) / 2;

                                                }
                                                else if (YouRcHariListIndex.HANCHI_KEIJO_KBN == "1" && YouRcHariListIndex.HANCHI_KATA_KBN == " ")
                                                {
                                                    wkET = (YouRcHariListIndex.HANCHI_HABA_METER ?? 0) * 2;
                                                }
                                                else
                                                {

                                                    wkET = (YouRcHariListIndex.HANCHI_HABA_METER ?? 0);
                                                }

                                                // Calc type 2 uses the end nI value (wkEXLEN1). Any
                                                // other type except 1 leaves wkET1 at 0, which
                                                // blocks the end row.
                                                if (dojReadDokojiFusezuData.KeisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 1)
                                                {
                                                    wkET1 = decimal.Parse(String.IsNullOrEmpty(YouRcHariListIndex.HANCHI_LEN_SHIKI) ? "0" : YouRcHariListIndex.HANCHI_LEN_SHIKI) / 1000.0m;

                                                }
                                                else if (dojReadDokojiFusezuData.KeisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 2)
                                                {
                                                    wkET1 = wkEXLEN1;

                                                }

                                                // The sign and value are stored for the end row.
                                                wkVb = wkZk;
                                                wkEV = wkGL;
                                            }

                                            break;
                                        // End "E": the depth or wkSEX1 with "-", or wkGX1 - wkEP__
                                        // with "+".
                                        case "E":
                                            if (wkEP__ >= wkGX1)
                                            {
                                                if (wkEP__ >= wkSW + wkGX1)
                                                    wkGL = wkSW;
                                                else
                                                    wkGL = wkSEX1;
                                                wkZk = "-";
                                            }
                                            else
                                            {
                                                wkGL = wkGX1 - wkEP__;
                                                wkZk = "+";
                                            }
                                            wkGA__ = wkHaba;
                                            wkGB__ = wkEXLEN1;

                                            // Same width and length selection as the end "D" case.
                                            if ((YouRcHariListIndex.HANCHI_HABA_METER ?? 0) > 0)
                                            {
                                                if (YouRcHariListIndex.HANCHI_KEIJO_KBN == " " && YouRcHariListIndex.HANCHI_KATA_KBN == "1")
                                                {
                                                    wkET = (YouRcHariListIndex.HANCHI_HABA_METER ?? 0) / 2;

                                                }
                                                else if (YouRcHariListIndex.HANCHI_KEIJO_KBN == "1" && YouRcHariListIndex.HANCHI_KATA_KBN == " ")
                                                {
                                                    wkET = (YouRcHariListIndex.HANCHI_HABA_METER ?? 0) * 2;
                                                }
                                                else
                                                {

                                                    wkET = (YouRcHariListIndex.HANCHI_HABA_METER ?? 0);
                                                }

                                                if (dojReadDokojiFusezuData.KeisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 1)
                                                {
                                                    wkET1 = decimal.Parse(String.IsNullOrEmpty(YouRcHariListIndex.HANCHI_LEN_SHIKI) ? "0" : YouRcHariListIndex.HANCHI_LEN_SHIKI) / 1000.0m;

                                                }
                                                else if (dojReadDokojiFusezuData.KeisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 2)
                                                {
                                                    wkET1 = wkEXLEN1;

                                                }

                                                wkVb = wkZk;
                                                wkEV = wkGL;
                                            }
                                            break;
                                        // End "B" mirrors the start "B" case and sets no end-row
                                        // values.
                                        case "B":
                                            wkZk = "+";
                                            wkGL = (YouRcHariListIndex.HANCHI_SEI_METER ?? 0) / 2;
                                            wkGA__ = wkHaba;
                                            // An empty or zero HANCHI_LEN_SHIKI falls back to a
                                            // quarter of the clear span.
                                            if (decimal.Parse(String.IsNullOrEmpty(YouRcHariListIndex.HANCHI_LEN_SHIKI) ? "0" : YouRcHariListIndex.HANCHI_LEN_SHIKI) == 0)
                                            {
                                                wkGB__ = wkSLEN / 4.0m;
                                            }
                                            else
                                            {
                                                wkGB__ = decimal.Parse(String.IsNullOrEmpty(YouRcHariListIndex.HANCHI_LEN_SHIKI) ? "0" : YouRcHariListIndex.HANCHI_LEN_SHIKI) / 1000.0m;
                                            }
                                            break;
                                        // End "C" reads CHaunch[1]; otherwise it follows the start
                                        // "C" case.
                                        case "C":

                                            wkZk = "+";
                                            wkGL = wkSW;
                                            string wk_HaunchHsz_1 = WK_tmp_NormalCSV_Hari.CHaunch[1].cHaunchHsz[0];
                                            if (!String.IsNullOrEmpty(wk_HaunchHsz_1))
                                            {
                                                wkGA__ = decimal.Parse(wk_HaunchHsz_1) / 1000.0m;
                                            }
                                            else
                                            {
                                                wkGA__ = (YouRcHariListIndex.HANCHI_HABA_METER ?? 0);
                                            }
                                            if (YouRcHariListIndex.HANCHI_KEIJO_KBN == " " && YouRcHariListIndex.HANCHI_KATA_KBN == "1")
                                            {
                                                wkGA__ = wkGA__ / 2;
                                            }
                                            else if (YouRcHariListIndex.HANCHI_KEIJO_KBN == "1" && YouRcHariListIndex.HANCHI_KATA_KBN == " ")
                                            {
                                                wkGA__ = wkGA__ * 2;
                                            }

                                            // Haunch type 0 gives span/4, type 1 gives span/6;
                                            // other types take the length from cHaunchHsz[1].
                                            if (WK_tmp_NormalCSV_Hari.CHaunch[1].nHaunchHtyp == 0 || WK_tmp_NormalCSV_Hari.CHaunch[1].nHaunchHtyp == 1)
                                            {
                                                wkGB__ = (decimal)(WK_tmp_NormalCSV_Hari.nSpan - WK_tmp_NormalCSV_Hari.nSpanOff[0] - WK_tmp_NormalCSV_Hari.nSpanOff[1]) / 1000.0m;
                                                if (WK_tmp_NormalCSV_Hari.CHaunch[1].nHaunchHtyp == 0)
                                                {
                                                    wkGB__ = wkGB__ / 4.0m;
                                                }
                                                else
                                                {
                                                    wkGB__ = wkGB__ / 6.0m;
                                                }
                                            }
                                            else
                                            {
                                                wkGB__ = decimal.Parse(String.IsNullOrEmpty(WK_tmp_NormalCSV_Hari.CHaunch[1].cHaunchHsz[1]) ? "0" : WK_tmp_NormalCSV_Hari.CHaunch[1].cHaunchHsz[1]) / 1000.0m;
                                            }

                                            // A zero length falls back to a quarter of the clear
                                            // span.
                                            if (wkGB__ == 0)
                                            {
                                                wkGB__ = wkSLEN / 4.0m;
                                            }

                                            // These values feed only the 偏心 row, because wkVb is
                                            // never set in "C".
                                            wkET = wkGA__;
                                            wkET1 = Math.Round(wkGB__, 2, MidpointRounding.AwayFromZero);

                                            break;

                                        default:
                                            break;
                                    }

                                    // The end term follows the same rule: a non-empty sign and no
                                    // factor formatted as "0.00".
                                    wkStr1 = wkGL.ToString(stFORMAT_KEISAN_RESULT);
                                    wkStr2 = wkGA__.ToString(stFORMAT_KEISAN_RESULT);
                                    wkStr3 = wkGB__.ToString(stFORMAT_KEISAN_RESULT);

                                    if (!String.IsNullOrEmpty(wkZk) && wkStr1 != "0.00" && wkStr2 != "0.00" && wkStr3 != "0.00")
                                    {
                                        WK_ZOKUSEI = WK_ZOKUSEI + wkZk + wkStr1 + "*" + wkStr2 + "*" + wkStr3;
                                    }

                                    // The main row is the only row after the header that carries
                                    // the position label in NM. It holds the base formula and any
                                    // appended end terms.
                                    UdtDokojiHiroi hari_bui = new UdtDokojiHiroi
                                    {
                                        DOKOJI_KEY = null,
                                        HYOJI_JUN = dokojiHiroi.Count(),
                                        NM = WK_HEADé,
                                        CALC_SHIKI = WK_ZOKUSEI,
                                        TOTAL_SHIJI_S = null,
                                        TOTAL_SHIJI_E = null,
                                        MEMORY_KIGO = null,
                                        ZOKUSEI = WK_STRUCT,
                                        CALC_KEKA = null,
                                        ROW_TOTAL = null,
                                        TANI_NM = null,
                                        BUI_CD = null,
                                        KAMOKU_CD = null,
                                        KAIPAGE_FLG = null,
                                        SHITA_KEISEN_FLG = false
                                    };
                                    dokojiHiroi.Add(hari_bui);
                                }

                                //始端ハンチの中に、0以外が入っていればなるやつ
                                if (!String.IsNullOrEmpty(wkZu) && wkST != 0 && wkST1 != 0 && wkV != 0)
                                {
                                    wkStr1 = wkST.ToString(stFORMAT_KEISAN_RESULT);
                                    wkStr2 = wkST1.ToString(stFORMAT_KEISAN_RESULT);
                                    wkStr3 = wkV.ToString(stFORMAT_KEISAN_RESULT);
                                    // The leading part (depth * width * length) is formatted
                                    // before any adjustment below. It uses stFORMAT_KEISAN for the
                                    // depth and stFORMAT_KEISAN_RESULT for the rest.
                                    WK_ZOKUSEI = wkSW.ToString(stFORMAT_KEISAN) + "*" + wkStr1 + "*" + wkStr2;

                                    // Under calc type 1, wkST1 came from HANCHI_LEN_SHIKI. A
                                    // length longer than the start nI value is limited to that
                                    // value.
                                    if (dojReadDokojiFusezuData.KeisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 1)
                                    {
                                        if (wkST1 > wkEB__)
                                        {
                                            // With KEIJO "1" only the length text is limited; the
                                            // width text stays as computed.
                                            if (YouRcHariListIndex.HANCHI_KEIJO_KBN == "1")
                                                wkStr2 = wkEB__.ToString(stFORMAT_KEISAN_RESULT);
                                            else
                                            {
                                                // Otherwise the width is grown in proportion to the
                                                // cut length: width/len * (len - nI) + width. The
                                                // divisor is non-zero because wkST1 is that same
                                                // length and was checked non-zero. Example: width
                                                // 0.3, len 0.6, nI 0.4 gives 0.1 + 0.3 = 0.4, halved
                                                // to 0.2 when KATA is "1".
                                                decimal dv = (YouRcHariListIndex.HANCHI_HABA_METER ?? 0) / (decimal.Parse(String.IsNullOrEmpty(YouRcHariListIndex.HANCHI_LEN_SHIKI) ? "0" : YouRcHariListIndex.HANCHI_LEN_SHIKI) / 1000.0m) * ((decimal.Parse(String.IsNullOrEmpty(YouRcHariListIndex.HANCHI_LEN_SHIKI) ? "0" : YouRcHariListIndex.HANCHI_LEN_SHIKI) / 1000.0m) - wkEB__);
                                                // The reassigned wkST is also what the 偏心 row reads
                                                // later.
                                                wkST = dv + (YouRcHariListIndex.HANCHI_HABA_METER ?? 0);

                                                if (YouRcHariListIndex.HANCHI_KATA_KBN == "1")
                                                    wkST = wkST / 2;

                                                wkStr1 = wkST.ToString(stFORMAT_KEISAN_RESULT);
                                                wkStr2 = wkEB__.ToString(stFORMAT_KEISAN_RESULT);
                                            }
                                        }
                                        // Appends the signed value, then the width and length, in
                                        // that order, so the value factor comes first in this
                                        // term.
                                        WK_ZOKUSEI = WK_ZOKUSEI + wkZu + wkStr3 + "*" + wkStr1 + "*" + wkStr2;
                                    }
                                    else if (dojReadDokojiFusezuData.KeisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 2)
                                    {
                                        // Type 2 appends the term without any limiting.
                                        WK_ZOKUSEI = WK_ZOKUSEI + wkZu + wkStr3 + "*" + wkStr1 + "*" + wkStr2;
                                    }

                                    // This row has no label; it follows the main row in display
                                    // order.
                                    UdtDokojiHiroi ora_bui = new UdtDokojiHiroi
                                    {
                                        DOKOJI_KEY = null,
                                        HYOJI_JUN = dokojiHiroi.Count(),
                                        NM = null,
                                        CALC_SHIKI = WK_ZOKUSEI,
                                        TOTAL_SHIJI_S = null,
                                        TOTAL_SHIJI_E = null,
                                        MEMORY_KIGO = null,
                                        ZOKUSEI = WK_STRUCT,
                                        CALC_KEKA = null,
                                        ROW_TOTAL = null,
                                        TANI_NM = null,
                                        BUI_CD = null,
                                        KAMOKU_CD = null,
                                        KAIPAGE_FLG = null,
                                        SHITA_KEISEN_FLG = false
                                    };
                                    dokojiHiroi.Add(ora_bui);

                                }
                                else if (wkSTERM_SPI1 != "C")
                                {
                                    wkST = 0;
                                    wkST1 = 0;
                                    wkV = 0;
                                }

                                // End row, with the same rules as the start row using wkET, wkET1,
                                // wkEV and the end nI value (wkEXLEN1).
                                if (!String.IsNullOrEmpty(wkVb) && wkET != 0 && wkET1 != 0 && wkEV != 0)
                                {
                                    wkStr1 = wkET.ToString(stFORMAT_KEISAN_RESULT);
                                    wkStr2 = wkET1.ToString(stFORMAT_KEISAN_RESULT);
                                    wkStr3 = wkEV.ToString(stFORMAT_KEISAN_RESULT);
                                    WK_ZOKUSEI = wkSW.ToString(stFORMAT_KEISAN) + "*" + wkStr1 + "*" + wkStr2;

                                    if (dojReadDokojiFusezuData.KeisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 1)
                                    {
                                        // A type-1 length longer than wkEXLEN1 is limited to it.
                                        if (wkET1 > wkEXLEN1)
                                        {
                                            if (YouRcHariListIndex.HANCHI_KEIJO_KBN == "1")
                                                wkStr2 = wkEXLEN1.ToString(stFORMAT_KEISAN_RESULT);
                                            else
                                            {
                                                // The same proportional widening as on the start
                                                // side, with wkEXLEN1. The divisor is non-zero for
                                                // the same reason.
                                                decimal dv = (YouRcHariListIndex.HANCHI_HABA_METER ?? 0) / (decimal.Parse(String.IsNullOrEmpty(YouRcHariListIndex.HANCHI_LEN_SHIKI) ? "0" : YouRcHariListIndex.HANCHI_LEN_SHIKI) / 1000.0m) * ((decimal.Parse(String.IsNullOrEmpty(YouRcHariListIndex.HANCHI_LEN_SHIKI) ? "0" : YouRcHariListIndex.HANCHI_LEN_SHIKI) / 1000.0m) - wkEXLEN1);
                                                wkET = dv + (YouRcHariListIndex.HANCHI_HABA_METER ?? 0);

                                                if (YouRcHariListIndex.HANCHI_KATA_KBN == "1")
                                                    wkET = wkET / 2;

                                                wkStr1 = wkET.ToString(stFORMAT_KEISAN_RESULT);
                                                wkStr2 = wkEXLEN1.ToString(stFORMAT_KEISAN_RESULT);
                                            }
                                        }
                                        // The appended term is the sign, the value, the width and
                                        // the length.
                                        WK_ZOKUSEI = WK_ZOKUSEI + wkVb + wkStr3 + "*" + wkStr1 + "*" + wkStr2;
                                    }
                                    else if (dojReadDokojiFusezuData.KeisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 2)
                                    {
                                        WK_ZOKUSEI = WK_ZOKUSEI + wkVb + wkStr3 + "*" + wkStr1 + "*" + wkStr2;
                                    }

                                    // Unlabelled row for the end side.
                                    UdtDokojiHiroi dai_bui = new UdtDokojiHiroi
                                    {
                                        DOKOJI_KEY = null,
                                        HYOJI_JUN = dokojiHiroi.Count(),
                                        NM = null,
                                        CALC_SHIKI = WK_ZOKUSEI,
                                        TOTAL_SHIJI_S = null,
                                        TOTAL_SHIJI_E = null,
                                        MEMORY_KIGO = null,
                                        ZOKUSEI = WK_STRUCT,
                                        CALC_KEKA = null,
                                        ROW_TOTAL = null,
                                        TANI_NM = null,
                                        BUI_CD = null,
                                        KAMOKU_CD = null,
                                        KAIPAGE_FLG = null,
                                        SHITA_KEISEN_FLG = false
                                    };
                                    dokojiHiroi.Add(dai_bui);

                                }
                                else if (wkSTERM_SPI2 != "C")
                                {
                                    wkET = 0;
                                    wkET1 = 0;
                                    wkEV = 0;
                                }


                                // 水平ハンチ
                                decimal cPlusLen = decimal.Parse(String.IsNullOrEmpty(WK_tmp_NormalCSV_Hari.CPlus.cPlusThick[2]) ? "0" : WK_tmp_NormalCSV_Hari.CPlus.cPlusThick[2]);

                                // The row is produced only for a positive thickness whose top,
                                // depth + thickness/1000, lies above HQT.
                                if (cPlusLen > 0
                                    && (YouRcHariListIndex.HARI_SEI_METER ?? 0) + cPlusLen / 1000.0m > (decimal)HQT)
                                {
                                    decimal wkPlusLen;

                                    // If the beam depth already exceeds HQT, the full thickness is
                                    // used. Otherwise only the part above HQT is used. Example:
                                    // depth 1.0, thickness 200, HQT 1.1 gives 1.0 + 0.2 - 1.1 =
                                    // 0.1.
                                    if ((double)(YouRcHariListIndex.HARI_SEI_METER ?? 0) > HQT)
                                    {
                                        wkmm = cPlusLen / 1000.0m;
                                    }
                                    else
                                    {
                                        wkmm = (YouRcHariListIndex.HARI_SEI_METER ?? 0) + cPlusLen / 1000.0m - (decimal)HQT;
                                    }

                                    // Length: clear span minus a positive cPlusDist, else a
                                    // positive cPlusLeng, else the clear span. Example: span 5.5
                                    // and dist 1500 give 4.0.
                                    decimal cPlusDist = decimal.Parse(String.IsNullOrEmpty(WK_tmp_NormalCSV_Hari.CPlus.cPlusDist[2]) ? "0" : WK_tmp_NormalCSV_Hari.CPlus.cPlusDist[2]);
                                    decimal cPlusLeng = decimal.Parse(String.IsNullOrEmpty(WK_tmp_NormalCSV_Hari.CPlus.cPlusLeng[2]) ? "0" : WK_tmp_NormalCSV_Hari.CPlus.cPlusLeng[2]);
                                    if (cPlusDist > 0)
                                    {
                                        wkPlusLen = wkSLEN - cPlusDist / 1000.0m;

                                    }
                                    else if (cPlusLeng > 0)
                                    {
                                        wkPlusLen = cPlusLeng / 1000.0m;

                                    }
                                    else
                                    {
                                        wkPlusLen = wkV1;
                                    }

                                    // Factors are the height, the current wkKEI (still the beam
                                    // width here) and the length, formatted with stFORMAT_KEISAN.
                                    WK_ZOKUSEI = wkmm.ToString(stFORMAT_KEISAN) + "*" + wkKEI.ToString(stFORMAT_KEISAN) + "*" + wkPlusLen.ToString(stFORMAT_KEISAN);
                                    UdtDokojiHiroi sui_bui_1 = new UdtDokojiHiroi
                                    {
                                        DOKOJI_KEY = null,
                                        HYOJI_JUN = dokojiHiroi.Count(),
                                        NM = null,
                                        CALC_SHIKI = WK_ZOKUSEI,
                                        TOTAL_SHIJI_S = null,
                                        TOTAL_SHIJI_E = null,
                                        MEMORY_KIGO = null,
                                        ZOKUSEI = WK_STRUCT,
                                        CALC_KEKA = null,
                                        ROW_TOTAL = null,
                                        TANI_NM = null,
                                        BUI_CD = null,
                                        KAMOKU_CD = null,
                                        KAIPAGE_FLG = null,
                                        SHITA_KEISEN_FLG = false
                                    };
                                    dokojiHiroi.Add(sui_bui_1);


                                }

                                // A negative HQT adds one row of |HQT| * width * clear span.
                                // Example: HQT -0.4 gives 0.4 as the first factor.
                                if (HQT < 0)
                                {
                                    wkmm = (decimal)Math.Abs(HQT);
                                    WK_ZOKUSEI = wkmm.ToString(stFORMAT_KEISAN) + "*" + wkKEI.ToString(stFORMAT_KEISAN) + "*" + wkV1.ToString(stFORMAT_KEISAN);
                                    UdtDokojiHiroi sui_bui = new UdtDokojiHiroi
                                    {
                                        DOKOJI_KEY = null,
                                        HYOJI_JUN = dokojiHiroi.Count(),
                                        NM = null,
                                        CALC_SHIKI = WK_ZOKUSEI,
                                        TOTAL_SHIJI_S = null,
                                        TOTAL_SHIJI_E = null,
                                        MEMORY_KIGO = null,
                                        ZOKUSEI = WK_STRUCT,
                                        CALC_KEKA = null,
                                        ROW_TOTAL = null,
                                        TANI_NM = null,
                                        BUI_CD = null,
                                        KAMOKU_CD = null,
                                        KAIPAGE_FLG = null,
                                        SHITA_KEISEN_FLG = false
                                    };
                                    dokojiHiroi.Add(sui_bui);

                                }

                                // ハンチ
                                decimal cPlusThick = decimal.Parse(String.IsNullOrEmpty(WK_tmp_NormalCSV_Hari.CPlus.cPlusThick[0]) ? "0" : WK_tmp_NormalCSV_Hari.CPlus.cPlusThick[0]);
                                if (cPlusThick > 0)
                                {
                                    decimal wkPlusLen;

                                    // Both branches give depth + thickness[2]/1000 - HQT, since
                                    // |HQT| equals -HQT when HQT is negative. Example: depth 1.0,
                                    // thickness[2] 0, HQT -0.2 gives 1.2.
                                    if (HQT >= 0)
                                        wkmm = (YouRcHariListIndex.HARI_SEI_METER ?? 0) + decimal.Parse(String.IsNullOrEmpty(WK_tmp_NormalCSV_Hari.CPlus.cPlusThick[2]) ? "0" : WK_tmp_NormalCSV_Hari.CPlus.cPlusThick[2]) / 1000.0m - (decimal)HQT;
                                    else
                                        wkmm = (YouRcHariListIndex.HARI_SEI_METER ?? 0) + decimal.Parse(String.IsNullOrEmpty(WK_tmp_NormalCSV_Hari.CPlus.cPlusThick[2]) ? "0" : WK_tmp_NormalCSV_Hari.CPlus.cPlusThick[2]) / 1000.0m + (decimal)Math.Abs(HQT);

                                    // wkKEI is overwritten here with thickness[0]/1000. The second
                                    // ハンチ row sets its own value, but the 偏心 row below reads this
                                    // one when the second row is absent.
                                    wkKEI = decimal.Parse(String.IsNullOrEmpty(WK_tmp_NormalCSV_Hari.CPlus.cPlusThick[0]) ? "0" : WK_tmp_NormalCSV_Hari.CPlus.cPlusThick[0]) / 1000.0m;


                                    // Same length choice as the 水平ハンチ row, using index 0.
                                    decimal cPlusDist0 = decimal.Parse(String.IsNullOrEmpty(WK_tmp_NormalCSV_Hari.CPlus.cPlusDist[0]) ? "0" : WK_tmp_NormalCSV_Hari.CPlus.cPlusDist[0]);
                                    decimal cPlusLeng0 = decimal.Parse(String.IsNullOrEmpty(WK_tmp_NormalCSV_Hari.CPlus.cPlusLeng[0]) ? "0" : WK_tmp_NormalCSV_Hari.CPlus.cPlusLeng[0]);
                                    if (cPlusDist0 > 0)
                                    {
                                        wkPlusLen = wkSLEN - cPlusDist0 / 1000.0m;

                                    }
                                    else if (cPlusLeng0 > 0)
                                    {
                                        wkPlusLen = cPlusLeng0 / 1000.0m;

                                    }
                                    else
                                    {
                                        wkPlusLen = wkV1;
                                    }

                                    WK_ZOKUSEI = wkmm.ToString(stFORMAT_KEISAN) + "*" + wkKEI.ToString(stFORMAT_KEISAN) + "*" + wkPlusLen.ToString(stFORMAT_KEISAN);
                                    UdtDokojiHiroi han_bui_1 = new UdtDokojiHiroi
                                    {
                                        DOKOJI_KEY = null,
                                        HYOJI_JUN = dokojiHiroi.Count(),
                                        NM = null,
                                        CALC_SHIKI = WK_ZOKUSEI,
                                        TOTAL_SHIJI_S = null,
                                        TOTAL_SHIJI_E = null,
                                        MEMORY_KIGO = null,
                                        ZOKUSEI = WK_STRUCT,
                                        CALC_KEKA = null,
                                        ROW_TOTAL = null,
                                        TANI_NM = null,
                                        BUI_CD = null,
                                        KAMOKU_CD = null,
                                        KAIPAGE_FLG = null,
                                        SHITA_KEISEN_FLG = false
                                    };
                                    dokojiHiroi.Add(han_bui_1);

                                }

                                // Second ハンチ row, from index 1. cPlusThick is reused, and a
                                // non-positive value skips the row.
                                cPlusThick = decimal.Parse(String.IsNullOrEmpty(WK_tmp_NormalCSV_Hari.CPlus.cPlusThick[1]) ? "0" : WK_tmp_NormalCSV_Hari.CPlus.cPlusThick[1]);
                                if (cPlusThick > 0)
                                {
                                    decimal wkPlusLen;

                                    // Height is computed exactly as for the first ハンチ row.
                                    if (HQT >= 0)
                                        wkmm = (YouRcHariListIndex.HARI_SEI_METER ?? 0) + decimal.Parse(String.IsNullOrEmpty(WK_tmp_NormalCSV_Hari.CPlus.cPlusThick[2]) ? "0" : WK_tmp_NormalCSV_Hari.CPlus.cPlusThick[2]) / 1000.0m - (decimal)HQT;
                                    else
                                        wkmm = (YouRcHariListIndex.HARI_SEI_METER ?? 0) + decimal.Parse(String.IsNullOrEmpty(WK_tmp_NormalCSV_Hari.CPlus.cPlusThick[2]) ? "0" : WK_tmp_NormalCSV_Hari.CPlus.cPlusThick[2]) / 1000.0m + (decimal)Math.Abs(HQT);

                                    // wkKEI becomes thickness[1]/1000, which is the last value the
                                    // 偏心 row can see.
                                    wkKEI = decimal.Parse(String.IsNullOrEmpty(WK_tmp_NormalCSV_Hari.CPlus.cPlusThick[1]) ? "0" : WK_tmp_NormalCSV_Hari.CPlus.cPlusThick[1]) / 1000.0m;

                                    // Length from index 1, with the same fallback order: distance,
                                    // then length, then clear span.
                                    decimal cPlusDist1 = decimal.Parse(String.IsNullOrEmpty(WK_tmp_NormalCSV_Hari.CPlus.cPlusDist[1]) ? "0" : WK_tmp_NormalCSV_Hari.CPlus.cPlusDist[1]);
                                    decimal cPlusLeng1 = decimal.Parse(String.IsNullOrEmpty(WK_tmp_NormalCSV_Hari.CPlus.cPlusLeng[1]) ? "0" : WK_tmp_NormalCSV_Hari.CPlus.cPlusLeng[1]);
                                    if (cPlusDist1 > 0)
                                    {
                                        wkPlusLen = wkSLEN - cPlusDist1 / 1000.0m;

                                    }
                                    else if (cPlusLeng1 > 0)
                                    {
                                        wkPlusLen = cPlusLeng1 / 1000.0m;

                                    }
                                    else
                                    {
                                        wkPlusLen = wkV1;
                                    }

                                    WK_ZOKUSEI = wkmm.ToString(stFORMAT_KEISAN) + "*" + wkKEI.ToString(stFORMAT_KEISAN) + "*" + wkPlusLen.ToString(stFORMAT_KEISAN);
                                    UdtDokojiHiroi han_bui_2 = new UdtDokojiHiroi
                                    {
                                        DOKOJI_KEY = null,
                                        HYOJI_JUN = dokojiHiroi.Count(),
                                        NM = null,
                                        CALC_SHIKI = WK_ZOKUSEI,
                                        TOTAL_SHIJI_S = null,
                                        TOTAL_SHIJI_E = null,
                                        MEMORY_KIGO = null,
                                        ZOKUSEI = WK_STRUCT,
                                        CALC_KEKA = null,
                                        ROW_TOTAL = null,
                                        TANI_NM = null,
                                        BUI_CD = null,
                                        KAMOKU_CD = null,
                                        KAIPAGE_FLG = null,
                                        SHITA_KEISEN_FLG = false
                                    };
                                    dokojiHiroi.Add(han_bui_2);

                                }

                                // 偏心
                                if (HQT > 0)
                                {
                                    // The first term uses the current wkKEI, which is the beam
                                    // width unless a ハンチ row replaced it, and the clear span.
                                    wkmm = (decimal)HQT;
                                    WK_ZOKUSEI = "-" + wkmm.ToString(stFORMAT_KEISAN) + "*" + wkKEI.ToString(stFORMAT_KEISAN) + "*" + wkV1.ToString(stFORMAT_KEISAN);
                                    // Start values left non-zero are added as a further "-" term:
                                    // those of a produced start row, possibly widened, or of a "C"
                                    // start.
                                    if (wkST != 0 || wkST1 != 0)
                                    {
                                        WK_ZOKUSEI = WK_ZOKUSEI + "-" + wkmm.ToString(stFORMAT_KEISAN) + "*" + wkST.ToString(stFORMAT_KEISAN) + "*" + wkST1.ToString(stFORMAT_KEISAN);
                                    }

                                    // The same applies to the end values. Example: HQT 0.3, wkKEI
                                    // 0.3, span 5.5 and "C" end values 0.2 and 0.92 give two
                                    // terms, each starting with "-" followed by 0.3.
                                    if (wkET != 0 || wkET1 != 0)
                                    {
                                        WK_ZOKUSEI = WK_ZOKUSEI + "-" + wkmm.ToString(stFORMAT_KEISAN) + "*" + wkET.ToString(stFORMAT_KEISAN) + "*" + wkET1.ToString(stFORMAT_KEISAN);
                                    }
                                    UdtDokojiHiroi en_bui_1 = new UdtDokojiHiroi
                                    {
                                        DOKOJI_KEY = null,
                                        HYOJI_JUN = dokojiHiroi.Count(),
                                        NM = null,
                                        CALC_SHIKI = WK_ZOKUSEI,
                                        TOTAL_SHIJI_S = null,
                                        TOTAL_SHIJI_E = null,
                                        MEMORY_KIGO = null,
                                        ZOKUSEI = WK_STRUCT,
                                        CALC_KEKA = null,
                                        ROW_TOTAL = null,
                                        TANI_NM = null,
                                        BUI_CD = null,
                                        KAMOKU_CD = null,
                                        KAIPAGE_FLG = null,
                                        SHITA_KEISEN_FLG = false
                                    };
                                    dokojiHiroi.Add(en_bui_1);

                                }
                            }
                        }
                    }
                }
            }


            // The list replaces any existing entry under the 削除 key of this beam kind. An empty
            // list is stored when no beam qualified.
            if (HariBui == DOKOJI_BUI.FG)
            {
                // 基礎大梁削除_梁
                dicDokojiHiroi_TMP[RCjigyo.GLコン基礎大梁_削除] = dokojiHiroi;
            }
            else
            {
                // 基礎小梁削除_梁
                dicDokojiHiroi_TMP[RCjigyo.GLコン基礎小梁_削除] = dokojiHiroi;

            }

            // The count includes the header row when one was added, so it can be non-zero even
            // though the header carries no formula.
            return dokojiHiroi.Count();
        }
    }
}
