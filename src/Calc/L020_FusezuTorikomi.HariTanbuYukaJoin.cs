/*
 * Helpers on the L020_FusezuTorikomi class that turn CAD beam (CBm), floor (CFlr) and
 * floor-opening (CFOpen) values into fields of UdtHariHiroi and UdtYukaHiroi records. The beam
 * helpers correct a span for level difference, map end point types to single-letter end codes, and
 * search the class's shared cadHari list for beams of the same group and floor. The floor helpers
 * set per-side TEI_KBN flags from an opening position, attach foundation fit sizes, fill
 * adjacent-slab and join values side by side, and pick an upper form code.
 * setYukaRinsetsuShijiAndJoinInfo and setYukaJoinInfoHosei read the TEI_KBN flags already on the
 * record, so those flags must be set before they run. Import conditions come from
 * Sansho.FusezuTorikomiJoken.
 */
using K_RC_CAD_CLIENT_LIB.CCalculation;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Data;
using System.Linq;

namespace K_RC_SERVER.Calc
{
    public partial class L020_FusezuTorikomi
    {
        /// <summary>
        /// Lengthens SPAN when the two cSL values differ, treating their net difference as a second
        /// leg and storing the truncated hypotenuse. When the strings are equal the span is left
        /// untouched, and an unparsable value counts as 0.
        /// </summary>
        private void setSpanHosei(UdtHariHiroi rcData, CBm cadData)
        {
            if (cadData.cSL[0] != cadData.cSL[1])
            {
                // --伸び値算出へ--
                int Span_x1;
                int Span_y1;
                int Span_tyou;

                Span_x1 = stringToInt(cadData.cSL[0]) ?? 0;
                Span_y1 = stringToInt(cadData.cSL[1]) ?? 0;
                Span_tyou = 0;

                // Same sign means both values lie on one side, so their magnitudes cancel.
                // Example: "300" and "100" give 200, while "100" and "-50" give 150. A 0 falls to
                // the else branch, where the sum of magnitudes equals the difference anyway.
                if (Span_x1 > 0 && Span_y1 > 0 || Span_x1 < 0 && Span_y1 < 0)
                {
                    Span_tyou = Math.Abs(Math.Abs(Span_x1) - Math.Abs(Span_y1));
                }
                else
                {
                    Span_tyou = Math.Abs(Math.Abs(Span_x1) + Math.Abs(Span_y1));
                }
                // Example: Span_tyou 150 and SPAN 4000 give sqrt(22500 + 16000000) = 4002.81,
                // which the int cast truncates to 4002. A null SPAN is treated as 0, so the result
                // is just Span_tyou.
                rcData.SPAN = (int)Math.Sqrt(Math.Pow(Span_tyou, 2) + Math.Pow(rcData.SPAN ?? 0, 2));
            }
        }

        /// <summary>
        /// Maps the end's nPointType (lr picks the array slot) to B, C or F. Any other type yields
        /// E, D or null, depending on haunch sizes and the connection kind. Returns null when
        /// nothing applies.
        /// </summary>
        private string getTanbuKbn(HARI_LR lr, CBm cadData)
        {
            string tanbuKbn = null;
            switch (cadData.nPointType[(int)lr])
            {
                case 1:
                    tanbuKbn = "B";
                    break;
                case 2:
                    tanbuKbn = "C";
                    break;
                case 3:
                    tanbuKbn = "F";
                    break;
                // Any positive total of the four haunch sizes gives E. nConFnd == 2 is tested
                // afterwards, so D wins over E when both hold.
                default:
                    //ハンチあり
                    if (cadData.nH[(int)lr] + cadData.nI[(int)lr] + cadData.nJ[(int)lr] + cadData.nK[(int)lr] > 0)
                    {
                        tanbuKbn = "E";
                    }
                    //片持ち
                    if (cadData.nConFnd[(int)lr] == 2)
                    {
                        tanbuKbn = "D";
                    }
                    break;
            }
            //大梁・小梁で端部に接続梁符号有りの場合は端部区分を補正
            if (cadData.cSpType == RcDBValueConstant.BUI_CD.G.ToString() || cadData.cSpType == RcDBValueConstant.BUI_CD.B.ToString())
            {
                // For G and B beams only, a C end that names a connected member in cConFndMark
                // becomes D when nConFnd is 2, otherwise E. A blank or whitespace mark keeps C.
                if (tanbuKbn == "C" && !string.IsNullOrWhiteSpace(cadData.cConFndMark[(int)lr]))
                {
                    if (cadData.nConFnd[(int)lr] == 2)
                        tanbuKbn = "D";
                    else
                        tanbuKbn = "E";
                }
            }

            return tanbuKbn;
        }

