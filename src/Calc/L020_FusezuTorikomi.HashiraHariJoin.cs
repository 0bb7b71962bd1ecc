/*
 * Derives the column, beam and joint values of a partial class by reading CAD member records
 * (`CPlr` for columns, `CBm` for beams) alongside RC list data, with switches read from
 * `Sansho.FusezuTorikomiJoken`. Most getters follow one pattern: a non-blank CAD text field,
 * parsed by `stringToInt`, takes priority, and otherwise a value is worked out from list lookups
 * or CAD lookups. If no rule applies, the getter returns null. `getHashiraHarisei` relies on
 * `getKasanariHariseiHanchiSei`, and `getHashiraKaidaka` relies on `getHashiraHoseiKaidaka`. Both
 * pairs use `getMaxHariSl` for the current floor and the floor below.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using K_RC_CAD_CLIENT_LIB.CCalculation;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using static K_RC_COMMON_LIB.Constant.RcDBValueConstant;

namespace K_RC_SERVER.Calc
{
    public partial class L020_FusezuTorikomi
    {
        /// <summary>
        /// パネルゾーン高さに値をセットして返却する
        /// </summary>
        private int? getPanelZoneTakasa(string panelH, int joinHarisei, int? hariSeiSunpo, string kigo, string kaiCd)
        {
            var rtn = default(int?);

            // Explicit panel height text wins outright. The derived value is used only for a
            // column whose list type is "3"; any other type returns null.
            if (!string.IsNullOrWhiteSpace(panelH))
            {
                rtn = stringToInt(panelH, false);
            }
            else
            {
                var rcData = serchHashiraList(kigo, kaiCd, true);
                if (rcData.HASHIRA_SHUBETSU_KBN == "3")
                {
                    // The joined beam depth is the default. When the minimum-range flag is off and
                    // the beam-top correction flag is on, it is replaced by `hariSeiSunpo`, which
                    // may itself be null.
                    rtn = joinHarisei;
                    if (Sansho.FusezuTorikomiJoken.HASHIRA_SHIGUCHI_HANI_MIN_FLG == false)
                    {
                        if (Sansho.FusezuTorikomiJoken.HASHIRA_DAKA_HARI_TENBA_HOSEI_FLG == true)
                        {
                            rtn = hariSeiSunpo;
                        }
                    }
                }
            }

            return rtn;
        }

        /// <summary>
        /// 接合.梁背寸法/柱の梁背寸法に値をセットして返却する
        /// </summary>
        private int? getKoshotakasa(string inputKosho, int calKosho)
        {
            var rtn = default(int?);

            // Input text takes priority even if it parses to zero. A calculated value of zero or
            // less gives null rather than 0.
            if (!string.IsNullOrWhiteSpace(inputKosho))
            {
                rtn = stringToInt(inputKosho, false);
            }
            else if (calKosho > 0)
            {
                rtn = calKosho;
            }

            return rtn;
        }

        /// <summary>
        /// 接合.柱集計会コード/接合筋違：集計会コードに値をセットして返却する
        /// </summary>
        private string getHashiraShukeiKaiCd(string kaiCd, string shukeiKaiCd, string kisoKigo)
        {
            var rtn = default(string);

            // "F" is produced only when no tally code is given, a foundation mark exists and the
            // foundation-floor flag is on. Otherwise a blank tally code yields null.
            if (string.IsNullOrWhiteSpace(shukeiKaiCd))
            {
                if (!string.IsNullOrWhiteSpace(kisoKigo))
                {
                    if (Sansho.FusezuTorikomiJoken.KISO_KAI_TORIKOMI_FLG == true)
                    {
                        rtn = "F";
                    }
                }
            }
            else
            {
                rtn = shukeiKaiCd;
            }
            // A tally floor equal to the member's own floor is dropped. Example: with `kaiCd` "F",
            // the "F" chosen above becomes null, so only a differing floor is kept.
            if (rtn == kaiCd)
            {
                rtn = null;
            }

            return rtn;
        }

        /// <summary>
        /// 接合.柱プレート指示/接合.梁プレート指示に値をセットして返却する
        /// </summary>
        private string getPlateShiji(short val)
        {
            var rtn = default(string);

            // Example: 3 gives "3", while 0 or a negative value gives null.
            if (val > 0)
            {
                rtn = val.ToString();
            }

            return rtn;
        }

        /// <summary>
        /// 接合.柱梁背寸法に値をセットして返却する
        /// </summary>
        private int? getHashiraHarisei(UdtHashiraHiroi rcData, CPlr cadData)
        {
            var rtn = default(int?);

            if (!string.IsNullOrWhiteSpace(cadData.cBeamSize))
            {
                rtn = stringToInt(cadData.cBeamSize, false);
            }
            else
            {
                // On floor "F" the stored floor height is used, falling back to the vertical floor
                // height looked up for "F".
                if (rcData.KAI_CD_S == "F")
                {
                    rtn = rcData.KAIDAKA ?? serchSuichokuKaiDaka("F");
                }
                else
                {
                    // 取り付く梁（4方向）の梁リスト
                    var hariList = new List<UdtHariList>();
                    var suiheiKaiCd = suichokuKaiCdToSuiheiKaiCd(rcData.KAI_CD_S);
                    // One entry per direction is always added, using an empty `UdtHariList` when
                    // there is no connection. This keeps `hariList[i]` aligned with `cConBmSL[i]`,
                    // which the loops below index by position.
                    for (var i = 0; i < 4; i++)
                    {
                        if (!string.IsNullOrWhiteSpace(cadData.cConBm[i]) && !string.IsNullOrWhiteSpace(cadData.cConBmMark[i]))
                        {
                            hariList.Add(serchHariList(cadData.cConBm[i], cadData.cConBmMark[i], suiheiKaiCd, true));
                        }
                        else
                        {
                            hariList.Add(new UdtHariList());
                        }
                    }

                    // 梁背の最大値
                    if (hariList.Where(x => (x.HARI_SEI ?? 0) != 0).Count() > 0)
                    {
                        rtn = hariList.Select(x => x.HARI_SEI ?? 0).Max();
                    }

                    // Under the minimum-range flag, `nConBmOvH` overrides the maximum depth when
                    // it is positive. A haunch on any beam then overrides both, and a result of 0
                    // becomes null.
                    if (Sansho.FusezuTorikomiJoken.HASHIRA_SHIGUCHI_HANI_MIN_FLG == true)
                    {
                        if (cadData.nConBmOvH > 0)
                        {
                            rtn = cadData.nConBmOvH;
                        }

                        // ハンチ背がある場合
                        if (hariList.Any(x => x.HANCHI_SEI.HasValue && x.HANCHI_SEI != 0))
                        {
                            rtn = getKasanariHariseiHanchiSei(cadData, hariList);
                            if (rtn == 0)
                            {
                                rtn = null;
                            }
                        }
                    }
                    else if (Sansho.FusezuTorikomiJoken.HASHIRA_DAKA_HARI_TENBA_HOSEI_FLG == true)
                    {
                        // 梁背－梁天端レベル
                        var seiList = new List<int>();
                        for (var i = 0; i < 4; i++)
                        {
                            // Each entry is beam depth minus beam top level. Missing beams count
                            // as depth 0. Example: depths 600 and 800 with levels 0 and -50 give
                            // 600 and 850. The largest entry is then added to the greatest beam
                            // level of this column group on the current floor.
                            seiList.Add((hariList[i].HARI_SEI ?? 0) - cadData.nConBmSL[i]);
                        }
                        rtn = getMaxHariSl(cadData.nGroupNo, serchSuichokuKaiSeq(cadData.cVfloor)) + seiList.Max();
                        if (rtn == 0)
                        {
                            rtn = null;
                        }
                    }
                }
            }

            return rtn;
        }

        /// <summary>
        /// 取り付く梁の梁背・ハンチ背から梁背寸法を求めて返却する
        /// </summary>
        private int? getKasanariHariseiHanchiSei(CPlr cadData, List<UdtHariList> harilist)
        {
            var rtn = default(int?);
            var minSl = default(int?);
            var minSei = default(int?);

            // The lowest level and the lowest depth are taken independently, so they can come from
            // different beams. Only entries whose `HARI_SEI` has a value are counted.
            for (var i = 0; i < 4; i++)
            {
                if (harilist[i].HARI_SEI.HasValue)
                {
                    if (minSl == null || minSl > cadData.nConBmSL[i])
                    {
                        minSl = cadData.nConBmSL[i];
                    }

                    // Example: beam A has depth 600, haunch 100 and level 0, giving 700. Beam B
                    // has depth 800, no haunch and level -50, giving 850. The minimum level is -50
                    // and the minimum depth is 700, so the result is 650.
                    var sei = (harilist[i].HARI_SEI ?? 0) + (harilist[i].HANCHI_SEI ?? 0) - cadData.nConBmSL[i];
                    if (minSei == null || minSei > sei)
                    {
                        minSei = sei;
                    }
                }
            }

            // When no beam qualifies, both minima stay null and the result is 0, which the caller
            // turns into null.
            rtn = (minSl ?? 0) + (minSei ?? 0);

            return rtn;
        }

        /// <summary>
        /// 柱の基礎高さに値をセットして返却する
        /// </summary>
        private int? getHashiraKisodaka(bool toriFlg, CPlr cadData, UdtHashiraToriInfo rcToriData)
        {
            var rtn = default(int?);

            // The foundation height is filled only when `toriFlg` is set. `cFndH` is preferred,
            // then `cConFndH`, and then the placeholder 1 for any column whose kind is not "M".
            if (toriFlg)
            {
                if (!string.IsNullOrWhiteSpace(cadData.cFndH))
                {
                    rtn = stringToInt(cadData.cFndH, false);
                }
                else if (!string.IsNullOrWhiteSpace(cadData.cConFndH))
                {
                    rtn = stringToInt(cadData.cConFndH, false);
                }
                else if (rcToriData.MAHASHIRA_KBN != "M")
                {
                    rtn = 1;
                }
            }

            return rtn;
        }

        /// <summary>
        /// 柱の階高に値をセットして返却する
        /// </summary>
        private int? getHashiraKaidaka(UdtHashiraHiroi rcData, CPlr cadData)
        {
            var rtn = default(int?);

            // The floor height text splits the work into three cases, each passed as a mode number
            // to `getHashiraHoseiKaidaka`. Mode 1 means the text differs from the vertical floor
            // height of `KAI_CD_S`. Mode 2 means the text matches it. Mode 3 means there is no
            // text.
            if (!string.IsNullOrWhiteSpace(cadData.cFHeight))
            {
                var suiShochiKai = serchSuichokuKaiDaka(rcData.KAI_CD_S);
                if (suiShochiKai != stringToInt(cadData.cFHeight, false))
                {
                    // When `nPutType` is 1, the calculated column length `cPlrCalc` replaces the
                    // entered height.
                    if (cadData.nPutType == 1)
                    {
                        rtn = stringToInt(cadData.cPlrCalc, false);
                    }
                    else
                    {
                        rtn = stringToInt(cadData.cFHeight, false);
                    }

                    if (Sansho.FusezuTorikomiJoken.HASHIRA_DAKA_HARI_TENBA_HOSEI_FLG == true)
                    {
                        rtn = getHashiraHoseiKaidaka(1, rcData, cadData, rtn);
                    }
                }
                else
                {
                    // When the height matches the floor height and `nPutType` is not 1, the base
                    // stays null. The correction step then starts from the floor height.
                    if (cadData.nPutType == 1)
                    {
                        rtn = stringToInt(cadData.cPlrCalc, false);
                    }

                    if (Sansho.FusezuTorikomiJoken.HASHIRA_DAKA_HARI_TENBA_HOSEI_FLG == true)
                    {
                        rtn = getHashiraHoseiKaidaka(2, rcData, cadData, rtn);
                    }
                }
            }
            else
            {
                if (cadData.nPutType == 1)
                {
                    rtn = stringToInt(cadData.cPlrCalc, false);
                }

                if (Sansho.FusezuTorikomiJoken.HASHIRA_DAKA_HARI_TENBA_HOSEI_FLG == true)
                {
                    rtn = getHashiraHoseiKaidaka(3, rcData, cadData, rtn);
                }
            }

            return rtn;
        }

        /// <summary>
        /// 梁天端補正後の柱の階高を返却する
        /// </summary>
        private int? getHashiraHoseiKaidaka(int idx, UdtHashiraHiroi rcData, CPlr cadData, int? kaidaka)
        {
            var rtn = default(int?);

            // Every branch that sets nothing falls through to the final check, which returns the
            // incoming `kaidaka` unchanged.
            switch (idx)
            {
                case 1:
                    if (!string.IsNullOrWhiteSpace(cadData.cConFndSL))
                    {
                        // Mode 1 applies only when the foundation level text is set and more than
                        // one CAD column shares this `nGroupNo`.
                        if (cadHashira.Where(x => x.nGroupNo == cadData.nGroupNo).Count() > 1)
                        {
                            var suiShochiKai = serchSuichokuKaiDaka(rcData.KAI_CD_S);
                            var doKisoDaka = suiShochiKai + (int?)stringToInt(cadData.cConFndSL, false);
                            // With both values present, this difference works out to the negated
                            // foundation level. The correction therefore runs only when the height
                            // equals that amount.
                            var gyouSunpoDakaSa = suiShochiKai - doKisoDaka;
                            if (kaidaka == gyouSunpoDakaSa)
                            {
                                var cZCCl = getMaxHariSl(cadData.nGroupNo, serchSuichokuKaiSeq(cadData.cVfloor));
                                var cZCClLower = getMaxHariSl(cadData.nGroupNo, serchSuichokuKaiSeq(cadData.cVfloor) - 1);
                                if (cZCCl != 0 || cZCClLower != 0)
                                {
                                    // The result reduces to the current-floor level minus the
                                    // lower-floor level minus the foundation level. Example: a
                                    // height of 300, foundation level -300 and levels 50 and 20
                                    // give 350 - 20 - 0 = 330.
                                    var cFCCl = kaidaka + cZCCl;

                                    var temp = cFCCl - cZCClLower;
                                    var cZCClAll = kaidaka + stringToInt(cadData.cConFndSL, false);

                                    rtn = temp - cZCClAll;
                                }
                            }
                        }
                    }

                    break;
                case 2:
                case 3:
                    // Mode 3 skips the group-size check that mode 2 needs.
                    if (idx != 3)
                    {
                        if (cadHashira.Where(x => x.nGroupNo == cadData.nGroupNo).Count() <= 1)
                        {
                            break;
                        }
                    }

                    var suiShochiKai1 = serchSuichokuKaiDaka(rcData.KAI_CD_S);
                    var cFCCl1 = getMaxHariSl(cadData.nGroupNo, serchSuichokuKaiSeq(cadData.cVfloor));
                    var cFCClLower = getMaxHariSl(cadData.nGroupNo, serchSuichokuKaiSeq(cadData.cVfloor) - 1);
                    // Both modes need a nonzero maximum beam level on this floor or the floor
                    // below. The base height is `kaidaka` or, failing that, the floor height.
                    if (cFCCl1 != 0 || cFCClLower != 0)
                    {
                        if (!string.IsNullOrWhiteSpace(cadData.cConFndSL))
                        {
                            var productHighten = (kaidaka ?? suiShochiKai1) + cFCCl1 - cFCClLower;
                            var temp = (kaidaka ?? suiShochiKai1) + (int?)stringToInt(cadData.cConFndSL, false);
                            // With a foundation level, the base height cancels out. Example:
                            // levels 100 and 50 with foundation level -200 give 100 - 50 + 200 =
                            // 250.
                            rtn = productHighten - temp;
                        }
                        else
                        {
                            // Without a foundation level: a base of 3000 with levels 100 and 50
                            // gives 3050.
                            rtn = (kaidaka ?? suiShochiKai1) + cFCCl1 - cFCClLower;
                        }
                    }

                    break;
            }

            if (rtn == null)
            {
                rtn = kaidaka;
            }

            return rtn;
        }

        /// <summary>
        /// 接合.柱前満中区分に値をセットして返却する
        /// </summary>
        private string getHashiraMabashiraKbn(short val)
        {
            var rtn = default(string);

            // Only 1 and 2 are mapped, to "P" and "M". Any other value gives null.
            switch (val)
            {
                case 1:
                    rtn = "P";
                    break;
                case 2:
                    rtn = "M";
                    break;
            }

            return rtn;
        }

        /// <summary>
        /// 接合.柱前満梁符号に値をセットして返却する
        /// </summary>
        private void setHariJoinPCBuiKigo(HARI_LR lr, UdtHariToriInfo rcToriData, UdtHariHiroi rcHiroiData, CBm cadData)
        {
            var no = (int)lr;
            var isShochi = false;
            // 部材符号に値が入っていて、且つ、柱接合に値が入っている場合
            if (!string.IsNullOrWhiteSpace(cadData.cConSp[0]) && !string.IsNullOrWhiteSpace(cadData.cConSpMark[0]))
            {
                if (cadData.cConSp[0] == BUI_CD._6.ToString())
                {
                    // A column connection is looked up on the vertical floor converted from the
                    // beam's horizontal floor. Beam connections are looked up on the beam's own
                    // floor.
                    var hashiraL = serchHashiraList(cadData.cConSpMark[0], suiheiKaiCdToSuichokuKaicd(rcToriData.KAI_CD_S), true);
                    // 柱の種別が[2:BCR,3:BCP]
                    if (hashiraL.HASHIRA_SHUBETSU_KBN == "2" || hashiraL.HASHIRA_SHUBETSU_KBN == "3")
                    {
                        isShochi = true;
                    }

                }
                else
                {
                    var hariL = serchHariList(cadData.cConSp[0], cadData.cConSpMark[0], rcToriData.KAI_CD_S, true);
                    // 梁の種別が[2:BCR,3:BCP]

                    if (hariL.HARI_SHUBETSU_KBN == "2" || hariL.HARI_SHUBETSU_KBN == "3")
                    {
                        isShochi = true;
                    }
                }
            }

            // The target fields are written only when the connected member's type is "2" or "3".
            // In every other case the previous values are left as they are.
            if (isShochi)
            {
                if (lr == HARI_LR.L)
                {
                    rcHiroiData.PC_JOIN_BUI_MOJI_HIDARI = emptyToNull(cadData.cConSp[no]);
                    rcHiroiData.PC_JOIN_KIGO_HIDARI = emptyToNull(cadData.cConSpMark[no]);
                }
                else
                {
                    rcHiroiData.PC_JOIN_BUI_MOJI_MIGI = emptyToNull(cadData.cConSp[no]);
                    rcHiroiData.PC_JOIN_KIGO_MIGI = emptyToNull(cadData.cConSpMark[no]);
                }

            }
        }

        /// <summary>
        /// 接合.左踏み寸法に値をセットして返却する
        /// </summary>
        private int? getHariTanbuJoinMashiuchi(HARI_LR lr, UdtHariHiroi rcData, CBm cadData)
        {
            var rtn = default(int?);

            var no = (int)lr;

            // The value is filled only when the side has a connection mark and that side's
            // division is not "F".
            if (!string.IsNullOrWhiteSpace(cadData.cConSpMark[no]) && ((lr == HARI_LR.L && rcData.HIDARI_KBN != "F") || (lr == HARI_LR.R && rcData.MIGI_KBN != "F")))
            {
                // Entered text that parses is returned as is, even when it is 0 or negative. The
                // calculated `cConPlus` is used only when it is positive. Example: a blank input
                // with `cConPlus` "0" gives null.
                if (stringToInt(cadData.cInputConPlus[no], false) != null)
                {
                    rtn = stringToInt(cadData.cInputConPlus[no], false);
                    return rtn;
                }
                if (stringToInt(cadData.cConPlus[no], false) > 0)
                {
                    rtn = stringToInt(cadData.cConPlus[no], false);
                }
            }

            return rtn;
        }

        /// <summary>
        /// 接合.継手端_基礎区分に値をセットして返却する
        /// </summary>
        private int? getHariLeftJoinKisoKutaiKbn(UdtHariHiroi rcData, CBm cadData)
        {
            var rtn = default(int?);

            // 左.接合条件(左 = [0]  右 = [1])  区分値
            if (!string.IsNullOrWhiteSpace(cadData.cConKubunL[0]))
            {
                // 接合条件取りできた場合
                rtn = convertKutaiKbn((int)(stringToInt(cadData.cConKubunL[0], false) ?? 1), rcData.KUTAI_KBN_CD);
            }
            else
            {
                // 条件なしの場合、条件指示から引っ張る
                switch (rcData.HIDARI_KBN)
                {
                    case "D":
                    case "E":
                        // 基礎取りで来た場合
                        if (cadData.nConFndID[0] != 0)
                        {
                            var cKiso = serchCadKiso(cadData.nConFndID[0]);

                            if (cKiso != null)
                            {
                                rtn = convertKutaiKbn(cKiso.nKutaiID, rcData.KUTAI_KBN_CD);
                            }
                        }

                        break;
                }
            }

            return rtn;
        }

        /// <summary>
        /// 接合.継手端_基礎区分に値をセットして返却する
        /// </summary>
        private int? getHariRightJoinKisoKutaiKbn(UdtHariHiroi rcData, CBm cadData)
        {
            var rtn = default(int?);

            // 右.接合条件(左 = [0]  右 = [1])  区分値
            if (!string.IsNullOrWhiteSpace(cadData.cConKubunR[0]))
            {
                // 接合条件取りできた場合
                rtn = convertKutaiKbn((int)(stringToInt(cadData.cConKubunR[0], false) ?? 1), rcData.KUTAI_KBN_CD);
            }
            else
            {
                // 条件なしの場合、条件指示から引っ張る
                switch (rcData.MIGI_KBN)
                {
                    case "D":
                    case "E":
                        // 基礎取りで来た場合
                        if (cadData.nConFndID[1] != 0)
                        {
                            var cKiso = serchCadKiso(cadData.nConFndID[1]);

                            if (cKiso != null)
                            {
                                rtn = convertKutaiKbn(cKiso.nKutaiID, rcData.KUTAI_KBN_CD);
                            }
                        }

                        break;
                }
            }

            return rtn;
        }

        /// <summary>
        /// 接合.継手端_柱梁区分に値をセットして返却する
        /// </summary>
        private int? getHariLeftJoinHashiraHariKutaiKbn(UdtHariHiroi rcData, CBm cadData)
        {
            var rtn = default(int?);

            // 左.接合条件[左] (左 = [0]  右 = [1])  区分値
            if (!string.IsNullOrWhiteSpace(cadData.cConKubunL[1]))
            {
                // 接合条件取りできた場合
                rtn = convertKutaiKbn((int)(stringToInt(cadData.cConKubunL[1], false) ?? 1), rcData.KUTAI_KBN_CD);
            }
            else
            {
                // 条件なしの場合、条件指示から引っ張る
                if ((stringToInt(cadData.cConID[0], false) ?? 0) != 0)
                {
                    if (cadData.cConSp[0] == BUI_CD._6.ToString())
                    {
                        var cPlr = serchCadHashira((int)(stringToInt(cadData.cConID[0], false) ?? 0));
                        if (cPlr != null)
                        {
                            rtn = convertKutaiKbn(cPlr.nKutaiID, rcData.KUTAI_KBN_CD);
                        }
                    }
                    else
                    {
                        var cBm = serchCadHari((int)(stringToInt(cadData.cConID[0], false) ?? 0));
                        if (cBm != null)
                        {
                            // A beam's `cKutaiID` is text, so text that does not parse is treated
                            // as 1. A column's `nKutaiID` is used directly.
                            rtn = convertKutaiKbn((int)(stringToInt(cBm.cKutaiID, false) ?? 1), rcData.KUTAI_KBN_CD);
                        }
                    }
                }
            }

            return rtn;
        }
    }
}
