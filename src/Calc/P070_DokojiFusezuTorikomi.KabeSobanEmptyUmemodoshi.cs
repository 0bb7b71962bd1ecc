/*
 * These methods build rows of UdtDokojiHiroi, each with a display name and a text formula, for one
 * building part (kutaiId), and store each list in a shared dictionary under an RCjigyo key.
 * inputGL_Kabe turns beam records that carry a wall mark and lie below the GL backfill level into
 * wall volume rows, and stores them in dicDokojiHiroi_TMP. inputSobanEmpty builds empty-volume
 * rows under base slabs, plus rows from the sohori output, and stores them in dicDokojiHiroi.
 * mainUmeModoshi reads other dicDokojiHiroi entries, including the one inputSobanEmpty writes, to
 * decide which summary symbols go into the backfill formula. It therefore has to run after those
 * lists are filled.
 */
using CCalculation = K_RC_CAD_CLIENT_LIB.CCalculation;
using System;
using System.Collections.Generic;
using System.Data;
using K_RC_CAD_CLIENT_LIB.CCalculation;
using K_RC_COMMON_LIB;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER.Base;
using System.Linq;

namespace K_RC_SERVER.Calc
{
    public partial class P070_DokojiFusezuTorikomi : KRcServiceBase
    {
        /// <summary>
        /// GL-コン壁
        /// </summary>
        private int inputGL_Kabe()
        {
            // Returns the getMaxKey value of the built list when at least one wall row was added,
            // otherwise 0.
            int ret = 0;

            decimal doubleAtsu;
            decimal ridai = 0;
            decimal wallLineLength;

            UdtKabeListIndex udtKabe;
            UdtChikakabeListIndex udtChikakabe = null;
            // Set by the first qualifying beam; while it stays false, no header and no total row
            // are written.
            bool flag = false;


            // Stored into dicDokojiHiroi_TMP even when no beam qualifies, so an empty list
            // replaces any earlier one.
            List<UdtDokojiHiroi> dicRT = new List<UdtDokojiHiroi>();
            string NM = null;
            string CALC_SHIKI = null;

            var wkDokojiOption = dojReadDokojiFusezuData.DokojiOption;


            // Walks every beam output for the current kutaiId.
            foreach (CBeamRt beam in listXMLHariOutput[kutaiId])
            {
                // A beam qualifies when it has a wall mark and (dGlBupLine − backfill mm) + bottom
                // plus-thickness < 0; e.g. −1500 − 300 + 100 = −1700 qualifies. An empty
                // plus-thickness counts as 0, and non-numeric text makes decimal.Parse throw.
                if (!string.IsNullOrEmpty(beam.cWallMark) &&
                   (beam.dGlBupLine -
                     getValGLUmemodoshiMM(wkDokojiOption)) +
                     decimal.Parse(string.IsNullOrEmpty(beam.cPlusThick[(int)EArrayPlusthickDirection.eBottom]) ? "0" : beam.cPlusThick[(int)EArrayPlusthickDirection.eBottom]) < 0)
                {
                    // The header row is added once, with HYOJI_JUN 0, just before the first wall
                    // row.
                    if (!flag)
                    {
                        dicRT.Add(new UdtDokojiHiroi()
                        {
                            HYOJI_JUN = 0,
                            NM = "  壁"
                        });
                        flag = true;
                    }

                    //・厚：「梁リスト」の「下端開始位置」から「下端終了位置」の差分の絶対値となり ㎜→m 変換必要
                    //・厚：左記に加え「壁厚指示」リストの増し分３段目(下)が存在すれば ㎜→m 変換して加算

                    string strPlace =
                        "    " +
                        (RightB(beam.cBsLine[(int)CCalculation.EArrayLineTypeIndex.eLeft], 4) + " " +
                        RightB(beam.cBsLine[(int)CCalculation.EArrayLineTypeIndex.eCenter], 4) + " " +
                        RightB(beam.cBsLine[(int)CCalculation.EArrayLineTypeIndex.eRight], 4)).PadRight(12) +
                         "  " +
                         beam.cWallMark;

                    //階SEQ
                    int WK_tmp_KaiSeq = getKaiSEQ(beam.cVfloor);

                    //取得
                    udtKabe = dojReadDokojiFusezuData.KabeListIndex.FirstOrDefault(x =>
                        x.KAI_SEQ == WK_tmp_KaiSeq &&
                        x.KIGO == beam.cWallMark);

                    // The wall list is searched by floor SEQ and mark; the underground wall list
                    // is searched only when no wall matches.
                    if (udtKabe == null)
                    {
                        udtChikakabe = dojReadDokojiFusezuData.ChikakabeListIndex.FirstOrDefault(x =>
                            x.KAI_SEQ == WK_tmp_KaiSeq &&
                            x.KIGO == beam.cWallMark);
                    }

                    // The thickness comes from the wall entry, then from the underground wall
                    // entry, then defaults to 0; a null ATSU_METER also gives 0. It is already in
                    // metres, so it is not divided by 1000.
                    if (udtKabe == null)
                    {
                        if (udtChikakabe == null)
                        {
                            doubleAtsu = 0;
                        }
                        else
                        {
                            doubleAtsu = udtChikakabe.ATSU_METER ?? 0;
                        }
                    }
                    else
                    {
                        doubleAtsu = udtKabe.ATSU_METER ?? 0;
                    }

                    // The depth takes the absolute value before adding the bottom plus-thickness:
                    // |−1800| + 100 = 1900 mm, which is written as 1.9 m.
                    ridai =
                        Math.Abs(beam.dGlBupLine - getValGLUmemodoshiMM(wkDokojiOption)) +
                        decimal.Parse(string.IsNullOrEmpty(beam.cPlusThick[(int)EArrayPlusthickDirection.eBottom]) ? "0" : beam.cPlusThick[(int)EArrayPlusthickDirection.eBottom]);

                    // The wall length is the span minus both end slides; e.g. 6000 − (200 + 300) =
                    // 5500 mm, written as 5.5 m.
                    wallLineLength = beam.dSpan - (beam.dSlideL + beam.dSlideR);

                    // The formula is depth m × thickness m × length m, each value formatted with
                    // stFORMAT_KEISAN_RESULT.
                    CALC_SHIKI =
                        (ridai / 1000.0m).ToString(stFORMAT_KEISAN_RESULT) + "*" +
                        doubleAtsu.ToString(stFORMAT_KEISAN_RESULT) + "*" +
                        (wallLineLength / 1000.0m).ToString(stFORMAT_KEISAN_RESULT);

                    // HYOJI_JUN is the count before the add, so wall rows are numbered 1, 2, …
                    // after the header at 0.
                    dicRT.Add(new UdtDokojiHiroi
                    {
                        HYOJI_JUN = dicRT.Count(),
                        NM = strPlace,
                        CALC_SHIKI = CALC_SHIKI
                    });
                }
            }

            if (flag)
            {
                // Count() is read before the add, so TOTAL_SHIJI_E and HYOJI_JUN both equal this
                // total row's own position; the total range starts at 2.
                dicRT.Add(new UdtDokojiHiroi()
                {
                    HYOJI_JUN = dicRT.Count(),
                    NM = STR_TITLE_TOTAL,
                    TOTAL_SHIJI_S = 2,
                    TOTAL_SHIJI_E = dicRT.Count(),
                    MEMORY_KIGO = stEQUAL_GG,
                    TANI_NM = stTANI_RYUBEI
                });

                ret = getMaxKey(dicRT);
            }
            else
            {
                ret = 0;
            }

            // The result goes to the temporary dictionary, replacing any list already under GLコン壁.
            dicDokojiHiroi_TMP[RCjigyo.GLコン壁] = dicRT;
            return ret;

        }


