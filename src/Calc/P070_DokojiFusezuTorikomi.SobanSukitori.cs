/*
 * Builds the footing-slab excavation takeoff rows for the current kutaiId. Each entry of
 * listXMLSukitoriOutput that has a floor mark becomes a named volume row, up to two extra formula
 * rows, and the adjustment rows from createNegiriAdjust. All rows go into one list whose HYOJI_JUN
 * values follow the list count. GetSukitoriToriai and writeNegiriFukasaBetsu supply the formulas
 * and attributes, and the finished list is stored in dicDokojiHiroi under RCjigyo.礎版すきとり. The
 * method returns true only when at least one marked entry exists.
 */
#region 使用クラス

using K_RC_CAD_CLIENT_LIB.CCalculation;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER.Base;
using System;
using System.Collections.Generic;
using System.Linq;
#endregion

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 土工布設図⇒土工基本情報処理
    /// </summary>
    public partial class P070_DokojiFusezuTorikomi : KRcServiceBase
    {
        #region 礎版徒工

        /// <summary>
        /// 礎版徒工取込
        /// </summary>
        /// <returns></returns>
        private bool createSobanSukitori()
        {
            #region 礎版明細

            List<string> list = new List<string>();

            List<UdtDokojiHiroi> udtDokojiHiroiList = new List<UdtDokojiHiroi>();
            bool result = true;
            // Without options the method returns false before anything is stored in
            // dicDokojiHiroi.
            if (dojReadDokojiFusezuData.DokojiOption == null)
            {
                return false;
            }
            UdtDokojiOption udtDdokojVol = dojReadDokojiFusezuData.DokojiOption;
            string T1, T2, T3;
            T1 = null;
            T2 = null;
            T3 = null;
            // Only entries whose cBFlrMark is not the empty string are processed; a null mark
            // still passes this filter.
            List<CPlow> cPlowList = listXMLSukitoriOutput[kutaiId].Where(x => x.cBFlrMark != "").ToList();

            if (cPlowList.Count() > 0)
            {
                // The header row takes display order 0 and is added once, only when there is at
                // least one entry, so detail rows start at index 1.
                UdtDokojiHiroi udtDokojiHiroi2 = new UdtDokojiHiroi
                {
                    DOKOJI_KEY = null,
                    HYOJI_JUN = 0,
                    NM = "  礎版",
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
                udtDokojiHiroiList.Add(udtDokojiHiroi2);
            }
            foreach (CPlow cls in cPlowList)
            {
                // Clearing here keeps formulas returned for an earlier type 2 entry from producing
                // extra rows for a type 0 or 1 entry below.
                list.Clear();

                // The row name joins the RightB(…, 4) results of the four cBsLineInf values as
                // "a-b c-d" and pads them to 12 characters, so the floor mark lines up after them.
                string lineInf = RightB(cls.cBsLineInf[0], 4) + "-" + RightB(cls.cBsLineInf[1], 4) + " " + RightB(cls.cBsLineInf[2], 4) + "-" + RightB(cls.cBsLineInf[3], 4);
                lineInf = lineInf.PadRight(12);
                T1 = "    " + lineInf + "  " + cls.cBFlrMark;
                decimal tmp1, tmp2, tmp3;
                string strX, strY;
                // Millimetre values are divided by 1000 and rounded, midpoint away from zero, to 3
                // places, or to 2 places when NEKIRI_MARUME_FLG is set; for example 1235 gives
                // 1.235, or 1.24.
                if (udtDdokojVol.NEKIRI_MARUME_FLG == false)
                {
                    tmp1 = Math.Round((decimal)cls.dPlowXY[0] / 1000.0m, 3, System.MidpointRounding.AwayFromZero);
                    tmp2 = Math.Round((decimal)cls.dPlowXY[1] / 1000.0m, 3, System.MidpointRounding.AwayFromZero);
                    // The depth adds the floor, end, concrete, gravel and footing thicknesses and
                    // subtracts dGlFupLine, so it turns negative when dGlFupLine is larger than
                    // that sum.
                    tmp3 = Math.Round((decimal)(cls.dFloorThick + cls.dEndThk + cls.dConcThk + cls.dGravelThk - cls.dGlFupLine + cls.dBFlrThick) / 1000.0m, 3, System.MidpointRounding.AwayFromZero);
                }
                else
                {
                    tmp1 = Math.Round((decimal)cls.dPlowXY[0] / 1000.0m, 2, System.MidpointRounding.AwayFromZero);
                    tmp2 = Math.Round((decimal)cls.dPlowXY[1] / 1000.0m, 2, System.MidpointRounding.AwayFromZero);
                    tmp3 = Math.Round((decimal)(cls.dFloorThick + cls.dEndThk + cls.dConcThk + cls.dGravelThk - cls.dGlFupLine + cls.dBFlrThick) / 1000.0m, 2, System.MidpointRounding.AwayFromZero);
                }

                // For types 0 and 1 the area is folded into X and Y becomes 1, giving
                // "area*1*depth"; for example X 1.5 and Y 2.0 give an X part formatted from 3.00.
                if (cls.nFlrType == 0 || cls.nFlrType == 1)
                {
                    tmp1 = tmp1 * tmp2;
                    tmp2 = 1;
                    strX = tmp1.ToString(stFORMAT_KEISAN);
                    strY = tmp2.ToString(stFORMAT_KEISAN);
                    if (tmp3 >= 0)
                    {
                        // The depth is appended with its default decimal text, not with
                        // stFORMAT_KEISAN.
                        T2 = strX + "*" + strY + "*" + tmp3;
                    }
                    else
                    {
                        // The parentheses keep a negative depth from reading as a subtraction,
                        // e.g. "3.00*1*(-0.2)" rather than "3.00*1*-0.2".
                        T2 = strX + "*" + strY + "*(" + tmp3 + ")";
                    }
                }
                else if (cls.nFlrType == 2)
                {
                    // 大梁礎版ミトリ
                    strX = tmp1.ToString(stFORMAT_KEISAN);
                    strY = tmp2.ToString(stFORMAT_KEISAN);
                    // For type 2 the formulas come from GetSukitoriToriai, which gets the depth in
                    // the result format; its first element becomes the main formula, and the plain
                    // X*Y*depth product is used only when it returns nothing.
                    list = GetSukitoriToriai(cls, strX, strY, tmp3.ToString(stFORMAT_KEISAN_RESULT));

                    if (list.Count() > 0)
                    {
                        T2 = list.ElementAt(0);
                    }
                    else
                    {
                        if (tmp3 >= 0)
                        {
                            T2 = strX + "*" + strY + "*" + tmp3;
                        }
                        else
                        {
                            T2 = strX + "*" + strY + "*(" + tmp3 + ")";
                        }
                    }
                }

                // The attribute is built from the depth with "H" and is shared by every formula
                // row of this entry.
                T3 = writeNegiriFukasaBetsu("H", tmp3.ToString(stFORMAT_KEISAN_RESULT));
                UdtDokojiHiroi udtDokojiHiroi = new UdtDokojiHiroi
                {
                    DOKOJI_KEY = null,
                    HYOJI_JUN = udtDokojiHiroiList.Count(),
                    NM = T1,
                    CALC_SHIKI = T2,
                    TOTAL_SHIJI_S = null,
                    TOTAL_SHIJI_E = null,
                    MEMORY_KIGO = null,
                    ZOKUSEI = T3,
                    CALC_KEKA = null,
                    ROW_TOTAL = null,
                    TANI_NM = stTANI_RYUBEI,
                    BUI_CD = null,
                    KAMOKU_CD = null,
                    KAIPAGE_FLG = null,
                    SHITA_KEISEN_FLG = false
                };
                udtDokojiHiroiList.Add(udtDokojiHiroi);

                // The second and third formulas become unnamed rows under the main row; empty ones
                // are skipped and any beyond the third are ignored.
                if (list.Count() > 1 && !string.IsNullOrEmpty(list.ElementAt(1)))
                {
                    T2 = list.ElementAt(1);
                    udtDokojiHiroi = new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = udtDokojiHiroiList.Count(),
                        NM = null,
                        CALC_SHIKI = T2,
                        TOTAL_SHIJI_S = null,
                        TOTAL_SHIJI_E = null,
                        MEMORY_KIGO = null,
                        ZOKUSEI = T3,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = stTANI_RYUBEI,
                        BUI_CD = null,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false
                    };
                    udtDokojiHiroiList.Add(udtDokojiHiroi);
                }
                if (list.Count() > 2 && !string.IsNullOrEmpty(list.ElementAt(2)))
                {
                    T2 = list.ElementAt(2);
                    udtDokojiHiroi = new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = udtDokojiHiroiList.Count(),
                        NM = null,
                        CALC_SHIKI = T2,
                        TOTAL_SHIJI_S = null,
                        TOTAL_SHIJI_E = null,
                        MEMORY_KIGO = null,
                        ZOKUSEI = T3,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = stTANI_RYUBEI,
                        BUI_CD = null,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false
                    };
                    udtDokojiHiroiList.Add(udtDokojiHiroi);
                }

                // 礎版交点明細
                List<Tuple<decimal, decimal, decimal>> Tlist = new List<Tuple<decimal, decimal, decimal>>();
                // Five edit points are read as X, Y and depth, with empty text taken as 0;
                // decimal.Parse throws on text that is not a number, and each array needs at least
                // five elements.
                Tlist.Add(Tuple.Create(decimal.Parse(string.IsNullOrEmpty(cls.cEditX[0]) ? "0" : cls.cEditX[0]), decimal.Parse(string.IsNullOrEmpty(cls.cEditY[0]) ? "0" : cls.cEditY[0]), decimal.Parse(string.IsNullOrEmpty(cls.cEditDeep[0]) ? "0" : cls.cEditDeep[0])));
                Tlist.Add(Tuple.Create(decimal.Parse(string.IsNullOrEmpty(cls.cEditX[1]) ? "0" : cls.cEditX[1]), decimal.Parse(string.IsNullOrEmpty(cls.cEditY[1]) ? "0" : cls.cEditY[1]), decimal.Parse(string.IsNullOrEmpty(cls.cEditDeep[1]) ? "0" : cls.cEditDeep[1])));
                Tlist.Add(Tuple.Create(decimal.Parse(string.IsNullOrEmpty(cls.cEditX[2]) ? "0" : cls.cEditX[2]), decimal.Parse(string.IsNullOrEmpty(cls.cEditY[2]) ? "0" : cls.cEditY[2]), decimal.Parse(string.IsNullOrEmpty(cls.cEditDeep[2]) ? "0" : cls.cEditDeep[2])));
                Tlist.Add(Tuple.Create(decimal.Parse(string.IsNullOrEmpty(cls.cEditX[3]) ? "0" : cls.cEditX[3]), decimal.Parse(string.IsNullOrEmpty(cls.cEditY[3]) ? "0" : cls.cEditY[3]), decimal.Parse(string.IsNullOrEmpty(cls.cEditDeep[3]) ? "0" : cls.cEditDeep[3])));
                Tlist.Add(Tuple.Create(decimal.Parse(string.IsNullOrEmpty(cls.cEditX[4]) ? "0" : cls.cEditX[4]), decimal.Parse(string.IsNullOrEmpty(cls.cEditY[4]) ? "0" : cls.cEditY[4]), decimal.Parse(string.IsNullOrEmpty(cls.cEditDeep[4]) ? "0" : cls.cEditDeep[4])));
                // Passing the current count lets the adjustment rows continue the display-order
                // numbering.
                foreach (UdtDokojiHiroi Ytmp in createNegiriAdjust(Tlist, udtDokojiHiroiList.Count()))
                {
                    udtDokojiHiroiList.Add(Ytmp);
                }
            }

            #endregion

            #region 部位別集計

            //------------礎版 
            if (cPlowList.Count() > 0)
            {
                // The subtotal row is added only when its flag is set. For example, a header plus
                // three rows gives count 4, so TOTAL_SHIJI_S is 2, TOTAL_SHIJI_E is 4, its own
                // HYOJI_JUN is 4 and BUI_CD is 2.
                if (udtDdokojVol.NEKIRI_BUI_BETSU_SHOKEI_ROW_CREATE_FLG == true)
                {
                    UdtDokojiHiroi udtDokojiHiroi2 = new UdtDokojiHiroi
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = udtDokojiHiroiList.Count(),
                        NM = STR_TITLE_TOTAL,
                        CALC_SHIKI = null,
                        TOTAL_SHIJI_S = 2,
                        TOTAL_SHIJI_E = udtDokojiHiroiList.Count(),
                        MEMORY_KIGO = stEQUAL_NF,
                        ZOKUSEI = null,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = stTANI_RYUBEI,
                        BUI_CD = 2,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false
                    };
                    udtDokojiHiroiList.Add(udtDokojiHiroi2);
                }
                result = true;
            }
            else
            {
                result = false;
            }
            // The list is stored even when there were no marked entries, replacing any earlier
            // list under this key.
            dicDokojiHiroi[RCjigyo.礎版すきとり] = udtDokojiHiroiList;
            return result;

            #endregion
        }
        #endregion
    }
}