        /// <summary>
        /// Returns "1" if any beam in cadHari with the same group number and floor has nPlateTop ==
        /// 1, otherwise null. cadData itself counts if it is in cadHari.
        /// </summary>
        private string getSaijoPlateShiji(CBm cadData)
        {
            string saijoPlateShiji = null;
            if (cadHari.Where(x => x.nGroupNo == cadData.nGroupNo && x.cHfloor == cadData.cHfloor && x.nPlateTop == 1).Count() > 0)
                saijoPlateShiji = "1";
            return saijoPlateShiji;
        }

        /// <summary>
        /// Passes val through only for G or FG members on floor F, R or PR whose matching
        /// FusezuTorikomiJoken flag is true. Every other combination, including other floor codes,
        /// returns null.
        /// </summary>
        private int? getToriTanbuSunpo(string bui, string kai, int val)
        {
            int? result = null;
            if (bui == RcDBValueConstant.BUI_CD.G.ToString() || bui == RcDBValueConstant.BUI_CD.FG.ToString())
            {
                if ((kai == "F" && Sansho.FusezuTorikomiJoken.HARI_SHUKIN_TEI_FLG_KISO_KAI == true) ||
                    (kai == "R" && Sansho.FusezuTorikomiJoken.HARI_SHUKIN_TEI_FLG_OKUJO == true) ||
                    (kai == "PR" && Sansho.FusezuTorikomiJoken.HARI_SHUKIN_TEI_FLG_PENT_OKUJO == true))
                    result = val;
            }
            return result;
        }

        /// <summary>
        /// Among cadHari entries with this group number and floor, returns the one with the largest
        /// nGroupSubNo, or null when none match. Ties keep the first in list order.
        /// </summary>
        private CBm serchSameGroupEndHari(int gropuNo, string suiheiKai)
        {
            CBm ret = null;
            // 通り芯の符号で同じGNo・水平階を持ち、GNo枝番が最大も梁データを取得
            ret = cadHari.Where(x => x.nGroupNo == gropuNo &&
                                     x.cHfloor == suiheiKai)
                         .OrderByDescending(x => x.nGroupSubNo).FirstOrDefault();
            return ret;
        }

        /// <summary>
        /// nOpPosi follows a keypad layout: 7-8-9 is the top row, 4 and 6 are the sides, and 1-2-3
        /// is the bottom row. X_1 is left, X_2 right, Y_1 top and Y_2 bottom. Value 5 or any
        /// unlisted value changes nothing, and flags are only ever set to "1", never cleared.
        /// </summary>
        private void setYukaKaikoTeiKbn(UdtYukaHiroi rcHiroiData, CFOpen cadData)
        {
            switch (cadData.nOpPosi)
            {
                case 1:
                    //左下
                    rcHiroiData.TEI_KBN_X_1 = "1";
                    rcHiroiData.TEI_KBN_Y_2 = "1";
                    break;
                case 2:
                    //下側
                    rcHiroiData.TEI_KBN_Y_2 = "1";
                    break;
                case 3:
                    //下右
                    rcHiroiData.TEI_KBN_X_2 = "1";
                    rcHiroiData.TEI_KBN_Y_2 = "1";
                    break;
                case 4:
                    //左
                    rcHiroiData.TEI_KBN_X_1 = "1";
                    break;
                case 6:
                    //右
                    rcHiroiData.TEI_KBN_X_2 = "1";
                    break;
                case 7:
                    //左上
                    rcHiroiData.TEI_KBN_X_1 = "1";
                    rcHiroiData.TEI_KBN_Y_1 = "1";
                    break;
                case 8:
                    //上側
                    rcHiroiData.TEI_KBN_Y_1 = "1";
                    break;
                case 9:
                    //上右
                    rcHiroiData.TEI_KBN_X_2 = "1";
                    rcHiroiData.TEI_KBN_Y_1 = "1";
                    break;
            }
        }

