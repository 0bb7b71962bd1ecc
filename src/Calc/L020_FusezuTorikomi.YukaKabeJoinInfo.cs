/*
 * Turns CAD floor and wall records into RC takeoff fields for joints, section classes, frame
 * codes, slits, floor stiffening and display names, inside the partial L020_FusezuTorikomi class.
 * The set* methods write straight into the hiroi record passed in, and the get* methods return one
 * value for the caller to store. Shared reference data comes from Sansho, mainly the
 * FusezuTorikomiJoken flags and the BuiNm part master, and CAD members are looked up through the
 * serch* helpers. Several wall getters read the JOIN_BUI_MOJI_* fields of the wall record, so
 * their results depend on the matching setKabeJoinInfo* setter having filled those fields first.
 */
namespace K_RC_SERVER.Calc
{
    using K_RC_CAD_CLIENT_LIB.CCalculation;
    using K_RC_COMMON_LIB.Constant;
    using K_RC_COMMON_LIB.DataObject.DObject;
    using K_RC_COMMON_LIB.DataObject.UserDataType;
    using SYMETEC_SERVER_LIB;
    using System;
    using System.Linq;
    using static K_RC_SERVER.Calc.L020_FusezuTorikomi;

    public partial class L020_FusezuTorikomi
    {
        /// <summary>
        /// 床接合情報設定.
        /// </summary>
        /// <param name="XY">X or Y</param>
        /// <param name="rcToriData">床取り情報</param>
        /// <param name="rcHiroiData">床配置情報</param>
        /// <param name="cadData">CAD床情報</param>
        private void setYukaJoinInfo(YUKA_JOIN XY, UdtYukaToriInfo rcToriData, UdtYukaHiroi rcHiroiData, CFlr cadData)
        {
            // The enum value of XY is the slot read from every per-side CAD array below, including
            // nInstFix, nConectSp, cMarkSize, lConFlrID, cConFlrMark, cConBmMark, nConFlrSL,
            // cConBm and lConAFndID.
            int cadidx = (int)XY;

            // All four outputs start null and each branch fills only some of them. Whatever stays
            // null is still written to the record at the end, so it replaces any earlier value for
            // that side.
            string teiKbn = null;
            string joinBuiMoji = null;
            string joinKigo = null;
            int? joinSunpo = null; // 寸法(Short)を使用しているところを参考に="rcHiroiData.JOIN_SUNPO_X_1"(Int32)の為

            // CAD入力値優先
            if (cadData.CCons.nConPriCk == 1)
            {
                // Stays false only for fixation codes 1 and 2, which set teiKbn alone, so those
                // sides get no joint part, mark or size.
                bool isConnect = false;

                // 床CADの定着情報より取得
                switch (cadData.CCons.nInstFix[cadidx])
                {
                    case 1: // 落し
                        teiKbn = RcKbnKanriConstant.KBN_FIX_1;
                        break;
                    case 2: // スラブ
                        teiKbn = "X";
                        break;
                    case 3: //立上り
                        teiKbn = "2";
                        isConnect = true;
                        break;
                    case 4: //先行
                        teiKbn = "3";
                        isConnect = true;
                        break;
                    case 5: //打込み
                        teiKbn = "4";
                        isConnect = true;
                        break;
                    case 6: //定着なし
                        teiKbn = "5";
                        isConnect = true;
                        break;

                    // Any code outside 1 to 6 leaves teiKbn null but still reads the connection
                    // fields, so the side gets a joint entry with no fixation class.
                    default:
                        isConnect = true;
                        break;
                }

                if (isConnect)
                {
                    // Connection codes 1 to 4 each choose a beam part code and take cMarkSize as
                    // its mark. Any other code parses the same cMarkSize text as a numeric size
                    // instead, so one CAD column is read either as a mark or as a dimension,
                    // depending on this code.
                    switch (cadData.CCons.nConectSp[cadidx])
                    {
                        case 1: // 片持ち梁
                            joinBuiMoji = RcDBValueConstant.BUI_CD.TATE_HARI.ToString();
                            joinKigo = emptyToNull(cadData.CCons.cMarkSize[cadidx]);
                            break;
                        case 2: // 両持ち梁
                            joinBuiMoji = RcDBValueConstant.BUI_CD.KATAMOCHI_HARI.ToString();
                            joinKigo = emptyToNull(cadData.CCons.cMarkSize[cadidx]);
                            break;
                        case 3: // 片もたれ梁
                            joinBuiMoji = RcDBValueConstant.BUI_CD.KATA_MOTARE_HARI.ToString();
                            joinKigo = emptyToNull(cadData.CCons.cMarkSize[cadidx]);
                            break;
                        case 4: // むかい梁
                            joinBuiMoji = RcDBValueConstant.BUI_CD.MUKAI_HARI.ToString();
                            joinKigo = emptyToNull(cadData.CCons.cMarkSize[cadidx]);
                            break;
                        default:
                            joinSunpo = stringToInt(cadData.CCons.cMarkSize[cadidx]);
                            break;
                    }
                }
            }
            else
            {
                // 固定条件：床下地中梁
                if (cadData.nFloorType >= 1 ||
                    (cadData.nSlopeType == 1 && Sansho.FusezuTorikomiJoken.KOBAI_SLAB_TEI_FLG == true) || cadData.nFlrBmType == 1)
                {
                    // Any of the three fixed conditions forces the first fixation class and skips
                    // every neighbour check below. The conditions are floor type 1 or more, slope
                    // type 1 while KOBAI_SLAB_TEI_FLG is on, or beam type 1.
                    teiKbn = RcKbnKanriConstant.KBN_FIX_1;
                }
                else
                {
                    // 下地中梁以外の梁間は床CADから取れる
                    bool isWarin = false;
                    // The slope comparison runs only when KOBAI_SLAB_TEI_FLG is off and the taken
                    // floor is not a SOUBAN part.
                    if (Sansho.FusezuTorikomiJoken.KOBAI_SLAB_TEI_FLG == false)
                    {
                        if (rcToriData.BUI_MOJI != RcDBValueConstant.BUI_CD.SOUBAN.ToString())
                        {
                            // If serchCadYuka finds no floor for the connected ID, isWarin stays
                            // false and the mark rules below decide the class.
                            var serchedFlrFalse = serchCadYuka(cadData.lConFlrID[cadidx]);
                            if (serchedFlrFalse != null)
                            {
                                // A connected floor whose nSlopeType differs from this floor's
                                // forces the first fixation class.
                                if (cadData.nSlopeType != serchedFlrFalse.nSlopeType)
                                {
                                    isWarin = true;
                                }
                            }
                        }
                    }

                    if (isWarin)
                    {
                        teiKbn = RcKbnKanriConstant.KBN_FIX_1;
                    }
                    else
                    {
                        // 他の床(定着区分[取り])
                        // ・記号がブランク（定着）かつ大梁記号がブランク ⇒ 定着区分=[X]（定着）
                        // ・記号がブランク（定着）かつ大梁記号が入っている ⇒ 定着区分=[1]（落し）
                        // ・記号がブランク（定着）以外で、取りと同符号 → 算出寸法を導き、記号がスパンを取りと比較 ※記号=寸法の為
                        // 　いずれも記号と寸法の値が等しい。
                        // 　　ただし、取りの大梁記号が入っている ⇒ 定着区分=[1]（落し）
                        // ・記号がブランク（定着）以外で、取りと異符号 ⇒ 定着区分=[1]（落し）
                        if (string.IsNullOrWhiteSpace(cadData.cConFlrMark[cadidx]) || cadData.cConFlrMark[cadidx] == "定着")
                        {
                            // A blank or "定着" floor mark falls back to the beam mark. A blank beam
                            // mark gives class "X"; any beam mark gives the first fixation class.
                            if (string.IsNullOrWhiteSpace(cadData.cConBmMark[cadidx]))
                            {
                                teiKbn = "X";
                            }
                            else
                            {
                                teiKbn = RcKbnKanriConstant.KBN_FIX_1;
                            }
                        }
                        // 取りと同符号なら処理するが、異符号
                        else if (rcToriData.KIGO == cadData.cConFlrMark[cadidx])
                        {
                            // The two lengths are compared as nullable ints: the connected floor's
                            // nConFlrSL and this floor's cFlatval parsed by stringToInt, each
                            // passed through zeroToNull. C# nullable equality treats two nulls as
                            // equal, so when both sides come out null the lengths count as
                            // matching.
                            int? flrLen = zeroToNull(cadData.nConFlrSL[cadidx]);
                            int? rcLen = zeroToNull(stringToInt(cadData.cFlatval));
                            if (flrLen == rcLen)
                            {
                                if (string.IsNullOrWhiteSpace(cadData.cConBmMark[cadidx]))
                                {
                                    // On a matching length with a blank beam mark, teiKbn stays
                                    // null and size 1 is recorded. The null teiKbn is what the
                                    // check below tests before copying the connected beam columns.
                                    joinSunpo = 1;
                                }
                                else
                                {
                                    teiKbn = RcKbnKanriConstant.KBN_FIX_1;
                                }
                            }
                            else
                            {
                                teiKbn = RcKbnKanriConstant.KBN_FIX_1;
                            }
                        }
                        else
                        {
                            // A floor mark that differs from the taken floor's KIGO always gives
                            // the first fixation class.
                            teiKbn = RcKbnKanriConstant.KBN_FIX_1;
                        }

                        // teiKbn is still null only on the same-mark, matching-length path
                        // with a blank beam mark. In that case the joint part and
                        // mark come from the connected beam columns.
                        if (teiKbn == null)
                        {
                            joinBuiMoji = emptyToNull(cadData.cConBm[cadidx]);
                            joinKigo = emptyToNull(cadData.cConBmMark[cadidx]);
                        }
                    }
                }

                // This runs after the rules above so it can rewrite their result. With
                // SOBAN_SHITA_TEI_HARI_HABA_KASAN_FLG on, a SOUBAN floor that ended at the first
                // fixation class switches to class "3" and takes the connected beam part and mark.
                if (Sansho.FusezuTorikomiJoken.SOBAN_SHITA_TEI_HARI_HABA_KASAN_FLG == true && rcToriData.BUI_MOJI == RcDBValueConstant.BUI_CD.SOUBAN.ToString() && teiKbn == RcKbnKanriConstant.KBN_FIX_1)
                {
                    teiKbn = "3";
                    joinBuiMoji = emptyToNull(cadData.cConBm[cadidx]);
                    joinKigo = emptyToNull(cadData.cConBmMark[cadidx]);
                    // If the connected beam part and mark both come back null, class "3" has
                    // nothing to point at, so the first fixation class is restored.
                    if (joinBuiMoji == null && joinKigo == null)
                    {
                        teiKbn = RcKbnKanriConstant.KBN_FIX_1;
                    }
                }

                // 取り床に梁貫通小梁または踊場（サス鉄骨階段）面積算入側が接続している場合、定着区分=[1]（落し）へ変更する　※管理票データも同様。
                if (rcToriData.BUI_MOJI == RcDBValueConstant.BUI_CD.SOUBAN.ToString())
                {
                    // Placed last so it overrides everything before it, including the class "3"
                    // rewrite. For a SOUBAN floor whose lConAFndID slot gives a non-null value
                    // through zeroToNull, the side is set to the first fixation class and part,
                    // mark and size are cleared. This block and the one above apply only when the
                    // CAD priority flag is off.
                    if (zeroToNull(cadData.lConAFndID[cadidx]) != null)
                    {
                        teiKbn = RcKbnKanriConstant.KBN_FIX_1;
                        joinBuiMoji = null;
                        joinKigo = null;
                        joinSunpo = null;
                    }                            
                }
            }

            // Copies the four values into that side's columns. A YUKA_JOIN value other than X1,
            // X2, Y1 or Y2 matches no case, and the record is left unchanged.
            switch (XY)
            {
                case YUKA_JOIN.X1:
                    rcHiroiData.TEI_KBN_X_1 = teiKbn;
                    rcHiroiData.JOIN_BUI_MOJI_X_1 = joinBuiMoji;
                    rcHiroiData.JOIN_KIGO_X_1 = joinKigo;
                    rcHiroiData.JOIN_SUNPO_X_1 = joinSunpo;
                    break;
                case YUKA_JOIN.X2:
                    rcHiroiData.TEI_KBN_X_2 = teiKbn;
                    rcHiroiData.JOIN_BUI_MOJI_X_2 = joinBuiMoji;
                    rcHiroiData.JOIN_KIGO_X_2 = joinKigo;
                    rcHiroiData.JOIN_SUNPO_X_2 = joinSunpo;
                    break;
                case YUKA_JOIN.Y1:
                    rcHiroiData.TEI_KBN_Y_1 = teiKbn;
                    rcHiroiData.JOIN_BUI_MOJI_Y_1 = joinBuiMoji;
                    rcHiroiData.JOIN_KIGO_Y_1 = joinKigo;
                    rcHiroiData.JOIN_SUNPO_Y_1 = joinSunpo;
                    break;
                case YUKA_JOIN.Y2:
                    rcHiroiData.TEI_KBN_Y_2 = teiKbn;
                    rcHiroiData.JOIN_BUI_MOJI_Y_2 = joinBuiMoji;
                    rcHiroiData.JOIN_KIGO_Y_2 = joinKigo;
                    rcHiroiData.JOIN_SUNPO_Y_2 = joinSunpo;
                    break;
            }
        }