        /// <summary>
        /// 礎版空ｍ３
        /// </summary>
        private bool inputSobanEmpty()
        {
            // True only when a total row is added at the end.
            bool ret = false;

            //獲得したドジ広異を保存
            List<UdtDokojiHiroi> dicRT = new List<UdtDokojiHiroi>();

            string NM = null;
            string CALC_SHIKI = null;

            var wkDokojiOption = dojReadDokojiFusezuData.DokojiOption;

            // Keeps base slab records with nCk 1 whose dGlFupLine + backfill is non-zero and whose
            // dGlConcUdThk − backfill is negative; the backfill is added here but subtracted in
            // the wall method.
            List<CDkBFlr> listXMLSobanDKWorkCk =
                listXMLSobanOutput[kutaiId].Where(x =>
                x.nCk == 1 &&
                x.dGlFupLine + getValGLUmemodoshiMM(wkDokojiOption) != 0 &&
                x.dGlConcUdThk - getValGLUmemodoshiMM(wkDokojiOption) < 0
                ).ToList();

            //礎版の空ｍ３あり
            if (listXMLSobanDKWorkCk.Count() > 0)
            {
                //「礎版空寸法量(m3)」-》「礎板空リスト配列」との行間隔は数値１
                addEmptyRow(ref dicRT, -1);

                // The blank row and this title row are written only when some base slab passed the
                // filter; sohori rows further down can still appear without them.
                var tmpUdt = new UdtDokojiHiroi
                {
                    HYOJI_JUN = dicRT.Count(),
                    NM = STR_EMPTY_RYUBEI
                };
                dicRT.Add(tmpUdt);
            }

            //基礎版リスト自身でデータ作成する
            foreach (CDkBFlr x in listXMLSobanDKWorkCk)
            {
                //アウトプットのリストの作成の
                //・礎板空リスト：核B-床Flr情報取出.ｘNameｙName+核B-床Flr情報取出.形状Type+核B-床Flr情報取出.形状Markを結合し出力し、「Space(2)」加える　※仕様未定箇所
                //・(.SPｘ*SPｙ-EX))*(GL-UU)

                CFlr floor = listXMLNormalSobanOutput[kutaiId].Where(y => y.lID == x.lBFlrID).FirstOrDefault();

                // A base slab with no CFlr whose lID equals its lBFlrID produces no row.
                if (floor != null)
                {
                    string strPlace = floor.cXname + " " + floor.cYname;
                    strPlace = strPlace.PadRight(12);
                    // The name is padded to 12 and then cut with LeftB to 12, so the type and mark
                    // always start at the same column.
                    strPlace = LeftB(strPlace, 12);

                    NM = "    " + strPlace + "  " + floor.cSpType + floor.cSpMark;

                    //SPX:SP間長さ
                    decimal doubleSP1 = (decimal)x.dAreaSize[(int)CCalculation.EArrayAreaSizeIndex.eX];

                    //SPY:SP間長さ
                    decimal doubleSP2 = (decimal)x.dAreaSize[(int)CCalculation.EArrayAreaSizeIndex.eY];

                    //GL-UU:GL-コンクリート厚
                    decimal dTMP_GL = (decimal)(x.dGlFupLine + getValGLUmemodoshiMM(wkDokojiOption));

                    // GL−UU in mm is dGlFupLine + backfill; e.g. −1200 + 200 = −1000, written as
                    // −1.0 m.
                    decimal dTmpGL_UU = dTMP_GL;
                    // A negative depth is wrapped in brackets, so the formula reads *( … ) instead
                    // of placing a minus sign right after the *.
                    if (dTmpGL_UU >= 0)
                    {
                        CALC_SHIKI =
                            //SPX:SP間長さ
                            (doubleSP1 / 1000.0m).ToString(stFORMAT_KEISAN_RESULT) + "*" +
                            //SPY:SP間長さ
                            (doubleSP2 / 1000.0m).ToString(stFORMAT_KEISAN_RESULT) + "*" +
                            //(GL-UU)
                            (dTmpGL_UU / 1000.0m).ToString(stFORMAT_KEISAN_RESULT);
                    }
                    else
                    {
                        CALC_SHIKI =
                            //SPX:SP間長さ
                            (doubleSP1 / 1000.0m).ToString(stFORMAT_KEISAN_RESULT) + "*" +
                            //SPY:SP間長さ
                            (doubleSP2 / 1000.0m).ToString(stFORMAT_KEISAN_RESULT) + "*(" +
                            //(GL-UU)
                            (dTmpGL_UU / 1000.0m).ToString(stFORMAT_KEISAN_RESULT) + ")";
                    }

                    //控除Vol
                    if (x.dConVol > 0)
                    {
                        // dConVol is subtracted only when positive and is written unscaled, unlike
                        // the mm values above.
                        CALC_SHIKI = CALC_SHIKI + "-" + x.dConVol.ToString(stFORMAT_KEISAN_RESULT);
                    }

                    //増しVol
                    if (x.dConAFndVol > 0)
                    {
                        // dConAFndVol is added only when positive, also unscaled.
                        CALC_SHIKI = CALC_SHIKI + "+" + x.dConAFndVol.ToString(stFORMAT_KEISAN_RESULT);
                    }

                    var tmpUdt = new UdtDokojiHiroi
                    {
                        HYOJI_JUN = dicRT.Count(),
                        NM = NM,
                        CALC_SHIKI = CALC_SHIKI
                    };
                    dicRT.Add(tmpUdt);
                }
            }


            //礎板空リストDS DJI->BND
            foreach (var XMLRes in listXMLSohoriOutput[kutaiId].Where(x =>
                                        x.nVolCalcCk == 1 &&
                                        x.dAreaSize > 0 &&
                                        x.nMstpFlg == 0
                                        ))
            {
                //基礎版リスト自身でデータ作成する
                //・礎板空リスト：線文字Nameを出力し、Space(2)を加える　※仕様未定箇所
                //・(.SPｙ*SanpX-EX)*(GL-UU)

                string strPlace = RightB(XMLRes.cSngCalcName, 12);

                // The name is taken from the right of cSngCalcName with RightB to 12, then padded
                // to 12 for alignment.
                strPlace = strPlace.PadRight(12);

                NM = "    " + strPlace;

                //SPｙ
                decimal doubleSP = XMLRes.dDist;

                //SanpX
                decimal doubleSanp = XMLRes.dAreaMod;

                //GL-UU
                decimal dGL_UU = (decimal)XMLRes.dDeep;

                // dDist and dAreaMod are written as they are; only dDeep is converted from mm to
                // m. A negative depth is bracketed, as for the base slabs.
                if (dGL_UU >= 0)
                {
                    CALC_SHIKI =
                        //SPｙ
                        doubleSP.ToString(stFORMAT_KEISAN_RESULT) + "*" +
                        //SanpX
                        doubleSanp.ToString(stFORMAT_KEISAN_RESULT) + "*" +
                        //(GL-UU)
                        (dGL_UU / 1000.0m).ToString(stFORMAT_KEISAN_RESULT);
                }
                else
                {
                    CALC_SHIKI =
                        //SPｙ
                        doubleSP.ToString(stFORMAT_KEISAN_RESULT) + "*" +
                        //SanpX
                        doubleSanp.ToString(stFORMAT_KEISAN_RESULT) + "*(" +
                        //(GL-UU)
                        (dGL_UU / 1000.0m).ToString(stFORMAT_KEISAN_RESULT) + ")";
                }

                var tmpUdt = new UdtDokojiHiroi
                {
                    HYOJI_JUN = dicRT.Count(),
                    NM = NM,
                    CALC_SHIKI = CALC_SHIKI
                };
                dicRT.Add(tmpUdt);

            }

            // More than one row is required. A single sohori row with no base slab rows therefore
            // gets no total, and false is returned.
            if (dicRT.Count() > 1)
            {
                // The total range starts at 3. TOTAL_SHIJI_E equals the count before the add,
                // which is this row's own position.
                dicRT.Add(new UdtDokojiHiroi()
                {
                    HYOJI_JUN = dicRT.Count(),
                    NM = STR_TITLE_TOTAL,
                    TOTAL_SHIJI_S = 3,
                    TOTAL_SHIJI_E = dicRT.Count(),
                    MEMORY_KIGO = stEQUAL_KM,
                    TANI_NM = stTANI_RYUBEI
                });
                ret = true;
            }
            else
            {
                ret = false;
            }

            // Stored whether or not a total was made; mainUmeModoshi repeats the same Count() > 1
            // test on this key to decide on "-KM".
            dicDokojiHiroi[RCjigyo.礎版空m3] = dicRT;

            return ret;
        }


