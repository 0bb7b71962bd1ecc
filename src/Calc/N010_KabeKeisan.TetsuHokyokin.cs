/*
 * Builds the rebar-report calculation records for one wall and supplies the helper values they
 * need. The horizontal-bar and top/bottom end-bar steps switch on KL.SWT_KBN ("W", "S", "T") and
 * pass on to per-type routines; any other code adds nothing. Vertical reinforcement fetches a
 * UdtKeisan from getKabeKeisanRrecord and fills it field by field. It sets anchorage, joint count,
 * joint length, total length, converted length, count and quantity in that order, then hands the
 * record to SetKeisanRecord. The anchorage and joint lengths come from
 * getKabeTeichakuTsugiteNagasa: the first argument is 5 or 6 when KL.TAIKB_KBN is blank and 7 or 8
 * otherwise, and the result is scaled by coefficients from sCal. The horizontal-reinforcement
 * helpers choose a material code, a diameter and an anchorage length from the kabeKijun type
 * settings.
 */
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    public partial class N010_KabeKeisan : N000_KeisanKyotsu
    {
        #region 鉄筋帳票用横筋
        /// <summary>
        /// 鉄筋用横筋計算種類によって計算処理を分けています。
        /// </summary>
        private void setTetsuYokokinT()
        {
            // When KL.SOTO_YOKOKIN_KEI_2 is 0, one horizontal-bar set is built with argument 13.
            // Otherwise two sets are built, with arguments 14 and 15.
            if (KL.SOTO_YOKOKIN_KEI_2 == 0) // 外側下筋はない
            {
                setKabeYokokinData( 13);
                // Every setKabeYokokinData call here is followed at once by a welding record, so
                // each horizontal-bar set gets its own welding entry.
                setKabeYosetsuData(N010_KabeKeisan.TATEYOKO.Y);
            }
            else
            {
                setKabeYokokinData(14);
                setKabeYosetsuData(N010_KabeKeisan.TATEYOKO.Y);
                setKabeYokokinData( 15);
                setKabeYosetsuData(N010_KabeKeisan.TATEYOKO.Y);
            }
        }

        private void setTetsuYokokinData()
        {
            // The code is normalized with IsNullSpace before matching, so it is compared as text
            // to the three known codes.
            switch (CommonUtility.IsNullSpace(KL.SWT_KBN)) // 鉄筋ST名
            {
                case "W": // K-RC型
                    setTetsuYokokinW();
                    break;
                case "S": // RC型
                    setTetsuYokokinS();
                    break;
                case "T": // T型
                    setTetsuYokokinT();
                    break;
                // A blank or unknown code builds no horizontal-bar records at all.
                default:
                    break;
            }
        }

        #endregion

        #region 鉄筋帳票用上下端部筋
        /// <summary>
        /// 鉄筋計算 上下端部筋計算(外側上筋/内側上筋)
        /// </summary>
        private void setTetsuJogetanbuSotoData(int iTekinKasho)
        {
            // Null settings become 0, so the helper always receives numbers even when the outer
            // end bar is not set.
            int	iSotoKei		= KL.SOTO_JOGETAN_KEI ?? 0;// 外側上下端部筋計算
            decimal	dSotoPitch	= KL.SOTO_JOGETAN_PITCH_METER ?? 0;
            decimal	dSotoLen	= KL.SOTO_JOGETAN_LEN_METER ?? 0;
            string	sSwtKbn		= CommonUtility.IsNullSpace(KL.SOTO_JOGETAN_KBN);
            // Codes "1" and "2" stand for one end only and build one record. Any other code, blank
            // included, takes the both-ends path.
            if (sSwtKbn == "1" || sSwtKbn == "2") // 壁上端のみまたは下端のみ
            {
                setKabeJogeTanbkinSb(sSwtKbn,KL.SOTO_JOGETAN_ZAI_CD, iSotoKei, dSotoPitch, dSotoLen, iTekinKasho);
            }
            else // 壁上下端
            {
                setKabeJogeTanbkinSb(sSwtKbn,KL.SOTO_JOGETAN_ZAI_CD, iSotoKei, dSotoPitch, dSotoLen, iTekinKasho);
                // The second call differs from the first only in the trailing argument 1, so each
                // end of the wall gets its own record.
                setKabeJogeTanbkinSb(sSwtKbn,KL.SOTO_JOGETAN_ZAI_CD, iSotoKei, dSotoPitch, dSotoLen, iTekinKasho, 1); 
            }
        }
        /// <summary>
        /// 帳票鉄筋 上下端部筋計算(外側上筋/内側上筋)
        /// </summary>
        /// <param name="iTekinKasho"></param>
        private void setTetsuJogetanbuUchiData(int iTekinKasho)
        {
            // This is the same null-to-0 handling as the outer version, but it reads the inner
            // end-bar settings.
            int iUchiKei		= KL.UCHI_JOGETAN_KEI ?? 0;
            decimal dUchiPitch	= KL.UCHI_JOGETAN_PITCH_METER ?? 0;
            decimal dUchiLen	= KL.UCHI_JOGETAN_LEN_METER ?? 0;
            string sSwtKbn		= CommonUtility.IsNullSpace(KL.UCHI_JOGETAN_KBN);
            // Codes "1" and "2" give one record. Every other value, blank included, gives two
            // records, the second with the trailing argument 1.
            if (sSwtKbn == "1" || sSwtKbn == "2") // 壁上端のみまたは下端のみ
            {
                setKabeJogeTanbkinSb(sSwtKbn, KL.UCHI_JOGETAN_ZAI_CD, iUchiKei, dUchiPitch, dUchiLen, iTekinKasho);
            }
            else // 壁上下端
            {
                setKabeJogeTanbkinSb(sSwtKbn, KL.UCHI_JOGETAN_ZAI_CD, iUchiKei, dUchiPitch, dUchiLen, iTekinKasho);
                setKabeJogeTanbkinSb(sSwtKbn, KL.UCHI_JOGETAN_ZAI_CD, iUchiKei, dUchiPitch, dUchiLen, iTekinKasho, 1); 
            }
        }
        /// <summary>
        /// 鉄筋計算 上下端部筋計算(外側上筋/内側上筋)
        /// </summary>
        private void setTetsuJogetanbuW()
        {
            // 壁内外判定(0:外側 1:内側 2:外内側) 
            if (this.chkKabeJogeTanNaigaihantei()) // 外側上下端部筋
            {
                // When chkKabeJogeTanNaigaihantei returns true, only the outer data is built, with
                // location count 2. Otherwise outer and inner are each built with 1, which still
                // gives two locations in total.
                setTetsuJogetanbuSotoData(2); 
            }
            else
            {
                setTetsuJogetanbuSotoData(1); 
                setTetsuJogetanbuUchiData(1); 
            }
        }
        /// <summary>
        /// 鉄筋計算 上下端部筋計算(外側上筋)
        /// </summary>
        private void setTetsuJogetanbuST()
        {
            // RC and T types build only the outer end-bar data, with location count 1.
            setTetsuJogetanbuSotoData(1); 
        }
        /// <summary>
        /// 上下端部筋鉄筋用計算種類によって計算処理を分けています。
        /// </summary>
        private void setTetsuJogetanbuData()
        {
            // KL.SWT_KBN is matched raw, without IsNullSpace, so a null or padded code falls to
            // default and builds nothing.
            switch (KL.SWT_KBN)// 鉄筋ST名
            {
                case "W":// K-RC型
                    setTetsuJogetanbuW(); 
                    break;
                case "S":// RC型
                case "T":// T型
                    setTetsuJogetanbuST(); 
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region 鉄筋帳票用縦補強筋
        /// <summary>
        /// 鉄筋 縦補強帳票データ 定着長設定
        /// </summary>
        /// <param name="uKeisan"></param>
        /// <param name="eCalType"></param>
        /// <returns></returns>
        private decimal getTetsuTatehokyokinTeiLen(UdtKeisan uKeisan, TATEHOKYOKIN eCalType)
        {
            // Writes HIDARI_TEI_LEN and MIGI_TEI_LEN on the passed record and returns their sum,
            // so the caller's record changes as a side effect. bTempflag is true when KL.TAIKB_KBN
            // is blank; it then picks the lower number of each pair (5 over 7, 6 over 8) as the
            // first argument to getKabeTeichakuTsugiteNagasa.
            int iCornerTemp;
            decimal dTemp;
            bool bTempflag = (CommonUtility.IsNullSpace(KL.TAIKB_KBN) == "") ? true : false;
            switch (eCalType)
            {
                // Both sides come from one base length. For example, a base of 400 with
                // tateHokyokinKeisuUe 1 and tateHokyokinKeisuShita 0.5 gives left 400 and right
                // 200, and the method returns 600.
                case TATEHOKYOKIN.TYPE1_1://[30_差筋種類_1種]
                    // 鉄筋コーナー算定
                    iCornerTemp = bTempflag ? 5 : 7;
                    dTemp = this.getKabeTeichakuTsugiteNagasa(iCornerTemp, KL.CON_KYODO_CD, uKeisan.ZAI_CD, uKeisan.TEKIN_KEI);
                    uKeisan.HIDARI_TEI_LEN = dTemp * sCal.tateHokyokinKeisuUe;
                    uKeisan.MIGI_TEI_LEN = dTemp * sCal.tateHokyokinKeisuShita;
                    break;
                case TATEHOKYOKIN.TYPE2_1://2種			
                    // Upper join "S" or "FS" together with class 1, 2 or 4 takes 5/7. Without that
                    // join, classes 1, 2 and 4 take 6/8 and classes 3, 5 and 6 take 5/7. Any other
                    // class gives 0.
                    if ((CommonUtility.IsNullSpace(M.JOIN_BUI_MOJI_UE) == "S" || CommonUtility.IsNullSpace(M.JOIN_BUI_MOJI_UE) == "FS")
                            && (CommonUtility.IsNullSpace(M.TATEKIN_KBN) == "1" || CommonUtility.IsNullSpace(M.TATEKIN_KBN) == "2"
                            || CommonUtility.IsNullSpace(M.TATEKIN_KBN) == "4"))// 種類区分
                    {
                        iCornerTemp = bTempflag ? 5 : 7;
                    }
                    else
                    {
                        switch (CommonUtility.IsNullSpace(M.TATEKIN_KBN))// 種類区分
                        {
                            case "1":
                            case "2":
                            case "4":
                                iCornerTemp = bTempflag ? 6 : 8;
                                break;
                            case "3":
                            case "5":
                            case "6":
                                iCornerTemp = bTempflag ? 5 : 7;
                                break;
                            default:
                                iCornerTemp = 0;
                                break;
                        }
                    }
                    // A selector of 0 skips the left side, so HIDARI_TEI_LEN keeps whatever value
                    // the record came in with.
                    if (iCornerTemp != 0)
                    {
                        // 鉄筋算定
                        dTemp = this.getKabeTeichakuTsugiteNagasa(iCornerTemp, KL.CON_KYODO_CD, uKeisan.ZAI_CD, uKeisan.TEKIN_KEI);
                        uKeisan.HIDARI_TEI_LEN = dTemp * sCal.tatekinKeisuUe;
                    }

                    // With calculation type 0, classes 1 and 5 zero the right side, and classes 2,
                    // 3, 4 and 6 get a 5/7 length times tatekinKeisuShita. Other classes leave the
                    // right side as it was.
                    if (keisanJoken.TATEKIN_SHIJI_TTHOKYO_CALC_TYPE == 0)
                    {
                        switch (CommonUtility.IsNullSpace(M.TATEKIN_KBN))// 鉄筋算定
                        {
                            case "1":
                            case "5":
                                uKeisan.MIGI_TEI_LEN = 0;
                                break;
                            case "2":
                            case "3":
                            case "4":
                            case "6":
                                iCornerTemp = bTempflag ? 5 : 7;
                                dTemp = this.getKabeTeichakuTsugiteNagasa(iCornerTemp, KL.CON_KYODO_CD, uKeisan.ZAI_CD, uKeisan.TEKIN_KEI);
                                uKeisan.MIGI_TEI_LEN = dTemp * sCal.tatekinKeisuShita;
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // With any other calculation type, only classes 4 and 6 compute a right
                        // anchorage, and classes 1, 2, 3 and 5 get 0. So class 2, for example, has
                        // a right anchorage only under type 0.
                        switch (CommonUtility.IsNullSpace(M.TATEKIN_KBN))// 鉄筋算定
                        {
                            case "1":
                            case "2":
                            case "3":
                            case "5":
                                uKeisan.MIGI_TEI_LEN = 0;
                                break;
                            case "4":
                            case "6":
                                iCornerTemp = bTempflag ? 5 : 7;
                                dTemp = this.getKabeTeichakuTsugiteNagasa(iCornerTemp, KL.CON_KYODO_CD, uKeisan.ZAI_CD, uKeisan.TEKIN_KEI);
                                uKeisan.MIGI_TEI_LEN = dTemp * sCal.tatekinKeisuShita;
                                break;
                            default:
                                break;
                        }
                    }

                    break;
                // Neither side is scaled here. The left uses selector 6/8 and the right uses 5/7,
                // each with the record's own material and diameter.
                case TATEHOKYOKIN.TYPE2_2://[33_差筋種類_2種]
                    iCornerTemp = bTempflag ? 6 : 8;
                    dTemp = this.getKabeTeichakuTsugiteNagasa(iCornerTemp, KL.CON_KYODO_CD, uKeisan.ZAI_CD, uKeisan.TEKIN_KEI);
                    uKeisan.HIDARI_TEI_LEN = dTemp;
                    iCornerTemp = bTempflag ? 5 : 7;
                    dTemp = this.getKabeTeichakuTsugiteNagasa(iCornerTemp, KL.CON_KYODO_CD, uKeisan.ZAI_CD, uKeisan.TEKIN_KEI);
                    uKeisan.MIGI_TEI_LEN = dTemp;
                    break;
                // An unknown type writes neither side and only sums what the record already holds.
                default:
                    break;
            }

            // The null-aware sum is null if either side is still null, and then .Value throws
            // InvalidOperationException. getTetsuYokohokyokinTeiLen avoids this by treating nulls
            // as 0.
            return (uKeisan.HIDARI_TEI_LEN + uKeisan.MIGI_TEI_LEN).Value;
        }
        /// <summary>
        /// 鉄筋 縦補強帳票データ
        /// </summary>
        private void setTetsuTatehokyokinData()
        {
            // Builds a single record when the calculation type is 2 or the class is blank.
            // Otherwise it builds a TYPE2_1 record, plus an anchorage-only TYPE2_2 record for
            // class "1" or "5".
            UdtKeisan uTemp;
            decimal dTemp;
            // Calculation type 2 or a blank TATEKIN_KBN takes the single-record path, whatever the
            // other settings are.
            if (keisanJoken.TATEKIN_SHIJI_TTHOKYO_CALC_TYPE == 2|| CommonUtility.IsNullSpace(M.TATEKIN_KBN) == "")// 差筋指示[縦補強筋有無が有り]
            {
                uTemp = this.getKabeKeisanRrecord();
                uTemp.BUZAI_CD = (int)FixedCd.EN_BUZAI_CD.TatehokyoKin;
                uTemp.TEKIN_NM = this.GetTekinNm((int)FixedCd.EN_OUTLINE_CD.TGT_NM, (int)FixedCd.EN_BUI_CD.Tetuhokyokin);
                uTemp.TEKIN_TYPE = 0;// 適用外の適用区分
                uTemp.ZAI_CD = KL.KOSA_CORNER_ZAI_CD;
                uTemp.TEKIN_KEI = KL.KOSA_CORNER_KEI;
                // Here the bar length is the wall height, whereas the other path uses
                // sCal.tatekinlen.
                uTemp.TEKIN_LEN = sCal.kabedaka;
                // getTetsuTatehokyokinTeiLen also fills the left and right anchorage fields of
                // uTemp before the joint count is worked out.
                uTemp.TEI_LEN = this.getTetsuTatehokyokinTeiLen(uTemp, TATEHOKYOKIN.TYPE1_1);
                uTemp.TGT_KASHO = this.CalTsugiteKashoResult(uTemp);
                // 継手数が計算データの場合、必要鉄筋量が計上される。
                dTemp = CommonUtility.IsNullSpace(M.JOIN_BUI_MOJI_SHITA) == "" ? 0 : 1;
                uTemp.TGT_KASHO += dTemp;
                // The joint length uses selector 6, or 8 when KL.TAIKB_KBN is set, but only when
                // at least one joint exists; otherwise it is 0.
                if (uTemp.TGT_KASHO > 0)
                {
                    uTemp.TGT_LEN = CommonUtility.IsNullSpace(KL.TAIKB_KBN) == "" ? // 耐風圧区分
                        this.getKabeTeichakuTsugiteNagasa(6, KL.CON_KYODO_CD, uTemp.ZAI_CD, uTemp.TEKIN_KEI) :
                        this.getKabeTeichakuTsugiteNagasa(8, KL.CON_KYODO_CD, uTemp.ZAI_CD, uTemp.TEKIN_KEI);
                }
                else
                {
                    uTemp.TGT_LEN = 0;
                }
                // The total length is computed only after anchorage, joint count and joint length
                // are set on uTemp, since the record is passed to it as a whole.
                uTemp.TEKIN_TOTAL_LEN = this.SetCalcTekinTotalLen(uTemp);
                uTemp.TEIJAKU_KANSAN_LEN = this.CalTeijakuKanzanNagasa(uTemp.TEKIN_TOTAL_LEN);
                uTemp.TEKIN_HON = KL.KOSA_CORNER_HON;
                // Locations are the corner count plus the coefficient times the count. For
                // example, CORNER_KASHO 2, sayuNotJoinKeisu 0.5 and KASHO 4 give 2 + 2 = 4.
                uTemp.TEKIN_KASHO = M.CORNER_KASHO + (sCal.sayuNotJoinKeisu * M.KASHO);
                uTemp.TEKIN_BAISU = 1;
                uTemp.TEKIN_SURYO = SetCalcTekinSuryo(uTemp);
                // Weight is left at 0 for this record, and the multiplier is fixed at 1 before the
                // quantity is computed.
                uTemp.TEKIN_JURYO = 0;
                this.setCalTetsuPCkbnResult(uTemp, PCKBNTYPE.RC);
                uTemp.MEMO = "縦補強";
                // uTemp is reassigned from getKabeKeisanRrecord before every record is built, so
                // each SetKeisanRecord call receives a separately filled record.
                this.SetKeisanRecord(uTemp);
            }
            else// 差筋指示[縦補強筋有無が無り]
            {
                uTemp = this.getKabeKeisanRrecord();
                uTemp.BUZAI_CD = (int)FixedCd.EN_BUZAI_CD.TatehokyoKin;
                uTemp.TEKIN_NM = this.GetTekinNm((int)FixedCd.EN_OUTLINE_CD.TGT_NM, (int)FixedCd.EN_BUI_CD.Tetuhokyokin);
                uTemp.TEKIN_TYPE = 0;// 適用外の適用区分
                uTemp.ZAI_CD = KL.KOSA_CORNER_ZAI_CD;
                uTemp.TEKIN_KEI = KL.KOSA_CORNER_KEI;
                // The steps match the single-record path, with two differences: the length is
                // sCal.tatekinlen and the anchorage rules are those of TYPE2_1.
                uTemp.TEKIN_LEN = sCal.tatekinlen;
                uTemp.TEI_LEN = this.getTetsuTatehokyokinTeiLen(uTemp, TATEHOKYOKIN.TYPE2_1);
                // No extra joint is added for a lower join on this path.
                uTemp.TGT_KASHO = this.CalTsugiteKashoResult(uTemp);
                if (uTemp.TGT_KASHO > 0)
                {
                    uTemp.TGT_LEN = CommonUtility.IsNullSpace(KL.TAIKB_KBN) == "" ? // 耐風圧区分
                        this.getKabeTeichakuTsugiteNagasa(6, KL.CON_KYODO_CD, uTemp.ZAI_CD, uTemp.TEKIN_KEI) :
                        this.getKabeTeichakuTsugiteNagasa(8, KL.CON_KYODO_CD, uTemp.ZAI_CD, uTemp.TEKIN_KEI);
                }
                else
                {
                    uTemp.TGT_LEN = 0;
                }
                uTemp.TEKIN_TOTAL_LEN = this.SetCalcTekinTotalLen(uTemp);
                uTemp.TEIJAKU_KANSAN_LEN = this.CalTeijakuKanzanNagasa(uTemp.TEKIN_TOTAL_LEN);
                uTemp.TEKIN_HON = KL.KOSA_CORNER_HON;
                uTemp.TEKIN_KASHO = M.CORNER_KASHO + (sCal.sayuNotJoinKeisu * M.KASHO);
                uTemp.TEKIN_BAISU = 1;
                uTemp.TEKIN_SURYO = SetCalcTekinSuryo(uTemp);
                uTemp.TEKIN_JURYO = 0;
                this.setCalTetsuPCkbnResult(uTemp, PCKBNTYPE.RC);
                uTemp.MEMO = "縦補強";
                this.SetKeisanRecord(uTemp);

                // The class is compared raw, without IsNullSpace, and "1" or "5" adds a second
                // record.
                if (M.TATEKIN_KBN == "1" || M.TATEKIN_KBN == "5")// 現場指示有り)::無:"1"/有:"5"
                {
                    uTemp = this.getKabeKeisanRrecord();
                    uTemp.BUZAI_CD = (int)FixedCd.EN_BUZAI_CD.TatehokyoKin;
                    uTemp.TEKIN_NM = this.GetTekinNm((int)FixedCd.EN_OUTLINE_CD.TGT_NM, (int)FixedCd.EN_BUI_CD.Tetuhokyokin);
                    uTemp.TEKIN_TYPE = 0;// 適用外の適用区分
                    uTemp.ZAI_CD = KL.KOSA_CORNER_ZAI_CD;
                    uTemp.TEKIN_KEI = KL.KOSA_CORNER_KEI;
                    // The length, joint count and joint length are all 0, so only the TYPE2_2
                    // anchorage and the location fields carry values into the total length and
                    // quantity.
                    uTemp.TEKIN_LEN = 0;
                    uTemp.TEI_LEN = this.getTetsuTatehokyokinTeiLen(uTemp, TATEHOKYOKIN.TYPE2_2);
                    uTemp.TGT_KASHO = 0;
                    uTemp.TGT_LEN = 0;
                    uTemp.TEKIN_TOTAL_LEN = this.SetCalcTekinTotalLen(uTemp);
                    uTemp.TEIJAKU_KANSAN_LEN = this.CalTeijakuKanzanNagasa(uTemp.TEKIN_TOTAL_LEN);
                    uTemp.TEKIN_HON = KL.KOSA_CORNER_HON;
                    uTemp.TEKIN_KASHO = M.CORNER_KASHO + (sCal.sayuNotJoinKeisu * M.KASHO);
                    uTemp.TEKIN_BAISU = 1;
                    uTemp.TEKIN_SURYO = SetCalcTekinSuryo(uTemp);
                    uTemp.TEKIN_JURYO = 0;
                    this.setCalTetsuPCkbnResult(uTemp, PCKBNTYPE.RC);
                    uTemp.MEMO = "縦補強";
                    this.SetKeisanRecord(uTemp);
                }
            }
        }
        #endregion

        #region 鉄筋帳票用横補強筋
        /// <summary>
        /// 横補強筋帳票出力で使用する鉄筋材料コードを返す。
        /// </summary>
        /// <param name="eYtype"></param>
        /// <returns></returns>
        private string getTetsuYokohokyokinZaicd(YOKOHOKYOKIN eYtype)
        {
            // Type 0 takes the corner material, upper (JOBU) for UE_* and lower (KABU) for
            // SHITA_*. Type 1 takes outer horizontal-bar code 1 in all four cases. Type 2 takes
            // kabeKijun code 1 or 2 to match the variant.
            string sZaicd = "";
            switch (eYtype)
            {
                case YOKOHOKYOKIN.UE_1:
                    // The _1 variants read YKHOKYO_KEI_TYPE_1 and the _2 variants read
                    // YKHOKYO_KEI_TYPE_2. A type outside 0 to 2, or an unknown enum value, returns
                    // the empty string.
                    switch (kabeKijun.YKHOKYO_KEI_TYPE_1)
                    {// 横補強筋径タイプ(Ｎｏ.1：上、2：下)
                        case 0: sZaicd = this.KL.JOBU_CORNER_ZAI_CD;break;// 上筋コーナー材料コード
                        case 1: sZaicd = this.KL.SOTO_YOKOKIN_ZAI_CD_1;break;	// 外側横筋材料コード
                        case 2: sZaicd = kabeKijun.YKHOKYO_KEI_ZAI_CD_1; break; // 横補強筋径材料コード１
                    }
                    break;
                case YOKOHOKYOKIN.UE_2:
                    switch (kabeKijun.YKHOKYO_KEI_TYPE_2)
                    {// 横補強筋径タイプ(Ｎｏ.1：上、2：下)
                        case 0: sZaicd = this.KL.JOBU_CORNER_ZAI_CD; break; // 上筋コーナー材料コード
                        case 1: sZaicd = this.KL.SOTO_YOKOKIN_ZAI_CD_1; break; // 外側横筋材料コード
                        case 2: sZaicd = kabeKijun.YKHOKYO_KEI_ZAI_CD_2; break; // 横補強筋径材料コード２
                    }
                    break;
                case YOKOHOKYOKIN.SHITA_1:
                    switch (kabeKijun.YKHOKYO_KEI_TYPE_1)
                    {// 横補強筋径タイプ(Ｎｏ.1：上、2：下)
                        case 0: sZaicd = this.KL.KABU_CORNER_ZAI_CD; break; // 下筋コーナー材料コード
                        case 1: sZaicd = this.KL.SOTO_YOKOKIN_ZAI_CD_1; break; // 外側横筋材料コード
                        case 2: sZaicd = kabeKijun.YKHOKYO_KEI_ZAI_CD_1; break; // 横補強筋径材料コード１
                    }
                    break;
                case YOKOHOKYOKIN.SHITA_2:
                    switch (kabeKijun.YKHOKYO_KEI_TYPE_2)
                    {// 横補強筋径タイプ(Ｎｏ.1：上、2：下)
                        case 0: sZaicd = this.KL.KABU_CORNER_ZAI_CD; break; // 下筋コーナー材料コード
                        case 1: sZaicd = this.KL.SOTO_YOKOKIN_ZAI_CD_1; break; // 外側横筋材料コード
                        case 2: sZaicd = kabeKijun.YKHOKYO_KEI_ZAI_CD_2; break; // 横補強筋径材料コード２
                    }
                    break;
                default:
                    break;
            }
            return sZaicd;
        }
        /// <summary>
        /// 横補強筋帳票出力で使用する鉄筋径を返す
        /// </summary>
        /// <param name="sZaiCd"></param>
        /// <param name="eYtype"></param>
        /// <returns></returns>
        private int getTetsuYokohokyokinKei(string sZaiCd, YOKOHOKYOKIN eYtype)
        {
            // kei starts at 0, so a type or enum value that no case matches returns 0. Type 0 uses
            // the corner diameter and type 2 uses the kabeKijun diameter. Type 1 derives the
            // diameter from the outer horizontal bar, as in the UE_1 case.
            int? kei = 0;
            switch (eYtype)
            {
                case YOKOHOKYOKIN.UE_1:
                    switch (kabeKijun.YKHOKYO_KEI_TYPE_1)
                    {// 横補強筋径タイプ(Ｎｏ.1：上、2：下)
                        case 0: kei = this.KL.JOBU_CORNER_KEI; break;// 上筋コーナー材料コード
                        case 1:
                            // A diameter of at least K13 is used as it is. A null fails this test,
                            // because the comparison is false for null, and goes to the else path.
                            if (KL.SOTO_YOKOKIN_KEI_1 >= (int)Cmn.Kei.K13&& KL.SOTO_YOKOKIN_KEI_1 != null)
                            {
                                kei = KL.SOTO_YOKOKIN_KEI_1;
                            }
                            else
                            {
                                // K9 or K10 is raised to K13, so a type-1 bar is never reported
                                // below K13 when the outer bar is one of these sizes.
                                if ((KL.SOTO_YOKOKIN_KEI_1 == (int)Cmn.Kei.K9) || KL.SOTO_YOKOKIN_KEI_1 == (int)Cmn.Kei.K10)
                                {
                                    kei = (int)Cmn.Kei.K13;
                                }
                                else
                                {
                                    // For a null or other small diameter, the material kind of
                                    // sZaiCd decides: Deformed gives K9, SteelWire gives K10, and
                                    // any other kind leaves 0.
                                    if (GetTekinKbn(sZaiCd) == ((int)FixedCd.EN_SOZAI_CD.Deformed).ToString())
                                    {
                                        kei = (int)Cmn.Kei.K9;
                                    }
                                    else if (GetTekinKbn(sZaiCd) == ((int)FixedCd.EN_SOZAI_CD.SteelWire).ToString())
                                    {
                                        kei = (int)Cmn.Kei.K10;
                                    }
                                }
                            }
                            break;
                        case 2: kei = kabeKijun.YKHOKYO_KEI_1; break; // 横補強筋径材料コード１
                    }
                    break;
                case YOKOHOKYOKIN.UE_2:
                    // This repeats the UE_1 rules but reads YKHOKYO_KEI_TYPE_2, and type 2 uses
                    // YKHOKYO_KEI_2.
                    switch (kabeKijun.YKHOKYO_KEI_TYPE_2)
                    {// 横補強筋径タイプ(Ｎｏ.1：上、2：下)
                        case 0: kei = this.KL.JOBU_CORNER_KEI; break; // 上筋コーナー材料コード
                        case 1:
                            if (KL.SOTO_YOKOKIN_KEI_1 >= (int)Cmn.Kei.K13 && KL.SOTO_YOKOKIN_KEI_1 != null)
                            {
                                kei = KL.SOTO_YOKOKIN_KEI_1;
                            }
                            else
                            {
                                if ((KL.SOTO_YOKOKIN_KEI_1 == (int)Cmn.Kei.K9) || KL.SOTO_YOKOKIN_KEI_1 == (int)Cmn.Kei.K10)
                                {
                                    kei = (int)Cmn.Kei.K13;
                                }
                                else
                                {
                                    if (GetTekinKbn(sZaiCd) == ((int)FixedCd.EN_SOZAI_CD.Deformed).ToString())
                                    {
                                        kei = (int)Cmn.Kei.K9;
                                    }
                                    else if (GetTekinKbn(sZaiCd) == ((int)FixedCd.EN_SOZAI_CD.SteelWire).ToString())
                                    {
                                        kei = (int)Cmn.Kei.K10;
                                    }
                                }
                            }
                            break; // 外側横筋材料コード
                        case 2: kei = kabeKijun.YKHOKYO_KEI_2; break; // 横補強筋径材料コード２
                    }
                    break;
                case YOKOHOKYOKIN.SHITA_1:
                    // For lower bars, type 0 uses KABU_CORNER_KEI; types 1 and 2 follow the UE_1
                    // rules.
                    switch (kabeKijun.YKHOKYO_KEI_TYPE_1)
                    {// 横補強筋径タイプ(Ｎｏ.1：上、2：下)
                        case 0: kei = this.KL.KABU_CORNER_KEI; break; // 下筋コーナー材料コード
                        case 1:
                            if (KL.SOTO_YOKOKIN_KEI_1 >= (int)Cmn.Kei.K13 && KL.SOTO_YOKOKIN_KEI_1 != null)
                            {
                                kei = KL.SOTO_YOKOKIN_KEI_1;
                            }
                            else
                            {
                                if ((KL.SOTO_YOKOKIN_KEI_1 == (int)Cmn.Kei.K9) || KL.SOTO_YOKOKIN_KEI_1 == (int)Cmn.Kei.K10)
                                {
                                    kei = (int)Cmn.Kei.K13;
                                }
                                else
                                {
                                    if (GetTekinKbn(sZaiCd) == ((int)FixedCd.EN_SOZAI_CD.Deformed).ToString())
                                    {
                                        kei = (int)Cmn.Kei.K9;
                                    }
                                    else if (GetTekinKbn(sZaiCd) == ((int)FixedCd.EN_SOZAI_CD.SteelWire).ToString())
                                    {
                                        kei = (int)Cmn.Kei.K10;
                                    }
                                }
                            }
                            break; // 外側横筋材料コード
                        case 2: kei = kabeKijun.YKHOKYO_KEI_1; break; // 横補強筋径材料コード１
                    }
                    break;
                case YOKOHOKYOKIN.SHITA_2:
                    // Lower bars with settings number 2: type 0 uses KABU_CORNER_KEI and type 2
                    // uses YKHOKYO_KEI_2.
                    switch (kabeKijun.YKHOKYO_KEI_TYPE_2)
                    {// 横補強筋径タイプ(Ｎｏ.1：上、2：下)
                        case 0: kei = this.KL.KABU_CORNER_KEI; break; // 下筋コーナー材料コード
                        case 1:
                            if (KL.SOTO_YOKOKIN_KEI_1 >= (int)Cmn.Kei.K13 && KL.SOTO_YOKOKIN_KEI_1 != null)
                            {
                                kei = KL.SOTO_YOKOKIN_KEI_1;
                            }
                            else
                            {
                                if ((KL.SOTO_YOKOKIN_KEI_1 == (int)Cmn.Kei.K9) || KL.SOTO_YOKOKIN_KEI_1 == (int)Cmn.Kei.K10)
                                {
                                    kei = (int)Cmn.Kei.K13;
                                }
                                else
                                {
                                    if (GetTekinKbn(sZaiCd) == ((int)FixedCd.EN_SOZAI_CD.Deformed).ToString())
                                    {
                                        kei = (int)Cmn.Kei.K9;
                                    }
                                    else if (GetTekinKbn(sZaiCd) == ((int)FixedCd.EN_SOZAI_CD.SteelWire).ToString())
                                    {
                                        kei = (int)Cmn.Kei.K10;
                                    }
                                }
                            }
                            break; // 外側横筋材料コード
                        case 2: kei = kabeKijun.YKHOKYO_KEI_2; break; // 横補強筋径材料コード２
                    }
                    break;
                default:
                    break;
            }
            // If a null diameter was assigned in case 0 or 2, .Value throws
            // InvalidOperationException.
            return kei.Value;
        }

        /// <summary>
        /// 横補強筋の定着長を設定する
        /// </summary>
        /// <param name="uKeisan"></param>
        /// <returns></returns>
        private decimal getTetsuYokohokyokinTeiLen(UdtKeisan uKeisan)
        {
            // The selector is 5 when KL.TAIKB_KBN is blank and 7 otherwise. The vertical-bar code
            // uses the same pair for its lower anchorage.
            int iCornerTemp = (CommonUtility.IsNullSpace(KL.TAIKB_KBN) == "") ? 5 : 7;
            decimal dTemp = this.getKabeTeichakuTsugiteNagasa(iCornerTemp, KL.CON_KYODO_CD, uKeisan.ZAI_CD, uKeisan.TEKIN_KEI);
            // Both sides come from one base length. For example, a base of 300 with coefficients 1
            // and 1 gives 300 and 300, so the method returns 600.
            uKeisan.HIDARI_TEI_LEN = dTemp * sCal.yokokinTeiKeisuHidari;
            uKeisan.MIGI_TEI_LEN = dTemp * sCal.yokokinTeiKeisuMigi;

            // A side that is null counts as 0 in the sum, so this return never throws on missing
            // sides.
            return (uKeisan.HIDARI_TEI_LEN ?? 0) + (uKeisan.MIGI_TEI_LEN ?? 0);
        }

        #endregion
    }
}
