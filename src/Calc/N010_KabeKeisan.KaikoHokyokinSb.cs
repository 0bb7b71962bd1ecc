/*
 * Builds the reinforcement results for a wall opening. It produces a relay-joint record from
 * running bar totals and the opening's joining-member codes, and calculation records for opening
 * reinforcement bars in three directions: height, width and diagonal. It also appends horizontal,
 * top/bottom end and spacer bar entries to shared lists. Each direction runs the same chain: pick
 * a length, look up lap lengths by code and scale them by left/right counts, then derive the joint
 * count, joint length, total length, standard-length conversion and quantity before classifying
 * and registering the record. getCalKabeKaikoYokokinTgtKasho sets fields that
 * setKabeYokokinGenzanWork reads, so it must run first for the same bar.
 */
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    public partial class N010_KabeKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// リレージョイントの計算 達の値用
        /// </summary>
        private void setCalRelayjointTateguKaiko()
        {
            // Fills a relay-joint record from this wall's context and the running tategu/yoko bar
            // totals, then registers it only if a relay value came out non-zero.
            UdtRelayJoint rlRelayJoint = GetNewRelayjointRecord();

            rlRelayJoint.PROOF_SEQ = M.SEQ;
            rlRelayJoint.KUTAI_KBN_CD = M.KUTAI_KBN_CD;
            rlRelayJoint.BUI_CD = KL.SHUKEI_BUI_CD;
            rlRelayJoint.KAI_SEQ = M.SHUKEI_KAI_SEQ;
            rlRelayJoint.KIGO = M.KIGO;
            rlRelayJoint.TORI_NM = M.TORI_NM;

            //タテグの集計
            rlRelayJoint.TATE_SHUKIN_KEI = this.iRelayjointTatekinKei;
            rlRelayJoint.TATE_SHUKIN_HON = this.iRelayjointTatekinHon;

            //ヨコの集計
            rlRelayJoint.YOKO_SHUKIN_KEI = this.iRelayjointYokokinKei;
            rlRelayJoint.YOKO_SHUKIN_HON = this.iRelayjointYokokinHon;

            //指定がなければ「開口」を設定する
            rlRelayJoint.TATEGU_KIGO = (CommonUtility.IsNullSpace(TK.TATEGU_KIGO) == "") ? "開口" : TK.TATEGU_KIGO;
            rlRelayJoint.TATEGU_SUNPO_W = this.sCal.tTategu.sunpoW;
            rlRelayJoint.TATEGU_SUNPO_H = this.sCal.tTategu.sunpoH;
            rlRelayJoint.TATEGU_SUNPO_A = this.sCal.tTategu.sunpoA;
            rlRelayJoint.TATEGU_SUNPO_B = this.sCal.tTategu.sunpoB;
            rlRelayJoint.TATEGU_JOIN_BUI_UE = this.convertBuiMojiRelayJoint(getCalTategujoinBui(ICHIKBN.UE));
            rlRelayJoint.TATEGU_JOIN_BUI_SHITA = this.convertBuiMojiRelayJoint(getCalTategujoinBui(ICHIKBN.SHITA));
            rlRelayJoint.TATEGU_JOIN_BUI_HIDARI = this.convertBuiMojiRelayJoint(getCalTategujoinBui(ICHIKBN.HIDARI));
            rlRelayJoint.TATEGU_JOIN_BUI_MIGI = this.convertBuiMojiRelayJoint(getCalTategujoinBui(ICHIKBN.MIGI));

            // getCalRelayjointHon reads the TATEGU_JOIN_BUI_* codes and the *_SHUKIN_HON totals
            // from this record, so those assignments above must stay before these calls. Only the
            // upper, left and right positions get a relay value here.
            rlRelayJoint.RELAY_JOINT_UE = this.getCalRelayjointHon(ICHIKBN.UE, rlRelayJoint);
            rlRelayJoint.RELAY_JOINT_HIDARI = this.getCalRelayjointHon(ICHIKBN.HIDARI, rlRelayJoint);
            rlRelayJoint.RELAY_JOINT_MIGI = this.getCalRelayjointHon(ICHIKBN.MIGI, rlRelayJoint);

            // The wall-side joining codes pass through the same code conversion as the
            // opening-side codes above.
            rlRelayJoint.ID = M.ID;
            rlRelayJoint.KABE_HABA = this.UCHI_SUNPO_METER_ROUND20;
            rlRelayJoint.KABE_DAKA = this.sCal.kabedaka;
            rlRelayJoint.JOIN_BUI_UE = convertBuiMojiRelayJoint(M.JOIN_BUI_MOJI_UE);
            rlRelayJoint.JOIN_BUI_SHITA = convertBuiMojiRelayJoint(M.JOIN_BUI_MOJI_SHITA);
            rlRelayJoint.JOIN_BUI_HIDARI = convertBuiMojiRelayJoint(M.JOIN_BUI_MOJI_HIDARI);
            rlRelayJoint.JOIN_BUI_MIGI = convertBuiMojiRelayJoint(M.JOIN_BUI_MOJI_MIGI);

            // The record is kept only if at least one relay value is non-zero. For example, upper
            // code "G" with TATE_SHUKIN_HON 4 gives RELAY_JOINT_UE -4, and the record is
            // registered.
            if (rlRelayJoint.RELAY_JOINT_UE == 0 &&
                rlRelayJoint.RELAY_JOINT_HIDARI == 0 &&
                rlRelayJoint.RELAY_JOINT_MIGI == 0)
            {
                //０の場合はレコードを登録しない。
            }
            else
            {
                SetKeisanRelayjointRecord(rlRelayJoint);
            }
        }

        /// <summary>
        /// リレージョイントの計算 達の値用
        /// </summary>
        private int getCalRelayjointHon(ICHIKBN eBui, UdtRelayJoint tRelayJoint)
        {
            // Maps one position to a negated bar count from the record. Upper uses the vertical
            // total, while left and right use the horizontal total. A position or code not listed
            // below yields 0.
            int iCalkeiHon = 0;
            switch (eBui)
            {
                case ICHIKBN.UE:
                    switch (tRelayJoint.TATEGU_JOIN_BUI_UE)
                    {
                        case "FG":
                        case "FB":
                        case "G":
                        case "B":
                            //タテグ接合部材「上」の記号がFG、FB、G、Bの場合→【P】を−1倍した値
                            iCalkeiHon = tRelayJoint.TATE_SHUKIN_HON.Value * -1;
                            break;
                        default:
                            iCalkeiHon = 0;
                            break;
                    }
                    break;
                // Left and right both use YOKO_SHUKIN_HON, and each is negated only when its own
                // side code is exactly "C".
                case ICHIKBN.HIDARI:
                    switch (tRelayJoint.TATEGU_JOIN_BUI_HIDARI)
                    {
                        case "C":
                            //タテグ接合部材「左」の記号がCの場合→【O】を−1倍した値
                            iCalkeiHon = tRelayJoint.YOKO_SHUKIN_HON.Value * -1;
                            break;
                        default:
                            iCalkeiHon = 0;
                            break;
                    }
                    break;
                case ICHIKBN.MIGI:
                    switch (tRelayJoint.TATEGU_JOIN_BUI_MIGI)
                    {
                        case "C":
                            //タテグ接合部材「右」の記号がCの場合→【N】を−1倍した値
                            iCalkeiHon = tRelayJoint.YOKO_SHUKIN_HON.Value * -1;
                            break;
                        default:
                            iCalkeiHon = 0;
                            break;
                    }
                    break;
            }

            return iCalkeiHon;
        }

        /// <summary>
        /// リレージョイント部材の仕様変更
        /// </summary>
        private string convertBuiMojiRelayJoint(string buiMoji)
        {
            // Replaces four two-letter codes with one-letter codes: FG→G, FB→B, BW→W, FS→S. Any
            // other input, null included, is returned unchanged.
            string retV = buiMoji;

            switch (buiMoji)
            {
                case "FG":
                    retV = "G";
                    break;
                case "FB":
                    retV = "B";
                    break;
                case "BW":
                    retV = "W";
                    break;
                case "FS":
                    retV = "S";
                    break;
            }

            return retV;
        }


        #region 壁横金計算
        /// <summary>
        /// 計算結果の現場テーブルレコードを作成し、DBへ登録
        /// </summary>
        private void setKabeYokokinGenzanWork(UdtKeisan uKeisandata, int iShori)
        {
            // Copies the calculated horizontal-bar values into an entry and appends it to
            // lstYokokin. Nothing is written to a database in this method.
            typeTetsuInfo sTetsuInfo;

            sTetsuInfo = new typeTetsuInfo();
            sTetsuInfo.buzai_cd = uKeisandata.BUZAI_CD;
            sTetsuInfo.tekin_nm = uKeisandata.TEKIN_NM;             //2015
            sTetsuInfo.tekin_type = uKeisandata.TEKIN_TYPE;         //2015
            sTetsuInfo.zai_cd = uKeisandata.ZAI_CD;
            sTetsuInfo.tekin_kei = uKeisandata.TEKIN_KEI;
            sTetsuInfo.tei_L = uKeisandata.HIDARI_TEI_LEN;
            sTetsuInfo.tei_R = uKeisandata.MIGI_TEI_LEN;

            // The joint count comes from shared fields rather than the record whenever bGasflg is
            // set. Those fields are left by the most recent getCalKabeKaikoYokokinTgtKasho call.
            sTetsuInfo.tgt_len = uKeisandata.TGT_LEN;
            //ガサツ補正のチェック
            if (bGasflg == true)
            {
                //マイナスとする
                sTetsuInfo.tgt_kasho = this.dGasTgtkasho;
            }
            else
            {

                sTetsuInfo.tgt_kasho = uKeisandata.TGT_KASHO;
            }

            sTetsuInfo.tekin_kasho = uKeisandata.TEKIN_KASHO;
            sTetsuInfo.pc_kbn_cd = uKeisandata.PC_KBN_CD;
            sTetsuInfo.pc_kbn_cd_sub = uKeisandata.PC_KBN_CD_SUB;
            // The processing index is stored so the entry can be tied back to the step that
            // produced it.
            sTetsuInfo.shori_index = iShori;

            this.lstYokokin.Add(sTetsuInfo);
        }


        /// <summary>
        /// ガサツ補正を考慮したツギテカ所を求める
        /// </summary>
        /// <returns>ガサツ補正を考慮したツギテカ所</returns>
        private decimal getCalKabeKaikoYokokinTgtKasho(int iKei, decimal dTgtKasho)
        {
            // Decides the joint-count adjustment and, as a side effect, sets bGasflg and
            // dGasTgtkasho for setKabeYokokinGenzanWork. The return value is 0 or 1, and every
            // branch resets both shared fields so no earlier call's values carry over.
            decimal dretGasTgtkasho = 0;
            // When joint subtraction is off or there are no joints, no adjustment applies.
            if ((keisanJoken.KABE_KAIKO_YOKOKIN_GEN_TGT_HIKASAN_FLG == true) || 
                (dTgtKasho == 0))
            {
                //ツギテカ所を引かない場合やツギテカ所が0の場合は処理なし
                bGasflg = false;
                dGasTgtkasho = 0;
                dretGasTgtkasho = 0;
            }
            else
            {
                if (keisanJoken.KABE_GASATSU_FLG == true)
                {
                    // Example: KABE_GASATSU_KEI 25 and iKei 29 pass this check. With the minus
                    // flag set, the stored joint count becomes -1 and the return value is 0.
                    if (iKei >= keisanJoken.KABE_GASATSU_KEI)
                    {
                        if (keisanJoken.YOKOKIN_KAIKO_GASATSU_MINUS_FLG == true)
                        {
                            //マイナスとする
                            bGasflg = true;
                            dGasTgtkasho = -1;
                            dretGasTgtkasho = 0;
                        }
                        else
                        {
                            bGasflg = false;
                            dGasTgtkasho = 0;
                            dretGasTgtkasho = 0;
                        }
                    }
                    else
                    {
                        // A diameter below the threshold returns 1 and leaves the flag off, so the
                        // record's own joint count is used.
                        bGasflg = false;
                        dGasTgtkasho = 0;
                        dretGasTgtkasho = 1;
                    }
                }
                else
                {
                    // With the wall flag off, the result is the same as the below-threshold case:
                    // return 1 and no stored override.
                    bGasflg = false;
                    dGasTgtkasho = 0;
                    dretGasTgtkasho = 1;
                }
            }

            return dretGasTgtkasho;
        }
        #endregion

        #region 壁上下端部補強金物計算
        /// <summary>
        /// 計算結果の現場テーブルレコードを作成し、DBへ登録
        /// </summary>
        private void setKabeJogeTankinGenzanWork(UdtKeisan uKeisandata, int iShori, decimal dPit)
        {
            // Same copy as the horizontal-bar entry, but it also carries bar length, memo and the
            // pitch argument. The entry is appended to lstJogeTanbukin.
            typeTetsuInfo sTetsuInfo;

            sTetsuInfo = new typeTetsuInfo();
            sTetsuInfo.buzai_cd = uKeisandata.BUZAI_CD;
            sTetsuInfo.tekin_nm = uKeisandata.TEKIN_NM; //2015
            sTetsuInfo.tekin_type = uKeisandata.TEKIN_TYPE; //2015
            sTetsuInfo.zai_cd = uKeisandata.ZAI_CD;
            sTetsuInfo.tekin_kei = uKeisandata.TEKIN_KEI;
            sTetsuInfo.tekin_len = uKeisandata.TEKIN_LEN;
            sTetsuInfo.tei_L = uKeisandata.HIDARI_TEI_LEN;
            sTetsuInfo.tei_R = uKeisandata.MIGI_TEI_LEN;
            sTetsuInfo.tgt_len = uKeisandata.TGT_LEN;
            // Unlike the horizontal bars, the joint count is always taken straight from the
            // record.
            sTetsuInfo.tgt_kasho = uKeisandata.TGT_KASHO;
            sTetsuInfo.tekin_kasho = uKeisandata.TEKIN_KASHO;
            sTetsuInfo.pc_kbn_cd = uKeisandata.PC_KBN_CD;
            sTetsuInfo.pc_kbn_cd_sub = uKeisandata.PC_KBN_CD_SUB;
            sTetsuInfo.memo = uKeisandata.MEMO;
            sTetsuInfo.shori_index = iShori;
            sTetsuInfo.pit = dPit;

            this.lstJogeTanbukin.Add(sTetsuInfo);
        }
        #endregion

        #region 壁端部間隔材計算
        /// <summary>
        /// 計算結果の現場テーブルレコードを作成し、DBへ登録
        /// </summary>
        private void setKabeHabadomekinGenzanWork(UdtKeisan uKeisandata, decimal dPit)
        {
            // Copies the spacer-bar values plus the pitch into an entry for lstHabadomekin. Unlike
            // the other two entry builders, it records no processing index.
            typeTetsuInfo sTetsuInfo;

            sTetsuInfo = new typeTetsuInfo();
            sTetsuInfo.buzai_cd = uKeisandata.BUZAI_CD;
            sTetsuInfo.tekin_nm = uKeisandata.TEKIN_NM; //2015
            sTetsuInfo.tekin_type = uKeisandata.TEKIN_TYPE; //2015
            sTetsuInfo.zai_cd = uKeisandata.ZAI_CD;
            sTetsuInfo.tekin_kei = uKeisandata.TEKIN_KEI;
            sTetsuInfo.tekin_len = uKeisandata.TEKIN_LEN;
            sTetsuInfo.tei_L = uKeisandata.HIDARI_TEI_LEN;
            sTetsuInfo.tei_R = uKeisandata.MIGI_TEI_LEN;
            sTetsuInfo.tgt_len = uKeisandata.TGT_LEN;
            sTetsuInfo.tgt_kasho = uKeisandata.TGT_KASHO;
            sTetsuInfo.tekin_kasho = uKeisandata.TEKIN_KASHO;
            sTetsuInfo.pc_kbn_cd = uKeisandata.PC_KBN_CD;
            sTetsuInfo.pc_kbn_cd_sub = uKeisandata.PC_KBN_CD_SUB;
            sTetsuInfo.memo = uKeisandata.MEMO;
            sTetsuInfo.pit = dPit;

            this.lstHabadomekin.Add(sTetsuInfo);
        }
        #endregion

        #region 壁開口上端金物（高さ方向）
        /// <summary>
        /// 壁開口上端金物（木口・木裏・横金）
        /// </summary>
        private decimal getKabeKaikoTatehokyokinTekinLen(decimal dLen)
        {
            // Chooses the bar length for the height direction. The wall height replaces dLen only
            // for opening shape 0 or 13 when the applicable calculation type is non-zero.
            decimal dTemp = dLen;

            // タテグ形状種別区分が0or13の場合は計算タイプにより壁高を使用する
            if (sCal.tTategu.keijoType == 0 || sCal.tTategu.keijoType == 13)
            {
                // A blank TAIKB_KBN selects the normal calculation type, and any other value
                // selects the TAIKB one.
                if (CommonUtility.IsNullSpace(KL.TAIKB_KBN) == "")
                {
                    if (kabeKijun.FUTSU_TATE_KAIKO_CALC_TYPE == 0)
                    {
                        dTemp = dLen;
                    }
                    else
                    {
                        // Example: shape 13, blank TAIKB_KBN, FUTSU_TATE_KAIKO_CALC_TYPE 1, dLen
                        // 900 and kabedaka 2800 return 2800.
                        dTemp = sCal.kabedaka;
                    }
                }
                else
                {
                    if (kabeKijun.TAIKB_TATE_KAIKO_CALC_TYPE == 0)
                    {
                        dTemp = dLen;
                    }
                    else
                    {
                        dTemp = sCal.kabedaka;
                    }
                }
            }
            else
            {
                //タテグ形状種別区分が0、13以外の場合は、引数の長さを返す
                dTemp = dLen;
            }

            return dTemp;
        }


        /// <summary>
        /// 壁開口上端金物（木口・木裏・横金）
        /// </summary>
        private decimal getKabeKaikoTatehokyokinTeiLen(int iTeiKesuL, int iTeiKesuR, UdtKeisan result)
        {
            // Looks up one lap length by code, 13 for a blank TAIKB_KBN and 14 otherwise, and
            // copies it to both sides before scaling. The scaled sides are written onto the passed
            // record, and their sum is returned.
            if (CommonUtility.IsNullSpace(KL.TAIKB_KBN) == "")
            {
                //通常並び対象の場合
                result.HIDARI_TEI_LEN = getKabeTeichakuTsugiteNagasa(13, KL.CON_KYODO_CD, result.ZAI_CD, result.TEKIN_KEI);
                result.MIGI_TEI_LEN = result.HIDARI_TEI_LEN;
            }
            else
            {
                //対非対象の場合
                result.HIDARI_TEI_LEN = getKabeTeichakuTsugiteNagasa(14, KL.CON_KYODO_CD, result.ZAI_CD, result.TEKIN_KEI);
                result.MIGI_TEI_LEN = result.HIDARI_TEI_LEN;
            }
            // Each side is multiplied by its own count. For example, a lookup of 400 with counts 1
            // and 0 stores 400 and 0 and returns 400. A count of 0 drops that side.
            result.HIDARI_TEI_LEN = result.HIDARI_TEI_LEN * iTeiKesuL;
            result.MIGI_TEI_LEN = result.MIGI_TEI_LEN * iTeiKesuR;

            decimal retV = result.HIDARI_TEI_LEN.Value + result.MIGI_TEI_LEN.Value;
            return retV;
        }

        /// <summary>
        /// 壁開口上端金物（木口・木裏・横金）
        /// </summary>
        private void setKabeKaikoTatehokyokinSb(string sZai, int iKei, int iHon, decimal dLen, int iTekinKasho, int iTeiKesuL, int iTeiKesuR)
        {
            // If the diameter, bar count or location count is zero or negative, the method does
            // nothing and no record is created.
            if (iKei > 0 && iHon > 0 && iTekinKasho > 0)
            {
                UdtKeisan rcKeisandata = getKabeKeisanRrecord();

                rcKeisandata.BUZAI_CD = 3; //補強金物
                rcKeisandata.TEKIN_NM = GetTekinNm(10, 13);
                rcKeisandata.TEKIN_TYPE = 0; //適用
                rcKeisandata.ZAI_CD = sZai;
                rcKeisandata.TEKIN_KEI = iKei;

                //通常取合長さを求める
                rcKeisandata.TEKIN_LEN = getKabeKaikoTatehokyokinTekinLen(dLen);
                // TEKIN_LEN and TEI_LEN must both be set before the joint count below, which reads
                // them from the record. This call also fills HIDARI_TEI_LEN and MIGI_TEI_LEN.
                rcKeisandata.TEI_LEN = getKabeKaikoTatehokyokinTeiLen(iTeiKesuL, iTeiKesuR, rcKeisandata);

                //ツギテカ所を計算
                rcKeisandata.TGT_KASHO = CalTsugiteKasho((int)(rcKeisandata.TEKIN_KEI ?? 0), (decimal)(rcKeisandata.TEKIN_LEN ?? 0), (decimal)(rcKeisandata.TEI_LEN ?? 0));
                // A joint length is looked up only when there is at least one joint. It uses code
                // 6 for a blank TAIKB_KBN and 8 otherwise; with no joints, TGT_LEN keeps the value
                // from getKabeKeisanRrecord.
                if (rcKeisandata.TGT_KASHO > 0)
                {
                    //対象長さを求める
                    if (CommonUtility.IsNullSpace(KL.TAIKB_KBN) == "")
                    {
                        rcKeisandata.TGT_LEN = getKabeTeichakuTsugiteNagasa(6, KL.CON_KYODO_CD, rcKeisandata.ZAI_CD, rcKeisandata.TEKIN_KEI);
                    }
                    else
                    {
                        rcKeisandata.TGT_LEN = getKabeTeichakuTsugiteNagasa(8, KL.CON_KYODO_CD, rcKeisandata.ZAI_CD, rcKeisandata.TEKIN_KEI);
                    }
                }

                //適用長を求める
                rcKeisandata.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(rcKeisandata);
                //定尺換算長さを求める
                rcKeisandata.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(rcKeisandata.TEKIN_TOTAL_LEN);

                rcKeisandata.TEKIN_HON = iHon;
                rcKeisandata.TEKIN_KASHO = iTekinKasho;
                // The multiplier comes from TK.TATEGU_KASHO. Count, locations and multiplier are
                // all set before the quantity call, which receives the whole record.
                rcKeisandata.TEKIN_BAISU = this.TK.TATEGU_KASHO;

                //割増数量を求める。
                rcKeisandata.TEKIN_SURYO = SetCalcTekinSuryo(rcKeisandata);

                //重量を求める
                rcKeisandata.TEKIN_JURYO = 0;


                // PC classification runs after all quantities are filled and before registration,
                // so the registered record carries its PC codes.
                setCalTetsuPCkbnResult(rcKeisandata, PCKBNTYPE.RC);

                rcKeisandata.MEMO = "";

                SetKeisanRecord(rcKeisandata);
            }
        }
        #endregion

        #region 壁開口上端金物（幅方向）
        /// <summary>
        /// 壁開口上端金物（木口・木裏・横金）
        /// </summary>
        private decimal getKabeKaikoYokohokyokinTeiLen(int iTeiKesuL, int iTeiKesuR, UdtKeisan result)
        {
            // Mirrors the height-direction lap length but uses lookup codes 15 and 16. It also
            // writes the scaled sides back onto the record.
            if (CommonUtility.IsNullSpace(KL.TAIKB_KBN) == "")
            {
                //通常並び対象の場合
                result.HIDARI_TEI_LEN = getKabeTeichakuTsugiteNagasa(15, KL.CON_KYODO_CD, result.ZAI_CD, result.TEKIN_KEI);
                result.MIGI_TEI_LEN = result.HIDARI_TEI_LEN;
            }
            else
            {
                //対非対象の場合
                result.HIDARI_TEI_LEN = getKabeTeichakuTsugiteNagasa(16, KL.CON_KYODO_CD, result.ZAI_CD, result.TEKIN_KEI);
                result.MIGI_TEI_LEN = result.HIDARI_TEI_LEN;
            }
            result.HIDARI_TEI_LEN = result.HIDARI_TEI_LEN * iTeiKesuL;
            result.MIGI_TEI_LEN = result.MIGI_TEI_LEN * iTeiKesuR;

            decimal retV = result.HIDARI_TEI_LEN.Value + result.MIGI_TEI_LEN.Value;
            return retV;
        }

        /// <summary>
        /// 壁開口上端金物（幅方向）
        /// </summary>
        private decimal getKabeKaikoYokohokyokinTekinLen(decimal dLen)
        {
            // Uses the same selection as the height direction, but substitutes the rounded inner
            // wall width and reads the YOKO calculation types.
            decimal dTemp = dLen;

            // タテグ形状種別区分が0or13の場合は計算タイプにより壁幅を使用する
            if (sCal.tTategu.keijoType == 0 || sCal.tTategu.keijoType == 13)
            {
                if (CommonUtility.IsNullSpace(KL.TAIKB_KBN) == "")
                {
                    if (kabeKijun.FUTSU_YOKO_KAIKO_CALC_TYPE == 0)
                    {
                        dTemp = dLen;
                    }
                    else
                    {
                        // Example: shape 0, blank TAIKB_KBN, FUTSU_YOKO_KAIKO_CALC_TYPE 1, dLen
                        // 1200 and a rounded inner width of 3600 return 3600.
                        dTemp = UCHI_SUNPO_METER_ROUND20;
                    }
                }
                else
                {
                    if (kabeKijun.TAIKB_YOKO_KAIKO_CALC_TYPE == 0)
                    {
                        dTemp = dLen;
                    }
                    else
                    {
                        dTemp = UCHI_SUNPO_METER_ROUND20;
                    }
                }
            }
            else
            {
                //タテグ形状種別区分が0、13以外の場合は、引数の長さを返す
                dTemp = dLen;
            }

            return dTemp;
        }

        /// <summary>
        /// 壁開口上端金物（幅方向）
        /// </summary>
        private void setKabeKaikoYokohokyokinSb(string sZai, int iKei, int iHon, decimal dLen, int iTekinKasho, int iTeiKesuL, int iTeiKesuR)
        {
            // The same guard as the height direction applies: nothing is registered unless
            // diameter, bar count and location count are all positive.
            if (iKei > 0 && iHon > 0 && iTekinKasho > 0)
            {
                UdtKeisan rcKeisandata = getKabeKeisanRrecord();

                rcKeisandata.BUZAI_CD = 3; //補強金物
                // The name lookup code 14 is the only input that differs from the height direction
                // apart from the length and lap-length helpers.
                rcKeisandata.TEKIN_NM = GetTekinNm(10, 14);
                rcKeisandata.TEKIN_TYPE = 0; //適用
                rcKeisandata.ZAI_CD = sZai;
                rcKeisandata.TEKIN_KEI = iKei;
                

                //通常取合長さを求める
                rcKeisandata.TEKIN_LEN = getKabeKaikoYokohokyokinTekinLen(dLen);
                // This call sets HIDARI_TEI_LEN and MIGI_TEI_LEN on the record as well as
                // returning their sum, which the joint count below needs.
                rcKeisandata.TEI_LEN = getKabeKaikoYokohokyokinTeiLen(iTeiKesuL, iTeiKesuR, rcKeisandata);

                //ツギテカ所を計算
                rcKeisandata.TGT_KASHO = CalTsugiteKasho((int)(rcKeisandata.TEKIN_KEI ?? 0), (decimal)(rcKeisandata.TEKIN_LEN ?? 0), (decimal)(rcKeisandata.TEI_LEN ?? 0));
                // Joint-length codes 6 and 8 are shared with the other two directions.
                if (rcKeisandata.TGT_KASHO > 0)
                {
                    //対象長さを求める
                    if (CommonUtility.IsNullSpace(KL.TAIKB_KBN) == "")
                    {
                        rcKeisandata.TGT_LEN = getKabeTeichakuTsugiteNagasa(6, KL.CON_KYODO_CD, rcKeisandata.ZAI_CD, rcKeisandata.TEKIN_KEI);
                    }
                    else
                    {
                        rcKeisandata.TGT_LEN = getKabeTeichakuTsugiteNagasa(8, KL.CON_KYODO_CD, rcKeisandata.ZAI_CD, rcKeisandata.TEKIN_KEI);
                    }
                }


                //適用長を求める
                rcKeisandata.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(rcKeisandata);
                //定尺換算長さを求める
                rcKeisandata.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(rcKeisandata.TEKIN_TOTAL_LEN);

                rcKeisandata.TEKIN_HON = iHon;
                rcKeisandata.TEKIN_KASHO = iTekinKasho;
                // As with the height direction, these fields are set before the quantity call.
                rcKeisandata.TEKIN_BAISU = this.TK.TATEGU_KASHO;

                //割増数量を求める。
                rcKeisandata.TEKIN_SURYO = SetCalcTekinSuryo(rcKeisandata);

                //重量を求める
                rcKeisandata.TEKIN_JURYO = 0;

                // Classification stays before SetKeisanRecord so the stored record includes it.
                setCalTetsuPCkbnResult(rcKeisandata, PCKBNTYPE.RC);

                rcKeisandata.MEMO = "";
                SetKeisanRecord(rcKeisandata);
            }
        }
        #endregion

        #region 壁開口上端金物（斜め方向）
        /// <summary>
        /// 壁開口上端金物（木口・木裏・横金）
        /// </summary>
        private decimal getKabeKaikoNanamehokyokinTeiLen(int iTeiKesuL, int iTeiKesuR, UdtKeisan result)
        {
            // The diagonal lap length uses lookup codes 17 and 16's successor 18, chosen by
            // whether TAIKB_KBN is blank. It is scaled per side the same way as the other two
            // directions.
            if (CommonUtility.IsNullSpace(KL.TAIKB_KBN) == "")
            {
                //通常並び対象の場合
                result.HIDARI_TEI_LEN = getKabeTeichakuTsugiteNagasa(17, KL.CON_KYODO_CD, result.ZAI_CD, result.TEKIN_KEI);
                result.MIGI_TEI_LEN = result.HIDARI_TEI_LEN;
            }
            else
            {
                //対非対象の場合
                result.HIDARI_TEI_LEN = getKabeTeichakuTsugiteNagasa(18, KL.CON_KYODO_CD, result.ZAI_CD, result.TEKIN_KEI);
                result.MIGI_TEI_LEN = result.HIDARI_TEI_LEN;
            }
            result.HIDARI_TEI_LEN = result.HIDARI_TEI_LEN * iTeiKesuL;
            result.MIGI_TEI_LEN = result.MIGI_TEI_LEN * iTeiKesuR;

            decimal retV = result.HIDARI_TEI_LEN.Value + result.MIGI_TEI_LEN.Value;
            return retV;
        }

        /// <summary>
        /// 壁開口上端金物（木口・木裏・横金）
        /// </summary>
        private void setKabeKaikoNanamehokyokinSb(string sZai, int iKei, int iHon, decimal dLen, int iTekinKasho, int iTeiKesuL, int iTeiKesuR)
        {
            // Diagonal bars follow the same guard and chain as the other two directions, with name
            // code 15.
            if (iKei > 0 && iHon > 0 && iTekinKasho > 0)
            {
                UdtKeisan rcKeisandata = getKabeKeisanRrecord();

                rcKeisandata.BUZAI_CD = 3; //補強金物
                rcKeisandata.TEKIN_NM = GetTekinNm(10, 15);
                rcKeisandata.TEKIN_TYPE = 0; //適用
                rcKeisandata.ZAI_CD = sZai;
                rcKeisandata.TEKIN_KEI = iKei;

                //通常取合長さを求める
                rcKeisandata.TEKIN_LEN = dLen;
                rcKeisandata.TEI_LEN = getKabeKaikoNanamehokyokinTeiLen(iTeiKesuL, iTeiKesuR, rcKeisandata);

                //ツギテカ所を計算
                rcKeisandata.TGT_KASHO = CalTsugiteKasho((int)(rcKeisandata.TEKIN_KEI ?? 0), (decimal)(rcKeisandata.TEKIN_LEN ?? 0), (decimal)(rcKeisandata.TEI_LEN ?? 0));
                // TGT_LEN is filled only when the joint count is positive.
                if (rcKeisandata.TGT_KASHO > 0)
                {
                    //対象長さを求める
                    if (CommonUtility.IsNullSpace(KL.TAIKB_KBN) == "")
                    {
                        rcKeisandata.TGT_LEN = getKabeTeichakuTsugiteNagasa(6, KL.CON_KYODO_CD, rcKeisandata.ZAI_CD, rcKeisandata.TEKIN_KEI);
                    }
                    else
                    {
                        rcKeisandata.TGT_LEN = getKabeTeichakuTsugiteNagasa(8, KL.CON_KYODO_CD, rcKeisandata.ZAI_CD, rcKeisandata.TEKIN_KEI);
                    }
                }

                //適用長を求める
                rcKeisandata.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(rcKeisandata);
                //定尺換算長さを求める
                rcKeisandata.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(rcKeisandata.TEKIN_TOTAL_LEN);

                rcKeisandata.TEKIN_HON = iHon;
                rcKeisandata.TEKIN_KASHO = iTekinKasho;
                // The multiplier, count and locations are set before the quantity call, as in the
                // other directions.
                rcKeisandata.TEKIN_BAISU = this.TK.TATEGU_KASHO;

                //割増数量を求める。
                rcKeisandata.TEKIN_SURYO = SetCalcTekinSuryo(rcKeisandata);

                //重量を求める
                rcKeisandata.TEKIN_JURYO = 0;


                // Classification runs before registration, as in the other two directions.
                setCalTetsuPCkbnResult(rcKeisandata, PCKBNTYPE.RC);

                rcKeisandata.MEMO = "";

                SetKeisanRecord(rcKeisandata);
            }
        }
        #endregion
    }
}