        /// <summary>
        /// Copies the idx-th foundation fit size into the record only when that entry exists and
        /// both X and Y truncate to positive ints. Otherwise rcHiroiData is returned unchanged,
        /// even when it is null. rcToriData is not read.
        /// </summary>
        private UdtYukaHiroi createYukaKisoToriai(int idx, UdtYukaToriInfo rcToriData, UdtYukaHiroi rcHiroiData,int hiroiKey, CFlr cadData)
        {
            //基礎取合寸法があれば設定（拾いデータが無ければ新規作成）
            UdtYukaHiroi rcSavedData = rcHiroiData;
            if (cadData.CToriai.Count > idx)
            {
                if ((int)cadData.CToriai[idx].dToriaiXY[0] > 0 && (int)cadData.CToriai[idx].dToriaiXY[1] > 0)
                {
                    if (rcHiroiData == null)
                    {
                        rcSavedData = new UdtYukaHiroi();
                        rcSavedData.UPDATE_CD = "I";
                        rcSavedData.TORI_KEY = Sansho.YukaKeyMax.KEY;
                        // hiroiKey is a value parameter, so the increment is not seen by the
                        // caller. A caller creating further records must advance its own counter.
                        rcSavedData.HIROI_KEY = ++hiroiKey;      //ブレークの単位が変わるごとインクリメント
                        rcSavedData.HYOJI_JUN = hiroiKey;      //取込むXMLであがってくる順番なので、HIROI_KEYと一緒
                        rcSavedData.INPUT_KBN = Sansho.InputKbn;
                    }
                    rcSavedData.KISO_TORIAI_SUNPO_X = (int)cadData.CToriai[idx].dToriaiXY[0];
                    rcSavedData.KISO_TORIAI_SUNPO_Y = (int)cadData.CToriai[idx].dToriaiXY[1];
                }
            }
            return rcSavedData;
        }

        /// <summary>
        /// Returns the slab thickness addition for one side: cInputConPlus first, then cConPlus as
        /// a fallback, else null.
        /// </summary>
        private int? getYukaJoinMashiuchiAtsu(YUKA_JOIN XY, CFlr cadData)
        {
            // --「スラブ接合部号材方向厚」取得--
            // 優先度 | 成果707寸法
            //　　１　|スラブ厚補正
            //　　２　|スラブ厚
            int? ret = null;
            int idx = (int)XY;
            // An input that parses to 0 never reaches the cConPlus fallback. Only an input that
            // stringToInt does not turn into 0 is allowed to fall through.
            if (zeroToNull(stringToInt(cadData.cInputConPlus[idx])) != null)
            {
                ret = stringToInt(cadData.cInputConPlus[idx]);
            }
            else if (stringToInt(cadData.cInputConPlus[idx]) != 0)
            {
                if (zeroToNull(stringToInt(cadData.cConPlus[idx])) != null)
                {
                    ret = stringToInt(cadData.cConPlus[idx]);
                }
            }
            return ret;
        }

