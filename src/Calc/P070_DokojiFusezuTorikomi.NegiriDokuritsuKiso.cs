/*
 * Builds quantity-sheet rows for isolated footings from the records stored at kutaiId in
 * listXMLDokuritsuKisoOutPut. For each footing it writes an "X*Y*H" volume formula in metres, then
 * the adjustment rows from createNegiriAdjust, an optional rubble row, and one negative row for
 * each overlap in COv. When chkGLUmemodoshi returns true, a second list is built alongside. Its
 * height term comes from getShikiGLUmemodoshi, and it gets no adjustment or rubble rows. Both
 * lists are stored in dicDokojiHiroi_TMP, and dojReadDokojiFusezuData.DokojiOption must be set
 * before the call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using K_RC_SERVER.Base;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using System.IO;
using System.Data.OleDb;

using K_RC_CAD_CLIENT_LIB.CCalculation;


namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 床堀工事数量
    /// </summary>
    public partial class P070_DokojiFusezuTorikomi : KRcServiceBase
    {
        #region Read

        #region Check
        /// <summary>
        /// Returns false without touching dicDokojiHiroi_TMP when DokojiOption is null; otherwise
        /// it stores the lists and returns true. An empty listXMLDokuritsuKisoOutPut still stores
        /// an empty list, replacing any earlier entry under that key.
        /// </summary>
        private bool createNegiriDokuritsuKiso() {
            // 根切り独立基礎工事数量シートデータ作成
            string data;
            // Main rows. Each new row's HYOJI_JUN is set to the list count before the add, so it
            // equals the row's index: the header is 0 and the first footing row is 1.
            List<UdtDokojiHiroi> targetDatas = new List<UdtDokojiHiroi>();
            // Parallel rows, filled only when chkGLUmemodoshi is true. They are numbered
            // independently of targetDatas because they skip the adjustment and rubble rows.
            List<UdtDokojiHiroi> targetDatasMemodoshi = new List<UdtDokojiHiroi>();
            bool dummy = true;

            UdtDokojiOption dokojiOption; // 「選択条件」のUdtDokojiOption
            if (dojReadDokojiFusezuData.DokojiOption != null)
            {
                dokojiOption = dojReadDokojiFusezuData.DokojiOption;
            }
            else
            {
                return false; // 必須
            }

            // Shared across loop iterations. It is reassigned only on the chkGLUmemodoshi paths,
            // and those are also the only paths that read it.
            string dataM = "";
            if (listXMLDokuritsuKisoOutPut.Count() > 0)
            {
                // Header row with no formula, added once before any footing rows.
                targetDatas.Add(
                    new UdtDokojiHiroi()
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = 0,
                        NM = "  基礎",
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
                    });

                // The parallel list gets its own matching header so its numbering also starts at
                // 0.
                if (chkGLUmemodoshi(dokojiOption))
                {
                    targetDatasMemodoshi.Add(
                        new UdtDokojiHiroi()
                        {
                            DOKOJI_KEY = null,
                            HYOJI_JUN = 0,
                            NM = "  基礎",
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
                        });
                }

                // Each record yields, in order, a main row, its adjustment rows, an optional
                // rubble row and its overlap rows, so one footing's rows stay together.
                foreach (CFndRt itemx in listXMLDokuritsuKisoOutPut[kutaiId])
                {
                    // Name column: the X and Y names after RightB(...,6), joined by a space,
                    // padded to 12 characters, indented four spaces, then followed by two spaces,
                    // the type and the mark. For example, with RightB giving "X1" and "Y2", "X1
                    // Y2" is padded to 12 characters.
                    string NM = RightB(itemx.cXname, 6) + " " + RightB(itemx.cYname, 6);
                    NM = NM.PadRight(12);
                    NM = "    " + NM + "  " + itemx.cSpType + itemx.cSpMark;
                    string cCalcKeka = "";

                    // getKaiSEQ turns cVfloor into the floor order that is matched against KAI_SEQ
                    // in the lookup below.
                    var WK_tmp_KaiSeq = getKaiSEQ(itemx.cVfloor);                          // 表示階順

                    // フーチング形状
                    // 敷砂利による延長無し
                    UdtDokuritsuKisoListIndex keijo = dojReadDokojiFusezuData.DokuritsuKisoListIndex.Where(
                        x => x.KAI_SEQ == WK_tmp_KaiSeq && x.CHUSHIN_X == decimal.Parse(string.IsNullOrEmpty(itemx.cXname) ? "0" : itemx.cXname) && x.CHUSHIN_Y == decimal.Parse(string.IsNullOrEmpty(itemx.cYname) ? "0" : itemx.cYname)).FirstOrDefault();
                    // keijo is the first DokuritsuKisoListIndex entry on the same floor whose
                    // CHUSHIN_X and CHUSHIN_Y equal the numeric X and Y names. An empty name
                    // counts as 0, and a non-numeric name makes decimal.Parse throw. With no match
                    // keijo is null, and the else branch below is taken.
                    decimal FndX;       // ﾌｰﾁﾝｸﾞ長さX
                    decimal FndY;       // ﾌｰﾁﾝｸﾞ長さY
                    decimal TotalHeight;// 全高
                    // For KEIJO_KBN "D", the footing size is the overall length less both outer
                    // allowances: dRtLenXY[0]=2400 with dOutSize[0]=dOutSize[1]=200 gives FndX
                    // 2000. Other shapes, or a missing index entry, use dFndX and dFndY directly.
                    if (keijo != null && keijo.KEIJO_KBN == "D")
                    {
                        // 独立基礎：ﾌｰﾁﾝｸﾞ全長 - 割り増し長さX1 - 割り増し長さX2
                        // 　　　　　ﾌｰﾁﾝｸﾞ全長(耳長含む) - 外側割り増し分X1 - 外側割り増し分X2
                        FndX = (decimal)((itemx.dRtLenXY[0])
                                            - (itemx.dOutSize[0])
                                            - (itemx.dOutSize[1]));
                        // 独立基礎：ﾌｰﾁﾝｸﾞ全長 - 割り増し長さY1 - 割り増し長さY2
                        FndY = (decimal)((itemx.dRtLenXY[1])
                                            - (itemx.dOutSize[2])
                                            - (itemx.dOutSize[3]));
                    }
                    else
                    {
                        // その他：ﾌｰﾁﾝｸﾞ全長(割増し長さ無し)
                        FndX = (decimal)itemx.dFndX;
                        FndY = (decimal)itemx.dFndY;
                    }
                    // Height priority: a positive cAlRtudLine plus the concrete and gravel
                    // thicknesses; else, when dDeep is nonzero, dGlFudLine plus the same
                    // thicknesses; else 0. For example, cAlRtudLine "1500", dConcThk 50 and
                    // dGravelThk 100 give 1650.
                    if (decimal.Parse(string.IsNullOrEmpty(itemx.cAlRtudLine) ? "0" : itemx.cAlRtudLine) > 0)
                    {
                        TotalHeight = decimal.Parse(string.IsNullOrEmpty(itemx.cAlRtudLine) ? "0" : itemx.cAlRtudLine) + (decimal)itemx.dConcThk + (decimal)itemx.dGravelThk;
                    }
                    else if (itemx.dDeep != 0) {
                        TotalHeight = (decimal)(itemx.dGlFudLine + itemx.dConcThk + itemx.dGravelThk); // GLからの根入れ深さ + コンクリート厚 + 砕石厚
                    }
                    else
                    {
                        TotalHeight = 0;
                    }

                    // The lifted "!" keeps a null flag null and "?? false" then yields false, so
                    // only an explicit false takes this simple branch; null goes to the
                    // detailed-formula branch.
                    if (!dokojiOption.NEKIRI_SHOSAI_SHIKI_CREATE_FLG ?? false)
                    {
                        // 1f5f を使わない場合
                        string strX;
                        string strY;
                        string strH;
                        // Same null handling: a null NEKIRI_MARUME_FLG selects
                        // stFORMAT_KEISAN_RESULT. In both branches the outer allowances are added
                        // back and millimetres are divided by 1000, so FndX 2000 with 200+200
                        // prints as 2.4 before formatting.
                        if (!dokojiOption.NEKIRI_MARUME_FLG ?? false)
                        {
                            // 丸め処理を行わない
                            strX = ((FndX + (decimal)itemx.dOutSize[0] + (decimal)itemx.dOutSize[1]) / 1000.0m).ToString(stFORMAT_KEISAN);
                            strY = ((FndY + (decimal)itemx.dOutSize[2] + (decimal)itemx.dOutSize[3]) / 1000.0m).ToString(stFORMAT_KEISAN);
                            strH = ((TotalHeight) / 1000.0m).ToString(stFORMAT_KEISAN);
                        }
                        else
                        {
                            // 丸め処理を行う
                            strX = ((FndX + (decimal)itemx.dOutSize[0] + (decimal)itemx.dOutSize[1]) / 1000.0m).ToString(stFORMAT_KEISAN_RESULT);
                            strY = ((FndY + (decimal)itemx.dOutSize[2] + (decimal)itemx.dOutSize[3]) / 1000.0m).ToString(stFORMAT_KEISAN_RESULT);
                            strH = ((TotalHeight) / 1000.0m).ToString(stFORMAT_KEISAN_RESULT);
                        }
                        //計算値の先頭のマイナス記号を置き換るためtemp
                        string dataTemp = TotalHeight < 0 ? "(" + strH + ")" : strH;
                        data = strX + "*" + strY + "*" + dataTemp;

                        if (chkGLUmemodoshi(dokojiOption))
                        {
                            // The parallel formula keeps the same X and Y strings but takes its
                            // height term from getShikiGLUmemodoshi.
                            dataM = strX + "*" + strY + "*" + getShikiGLUmemodoshi(dokojiOption);
                        }

                        // This height string feeds writeNegiriFukasaBetsu, which builds the row
                        // attribute below.
                        cCalcKeka = strH;
                    }
                    else
                    {
                        // 式1f5f(フーチング表示用)をそのまま使用する場合
                        string X1 = ((decimal)itemx.dOutSize[0] / 1000.0m).ToString(stFORMAT_KEISAN);
                        string X2 = ((decimal)itemx.dOutSize[1] / 1000.0m).ToString(stFORMAT_KEISAN);
                        string Y1 = ((decimal)itemx.dOutSize[2] / 1000.0m).ToString(stFORMAT_KEISAN);
                        string Y2 = ((decimal)itemx.dOutSize[3] / 1000.0m).ToString(stFORMAT_KEISAN);
                        string H1 = ((decimal)itemx.dGlFudLine / 1000.0m).ToString(stFORMAT_KEISAN);
                        string H2 = ((decimal)itemx.dConcThk / 1000.0m).ToString(stFORMAT_KEISAN);
                        string H3 = ((decimal)itemx.dGravelThk / 1000.0m).ToString(stFORMAT_KEISAN);
                        // A positive cAlRtudLine replaces the GL-based depth as the first height
                        // term, matching how TotalHeight was chosen above.
                        if (decimal.Parse(string.IsNullOrEmpty(itemx.cAlRtudLine) ? "0" : itemx.cAlRtudLine) > 0)
                        {
                            H1 = (decimal.Parse(string.IsNullOrEmpty(itemx.cAlRtudLine) ? "0" : itemx.cAlRtudLine) / 1000.0m).ToString(stFORMAT_KEISAN); ;
                        }

                        // Each dimension is written as its parts, for example A = "(2+0.2+0.2)". C
                        // joins the depth to the concrete and gravel summed into one term: H1 1.5,
                        // H2 0.05 and H3 0.1 give "(1.5+0.15)" before formatting.
                        string A = "(" + ((FndX / 1000.0m).ToString(stFORMAT_KEISAN)) + "+" + X1 + "+" + X2 + ")";
                        string B = "(" + ((FndY / 1000.0m).ToString(stFORMAT_KEISAN)) + "+" + Y1 + "+" + Y2 + ")";
                        string C = "(" + H1 + "+" + (decimal.Parse(string.IsNullOrEmpty(H2) ? "0" : H2) + decimal.Parse(string.IsNullOrEmpty(H3) ? "0" : H3)).ToString(stFORMAT_KEISAN) + ")";

                        data = A + "*" + B + "*" + C;

                        if (chkGLUmemodoshi(dokojiOption))
                        {
                            dataM = A + "*" + B + "*" + getShikiGLUmemodoshi(dokojiOption);
                        }

                        // This branch is reached when the flag is true or null. Only a true flag
                        // fills cCalcKeka, with the three height terms parsed back from their
                        // formatted strings and summed; a null flag leaves it empty.
                        if (dokojiOption.NEKIRI_SHOSAI_SHIKI_CREATE_FLG ?? false)
                        {
                            // 合計値を計算値項目に格納するかどうか
                            cCalcKeka = (decimal.Parse(string.IsNullOrEmpty(H1) ? "0" : H1) + decimal.Parse(string.IsNullOrEmpty(H2) ? "0" : H2) + decimal.Parse(string.IsNullOrEmpty(H3) ? "0" : H3)).ToString(stFORMAT_KEISAN);
                        }
                    }


                    // 根切りの場合
                    string Dozokusei = writeNegiriFukasaBetsu("H", cCalcKeka);

                    // Dozokusei, built by writeNegiriFukasaBetsu("H", ...) from the height string,
                    // is this row's attribute. The overlap rows of the same footing reuse it.
                    targetDatas.Add(
                        new UdtDokojiHiroi()
                        {
                            DOKOJI_KEY = null,
                            HYOJI_JUN = targetDatas.Count(),
                            NM = NM,
                            CALC_SHIKI = data,
                            TOTAL_SHIJI_S = null,
                            TOTAL_SHIJI_E = null,
                            MEMORY_KIGO = null,
                            ZOKUSEI = Dozokusei,
                            CALC_KEKA = null,
                            ROW_TOTAL = null,
                            TANI_NM = stTANI_RYUBEI,
                            BUI_CD = null,
                            KAMOKU_CD = null,
                            KAIPAGE_FLG = null,
                            SHITA_KEISEN_FLG = false,
                        });

                    // The parallel row carries the same name and attribute, with its own order
                    // number and formula.
                    if (chkGLUmemodoshi(dokojiOption))
                    {
                        targetDatasMemodoshi.Add(
                            new UdtDokojiHiroi()
                            {
                                DOKOJI_KEY = null,
                                HYOJI_JUN = targetDatasMemodoshi.Count(),
                                NM = NM,
                                CALC_SHIKI = dataM,
                                TOTAL_SHIJI_S = null,
                                TOTAL_SHIJI_E = null,
                                MEMORY_KIGO = null,
                                ZOKUSEI = Dozokusei,
                                CALC_KEKA = null,
                                ROW_TOTAL = null,
                                TANI_NM = stTANI_RYUBEI,
                                BUI_CD = null,
                                KAMOKU_CD = null,
                                KAIPAGE_FLG = null,
                                SHITA_KEISEN_FLG = false,
                            });
                    }


                    //***********************************************************************
                    // アジャスト(高さ1.5mまで)処理
                    //***********************************************************************
                    List<Tuple<decimal, decimal, decimal>> xyDeeps = new List<Tuple<decimal, decimal, decimal>>();
                    // The five edit points, entries 0 to 4 of cEditX, cEditY and cEditDeep, become
                    // (x, y, depth) tuples, with empty entries counted as 0. Each array needs at
                    // least five elements or the indexing throws.
                    xyDeeps.Add(Tuple.Create(
                        decimal.Parse(string.IsNullOrEmpty(itemx.cEditX[0]) ? "0" : itemx.cEditX[0]),
                        decimal.Parse(string.IsNullOrEmpty(itemx.cEditY[0]) ? "0" : itemx.cEditY[0]),
                        decimal.Parse(string.IsNullOrEmpty(itemx.cEditDeep[0]) ? "0" : itemx.cEditDeep[0])));
                    xyDeeps.Add(Tuple.Create(
                        decimal.Parse(string.IsNullOrEmpty(itemx.cEditX[1]) ? "0" : itemx.cEditX[1]),
                        decimal.Parse(string.IsNullOrEmpty(itemx.cEditY[1]) ? "0" : itemx.cEditY[1]),
                        decimal.Parse(string.IsNullOrEmpty(itemx.cEditDeep[1]) ? "0" : itemx.cEditDeep[1])));
                    xyDeeps.Add(Tuple.Create(
                        decimal.Parse(string.IsNullOrEmpty(itemx.cEditX[2]) ? "0" : itemx.cEditX[2]),
                        decimal.Parse(string.IsNullOrEmpty(itemx.cEditY[2]) ? "0" : itemx.cEditY[2]),
                        decimal.Parse(string.IsNullOrEmpty(itemx.cEditDeep[2]) ? "0" : itemx.cEditDeep[2])));
                    xyDeeps.Add(Tuple.Create(
                        decimal.Parse(string.IsNullOrEmpty(itemx.cEditX[3]) ? "0" : itemx.cEditX[3]),
                        decimal.Parse(string.IsNullOrEmpty(itemx.cEditY[3]) ? "0" : itemx.cEditY[3]),
                        decimal.Parse(string.IsNullOrEmpty(itemx.cEditDeep[3]) ? "0" : itemx.cEditDeep[3])));
                    xyDeeps.Add(Tuple.Create(
                        decimal.Parse(string.IsNullOrEmpty(itemx.cEditX[4]) ? "0" : itemx.cEditX[4]),
                        decimal.Parse(string.IsNullOrEmpty(itemx.cEditY[4]) ? "0" : itemx.cEditY[4]),
                        decimal.Parse(string.IsNullOrEmpty(itemx.cEditDeep[4]) ? "0" : itemx.cEditDeep[4])));

                    //アジャスト高1.5m以下の個所を算出し、根切りデータに追加する
                    foreach (UdtDokojiHiroi dokojiHiroi in createNegiriAdjust(xyDeeps, targetDatas.Count()))
                    {
                        // createNegiriAdjust receives the current row count as an argument. Its
                        // rows go into targetDatas only.
                        targetDatas.Add(dokojiHiroi);
                    }

                    //***********************************************************************
                    // ラップル処理
                    //***********************************************************************
                    if (!dokojiOption.RUBBLE_BETSU_SHUKEI_FLG ?? false)
                    {
                        // The rubble row is built only when RUBBLE_BETSU_SHUKEI_FLG is false (a
                        // null flag behaves like true and skips it) and nRpCalc is 1.
                        if (itemx.nRpCalc == 1)
                        {
                            string wk_keijo_Rap;
                            string Rap_XLen = null;     // ラップル長さX
                            string Rap_YLen = null;     // ラップル長さY
                            string Rap_Hight = null;    // ラップル厚

                            int WK_KaiSeq = getKaiSEQ(itemx.cVfloor);                   // 表示階順

                            // X length is a positive cRpSize[0] plus twice dRpOutSize[1]: 1200 +
                            // 2*100 gives 1.4. Otherwise it is derived from the footing. KEIJO_KBN
                            // "D" uses DANMEN_CHOHEN_1_METER, which is added without dividing, so
                            // only the allowance is divided by 1000: 2.0 + (100+100)*2/1000 gives
                            // 2.4.
                            if (decimal.Parse(string.IsNullOrEmpty(itemx.cRpSize[0]) ? "0" : itemx.cRpSize[0]) > 0)
                            {
                                Rap_XLen = ((decimal.Parse(string.IsNullOrEmpty(itemx.cRpSize[0]) ? "0" : itemx.cRpSize[0])
                                        + (decimal)(itemx.dRpOutSize[1] * 2)) / 1000.0m).ToString(stFORMAT_KEISAN);
                            }
                            else
                            {
                                // Repeats the keijo lookup, this time selecting only KEIJO_KBN.
                                wk_keijo_Rap = dojReadDokojiFusezuData.DokuritsuKisoListIndex.Where(
                                        x => x.KAI_SEQ == WK_KaiSeq &&  x.CHUSHIN_X == decimal.Parse(string.IsNullOrEmpty(itemx.cXname) ? "0" : itemx.cXname) && x.CHUSHIN_Y == decimal.Parse(string.IsNullOrEmpty(itemx.cYname) ? "0" : itemx.cYname)).Select(z => z.KEIJO_KBN).FirstOrDefault();
                                if (!string.IsNullOrEmpty(wk_keijo_Rap) && wk_keijo_Rap == "D")
                                {
                                    List<UdtDokuritsuKisoListIndex> wk_keijo_Rap_List = 
                                        dojReadDokojiFusezuData.DokuritsuKisoListIndex.Where(
                                        x => x.KAI_SEQ == WK_KaiSeq && x.CHUSHIN_X == decimal.Parse(string.IsNullOrEmpty(itemx.cXname) ? "0" : itemx.cXname) && x.CHUSHIN_Y == decimal.Parse(string.IsNullOrEmpty(itemx.cYname) ? "0" : itemx.cYname)).ToList();

                                    // The KEIJO_KBN check above found a match with the same
                                    // filter, so the list is not empty here.
                                    decimal DANMEN_CHOHEN_1_METERVal = wk_keijo_Rap_List.FirstOrDefault().DANMEN_CHOHEN_1_METER ?? 0;
                                    Rap_XLen = (DANMEN_CHOHEN_1_METERVal
                                        + (decimal)((itemx.dRpOutSize[0] + itemx.dRpOutSize[1]) * 2) / 1000.0m).ToString(stFORMAT_KEISAN_RESULT);
                                }
                                else
                                {
                                    // Other shapes widen dFndX by twice both rubble allowances:
                                    // 2000 + (100+100)*2 = 2400, which prints as 2.4.
                                    Rap_XLen = ((decimal)(itemx.dFndX + (itemx.dRpOutSize[0] + itemx.dRpOutSize[1]) * 2) / 1000.0m).ToString(stFORMAT_KEISAN_RESULT);
                                }
                            }
                            // Y mirrors X, except that "D" shapes use the overall Y length less
                            // both outer allowances instead of an index value.
                            if (decimal.Parse(string.IsNullOrEmpty(itemx.cRpSize[1]) ? "0" : itemx.cRpSize[1]) > 0)
                            {
                                Rap_YLen = ((decimal.Parse(string.IsNullOrEmpty(itemx.cRpSize[1]) ? "0" : itemx.cRpSize[1])
                                    + (decimal)(itemx.dRpOutSize[1] * 2)) / 1000.0m).ToString(stFORMAT_KEISAN);
                            }
                            else
                            {
                                wk_keijo_Rap = dojReadDokojiFusezuData.DokuritsuKisoListIndex.Where(
                                        x => x.KAI_SEQ == WK_KaiSeq && x.CHUSHIN_X == decimal.Parse(string.IsNullOrEmpty(itemx.cXname) ? "0" : itemx.cXname) && x.CHUSHIN_Y == decimal.Parse(string.IsNullOrEmpty(itemx.cYname) ? "0" : itemx.cYname)).Select(z => z.KEIJO_KBN).FirstOrDefault();
                                if (!string.IsNullOrEmpty(wk_keijo_Rap) && wk_keijo_Rap == "D")
                                {
                                    Rap_YLen = ((decimal)(itemx.dRtLenXY[1] - itemx.dOutSize[2] - itemx.dOutSize[3] + (itemx.dRpOutSize[0] + itemx.dRpOutSize[1]) * 2) / 1000.0m).ToString(stFORMAT_KEISAN_RESULT);
                                }
                                else
                                {
                                    Rap_YLen = ((decimal)(itemx.dFndY + (itemx.dRpOutSize[0] + itemx.dRpOutSize[1]) * 2) / 1000.0m).ToString(stFORMAT_KEISAN_RESULT);
                                }
                            }

                            // Rubble thickness in millimetres, converted to metres.
                            Rap_Hight = ((decimal)itemx.dRpH / 1000.0m).ToString(stFORMAT_KEISAN);

                            // A negative Y length or thickness is parenthesised so that a "*" is
                            // never directly followed by a minus sign.
                            if (Rap_YLen.Length > 0 && Rap_YLen[0] == '-')
                            {
                                Rap_YLen = "(" + Rap_YLen + ")";
                            }
                            if (Rap_Hight.Length > 0 && Rap_Hight[0] == '-')
                            {
                                Rap_Hight = "(" + Rap_Hight + ")";
                            }

                            data = Rap_XLen + "*" + Rap_YLen + "*" + Rap_Hight;

                            string DozokuseiRap;
                            // The attribute is set only when the depth-wise subtotal flag is true.
                            // It uses the absolute thickness with the "R" kind.
                            if (dokojiOption.NEKIRI_FUKASA_BETSU_SHOKEI_ROW_CREATE_FLG ?? false)
                            {
                                // 根切り深さ別集計行作成を行う場合
                                string strdata = System.Math.Abs((decimal)itemx.dRpH / 1000.0m).ToString(stFORMAT_KEISAN);
                                // 根切り
                                DozokuseiRap = writeNegiriFukasaBetsu("R", strdata);
                            }
                            else
                            {
                                // 根切り深さ別集計行作成を行わない場合
                                DozokuseiRap = "";
                            }

                            // The indented name marks this as the footing's rubble row. It is not
                            // added to the parallel list.
                            targetDatas.Add(
                                new UdtDokojiHiroi()
                                {
                                    DOKOJI_KEY = null,
                                    HYOJI_JUN = targetDatas.Count(),
                                    NM = "                    (ﾗｯﾌﾟﾙ)",
                                    CALC_SHIKI = data,
                                    TOTAL_SHIJI_S = null,
                                    TOTAL_SHIJI_E = null,
                                    MEMORY_KIGO = null,
                                    ZOKUSEI = DozokuseiRap,
                                    CALC_KEKA = null,
                                    ROW_TOTAL = null,
                                    TANI_NM = stTANI_RYUBEI,
                                    BUI_CD = null,
                                    KAMOKU_CD = null,
                                    KAIPAGE_FLG = null,
                                    SHITA_KEISEN_FLG = false,
                                });
                        }
                    }
                    //***********************************************************************
                    // 差し引き処理
                    //***********************************************************************
                    foreach (CFndRtOv itemx2 in itemx.COv)
                    {
                        // Overlap rows are written with an empty name, so they appear under their
                        // footing's row.
                        string cOriName = "";

                        string cOva_X = null;// 差引長さX（m）
                        string cOva_Y = null;// 差引長さY（m）
                        string cOva_Z = null;// 差引全高（m）
                        // Same null handling as the main row: a null flag goes to the detailed
                        // branch.
                        if (!dokojiOption.NEKIRI_SHOSAI_SHIKI_CREATE_FLG ?? false)
                        {
                            // 式1f5f を使わない場合
                            if (!dokojiOption.NEKIRI_MARUME_FLG ?? false)
                            {
                                // 丸め処理を行わない
                                cOva_X = ((decimal)itemx2.dOvlapLeng[0] / 1000.0m).ToString(stFORMAT_KEISAN);
                                cOva_Y = ((decimal)itemx2.dOvlapLeng[1] / 1000.0m).ToString(stFORMAT_KEISAN);
                                cOva_Z = ((TotalHeight) / 1000.0m).ToString(stFORMAT_KEISAN);
                            }
                            else
                            {
                                // 丸め処理を行う
                                cOva_X = ((decimal)itemx2.dOvlapLeng[0] / 1000.0m).ToString(stFORMAT_KEISAN_RESULT);
                                cOva_Y = ((decimal)itemx2.dOvlapLeng[1] / 1000.0m).ToString(stFORMAT_KEISAN_RESULT);
                                cOva_Z = ((TotalHeight) / 1000.0m).ToString(stFORMAT_KEISAN_RESULT);
                            }

                            // The leading minus subtracts the overlap volume, using the footing's
                            // TotalHeight rather than an overlap height. For example, 500 by 2400
                            // mm with TotalHeight 1650 gives "-0.5*2.4*1.65" before formatting.
                            data = "-" + cOva_X + "*" + cOva_Y + "*" + cOva_Z;

                            if (chkGLUmemodoshi(dokojiOption))
                            {
                                dataM = "-" + cOva_X + "*" + cOva_Y + "*" + getShikiGLUmemodoshi(dokojiOption);
                            }
                        }
                        else
                        {
                            // 式1f5f(フーチング表示用)をそのまま使用する場合
                            string ova_X = ((decimal)itemx2.dOvlapLeng[0] / 1000.0m).ToString(stFORMAT_KEISAN);
                            string ova_Y = ((decimal)itemx2.dOvlapLeng[1] / 1000.0m).ToString(stFORMAT_KEISAN);
                            // The detailed branch uses dOvlapHeight, unless cAlRtudLine is
                            // positive, in which case it uses the same sum as TotalHeight.
                            string ova_H = ((decimal)itemx2.dOvlapHeight / 1000.0m).ToString(stFORMAT_KEISAN);
                            if (decimal.Parse(string.IsNullOrEmpty(itemx.cAlRtudLine) ? "0" : itemx.cAlRtudLine) > 0)
                            {
                                // 根切線は全高さが高く設定されているので、共板部の差し引きは厚さが大きい
                                ova_H = ((decimal.Parse(string.IsNullOrEmpty(itemx.cAlRtudLine) ? "0" : itemx.cAlRtudLine) + (decimal)itemx.dConcThk + (decimal)itemx.dGravelThk) / 1000.0m).ToString(stFORMAT_KEISAN);
                            }

                            data = "-" + ova_X + "*" + ova_Y + "*" + ova_H;

                            if (chkGLUmemodoshi(dokojiOption))
                            {
                                dataM = "-" + ova_X + "*" + ova_Y + "*" + getShikiGLUmemodoshi(dokojiOption);
                            }

                        }

                        // Overlap rows share their footing's Dozokusei, so they fall under the
                        // same depth group.
                        targetDatas.Add(
                            new UdtDokojiHiroi()
                            {
                                DOKOJI_KEY = null,
                                HYOJI_JUN = targetDatas.Count(),
                                NM = cOriName,
                                CALC_SHIKI = data,
                                TOTAL_SHIJI_S = null,
                                TOTAL_SHIJI_E = null,
                                MEMORY_KIGO = null,
                                ZOKUSEI = Dozokusei,
                                CALC_KEKA = null,
                                ROW_TOTAL = null,
                                TANI_NM = stTANI_RYUBEI,
                                BUI_CD = null,
                                KAMOKU_CD = null,
                                KAIPAGE_FLG = null,
                                SHITA_KEISEN_FLG = false,
                            });

                        if (chkGLUmemodoshi(dokojiOption))
                        {
                            targetDatasMemodoshi.Add(
                                new UdtDokojiHiroi()
                                {
                                    DOKOJI_KEY = null,
                                    HYOJI_JUN = targetDatasMemodoshi.Count(),
                                    NM = cOriName,
                                    CALC_SHIKI = dataM,
                                    TOTAL_SHIJI_S = null,
                                    TOTAL_SHIJI_E = null,
                                    MEMORY_KIGO = null,
                                    ZOKUSEI = Dozokusei,
                                    CALC_KEKA = null,
                                    ROW_TOTAL = null,
                                    TANI_NM = stTANI_RYUBEI,
                                    BUI_CD = null,
                                    KAMOKU_CD = null,
                                    KAIPAGE_FLG = null,
                                    SHITA_KEISEN_FLG = false,
                                });
                        }
                    }
                }
            }

            // Replaces any list stored under this key. The parallel key is written only when
            // chkGLUmemodoshi is true; otherwise any list already stored there is left as it is.
            dicDokojiHiroi_TMP[RCjigyo.根切り独立基礎] = targetDatas;
            if (chkGLUmemodoshi(dokojiOption))
            {
                dicDokojiHiroi_TMP[RCjigyo.埋戻し根切り独立基礎] = targetDatasMemodoshi;
            }

            // dummy is never changed, so this path always returns true.
            return dummy;
        }

        #endregion

        #endregion

    }

}