        /// <summary>
        /// 埋戻し
        /// </summary>
        private bool mainUmeModoshi(Tuple<bool, bool> flgJyariJigyo)
        {
            //獲得したドジ広異を保存
            List<UdtDokojiHiroi> dicRT = new List<UdtDokojiHiroi>();
            // Nothing in the method sets false, so it always returns true.
            bool ret = false;

            //「埋戻し」行を表示
            addEmptyRow(ref dicRT, -1);

            // Follows the blank row added just above; this title row precedes the single formula
            // row.
            var tmpUdt = new UdtDokojiHiroi
            {
                HYOJI_JUN = dicRT.Count(),
                NM = STR_UMEMODOSHI
            };
            dicRT.Add(tmpUdt);


            //「NZ」～：
            //数量集計（礎版空ｍ３）出力 ="=KM"
            //ラップル出力表示除外の行 又は ラップル型枠除外の行が存在     ="=RP"
            //捨コン自動計作成計算書表示有                               -「SZ」の+記号を付ける
            //数量集計（掘削)」表示有                                   -「JF」の+記号を付ける
            //重量物ピット一覧データ」にピットのGL-が１以上の場合          -「JD」の+記号を付ける

            // “NZ”
            string CALC_SHIKI = stNZ;



            // “+”+“UN”
            //　「土質条件」画面の「GL埋戻面」が値ありの場合	+UN
            if (chkGLUmemodoshi(dojReadDokojiFusezuData.DokojiOption))
            {
                // "+UN" is added when chkGLUmemodoshi reports a GL backfill surface in the
                // options.
                CALC_SHIKI = CALC_SHIKI + "+UN";
            }

            // “+”+“ND”
            //「重量物ピット一覧データ」にピットのGL-が１以上の場合	+ND
            if (dicDokojiHiroi.ContainsKey(RCjigyo.すきとりデータ作成) && (dicDokojiHiroi[RCjigyo.すきとりデータ作成].Count() > 2))
            {
                // "+ND" needs more than two rows in the すきとりデータ作成 list, not just one.
                CALC_SHIKI = CALC_SHIKI + "+ND";
            }

            // GL上土間地業あり
            if (dicDokojiHiroi.ContainsKey(RCjigyo.GL上土間地業) && (dicDokojiHiroi[RCjigyo.GL上土間地業].Count() > 0))
            {
                // With GL上土間地業 rows present, one combined constant replaces the separate
                // -SZ/-JF/-JD terms; it is chosen by the 捨コン計作成 rows and the two flags. A null
                // flag tuple adds nothing here.
                if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン計作成) && (dicDokojiHiroi[RCjigyo.捨コン計作成].Count() > 0))
                {
                    if (flgJyariJigyo != null)
                    {
                        // Both flags give 01, or 05 without 捨コン rows; Item1 only gives 02 or 06;
                        // Item2 only gives 03 or 07; neither gives 04 or 08.
                        if (flgJyariJigyo.Item1 && flgJyariJigyo.Item2)
                        {
                            CALC_SHIKI = CALC_SHIKI + stUMEMODOSHI_01;
                        }
                        else if (flgJyariJigyo.Item1 && (!flgJyariJigyo.Item2))
                        {
                            CALC_SHIKI = CALC_SHIKI + stUMEMODOSHI_02;
                        }
                        else if ((!flgJyariJigyo.Item1) && flgJyariJigyo.Item2)
                        {
                            CALC_SHIKI = CALC_SHIKI + stUMEMODOSHI_03;
                        }
                        else
                        {
                            CALC_SHIKI = CALC_SHIKI + stUMEMODOSHI_04;
                        }
                    }
                }
                else
                {
                    if (flgJyariJigyo != null)
                    {
                        if (flgJyariJigyo.Item1 && flgJyariJigyo.Item2)
                        {
                            CALC_SHIKI = CALC_SHIKI + stUMEMODOSHI_05;
                        }
                        else if (flgJyariJigyo.Item1 && (!flgJyariJigyo.Item2))
                        {
                            CALC_SHIKI = CALC_SHIKI + stUMEMODOSHI_06;
                        }
                        else if ((!flgJyariJigyo.Item1) && flgJyariJigyo.Item2)
                        {
                            CALC_SHIKI = CALC_SHIKI + stUMEMODOSHI_07;
                        }
                        else
                        {
                            CALC_SHIKI = CALC_SHIKI + stUMEMODOSHI_08;
                        }
                    }
                }
            }
            else
            {
                //捨コン自動計作成計算書表示有 -「SZ」
                if (dicDokojiHiroi.ContainsKey(RCjigyo.捨コン計作成) && (dicDokojiHiroi[RCjigyo.捨コン計作成].Count() > 0))
                {
                    // Without GL上土間地業, each subtraction is added separately: "-SZ" when 捨コン rows
                    // exist.
                    CALC_SHIKI = CALC_SHIKI + "-SZ";
                }

                //「数量集計（掘削)」表示有
                if (flgJyariJigyo != null)
                {
                    // "-JF" follows Item1 and "-JD" follows Item2; both are skipped when the tuple
                    // is null.
                    if (flgJyariJigyo.Item1)
                    {
                        CALC_SHIKI = CALC_SHIKI + "-JF";
                    }

                    if (flgJyariJigyo.Item2)
                    {
                        CALC_SHIKI = CALC_SHIKI + "-JD";
                    }
                }
            }