        /// <summary>
        /// Fills the adjacent-slab indication and the join pair for one side XY. The rule depends
        /// on whether the slab's list entry has YUKA_SHUBETSU_KBN "7" or not. The TEI_KBN for that
        /// side must already be set, because it decides whether join values are taken.
        /// </summary>
        private void setYukaRinsetsuShijiAndJoinInfo(YUKA_JOIN XY, UdtYukaToriInfo rcToriData, UdtYukaHiroi rcHiroiData, CFlr cadData)
        {
            int idx = (int)XY;
            string tei_kbn = null;
            string rinsetsu_shiji = null;
            string kigo = null;
            string bimoji = null;

            switch (XY)
            {
                case YUKA_JOIN.X1:
                    tei_kbn = rcHiroiData.TEI_KBN_X_1;
                    break;
                case YUKA_JOIN.X2:
                    tei_kbn = rcHiroiData.TEI_KBN_X_2;
                    break;
                case YUKA_JOIN.Y1:
                    tei_kbn = rcHiroiData.TEI_KBN_Y_1;
                    break;
                case YUKA_JOIN.Y2:
                    tei_kbn = rcHiroiData.TEI_KBN_Y_2;
                    break;
            }

            rinsetsu_shiji = null;
            bimoji = null;
            kigo = null;
            // スラブ階のデータ
            UdtYukaList yukaList = serchYukaList(rcToriData.BUI_MOJI, rcToriData.KIGO, rcToriData.KAI_CD_S, false);

            // In the "7" slab branch, cPCDekki "1" sets the indication directly. Any value other
            // than "0" (null included) with a connected slab mark leads to a lookup of that S slab
            // on the same floor, which must also be "7".
            if (yukaList.YUKA_SHUBETSU_KBN == "7")
            {
                // 梁ＩＤがデッキ〇→PCスラブ。
                if (cadData.cPCDekki[idx] == "1")
                {
                    rinsetsu_shiji = "1";
                }
                // 梁ＩＤがデッキ〇以外で、接続スラブ符号がある場合
                else if (cadData.cPCDekki[idx] != "0" && emptyToNull(cadData.cConFlrMark[idx]) != null)
                {
                    // 実際に隣接階を検索
                    // 階の値は現状自分と同じ
                    UdtYukaList yukaList2 = serchYukaList(RcDBValueConstant.BUI_CD.S.ToString(), cadData.cConFlrMark[idx], rcToriData.KAI_CD_S, false);
                    if (yukaList2.YUKA_SHUBETSU_KBN == "7")
                    {
                        rinsetsu_shiji = "1";
                    }
                }

                // Here join values are taken for every side flag except "X". The "5" beam branch
                // below requires exactly "1".
                if (tei_kbn != "X") //TEI_KBN_X_1 X
                {
                    kigo = emptyToNull(cadData.cConBm[idx]);
                    bimoji = emptyToNull(cadData.cConBmMark[idx]); 
                }
                // 【○襷付梁対応】梁IDから検索した梁情報から、
                // 配列-スラブ厚補正-梁再利用判定厚×デッキ搭載梁を除算した値と襷付梁深さを比べて、
                // 襷付梁深さが不足している場合
                if (cadData.nSlopeType != 1)
                {
                    // The slope check is skipped for sloped floors (nSlopeType 1) and when
                    // lConBmID finds no beam.
                    var hari = serchCadHari(cadData.lConBmID[idx]);
                    if (hari != null)
                    {
                        //伸び値に荷重正式式の「デッキ搭載梁」ちょっと足す
                        int ecceptance_depth = ((stringToInt(hari.cSL[0]) ?? 0) + (stringToInt(hari.cSL[1]) ?? 0)) / 2;

                        // ecceptance_depth is the integer mean of the beam's two cSL values.
                        // Example: cSL 100 and 60 give 80, and cPlusThick[3] of 20 raises it to
                        // 100. With cFlatval 250 and ATSU 200 the limit is 50, so 100 > 50
                        // triggers a correction.
                        if (ecceptance_depth + (stringToInt(hari.CPlus.cPlusThick[3], true) ?? 0) > (stringToInt(cadData.cFlatval) ?? 0) - (yukaList.ATSU ?? 0))
                        {
                            int siage_hosei = 0;

                            // Continuing the example, 100 < 250, so siage_hosei = 100 - (250 -
                            // 200) = 50. If the sum reached cFlatval, the whole slab ATSU would be
                            // used instead.
                            if ((ecceptance_depth + (stringToInt(hari.CPlus.cPlusThick[3], true) ?? 0)) < (stringToInt(cadData.cFlatval) ?? 0))
                                siage_hosei = (ecceptance_depth + (stringToInt(hari.CPlus.cPlusThick[3], true) ?? 0)) - ((stringToInt(cadData.cFlatval) ?? 0) - (yukaList.ATSU ?? 0));
                            else
                                siage_hosei = yukaList.ATSU ?? 0;

                            // 襷付梁高さ不足でスラブ't←'置き換えのタイミングでデータがあれば、逐次置き換え
                            if (siage_hosei > 0)
                            {
                                var hari2 = serchHariList(hari.cSpType, hari.cSpMark, hari.cHfloor, true);
                                // Records the correction for this side in okiSlabKojoInfo, with
                                // the beam width from the beam list (0 when HARI_HABA is null).
                                okiSlabKojoInfo.Add(XY, new ATSU_HABA() { ATSU = siage_hosei, HABA = hari2.HARI_HABA ?? 0 });
                            }
                        }
                    }
                }
            }
            else
            {
                // In this branch both the connected beam type and mark must be non-blank before
                // the beam list is searched.
                if (!string.IsNullOrWhiteSpace(cadData.cConBm[idx]) && !string.IsNullOrWhiteSpace(cadData.cConBmMark[idx]))
                {
                    var hari = serchHariList(cadData.cConBm[idx], cadData.cConBmMark[idx], rcToriData.KAI_CD_S, false);
                    if (hari.HARI_SHUBETSU_KBN == "5")
                    {
                        if (cadData.cPCDekki[idx] == "1")
                        {
                            rinsetsu_shiji = "1";
                        }
                        else if (cadData.cPCDekki[idx] != "0" && !string.IsNullOrWhiteSpace(cadData.cConFlrMark[idx]))
                        {
                            rinsetsu_shiji = "1";
                        }
                        // Unlike the "7" slab branch, no adjacent slab lookup is done here: any
                        // non-blank connected slab mark with cPCDekki other than "0" is enough.
                        if (tei_kbn == "1") //TEI_KBN_X_1 ○
                        {
                            kigo = emptyToNull(cadData.cConBm[idx]);
                            bimoji = emptyToNull(cadData.cConBmMark[idx]);
                        }
                    }
                }
            }

            // RINSETSU_YUKA_SHIJI is always overwritten, possibly with null. The join pair is
            // written only when both values are non-null, so any earlier join values are kept
            // otherwise.
            switch (XY)
            {
                case YUKA_JOIN.X1:
                    rcHiroiData.RINSETSU_YUKA_SHIJI_X_1 = rinsetsu_shiji;
                    if (kigo != null && bimoji != null)
                    {
                        rcHiroiData.JOIN_BUI_MOJI_X_1 = kigo;
                        rcHiroiData.JOIN_KIGO_X_1 = bimoji;
                    }
                    break;
                case YUKA_JOIN.X2:
                    rcHiroiData.RINSETSU_YUKA_SHIJI_X_2 = rinsetsu_shiji;
                    if (kigo != null && bimoji != null)
                    {
                        rcHiroiData.JOIN_BUI_MOJI_X_2 = kigo;
                        rcHiroiData.JOIN_KIGO_X_2 = bimoji;
                    }
                    break;
                case YUKA_JOIN.Y1:
                    rcHiroiData.RINSETSU_YUKA_SHIJI_Y_1 = rinsetsu_shiji;
                    if (kigo != null && bimoji != null)
                    {
                        rcHiroiData.JOIN_BUI_MOJI_Y_1 = kigo;
                        rcHiroiData.JOIN_KIGO_Y_1 = bimoji;
                    }
                    break;
                case YUKA_JOIN.Y2:
                    rcHiroiData.RINSETSU_YUKA_SHIJI_Y_2 = rinsetsu_shiji;
                    if (kigo != null && bimoji != null)
                    {
                        rcHiroiData.JOIN_BUI_MOJI_Y_2 = kigo;
                        rcHiroiData.JOIN_KIGO_Y_2 = bimoji;
                    }
                    break;
            }
        }

