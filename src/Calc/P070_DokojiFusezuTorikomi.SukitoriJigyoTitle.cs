/*
 * Builds the rows of UdtDokojiHiroi for two sections of the sheet and stores each list in
 * dicDokojiHiroi under an RCjigyo key. createSukitori reads the options from
 * dojReadDokojiFusezuData and the entries of listXMLSukitoriOutput for kutaiId. It turns each
 * entry with an empty cBFlrMark into a named row with a volume formula, plus any extra formula
 * rows and the rows returned by createSukitoriNegiriAdjust. It then closes the list with total and
 * sum rows. createJigyoTitle stores a single title row. Each row's HYOJI_JUN is taken from the
 * list count just before it is added, so display order equals list position.
 */
#region 使用Nameスペース

using System;
using System.Collections.Generic;
using System.Linq;
using K_RC_CAD_CLIENT_LIB.CCalculation;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER.Base;

#endregion

namespace K_RC_SERVER.Calc
{
    /// <summary>
    ///     成果物9.3.14伏図データ取込処理のクラス
    /// </summary>
    public partial class P070_DokojiFusezuTorikomi : KRcServiceBase
    {
        /// <summary>
        /// すきとりデータ作成
        /// </summary>
        /// <returns></returns>
        private bool createSukitori()
        {
            // Every row built below goes into this list in display order, because HYOJI_JUN is
            // always read from Count() right before the Add.
            List<UdtDokojiHiroi> lstDokojiHiroi = new List<UdtDokojiHiroi>();
            //戻り値用
            bool boolOutput = false;

            UdtDokojiOption udtDokojiOption;
            // With no options nothing is built or stored, so any earlier dictionary entry for this
            // key stays as it was.
            if (dojReadDokojiFusezuData.DokojiOption != null)
            {
                udtDokojiOption = dojReadDokojiFusezuData.DokojiOption;
            }
            else
            {
                //取込不要
                return false;
            }


            //名称
            string stNM = null;
            //計算式
            string stCALC_SHIKI = null;
            //属性
            string stZOKUSEI = null;
            //備考
            string stBIKO = null;


            //タイトル行
            //すきとりデータがある場合はタイトル行を追加
            if (listXMLSukitoriOutput != null && listXMLSukitoriOutput.Count() > 0)
            {
                // The title row has display order 0 and no formula or unit. The check counts the
                // outer collection, not the kutaiId entry, so the title can be added even when the
                // loop adds no detail rows.
                UdtDokojiHiroi udtDokojiHiroiTitle = new UdtDokojiHiroi
                {
                    DOKOJI_KEY = null,
                    HYOJI_JUN = 0,
                    NM = STR_SUKITORI,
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
                lstDokojiHiroi.Add(udtDokojiHiroiTitle);
            }

            //明細データ
            foreach (CPlow cPlow in listXMLSukitoriOutput[kutaiId].Where(x => string.IsNullOrEmpty(x.cBFlrMark)))
            {
                // Stays null unless the floor type is 2; the extra-row block further down reads it
                // again for that type.
                List<string> stStrCalc = null;

                #region Culc Data
                //名称 //例)  0012-0051  0018-0065 S1
                stNM = RightB(cPlow.cBsLineInf[0], 4) + "-" + RightB(cPlow.cBsLineInf[1], 4) + " " + RightB(cPlow.cBsLineInf[2], 4) + "-" + RightB(cPlow.cBsLineInf[3], 4);
                // PadRight only lengthens a name shorter than 12 characters and never cuts a
                // longer one.
                stNM = stNM.PadRight(12);
                if (!string.IsNullOrEmpty(cPlow.cSpMark))
                {
                    // The final name is four spaces, the padded name, then "  S" and the mark, or
                    // "  S?" when cSpMark is null or empty.
                    stNM = "    " + stNM + "  S" + cPlow.cSpMark;
                }
                else
                {
                    stNM = "    " + stNM + "  S?";
                }

                // All three lengths hold meters, converted from millimeters by dividing by 1000.
                decimal stCalcLengthX;
                decimal stCalcLengthY;
                decimal stCalcLengthZ;


                // When NEKIRI_MARUME_FLG is false the exact quotients are kept; otherwise each
                // length is rounded to two decimals.
                if (udtDokojiOption.NEKIRI_MARUME_FLG == false)
                {
                    //計算式
                    stCalcLengthX = (decimal)cPlow.dPlowXY[0] / 1000.0m; //スリーブを除いたX寸法mm⇒m
                    stCalcLengthY = (decimal)cPlow.dPlowXY[1] / 1000.0m; //スリーブを除いたY寸法mm⇒m
                    // Depth is the sum of the five thickness fields minus dGlFupLine, so it can
                    // come out zero or negative.
                    stCalcLengthZ = (decimal)(cPlow.dFloorThick + cPlow.dEndThk + cPlow.dConcThk + cPlow.dGravelThk - cPlow.dGlFupLine + cPlow.dBFlrThick) / 1000.0m; //スリーブを除いた深さ寸法mm⇒m
                }
                else
                {
                    // Midpoints round away from zero, e.g. 1235 mm gives 1.235 m, which rounds to
                    // 1.24; 1234 mm gives 1.23.
                    stCalcLengthX = Math.Round((decimal)cPlow.dPlowXY[0] / 1000.0m, 2, MidpointRounding.AwayFromZero); //スリーブを除いたX寸法mm⇒m
                    stCalcLengthY = Math.Round((decimal)cPlow.dPlowXY[1] / 1000.0m, 2, MidpointRounding.AwayFromZero); //スリーブを除いたY寸法mm⇒m
                    stCalcLengthZ = Math.Round((decimal)(cPlow.dFloorThick + cPlow.dEndThk + cPlow.dConcThk + cPlow.dGravelThk - cPlow.dGlFupLine + cPlow.dBFlrThick) / 1000.0m, 2, MidpointRounding.AwayFromZero); //スリーブを除いた深さ寸法mm⇒m
                }
                

                // For types 0 and 1 the plan area is folded into X and Y becomes 1, so the formula
                // keeps three terms; with X 2 and Y 3, X becomes 6 and Y 1.
                if (cPlow.nFlrType == 0 || cPlow.nFlrType == 1)
                {
                    stCalcLengthX = stCalcLengthX * stCalcLengthY;
                    stCalcLengthY = 1;

                    string stStrCalcLengthX = stCalcLengthX.ToString(stFORMAT_KEISAN);
                    string stStrCalcLengthY = stCalcLengthY.ToString(stFORMAT_KEISAN);
                    string stStrCalcLengthZ ;
                    // A depth of zero or less is wrapped in parentheses, so a negative depth reads
                    // X*Y*(Z) rather than X*Y*-Z.
                    if (stCalcLengthZ > 0)
                    {
                        stStrCalcLengthZ = stCalcLengthZ.ToString(stFORMAT_KEISAN);
                    }
                    else
                    {
                        stStrCalcLengthZ = "(" + stCalcLengthZ.ToString(stFORMAT_KEISAN) + ")";
                    }

                    stCALC_SHIKI = stStrCalcLengthX + "*" + stStrCalcLengthY + "*" + stStrCalcLengthZ;
                }
                //鼻隠し
                if (cPlow.nFlrType == 2)
                {
                    // For type 2 the strings go to GetSukitoriToriai without parentheses; the
                    // depth is only parenthesized in the fallback below.
                    string stStrCalcLengthX = stCalcLengthX.ToString(stFORMAT_KEISAN);
                    string stStrCalcLengthY = stCalcLengthY.ToString(stFORMAT_KEISAN);
                    string stStrCalcLengthZ = stCalcLengthZ.ToString(stFORMAT_KEISAN);

                    // Element 0 becomes this row's formula, and elements 1 and 2, when present and
                    // non-empty, become extra rows after it.
                    stStrCalc = GetSukitoriToriai(cPlow, stStrCalcLengthX, stStrCalcLengthY, stStrCalcLengthZ);
                    if (stStrCalc != null && stStrCalc.Count() > 0)
                    {
                        stCALC_SHIKI = stStrCalc[0];
                    }
                    else
                    {
                        // The fallback is used when GetSukitoriToriai returns null or an empty
                        // list. It builds X*Y*Z like types 0 and 1, but without folding Y into X.
                        if (stCalcLengthZ > 0)
                        {
                            stStrCalcLengthZ = stCalcLengthZ.ToString(stFORMAT_KEISAN);
                        }
                        else
                        {
                            stStrCalcLengthZ = "(" + stCalcLengthZ.ToString(stFORMAT_KEISAN) + ")";
                        }

                        stCALC_SHIKI = stStrCalcLengthX + "*" + stStrCalcLengthY + "*" + stStrCalcLengthZ;
                    }
                }
                //属性
                stZOKUSEI = stBIKO;

                // The detail row carries the name, the formula and the unit stTANI_RYUBEI; its
                // display order is its position in the list.
                UdtDokojiHiroi udtDokojiHiroi = new UdtDokojiHiroi
                {
                    DOKOJI_KEY = null,
                    HYOJI_JUN = lstDokojiHiroi.Count(),
                    NM = stNM,
                    CALC_SHIKI = stCALC_SHIKI,
                    TOTAL_SHIJI_S = null,
                    TOTAL_SHIJI_E = null,
                    MEMORY_KIGO = null,
                    ZOKUSEI = stZOKUSEI,
                    CALC_KEKA = null,
                    ROW_TOTAL = null,
                    TANI_NM = stTANI_RYUBEI, //"m3",
                    BUI_CD = null,
                    KAMOKU_CD = null,
                    KAIPAGE_FLG = null,
                    SHITA_KEISEN_FLG = false
                };
                lstDokojiHiroi.Add(udtDokojiHiroi);
                #endregion


                //鼻隠し
                if (cPlow.nFlrType == 2)
                {
                    // The second formula becomes a row with a null name, so it sits under the
                    // named row as a continuation.
                    if (stStrCalc != null && stStrCalc.Count() > 1 && !string.IsNullOrEmpty(stStrCalc.ElementAt(1)))
                    {
                        stCALC_SHIKI = stStrCalc.ElementAt(1);

                        UdtDokojiHiroi udtDokojiHiroiKankifuku = new UdtDokojiHiroi
                        {
                            DOKOJI_KEY = null,
                            HYOJI_JUN = lstDokojiHiroi.Count(),
                            NM = null,
                            CALC_SHIKI = stCALC_SHIKI,
                            TOTAL_SHIJI_S = null,
                            TOTAL_SHIJI_E = null,
                            MEMORY_KIGO = null,
                            ZOKUSEI = stZOKUSEI,
                            CALC_KEKA = null,
                            ROW_TOTAL = null,
                            TANI_NM = stTANI_RYUBEI, //"m3",
                            BUI_CD = null,
                            KAMOKU_CD = null,
                            KAIPAGE_FLG = null,
                            SHITA_KEISEN_FLG = false
                        };
                        lstDokojiHiroi.Add(udtDokojiHiroiKankifuku);
                    }
                    // The third formula is added the same way, and only if it is non-empty. It
                    // does not depend on the second having been added.
                    if (stStrCalc != null && stStrCalc.Count() > 2 && !string.IsNullOrEmpty(stStrCalc.ElementAt(2)))
                    {
                        stCALC_SHIKI = stStrCalc.ElementAt(2);

                        UdtDokojiHiroi udtDokojiHiroiVfuku = new UdtDokojiHiroi
                        {
                            DOKOJI_KEY = null,
                            HYOJI_JUN = lstDokojiHiroi.Count(),
                            NM = null,
                            CALC_SHIKI = stCALC_SHIKI,
                            TOTAL_SHIJI_S = null,
                            TOTAL_SHIJI_E = null,
                            MEMORY_KIGO = null,
                            ZOKUSEI = stZOKUSEI,
                            CALC_KEKA = null,
                            ROW_TOTAL = null,
                            TANI_NM = stTANI_RYUBEI, //"m3",
                            BUI_CD = null,
                            KAMOKU_CD = null,
                            KAIPAGE_FLG = null,
                            SHITA_KEISEN_FLG = false
                        };
                        lstDokojiHiroi.Add(udtDokojiHiroiVfuku);
                    }
                }

                #region 根切の面取り
                // Five (X, Y, depth) tuples are read from indices 0 to 4 of cEditX, cEditY and
                // cEditDeep. A null or empty string counts as 0, while other non-numeric text
                // makes decimal.Parse throw, and parsing follows the current culture.
                List<Tuple<decimal, decimal, decimal>> listTupledLengthOneLeWo = new List<Tuple<decimal, decimal, decimal>>();

                // 開始点を角1 (x[0], y[0], z[0])
                listTupledLengthOneLeWo.Add(Tuple.Create(decimal.Parse(string.IsNullOrEmpty(cPlow.cEditX[0]) ? "0" : cPlow.cEditX[0]), decimal.Parse(string.IsNullOrEmpty(cPlow.cEditY[0]) ? "0" : cPlow.cEditY[0]),  decimal.Parse(string.IsNullOrEmpty(cPlow.cEditDeep[0]) ? "0" : cPlow.cEditDeep[0])));
                listTupledLengthOneLeWo.Add(Tuple.Create(decimal.Parse(string.IsNullOrEmpty(cPlow.cEditX[1]) ? "0" : cPlow.cEditX[1]), decimal.Parse(string.IsNullOrEmpty(cPlow.cEditY[1]) ? "0" : cPlow.cEditY[1]),  decimal.Parse(string.IsNullOrEmpty(cPlow.cEditDeep[1]) ? "0" : cPlow.cEditDeep[1])));
                listTupledLengthOneLeWo.Add(Tuple.Create(decimal.Parse(string.IsNullOrEmpty(cPlow.cEditX[2]) ? "0" : cPlow.cEditX[2]), decimal.Parse(string.IsNullOrEmpty(cPlow.cEditY[2]) ? "0" : cPlow.cEditY[2]),  decimal.Parse(string.IsNullOrEmpty(cPlow.cEditDeep[2]) ? "0" : cPlow.cEditDeep[2])));
                listTupledLengthOneLeWo.Add(Tuple.Create(decimal.Parse(string.IsNullOrEmpty(cPlow.cEditX[3]) ? "0" : cPlow.cEditX[3]), decimal.Parse(string.IsNullOrEmpty(cPlow.cEditY[3]) ? "0" : cPlow.cEditY[3]),  decimal.Parse(string.IsNullOrEmpty(cPlow.cEditDeep[3]) ? "0" : cPlow.cEditDeep[3])));
                listTupledLengthOneLeWo.Add(Tuple.Create(decimal.Parse(string.IsNullOrEmpty(cPlow.cEditX[4]) ? "0" : cPlow.cEditX[4]), decimal.Parse(string.IsNullOrEmpty(cPlow.cEditY[4]) ? "0" : cPlow.cEditY[4]),  decimal.Parse(string.IsNullOrEmpty(cPlow.cEditDeep[4]) ? "0" : cPlow.cEditDeep[4])));


                
                // The current count is passed as the starting display order, so the returned rows
                // continue the numbering directly after this entry's rows.
                foreach (UdtDokojiHiroi udtDokojiHiroiFamenTori in createSukitoriNegiriAdjust(listTupledLengthOneLeWo, lstDokojiHiroi.Count()))
                {
                    lstDokojiHiroi.Add(udtDokojiHiroiFamenTori);
                }
                #endregion
            }

            // More than one row means the list holds something beyond its first row; when a title
            // row exists, that means at least one detail row.
            if (lstDokojiHiroi.Count() > 1)
            {
                //集計出力する
                if (udtDokojiOption.NEKIRI_BUI_BETSU_SHOKEI_ROW_CREATE_FLG == true)
                {
                    //合計行
                    UdtDokojiHiroi udtDokojiHiroiTotal = new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = lstDokojiHiroi.Count(),
                        NM = STR_TITLE_TOTAL,
                        CALC_SHIKI = null,
                        TOTAL_SHIJI_S = 2,
                        TOTAL_SHIJI_E = lstDokojiHiroi.Count(),
                        MEMORY_KIGO = stEQUAL_ND,
                        ZOKUSEI = null,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = stTANI_RYUBEI, //"m3",
                        BUI_CD = 9,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false
                    };
                    // This row must be added before the sum row below, because the sum row's count
                    // and its stND reference follow it.
                    lstDokojiHiroi.Add(udtDokojiHiroiTotal);
                }
                //戻り値
                boolOutput = true;
            }
            else
            {
                //戻り値
                boolOutput = false;
            }

            //合計行
            if (lstDokojiHiroi.Count() > 1)
            {
                //集計行
                //集計出力する
                if (udtDokojiOption.NEKIRI_BUI_BETSU_SHOKEI_ROW_CREATE_FLG == true)
                {
                    // When the total row exists, the sum row only refers to the stored value
                    // through stND and carries no range of its own.
                    UdtDokojiHiroi udtDokojiHiroiSum = new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = lstDokojiHiroi.Count(),
                        NM = STR_SUKITORI_SUM,
                        CALC_SHIKI = stND,
                        TOTAL_SHIJI_S = null, //ND開始行
                        TOTAL_SHIJI_E = null, //ND終了行
                        MEMORY_KIGO = null, //"=ND"
                        ZOKUSEI = null,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = stTANI_RYUBEI, //"m3",
                        BUI_CD = null,
                        KAMOKU_CD = "20",
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false
                    };
                    lstDokojiHiroi.Add(udtDokojiHiroiSum);
                }
                else
                {
                    // Without a total row, the sum row carries the range from 2 to its own
                    // position and the memory symbol itself. Both variants use KAMOKU_CD "20".
                    UdtDokojiHiroi udtDokojiHiroiSum = new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = lstDokojiHiroi.Count(),
                        NM = STR_SUKITORI_SUM,
                        CALC_SHIKI = null,
                        TOTAL_SHIJI_S = 2, //ND開始行
                        TOTAL_SHIJI_E = lstDokojiHiroi.Count(), //ND終了行
                        MEMORY_KIGO = stEQUAL_ND, //"=ND"
                        ZOKUSEI = null,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = stTANI_RYUBEI, //"m3",
                        BUI_CD = null,
                        KAMOKU_CD = "20",
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false
                    };
                    lstDokojiHiroi.Add(udtDokojiHiroiSum);
                }
            }


