/*
 * Builds the soil-work calculation rows for GL concrete under footing slabs and under ground-floor
 * slabs, for the current kutaiId. Each of the two methods walks its floor records, joins each one
 * to the matching normal floor record by ID, and filters through lookup tables and a comparison of
 * the GL-adjusted depth against a thickness. Each surviving floor adds a formula row of
 * width*depth*height in metres. One header row goes before the first such row and a total row
 * after the last. The finished list is stored in dicDokojiHiroi_TMP under the method's own RCjigyo
 * key. The method returns getMaxKey of that list, or 0 when no row qualified.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using K_RC_CAD_CLIENT_LIB;
using K_RC_CAD_CLIENT_LIB.CCalculation;
using K_RC_COMMON_LIB;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using K_RC_SERVER.Base;
using K_RC_SERVER_LIB;

namespace K_RC_SERVER.Calc
{
    public partial class P070_DokojiFusezuTorikomi : KRcServiceBase
    {
        /// <summary>
        /// Fills the GL-concrete footing-slab rows; the returned key is 0 when no floor passed
        /// every filter, but the list is stored either way.
        /// </summary>
        private int inputGL_Soban()
        {
            int iRetKey = default(int);
            decimal decX, decY;
            decimal decKotei;
            bool blnIsInsert = false;
            List<UdtDokojiHiroi> lstWK = new List<UdtDokojiHiroi>();
            string strNum = null;
            string strSiki = null;
            string strZokusei = null;

            UdtDokojiOption udtOption = dojReadDokojiFusezuData.DokojiOption;
            foreach (CDkBFlr xmlSobanCSV in listXMLSobanOutput[kutaiId])
            {
                // Footing records carry lBFlrID, which must match lID of a normal footing record;
                // records with no partner are skipped.
                CFlr WK_tmp_NormalCSV_Yuka = listXMLNormalSobanOutput[kutaiId].Where(y => y.lID == xmlSobanCSV.lBFlrID).FirstOrDefault();
                if (WK_tmp_NormalCSV_Yuka == null)
                    continue;

                int intRowKaiSeq = getKaiSEQ(WK_tmp_NormalCSV_Yuka.cHfloor);
                // A floor needs a footing-slab index entry for its floor sequence and slab mark,
                // because the average thickness used below comes only from that entry.
                UdtYukaListIndex udtTmpYukaIndex = dojReadDokojiFusezuData.YukaListIndex.Where(y =>
                                                                                               y.BUI_CD == (int)JigyoBuiKbn.礎版スラブ
                                                                                               && y.KAI_SEQ == intRowKaiSeq
                                                                                               && y.KIGO == WK_tmp_NormalCSV_Yuka.cSpMark).FirstOrDefault();

                if (udtTmpYukaIndex == null)
                    continue;

                // dGlConcUdThk minus the GL adjustment is in millimetres, so dividing by 1000 puts
                // it in the same metres as HEIKIN_ATSU_METER.
                decimal tmpGlKotei = ((decimal)(xmlSobanCSV.dGlConcUdThk - getValGLUmemodoshiMM(udtOption)) / 1000.0m);

                // Only floors whose adjusted GL depth is below the average thickness go on; for
                // example 0.15 m against 0.30 m passes, while 0.30 m or more is skipped. A missing
                // thickness counts as 0, which skips every floor with a non-negative depth.
                if ((tmpGlKotei - (udtTmpYukaIndex.HEIKIN_ATSU_METER ?? 0)) >= 0)
                {
                    continue;
                }


                // The header row goes in once, just before the first qualifying floor, so a run
                // with no qualifying floor leaves the list empty.
                if (!blnIsInsert)
                {
                    lstWK.Add(new UdtDokojiHiroi()
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = lstWK.Count(),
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
                        SHITA_KEISEN_FLG = false,
                    });
                    blnIsInsert = true;
                }
                string strName = WK_tmp_NormalCSV_Yuka.cXname + " " +  WK_tmp_NormalCSV_Yuka.cYname;
                // Padding to 12 and then cutting with LeftB to 12 keeps the grid-name column a
                // fixed width whether the names are short or long.
                strName = strName.PadRight(12);
                strName = LeftB(strName, 12);
                strNum = "    " + strName + "  FS" + WK_tmp_NormalCSV_Yuka.cSpMark;
                decX = (decimal)WK_tmp_NormalCSV_Yuka.nFlrAreaX;
                decY = (decimal)WK_tmp_NormalCSV_Yuka.nFlrAreaY;

                decKotei = udtTmpYukaIndex.HEIKIN_ATSU_METER ?? 0;
                // With a positive adjusted depth the height becomes the gap between depth and
                // average thickness, e.g. |150/1000 − 0.30| = 0.15 m; at zero or below, the full
                // average thickness is used.
                if ((xmlSobanCSV.dGlConcUdThk - getValGLUmemodoshiMM(udtOption)) > 0)
                {
                    decKotei = Math.Abs((decimal)(xmlSobanCSV.dGlConcUdThk - getValGLUmemodoshiMM(udtOption)) / 1000.0m - decKotei);
                }
                // Plan sizes arrive in millimetres and are written in metres; the height is
                // already in metres, so it is not divided again.
                strSiki = (decX / 1000.0m).ToString(stFORMAT_KEISAN) + "*"
                    + (decY / 1000.0m).ToString(stFORMAT_KEISAN) + "*"
                    + (decKotei).ToString(stFORMAT_KEISAN_RESULT);
                lstWK.Add(new UdtDokojiHiroi()
                {
                    DOKOJI_KEY = null,
                    HYOJI_JUN = lstWK.Count(),
                    NM = strNum,
                    CALC_SHIKI = strSiki,
                    TOTAL_SHIJI_S = null,
                    TOTAL_SHIJI_E = null,
                    MEMORY_KIGO = null,
                    ZOKUSEI = strZokusei,
                    CALC_KEKA = null,
                    ROW_TOTAL = null,
                    TANI_NM = null,
                    BUI_CD = null,
                    KAMOKU_CD = null,
                    KAIPAGE_FLG = null,
                    SHITA_KEISEN_FLG = false,
                });

                // Each opening adds a deduction row, marked by the leading minus, using the
                // opening's two sizes in metres.
                foreach (var tmpOpenList in WK_tmp_NormalCSV_Yuka.COpen)
                {
                    decX = ((decimal)tmpOpenList.nOpenSize[0]);
                    decY = ((decimal)tmpOpenList.nOpenSize[1]);

                    // A non-zero opening resets the height to the full average thickness; an
                    // opening with both sizes zero keeps whatever height decKotei last held.
                    if ((decX != 0) || (decY != 0))
                    {
                        decKotei = udtTmpYukaIndex.HEIKIN_ATSU_METER ?? 0;
                    }
                    strSiki = "-" + (decX / 1000.0m).ToString(stFORMAT_KEISAN_RESULT) + "*"
                        + (decY / 1000.0m).ToString(stFORMAT_KEISAN_RESULT) + "*"
                        + (decKotei).ToString(stFORMAT_KEISAN_RESULT);
                    lstWK.Add(new UdtDokojiHiroi()
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = lstWK.Count(),
                        NM = null,
                        CALC_SHIKI = strSiki,
                        TOTAL_SHIJI_S = null,
                        TOTAL_SHIJI_E = null,
                        MEMORY_KIGO = null,
                        ZOKUSEI = strZokusei,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = null,
                        BUI_CD = null,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false,
                    });
                }

                foreach (var tmpTorlci in WK_tmp_NormalCSV_Yuka.CToriai)
                {

                    // These sizes are rounded to three places in metres, with halves rounded away
                    // from zero, before formatting.
                    decX = Math.Round(tmpTorlci.dToriaiXY[0] / 1000.0m, 3, MidpointRounding.AwayFromZero);
                    decY = Math.Round(tmpTorlci.dToriaiXY[1] / 1000.0m, 3, MidpointRounding.AwayFromZero);

                    if ((decX != 0) || (decY != 0))
                    {
                        decKotei = udtTmpYukaIndex.HEIKIN_ATSU_METER ?? 0;
                    }
                    // Here the Y size is written before the X size, the reverse of the floor and
                    // opening rows.
                    strSiki = "-" + decY.ToString(stFORMAT_KEISAN_RESULT) + "*"
                        + decX.ToString(stFORMAT_KEISAN_RESULT) + "*"
                        + (decKotei).ToString(stFORMAT_KEISAN_RESULT);
                    lstWK.Add(new UdtDokojiHiroi()
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = lstWK.Count(),
                        NM = null,
                        CALC_SHIKI = strSiki,
                        TOTAL_SHIJI_S = null,
                        TOTAL_SHIJI_E = null,
                        MEMORY_KIGO = null,
                        ZOKUSEI = strZokusei,
                        CALC_KEKA = null,
                        ROW_TOTAL = null,
                        TANI_NM = null,
                        BUI_CD = null,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false,
                    });
                }
            }


            if (blnIsInsert)
            {
                // The total row sums from row 2 to the row count taken before it is added; with a
                // header and three detail rows (HYOJI_JUN 0 to 3) it gets HYOJI_JUN 4 and
                // TOTAL_SHIJI_E 4.
                lstWK.Add(new UdtDokojiHiroi()
                {
                    DOKOJI_KEY = null,
                    HYOJI_JUN = lstWK.Count(),
                    NM = STR_TITLE_TOTAL,
                    CALC_SHIKI = null,
                    TOTAL_SHIJI_S = 2,
                    TOTAL_SHIJI_E = lstWK.Count(),
                    MEMORY_KIGO = stEQUAL_GE,
                    ZOKUSEI = null,
                    CALC_KEKA = null,
                    ROW_TOTAL = null,
                    TANI_NM = stTANI_RYUBEI,
                    BUI_CD = null,
                    KAMOKU_CD = null,
                    KAIPAGE_FLG = null,
                    SHITA_KEISEN_FLG = false,
                });
                iRetKey = getMaxKey(lstWK);
            }
            else
            {
                iRetKey = 0;
            }

            // The list is stored even when empty, overwriting any earlier entry for this key.
            dicDokojiHiroi_TMP[RCjigyo.GLコン礎版] = lstWK;
            return iRetKey;
        }

        /// <summary>
        /// Fills the GL-concrete ground-floor slab rows in the same shape as the footing method,
        /// closing with stEQUAL_GF instead of stEQUAL_GE.
        /// </summary>
        private int inputGL_Doma()
        {
            int iRetKey;
            decimal decX, decY;
            decimal decKotei;
            bool blnIsInsert = false;
            List<UdtDokojiHiroi> lstWK = new List<UdtDokojiHiroi>();
            string strNum = null;
            string strSiki = null;
            UdtDokojiOption udtOption = dojReadDokojiFusezuData.DokojiOption;

            foreach (CDkFlr xmlYukaCSV in listXMLYukaOutput[kutaiId])
            {
                CFlr WK_tmp_NormalCSV_Yuka = listXMLNormalYukaOutput[kutaiId].Where(y => y.lID == xmlYukaCSV.lFlrID).FirstOrDefault();
                if (WK_tmp_NormalCSV_Yuka == null)
                    continue;

                // A slab mark only counts when a slab entry with that mark is marked as selected;
                // the matches are used only for this presence check.
                var lP2001 = dojReadDokojiFusezuData.JigyoBuiSlab.Where(y => y.KIGO == WK_tmp_NormalCSV_Yuka.cSpMark
                                                                                   && y.SENTAKU_FLG == true).ToList();

                if (lP2001.Count() <= 0)
                    continue;

                // The list record with type "S" for the same floor and mark supplies the slab
                // thickness in nSize[0], in millimetres.
                var tmpListYuka = listXMLListYuka.Where(y => y.cSpType == "S" && y.cSpFloor == WK_tmp_NormalCSV_Yuka.cHfloor && y.cSpMark == WK_tmp_NormalCSV_Yuka.cSpMark).FirstOrDefault();
                if (tmpListYuka == null)
                    continue;
                decimal tmpkinsaichi = (decimal)tmpListYuka.nSize[0];
                // A row follows only when the adjusted GL depth is less than that thickness, both
                // in millimetres.
                if (((decimal)(xmlYukaCSV.dGlConcUdThk - getValGLUmemodoshiMM(udtOption)) - tmpkinsaichi) < 0)
                {
                    // Each grid name is first cut to 6 with LeftB and then padded to 12, unlike
                    // the footing rows, which pad the joined name and then cut it.
                    string strName = LeftB(WK_tmp_NormalCSV_Yuka.cXname, 6) + " " + LeftB(WK_tmp_NormalCSV_Yuka.cYname, 6);
                    strName = strName.PadRight(12);
                    strNum = "    " + strName + "  S" + WK_tmp_NormalCSV_Yuka.cSpMark;
                    decX = (decimal)WK_tmp_NormalCSV_Yuka.nFlrAreaX;
                    decY = (decimal)WK_tmp_NormalCSV_Yuka.nFlrAreaY;

                    // Floors with a zero width or depth add no row, and they do not trigger the
                    // header either.
                    if ((decX != 0) && (decY != 0))
                    {
                        if (!blnIsInsert)
                        {
                            lstWK.Add(new UdtDokojiHiroi()
                            {
                                DOKOJI_KEY = null,
                                HYOJI_JUN = lstWK.Count(),
                                NM = "  土間",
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
                            blnIsInsert = true;
                        }
                        // At or below zero depth the height is the depth's magnitude plus the
                        // thickness, e.g. −50 and 150 give 200 mm; otherwise it is thickness minus
                        // depth, e.g. 150 − 100 = 50 mm, floored at 0.
                        if ((decimal)(xmlYukaCSV.dGlConcUdThk - getValGLUmemodoshiMM(udtOption)) <= 0)
                        {
                            decKotei = Math.Abs((decimal)(xmlYukaCSV.dGlConcUdThk - getValGLUmemodoshiMM(udtOption))) + tmpkinsaichi;
                        }
                        else
                        {
                            decKotei = tmpkinsaichi - (decimal)(xmlYukaCSV.dGlConcUdThk - getValGLUmemodoshiMM(udtOption));
                            if (decKotei < 0)
                            {
                                decKotei = 0;
                            }
                        }

                        // Unlike the footing rows, the height here is in millimetres and is
                        // divided by 1000 along with the plan sizes.
                        strSiki = (decX / 1000.0m).ToString(stFORMAT_KEISAN) + "*" + (decY / 1000.0m).ToString(stFORMAT_KEISAN) + "*" + (decKotei / 1000.0m).ToString(stFORMAT_KEISAN_RESULT);
                        lstWK.Add(new UdtDokojiHiroi()
                        {
                            DOKOJI_KEY = null,
                            HYOJI_JUN = lstWK.Count(),
                            NM = strNum,
                            CALC_SHIKI = strSiki,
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
                }
            }

            if (blnIsInsert)
            {
                // Built as in the footing method, so TOTAL_SHIJI_E and HYOJI_JUN both equal the
                // row count before the total row is added.
                UdtDokojiHiroi udtData = new UdtDokojiHiroi()
                {
                    DOKOJI_KEY = null,
                    HYOJI_JUN = lstWK.Count(),
                    NM = STR_TITLE_TOTAL,
                    CALC_SHIKI = null,
                    TOTAL_SHIJI_S = 2,
                    TOTAL_SHIJI_E = lstWK.Count(),
                    MEMORY_KIGO = stEQUAL_GF,
                    ZOKUSEI = null,
                    CALC_KEKA = null,
                    ROW_TOTAL = null,
                    TANI_NM = stTANI_RYUBEI,
                    BUI_CD = null,
                    KAMOKU_CD = null,
                    KAIPAGE_FLG = null,
                    SHITA_KEISEN_FLG = false,
                };
                lstWK.Add(udtData);
                iRetKey = getMaxKey(lstWK);
            }
            else
            {
                iRetKey = 0;
            }

            // Stored under the ground-slab key even when empty, paired with a returned key of 0.
            dicDokojiHiroi_TMP[RCjigyo.GLコン土間] = lstWK;
            return iRetKey;
        }
    }
}