        /// <summary>
        /// 構造/ドマ指示設定.
        /// </summary>
        /// <param name="rcToriData">床取り情報</param>
        /// <param name="cadData">CAD床情報</param>
        private string getKozoDomaShiji(UdtYukaToriInfo rcToriData, CFlr cadData)
        {
            // Returns KBN_RC_KOUZO_DOMA_1 only under all of these conditions: the floor is not
            // SOUBAN, it connects to a TATE_HARI or KATAMOCHI_HARI beam, and its floor list entry
            // is RC type 1 or has no kind, with an aggregate part other than TEPPAN_OOBARI. Every
            // other case returns null.
            string ichiZairyo = null;

            if (rcToriData.BUI_MOJI != RcDBValueConstant.BUI_CD.SOUBAN.ToString()) // 梁間以外
            {
                // The test scans every entry of cConBm, not one side, so a single matching beam on
                // any side is enough.
                if (cadData.cConBm.Where(x => x == RcDBValueConstant.BUI_CD.TATE_HARI.ToString() || x == RcDBValueConstant.BUI_CD.KATAMOCHI_HARI.ToString()).Count() > 0)
                {
                    //鉄骨大梁接続の場合、@RC_YUKA_LSの種別=[1]（RC）かつ集計部位<>[13]であれば鉄骨大梁以外RC大梁とする、[2]（DC）場合は取りが梁間の為対象外。
                    UdtYukaList seYuka = serchYukaList(
                                                RcDBValueConstant.BUI_CD.KAKUSU_YUKA.ToString(),
                                                rcToriData.KIGO,
                                                rcToriData.KAI_CD_S) ;
                    // The floor list entry is found under the KAKUSU_YUKA part, using the taken
                    // floor's mark and start floor code. A null kind is treated the same as RC
                    // type 1.
                    if (seYuka.YUKA_SHUBETSU_KBN == null
                        || seYuka.YUKA_SHUBETSU_KBN == KbnRcConstant.KBN_RC_TYPE_1.ToString())
                    {
                        if (seYuka.SHUKEI_BUI_MOJI != RcDBValueConstant.BUI_CD.TEPPAN_OOBARI.ToString())
                        {
                            ichiZairyo = KbnConstant.KBN_RC_KOUZO_DOMA_1;
                        }
                    }
                }
            }

            return ichiZairyo;
        }

