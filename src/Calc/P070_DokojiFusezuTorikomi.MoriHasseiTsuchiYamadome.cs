/*
 * Builds the row lists for four sections of the earthwork take-off sheet (the 盛土, 建設発生土, 山留 and
 * 追加明細 entries) and stores each in dicDokojiHiroi under its RCjigyo key. Each builder starts its
 * list with addEmptyRow, then usually adds a heading row and formula rows. Every row's HYOJI_JUN
 * is the list count at the moment it is added. inputHasseiTsuchi reads the 盛土 and すきとりデータ作成
 * entries already stored, so its formula depends on those builders having run first.
 * createNegiriAdjust turns adjustment triples into rows; through writeNegiriFukasaBetsu it also
 * collects each distinct depth into listNegiriFukasa or listNegiriFukasa_RAP when the per-depth
 * option is set.
 */
using K_RC_CAD_CLIENT_LIB;
using K_RC_CAD_CLIENT_LIB.CCalculation;
using K_RC_COMMON_LIB;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER.Base;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// GR20-0295 土工管理帳票 土工布図データ取込み
    /// </summary>
    public partial class P070_DokojiFusezuTorikomi : KRcServiceBase
    {
        #region 土量データ取込

        /// <summary>
        /// 盛土
        /// </summary>
        /// <returns></returns>
        private bool inputMoriTsuchi()
        {
            List<UdtDokojiHiroi> dokojiHiroi = new List<UdtDokojiHiroi>();
            bool bResult = false;

            string strCalcName = null;
            string strCalc = null;

            UdtDokojiOption option = dojReadDokojiFusezuData.DokojiOption;
                        
            // Set once the heading row has been written, so the heading appears at most once and
            // the total row is added only when it is set.
            bool isOutput = false;

            // Walks the floor output of the current kutaiId and joins each entry to its
            // normal-floor record by lFlrID; only the first match is used, and entries with no
            // match are skipped.
            foreach (var item in listXMLYukaOutput[kutaiId])
            {
                var WK_Normal_Yuka = listXMLNormalYukaOutput[kutaiId].Where(y => y.lID == item.lFlrID).FirstOrDefault();

                if (WK_Normal_Yuka != null)
                {
                    // Only slabs whose mark appears in JigyoBuiSlab with SENTAKU_FLG set take
                    // part; unselected marks add nothing.
                    if (dojReadDokojiFusezuData.JigyoBuiSlab.Where(y => y.KIGO == WK_Normal_Yuka.cSpMark && y.SENTAKU_FLG == true).Count() > 0)
                    {
                        // The first size entry of the slab-list record matching type "S", floor
                        // and mark is taken as the slab depth; a slab with no such record is skipped.
                        var tmpListYuka = listXMLListYuka.Where(y => y.cSpType == "S" && y.cSpFloor == WK_Normal_Yuka.cHfloor && y.cSpMark == WK_Normal_Yuka.cSpMark).FirstOrDefault();
                        if (tmpListYuka == null)
                            continue;
                        decimal BaseD = (decimal)tmpListYuka.nSize[0];
                        decimal Conk = (decimal)item.dConcThk;
                        decimal Gravel = (decimal)item.dGravelThk;
                        decimal End = (decimal)item.dEndThk;

                        // This compares the same quantity that Result holds below, because
                        // subtracting a negative backfill equals adding its magnitude. So the
                        // heading is written only when a formula row will follow it.
                        if ((decimal)(item.dGlConcUdThk - getValGLUmemodoshiMM(option)) > BaseD + Conk + Gravel + End)
                        {
                            // The blank row and the heading are added just before the first
                            // qualifying slab, so a run with no qualifying slab leaves only the
                            // rows from addEmptyRow.
                            if (isOutput == false)
                            {
                                 addEmptyRow(ref dokojiHiroi, -1);

                                UdtDokojiHiroi HighRow = new UdtDokojiHiroi()
                                {
                                    NM = "盛土"
                                    , CALC_SHIKI = null
                                    , TOTAL_SHIJI_S = null
                                    , TOTAL_SHIJI_E = null
                                    , MEMORY_KIGO = null
                                    , ZOKUSEI = null
                                    , CALC_KEKA = null
                                    , ROW_TOTAL = null
                                    , TANI_NM = null
                                    , BUI_CD = null
                                    , KAMOKU_CD = null
                                    , KAIPAGE_FLG = null
                                    , HYOJI_JUN = dokojiHiroi.Count()
                                    , SHITA_KEISEN_FLG = false
                                };
                                dokojiHiroi.Add(HighRow);

                                isOutput = true;
                            }
                            // The grid label is LeftB of the X name and LeftB of the Y name, each
                            // limited to 6, joined by a space and padded to 12 characters so the
                            // mark lines up.
                            var Zero = LeftB(WK_Normal_Yuka.cXname, 6) + " " + LeftB(WK_Normal_Yuka.cYname, 6);
                            Zero = Zero.PadRight(12);

                            // Rows are indented four spaces under the heading and end with "S"
                            // plus the slab mark.
                            strCalcName = "    " + Zero + "  S" + WK_Normal_Yuka.cSpMark;
                            decimal BaseX = (decimal)WK_Normal_Yuka.nFlrAreaX;
                            decimal BaseY = (decimal)WK_Normal_Yuka.nFlrAreaY;

                            int Umemodoshi = getValGLUmemodoshiMM(option);

                            decimal Result;
                            // A negative backfill value adds its magnitude to the depth, while
                            // a positive value is subtracted from it. For example,
                            // depth 3000, backfill -200, layers totalling 2500 gives 700; with
                            // backfill +200 it gives 300.
                            if (Umemodoshi < 0)
                            {
                                Result = (decimal)(item.dGlConcUdThk + Math.Abs(Umemodoshi)) - (BaseD + Conk + Gravel + End);
                            }
                            else
                            {
                                Result = (decimal)(item.dGlConcUdThk - Umemodoshi) - (BaseD + Conk + Gravel + End);
                            }

                            // A row whose result is zero or negative is skipped.
                            if (Result > 0)
                            {
                                // 計算式完成
                                strCalc = (BaseX / 10000).ToString(stFORMAT_KEISAN) + "*" + (BaseY / 10000).ToString(stFORMAT_KEISAN) + "*" + (Result / 10000).ToString(stFORMAT_KEISAN_RESULT);
                                // HYOJI_JUN is taken before Add, so each row's value equals its
                                // zero-based index in the list.
                                UdtDokojiHiroi HighRow = new UdtDokojiHiroi()
                                {
                                    NM = strCalcName
                                    , CALC_SHIKI = strCalc
                                    , TOTAL_SHIJI_S = null
                                    , TOTAL_SHIJI_E = null
                                    , MEMORY_KIGO = null
                                    , ZOKUSEI = null
                                    , CALC_KEKA = null
                                    , ROW_TOTAL = null
                                    , TANI_NM = null
                                    , BUI_CD = null
                                    , KAMOKU_CD = null
                                    , KAIPAGE_FLG = null
                                    , HYOJI_JUN = dokojiHiroi.Count()
                                    , SHITA_KEISEN_FLG = false
                                };
                                dokojiHiroi.Add(HighRow);

                            }
                        }
                    }
                }
            }

            //計の行追加
            //工程のスタートと終了の行数を取得する
            if (isOutput)
            {
                // TOTAL_SHIJI_S is fixed at 3, and TOTAL_SHIJI_E is the count before this row is
                // added. The range therefore ends one above the HYOJI_JUN of the last formula row.
                // For example, with five rows already present, E is 5.
                UdtDokojiHiroi lastRow = new UdtDokojiHiroi()
                {
                    NM = STR_TITLE_TOTAL
                    , CALC_SHIKI = null
                    , TOTAL_SHIJI_S = 3
                    , TOTAL_SHIJI_E = dokojiHiroi.Count()
                    , MEMORY_KIGO = stEQUAL_M
                    , ZOKUSEI = null
                    , CALC_KEKA = null
                    , ROW_TOTAL = null
                    , TANI_NM = stTANI_RYUBEI
                    , BUI_CD = 9 //等号だけをココで入力（後の処理はしない）
                    , KAMOKU_CD = "20"
                    , KAIPAGE_FLG = null
                    , HYOJI_JUN = dokojiHiroi.Count()
                    , SHITA_KEISEN_FLG = false
                };
                dokojiHiroi.Add(lastRow);

                bResult = true;
            }
            else
            {
                bResult = false;
            }

            //Dictionaryに格納
            dicDokojiHiroi[RCjigyo.盛土] = dokojiHiroi;

            // Returns true only when at least one formula row was written.
            return bResult;
        }

        /// <summary>
        /// 建設発生土
        /// </summary>
        /// <returns></returns>
        private bool inputHasseiTsuchi()
        {
            List<UdtDokojiHiroi> dokojiHiroi = new List<UdtDokojiHiroi>();
            bool bResult = false;
            string strCalcName = null;
            string strCalc = null;


            #region option処理
            // Without an option the method returns false and stores nothing under 建設発生土, so any
            // earlier entry stays.
            UdtDokojiOption option;
            //選択されている工区のOption
            if (dojReadDokojiFusezuData.DokojiOption != null)
            {
                option = dojReadDokojiFusezuData.DokojiOption;
            }
            else
            {
                return false;
            }

            #endregion option処理

            // The blank row and the STR_HASSEI_TSUCHI heading are always written once an option
            // exists, unlike the fill section, which writes them only when data is found.
            addEmptyRow(ref dokojiHiroi, -1);

            UdtDokojiHiroi HighRow = new UdtDokojiHiroi()
            {
                NM = STR_HASSEI_TSUCHI
                , CALC_SHIKI = null
                , TOTAL_SHIJI_S = null
                , TOTAL_SHIJI_E = null
                , MEMORY_KIGO = null
                , ZOKUSEI = null
                , CALC_KEKA = null
                , ROW_TOTAL = null
                , TANI_NM = null
                , BUI_CD = null
                , KAMOKU_CD = null
                , KAIPAGE_FLG = null
                , HYOJI_JUN = dokojiHiroi.Count()
                , SHITA_KEISEN_FLG = false
            };
            dokojiHiroi.Add(HighRow);

            // With the flag set, the row is named STR_HASSEI_TSUCHI_ALL and the formula is stNZ,
            // plus ND when the すきとりデータ作成 entry holds more than two rows. U and M are never
            // subtracted in this branch.
            if (option.KENSETSU_HASEIDO_ZENRYO_JOGAI_SHOBUN_FLG == true)
            {
                //チェックが入っている場合
                strCalcName = STR_HASSEI_TSUCHI_ALL;

                //すきとりが選択されていたかチェック
                if (dicDokojiHiroi.ContainsKey(RCjigyo.すきとりデータ作成) && dicDokojiHiroi[RCjigyo.すきとりデータ作成].Count() > 2)
                { 
                    strCalc = stNZ + "+" + "ND"; 
                }
                else 
                { 
                    strCalc = stNZ; 
                }

            }
            else
            {
                //チェックが入っていない場合
                strCalcName = "";
                // Without the flag the name is empty and the formula starts from stNZ. It adds ND
                // when the すきとりデータ作成 entry has more than two rows, then always subtracts U, and
                // also subtracts M when the 盛土 entry has more than two rows. For example, with
                // both entries filled the result is stNZ followed by "+ND-U-M".
                strCalc = stNZ;

                //すきとりが選択されていたら＋ND
                if (dicDokojiHiroi.ContainsKey(RCjigyo.すきとりデータ作成) && dicDokojiHiroi[RCjigyo.すきとりデータ作成].Count() > 2) 
                { 
                    strCalc = strCalc + "+" + "ND"; 
                }

                //盛土が選択されているか確認
                if (dicDokojiHiroi.ContainsKey(RCjigyo.盛土) && dicDokojiHiroi[RCjigyo.盛土].Count() > 2) 
                { 
                    strCalc = strCalc + "-" + "U" + "-" + "M"; 
                }
                else 
                { 
                    strCalc = strCalc + "-" + "U"; 
                }
            }

            // A single formula row follows the heading, carrying BUI_CD 12 and KAMOKU_CD "20" in
            // the 立米 unit; this section has no total row.
            UdtDokojiHiroi lightRow = new UdtDokojiHiroi()
            {
                NM = strCalcName
                , CALC_SHIKI = strCalc
                , TOTAL_SHIJI_S = null
                , TOTAL_SHIJI_E = null
                , MEMORY_KIGO = null
                , ZOKUSEI = null
                , CALC_KEKA = null
                , ROW_TOTAL = null
                , TANI_NM = stTANI_RYUBEI
                , BUI_CD = 12
                , KAMOKU_CD = "20"
                , KAIPAGE_FLG = null
                , HYOJI_JUN = dokojiHiroi.Count()
                , SHITA_KEISEN_FLG = false
            };
            dokojiHiroi.Add(lightRow);

            dicDokojiHiroi[RCjigyo.建設発生土] = dokojiHiroi;

            // Always true once an option exists, whatever the formula turned out to be.
            bResult = true;

            return bResult;
        }

        /// <summary>
        /// 山留
        /// </summary>
        /// <returns></returns>
        private bool inputYamadome()
        {
            List<UdtDokojiHiroi> dokojiHiroi = new List<UdtDokojiHiroi>();
            bool bResult = false;
            string strCalcName = null;
            string strCalc = null;

            List<CAlRt> calcAlRt = null;

            // Only sohori output of the current kutaiId with nVolCalcCk 0 and nSngCalcCk 1 counts.
            // If none exists, the method returns false before adding any row or storing anything.
            if (listXMLSohoriOutput[kutaiId].Where(x => x.nVolCalcCk == 0 && x.nSngCalcCk == 1).Count() > 0)
            {
                // Grouping by cSngCalcName and keeping the first of each group gives one
                // representative per distinct name, so the outer loop runs once per name.
                calcAlRt = listXMLSohoriOutput[kutaiId].Where(x => x.nVolCalcCk == 0 && x.nSngCalcCk == 1).GroupBy(x => x.cSngCalcName).Select(x => x.FirstOrDefault()).ToList();
            }
            else { return false; }

            addEmptyRow(ref dokojiHiroi, -1);

            UdtDokojiHiroi HighRow = new UdtDokojiHiroi()
            {
                NM = STR_YAMADOME
                , CALC_SHIKI = null
                , TOTAL_SHIJI_S = null
                , TOTAL_SHIJI_E = null
                , MEMORY_KIGO = null
                , ZOKUSEI = null
                , CALC_KEKA = null
                , ROW_TOTAL = null
                , TANI_NM = null
                , BUI_CD = null
                , KAMOKU_CD = null
                , KAIPAGE_FLG = null
                , HYOJI_JUN = dokojiHiroi.Count()
                , SHITA_KEISEN_FLG = false
            };
            dokojiHiroi.Add(HighRow);

            // Holds the TOTAL_SHIJI_S of the group currently being written; it is reset at the
            // start of each group.
            int KouteiSNum = 0;

            //ここからループしていく
            foreach (var item in calcAlRt.OrderBy(x=>x.cSngCalcName))
            {
                // Set to one more than the count, which is one above the HYOJI_JUN of the group's
                // first detail row. TOTAL_SHIJI_E is later taken the same way after the last
                // detail row. For example, if eight rows exist and the group has three details, S
                // is 9 and E is 11.
                KouteiSNum = dokojiHiroi.Count() + 1;

                // Every group has at least one detail row, because its name came from this same
                // filter; rows within a group follow lID order.
                foreach (CAlRt SingleData in listXMLSohoriOutput[kutaiId].Where(y => y.nVolCalcCk == 0 && y.nSngCalcCk == 1 && y.cSngCalcName == item.cSngCalcName).OrderBy(y => y.lID))
                {
                    strCalcName = "    " + SingleData.cSngCalcName;

                    // The length is used as it stands, while the depth is divided by 10000. Both
                    // use the result format. For example, dAreaLen 12.5 and dDeep 35000 give 12.5
                    // times 3.5 before formatting.
                    decimal BaseX = SingleData.dAreaLen;
                    decimal Deep = (decimal)SingleData.dDeep;

                    // 計算式完成
                    strCalc = BaseX.ToString(stFORMAT_KEISAN_RESULT) + "*" + (Deep / 10000).ToString(stFORMAT_KEISAN_RESULT);

                    UdtDokojiHiroi lightRow = new UdtDokojiHiroi()
                    {
                        NM = strCalcName
                        , CALC_SHIKI = strCalc
                        , TOTAL_SHIJI_S = null
                        , TOTAL_SHIJI_E = null
                        , MEMORY_KIGO = null
                        , ZOKUSEI = null
                        , CALC_KEKA = null
                        , ROW_TOTAL = null
                        , TANI_NM = "㎡"
                        , BUI_CD = null
                        , KAMOKU_CD = null
                        , KAIPAGE_FLG = null
                        , HYOJI_JUN = dokojiHiroi.Count()
                        , SHITA_KEISEN_FLG = false
                    };
                    dokojiHiroi.Add(lightRow);

                }

                //工程の計を入れる
                UdtDokojiHiroi BottomRow = new UdtDokojiHiroi()
                {
                    NM = STR_TITLE_TOTAL_YAMADOME + item.cSngCalcName
                    , CALC_SHIKI = null
                    , TOTAL_SHIJI_S = KouteiSNum
                    , TOTAL_SHIJI_E = dokojiHiroi.Count()
                    , MEMORY_KIGO = null
                    , ZOKUSEI = null
                    , CALC_KEKA = null
                    , ROW_TOTAL = null
                    , TANI_NM = "㎡"
                    , BUI_CD = 12
                    , KAMOKU_CD = "20"
                    , KAIPAGE_FLG = null
                    , HYOJI_JUN = dokojiHiroi.Count()
                    , SHITA_KEISEN_FLG = false
                };
                dokojiHiroi.Add(BottomRow);
            }

            // Stored only after every group is written; it replaces any earlier 山留 entry.
            dicDokojiHiroi[RCjigyo.山留] = dokojiHiroi;

            bResult = true;

            return bResult;
        }

        /// <summary>
        /// 追加明細
        /// </summary>
        /// <returns></returns>
        private bool inputTsuikaMeisai()
        {
            // Each additional-detail entry becomes a name-only row, with no formula, unit or
            // total.
            List<UdtDokojiHiroi> dokojiHiroi = new List<UdtDokojiHiroi>();
            bool result = true;
            addEmptyRow(ref dokojiHiroi, -1);

            foreach (UdtDokojiTsuikaMeisai item in dojReadDokojiFusezuData.DokojiTsuikaMeisai)
            {
                UdtDokojiHiroi lightRow = new UdtDokojiHiroi()
                {
                    NM = item.NM
                    , CALC_SHIKI = null
                    , TOTAL_SHIJI_S = null
                    , TOTAL_SHIJI_E = null
                    , MEMORY_KIGO = null
                    , ZOKUSEI = null
                    , CALC_KEKA = null
                    , ROW_TOTAL = null
                    , TANI_NM = null
                    , BUI_CD = null
                    , KAMOKU_CD = null
                    , KAIPAGE_FLG = null
                    , HYOJI_JUN = dokojiHiroi.Count()
                    , SHITA_KEISEN_FLG = false
                };
                dokojiHiroi.Add(lightRow);
            }

            // Stored even when DokojiTsuikaMeisai yields no items, leaving only the addEmptyRow
            // rows; the method always returns true.
            dicDokojiHiroi[RCjigyo.追加明細] = dokojiHiroi;

            result = true;

            return result;
        }

        /// <summary>
        /// 下記の計算処理のみに使用（根切り厚さ別の重複データを防ぐため）
        /// </summary>
        /// <param name="Zokusei"></param>
        /// <param name="Fukasa"></param>
        private string writeNegiriFukasaBetsu(string Zokusei, string Fukasa)
        {
            // Returns an empty attribute when no option exists, the same result as when the
            // per-depth flag is off.
            if (dojReadDokojiFusezuData.DokojiOption == null) { return ""; }

            //「根切り厚さ別」チェックがついていない場合は何もしない
            if (dojReadDokojiFusezuData.DokojiOption.NEKIRI_FUKASA_BETSU_SHOKEI_ROW_CREATE_FLG == true)
            {
                string NegiriFukasa = null;
                // A missing depth counts as "0". Otherwise parentheses and every minus sign are
                // removed, so a value that createNegiriAdjust wrapped, such as "(-0.5)", becomes
                // "0.5". The attribute therefore ignores the sign.
                if (string.IsNullOrEmpty(Fukasa))
                {
                    NegiriFukasa = "0";
                }else {
                    NegiriFukasa = Fukasa.Replace("(", string.Empty);
                    NegiriFukasa = NegiriFukasa.Replace(")", string.Empty);
                    NegiriFukasa = NegiriFukasa.Replace("-", string.Empty);
                }

                // The attribute is the given prefix followed by the cleaned depth, for example
                // "H0.5".
                string strReturn = Zokusei + NegiriFukasa;

                // Depths tagged "R" are collected in listNegiriFukasa_RAP and all other prefixes
                // in listNegiriFukasa. A depth is added only if an equal decimal is not already in
                // the list, so "0.50" and "0.5" count once. decimal.Parse throws if the cleaned
                // text is not a number.
                if (Zokusei == "R")
                {
                    if (listNegiriFukasa_RAP.Contains(decimal.Parse(NegiriFukasa)) == false)
                    {
                        listNegiriFukasa_RAP.Add(decimal.Parse(NegiriFukasa));
                    }
                }
                else {
                    if (listNegiriFukasa.Contains(decimal.Parse(NegiriFukasa)) == false)
                    {
                        listNegiriFukasa.Add(decimal.Parse(NegiriFukasa));
                    }
                }

                return strReturn;
            }
            else
            {
                return string.Empty;
            }

        }

        /// <summary>
        /// Builds one volume row for each adjustment triple with at least one non-zero value.
        /// HYOJI_JUN starts at MaxKey and rises only for rows actually created, so skipped all-zero
        /// triples leave no gaps.
        /// </summary>
        List<UdtDokojiHiroi> createNegiriAdjust(List<Tuple<decimal, decimal, decimal>> listAdjust, int MaxKey)
        {
            List<UdtDokojiHiroi> returnList = new List<UdtDokojiHiroi>();
            int Count = MaxKey;
            foreach (var item in listAdjust)
            {
                if (item.Item1 != 0 || item.Item2 != 0 || item.Item3 != 0)
                {
                    // Each value is formatted with stFORMAT_KEISAN, and any result beginning with
                    // a minus sign is wrapped in parentheses. This keeps the product readable, for
                    // example 2*3*(-0.5).
                    var A = (item.Item1).ToString(stFORMAT_KEISAN);
                    var B = (item.Item2).ToString(stFORMAT_KEISAN);
                    var C = (item.Item3).ToString(stFORMAT_KEISAN);

                    if (B[0] == '-')
                    {
                        B = "(" + B + ")";
                    }
                    if (C[0] == '-')
                    {
                        C = "(" + C + ")";
                    }
                    if (A[0] == '-')
                    {
                        A = "(" + A + ")";
                    }

                    var Gouka = A + "*" + B + "*" + C;

                    // The third factor, possibly in parentheses, becomes the depth for the "H"
                    // attribute. Calling the helper also records that depth in listNegiriFukasa
                    // when the per-depth option is on.
                    string Sokusei = writeNegiriFukasaBetsu("H", C); //根切り厚さ別明細出力

                    UdtDokojiHiroi adjustRow = new UdtDokojiHiroi()
                    {
                        NM = null
                        , CALC_SHIKI = Gouka
                        , TOTAL_SHIJI_S = null
                        , TOTAL_SHIJI_E = null
                        , MEMORY_KIGO = null
                        , ZOKUSEI = Sokusei
                        , CALC_KEKA = null
                        , ROW_TOTAL = null
                        , TANI_NM = stTANI_RYUBEI
                        , BUI_CD = null
                        , KAMOKU_CD = null
                        , KAIPAGE_FLG = null
                        , HYOJI_JUN = Count++
                        , SHITA_KEISEN_FLG = false
                    };
                    returnList.Add(adjustRow);
                }
            }

            // The rows are returned without being added to dicDokojiHiroi; the caller decides
            // where they go.
            return returnList;

        }

        #endregion

    }
}