        /// <summary>
        /// Starts from cFrmCode[1] (blank becomes null). For sloped floors, when the slope
        /// replacement flag is on, it swaps in the configured upper form code.
        /// </summary>
        private string getYukaKatashuCdUe(CFlr cadData)
        {
            string setValue = emptyToNull(cadData.cFrmCode[1]);

            // --梁勾配用の上端型枠種別コード取得--
            // 取込条件：「小梁が勾配している時、床工区幅に添った型枠を作成する。」がTrueの時
            // 勾配梁 かつ 勾配梁が全梁幅と比べて「60％を超過する（以上：X入力..）と判定する」が超えている場合
            if (Sansho.FusezuTorikomiJoken.YUKA_KOBAI_UWA_WAKU_CHIKAN_FLG == true && cadData.nSlopeType == 1)
            {
                // tileStep is the absolute level difference; unparsable values count as 0. The
                // ratio KEISU_1/KEISU_2 is compared with tileStep/nFlrAreaX, then
                // tileStep/nFlrAreaY. Example: 1/10 = 0.1 against 300/2000 = 0.15 replaces the
                // code. A zero area makes the decimal division throw, and the Y division runs only
                // when the X test fails.
                int tileStep = Math.Abs((stringToInt(cadData.cSLvalue[0]) ?? 0) - (stringToInt(cadData.cSLvalue[1]) ?? 0));

                // 梁幅を含めた全幅
                if ((decimal?)Sansho.FusezuTorikomiJoken.YUKA_KOBAI_KEISU_1 / Sansho.FusezuTorikomiJoken.YUKA_KOBAI_KEISU_2 < (decimal)tileStep / (decimal)cadData.nFlrAreaX ||
                    (decimal?)Sansho.FusezuTorikomiJoken.YUKA_KOBAI_KEISU_1 / Sansho.FusezuTorikomiJoken.YUKA_KOBAI_KEISU_2 < (decimal)tileStep / (decimal)cadData.nFlrAreaY)
                {
                    setValue = Sansho.FusezuTorikomiJoken.YUKA_KOBAI_UWA_WAKU_SHUBETSU_CD;
                }
            }
            return setValue;
        }