        /// <summary>
        /// Builds the floor takeoff name from two grid-line pairs, falling back to the CAD X and Y
        /// names. The X part comes first; if there is none, KBN_RC_YUKATORI_SPACE1 takes its place.
        /// Then comes either KBN_RC_YUKATORI_SPACE1 plus the Y part, or KBN_RC_YUKATORI_SPACE2 when
        /// there is no Y part.
        /// </summary>
        private string getYukaToriNm(CFlr cadData)
        {
            string kaimei = null;
            string yukaToriNmA = null;
            string yukaToriNmB = null;

            // X名
            if (string.IsNullOrWhiteSpace(cadData.cBsLine[0]) || string.IsNullOrWhiteSpace(cadData.cBsLine[1]))
            {
                // A blank in either X grid line drops the pair and uses cXname instead, which may
                // still end up null.
                yukaToriNmA = emptyToNull(cadData.cXname);
            }
            else
            {
                // String concatenation never yields null, so this branch always gives a non-null X
                // part joined by a hyphen.
                yukaToriNmA = emptyToNull(cadData.cBsLine[0]) + "-" + emptyToNull(cadData.cBsLine[1]);
            }

            // Y名
            if (string.IsNullOrWhiteSpace(cadData.cBsLine[2]) || string.IsNullOrWhiteSpace(cadData.cBsLine[3]))
            {
                yukaToriNmB = emptyToNull(cadData.cYname);
            }
            else
            {
                yukaToriNmB = emptyToNull(cadData.cBsLine[2]) + "-" + emptyToNull(cadData.cBsLine[3]);
            }

            // Without an X part the name starts with KBN_RC_YUKATORI_SPACE1 alone, so the
            // separator before the Y part is still present.
            if (yukaToriNmA != null)
            {
                kaimei = yukaToriNmA;
            }
            else
            {
                kaimei = KbnConstant.KBN_RC_YUKATORI_SPACE1;
            }

            // Both branches append to kaimei, and it is already non-null at this point, so the
            // method never returns null.
            if (yukaToriNmB != null)
            {
                kaimei = kaimei + KbnConstant.KBN_RC_YUKATORI_SPACE1 + yukaToriNmB;
            }
            else
            {
                kaimei += KbnConstant.KBN_RC_YUKATORI_SPACE2;
            }

            return kaimei;
        }