            // “-GZ”
            CALC_SHIKI = CALC_SHIKI + "-GZ";



            // “-”+”RP”
            if (((dicDokojiHiroi.ContainsKey(RCjigyo.ラップル出力) &&
                (dicDokojiHiroi[RCjigyo.ラップル出力].Count() > 0)) ||
                (dicDokojiHiroi.ContainsKey(RCjigyo.ラップル型枠) &&
                (dicDokojiHiroi[RCjigyo.ラップル型枠].Count() > 0))))
            {
                // One "-RP" is added when either the ラップル出力 list or the ラップル型枠 list has rows.
                CALC_SHIKI = CALC_SHIKI + "-RP";
            }

            // “-”+”KM”
            if (dicDokojiHiroi.ContainsKey(RCjigyo.礎版空m3) && (dicDokojiHiroi[RCjigyo.礎版空m3].Count() > 1))
            {
                // Relies on inputSobanEmpty having already stored its list in dicDokojiHiroi
                // before this call.
                CALC_SHIKI = CALC_SHIKI + "-KM";
            }

            // Example: backfill option set, no すきとり or GL上土間地業 rows, 捨コン rows present, Item1 true,
            // Item2 false, ラップル lists empty, 礎版空m3 totalled: the formula is stNZ +
            // "+UN-SZ-JF-GZ-KM".
            var tmpUdt1 = new UdtDokojiHiroi
            {
                HYOJI_JUN = dicRT.Count(),
                NM = STR_UMEMODOSHI_MEISAI,
                CALC_SHIKI = CALC_SHIKI,
                MEMORY_KIGO = stEQUAL_U,
                TANI_NM = stTANI_RYUBEI,
                BUI_CD = 12,
                KAMOKU_CD = "20"
            };
            dicRT.Add(tmpUdt1);

            // Replaces any list already stored under 埋戻しメイン.
            dicDokojiHiroi[RCjigyo.埋戻しメイン] = dicRT;
            ret = true;

            return ret;
        }


    }
}
