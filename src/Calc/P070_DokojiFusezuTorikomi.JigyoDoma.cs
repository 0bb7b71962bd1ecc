/*
 * Builds the 土間 rows of the quantity sheet for the floor entries keyed by kutaiId, either for 捨コン
 * or, for any other RCjigyo value, for the gravel (砂利) case. inputJigyoDoma walks
 * listXMLYukaOutput[kutaiId] and pairs each entry with its listXMLNormalYukaOutput record by floor
 * ID. It keeps only records whose mark is selected in JigyoBuiSlab and turns each into a labelled
 * row whose formula is width*depth in metres. In the 捨コン case it also collects GL rows in a
 * separate list and appends copies of rows to listDokojiHiroi_Boushitsu and
 * listDokojiHiroi_Dannetsu. It then adds total and per-format summary rows and leaves the result
 * in dicDokojiHiroi, with GL rows in dicDokojiHiroi_TMP.
 */
using CCalculation = K_RC_CAD_CLIENT_LIB.CCalculation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlTypes;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Base;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_CAD_CLIENT_LIB;
using K_RC_SERVER.Base;
using SYMETEC_COMMON_LIB.DataObject;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 鉄筋派生量計画図の土間データ取込み処理
    /// </summary>
    public partial class P070_DokojiFusezuTorikomi : KRcServiceBase
    {
        /// <summary>
        /// 事業部
        /// </summary>
        /// <param name="prm">事業部区分</param>
        /// <returns></returns>
        private bool inputJigyoDoma(RCjigyo prm)
        {
            bool bRetVal = false;
            //事業部ごとのRowを格納する。
            List<UdtDokojiHiroi> listTMP_Doma = new List<UdtDokojiHiroi>();//1次格納
            // Holds GL rows in the 捨コン case only; unlike listTMP_Doma it gets no header row, so
            // its HYOJI_JUN numbering starts at 0 with the first data row.
            List<UdtDokojiHiroi> listTMP_DomaGL = new List<UdtDokojiHiroi>();

            string addRow = null;
            string strW = null;
            string strW_GL = null;
            // Becomes each data row's ZOKUSEI; the summary stage later groups rows by this value
            // and adds one summary row per distinct non-empty value.
            string dokojiFormat = null;

            //防湿用中膜事業が無いか
            bool flgHoushitu = dojReadDokojiFusezuData.JigyoBuiSlab.Where(x => x.BOUSHITSU_FUYO_FLG == false).Count() > 0;

            //断熱用中膜事業が無いか
            bool flgDanroh = dojReadDokojiFusezuData.JigyoBuiSlab.Where(x => x.DANNETSU_FUYO_FLG == false).Count() > 0;

            //土間用計算書
            UdtDokojiHiroi dom = new UdtDokojiHiroi()
            {
                DOKOJI_KEY = null,
                HYOJI_JUN = 0,
                NM = "  土間",
                CALC_SHIKI = null,
                TOTAL_SHIJI_S = null,
                TOTAL_SHIJI_E = null,
                MEMORY_KIGO = null,
                ZOKUSEI = null,
                CALC_KEKA = null,
                TANI_NM = null,
                ROW_TOTAL = null,
                BUI_CD = null,
                KAMOKU_CD = null,
                KAIPAGE_FLG = null,
                SHITA_KEISEN_FLG = false
            };
            // The header goes in first with HYOJI_JUN 0, so a data row's HYOJI_JUN equals its
            // 1-based sheet position minus one, and Count() > 1 later means at least one data row
            // exists.
            listTMP_Doma.Add(dom);

            if (this.listXMLDKEnv.CDkBFlr != null)
            {
                double wTrans = (double)this.listXMLDKEnv.CDkBFlr.dOutSize / 1000; //変換後
            }
            // Floor entries with no matching record, or whose mark is not selected, add no row and
            // do not change any numbering.
            foreach (CCalculation.CDkFlr x in this.listXMLYukaOutput[kutaiId])
            {
                // Matches on lID == lFlrID and takes the first hit, so duplicate IDs in
                // listXMLNormalYukaOutput are ignored after the first.
                CCalculation.CFlr WK_tmp_CSV_NormalYuka = this.listXMLNormalYukaOutput[kutaiId]
                                                                .Where(y => y.lID == x.lFlrID)
                                                                .FirstOrDefault();
                // A row is produced only when a JigyoBuiSlab entry has the same KIGO as cSpMark
                // and SENTAKU_FLG set.
                if (WK_tmp_CSV_NormalYuka != null)
                {
                    //指示の事業部
                    if (this.dojReadDokojiFusezuData.JigyoBuiSlab.Where(y => (y.KIGO == WK_tmp_CSV_NormalYuka.cSpMark && y.SENTAKU_FLG == true)).Count() > 0)
                    {
                        //追加仕様F_027　厚み
                        if (WK_tmp_CSV_NormalYuka.nFlrAreaX > 0 && WK_tmp_CSV_NormalYuka.nFlrAreaY > 0)
                        {
                            //追加仕様F_032　土間フォーマット
                            if (prm == RCjigyo.捨コン)
                            {
                                // The positive-area check guards only this ZOKUSEI selection; the
                                // label, formula and row are built below whether or not both areas
                                // are positive.
                                decimal dTmpAtsu = 0;
                                dTmpAtsu = (decimal)x.dConcThk;
                                // Index 5 of DicSuteConAtsuCnt must be in 1..26 and the concrete
                                // thickness must be non-zero; otherwise the row gets no format and
                                // is left out of the per-format summary.
                                if (this.dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt[5] >= 1 && this.dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt[5] <= 26 && dTmpAtsu != 0)
                                {
                                    // For example, dConcThk 50 gives 50 / 1000 = 0.05, so ZOKUSEI
                                    // is "E" followed by 0.05 in stFORMAT_KEISAN_RESULT format.
                                    dokojiFormat = "E" + (dTmpAtsu / 1000.0m).ToString(stFORMAT_KEISAN_RESULT);
                                }
                                else
                                {
                                    dokojiFormat = null;
                                }
                            }
                            else
                            {

                                decimal dTmpAtsu = 0;
                                dTmpAtsu = (decimal)x.dGravelThk;

                                //追加仕様F_032　追加修正
                                if (this.dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[5] == 0 || this.dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[5] >= 27)
                                {
                                    // Early exit for a gravel count of 0 or 27 and above: the
                                    // header and any rows built so far are stored as the 砂利土間 list
                                    // without total or summary rows, and the rest of the floors
                                    // are not processed.
                                    this.dicDokojiHiroi[RCjigyo.砂利土間] = listTMP_Doma;
                                    return false;
                                }
                                else
                                {
                                    // Same 1..26 rule as the 捨コン branch, but using dGravelThk; for
                                    // example, 100 becomes stJE followed by 0.1.
                                    if (this.dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[5] >= 1 && this.dojReadDokojiFusezuXMLData.DicJyariAtsuCnt[5] <= 26 && dTmpAtsu != 0)
                                    {
                                        dokojiFormat = stJE + (dTmpAtsu / 1000.0m).ToString(stFORMAT_KEISAN_RESULT);
                                    }
                                    else
                                    {
                                        dokojiFormat = null;
                                    }
                                }
                            }


                        }
                        // The label starts from cXname, or a single space when cXname is null or
                        // empty.
                        string sTmpMark = "";
                        if (string.IsNullOrEmpty(WK_tmp_CSV_NormalYuka.cXname))
                        {
                            sTmpMark = " ";
                        }
                        else
                        {
                            sTmpMark = WK_tmp_CSV_NormalYuka.cXname;
                        }
                        //Rev023
                        if (string.IsNullOrEmpty(WK_tmp_CSV_NormalYuka.cXname))
                        {
                            // Both tests look at cXname, so cYname is appended (after a space)
                            // only when cXname is present; otherwise two spaces are added, giving
                            // three spaces in all.
                            sTmpMark += "  ";
                        }
                        else
                        {
                            sTmpMark += " " + WK_tmp_CSV_NormalYuka.cYname;
                        }

                        // For example, "X1" and "Y2" give "X1 Y2", which is padded to 12
                        // characters so the labels line up; longer labels are not cut.
                        sTmpMark = sTmpMark.PadRight(12);

                        // The row name is four spaces, the padded grid label, two spaces, "S" and
                        // the slab mark.
                        addRow = "    " + sTmpMark + "  S" + WK_tmp_CSV_NormalYuka.cSpMark;

                        // strTMPX and strTMPY come from edge slots 0 and 1 and widen the X size;
                        // strX and strY come from slots 2 and 3 and widen the Y size. "X" marks an
                        // edge that gets an extra dOutSize.
                        string strX = "";
                        string strY = "";
                        string strTMPX = "";
                        string strTMPY = "";

                        //注記情報がある場合はそちらを優先
                        //Rev023
                        if (WK_tmp_CSV_NormalYuka.CCons.nConPriCk == 1)
                        {
                            // When nConPriCk is 1 the note settings decide alone: an edge slot is
                            // marked only where nInstFix holds 2.
                            if (WK_tmp_CSV_NormalYuka.CCons.nInstFix[0] == 2)
                            {
                                strTMPX = "X";
                            }

                            if (WK_tmp_CSV_NormalYuka.CCons.nInstFix[1] == 2)
                            {
                                strTMPY = "X";
                            }

                            if (WK_tmp_CSV_NormalYuka.CCons.nInstFix[2] == 2)
                            {
                                strX = "X";
                            }

                            if (WK_tmp_CSV_NormalYuka.CCons.nInstFix[3] == 2)
                            {
                                strY = "X";
                            }
                        }
                        else
                        {
                            // Without the note setting, edges are marked only if the floor type,
                            // slope type and beam type are all not 1; otherwise no edge is marked
                            // and the sizes stay unchanged.
                            if (WK_tmp_CSV_NormalYuka.nFloorType != 1
                                && WK_tmp_CSV_NormalYuka.nSlopeType != 1
                                && WK_tmp_CSV_NormalYuka.nFlrBmType != 1)
                            {
                                // An edge is marked when neither a floor nor a beam mark sits on
                                // it. The test is against "", so a null mark does not count as
                                // empty here.
                                if (WK_tmp_CSV_NormalYuka.cConFlrMark[0] == "" && WK_tmp_CSV_NormalYuka.cConBmMark[0] == "")
                                {
                                    strTMPX = "X";
                                }

                                if (WK_tmp_CSV_NormalYuka.cConFlrMark[1] == "" && WK_tmp_CSV_NormalYuka.cConBmMark[1] == "")
                                {
                                    strTMPY = "X";
                                }

                                if (WK_tmp_CSV_NormalYuka.cConFlrMark[2] == "" && WK_tmp_CSV_NormalYuka.cConBmMark[2] == "")
                                {
                                    strX = "X";
                                }

                                if (WK_tmp_CSV_NormalYuka.cConFlrMark[3] == "" && WK_tmp_CSV_NormalYuka.cConBmMark[3] == "")
                                {
                                    strY = "X";
                                }
                            }
                        }
                        //小口長さ出力に部分的に。30Rev016
                        int nXadd = 0;
                        // nXadd counts the marked edges among slots 0 and 1, giving 0, 1 or 2
                        // extra outer widths in X.
                        if (strTMPX != "X")
                        {
                            if (strTMPY != "X")
                            {
                                nXadd = 0;
                            }
                            else
                            {
                                nXadd = 1;
                            }
                        }
                        else
                        {
                            if (strTMPY != "X")
                            {
                                nXadd = 1;
                            }
                            else
                            {
                                nXadd = 2;
                            }
                        }

                        int nYadd = 0;
                        // nYadd counts the marked edges among slots 2 and 3 in the same way, for
                        // Y.
                        if (strX != "X")
                        {
                            if (strY != "X")
                            {
                                nYadd = 0;
                            }
                            else
                            {
                                nYadd = 1;
                            }
                        }
                        else
                        {
                            if (strY != "X")
                            {
                                nYadd = 1;
                            }
                            else
                            {
                                nYadd = 2;
                            }
                        }
                        // Millimetres are converted to metres. For example, nFlrAreaX 3000,
                        // dOutSize 100 and nXadd 2 give (3000 + 200) / 1000 = 3.2.
                        decimal dX = ((decimal)(WK_tmp_CSV_NormalYuka.nFlrAreaX + (x.dOutSize * nXadd)) / 1000.0m);
                        decimal dY = ((decimal)(WK_tmp_CSV_NormalYuka.nFlrAreaY + (x.dOutSize * nYadd)) / 1000.0m);

                        //土間
                        strW = dX.ToString(stFORMAT_KEISAN) + "*" + dY.ToString(stFORMAT_KEISAN);
                        // HYOJI_JUN is the list count before the add, so the first data row is 1,
                        // the next 2, and so on after the header's 0.
                        UdtDokojiHiroi row = new UdtDokojiHiroi()
                        {
                            DOKOJI_KEY = null,
                            HYOJI_JUN = listTMP_Doma.Count(),
                            NM = addRow,
                            CALC_SHIKI = strW,
                            TOTAL_SHIJI_S = null,
                            TOTAL_SHIJI_E = null,
                            MEMORY_KIGO = null,
                            ZOKUSEI = dokojiFormat,
                            CALC_KEKA = null,
                            TANI_NM = null,
                            ROW_TOTAL = null,
                            BUI_CD = null,
                            KAMOKU_CD = null,
                            KAIPAGE_FLG = null,
                            SHITA_KEISEN_FLG = false
                        };
                        listTMP_Doma.Add(row);

                        // GL rows are built only for 捨コン, from the same width*depth formula
                        // multiplied by a thickness.
                        if (prm == RCjigyo.捨コン)
                        {
                            double dHout_BoushitsuAss;
                            // Looks for a list entry of type "S" on the same floor (cHfloor) with
                            // the same mark; the first match's nSize[0] is used, and 0 is used
                            // when there is none.
                            if (this.listXMLListYuka.Where(y => (y.cSpType == "S" && y.cSpFloor == WK_tmp_CSV_NormalYuka.cHfloor && y.cSpMark == WK_tmp_CSV_NormalYuka.cSpMark)).Count() > 0)
                            {
                                dHout_BoushitsuAss = this.listXMLListYuka.Where(y => (y.cSpType == "S" && y.cSpFloor == WK_tmp_CSV_NormalYuka.cHfloor && y.cSpMark == WK_tmp_CSV_NormalYuka.cSpMark)).FirstOrDefault().nSize[0];
                            }
                            else
                            {
                                dHout_BoushitsuAss = 0;
                            }

                            // The depth left below GL, in metres. For example, dGlConcUdThk 300, a
                            // backfill value of 100 and nSize 50 give (300 - 100 - 50) / 1000 =
                            // 0.15.
                            double dTemp = ((x.dGlConcUdThk - this.getValGLUmemodoshiMM(this.dojReadDokojiFusezuData.DokojiOption)) - dHout_BoushitsuAss) / 1000d;
                            // A zero or negative remaining depth adds no GL row for this floor.
                            if (dTemp > 0)
                            {
                                //小数点を含んだ捨コン厚さ
                                double wK = (x.dConcThk + x.dGravelThk) / 1000d;

                                // A GL row is added only when the matched entry has a positive
                                // nSize[0], so floors with no matching entry never get one.
                                if (dHout_BoushitsuAss > 0)
                                {
                                    double d;
                                    // Uses the smaller of the remaining depth and the
                                    // concrete-plus-gravel thickness. For example, 0.15 against
                                    // (50 + 60) / 1000 = 0.11 gives 0.11.
                                    if (dTemp >= wK)
                                    {
                                        d = wK;
                                    }
                                    else
                                    {
                                        d = dTemp;
                                    }

                                    // The GL formula extends the 土間 formula, such as
                                    // "3.2*4.5*0.11".
                                    strW_GL = strW + "*" + d.ToString(stFORMAT_KEISAN);

                                    UdtDokojiHiroi row_GL = new UdtDokojiHiroi()
                                    {
                                        DOKOJI_KEY = null,
                                        HYOJI_JUN = listTMP_DomaGL.Count(),
                                        NM = addRow,
                                        CALC_SHIKI = strW_GL,
                                        TOTAL_SHIJI_S = null,
                                        TOTAL_SHIJI_E = null,
                                        MEMORY_KIGO = null,
                                        ZOKUSEI = null,
                                        CALC_KEKA = null,
                                        TANI_NM = null,
                                        ROW_TOTAL = null,
                                        BUI_CD = null,
                                        KAMOKU_CD = null,
                                        KAIPAGE_FLG = null,
                                        SHITA_KEISEN_FLG = false
                                    };
                                    // GL rows carry no ZOKUSEI, so they are not part of any
                                    // per-format summary.
                                    listTMP_DomaGL.Add(row_GL);

                                }
                            }
                        }


                        // Copies go to lists owned outside this method, which are appended to and
                        // never cleared here; each copy is renumbered to its position in the
                        // target list.
                        if (prm == RCjigyo.捨コン)
                        {
                            if (flgHoushitu == true)
                            {
                                // flgHoushitu is true when any JigyoBuiSlab entry lacks
                                // BOUSHITSU_FUYO_FLG, but the row is copied only if an entry for
                                // this slab's own mark lacks it.
                                if (this.dojReadDokojiFusezuData.JigyoBuiSlab.Where(y => (y.KIGO == WK_tmp_CSV_NormalYuka.cSpMark && y.BOUSHITSU_FUYO_FLG == false)).Count() > 0)
                                {
                                    UdtDokojiHiroi rowTMP = CommonUtility.DeepCopy(row);
                                    rowTMP.HYOJI_JUN = listDokojiHiroi_Boushitsu.Count();
                                    // The copy comes from CommonUtility.DeepCopy, and its
                                    // HYOJI_JUN is set from the 防湿 list's count before the add.
                                    listDokojiHiroi_Boushitsu.Add(rowTMP);
                                }
                            }

                            if (flgDanroh == true)
                            {
                                // Same rule for the 断熱 list, using DANNETSU_FUYO_FLG for this
                                // mark.
                                if (this.dojReadDokojiFusezuData.JigyoBuiSlab.Where(y => (y.KIGO == WK_tmp_CSV_NormalYuka.cSpMark && y.DANNETSU_FUYO_FLG == false)).Count() > 0)
                                {
                                    UdtDokojiHiroi rowTMP = CommonUtility.DeepCopy(row);
                                    rowTMP.HYOJI_JUN = listDokojiHiroi_Dannetsu.Count();
                                    listDokojiHiroi_Dannetsu.Add(rowTMP);
                                }
                            }
                        }
                    }
                }
            }

            //土間合計行を付ける
            if (prm == RCjigyo.捨コン)
            {
                // More than one entry means the header plus at least one data row; otherwise no
                // total or summary rows are added.
                if (listTMP_Doma.Count() > 1)
                {
                    // The range counts the header as row 1. For example, a header plus 3 data rows
                    // gives count 4, so the total covers rows 2 to 4 and the row itself gets
                    // HYOJI_JUN 4.
                    UdtDokojiHiroi TotalRow = new UdtDokojiHiroi()
                    {
                        DOKOJI_KEY = null,
                        HYOJI_JUN = listTMP_Doma.Count(),
                        NM = "",
                        CALC_SHIKI = null,
                        TOTAL_SHIJI_S = 2,
                        TOTAL_SHIJI_E = listTMP_Doma.Count(),
                        MEMORY_KIGO = stEQUAL_E,
                        ZOKUSEI = null,
                        CALC_KEKA = null,
                        TANI_NM = "㎡",
                        ROW_TOTAL = null,
                        BUI_CD = null,
                        KAMOKU_CD = null,
                        KAIPAGE_FLG = null,
                        SHITA_KEISEN_FLG = false
                    };
                    // The total row has a null ZOKUSEI, so it falls into the same null group as
                    // the header in the grouping below.
                    listTMP_Doma.Add(TotalRow);


                    //集計は仕様指示書A22以下
                    if (listTMP_Doma.GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Count() >= 1)
                    {
                        // The limit counts distinct ZOKUSEI values, including the null group of
                        // the header and total, so at most 25 formats can get summary rows; with
                        // more, no summary rows are added.
                        if (listTMP_Doma.GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Count() <= 26)
                        {
                            //最大のプルダウンが26(C2が空白である事が多いが26が一般的である為)
                            //数量の重複を検知し、仕様指示書A21以降の書き方で措定
                            var keisanshiki = listTMP_Doma.GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Select(x => x.ZOKUSEI).ToList();
                            // GroupBy keeps the order in which values first appear, so summary
                            // rows follow the order of the data rows that first used each format.
                            var rows = new List<int>();
                            foreach (var s in keisanshiki)
                            {
                                // Null or empty formats get no summary row, so only entries that
                                // passed the 1..26 thickness rule are summarised.
                                if (!string.IsNullOrEmpty(s))
                                {

                                    // Each arrow row carries one format value in ZOKUSEI and has
                                    // no row range.
                                    UdtDokojiHiroi TotalRow_Jyusan = new UdtDokojiHiroi()
                                    {
                                        DOKOJI_KEY = null,
                                        HYOJI_JUN = listTMP_Doma.Count(),
                                        NM = null,
                                        CALC_SHIKI = null,
                                        TOTAL_SHIJI_S = null,
                                        TOTAL_SHIJI_E = null,
                                        MEMORY_KIGO = stEQUAL_ARROW,
                                        ZOKUSEI = s,
                                        CALC_KEKA = null,
                                        TANI_NM = "㎡",
                                        ROW_TOTAL = null,
                                        BUI_CD = null,
                                        KAMOKU_CD = null,
                                        KAIPAGE_FLG = null,
                                        SHITA_KEISEN_FLG = false
                                    };

                                    listTMP_Doma.Add(TotalRow_Jyusan);
                                    // Records the 1-based position of the arrow row just added.
                                    // For example, with 5 entries before it, the first arrow row
                                    // is recorded as 6.
                                    rows.Add(listTMP_Doma.Count());
                                }
                            }

                            //計算
                            //①＝A2
                            //②＝A3
                            var i = 1;
                            // One result row per recorded position, in the same order. For
                            // example, positions 6 and 7 give rows 8 and 9, each of which points
                            // at a single row.
                            foreach (int row in rows)
                            {
                                // i starts at 1 and rises with each row, so the n-th format takes
                                // DicSuteConKigo[5][n]; index 0 is never read here.
                                UdtDokojiHiroi TotalRow_Jyusan = new UdtDokojiHiroi()
                                {
                                    DOKOJI_KEY = null,
                                    HYOJI_JUN = listTMP_Doma.Count(),
                                    NM = null,
                                    CALC_SHIKI = null,
                                    TOTAL_SHIJI_S = row,
                                    TOTAL_SHIJI_E = row,
                                    MEMORY_KIGO = "=" + this.dojReadDokojiFusezuXMLData.DicSuteConKigo[5][i],
                                    ZOKUSEI = null,
                                    CALC_KEKA = null,
                                    TANI_NM = "㎡",
                                    ROW_TOTAL = null,
                                    BUI_CD = null,
                                    KAMOKU_CD = null,
                                    KAIPAGE_FLG = null,
                                    SHITA_KEISEN_FLG = false
                                };

                                listTMP_Doma.Add(TotalRow_Jyusan);
                                i++;
                            }
                        }
                    }
                }
            }
            else
            {
                // The gravel branch adds no overall total row, only the per-format arrow and
                // result rows, so positions are counted from the header plus the data rows alone.
                if (listTMP_Doma.Count() > 1)
                {
                    //集計は仕様指示書A22以下
                    if (listTMP_Doma.GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Count() >= 1)
                    {
                        // Same limit of 26 distinct ZOKUSEI values as in the 捨コン branch, with the
                        // null group of the header included.
                        if (listTMP_Doma.GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Count() <= 26)
                        {
                            //最大のプルダウンが26(C2が空白である事が多いが26が一般的である為)
                            //数量の重複を検知し、仕様指示書A21以降の書き方で措定
                            var keisanshiki = listTMP_Doma.GroupBy(x => x.ZOKUSEI).Select(x => x.FirstOrDefault()).Select(x => x.ZOKUSEI).ToList();
                            var rows = new List<int>();
                            foreach (var s in keisanshiki)
                            {
                                if (!string.IsNullOrEmpty(s))
                                {

                                    UdtDokojiHiroi TotalRow_Jyusan = new UdtDokojiHiroi()
                                    {
                                        DOKOJI_KEY = null,
                                        HYOJI_JUN = listTMP_Doma.Count(),
                                        NM = null,
                                        CALC_SHIKI = null,
                                        TOTAL_SHIJI_S = null,
                                        TOTAL_SHIJI_E = null,
                                        MEMORY_KIGO = stEQUAL_ARROW,
                                        ZOKUSEI = s,
                                        CALC_KEKA = null,
                                        TANI_NM = "㎡",
                                        ROW_TOTAL = null,
                                        BUI_CD = null,
                                        KAMOKU_CD = null,
                                        KAIPAGE_FLG = null,
                                        SHITA_KEISEN_FLG = false
                                    };

                                    listTMP_Doma.Add(TotalRow_Jyusan);
                                    // Records the 1-based position of this arrow row, as in the
                                    // 捨コン branch.
                                    rows.Add(listTMP_Doma.Count());
                                }
                            }

                            //計算
                            //①＝A2
                            //②＝A3
                            var i = 1;
                            foreach (int row in rows)
                            {
                                // The result rows take their symbols from DicJyariKigo[5] instead
                                // of DicSuteConKigo[5], again starting at index 1.
                                UdtDokojiHiroi TotalRow_Jyusan = new UdtDokojiHiroi()
                                {
                                    DOKOJI_KEY = null,
                                    HYOJI_JUN = listTMP_Doma.Count(),
                                    NM = null,
                                    CALC_SHIKI = null,
                                    TOTAL_SHIJI_S = row,
                                    TOTAL_SHIJI_E = row,
                                    MEMORY_KIGO = "=" + this.dojReadDokojiFusezuXMLData.DicJyariKigo[5][i],
                                    ZOKUSEI = null,
                                    CALC_KEKA = null,
                                    TANI_NM = "㎡",
                                    ROW_TOTAL = null,
                                    BUI_CD = null,
                                    KAMOKU_CD = null,
                                    KAIPAGE_FLG = null,
                                    SHITA_KEISEN_FLG = false
                                };

                                listTMP_Doma.Add(TotalRow_Jyusan);
                                i++;
                            }
                        }
                    }
                }
            }

            //土間のみのルーチンと捨コン土間の一部重複するリストの格納位置
            if (prm == RCjigyo.捨コン)
            {
                // Assigning the key replaces any list already stored under 捨コン土間.
                this.dicDokojiHiroi[RCjigyo.捨コン土間] = listTMP_Doma;
                if (listTMP_DomaGL.Count() > 0)
                {
                    // The GL list is stored only when it holds rows, so an earlier entry under
                    // GL上土間 stays in place when this run produced none.
                    this.dicDokojiHiroi_TMP[RCjigyo.GL上土間] = listTMP_DomaGL;
                }
            }
            else
            {
                // Any prm other than 捨コン ends up under 砂利土間, the same key the early exit writes
                // to.
                this.dicDokojiHiroi[RCjigyo.砂利土間] = listTMP_Doma;
            }

            // The built rows are returned through the dictionaries and lists above, not through
            // this value.
            return bRetVal;
        }
    }
}