        /// <summary>
        /// 壁接合区画区分.
        /// </summary>
        /// <param name="ulr">上下左右</param>
        /// <param name="cadData">CAD壁情報</param>
        /// <returns>接合区画区分</returns>
        private int? getKabeJoinKutaiKbn(KABE_JOIN_KUTAI ulr, CWl cadData)
        {
            // Picks the section class for the upper, left or right joint. An ID typed into
            // cConKutaiID wins. Otherwise the member named by cConSp is looked up by its CAD ID
            // and its section ID is used. When nothing is found the class defaults to
            // KBN_KUTAI_KUBUN_1, and the result always passes through convertKutaiKbn.
            int? kutaiKbn = null;

            var ulrIdx = (int)ulr;

            // ulrIdx indexes cConKutaiID while cadConIdx indexes cConSp, and the two can differ:
            // left reads cConSp[2] and right reads cConSp[3]. For an enum value not listed in the
            // switch, both cadConIdx and cadKutaiId stay 0.
            int cadConIdx = 0;
            int cadKutaiId = 0;
            switch (ulr)
            {
                case KABE_JOIN_KUTAI.U:
                    cadConIdx = (int)CAD_CON_UD.Up;
                    // The upper side takes its CAD ID from lUpDownID, while left and right take
                    // theirs from lLRID.
                    cadKutaiId = cadData.lUpDownID[(int)CAD_CON_UD.Up];
                    break;
                case KABE_JOIN_KUTAI.L:
                    cadConIdx = 2;
                    cadKutaiId = cadData.lLRID[(int)CAD_CON_LR.Left];

                    break;
                case KABE_JOIN_KUTAI.R:
                    cadConIdx = 3;
                    cadKutaiId = cadData.lLRID[(int)CAD_CON_LR.Right];
                    break;
            }

            if (!string.IsNullOrWhiteSpace(cadData.cConKutaiID[ulrIdx]))
            {
                // 配置インス内記入区画ID
                kutaiKbn = stringToInt(cadData.cConKutaiID[ulrIdx]);
            }
            else if (cadData.cConSp[cadConIdx] == RcDBValueConstant.BUI_CD.TATE_HARI.ToString() || cadData.cConSp[cadConIdx] == RcDBValueConstant.BUI_CD.KATAMOCHI_HARI.ToString() || cadData.cConSp[cadConIdx] == RcDBValueConstant.BUI_CD.KATA_MOTARE_HARI.ToString() || cadData.cConSp[cadConIdx] == RcDBValueConstant.BUI_CD.MUKAI_HARI.ToString())
            {
                // 接続サイズ[建込み大梁/片持ち大梁/片持もたれ大梁/向かい大梁]	「下階区画ID」列が対象下階区画ID
                var serchedHari = serchCadHari(cadKutaiId);
                if (serchedHari != null)
                {
                    kutaiKbn = stringToInt(serchedHari.cKutaiID);
                }
            }
            else if (cadData.cConSp[cadConIdx] == RcDBValueConstant.BUI_CD.RYOMOCHI_HARI.ToString())
            {
                // 接続サイズ[両持ち大梁]	「下階区画ID」列が対象下階区画IDのいずれか
                var serchedHari = serchCadHashira(cadKutaiId);
                // For a RYOMOCHI_HARI connection, the ID goes to serchCadHashira and the numeric
                // nKutaiID is used through zeroToNull. The other branches parse a text cKutaiID
                // instead.
                if (serchedHari != null)
                {
                    kutaiKbn = zeroToNull(serchedHari.nKutaiID);
                }
            }
            else if (cadData.cConSp[cadConIdx] == RcDBValueConstant.BUI_CD.KAKUSU_YUKA.ToString())
            {
                // 接続サイズ[F]	「下階区画ID」列が対象下階区画ID
                var serchedYuka = serchCadYuka(cadKutaiId);
                if (serchedYuka != null)
                {
                    kutaiKbn = stringToInt(serchedYuka.cKutaiID);
                }
            }
            else if (cadData.cConSp[cadConIdx] == RcDBValueConstant.BUI_CD.KABE.ToString())
            {
                // 接続サイズ[L]	「下階区画ID」列が対象下階区画ID
                var serchedKabe = serchCadKabe(cadKutaiId);
                if (serchedKabe != null)
                {
                    kutaiKbn = stringToInt(serchedKabe.cKutaiID);
                }
            }

            // For example, a blank cConKutaiID with a cConSp code not listed above leaves kutaiKbn
            // null, so KBN_KUTAI_KUBUN_1 is converted. An ID that stringToInt turns into null also
            // falls to this default.
            return convertKutaiKbn(kutaiKbn ?? (int)KbnConstant.KBN_KUTAI_KUBUN_1); // 取得できない場合は１区画
        }

        /// <summary>
        /// 壁接合間柱内法（左右）.
        /// </summary>
        /// <param name="lr">左右</param>
        /// <param name="rcData">RC壁データ</param>
        /// <param name="cadData">CAD壁データ</param>
        /// <returns>接合間柱左右長さ</returns>
        private int? getKabeJoinMashiUchiLR(KABE_MASHI_LR lr, UdtKabeHiroi rcData, CWl cadData)
        {
            int? val = null;
            int idx = (int)lr;
            // cConPlrPlusLR below is read with the unshifted idx, while cInputPlusCon uses this
            // shifted one.
            int idxPlus = idx + 2;    // cInputPlusCon[2],cInputPlusCon[3]
            string joinBuiMoji = null;

            switch (lr)
            {
                case KABE_MASHI_LR.L:
                    joinBuiMoji = rcData.JOIN_BUI_MOJI_HIDARI;
                    break;

                case KABE_MASHI_LR.R:
                    joinBuiMoji = rcData.JOIN_BUI_MOJI_MIGI;
                    break;
            }

            // Only a RYOMOCHI_HARI joint on that side gives a value. This reads
            // JOIN_BUI_MOJI_HIDARI or JOIN_BUI_MOJI_MIGI, so it depends on setKabeJoinInfoLR
            // having run for the record.
            if (joinBuiMoji == RcDBValueConstant.BUI_CD.RYOMOCHI_HARI.ToString())
            {
                // 入力条件面[CALC_WL.INPUT_PLUS_CON_2[0]][CALC_WL.INPUT_PLUS_CON_2[1]]が0より大きい	・面[CALC_WL.INPUT_PLUS_CON_2[0]][CALC_WL.INPUT_PLUS_CON_2[1]]
                if ((stringToInt(cadData.cInputPlusCon[idxPlus])??0) > 0)
                {
                    // A positive typed value is used as it is.
                    val = stringToInt(cadData.cInputPlusCon[idxPlus]);
                }
                // 上記以外、入力条件面[CALC_WL.INPUT_PLUS_CON_2[0]][CALC_WL.INPUT_PLUS_CON_2[1]]が0でない	・[[CALC_WL.CONSTITUTION_PLUS_PLR_LR_2[0][0]][[CALC_WL.CONSTITUTION_PLUS_PLR_LR_2[0][1]]
                else if (stringToInt(cadData.cInputPlusCon[idxPlus]) != 0)
                {
                    // Reached when the typed value parses to null or a negative number, because a
                    // nullable compared with 0 is true for null. An explicit 0 skips both
                    // branches, so the result stays null.
                    val = zeroToNull(stringToInt(cadData.cConPlrPlusLR[idx]));   //"CALC_WL.CONSTITUTION_PLUS_PLR_LR_2[0]","0"半角数字	左
                                                                                 //CALC_WL.CONSTITUTION_PLUS_PLR_LR_2[1]	右
                }
                // 上記以外	ブランク
            }

            return val;
        }
        