            // Runs after all rows are built, so it sees the final list. The list is passed by
            // reference with -1.
            addEmptyRow(ref lstDokojiHiroi, -1);

            //Dictionaryに格納
            dicDokojiHiroi[RCjigyo.すきとりデータ作成] = lstDokojiHiroi;
            // True only when the list had more than one row before the closing rows were added.
            return boolOutput;
        }

        /// <summary>
        /// 捨コン地業タイトル行作成
        /// </summary>
        /// <returns></returns>
        private bool createJigyoTitle()
        {
            // Reads no input data; the section is always a single title row.
            List<UdtDokojiHiroi> lstDokojiHiroi = new List<UdtDokojiHiroi>();
            //戻り値用
            bool boolOutput = false;

            // The title row uses STR_SUTECON with display order 0 and no formula, unit or codes,
            // like the title row in createSukitori.
            UdtDokojiHiroi udtDokojiHiroiTitle = new UdtDokojiHiroi
            {
                DOKOJI_KEY = null,
                HYOJI_JUN = 0,
                NM = STR_SUTECON,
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
            lstDokojiHiroi.Add(udtDokojiHiroiTitle);

            //Dictionaryに格納
            dicDokojiHiroi[RCjigyo.捨コン地業タイトル行作成] = lstDokojiHiroi;
            // Always true, since the title row is added without any condition.
            boolOutput = true;
            
            return boolOutput;
        }
    }
}
