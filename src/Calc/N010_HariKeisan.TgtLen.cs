/*
 * Computes target lengths, target positions and bar counts for the beam rebar quantities of this
 * partial class: main, web, stirrup, hanger, foundation-beam reinforcement, sleeve, width-stop and
 * cut-off bars. The methods take little as arguments and read shared members of the class instead:
 * L, H, SL, sCal, sCal2, tsusoku, uHariKijun, keisanJoken and position arrays such as
 * sST_KEISHIKI, iST_HON and dST_PIT. Those members must therefore hold the current beam's data
 * before any method here is called. Length methods mostly choose an eTEI_TGT kind from the beam
 * part code G, B, FG or FB. They pass it to getHariTeichakuTsugiteNagasa or pass formula text to
 * CalTeichakuTsugiteNagasaShiki. Count methods divide a length by a pitch and return 0 when the
 * divisor is 0.
 */
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Define;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 鉄筋量積算：梁・スタブ関連処理
    /// </summary>
    public partial class N010_HariKeisan : N000_KeisanKyotsu
    {
        #region メソッド
        /// <summary>
        /// 梁上下端筋チェック
        /// </summary>
        /// <param name="sTeiL">梁定着左</param>
        /// <param name="sTeiR">梁定着右</param>
        /// <param name="eDanKbn">上下端筋区分</param>
        /// <returns>true：梁上下端筋チェック　false：梁上下端筋チェックしない</returns>
        private bool chkCalPcTugite(eDAN_KBN eDanKbn, string sTeiL, string sTeiR)
        {
            // Starts as true so that any beam kind code other than "2" or "3" keeps the check on;
            // the default branch below sets the same value again.
            bool bChkCalPcTugite = true;

            // 梁種別区分によるチェック
            switch (CommonUtility.IsNullSpace(L.HARI_SHUBETSU_KBN))
            {
                // For kind "2", both anchorage strings must convert to exactly 1 to turn the check
                // off for every bar row. For example, sTeiL "1" and sTeiR "1" give false, while
                // "1" and "0" give true. The conversion is given 0 as its second argument.
                case "2":
                    decimal dTeiL = CommonUtility.ConvStrToDecimal(sTeiL, 0);
                    decimal dTeiR = CommonUtility.ConvStrToDecimal(sTeiR, 0);
                    if (dTeiL == 1 && dTeiR == 1)
                    {
                        bChkCalPcTugite = false;
                    }
                    break;
                // Kind "3" applies the same both-sides-equal-1 test but only turns the check off
                // for lower rows. Upper rows still return true even when both anchorages are 1.
                case "3":
                    decimal dTeiLc = CommonUtility.ConvStrToDecimal(sTeiL, 0);
                    decimal dTeiRc = CommonUtility.ConvStrToDecimal(sTeiR, 0);
                    // 左右とも定着が1の場合、下端筋はチェックしない
                    if (dTeiLc == 1 && dTeiRc == 1)
                    {
                        // Only the three lower-row values change the result here; any other
                        // eDanKbn falls out of this switch with the flag still true.
                        switch (eDanKbn)
                        {
                            case eDAN_KBN.下2段:
                            case eDAN_KBN.下1段:
                            case eDAN_KBN.下3段:
                                bChkCalPcTugite = false;
                                break;
                        }
                    }
                    break;
                // Reached when the trimmed kind code is anything but "2" or "3", including an
                // empty code.
                default:
                    bChkCalPcTugite = true;
                    break;
            }

            return bChkCalPcTugite;
        }

        /// <summary>
        /// 継手箇所計算処理
        /// </summary>
        /// <param name="iKei">径</param>
        /// <param name="dTekinLen">鉄筋長さ</param>
        /// <param name="dTeiLen">定着長</param>
        /// <returns>継手箇所</returns>
        private decimal getCalKisobariHkkinTgtKasho(int iKei, decimal dTekinLen, decimal dTeiLen)
        {
            // A thin pass-through: the position count comes entirely from the shared
            // CalTsugiteKasho, with the arguments unchanged.
            return this.CalTsugiteKasho(iKei, dTekinLen, dTeiLen);
        }

        /// <summary>
        /// 吊り筋集計対象箇所を求める処理
        /// </summary>
        /// <param name="ipos">配列番号</param>
        /// <param name="iKei">径</param>
        /// <param name="dTekinLen">鉄筋長さ</param>
        /// <param name="dTeiLen">定着長</param>
        /// <param name="dharihabasei">梁の配筋上の幅Ｗ</param>
        /// <returns>吊り筋集計対象箇所</returns>
        private decimal getCalStTsurikinTgtKasho(int ipos, int iKei, decimal dTekinLen, decimal dTeiLen, decimal dharihabasei)
        {
            // Stays 0 when the default branch finds a zero spacing coefficient, so callers then
            // see no target positions.
            decimal dTgtKasho = 0;

            // The stirrup form at this position is converted to an integer with 0 as the fallback
            // argument. Only 6 and 7 get fixed handling; every other form, including 0, goes to
            // the width-based formula.
            switch (CommonUtility.ConvStrToInt(sST_KEISHIKI[ipos], 0))
            {
                // Form 6 always counts two positions, regardless of diameter or width.
                case 6:
                    dTgtKasho = 2;
                    break;
                // Form 7 takes the stirrup count stored for this position in iST_HON, so ipos must
                // be a valid index of that array.
                case 7:
                    dTgtKasho = iST_HON[ipos];
                    break;
                default:
                    // The diameter threshold TEKIN_TGT_CONF_KEISU_1 chooses the spacing
                    // coefficient. Diameters at or below it use KEISU_2, larger ones use KEISU_4.
                    // A null coefficient becomes 0.
                    decimal dTsuri = (iKei <= tsusoku.TEKIN_TGT_CONF_KEISU_1) ? tsusoku.TEKIN_TGT_CONF_KEISU_2 ?? 0 : tsusoku.TEKIN_TGT_CONF_KEISU_4 ?? 0;
                    if (dTsuri != 0)
                    {
                        // Twice the width divided by the chosen coefficient, passed through
                        // M_Round2 with 0 and 2. For example, width 0.5 and coefficient 0.25 give
                        // 1.0 / 0.25 = 4.
                        dTgtKasho = CommonUtility.M_Round2(dharihabasei * 2 / dTsuri, 0, 2);
                    }
                    break;
            }

            return dTgtKasho;
        }

        /// <summary>
        /// 梁上下端筋計算対象長さ計算処理
        /// </summary>
        /// <param name="eDanKbn">上下端筋区分</param>
        /// <param name="sZai">材質</param>
        /// <param name="iKei">径</param>
        /// <param name="eUe">上端主筋計算対象長さ引数</param>
        /// <param name="eShita">下端主筋計算対象長さ引数</param>
        /// <returns>梁上下端筋計算対象長さ</returns>
        private decimal getCalDankbnTgtLen(eDAN_KBN eDanKbn, string sZai, int iKei, eTEI_TGT eUe, eTEI_TGT eShita)
        {
            // 梁の上下端筋区分により，引数を設定する
            decimal dTgtLen = 0;

            // Upper rows 1 to 3 use the upper target kind eUe and lower rows 1 to 3 use eShita.
            // The last argument 0 is fixed for main bars.
            switch (eDanKbn)
            {
                case eDAN_KBN.上1段:
                case eDAN_KBN.上2段:
                case eDAN_KBN.上3段:
                    dTgtLen = this.getHariTeichakuTsugiteNagasa(eUe, sZai, iKei, 0);
                    break;
                case eDAN_KBN.下2段:
                case eDAN_KBN.下1段:
                case eDAN_KBN.下3段:
                    dTgtLen = this.getHariTeichakuTsugiteNagasa(eShita, sZai, iKei, 0);
                    break;
            }

            // Stays 0 for any eDanKbn that is neither an upper nor a lower row value.
            return dTgtLen;
        }

        /// <summary>
        /// 主筋集計対象箇所長さ計算処理
        /// </summary>
        /// <param name="eDanKbn">上下端筋区分</param>
        /// <param name="dTgtKasho">梁上下端筋計算対象箇所</param>
        /// <param name="sZai">材質</param>
        /// <param name="iKei">径</param>
        /// <returns>主筋集計対象箇所長さ</returns>
        private decimal getCalShukinTgtLen(eDAN_KBN eDanKbn, decimal? dTgtKasho, string sZai, int iKei)
        {
            // The result stays 0 when the position count is null, zero or negative, or when the
            // part code is not one of the four handled.
            decimal dTgtLen = 0;

            // A null position count is treated as 0, so no length is computed for it.
            if ((dTgtKasho ?? 0) > 0)
            {
                // 梁部位により，引数を設定する
                switch (sCal.sHariBuiCdToBuiMoji)
                {
                    // Each part code has its own upper/lower target kind pair. getCalDankbnTgtLen
                    // then picks one of the pair from the bar row.
                    case "G":
                        dTgtLen = this.getCalDankbnTgtLen(eDanKbn, sZai, iKei, eTEI_TGT.G_UWA_TGT, eTEI_TGT.G_SHITA_TGT);
                        break;
                    case "B":
                        dTgtLen = this.getCalDankbnTgtLen(eDanKbn, sZai, iKei, eTEI_TGT.B_UWA_TGT, eTEI_TGT.B_SHITA_TGT);
                        break;
                    case "FG":
                        dTgtLen = this.getCalDankbnTgtLen(eDanKbn, sZai, iKei, eTEI_TGT.FG_UWA_TGT, eTEI_TGT.FG_SHITA_TGT);
                        break;
                    case "FB":
                        dTgtLen = this.getCalDankbnTgtLen(eDanKbn, sZai, iKei, eTEI_TGT.FB_UWA_TGT, eTEI_TGT.FB_SHITA_TGT);
                        break;
                }
            }

            return dTgtLen;
        }

        /// <summary>
        /// 腹筋集計対象箇所長さ計算処理
        /// </summary>
        /// <param name="dTgtKasho">梁腹筋計算対象箇所</param>
        /// <param name="sZai">材質</param>
        /// <param name="iKei">径</param>
        /// <returns>腹筋集計対象箇所長さ</returns>
        private decimal getCalHarakinTgtLen(decimal dTgtKasho, string sZai, int iKei)
        {
            // The result stays 0 for a non-positive position count, and also when no formula is
            // set and the part code is not G, B, FG or FB.
            decimal dTgtLen = 0;

            if (dTgtKasho > 0)
            {
                // A non-blank length formula in HARA_TGT_LEN_SHIKI takes priority over the
                // part-based target. It is evaluated with the concrete strength code from sCal2.
                if (CommonUtility.IsNullSpace(L.HARA_TGT_LEN_SHIKI) != "")
                {
                    dTgtLen = this.CalTeichakuTsugiteNagasaShiki(L.HARA_TGT_LEN_SHIKI, sCal2.sConKyodoCd, sZai, iKei);
                }
                else
                {
                    // Without a formula, G and B share one web-bar target kind and FG and FB share
                    // another. These calls pass 1 as the last argument, where the main-bar and
                    // stirrup paths pass 0.
                    switch (sCal.sHariBuiCdToBuiMoji)
                    {
                        case "G":
                        case "B":
                            dTgtLen = this.getHariTeichakuTsugiteNagasa(eTEI_TGT.IBARI_HARA_TGT, sZai, iKei, 1);
                            break;
                        case "FG":
                        case "FB":
                            dTgtLen = this.getHariTeichakuTsugiteNagasa(eTEI_TGT.KBARI_HARA_TGT, sZai, iKei, 1);
                            break;
                    }
                }
            }

            return dTgtLen;
        }

        /// <summary>
        /// あばら筋計算対象箇所長さ計算処理
        /// </summary>
        /// <param name="dTgtKasho">梁あばら筋計算対象箇所</param>
        /// <param name="ipos">配列番号</param>
        /// <param name="sZai">材質</param>
        /// <param name="iKei">径</param>
        /// <returns>あばら筋計算対象箇所長さ</returns>
        private decimal getCalStirrupTgtLen(decimal dTgtKasho, int ipos, string sZai, int iKei)
        {
            // Stays 0 when the position count is not positive, and also for form 4 when the spiral
            // type is neither 1 nor 2.
            decimal dTgtLen = 0;

            // 集計対象長さを求める
            if (dTgtKasho > 0)
            {
                // 形式4以外
                if (CommonUtility.IsNullSpace(sST_KEISHIKI[ipos]) != "4")
                {
                    // 形式6・7は中央部で計算
                    if (CommonUtility.IsNullSpace(sST_KEISHIKI[ipos]) == "6" ||
                        CommonUtility.IsNullSpace(sST_KEISHIKI[ipos]) == "7")
                    {
                        // Forms 6 and 7 always use the central stirrup target IBARI_CHUO_ST_TGT,
                        // whatever the beam part. Every other form except 4 uses the part's
                        // upper-bar target.
                        dTgtLen = this.getHariTeichakuTsugiteNagasa(eTEI_TGT.IBARI_CHUO_ST_TGT, sZai, iKei, 0);
                    }
                    else
                    {
                        // 梁部位により，引数を設定する
                        switch (sCal.sHariBuiCdToBuiMoji)
                        {
                            // These four cases reuse the upper main-bar target kinds of each part
                            // for the stirrup length.
                            case "G":
                                dTgtLen = this.getHariTeichakuTsugiteNagasa(eTEI_TGT.G_UWA_TGT, sZai, iKei, 0);
                                break;
                            case "B":
                                dTgtLen = this.getHariTeichakuTsugiteNagasa(eTEI_TGT.B_UWA_TGT, sZai, iKei, 0);
                                break;
                            case "FG":
                                dTgtLen = this.getHariTeichakuTsugiteNagasa(eTEI_TGT.FG_UWA_TGT, sZai, iKei, 0);
                                break;
                            case "FB":
                                dTgtLen = this.getHariTeichakuTsugiteNagasa(eTEI_TGT.FB_UWA_TGT, sZai, iKei, 0);
                                break;
                        }
                    }
                }
                else
                {
                    // スパイラル対象区分で計算
                    switch (uHariKijun.SPIRAL_TGT_TYPE)
                    {
                        // Form 4 skips the target kinds. The length is a coefficient times the
                        // diameter, divided by 1000. For example, a coefficient of 40 with
                        // diameter 13 gives 520 / 1000 = 0.52; a null coefficient gives 0.
                        case 1:
                            dTgtLen = (decimal)((uHariKijun.SPIRAL_TGT_KEISU_2 ?? 0) * iKei) / 1000m;
                            break;
                        // Type 2 uses SPIRAL_TGT_KEISU_3 instead of KEISU_2 with the same
                        // arithmetic.
                        case 2:
                            dTgtLen = (decimal)((uHariKijun.SPIRAL_TGT_KEISU_3 ?? 0) * iKei) / 1000m;
                            break;
                    }
                }
            }

            return dTgtLen;
        }

        /// <summary>
        /// 基礎梁補強筋集計対象箇所長さ計算処理
        /// </summary>
        /// <param name="eHkkin">基礎梁補強筋区分</param>
        /// <param name="dTgtKasho">対象箇所</param>
        /// <param name="sZai">材質</param>
        /// <param name="iKei">径</param>
        /// <returns>基礎梁補強筋集計対象箇所長さ</returns>
        private decimal getCalKisoHokkinTgtLen(eHKKIN_KBN eHkkin, decimal dTgtKasho, string sZai, int iKei)
        {
            // Any reinforcement kind other than the three handled, or a non-positive position
            // count, leaves 0.
            decimal dTgtLen = 0;

            if (dTgtKasho > 0)
            {
                switch (eHkkin)
                {
                    case eHKKIN_KBN.縦補強筋1:
                        // Each reinforcement kind has its own formula text in uHariKijun. All
                        // three are evaluated with the same concrete strength code, material and
                        // diameter.
                        dTgtLen = this.CalTeichakuTsugiteNagasaShiki(uHariKijun.TTHOKYO_1_TGT_LEN_SHIKI, sCal2.sConKyodoCd, sZai, iKei);
                        break;
                    case eHKKIN_KBN.縦補強筋2:
                        dTgtLen = this.CalTeichakuTsugiteNagasaShiki(uHariKijun.TTHOKYO_2_TGT_LEN_SHIKI, sCal2.sConKyodoCd, sZai, iKei);
                        break;
                    case eHKKIN_KBN.横補強筋:
                        dTgtLen = this.CalTeichakuTsugiteNagasaShiki(uHariKijun.YKHOKYO_TGT_LEN_SHIKI, sCal2.sConKyodoCd, sZai, iKei);
                        break;
                }
            }

            return dTgtLen;
        }

        /// <summary>
        /// スリーブ計算対象長さ計算処理
        /// </summary>
        /// <param name="iSlvIndex">スリーブ配列インデックス</param>
        /// <returns>スリーブ計算対象長さ</returns>
        private decimal getCalSleeveTekinTgtLen(int iSlvIndex)
        {
            // iSlvIndex must be a valid index into uSlvTbl; the material and diameter of that
            // sleeve entry feed whichever formula is used.
            decimal dTgtLen = 0;

            // 対象長さの取得
            if (CommonUtility.IsNullSpace(SL.TGT_LEN_SHIKI) != "")
            {
                // A non-blank formula from SL.TGT_LEN_SHIKI is used as it stands.
                dTgtLen = this.CalTeichakuTsugiteNagasaShiki(SL.TGT_LEN_SHIKI, sCal2.sConKyodoCd, uSlvTbl[iSlvIndex].sZai, uSlvTbl[iSlvIndex].iKei);
            }
            else
            {
                // When SL supplies no formula, the fixed formula text "40D" is evaluated instead,
                // so a sleeve never goes without a length source.
                dTgtLen = this.CalTeichakuTsugiteNagasaShiki("40D", sCal2.sConKyodoCd, uSlvTbl[iSlvIndex].sZai, uSlvTbl[iSlvIndex].iKei);
            }

            return dTgtLen;
        }

        /// <summary>
        /// 吊り筋集計対象長さ計算処理
        /// </summary>
        /// <param name="ipos">配列インデックス</param>
        /// <param name="dTgtKasho">梁あばら筋計算対象箇所</param>
        /// <param name="sZai">材質</param>
        /// <param name="iKei">径</param>
        /// <returns>吊り筋集計対象長さ</returns>
        private decimal getCalStTsurikinTgtLen(int ipos, decimal dTgtKasho, string sZai, int iKei)
        {
            // Uses the same upper-bar target kind per part as the stirrup path for forms other
            // than 4, 6 and 7. A non-positive count or an unknown part code gives 0.
            decimal dTgtLen = 0;

            if (dTgtKasho > 0)
            {
                // 梁部位により，引数を設定する
                switch (sCal.sHariBuiCdToBuiMoji)
                {
                    case "G":
                        dTgtLen = this.getHariTeichakuTsugiteNagasa(eTEI_TGT.G_UWA_TGT, sZai, iKei, 0);
                        break;
                    case "B":
                        dTgtLen = this.getHariTeichakuTsugiteNagasa(eTEI_TGT.B_UWA_TGT, sZai, iKei, 0);
                        break;
                    case "FG":
                        dTgtLen = this.getHariTeichakuTsugiteNagasa(eTEI_TGT.FG_UWA_TGT, sZai, iKei, 0);
                        break;
                    case "FB":
                        dTgtLen = this.getHariTeichakuTsugiteNagasa(eTEI_TGT.FB_UWA_TGT, sZai, iKei, 0);
                        break;
                }
            }

            return dTgtLen;
        }

        /// <summary>
        /// 基礎梁補強筋集計対象箇所本数計算処理
        /// </summary>
        /// <param name="eHkkin">基礎梁補強筋区分</param>
        /// <param name="ipos">配列インデックス</param>
        /// <param name="dT_I">繋ぎ手の計算用施工長さI</param>
        /// <param name="dT_J">繋ぎ手の計算用施工長さJ</param>
        /// <param name="dT_K">繋ぎ手の計算用施工長さK</param>
        /// <returns>基礎梁補強筋集計対象箇所本数</returns>
        private int getCalKisobariHkkinTekinHon(eHKKIN_KBN eHkkin, int ipos, decimal dT_I, decimal dT_J, decimal dT_K)
        {
            // Stays 0 for any unhandled reinforcement kind and whenever the pitch in use is 0.
            int intHon = 0;
            decimal dHanchiSa;
            decimal dTgtPitch;
            decimal dHoseiSa;

            // 補強筋の本数を求める
            switch (eHkkin)
            {
                // Vertical reinforcement 1: a non-zero configured count wins outright. Only a null
                // or zero count falls through to the width-by-pitch calculation.
                case eHKKIN_KBN.縦補強筋1:
                    if ((uHariKijun.TTHOKYO_1_HON ?? 0) != 0)
                    {
                        // 指定があればそのまま
                        intHon = (int)uHariKijun.TTHOKYO_1_HON;
                    }
                    else
                    {
                        // 梁幅
                        dHanchiSa = (decimal)(L.HARI_HABA_METER ?? 0);

                        // ピッチ
                        dTgtPitch = (decimal)(uHariKijun.TTHOKYO_1_PITCH ?? 0) / 1000m;

                        // The pitch from uHariKijun is divided by 1000 before it is compared with
                        // the width. A zero or null pitch leaves the count at 0.
                        if (dTgtPitch != 0)
                        {
                            // Haunch length calculation types 1 and 2 widen the span by
                            // HANCHI_HABA_METER. All other types use the beam width alone.
                            if ((keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE ?? 0) == 1 ||
                                (keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE ?? 0) == 2)
                            {
                                dHoseiSa = (decimal)(L.HANCHI_HABA_METER ?? 0);
                                // A blank haunch shape code adds the haunch width on both sides;
                                // any non-blank code adds it once.
                                if (CommonUtility.IsNullSpace(L.HANCHI_KATA_KBN) == "")
                                {
                                    // Bars fit the span plus one end bar. For example, width 0.4,
                                    // haunch width 0.1 and pitch 200 (0.2 after scaling) give (0.4
                                    // + 0.2) / 0.2 = 3, so 4 bars.
                                    intHon = (int)(CommonUtility.M_Round((dHanchiSa + dHoseiSa * 2) / dTgtPitch, 0, 1)) + 1;
                                }
                                else
                                {
                                    intHon = (int)(CommonUtility.M_Round((dHanchiSa + dHoseiSa) / dTgtPitch, 0, 1)) + 1;
                                }
                            }
                            else
                            {
                                // Without the haunch adjustment, width 0.4 and pitch 0.2 give 2 +
                                // 1 = 3 bars.
                                intHon = (int)(CommonUtility.M_Round(dHanchiSa / dTgtPitch, 0, 1)) + 1;
                            }
                        }
                    }
                    break;
                // Vertical reinforcement 2 counts bars along dT_I and doubles the result. The cast
                // to int happens before the multiplication by 2.
                case eHKKIN_KBN.縦補強筋2:
                    // When the flag is true, the stirrup pitch for this position is used. Any
                    // other value takes the configured pitch.
                    if (uHariKijun.TTHOKYO_2_ST_FLG == true)
                    {
                        // dST_PIT is used unscaled, while the configured pitch in the other branch
                        // is divided by 1000.
                        if (dST_PIT[ipos] != 0)
                        {
                            // For example, dT_I 1.0 with stirrup pitch 0.2 gives 5, doubled to 10.
                            intHon = (int)(CommonUtility.M_Round2((dT_I / dST_PIT[ipos]), 0, 2)) * 2;
                        }
                    }
                    else
                    {
                        dTgtPitch = (decimal)(uHariKijun.TTHOKYO_2_PITCH ?? 0) / 1000m;
                        if (dTgtPitch != 0)
                        {
                            intHon = (int)(CommonUtility.M_Round2((dT_I / dTgtPitch), 0, 2)) * 2;
                        }
                    }
                    break;
                // Horizontal reinforcement spans dT_J minus dT_K, passed through MRnd20. Unlike
                // the vertical kinds, no end bar is added.
                case eHKKIN_KBN.横補強筋:
                    // 横補強筋の計算
                    decimal dDist = CommonUtility.MRnd20(dT_J - dT_K);

                    // The same flag rule as vertical reinforcement 2 decides between the
                    // position's stirrup pitch and the configured pitch scaled by 1/1000.
                    if (uHariKijun.YKHOKYO_ST_FLG == true)
                    {
                        if (dST_PIT[ipos] != 0)
                        {
                            intHon = (int)(CommonUtility.M_Round(dDist / dST_PIT[ipos], 0, 1));
                        }
                    }
                    else
                    {
                        dTgtPitch = (decimal)(uHariKijun.YKHOKYO_PITCH ?? 0) / 1000m;
                        if (dTgtPitch != 0)
                        {
                            // For example, a span of 1.2 and pitch 300 (0.3) give 4 bars.
                            intHon = (int)(CommonUtility.M_Round(dDist / dTgtPitch, 0, 1));
                        }
                    }
                    break;
            }

            return intHon;
        }

        /// <summary>
        /// 梁ハネ出し計算式により、梁ハネ出し鉄筋の本数を計算する
        /// </summary>
        /// <param name="intHType">ハネ出し形状</param>
        /// <returns>本数</returns>
        private int getCalHabademeTekinHon(int intHType)
        {
            // dHon stays 0 when the width-stop pitch is 0 and for any shape code not listed in the
            // switch below.
            decimal dHon = 0;
            decimal dIl = 0;
            decimal dIr = 0;
            decimal dDiv = 0;

            switch ((int)(keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE ?? 0))
            {
                case 1:
                    dIl = sCal.dHanchiLenMeter;
                    dIr = sCal.dHanchiLenMeter;
                    break;
                case 2:
                    dIl = H.HIDARI_I_METER ?? 0;
                    dIr = H.MIGI_I_METER ?? 0;
                    break;
            }

            // A null or zero width-stop pitch skips every calculation and returns 0.
            dDiv = L.HABADOME_PITCH_METER ?? 0;

            if (dDiv != 0)
            {
                decimal dHidariI = H.HIDARI_I_METER ?? 0; //左端I
                int iHabadomeHon = L.HABADOME_HON ?? 0;   //幅止め筋本数
                decimal dMigiI = H.MIGI_I_METER ?? 0;     //右端I

                decimal dHon1 = (CommonUtility.M_Round(dHidariI / dDiv, 0, 1) + 1) * iHabadomeHon; //(左端I / ピッチ + 1) × 本数
                decimal dHon2 = (CommonUtility.M_Round(dIl / dDiv, 0, 1) + 1) * iHabadomeHon;      //(左端逃げ長さ / ピッチ + 1) × 本数
                decimal dHon3 = (CommonUtility.M_Round(dMigiI / dDiv, 0, 1) + 1) * iHabadomeHon;   //(右端I / ピッチ + 1) × 本数
                decimal dHon4 = (CommonUtility.M_Round(dIr / dDiv, 0, 1) + 1) * iHabadomeHon;      //(右端逃げ長さ / ピッチ + 1) × 本数

                // Shape codes choose between an end count, the whole length, or the length minus
                // one or two end lengths. Whether 1 is added, subtracted or neither depends on the
                // case.
                switch (intHType)
                {
                    case 11:
                    case 21:
                    case 51:
                        dHon = dHon1;
                        break;
                    // These three shapes take the count over the left end length dIl chosen by the
                    // calculation type.
                    case 61:
                    case 71:
                    case 81:
                        dHon = dHon2;
                        break;
                    case 13:
                    case 33:
                    case 63:
                        dHon = dHon3;
                        break;
                    // These three shapes take the count over the right end length dIr.
                    case 53:
                    case 73:
                    case 93:
                        dHon = dHon4;
                        break;
                    //梁の長さ全体
                    case 40:
                        // The whole beam length from sCal, after MRnd20, over the pitch plus one.
                        // For example, 6.0 / 0.25 = 24 gives 25 per row.
                        dHon = (CommonUtility.M_Round(CommonUtility.MRnd20(sCal.dHariLen) / dDiv, 0, 1) + 1) * iHabadomeHon;
                        break;
                    case 12:
                        dHon = (CommonUtility.M_Round((CommonUtility.MRnd20(sCal.dHariLen) - dHidariI - dMigiI) / dDiv, 0, 1) - 1) * iHabadomeHon;
                        break;
                    case 22:
                        // Length minus one end over the pitch with no ±1. Shapes 32, 82 and 92
                        // follow the same pattern with the other end lengths.
                        dHon = CommonUtility.M_Round((CommonUtility.MRnd20(sCal.dHariLen) - dHidariI) / dDiv, 0, 1) * iHabadomeHon;
                        break;
                    case 32:
                        dHon = CommonUtility.M_Round((CommonUtility.MRnd20(sCal.dHariLen) - dMigiI) / dDiv, 0, 1) * iHabadomeHon;
                        break;
                    case 52:
                        dHon = (CommonUtility.M_Round((CommonUtility.MRnd20(sCal.dHariLen) - dHidariI - dIr) / dDiv, 0, 1) - 1) * iHabadomeHon;
                        break;
                    case 62:
                        dHon = (CommonUtility.M_Round((CommonUtility.MRnd20(sCal.dHariLen) - dIl - dMigiI) / dDiv, 0, 1) - 1) * iHabadomeHon;
                        break;
                    case 72:
                        dHon = (CommonUtility.M_Round((CommonUtility.MRnd20(sCal.dHariLen) - dIl - dIr) / dDiv, 0, 1) - 1) * iHabadomeHon;
                        break;
                    case 82:
                        dHon = CommonUtility.M_Round((CommonUtility.MRnd20(sCal.dHariLen) - dIl) / dDiv, 0, 1) * iHabadomeHon;
                        break;
                    case 92:
                        dHon = CommonUtility.M_Round((CommonUtility.MRnd20(sCal.dHariLen) - dIr) / dDiv, 0, 1) * iHabadomeHon;
                        break;
                    case 0:
                    default:
                        dHon = 0;
                        break;
                }
            }
            // The cast to int drops any fraction left in dHon toward zero.
            return (int)dHon;
        }

        /// <summary>
        /// 梁ヌスミ計算式により、ヌスミ鉄筋の本数を計算する
        /// </summary>
        /// <param name="eNidanKbn">ヌスミ区分</param>
        /// <returns>本数</returns>
        private int getCalNidanukekinTekinHon(eNIDAN_KBN eNidanKbn)
        {
            // Stays 0 when the pitch is 0, and in the combinations below that no branch covers.
            int iHon = 0;

            // Each sum adds both arrays at indexes 1, 2 and 3, taken as left, centre and right.
            // For example, 2 + 1 at index 1 gives a left count of 3.
            decimal dHidariHon = 0;  //左端部の別径主筋本数
            decimal dChuoHon = 0;    //中央部の別径主筋本数
            decimal dMigiHon = 0;    //右端部の別径主筋本数
            eDAN_KBN eDankbn = eDAN_KBN.上1段;
            // Only the four upper and lower second and third row kinds are handled; any other kind
            // returns 0 at once.
            switch (eNidanKbn)
            {
                case eNIDAN_KBN.主筋上2段:
                    dHidariHon = iS1U2[1] + iS2U2[1];
                    dChuoHon = iS1U2[2] + iS2U2[2];
                    dMigiHon = iS1U2[3] + iS2U2[3];
                    // Upper rows 2 and 3 both pass 上1段 and lower rows pass 下2段. The value is only
                    // used by the cantilever end-length fallback further down.
                    eDankbn = eDAN_KBN.上1段;
                    break;
                case eNIDAN_KBN.主筋下2段:
                    dHidariHon = iS1S2[1] + iS2S2[1];
                    dChuoHon = iS1S2[2] + iS2S2[2];
                    dMigiHon = iS1S2[3] + iS2S2[3];
                    eDankbn = eDAN_KBN.下2段;
                    break;
                case eNIDAN_KBN.主筋上3段:
                    dHidariHon = iS1U3[1] + iS2U3[1];
                    dChuoHon = iS1U3[2] + iS2U3[2];
                    dMigiHon = iS1U3[3] + iS2U3[3];
                    eDankbn = eDAN_KBN.上1段;
                    break;
                case eNIDAN_KBN.主筋下3段:
                    dHidariHon = iS1S3[1] + iS2S3[1];
                    dChuoHon = iS1S3[2] + iS2S3[2];
                    dMigiHon = iS1S3[3] + iS2S3[3];
                    eDankbn = eDAN_KBN.下2段;
                    break;
                default:
                    return 0;
            }

            // The section counts are compared against NIDANUKE_HON to decide which sections carry
            // the bars. A null threshold is 0, which makes every section qualify.
            decimal dPitch = L.NIDANUKE_PITCH_METER ?? 0;
            decimal dCount = uHariKijun.NIDANUKE_HON ?? 0;
            decimal dTemp;
            string sCutoff1 = "";
            string sCutoff2 = "";

            // A zero or null pitch skips all branches, returning 0.
            if (dPitch != 0)
            {
                // When neither end code from H is "F", the eight sufficient/short patterns of
                // left, centre and right are each covered exactly once, so exactly one branch
                // below sets the count.
                if (H.HIDARI_KBN != "F" && H.MIGI_KBN != "F")
                {
                    // 左端・中央・右端とも本数以上：梁の長さ / ピッチ + 1
                    if (dHidariHon >= dCount && dChuoHon >= dCount && dMigiHon >= dCount)
                    {
                        // For example, a beam length of 8.0 with pitch 0.25 gives 32 + 1 = 33.
                        iHon = (int)CommonUtility.M_Round(sCal.dHariLen / dPitch, 0, 1) + 1;
                    }
                    // 右端のみ不足：梁の長さ × 3/4 / ピッチ + 1
                    if (dHidariHon >= dCount && dChuoHon >= dCount && dMigiHon < dCount)
                    {
                        sCutoff1 = "";
                        sCutoff2 = "";
                        // The cut-off strings start empty and are passed by ref. When the check
                        // returns 1, the cut-off length replaces the fraction-of-length fallback.
                        if (this.getNidanUkkinCutoffCheck(7, eNidanKbn, ref sCutoff1, ref sCutoff2) == 1)
                        {
                            dTemp = this.getCalNidanUkkinCutoffLen(7, ref sCutoff1, ref sCutoff2);
                            dTemp = CommonUtility.M_Round(dTemp / dPitch, 0, 1) + 1;
                            iHon = (int)dTemp;
                        }
                        else
                        {
                            // Fallback with the right end short: three quarters of the length. For
                            // example, 8.0 × 3 / 4 = 6.0 over 0.25 gives 24 + 1 = 25.
                            iHon = (int)CommonUtility.M_Round(sCal.dHariLen * 3 / 4 / dPitch, 0, 1) + 1;
                        }
                    }
                    // 左端のみ不足：梁の長さ × 3/4 / ピッチ + 1
                    if (dHidariHon < dCount && dChuoHon >= dCount && dMigiHon >= dCount)
                    {
                        sCutoff1 = "";
                        sCutoff2 = "";
                        if (this.getNidanUkkinCutoffCheck(8, eNidanKbn, ref sCutoff1, ref sCutoff2) == 1)
                        {
                            dTemp = this.getCalNidanUkkinCutoffLen(8, ref sCutoff1, ref sCutoff2);
                            dTemp = CommonUtility.M_Round(dTemp / dPitch, 0, 1) + 1;
                            iHon = (int)dTemp;
                        }
                        else
                        {
                            iHon = (int)CommonUtility.M_Round(sCal.dHariLen * 3 / 4 / dPitch, 0, 1) + 1;
                        }
                    }
                    // 左端のみ本数以上：梁の長さ / 4 / ピッチ + 1
                    if (dHidariHon >= dCount && dChuoHon < dCount && dMigiHon < dCount)
                    {
                        sCutoff1 = "";
                        sCutoff2 = "";
                        if (this.getNidanUkkinCutoffCheck(5, eNidanKbn, ref sCutoff1, ref sCutoff2) == 1)
                        {
                            dTemp = this.getCalNidanUkkinCutoffLen(5, ref sCutoff1, ref sCutoff2);
                            iHon = (int)CommonUtility.M_Round(dTemp / dPitch, 0, 1) + 1;
                        }
                        else
                        {
                            // Fallback with only the left end sufficient: a quarter of the length.
                            // For example, 8.0 / 4 / 0.25 = 8 gives 9.
                            iHon = (int)CommonUtility.M_Round(sCal.dHariLen / 4 / dPitch, 0, 1) + 1;
                        }
                    }
                    // 右端のみ本数以上：梁の長さ / 4 / ピッチ + 1
                    if (dHidariHon < dCount && dChuoHon < dCount && dMigiHon >= dCount)
                    {
                        sCutoff1 = "";
                        sCutoff2 = "";
                        if (this.getNidanUkkinCutoffCheck(6, eNidanKbn, ref sCutoff1, ref sCutoff2) == 1)
                        {
                            dTemp = this.getCalNidanUkkinCutoffLen(6, ref sCutoff1, ref sCutoff2);
                            iHon = (int)CommonUtility.M_Round(dTemp / dPitch, 0, 1) + 1;
                        }
                        else
                        {
                            iHon = (int)CommonUtility.M_Round(sCal.dHariLen / 4 / dPitch, 0, 1) + 1;
                        }
                    }
                    // 両端のみ本数以上：(梁の長さ / 4 / ピッチ + 1) × 2
                    if (dHidariHon >= dCount && dChuoHon < dCount && dMigiHon >= dCount)
                    {
                        sCutoff1 = "";
                        sCutoff2 = "";
                        // For both ends sufficient, the count comes from the two cut-off strings
                        // left in sCutoff1 and sCutoff2, not from the value returned by
                        // getCalNidanUkkinCutoffLen.
                        if (this.getNidanUkkinCutoffCheck(17, eNidanKbn, ref sCutoff1, ref sCutoff2) == 1)
                        {
                            dTemp = this.getCalNidanUkkinCutoffLen(17, ref sCutoff1, ref sCutoff2);
                            // Each end's cut-off string is converted, divided by the pitch and
                            // given its own +1. The two end counts are then added.
                            dTemp = CommonUtility.ConvStrToDecimal(sCutoff1, 0) / dPitch;
                            dTemp = CommonUtility.M_Round(dTemp, 0, 1) + 1;

                            decimal dTemp2 = CommonUtility.ConvStrToDecimal(sCutoff2, 0) / dPitch;
                            dTemp2 = CommonUtility.M_Round(dTemp2, 0, 1) + 1;
                            iHon = (int)(dTemp + dTemp2);
                        }
                        else
                        {
                            // Fallback: each end takes a quarter of the length plus one, doubled.
                            // With 8.0 and 0.25, (8 + 1) × 2 = 18.
                            iHon = (int)((CommonUtility.M_Round(sCal.dHariLen / 4 / dPitch, 0, 1) + 1) * 2);
                        }
                    }
                    // 中央のみ本数以上：梁の長さ / 2 / ピッチ + 1
                    if (dHidariHon < dCount && dChuoHon >= dCount && dMigiHon < dCount)
                    {
                        sCutoff1 = "";
                        sCutoff2 = "";
                        if (this.getNidanUkkinCutoffCheck(13, eNidanKbn, ref sCutoff1, ref sCutoff2) == 1)
                        {
                            dTemp = this.getCalNidanUkkinCutoffLen(13, ref sCutoff1, ref sCutoff2);
                            iHon = (int)CommonUtility.M_Round(dTemp / dPitch, 0, 1) + 1;
                        }
                        else
                        {
                            // Fallback with only the centre sufficient: half the length. For
                            // example, 8.0 / 2 / 0.25 = 16 gives 17.
                            iHon = (int)CommonUtility.M_Round(sCal.dHariLen / 2 / dPitch, 0, 1) + 1;
                        }
                    }
                    // すべて不足：ヌスミなし
                    if (dHidariHon < dCount && dChuoHon < dCount && dMigiHon < dCount)
                    {
                        // When every section is below the threshold, the count is 0.
                        iHon = 0;
                    }

                }
                else
                {
                    // 左端・中央・右端とも本数以上：梁の長さ / ピッチ + 1
                    if (dHidariHon >= dCount && dChuoHon >= dCount && dMigiHon >= dCount)
                    {
                        // When either end code is "F", the all-sufficient case and both
                        // single-end-short cases use the full length over the pitch plus one.
                        iHon = (int)CommonUtility.M_Round(sCal.dHariLen / dPitch, 0, 1) + 1;
                    }
                    // 右端のみ不足：梁の長さ / ピッチ + 1
                    if (dHidariHon >= dCount && dChuoHon >= dCount && dMigiHon < dCount)
                    {
                        // With an "F" end, a short right end still counts over the whole length,
                        // unlike the three-quarter rule above.
                        iHon = (int)CommonUtility.M_Round(sCal.dHariLen / dPitch, 0, 1) + 1;
                    }
                    // 左端のみ不足：梁の長さ / ピッチ + 1
                    if (dHidariHon < dCount && dChuoHon >= dCount && dMigiHon >= dCount)
                    {
                        iHon = (int)CommonUtility.M_Round(sCal.dHariLen / dPitch, 0, 1) + 1;
                    }
                    // 左端のみ本数以上：片持ち端部長さ / ピッチ + 1
                    if (dHidariHon >= dCount && dChuoHon < dCount && dMigiHon < dCount)
                    {
                        // With only the left sufficient, codes 18 and 19 are checked here, instead
                        // of 5 and 6 in the branch above. The fallback is the cantilever end
                        // length for the row chosen earlier.
                        sCutoff1 = "";
                        sCutoff2 = "";
                        if (this.getNidanUkkinCutoffCheck(18, eNidanKbn, ref sCutoff1, ref sCutoff2) == 1)
                        {
                            dTemp = this.getCalNidanUkkinCutoffLen(18, ref sCutoff1, ref sCutoff2);
                            iHon = (int)CommonUtility.M_Round(dTemp / dPitch, 0, 1) + 1;
                        }
                        else
                        {
                            // The fallback length comes from getCalTetsuKatamochiTnbLen for
                            // eDankbn, divided by the pitch before rounding.
                            dTemp = this.getCalTetsuKatamochiTnbLen(eDankbn) / dPitch;
                            iHon = (int)CommonUtility.M_Round(dTemp, 0, 1) + 1;
                        }
                    }
                    // 右端のみ本数以上：片持ち端部長さ / ピッチ + 1
                    if (dHidariHon < dCount && dChuoHon < dCount && dMigiHon >= dCount)
                    {
                        sCutoff1 = "";
                        sCutoff2 = "";
                        if (this.getNidanUkkinCutoffCheck(19, eNidanKbn, ref sCutoff1, ref sCutoff2) == 1)
                        {
                            dTemp = this.getCalNidanUkkinCutoffLen(19, ref sCutoff1, ref sCutoff2) / dPitch;
                            iHon = (int)CommonUtility.M_Round(dTemp, 0, 1) + 1;
                        }
                        else
                        {
                            dTemp = this.getCalTetsuKatamochiTnbLen(eDankbn) / dPitch;
                            iHon = (int)CommonUtility.M_Round(dTemp, 0, 1) + 1;
                        }
                    }
                    // すべて不足：ヌスミなし
                    if (dHidariHon < dCount && dChuoHon < dCount && dMigiHon < dCount)
                    {
                        // The two remaining patterns, both ends sufficient with a short centre and
                        // only the centre sufficient, set nothing in this branch and keep 0.
                        iHon = 0;
                    }
                }
            }

            // The count is already an int. Each branch casts after rounding and adds one end bar
            // wherever bars are placed.
            return iHon;
        }
        #endregion
    }
}