        /// <summary>
        /// 壁接合間柱内法（上下）.
        /// </summary>
        /// <param name="ud">上下</param>
        /// <param name="rcToriData">RC壁取りデータ</param>
        /// <param name="rcHiroiData">RC壁配置データ</param>
        /// <param name="cadData">CAD壁データ</param>
        /// <returns>接合間柱上下長さ</returns>
        private int? getKabeJoinMashiUchiUD(KABE_MASHI_UD ud, UdtKabeToriInfo rcToriData, UdtKabeHiroi rcHiroiData, CWl cadData)
        {
            int? val = null;
            int idx = (int)ud;
            string joinBuiMoji = null;

            switch (ud)
            {
                case KABE_MASHI_UD.U:
                    joinBuiMoji = rcHiroiData.JOIN_BUI_MOJI_UE;
                    break;
                case KABE_MASHI_UD.D:
                    joinBuiMoji = rcHiroiData.JOIN_BUI_MOJI_SHITA;
                    break;

            }

            // Only the four beam part codes on the chosen side give a value. JOIN_BUI_MOJI_UE and
            // _SHITA are filled by setKabeJoinInfoUe and setKabeJoinInfoShita.
            if (joinBuiMoji == RcDBValueConstant.BUI_CD.TATE_HARI.ToString()
                    || joinBuiMoji == RcDBValueConstant.BUI_CD.KATAMOCHI_HARI.ToString()
                    || joinBuiMoji == RcDBValueConstant.BUI_CD.KATA_MOTARE_HARI.ToString()
                    || joinBuiMoji == RcDBValueConstant.BUI_CD.MUKAI_HARI.ToString())
            {
                // 入力条件面[CALC_WL.INPUT_PLUS_CON[0]][CALC_WL.INPUT_PLUS_CON[1]]が0より大きい	・面[CALC_WL.INPUT_PLUS_CON[0]][CALC_WL.INPUT_PLUS_CON[1]]
                if ((stringToInt(cadData.cInputPlusCon[idx])??0) > 0)
                {
                    // As on the left and right sides, a positive typed value wins. A typed 0 gives
                    // null, and a null or negative parse falls through to the fallback value.
                    val = stringToInt(cadData.cInputPlusCon[idx]);
                }
                // 上記以外、入力条件面[CALC_WL.INPUT_PLUS_CON[0]][CALC_WL.INPUT_PLUS_CON[1]]が0でない
                else if (stringToInt(cadData.cInputPlusCon[idx]) != 0)
                {
                    // 下端	かつ　面[CALC_WL.INPUT_H]がブランクでない場合、階高と一致しなければブランク
                    if (ud == KABE_MASHI_UD.D && !string.IsNullOrWhiteSpace(cadData.cInputH))
                    {
                        // For the lower side with a height entered, the floor height for the start
                        // floor code must equal the parsed cInputH, or the method returns null at
                        // once. If cInputH does not parse, stringToInt gives null, which never
                        // equals the int height, so null is returned as well.
                        int kaiDaka = serchSuichokuKaiDaka(rcToriData.KAI_CD_S);
                        if (kaiDaka != stringToInt(cadData.cInputH))
                        {
                            return null;
                        }
                    }

                    // "CALC_WL.CONSTITUTION_PLUS_PLR_UD_2[0]"		上側
                    // CALC_WL.CONSTITUTION_PLUS_PLR_UD_2[1]	下側
                    val = zeroToNull(stringToInt(cadData.cConPlrPlusUD[idx]));
                }
            }

            return val;
        }

        /// <summary>
        /// 壁開口.
        /// </summary>
        /// <param name="vh">縦or横</param>
        /// <param name="cadData">CAD壁データ</param>
        /// <returns>スリット長さ(RC)</returns>
        private int? getKabeKaikoSlitLen(KABE_KAIKO_SLIT vh, CWl cadData)
        {
            int? sLitLen = null;
            int subIdx = (int)vh;

            // A positive typed slit length wins. A typed 0 suppresses the CAD length. A null or
            // negative parse falls back to nSlitLen if that is positive. For example, a typed 0
            // with nSlitLen 300 gives null, while text that parses to null with nSlitLen 300 gives
            // 300.
            if ((stringToInt(cadData.cSlitProLen[subIdx])??0) > 0)
            {
                sLitLen = stringToInt(cadData.cSlitProLen[subIdx]);
            }
            else if (stringToInt(cadData.cSlitProLen[subIdx]) != 0
                 && cadData.nSlitLen[subIdx] > 0)
            {
                sLitLen = cadData.nSlitLen[subIdx];
            }
            return sLitLen;
        }

        /// <summary>
        /// 壁開口（自動計算）.
        /// </summary>
        /// <param name="lrd">壁スリット左右上下</param>
        /// <param name="cadData">CAD壁データ</param>
        /// <returns>開口自動計算</returns>
        private string getKabeSlitAutoCalc(KABE_SLIT lrd, CWl cadData)
        {
            string val = null;
            int subIdx = (int)lrd;

            // Returns "1" only when the slit check for that side is DB_OPTION_1 and no slit length
            // text is entered; otherwise it returns null.
            if (cadData.nSlitCheck[subIdx] == KbnDboptionConstant.DB_OPTION_1 &&
                    string.IsNullOrWhiteSpace(cadData.cSlitLen[subIdx]))
            {
                val = "1";
            }
            return val;
        }

