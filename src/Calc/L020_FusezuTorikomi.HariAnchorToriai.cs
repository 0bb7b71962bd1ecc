/*
 * Works out joint settings for one beam from its CAD record (CBm) while the beam's takeoff data is
 * being built. It covers the KUTAI_KBN value of the right joint, the left and right PC flags, the
 * side frame code, the haunch lengths, the anchor and beam-list codes, and the base-slab and floor
 * values. The get methods return a code, or null when no rule applies. The set methods write
 * directly onto the UdtHariHiroi passed in. In the paired CAD arrays, index 0 is read with the
 * left side and index 1 with the right, and HARI_LR is cast to int to pick the index.
 */
using System;
using System.Linq;
using K_RC_CAD_CLIENT_LIB.CCalculation;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    public partial class L020_FusezuTorikomi
    {
        /// <summary>
        /// 右接合部の躯体区分の取得
        /// </summary>
        private int? getHariRightJoinHashiraHariKutaiKbn(UdtHariHiroi rcData, CBm cadData)
        {
            // Stays null when the record has neither an explicit right division nor a nonzero
            // connected ID, or when the lookup of the connected part finds nothing. The caller
            // must therefore handle a null class.
            int?_Ret = null;
            // An explicit right-side division takes priority over anything found through the
            // connected part. If that text is not a number, 1 is passed to convertKutaiKbn
            // instead.
            if (!string.IsNullOrWhiteSpace(cadData.cConKubunR[1]))
            { // D005 右下引区分 期間引区分
                _Ret = convertKutaiKbn(stringToInt(cadData.cConKubunR[1]) ?? 1, rcData.KUTAI_KBN_CD);
            }
            else if ((stringToInt(cadData.cConID[1]) ?? 0) != 0)
            { // 下部ID
                // The connected part's type code in cConSp[1] chooses the lookup. For a BRACE code
                // the ID is searched among CAD columns, and any other code is searched among CAD
                // beams.
                if ((cadData.cConSp[1] == RcDBValueConstant.BUI_CD.BRACE.ToString()))
                { // ブレースの柱
                    // An ID that cannot be parsed falls back to 0 and is searched as 0. This
                    // branch is only reached when the ID parsed to nonzero, so the fallback does
                    // not apply here.
                    CPlr cadHashira = serchCadHashira(stringToInt(cadData.cConID[1]) ?? 0);
                    if (cadHashira != null)
                    { // 検索出来た場合
                        _Ret = convertKutaiKbn(cadHashira.nKutaiID, rcData.KUTAI_KBN_CD);
                    }
                }
                else
                {// 違う
                    CBm cadHari = serchCadHari(stringToInt(cadData.cConID[1]) ?? 0);
                    if (cadHari != null)
                    { // 検索出来た場合
                        // The connected beam keeps its class as text. If it is not a number, 1 is
                        // used, as in the explicit-division branch above.
                        _Ret = convertKutaiKbn(stringToInt(cadHari.cKutaiID) ?? 1, rcData.KUTAI_KBN_CD);
                    }
                }
            }
            return _Ret;
        }
        /// <summary>
        /// 上部PC鋼材フラグの取得
        /// </summary>
        private string getLeftPcKbn(UdtHariToriInfo rcToriData, CBm cadData)
        {
            // Returns "1" when the left/upper side counts as PC, and null otherwise. No value
            // other than "1" is ever produced.
            string _Ret = null;
            // A non-blank left PC entry settles the answer at once, without looking up the
            // connected member.
            if (!string.IsNullOrWhiteSpace(cadData.cConKubunL[2]))
            { // D135 左上PC鋼材
                _Ret = "1";
            }
            else if (!string.IsNullOrWhiteSpace(cadData.cConSp[0])
                 && !string.IsNullOrWhiteSpace(cadData.cConSpMark[0]))
            { // D120 D121 D122 上部荷重伝達下階層
                // Both the type code and the mark must be present before any list lookup is made.
                // For a BRACE code the mark is searched in the column list, using the floor code
                // converted by suiheiKaiCdToSuichokuKaicd. Any other code is searched in the beam
                // list with the floor code unchanged.
                if (cadData.cConSp[0] == RcDBValueConstant.BUI_CD.BRACE.ToString())
                { // ブレースの柱
                    UdtHashiraList hrUdtHashira = serchHashiraList(cadData.cConSpMark[0], suiheiKaiCdToSuichokuKaicd(rcToriData.KAI_CD_S), false);
                    // Kind codes "2" and "5" (PC and SRC, per the existing note) count as PC. Any
                    // other kind leaves the result null.
                    if (hrUdtHashira.HASHIRA_SHUBETSU_KBN == 2.ToString() || hrUdtHashira.HASHIRA_SHUBETSU_KBN == 5.ToString())
                    { // 柱種別区分がPC柱、SRC柱ならば
                        _Ret = "1";
                    }
                }
                else
                { // 違う
                    UdtHariList hrudtHari = serchHariList(cadData.cConSp[0], cadData.cConSpMark[0], rcToriData.KAI_CD_S, false);
                    if (hrudtHari.HARI_SHUBETSU_KBN == 2.ToString() || hrudtHari.HARI_SHUBETSU_KBN == 5.ToString())
                    { // 梁種別区分がPC梁、SRC梁ならば
                        _Ret = "1";
                    }
                }
            }
            return _Ret;
        }
        /// <summary>
        /// 下部PC鋼材フラグの取得
        /// </summary>
        private string getRightPcKbn(UdtHariToriInfo rcToriData, CBm cadData)
        {
            // The right/lower counterpart of getLeftPcKbn. It reads index 1 of cConSp, cConSpMark
            // and cConKubunR but applies the same rules, so a change to one method usually belongs
            // in both.
            string _Ret = null;
            if (!string.IsNullOrWhiteSpace(cadData.cConKubunR[2]))
            { // D410 右下PC鋼材
                _Ret = "1";
            }
            else if (!string.IsNullOrWhiteSpace(cadData.cConSp[1])
                 && !string.IsNullOrWhiteSpace(cadData.cConSpMark[1]))
            { // D420 下部荷重伝達下階層
                if (cadData.cConSp[1] == RcDBValueConstant.BUI_CD.BRACE.ToString())
                { // ブレースの柱
                    UdtHashiraList hrUdtHashira = serchHashiraList(cadData.cConSpMark[1], suiheiKaiCdToSuichokuKaicd(rcToriData.KAI_CD_S), false);
                    if (hrUdtHashira.HASHIRA_SHUBETSU_KBN == 2.ToString() || hrUdtHashira.HASHIRA_SHUBETSU_KBN == 5.ToString())
                    { // 柱種別区分がPC柱、SRC柱ならば
                        _Ret = "1";
                    }
                }
                else
                { // 違う
                    UdtHariList hrudtHari = serchHariList(cadData.cConSp[1], cadData.cConSpMark[1], rcToriData.KAI_CD_S, false);
                    if (hrudtHari.HARI_SHUBETSU_KBN == 2.ToString() || hrudtHari.HARI_SHUBETSU_KBN == 5.ToString())
                    { // 梁種別区分がPC梁、SRC梁ならば
                        _Ret = "1";
                    }
                }
            }
            return _Ret;
        }
        /// <summary>
        /// 側面枠コードの取得
        /// </summary>
        private string getSokumenKatawakuCd(HARI_LR lr, CBm cadData)
        {
            // Returns null when the side has no frame code and the arc rule does not apply.
            string _Ret = null;
            int _LR = (int)lr;
            // A frame code stored for the chosen side always wins over the arc substitute.
            if (!string.IsNullOrWhiteSpace(cadData.cFrmCode[_LR]))
            { // 枠コード
                _Ret = cadData.cFrmCode[_LR];
            }
            else
            {
                // The configured arc frame code is used only when substitution is switched on and
                // nArc is exactly 1.
                if (Sansho.FusezuTorikomiJoken.ARC_HARI_WAKU_CHIKAN_FLG == true
                 && cadData.nArc == 1)
                { // アーチ補間する
                    _Ret = Sansho.FusezuTorikomiJoken.ARC_HARI_KATASHU_CD;
                }
            }
            return _Ret;
        }
        /// <summary>
        /// 垂直ハンチ長さの取得
        /// </summary>
        private int? getSuichokuHanchiLen(HARI_LR lr, UdtHariHiroi rcData, CBm cadData)
        {
            int? _Ret = null;
            int _LR = (int)lr;
            // Uses the vertical haunch type of the chosen end. Type 0 gives a quarter of the clear
            // span and type 1 gives a sixth; any other type uses the entered size.
            if (cadData.CHaunch[_LR].nHaunchVtyp == 0)
            { // ４分の１
                // The clear span is SPAN minus both span offsets, divided with integer truncation.
                // For example, SPAN 7200 with offsets 300 and 300 gives 6600 / 4 = 1650. A null
                // SPAN counts as 0, which gives a negative length whenever the offsets are
                // positive.
                _Ret = ((rcData.SPAN ?? 0) - cadData.nSpanOff[0] - cadData.nSpanOff[1]) / 4;
            }
            else if (cadData.CHaunch[_LR].nHaunchVtyp == 1)
            { // ６分の１
                _Ret = ((rcData.SPAN ?? 0) - cadData.nSpanOff[0] - cadData.nSpanOff[1]) / 6;
            }
            else
            { // 指定
                // For a specified size, element 1 of cHaunchVsize is parsed. Text that does not
                // parse gives null, not 0.
                _Ret = stringToInt(cadData.CHaunch[_LR].cHaunchVsize[1]);
            }
            return _Ret;
        }
        /// <summary>
        /// 水平ハンチ長さ取得の取得
        /// </summary>
        private int? getSuiheiHanchiLen(HARI_LR lr, UdtHariHiroi rcData, CBm cadData)
        {
            int? _Ret = null;
            int _LR = (int)lr;
            // Mirrors getSuichokuHanchiLen but reads the horizontal type nHaunchHtyp and the size
            // array cHaunchHsz. With SPAN 7200 and offsets 300/300, type 1 gives 6600 / 6 = 1100.
            if (cadData.CHaunch[_LR].nHaunchHtyp == 0)
            { // ４分の１
                _Ret = ((rcData.SPAN ?? 0) - cadData.nSpanOff[0] - cadData.nSpanOff[1]) / 4;
            }
            else if (cadData.CHaunch[_LR].nHaunchHtyp == 1)
            { // ６分の１
                _Ret = ((rcData.SPAN ?? 0) - cadData.nSpanOff[0] - cadData.nSpanOff[1]) / 6;
            }
            else
            { // 指定
                _Ret = stringToInt(cadData.CHaunch[_LR].cHaunchHsz[1]);
            }
            return _Ret;
        }
        /// <summary>
        /// 同じ並び順に登録されたcadHariから次の梁を取得する
        /// </summary>
        private CBm serchNextHari(CBm cadData)
        {
            CBm _Ret = null;
            // Selects, from the cadHari collection, the beams on the same floor and in the same
            // group whose sub-number is larger, and takes the one with the smallest sub-number.
            // For example, with sub-numbers 1, 3 and 4 and this beam at 1, the result is 3. The
            // result is null when this beam has the largest sub-number in its group.
            _Ret = cadHari.Where(x => x.cHfloor == cadData.cHfloor
                                      && x.nGroupNo == cadData.nGroupNo
                                      && x.nGroupSubNo > cadData.nGroupSubNo)
                          .OrderBy(x => x.nGroupSubNo).FirstOrDefault();
            return _Ret;
        }
        /// <summary>
        /// 通り芯直交方向アンカー指定区分の取得
        /// </summary>
        private string getAnchorKbn(UdtHariToriInfo rcTori, UdtHariHiroi rcHiroi, CBm sameGroupEndHari, CBm cadData)
        {
            // An nAnchor of 1 to 3 is used as the code directly, and 4 leaves the result null. Any
            // other value triggers the automatic check below, which also ends with null when
            // nothing differs.
            string _Ret = null;
            if (cadData.nAnchor >= 1 && cadData.nAnchor <= 3)
            {
                _Ret = cadData.nAnchor.ToString();
            }
            else if (cadData.nAnchor == 4)
            {
            }
            else
            {
                // 同じグループの最後の梁
                if (sameGroupEndHari.lID != cadData.lID)
                {
                    // 水平投影接合部PCか柱にささってる
                    if (cadData.cConSp[1] == RcDBValueConstant.BUI_CD.BRACE.ToString()
                     || cadData.cConSp[1] == RcDBValueConstant.BUI_CD.WATILIGHT.ToString()
                     || cadData.cConSp[1] == RcDBValueConstant.BUI_CD.POST_RC.ToString()
                     || cadData.cConSp[1] == RcDBValueConstant.BUI_CD.POST_S.ToString()
                     || cadData.cConSp[1] == RcDBValueConstant.BUI_CD.POST_SRC.ToString())
                    {
                        // Two flags are combined into the first code. rightJogeFlg marks a level
                        // step between this beam's end and the next beam's start. rightNaiFlg
                        // marks a mismatch once each beam's depth is taken into account.
                        bool rightJogeFlg = false;
                        bool rightNaiFlg = false;
                        // The tolerance for every comparison below is nConSpDim[1] / 6 in integer
                        // division. For example, 600 gives 100, so differences up to 100 are
                        // accepted. A zero dimension skips the whole check and returns null.
                        if (cadData.nConSpDim[1] > 0)
                        {
                            // 次の梁を取得
                            CBm nextHari = serchNextHari(cadData);
                            // 左右の通り芯の位置を比較
                            if (Math.Abs((stringToInt(cadData.cSL[1]) ?? 0) - (stringToInt(nextHari.cSL[0]) ?? 0)) > cadData.nConSpDim[1] / 6)
                            {
                                // This beam's end level cSL[1] is compared with the next beam's
                                // start level cSL[0]. With levels -50 and -200 and a tolerance of
                                // 100, the difference of 150 sets the flag.
                                rightJogeFlg = true;
                            }
                            // 梁リストから梁を検索
                            UdtHariList upper = serchHariList(rcHiroi.BUI_MOJI,
                                                              rcHiroi.KIGO,
                                                              rcTori.KAI_CD_S,
                                                              true);
                            // The next beam is looked up by its own type, mark and floor. The
                            // current beam is looked up by the takeoff part code, symbol and
                            // floor.
                            UdtHariList inner = serchHariList(nextHari.cSpType,
                                                              nextHari.cSpMark,
                                                              nextHari.cHfloor,
                                                              true);
                            if ((upper.HARI_SEI ?? 0) > 0
                             && (inner.HARI_SEI ?? 0) > 0)
                            { // 伏図取込を優先する場合は、世芯から梁せい計算
                                // Depth minus level is compared for both beams. For example, depth
                                // 700 at level -50 gives 750, and depth 600 at level -200 gives
                                // 800. A difference of 50 stays within a tolerance of 100. The
                                // comparison is skipped unless both depths are positive.
                                int nextPoint = (upper.HARI_SEI ?? 0) - (stringToInt(cadData.cSL[1]) ?? 0);
                                if (Math.Abs(nextPoint - ((inner.HARI_SEI ?? 0) - (stringToInt(nextHari.cSL[0]) ?? 0))) > cadData.nConSpDim[1] / 6)
                                {
                                    rightNaiFlg = true;
                                }
                            }
                            if (rightJogeFlg == true
                             && rightNaiFlg == true)
                            { // 上下
                                // Both flags give "3", only the depth-based flag gives "2", and
                                // only the level flag gives "1". When neither flag is set, the
                                // result stays null.
                                _Ret = "3";
                            }
                            else if (rightJogeFlg == false
                                  && rightNaiFlg == true)
                            { // 内
                                _Ret = "2";
                            }
                            else if (rightJogeFlg == true
                                  && rightNaiFlg == false)
                            { // 上
                                _Ret = "1";
                            }
                            // 上下、内でアラームにならない場合は上内チェックを行う
                            if (_Ret != "3")
                            {
                                // The width-side check runs only while the result is not already
                                // "3". For this beam, nLRsideflg picks whether the end offset is
                                // measured directly or from the other face. For example, width 400
                                // and offset 150 give 150 with flag 0 and 250 otherwise.
                                int _lSide = 0;
                                if (cadData.nLRsideflg == 0)
                                {
                                    _lSide = cadData.nOffsetVal[1];
                                }
                                else
                                {
                                    _lSide = (upper.HARI_HABA ?? 0) - cadData.nOffsetVal[1];
                                }
                                int _rSide = 0;
                                // The next beam is handled the same way, but with its start offset
                                // nOffsetVal[0] and its own width. The two values are comparable
                                // because both are measured from the same face.
                                if (nextHari.nLRsideflg == 0)
                                {
                                    _rSide = nextHari.nOffsetVal[0];
                                }
                                else
                                {
                                    _rSide = (inner.HARI_HABA ?? 0) - nextHari.nOffsetVal[0];
                                }
                                // 通り芯の位置が異なる場合はアラーム
                                if (Math.Abs(_lSide - _rSide) > cadData.nConSpDim[1] / 6)
                                {
                                    // A side offset difference beyond the tolerance forces "3",
                                    // whatever the level and depth flags gave.
                                    _Ret = "3";
                                }
                                // 上下、内でアラームにならない場合は上上チェックを行う
                                if (_Ret != "3")
                                {
                                    // This is the opposite-face check, with values negated. With
                                    // width 400 and offset 150, flag 0 gives -250 and any other
                                    // flag gives -150. It mirrors the previous check with the two
                                    // cases swapped.
                                    int _upperUpper = 0;
                                    if (cadData.nLRsideflg == 0)
                                    {
                                        _upperUpper = -1 * ((upper.HARI_HABA ?? 0) - cadData.nOffsetVal[1]);
                                    }
                                    else
                                    {
                                        _upperUpper = -1 * cadData.nOffsetVal[1];
                                    }
                                    int _innerUpper = 0;
                                    if (nextHari.nLRsideflg == 0)
                                    {
                                        _innerUpper = -1 * ((inner.HARI_HABA ?? 0) - nextHari.nOffsetVal[0]);
                                    }
                                    else
                                    {
                                        _innerUpper = -1 * nextHari.nOffsetVal[0];
                                    }
                                    // 通り芯の位置が異なる場合はアラーム
                                    if (Math.Abs(_upperUpper - _innerUpper) > cadData.nConSpDim[1] / 6)
                                    {
                                        _Ret = "3";
                                    }

                                    // 芯の段違い
                                    if (cadData.cSL[0] != cadData.cSL[1])
                                    {
                                        // If this beam's end level and the next beam's start level
                                        // differ as text, the result is "3" regardless of the
                                        // slope settings.
                                        if (cadData.cSL[1] != nextHari.cSL[0])
                                        {
                                            _Ret = "3";
                                        }
                                        else if (nextHari.cSL[0] == nextHari.cSL[1])
                                        {
                                            // A sloped beam meeting a flat next beam uses the
                                            // differing-slope settings. Type 0 gives "1", type 1
                                            // gives "2", and any other type gives "3". When the
                                            // decision flag is off, the result reached before this
                                            // block is kept.
                                            if (Sansho.FusezuTorikomiJoken.KEISHA_HARI_I_KEISHA_HANTEI_FLG == true)
                                            {
                                                switch (Sansho.FusezuTorikomiJoken.KEISHA_HARI_I_KEISHA_TORIKOMI_TYPE)
                                                {
                                                    case 0:
                                                        _Ret = "1";
                                                        break;
                                                    case 1:
                                                        _Ret = "2";
                                                        break;
                                                    default:
                                                        _Ret = "3";
                                                        break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Two sloped beams falling in the same direction use
                                            // the same-slope settings. For example, levels 100→50
                                            // and 50→0 both give positive differences. Opposite
                                            // directions, such as 100→50 then 50→120, fall through
                                            // to the differing-slope settings below.
                                            if ((stringToInt(cadData.cSL[0]) ?? 0) - (stringToInt(cadData.cSL[1]) ?? 0) > 0
                                             && (stringToInt(nextHari.cSL[0]) ?? 0) - (stringToInt(nextHari.cSL[1]) ?? 0) > 0
                                             || (stringToInt(cadData.cSL[0]) ?? 0) - (stringToInt(cadData.cSL[1]) ?? 0) < 0
                                             && (stringToInt(nextHari.cSL[0]) ?? 0) - (stringToInt(nextHari.cSL[1]) ?? 0) < 0)
                                            {
                                                if (Sansho.FusezuTorikomiJoken.KEISHA_HARI_DO_KEISHA_HANTEI_FLG == true)
                                                {
                                                    switch (Sansho.FusezuTorikomiJoken.KEISHA_HARI_DO_KEISHA_TORIKOMI_TYPE)
                                                    {
                                                        case 0:
                                                            _Ret = "1";
                                                            break;
                                                        case 1:
                                                            _Ret = "2";
                                                            break;
                                                        default:
                                                            _Ret = "3";
                                                            break;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (Sansho.FusezuTorikomiJoken.KEISHA_HARI_I_KEISHA_HANTEI_FLG == true)
                                                {
                                                    switch (Sansho.FusezuTorikomiJoken.KEISHA_HARI_I_KEISHA_TORIKOMI_TYPE)
                                                    {
                                                        case 0:
                                                            _Ret = "1";
                                                            break;
                                                        case 1:
                                                            _Ret = "2";
                                                            break;
                                                        default:
                                                            _Ret = "3";
                                                            break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return _Ret;
        }
        /// <summary>
        /// 梁リストの取得
        /// </summary>
        private string getHariListKbn(bool toriFlg, UdtHariToriInfo rcTori, UdtHariHiroi rcHiroi, CBm sameGroupEndHari, CBm cadData)
        {
            // An nListDir of 1 to 4 is returned directly. Otherwise the result stays null unless
            // the forced-import rule below produces "2".
            string _Ret = null;
            if (cadData.nListDir >= 1 && cadData.nListDir <= 4)
            {
                _Ret = cadData.nListDir.ToString();
            }
            else
            {
                // 内下と微妙に引き方名が異なるので強制取り込み、同じグループの最後の梁は取り込み除外
                if (Sansho.FusezuTorikomiJoken.HARI_LIST_SHIJI_UCHINAKAUCHI_TORIKOMI_FLG == true
                 && toriFlg == false
                 && sameGroupEndHari.lID != cadData.lID)
                {
                    // 梁リストから梁を検索
                    UdtHariList upper = serchHariList(rcHiroi.BUI_MOJI,
                                                      rcHiroi.KIGO,
                                                      rcTori.KAI_CD_S,
                                                      true);
                    // All six outer top and bottom layer counts are compared with the inner top
                    // first-layer count. Any mismatch returns "2".
                    if (upper.SHUKIN_1_GAI_UWA_1DAN_HON == upper.SHUKIN_1_NAI_UWA_1DAN_HON
                     && upper.SHUKIN_1_GAI_UWA_2DAN_HON == upper.SHUKIN_1_NAI_UWA_1DAN_HON
                     && upper.SHUKIN_1_GAI_UWA_3DAN_HON == upper.SHUKIN_1_NAI_UWA_1DAN_HON
                     && upper.SHUKIN_1_GAI_SHITA_3DAN_HON == upper.SHUKIN_1_NAI_UWA_1DAN_HON
                     && upper.SHUKIN_1_GAI_SHITA_2DAN_HON == upper.SHUKIN_1_NAI_UWA_1DAN_HON
                     && upper.SHUKIN_1_GAI_SHITA_1DAN_HON == upper.SHUKIN_1_NAI_UWA_1DAN_HON)
                    { // 引方が同じ場合は何もしない
                    }
                    else
                    { // 引方が異なる場合は外上固定のみをセット
                        _Ret = "2";
                    }
                }
            }
            return _Ret;
        }
        /// <summary>
        /// 底盤取合の設定
        /// </summary>
        private void setHariSobanToriak(UdtHariHiroi rcData, CBm cadData)
        {
            // A priority setting on the base slab record overrides every value derived from the
            // connected base slabs.
            if (cadData.CBFlrCons.nConPriCk == 1)
            { // 優先指定あり
                // With type 1, the left side gives "1" and the right side gives "3". When both
                // thicknesses are positive, the right side is checked second, so "3" is kept.
                if (cadData.CBFlrCons.nConTyp1 == 1)
                {
                    if (cadData.nConBFlrThick[0] > 0)
                    {
                        rcData.SOBAN_TORIAI_KBN = "1";
                    }
                    if (cadData.nConBFlrThick[1] > 0)
                    {
                        rcData.SOBAN_TORIAI_KBN = "3";
                    }
                }
                // Type 2 chooses whether the priority value is stored as a symbol or parsed as a
                // thickness. A thickness of 0, or text that does not parse, is stored as null
                // through zeroToNull.
                if (cadData.CBFlrCons.nConTyp2 == 0)
                { // 記号
                    rcData.SOBAN_KIGO = emptyToNull(cadData.CBFlrCons.cConsVal);
                }
                else if (cadData.CBFlrCons.nConTyp2 == 1)
                { // 厚さ
                    rcData.SOBAN_ATSU = zeroToNull(stringToInt(cadData.CBFlrCons.cConsVal));
                }
            }
            else if (!string.IsNullOrWhiteSpace(cadData.cConAFnd) || cadData.nConAFndThick > 0)
            {
                // A connected foundation takes the next priority. Its thickness is copied
                // unchanged, even when it is 0 and only the foundation symbol is present.
                rcData.SOBAN_ATSU = cadData.nConAFndThick;
            }
            else if (cadData.nConBFlrThick[0] != 0 || cadData.nConBFlrThick[1] != 0)
            {
                // Connected slab values are used only when at least one side has a nonzero
                // thickness. Equal thicknesses use the shared symbol if both symbols match,
                // otherwise that thickness.
                if (cadData.nConBFlrThick[0] == cadData.nConBFlrThick[1])
                { // 左右同じ厚さ
                    if (cadData.cConBFlr[0] == cadData.cConBFlr[1])
                    {
                        rcData.SOBAN_KIGO = emptyToNull(cadData.cConBFlr[0]);
                    }
                    else
                    {
                        rcData.SOBAN_ATSU = cadData.nConBFlrThick[0];
                    }
                }
                else if (cadData.nConBFlrThick[0] == 0 || cadData.nConBFlrThick[1] == 0)
                { // 片側のみ
                    // When only one side has a slab, its side is recorded ("1" left, "3" right). A
                    // symbol from either side is then preferred, left first, and the thickness of
                    // the present side is the fallback.
                    if (cadData.nConBFlrThick[0] > 0)
                    {
                        rcData.SOBAN_TORIAI_KBN = "1";
                    }
                    if (cadData.nConBFlrThick[1] > 0)
                    {
                        rcData.SOBAN_TORIAI_KBN = "3";
                    }
                    if (!string.IsNullOrWhiteSpace(cadData.cConBFlr[0]))
                    {
                        rcData.SOBAN_KIGO = emptyToNull(cadData.cConBFlr[0]);
                    }
                    else if (!string.IsNullOrWhiteSpace(cadData.cConBFlr[1]))
                    {
                        rcData.SOBAN_KIGO = emptyToNull(cadData.cConBFlr[1]);
                    }
                    else if (cadData.nConBFlrThick[0] > 0)
                    {
                        rcData.SOBAN_ATSU = zeroToNull(cadData.nConBFlrThick[0]);
                    }
                    else if (cadData.nConBFlrThick[1] > 0)
                    {
                        rcData.SOBAN_ATSU = zeroToNull(cadData.nConBFlrThick[1]);
                    }
                }
                else
                { // 左右の平均
                    // Unequal nonzero thicknesses are averaged with integer truncation. For
                    // example, 150 and 201 give 175.
                    rcData.SOBAN_ATSU = (cadData.nConBFlrThick[0] + cadData.nConBFlrThick[1]) / 2;
                }
            }
        }
        /// <summary>
        /// 床取合の設定
        /// </summary>
        private void setHariYukaToriai(UdtHariToriInfo rcTori, UdtHariHiroi rcData, CBm cadData)
        {
            // setOkiSlabData may clear a side's floor symbol and change its thickness. It is given
            // the DeepCopy result rather than cadData, and every later decision in this method
            // reads that copy.
            CBm copyCadData = CommonUtility.DeepCopy(cadData);
            // A priority floor setting takes the place of all connected-floor logic, including the
            // designated-slab adjustment in setOkiSlabData.
            if (copyCadData.CFlrCons.nConPriCk == 1)
            { // 優先指定あり
                if (copyCadData.CFlrCons.nConTyp1 == 1)
                {
                    if (copyCadData.nConFlrThick[0] > 0)
                    {
                        rcData.SLAB_TORIAI_KBN = "1";
                    }
                    if (copyCadData.nConFlrThick[1] > 0)
                    {
                        rcData.SLAB_TORIAI_KBN = "3";
                    }
                }
                // Type 1 value 2 sets the floor thickness to 0 and skips the symbol and thickness
                // parsing. Values 1 and 2 exclude each other, so value 2 never also sets a side.
                if (copyCadData.CFlrCons.nConTyp1 == 2)
                {
                    rcData.YUKAATSU = 0;
                }
                else if (copyCadData.CFlrCons.nConTyp2 == 0)
                { // 記号
                    rcData.YUKA_KIGO = emptyToNull(copyCadData.CFlrCons.cConsVal);
                }
                else if (copyCadData.CFlrCons.nConTyp2 == 1)
                { // 厚さ
                    rcData.YUKAATSU = zeroToNull(stringToInt(copyCadData.CFlrCons.cConsVal));
                }
            }
            else
            {
                // Each side with a floor symbol is first checked for the designated slab kind. Any
                // cleared symbol or changed thickness then feeds the branches below.
                if (!string.IsNullOrWhiteSpace(copyCadData.cConFlr[0]))
                {
                    setOkiSlabData(HARI_LR.L, rcTori, rcData, copyCadData);
                }
                if (!string.IsNullOrWhiteSpace(copyCadData.cConFlr[1]))
                {
                    setOkiSlabData(HARI_LR.R, rcTori, rcData, copyCadData);
                }
                // Zero thickness on both sides means no floor, so YUKAATSU is set to 0 rather than
                // null.
                if (copyCadData.nConFlrThick[0] == 0 && copyCadData.nConFlrThick[1] == 0)
                { // 床なし
                    rcData.YUKAATSU = 0;
                }
                else if (copyCadData.nConFlrThick[0] == copyCadData.nConFlrThick[1])
                { // 左右同じ厚さ
                    // With equal thickness, matching symbols are stored as the symbol. Differing
                    // symbols, including one side cleared by setOkiSlabData, store the thickness
                    // instead.
                    if (copyCadData.cConFlr[0] == copyCadData.cConFlr[1])
                    {
                        rcData.YUKA_KIGO = emptyToNull(copyCadData.cConFlr[0]);
                    }
                    else
                    {
                        rcData.YUKAATSU = zeroToNull(copyCadData.nConFlrThick[0]);
                    }
                }
                else if (copyCadData.nConFlrThick[0] == 0 || copyCadData.nConFlrThick[1] == 0)
                { // 片側のみ
                    // When only one side has a floor, its side code is recorded and a symbol is
                    // preferred over the thickness. For example, a left side adjusted to thickness
                    // 80 with its symbol cleared, against a right thickness of 0, gives "1" and
                    // YUKAATSU 80.
                    if (copyCadData.nConFlrThick[0] > 0)
                    {
                        rcData.SLAB_TORIAI_KBN = "1";
                    }
                    if (copyCadData.nConFlrThick[1] > 0)
                    {
                        rcData.SLAB_TORIAI_KBN = "3";
                    }
                    if (!string.IsNullOrWhiteSpace(copyCadData.cConFlr[0]))
                    {
                        rcData.YUKA_KIGO = emptyToNull(copyCadData.cConFlr[0]);
                    }
                    else if (!string.IsNullOrWhiteSpace(copyCadData.cConFlr[1]))
                    {
                        rcData.YUKA_KIGO = emptyToNull(copyCadData.cConFlr[1]);
                    }
                    else if (copyCadData.nConFlrThick[0] > 0)
                    {
                        rcData.YUKAATSU = zeroToNull(copyCadData.nConFlrThick[0]);
                    }
                    else if (copyCadData.nConFlrThick[1] > 0)
                    {
                        rcData.YUKAATSU = zeroToNull(copyCadData.nConFlrThick[1]);
                    }
                }
                else
                { // 左右の平均
                    // Unequal nonzero thicknesses are averaged with integer truncation, as for the
                    // base slab.
                    rcData.YUKAATSU = (copyCadData.nConFlrThick[0] + copyCadData.nConFlrThick[1]) / 2;
                }
            }
        }
        /// <summary>
        /// 床板を意匠指定にする
        /// </summary>
        private void setOkiSlabData(HARI_LR lr, UdtHariToriInfo rcTori, UdtHariHiroi rcData, CBm copyCadData)
        {
            int _LR = (int)lr;
            // The side's floor symbol is looked up in the floor list under the SLAB part code.
            // Only floor kind "7" is adjusted, and every other kind leaves the copy unchanged.
            UdtYukaList sokumenYukaList = serchYukaList(RcDBValueConstant.BUI_CD.SLAB.ToString(), copyCadData.cConFlr[_LR], rcTori.KAI_CD_S, false);
            if (sokumenYukaList.YUKA_SHUBETSU_KBN == 7.ToString())
            {
                // The CAD floor is found by the side's floor ID. When it is missing or sloped
                // (nSlopeType not 0), the side's symbol and thickness are cleared, so that side
                // counts as having no floor.
                CFlr adDaughterFlr = serchCadYuka(copyCadData.nConFlrID[_LR]);
                if (adDaughterFlr != null)
                {
                    if (adDaughterFlr.nSlopeType == 0)
                    {
                        // The beam level is the integer average of its two level strings. For
                        // example, -100 and -151 give -125.
                        int cSL = ((stringToInt(copyCadData.cSL[0]) ?? 0) + (stringToInt(copyCadData.cSL[1]) ?? 0)) / 2;
                        int PlusSlab = stringToInt(copyCadData.CPlus.cPlusThick[3], true) ?? 0;
                        int baseFlatval = stringToInt(adDaughterFlr.cFlatval) ?? 0;
                        // mashiuchi is the floor's flat level minus the floor thickness on this
                        // side. For example, flat level 0 with thickness 200 gives -200.
                        int mashiuchi = baseFlatval - copyCadData.nConFlrThick[_LR];
                        // The beam level plus the extra thickness is compared with the slab's
                        // range. Strictly between mashiuchi and the flat level, the thickness
                        // becomes the part above mashiuchi: -120 gives -120 - (-200) = 80. At or
                        // above the flat level, nothing changes.
                        if (cSL + PlusSlab > mashiuchi)
                        {
                            if (cSL + PlusSlab < baseFlatval)
                            {
                                copyCadData.cConFlr[_LR] = string.Empty;
                                copyCadData.nConFlrThick[_LR] = cSL + PlusSlab - mashiuchi;
                            }
                        }
                        else
                        {
                            // At or below mashiuchi the side is cleared. When no nonzero extra
                            // thickness was entered, the gap is also recorded for this side:
                            // mashiuchi -200 with beam level -250 records 50.
                            if (zeroToNull(stringToInt(copyCadData.CPlus.cPlusThick[3], true)) == null)
                            {
                                autoMashiuchiInfo.Add(lr, mashiuchi - cSL);
                            }
                            copyCadData.cConFlr[_LR] = string.Empty;
                            copyCadData.nConFlrThick[_LR] = 0;
                        }
                    }
                    else
                    {
                        copyCadData.cConFlr[_LR] = string.Empty;
                        copyCadData.nConFlrThick[_LR] = 0;
                    }
                }
                else
                {
                    copyCadData.cConFlr[_LR] = string.Empty;
                    copyCadData.nConFlrThick[_LR] = 0;
                }
            }
        }
    }
}