        /// <summary>
        /// Converts a lone "1" side facing an "X" side into join type "2" carrying the connected
        /// beam values. Members with BUI_MOJI C are skipped, and so is any member whose nConPriCk
        /// is 1. The flag must be on and the slab list entry must have a KATA_SHIJI_KBN.
        /// </summary>
        private void setYukaJoinInfoHosei(UdtYukaToriInfo rcToriData, UdtYukaHiroi rcHiroiData, CFlr cadData)
        {
            //「○梁せい」と梁幅のサイズ取り込みは、柱巨大符号（2024/04/01までは暫定で'H'を設けて仕様検討していたが、符号決定しこちらを修正）の場合は問わず取り込まない予定
            if (rcToriData.BUI_MOJI != RcDBValueConstant.BUI_CD.C.ToString())
            {
                //【○梁せい梁幅初期値加算】スラブ→梁方向デッキ以外で判定
                if (Sansho.FusezuTorikomiJoken.KATA_SLAB_UE_TEI_HARI_HABA_KASAN_FLG == true && cadData.CCons.nConPriCk != 1)
                {
                    //床モジと符号が一緒で、型枠形状区分が設定されているときのみ処理を行う
                    var yukaList = serchYukaList(RcDBValueConstant.BUI_CD.S.ToString(), rcToriData.KIGO, rcToriData.KAI_CD_S, false);
                    if (yukaList.KATA_SHIJI_KBN != null)
                    {
                        // The X and Y pairs are handled independently; within each pair at most
                        // one side changes. cConBm indices 0-3 are used for X_1, X_2, Y_1 and Y_2.
                        if (rcHiroiData.TEI_KBN_X_1 == "1" && rcHiroiData.TEI_KBN_X_2 == "X")
                        {
                            rcHiroiData.TEI_KBN_X_1 = "2";
                            rcHiroiData.JOIN_BUI_MOJI_X_1 = emptyToNull(cadData.cConBm[0]);
                            rcHiroiData.JOIN_KIGO_X_1 = emptyToNull(cadData.cConBmMark[0]);
                            // JOIN_SUNPO stays cleared even when the check below reverts TEI_KBN
                            // to "1" for lack of both beam values.
                            rcHiroiData.JOIN_SUNPO_X_1 = null;
                            //梁符号なし、のパターンは一般上のまま
                            if (rcHiroiData.JOIN_BUI_MOJI_X_1 == null && rcHiroiData.JOIN_KIGO_X_1 == null)
                                rcHiroiData.TEI_KBN_X_1 = "1";
                        }
                        else if (rcHiroiData.TEI_KBN_X_2 == "1" && rcHiroiData.TEI_KBN_X_1 == "X")
                        {
                            rcHiroiData.TEI_KBN_X_2 = "2";
                            rcHiroiData.JOIN_BUI_MOJI_X_2 = emptyToNull(cadData.cConBm[1]);
                            rcHiroiData.JOIN_KIGO_X_2 = emptyToNull(cadData.cConBmMark[1]);
                            rcHiroiData.JOIN_SUNPO_X_2 = null;
                            //梁符号なし、のパターンは一般上のまま
                            if (rcHiroiData.JOIN_BUI_MOJI_X_2 == null && rcHiroiData.JOIN_KIGO_X_2 == null)
                                rcHiroiData.TEI_KBN_X_2 = "1";
                        }

                        // This mirrors the X pair for Y_1 and Y_2, using indices 2 and 3.
                        if (rcHiroiData.TEI_KBN_Y_1 == "1" && rcHiroiData.TEI_KBN_Y_2 == "X")
                        {
                            rcHiroiData.TEI_KBN_Y_1 = "2";
                            rcHiroiData.JOIN_BUI_MOJI_Y_1 = emptyToNull(cadData.cConBm[2]);
                            rcHiroiData.JOIN_KIGO_Y_1 = emptyToNull(cadData.cConBmMark[2]);
                            rcHiroiData.JOIN_SUNPO_Y_1 = null;
                            //梁符号なし、のパターンは一般上のまま
                            if (rcHiroiData.JOIN_BUI_MOJI_Y_1 == null && rcHiroiData.JOIN_KIGO_Y_1 == null)
                                rcHiroiData.TEI_KBN_Y_1 = "1";
                        }
                        else if (rcHiroiData.TEI_KBN_Y_2 == "1" && rcHiroiData.TEI_KBN_Y_1 == "X")
                        {
                            rcHiroiData.TEI_KBN_Y_2 = "2";
                            rcHiroiData.JOIN_BUI_MOJI_Y_2 = emptyToNull(cadData.cConBm[3]);
                            rcHiroiData.JOIN_KIGO_Y_2 = emptyToNull(cadData.cConBmMark[3]);
                            rcHiroiData.JOIN_SUNPO_Y_2 = null;
                            //梁符号なし、のパターンは一般上のまま
                            if (rcHiroiData.JOIN_BUI_MOJI_Y_2 == null && rcHiroiData.JOIN_KIGO_Y_2 == null)
                                rcHiroiData.TEI_KBN_Y_2 = "1";
                        }
                    }
                }
            }
        }

    }
}