        /// <summary>
        /// 壁床補剛（自動計算）.
        /// </summary>
        /// <param name="ud">壁接合上下</param>
        /// <param name="rcData">RC壁配置データ</param>
        /// <param name="cadData">CAD壁データ</param>
        /// <returns>床補剛</returns>
        private string getKabeYukaHokyoCalc(KABE_JOIN ud, UdtKabeHiroi rcData, CWl cadData)
        {
            string val = null;

            // Only a KAKUSU_YUKA or SOUBAN joint on the chosen side can give stiffening. The joint
            // is read from JOIN_BUI_MOJI_UE or _SHITA already on the record, and any other ud
            // value returns null.
            if ((ud == KABE_JOIN.U &&
                    (rcData.JOIN_BUI_MOJI_UE == RcDBValueConstant.BUI_CD.KAKUSU_YUKA.ToString() || rcData.JOIN_BUI_MOJI_UE == RcDBValueConstant.BUI_CD.SOUBAN.ToString()))
                    || (ud == KABE_JOIN.D &&
                            (rcData.JOIN_BUI_MOJI_SHITA == RcDBValueConstant.BUI_CD.KAKUSU_YUKA.ToString() || rcData.JOIN_BUI_MOJI_SHITA == RcDBValueConstant.BUI_CD.SOUBAN.ToString())))
            {
                int idx = (int)ud;
                // 入力条件面[CALC_WL.INPUT_FLR_SUPPORT[0]]が1	・1
                if (cadData.nFlrSupport[idx] == KbnDboptionConstant.DB_OPTION_1)
                {
                    val = "1";
                }
                // 上記以外、入力条件面[CALC_WL.INPUT_FLR_SUPPORT[0]]が0でない かつ　入力条件面[CALC_WL.INPUT_FLR_WL_SUPPORT[0]]が1でない
                else if (cadData.nFlrSupport[idx] != KbnDboptionConstant.DB_OPTION_0 && cadData.nFlrWlSupport[idx] != KbnDboptionConstant.DB_OPTION_1)
                {
                    // Any nFlrSupport value other than options 0 and 1 still gives "1", unless the
                    // wall-support option nFlrWlSupport is 1.
                    val = "1";
                }
            }

            return val;
        }

        /// <summary>
        /// 壁枠種別コード.
        /// </summary>
        /// <param name="lr">壁面左右</param>
        /// <param name="cadData">CAD壁データ</param>
        /// <returns>枠種別コード</returns>
        private string getKabeKatawakuShubetsuCd(KABE_MEN lr, CWl cadData)
        {
            string val = null;
            int subIdx = (int)lr;

            // An entered frame code wins. Only when it is blank and ARC_KABE_WAKU_CHIKAN_FLG is on
            // does an arc wall (nArc option 1) take ARC_KABE_KATASHU_CD; otherwise the result is
            // null.
            if (!string.IsNullOrWhiteSpace(cadData.cFrmCode[subIdx]))
            {
                val = emptyToNull(cadData.cFrmCode[subIdx]);
            }
            else if ( Sansho.FusezuTorikomiJoken.ARC_KABE_WAKU_CHIKAN_FLG == true && cadData.nArc == KbnDboptionConstant.DB_OPTION_1)
            {
                val = Sansho.FusezuTorikomiJoken.ARC_KABE_KATASHU_CD;
            }

            return val;
        }

        /// <summary>
        /// パラ枠種別コード.
        /// </summary>
        /// <param name="lr">壁面左右</param>
        /// <param name="cadData">CAD壁データ</param>
        /// <returns>枠種別コード</returns>
        private string getParaKatawakuShubetsuCd(PARA_MEN lr, CPara cadData)
        {
            string val = null;
            int subIdx = (int)lr;

            // Same order as for walls: an entered code first, then ARC_PARA_KATASHU_CD for an arc
            // parapet when ARC_PARA_WAKU_CHIKAN_FLG is on.
            if (!string.IsNullOrWhiteSpace(cadData.cFrmCode[subIdx]))
            {
                val = emptyToNull(cadData.cFrmCode[subIdx]);
            }
            else if (Sansho.FusezuTorikomiJoken.ARC_PARA_WAKU_CHIKAN_FLG == true && cadData.nArc == KbnDboptionConstant.DB_OPTION_1)
            {
                val = Sansho.FusezuTorikomiJoken.ARC_PARA_KATASHU_CD;
            }

            return val;
        }

        /// <summary>
        /// 壁接合情報設定（左右）.
        /// </summary>
        /// <param name="lr">左右</param>
        /// <param name="rcData">RC壁データ</param>
        /// <param name="cadData">CAD壁データ</param>
        private void setKabeJoinInfoLR(KABE_JOIN lr, UdtKabeHiroi rcData, CWl cadData)
        {
            int conIdx = (int)lr;
            // cToriaiSpart and cToriaiMark are indexed one below the join index, while
            // cInputConSp, cConSp and cConSpMark use conIdx directly.
            int spartIdx = conIdx - 1;   // cToriaiSpart[0],cToriaiSpart[1]を参照

            string joinBuiMoji = null;
            string joinKigo = null;
            int? joinSunpo = null;

            // With no input connection part for the side, the method returns without writing, so
            // the record keeps whatever values it already had for that side.
            if (!string.IsNullOrWhiteSpace(cadData.cInputConSp[conIdx]))
            {
                // A takeoff part and mark are used only when both are filled. Otherwise the CAD
                // connection part is used, and when that is blank the same mark column is parsed
                // as a size instead.
                if (!string.IsNullOrWhiteSpace(cadData.cToriaiSpart[spartIdx]) && !string.IsNullOrWhiteSpace(cadData.cToriaiMark[spartIdx]))
                {
                    joinBuiMoji = emptyToNull(cadData.cToriaiSpart[spartIdx]);
                    joinKigo = emptyToNull(cadData.cToriaiMark[spartIdx]);
                }
                else
                {
                    joinBuiMoji = emptyToNull(cadData.cConSp[conIdx]);
                    if (joinBuiMoji != null)
                    {
                        joinKigo = emptyToNull(cadData.cConSpMark[conIdx]);
                    }
                    else
                    {
                        joinSunpo = stringToInt(cadData.cConSpMark[conIdx]);
                    }
                }

                // 部位変換
                if (joinBuiMoji == RcDBValueConstant.BUI_CD.MADAREKABE.ToString())
                {
                    // A MADAREKABE joint is stored as RYOMOCHI_HARI and its mark is dropped, so
                    // getKabeJoinMashiUchiLR later treats that side as RYOMOCHI_HARI.
                    joinBuiMoji = RcDBValueConstant.BUI_CD.RYOMOCHI_HARI.ToString();
                    joinKigo = null;
                }

                // All three fields are written, even when null.
                switch (lr)
                {
                    case KABE_JOIN.L:
                        rcData.JOIN_BUI_MOJI_HIDARI = joinBuiMoji;
                        rcData.JOIN_KIGO_HIDARI = joinKigo;
                        rcData.JOIN_SUNPO_HIDARI = joinSunpo;
                        break;
                    case KABE_JOIN.R:
                        rcData.JOIN_BUI_MOJI_MIGI = joinBuiMoji;
                        rcData.JOIN_KIGO_MIGI = joinKigo;
                        rcData.JOIN_SUNPO_MIGI = joinSunpo;
                        break;
                }
            }
        }

        /// <summary>
        /// 壁接合情報設定（下）.
        /// </summary>
        /// <param name="rcToriData">RC壁データ（取り）</param>
        /// <param name="rcHiroiData">RC壁配置データ</param>
        /// <param name="cadData">CAD壁データ</param>
        private void setKabeJoinInfoShita(UdtKabeToriInfo rcToriData, UdtKabeHiroi rcHiroiData, CWl cadData)
        {
            // 接合部位までは処理対象、記号、寸法は以下の条件式が必要
            if (!string.IsNullOrWhiteSpace(cadData.cInputConSp[(int)CAD_CON_UD.Down]))
            {
                // Lower joint precedence works in three steps. A filled takeoff part and mark pair
                // comes first. Next, for a TATE_KABE part whose lower-floor input is not "A", the
                // lower-floor input columns are used. Otherwise the connection columns are used.
                // Each branch writes only the fields it names, and the rest keep their earlier
                // values.
                if (!string.IsNullOrWhiteSpace(cadData.cToriaiSpart[(int)CAD_CON_UD.Up]) && !string.IsNullOrWhiteSpace(cadData.cToriaiMark[(int)CAD_CON_UD.Up]))
                {
                    rcHiroiData.JOIN_BUI_MOJI_SHITA = emptyToNull(cadData.cToriaiSpart[(int)CAD_CON_UD.Up]);
                    rcHiroiData.JOIN_KIGO_SHITA = emptyToNull(cadData.cToriaiMark[(int)CAD_CON_UD.Up]);
                }
                else if (rcToriData.BUI_MOJI == RcDBValueConstant.BUI_CD.TATE_KABE.ToString() && cadData.cInputUdFlrSp != "A")
                {
                    // 下面接合部位
                    // CAD下床部位参照：RC下床接合部位なし かつ 「階層床入力部位」または「階層床入力寸式寸法」に値が入っている
                    if (!string.IsNullOrWhiteSpace(cadData.cInputUdFlrSp) || !string.IsNullOrWhiteSpace(cadData.cInputUdFlrSpMark))
                    {
                        // When either lower-floor column has text, a non-null part takes the mark.
                        // A null part takes its part from the connection columns, and
                        // cInputUdFlrSpMark is parsed as a size.
                        rcHiroiData.JOIN_BUI_MOJI_SHITA = emptyToNull(cadData.cInputUdFlrSp);
                        if (rcHiroiData.JOIN_BUI_MOJI_SHITA != null)
                        {
                            rcHiroiData.JOIN_KIGO_SHITA = emptyToNull(cadData.cInputUdFlrSpMark); // 		記号	「CAD下床Upper」．部位記号
                        }
                        else
                        {
                            // "A" in the input connection column selects the CAD connection part;
                            // any other text is stored as the part itself.
                            if (cadData.cInputConSp[(int)CAD_CON_UD.Down] == "A")
                            {
                                // 入力条件面[CALC_WL.INPUT_CON_SP[0]]が"A"
                                rcHiroiData.JOIN_BUI_MOJI_SHITA = emptyToNull(cadData.cConSp[(int)CAD_CON_UD.Down]);    // 壁CADの接合下側接合部位
                            }
                            else
                            {
                                rcHiroiData.JOIN_BUI_MOJI_SHITA = emptyToNull(cadData.cInputConSp[(int)CAD_CON_UD.Down]);
                            }

                            rcHiroiData.JOIN_SUNPO_SHITA = stringToInt(cadData.cInputUdFlrSpMark);  // 		寸法	「CAD下床Upper」．部位記号
                        }
                    }
                    else
                    {
                        // With both lower-floor columns blank, this follows the same rule as the
                        // final branch below.
                        if (cadData.cInputConSp[(int)CAD_CON_UD.Down] == "A")
                        {
                            // 入力条件面[CALC_WL.INPUT_CON_SP[0]]が"A"
                            rcHiroiData.JOIN_BUI_MOJI_SHITA = emptyToNull(cadData.cConSp[(int)CAD_CON_UD.Down]);    // 壁CADの接合下側接合部位
                            if (rcHiroiData.JOIN_BUI_MOJI_SHITA != null)
                            {
                                rcHiroiData.JOIN_KIGO_SHITA = emptyToNull(cadData.cConSpMark[(int)CAD_CON_UD.Down]);    // 記号	壁CADの接合下側記号
                            }
                            else
                            {
                                rcHiroiData.JOIN_SUNPO_SHITA = stringToInt(cadData.cConSpMark[(int)CAD_CON_UD.Down]);   // 寸法		壁CADの接合下側記号
                            }
                        }
                        else
                        {
                            rcHiroiData.JOIN_BUI_MOJI_SHITA = emptyToNull(cadData.cInputConSp[(int)CAD_CON_UD.Down]);   //  部位	壁CADの接合下側接合部位
                        }
                    }
                }
                else
                {
                    // 入力条件面[CALC_WL.INPUT_CON_SP[0]]が"A"
                    if (cadData.cInputConSp[(int)CAD_CON_UD.Down] == "A")
                    {
                        // With "A", the CAD connection part is taken. cConSpMark is read as a mark
                        // when that part exists, or parsed as a size when it does not.
                        rcHiroiData.JOIN_BUI_MOJI_SHITA = emptyToNull(cadData.cConSp[(int)CAD_CON_UD.Down]);    // 壁CADの接合下側接合部位
                        if (rcHiroiData.JOIN_BUI_MOJI_SHITA != null)
                        {
                            rcHiroiData.JOIN_KIGO_SHITA = emptyToNull(cadData.cConSpMark[(int)CAD_CON_UD.Down]);    // 記号	壁CADの接合下側記号
                        }
                        else
                        {
                            rcHiroiData.JOIN_SUNPO_SHITA = stringToInt(cadData.cConSpMark[(int)CAD_CON_UD.Down]);   // 寸法		壁CADの接合下側記号
                        }
                    }
                    else
                    {
                        // Any other input text is itself stored as the part, and no mark or size
                        // is written.
                        rcHiroiData.JOIN_BUI_MOJI_SHITA = emptyToNull(cadData.cInputConSp[(int)CAD_CON_UD.Down]);   //  部位	壁CADの接合下側接合部位
                    }
                }
            }
        }

        /// <summary>
        /// 壁接合情報設定（上）.
        /// </summary>
        /// <param name="rcData">RC壁配置データ</param>
        /// <param name="cadData">CAD壁データ</param>
        private void setKabeJoinInfoUe(UdtKabeHiroi rcData, CWl cadData)
        {
            if (!string.IsNullOrWhiteSpace(cadData.cInputConSp[(int)CAD_CON_UD.Up]))
            {
                // Three steps run in turn: the upper-floor input columns when cInputUpFlr is not
                // "A", the CAD upper-floor columns when it is "A", and a fallback to the
                // connection columns when part, mark and size are all still null.
                if (cadData.cInputUpFlr != "A")
                {
                    // 入力条件面[CALC_WL.INPUT_UP_FLR]がブランクではない
                    if (!string.IsNullOrWhiteSpace(cadData.cInputUpFlr) || !string.IsNullOrWhiteSpace(cadData.cInputUpFlrMark))
                    {
                        // This branch is entered when only the mark has text, so the stored part
                        // can be null here.
                        rcData.JOIN_BUI_MOJI_UE = emptyToNull(cadData.cInputUpFlr);  //接合部位	面[CALC_WL.INPUT_UP_FLR]

                        if (rcData.JOIN_BUI_MOJI_UE != null)
                        {
                            rcData.JOIN_KIGO_UE = emptyToNull(cadData.cInputUpFlrMark); //記号	面[CALC_WL.INPUT_UP_FLR_MARK]
                        }
                        else
                        {
                            // 入力条件面[CALC_WL.INPUT_CON_SP[0]]が"A"
                            if (cadData.cInputConSp[(int)CAD_CON_UD.Up] == "A")
                            {
                                // With a null upper-floor part, the part comes from the connection
                                // columns, and the upper-floor mark is parsed as a size.
                                rcData.JOIN_BUI_MOJI_UE = emptyToNull(cadData.cConSp[(int)CAD_CON_UD.Up]);
                            }
                            else
                            {
                                rcData.JOIN_BUI_MOJI_UE = emptyToNull(cadData.cInputConSp[(int)CAD_CON_UD.Up]);
                            }

                            rcData.JOIN_SUNPO_UE = stringToInt(cadData.cInputUpFlrMark); //寸法	面[CALC_WL.INPUT_UP_FLR_MARK]
                        }

                    }
                }
                // 入力条件面[CALC_WL.INPUT_UP_FLR]がブランク
                if (cadData.cInputUpFlr == "A")
                {
                    // cUpFlrSpMark is read as a mark when cUpFlrSp gives a part, or parsed as a
                    // size when it does not.
                    rcData.JOIN_BUI_MOJI_UE = emptyToNull(cadData.cUpFlrSp); //接合部位	面[CAL_WL.UPFLR_SP]
                    if (rcData.JOIN_BUI_MOJI_UE != null)
                    {
                        rcData.JOIN_KIGO_UE = emptyToNull(cadData.cUpFlrSpMark);     //記号  面[CAL_WL.UPFLR_SP_MARK]
                    }
                    else
                    {
                        rcData.JOIN_SUNPO_UE = stringToInt(cadData.cUpFlrSpMark);    //寸法	面[CAL_WL.UPFLR_SP_MARK]
                    }
                }
                // 上記かつ上記のどちら「接合部位」も「記号」も「寸法」もブランク
                if (rcData.JOIN_BUI_MOJI_UE == null
                    && rcData.JOIN_KIGO_UE == null
                    && rcData.JOIN_SUNPO_UE == null)
                {
                    // 入力条件面[CALC_WL.INPUT_CON_SP[0]]が"A"
                    if (cadData.cInputConSp[(int)CAD_CON_UD.Up] == "A")
                    {
                        // The all-null check reads the record itself, so values already on it
                        // before this call also block this fallback.
                        rcData.JOIN_BUI_MOJI_UE = emptyToNull(cadData.cConSp[(int)CAD_CON_UD.Up]); //接合部位	面[CALC_WL.CON_SP]
                        if (rcData.JOIN_BUI_MOJI_UE != null)
                        {
                            rcData.JOIN_KIGO_UE = emptyToNull(cadData.cConSpMark[(int)CAD_CON_UD.Up]);  // 記号	面[CALC_WL.CON_SP_MARK]
                        }
                        else
                        {
                            rcData.JOIN_SUNPO_UE = stringToInt(cadData.cConSpMark[(int)CAD_CON_UD.Up]); //寸法		面[CALC_WL.CON_SP_MARK]
                        }
                    }
                    else
                    {
                        rcData.JOIN_BUI_MOJI_UE = emptyToNull(cadData.cInputConSp[(int)CAD_CON_UD.Up]); //部位	面[CALC_WL.INPUT_CON_SP]
                    }
                }
            }
        }

        /// <summary>
        /// 壁取名.
        /// </summary>
        /// <param name="cadData">CAD壁データ</param>
        /// <returns>壁取名</returns>
        private string getKabeToriNm(CWl cadData)
        {
            string kaimei = null;

            // X,Y名
            if (string.IsNullOrWhiteSpace(cadData.cBsLine[0]) || string.IsNullOrWhiteSpace(cadData.cBsLine[1]) || string.IsNullOrWhiteSpace(cadData.cBsLine[2]))
            {
                // C# concatenation turns a null name into an empty string, so this always returns
                // text. For cBsLine values "A", "1", "2", the name is "A 1-2".
                kaimei = cadData.cXname + " " + cadData.cYname;
            }
            else
            {
                // 接続芯線
                kaimei = cadData.cBsLine[0] + " " + cadData.cBsLine[1] + "-" + cadData.cBsLine[2];
            }

            return kaimei;
        }

        /// <summary>
        /// 水平構面区分
        /// </summary>
        /// <param name="bui"></param>
        private bool isSuiHeiBui(string bui)
        {
            bool result = false;

            // Matches the part master by comparing trimmed codes, treating nulls as empty, and
            // takes the first hit. A null or blank bui can therefore match a master row whose code
            // is blank.
            var buiMaster=Sansho.BuiNm.Where(x => (x.BUI_MOJI ?? string.Empty).Trim() == (bui ?? string.Empty).Trim()).FirstOrDefault();
            if (buiMaster != null)
            {
                // Returns true only when the matched row's SUICHOKU_SUIHEI_KBN equals
                // KBN_RC_YES_FLG; no match returns false.
                if (buiMaster.SUICHOKU_SUIHEI_KBN == KbnRcConstant.KBN_RC_YES_FLG)
                    return true;
            }

            return result;
        }
    }
}
