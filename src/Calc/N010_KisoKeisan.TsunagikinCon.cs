/*
 * Builds the bar and concrete figures for foundation calculations, all read from the shared
 * calculation state sCal and the records D, K and R. The two bar methods each return early unless
 * the independent-footing flag is set. They then derive a bar length from the shape type KEIJO_KBN
 * and round it with MRnd20. From that length they count joints, look up the joint length, and hand
 * the filled record (uTNg or uTCn) to setCalTekinInfo as the last step. The remaining helpers
 * return anchorage lengths, a slope check, and concrete height, width, length and piece counts,
 * each switched on KEIJO_KBN. setKisoKeisanKyotsu fills the common header of a UdtKeisan result.
 */
using System;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER_LIB;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    public partial class N010_KisoKeisan : N000_KeisanKyotsu
    {
        //独立基礎鉄筋算出に使用する各項目の設定
        private void setCalTetsuTsunagikinData()
        {
            // When the independent-footing flag is false, nothing is computed and no bar record is
            // registered.
            if (sCal.bDokuritsufg == false)
            {
                return;
            }
            decimal dD1;
            decimal dD2;
            decimal dT1;
            decimal dT2;
            int iShori;
            decimal dLen;
            decimal dOverlap;

            // Only the first long side comes from D, with null treated as 0; the other three
            // dimensions are already resolved in sCal.
            dD1 = D.DANMEN_CHOHEN_1_METER ?? 0;
            dD2 = sCal.DANMEN_CHOHEN_2_METER;
            dT1 = sCal.DANMEN_TANPEN_1_METER;
            dT2 = sCal.DANMEN_TANPEN_2_METER;

            // Each shape type has its own perimeter formula, and any unlisted type returns without
            // registering a bar. For example, type "" with dT1 = 0.6 and dD1 = 0.8 gives (0.6 +
            // 0.8) * 2 = 2.8 before rounding.
            switch (sCal.KEIJO_KBN)
            {
                case ""://Ａ型
                    //[2016/11/15] ⑦複数敷地接面一面張～対向両面敷地の場合の帳、短の指定の仕方
                    //長辺合計算出の式は２辺に同じ。
                    uTNg.tekin_len = (dT1 + dD1) * 2;
                    break;
                case "A"://Ｂ１型
                    uTNg.tekin_len = dT1 + dD1 + getCala2b2(dT1, dD1);
                    break;
                case "B"://Ｂ２型
                    uTNg.tekin_len = getCala2b2(dT2, dD2) + (dT1 + dD1) * 2 - (dT2 + dD2);
                    break;
                case "C"://Ｂ３型
                    uTNg.tekin_len = (getCala2b2(dT2, (dD1 - dD2) / 2) + (dT1 - dT2)) * 2 + dD1 + dD2;
                    break;
                case "D"://Ｃ１型
                    uTNg.tekin_len = dD1 * 3;
                    break;
                case "E"://Ｃ２型
                    uTNg.tekin_len = (2 * getCala2b2((dD1 - dD2) / 2, dT1 / 2) + dD2) * 2;
                    break;
                case "F"://Ｃ３型
                    uTNg.tekin_len = (2 * getCala2b2((dT1 - dT2) / 2, (dD1 - dD2) / 2) + dT2 + dD2) * 2;
                    break;
                default: return;
            }
            // The length is rounded here, before the joint count below, so the joint count uses
            // the rounded value.
            uTNg.tekin_len = CommonUtility.MRnd20(uTNg.tekin_len);
            uTNg.tekin_nm = getTekinName(14);//マジックナンバー
            uTNg.zai_cd = D.TSUNAGI_ZAI_CD;
            uTNg.tekin_kei = D.TSUNAGI_KEI;
            // This bar carries no anchorage, so tei_len is 0 and adds nothing to the length passed
            // to CalTsugiteKasho.
            uTNg.tei_L = 0;
            uTNg.tei_R = 0;
            uTNg.tei_len = 0;
            uTNg.tgt_kasho = CalTsugiteKasho(uTNg.tekin_kei ?? 0, uTNg.tekin_len ?? 0, uTNg.tei_len ?? 0);
            // A joint length is looked up with the HABADOME_TGT kind only when at least one joint
            // is needed; otherwise it stays 0.
            if ((uTNg.tgt_kasho ?? 0) > 0)
            {
                uTNg.tgt_len = getKisoTeichakuTsugiteNagasa(eTEI_TGT.HABADOME_TGT, uTNg.zai_cd, uTNg.tekin_kei);
            }
            else
            {
                uTNg.tgt_len = 0;
            }
            //=====以下、鉄筋の玉数算出=====
            dLen = D.TSUNAGI_PITCH_METER ?? 0;
            // A positive pitch takes precedence over the explicit count TSUNAGI_HON. The count is
            // the height divided by the pitch, rounded with M_Round(…, 0, 1), minus 1. For
            // example, if that rounding yields 5, the bar count is 4.
            if (dLen > 0)
            {
                dOverlap = (D.DANMEN_TAKASA_1_METER ?? 0) / dLen;
                //GUIの指示に合わせたため、-1してある。
                uTNg.tekin_hon = (int)(CommonUtility.M_Round(dOverlap, 0, 1) - 1);
            }
            else
            {
                // With no pitch, the entered count is used, and a null or zero entry gives 0 bars.
                iShori = D.TSUNAGI_HON ?? 0;
                if (iShori != 0)
                {
                    uTNg.tekin_hon = iShori;
                }
                else
                {
                    //[2016/09/20]原寸出力連絡『Ｃ型複数敷地接面一方の場合、予期せぬ０本出力とならないか』
                    uTNg.tekin_hon = 0;
                }
            }
            // All fields of uTNg must be set before setCalTekinInfo, which records the bar as it
            // stands.
            uTNg.tekin_kasho = 1;
            setCalTekinInfo(uTNg);//データ確定
        }


        private void setCalTetsuConerHkkinData()
        {
            if (sCal.bDokuritsufg == false)
            {
                return;
            }
            decimal dD1;
            decimal dD2;
            decimal dT1;
            decimal dT2;
            int iCnt;
            // A null corner diameter means no corner bar, so the method returns before anything is
            // computed.
            if (D.CORNER_KEI == null)
            {
                return;
            }
            iCnt = 0;
            dD1 = D.DANMEN_CHOHEN_1_METER ?? 0;
            dD2 = sCal.DANMEN_CHOHEN_2_METER;
            dT1 = sCal.DANMEN_TANPEN_1_METER;
            dT2 = sCal.DANMEN_TANPEN_2_METER;
            //「複数敷地に跨る建物」
            iCnt = (D.TANPEN_BASE_1_KEI_1 ?? 0) + (D.TANPEN_BASE_1_KEI_2 ?? 0) + (D.TANPEN_BASE_2_KEI_1 ?? 0) +
                   (D.TANPEN_BASE_2_KEI_2 ?? 0) + (D.CHOHEN_BASE_1_KEI_1 ?? 0) + (D.CHOHEN_BASE_1_KEI_2 ?? 0) +
                   (D.CHOHEN_BASE_2_KEI_1 ?? 0) + (D.CHOHEN_BASE_2_KEI_2 ?? 0) + (D.NANA_BASE_1_KEI ?? 0) +
                   (D.NANA_BASE_2_KEI ?? 0);
            if (iCnt != 0)
            {
                // A corner diameter of 0 also skips the corner bar, because the null case was
                // already handled above.
                if ((D.CORNER_KEI ?? 0) != 0)
                {
                    //[2016/09/20]原寸出力連絡『Ｃ型複数敷地接面一方の場合、予期せぬ０本出力とならないか』
                    switch (sCal.KEIJO_KBN)
                    {
                        case "B":
                            uTCn.tekin_len = CommonUtility.MRnd20(getCala2b2(dD2, dT2));
                            uTCn.tekin_hon = 1;
                            break;
                        case "C":
                            uTCn.tekin_len = CommonUtility.MRnd20(getCala2b2((dD1 - dD2) / 2, dT2));
                            uTCn.tekin_hon = 2;
                            break;
                        case "D":
                            uTCn.tekin_len = CommonUtility.MRnd20(dD1);
                            uTCn.tekin_hon = 2;
                            break;
                        case "E":
                            uTCn.tekin_len = CommonUtility.MRnd20(getCala2b2(dT1, dD1 - dD2));
                            uTCn.tekin_hon = 2;
                            break;
                        case "F":
                            uTCn.tekin_len = CommonUtility.MRnd20(getCala2b2(dT1 - dT2, dD1 - dD2) / 2);
                            uTCn.tekin_hon = 4;
                            break;
                        default: return;
                    }
                    uTCn.tekin_nm = getTekinName(16);//マジックナンバー
                    uTCn.zai_cd = D.CORNER_ZAI_CD;
                    uTCn.tekin_kei = D.CORNER_KEI ?? 0;

                    //定着・接手の算定
                    decimal dWk;

                    // The anchorage rule is a text field. When it parses as a number, that number
                    // plus CORNER_TEI_LEN/1000 is rounded as one sum; for example, "0.4" with 50
                    // gives 0.45 before MRnd20. Otherwise the text is evaluated as a formula from
                    // the concrete strength, material and diameter, and only the
                    // CORNER_TEI_LEN/1000 addend is rounded before being added.
                    string KijunStr = uKisokijun.CORNER_TEI_LEN_SHIKI.Trim();
                    if (KijunStr != "")
                    {
                        if (decimal.TryParse(KijunStr, out dWk))
                        {
                            dWk = dWk + (decimal)(uKisokijun.CORNER_TEI_LEN ?? 0) / 1000;
                            uTCn.tei_L = CommonUtility.MRnd20(dWk);
                        }
                        else
                        {
                            uTCn.tei_L = CalTeichakuTsugiteNagasaShiki(KijunStr, sCal.CON_KYODO_CD, D.CORNER_ZAI_CD, D.CORNER_KEI);
                            dWk = (decimal)(uKisokijun.CORNER_TEI_LEN ?? 0) / 1000;
                            uTCn.tei_L += CommonUtility.MRnd20(dWk);
                        }
                        // The right anchorage mirrors the left. Their sum is the tei_len that
                        // CalTsugiteKasho includes in the joint count.
                        uTCn.tei_R = uTCn.tei_L;
                        uTCn.tei_len = uTCn.tei_L + uTCn.tei_R;
                    }
                    else
                    {
                        // An empty rule means no anchorage at either end, so the joint count
                        // depends on the bar length alone.
                        uTCn.tei_L = 0;
                        uTCn.tei_R = 0;
                        uTCn.tei_len = 0;
                    }

                    uTCn.tgt_kasho = CalTsugiteKasho(D.CORNER_KEI ?? 0, uTCn.tekin_len ?? 0, uTCn.tei_len ?? 0);
                    if ((uTCn.tgt_kasho ?? 0) > 0)
                    {
                        // The joint length for corner bars uses the BASE_TGT kind, taken from the
                        // corner material and diameter in D.
                        uTCn.tgt_len = getKisoTeichakuTsugiteNagasa(eTEI_TGT.BASE_TGT, D.CORNER_ZAI_CD, D.CORNER_KEI);
                    }
                    else
                    {
                        uTCn.tgt_len = 0;
                    }

                    uTCn.tekin_kasho = 1;
                    setCalTekinInfo(uTCn);//データ確定
                }
            }
        }

        /// <summary>
        /// 部位CD取得
        /// </summary>
        /// <returns></returns>
        private int getHiroiBuiCd()
        {
            //[2016/03/03] 『配置図の部位ＣＤ連絡』
            int? iBuiCd;
            // The aggregation part code is preferred, falling back to the plain part code, and 0
            // when both are null.
            iBuiCd = sCal.SHUKEI_BUI_CD != null ? sCal.SHUKEI_BUI_CD : sCal.BUI_CD;
            iBuiCd = iBuiCd ?? 0;

            return iBuiCd ?? 0;
        }

        /// <summary>
        /// 階Seq取得
        /// </summary>
        /// <returns></returns>
        private int getHiroiKaiSeq()
        {
            int? iKaiSeqId;
            // A null floor sequence becomes 0.
            iKaiSeqId = sCal.KAI_SEQ!=null ? sCal.KAI_SEQ : 0;

            return iKaiSeqId ?? 0;
        }

        /// <summary>
        /// 配根伏図設定
        /// </summary>
        /// <param name="result"></param>
        private void setKisoKeisanKyotsu(UdtKeisan result)
        {
            // BUI_CD must be assigned first, because hanteiSuichokuSuihei reads result.BUI_CD on
            // the next step.
            result.BUI_CD = getHiroiBuiCd();
            result.KAI_SEQ = getHiroiKaiSeq();
            result.SUICHOKU_SUIHEI_KBN = hanteiSuichokuSuihei(result.BUI_CD);
            result.KIGO = sCal.KIGO;

            // The proof sequence, name and ID are copied from K, while the part code, floor and
            // symbol come from sCal.
            result.PROOF_SEQ = K.SEQ;
            result.TORI_NM = K.TORI_NM;
            result.TORI_RENSU = 1;
            result.TORI_BAISU = sCal.iDaisu1;
            //資料部位略称
            switch (result.BUI_CD)
            {
                // Only parts W and Z get a nonzero material code (30 and 32); every other part
                // gets 0.
                case (int)BUI_CD.W:
                    result.SHIRYO_HIROI = 30;//マスタからかな・・・
                    break;
                case (int)BUI_CD.Z:
                    result.SHIRYO_HIROI = 32;//マスタからかな・・・
                    break;
                default:
                    result.SHIRYO_HIROI = 0;
                    break;
            }
            result.HIROI_YOSHI_NO = 1;
            result.KIGO_PRINT_FLG = sCal.KIGO_PRINT_FLG;

            //集計用の部位をセット
            result.SHUKEI_MOTO_BUI_CD = sCal.BUI_CD;

            result.ID = K.ID;
            result.KUTAI_KBN_CD = K.KUTAI_KBN_CD;
            result.KOZO_DOMA_FLG = false;

            // KAI_SEQ_MOTO comes from K, while KAI_SEQ above came from sCal, so the two can
            // differ.
            result.KAI_SEQ_MOTO = K.KAI_SEQ;
            result.PC_KBN_CD = "0";
            result.PC_KBN_CD_SUB = "0";
        }


        //基礎配根図[鉄筋B]基礎長さ計算
        private decimal getCalTetsuBkinTeiHookLen(decimal? dTeilen, string sZai, int? iKei)
        {
            decimal dTei;

            // A null anchorage is treated as 0. A null diameter makes every "iKei > 13" comparison
            // false, so the input is returned unchanged.
            dTeilen = dTeilen ?? 0;
            dTei = (decimal)dTeilen;
            // For diameters above 13, a zero anchorage is replaced by the hook length when
            // BASE_FOOK_CONF_TYPE_1 is 1. A nonzero anchorage has the hook length added when
            // BASE_FOOK_CONF_TYPE_2 is 1. For example, 0.3 with TYPE_2 = 1 gives GetFookLen + 0.3;
            // every other combination returns the input as is.
            if (dTeilen == 0 && iKei > 13)
            {
                if (uKisokijun.BASE_FOOK_CONF_TYPE_1 == 1)
                {
                    dTei = (decimal)GetFookLen(sZai, iKei);
                }
            }
            else
            {
                if (iKei > 13)
                {
                    if (uKisokijun.BASE_FOOK_CONF_TYPE_2 == 1)
                    {
                        dTei = (decimal)GetFookLen(sZai, iKei) + (decimal)dTeilen;
                    }
                }
            }
            return dTei;
        }

        //基礎配根図[鉄筋B]連続（ベースフーチングを含む）定着計算(左上)
        private decimal getCalTetsuBkinRenzokuTeilenLB1(string sTnbType, string sZai, int? iKei)
        {
            decimal dResult = 0;
            // Only types D, E and F can return a hook length, and only for diameters above 13 with
            // BASE_FOOK_CONF_TYPE_1 = 1; all other cases return 0.
            switch (sTnbType)
            {
                case "D":
                case "E":
                case "F":
                    if (iKei > 13)
                    {
                        if (uKisokijun.BASE_FOOK_CONF_TYPE_1 == 1)
                        {
                            dResult = (decimal)GetFookLen(sZai, iKei);
                        }
                    }
                    break;
            }
            return dResult;
        }

        //基礎配根図[鉄筋B]連続（ベースフーチングを含む）定着計算(左下)
        private decimal getCalTetsuBkinRenzokuTeilenLB2(eLR eLRKbn, string sTnbType, string sZai, int? iKei)
        {
            decimal dResult = 0;
            decimal dB;
            decimal dA;
            // The side selects which pair of sCal values to use. Any value other than the left
            // enum member falls to the right-side pair.
            if (eLRKbn == eLR.左)
            {
                dB = sCal.dT_L_TnbB;
                dA = sCal.dT_L_TnbA;
            }
            else
            {
                dB = sCal.dT_R_TnbB;
                dA = sCal.dT_R_TnbA;
            }
            // Type C returns the B value and F returns the A value. D and E return the under-beam
            // base anchorage looked up for the material and diameter, and any other type returns
            // 0.
            switch (sTnbType)
            {
                case "C":
                    dResult = dB;
                    break;
                case "D":
                case "E":
                    dResult = getKisoTeichakuTsugiteNagasa(eTEI_TGT.BASE_HARISHITA_TEI, sZai, iKei);
                    break;
                case "F":
                    dResult = dA;
                    break;
                default:
                    dResult = 0;
                    break;
            }

            return dResult;
        }

        /// <summary>
        /// 勾配のチェック処理
        /// </summary>
        /// <param name="ichkType">チェックタイプ</param>
        /// <returns></returns>
        private bool chkKobai(int ichkType)
        {
            decimal dKobai;
            bool bRetVal = false;

            // Each check divides a height (or, for type 3, the first long side) by half the
            // difference of two widths. For example, a height of 0.3 with long sides 1.2 and 0.6
            // gives 0.3 / 0.3 = 1. An unknown check type returns false.
            switch (ichkType)
            {
                case 1:
                    dKobai = sCal.DANMEN_TAKASA_2_METER / ((sCal.DANMEN_CHOHEN_1_METER - sCal.DANMEN_CHOHEN_2_METER) / 2);
                    break;
                case 2:
                    dKobai = sCal.DANMEN_TAKASA_2_METER / ((sCal.DANMEN_TANPEN_1_METER - sCal.DANMEN_TANPEN_2_METER) / 2);
                    break;
                case 3:
                    dKobai = sCal.DANMEN_CHOHEN_1_METER / ((sCal.DANMEN_TANPEN_1_METER - sCal.DANMEN_TANPEN_2_METER) / 2);
                    break;
                default:
                    return false;
            }

            // The result is true only when the ratio is strictly greater than dKj_Kobai1d2; an
            // equal value returns false.
            if (dKobai > sCal.dKj_Kobai1d2)
            {
                bRetVal = true;
            }
            return bRetVal;
        }
        #region 020_基礎立ち上がり計算
        /// <summary>
        /// コン高さ計算
        /// </summary>
        /// <param name="iShori">処理番号</param>
        private decimal getCalConHeight(int iShori)
        {
            decimal dResult = 0;

            // The process number selects the concrete piece: 1, 2 or 3. Piece 3 exists only for
            // type H, which matches the three pieces getCalConRegCount gives H. Any unlisted
            // combination returns 0.
            switch (iShori)
            {
                case 1:
                    switch (sCal.KEIJO_KBN)
                    {
                        case "":
                        case "B":
                        case "C":
                            dResult = sCal.DANMEN_TANPEN_1_METER;
                            break;
                        case "A":
                        case "E":
                            dResult = sCal.DANMEN_TANPEN_1_METER / 2;
                            dResult = CommonUtility.MRnd20(dResult);
                            break;
                        case "D":
                        case "F":
                            dResult = sCal.DANMEN_TAKASA_1_METER;
                            break;
                        case "G":
                            dResult = sCal.DANMEN_TAKASA_1_METER - sCal.DANMEN_TAKASA_2_METER;
                            break;
                        case "H":
                            // For type H, for example, heights 1.0, 0.2 and 0.1 give 1.0 − 0.2 −
                            // 0.1 = 0.7 before rounding.
                            dResult = sCal.DANMEN_TAKASA_1_METER - sCal.DANMEN_TAKASA_2_METER - sCal.DANMEN_TAKASA_4_METER;
                            dResult = CommonUtility.MRnd20(dResult);
                            break;
                        case "I":
                            // When both the first and second heights are 0, the third height is
                            // used instead of their difference; type J below does the same.
                            if (sCal.DANMEN_TAKASA_1_METER == 0 && sCal.DANMEN_TAKASA_2_METER == 0)
                            {
                                dResult = sCal.DANMEN_TAKASA_3_METER;
                            }
                            else
                            {
                                dResult = sCal.DANMEN_TAKASA_1_METER - sCal.DANMEN_TAKASA_2_METER;
                            }
                            break;
                        case "J":
                            if (sCal.DANMEN_TAKASA_1_METER == 0 && sCal.DANMEN_TAKASA_2_METER == 0)
                            {
                                dResult = sCal.DANMEN_TAKASA_3_METER;
                                dResult = CommonUtility.MRnd20(dResult);
                            }
                            else
                            {
                                //        コン高さ　＝　無筋高さ１　ー　スラブ天端よりの立上り部高さ
                                dResult = sCal.DANMEN_TAKASA_1_METER - sCal.DANMEN_TAKASA_2_METER - sCal.DANMEN_TAKASA_4_METER;
                                dResult = CommonUtility.MRnd20(dResult);
                            }

                            break;
                    }
                    break;
                // The second-piece height can be negative: types B and C negate the second short
                // side, so 0.4 gives −0.2 for B and −0.4 for C.
                case 2:
                    //[2016/6] ヘルプ鉄筋２改訂対応
                    //高さはマイナスで入る。
                    switch (sCal.KEIJO_KBN)
                    {
                        case "":
                            dResult = sCal.DANMEN_TAKASA_2_METER / 6;
                            dResult = CommonUtility.MRnd20(dResult);
                            break;
                        case "B":
                            dResult = sCal.DANMEN_TANPEN_2_METER / 2 * -1;
                            dResult = CommonUtility.MRnd20(dResult);
                            break;
                        case "C":
                            dResult = sCal.DANMEN_TANPEN_2_METER * -1;
                            break;
                        //2016.7対応
                        case "G":
                            dResult = sCal.DANMEN_TAKASA_2_METER;
                            break;
                        case "H":
                            // Unlike the other cases, H reads the fourth height from R rather than
                            // sCal, with null treated as 0.
                            dResult = R.DANMEN_TAKASA_4_METER ?? 0;
                            break;
                        case "J":
                            dResult = sCal.DANMEN_TAKASA_4_METER;
                            break;
                    }
                    break;
                case 3:
                    switch (sCal.KEIJO_KBN)
                    {
                        //2016.7対応
                        case "H":
                            dResult = sCal.DANMEN_TAKASA_2_METER;
                            break;
                    }
                    break;
            }
            return dResult;
        }

        /// <summary>
        /// コン幅計算
        /// </summary>
        /// <param name="iShori">処理番号</param>
        private decimal getCalConWidth(int iShori)
        {
            decimal dResult = 0;

            switch (iShori)
            {
                case 1:
                    switch (sCal.KEIJO_KBN)
                    {
                        case "":
                        case "A":
                        case "B":
                        case "C":
                            dResult = sCal.DANMEN_CHOHEN_1_METER;
                            break;
                        case "D":
                        case "F":
                            // Types D and F use a fixed width of 1 instead of a section dimension.
                            dResult = 1;
                            break;
                        case "E":
                            dResult = sCal.DANMEN_CHOHEN_1_METER + sCal.DANMEN_CHOHEN_2_METER;
                            break;
                        case "G":
                        case "H":
                            dResult = sCal.DANMEN_TANPEN_1_METER;
                            break;
                        case "I":
                        case "J":
                            //コン幅　＝　無筋長さ　ー　立上り部内法長さ
                            dResult = sCal.DANMEN_TANPEN_1_METER - sCal.DANMEN_TANPEN_2_METER;
                            break;
                    }
                    break;
                case 2:
                    switch (sCal.KEIJO_KBN)
                    {
                        case "":
                            dResult = 1;
                            break;
                        case "B":
                            dResult = sCal.DANMEN_CHOHEN_2_METER;
                            break;
                        case "C":
                            //短辺私記、長辺指示に変更
                            dResult = (sCal.DANMEN_CHOHEN_1_METER - sCal.DANMEN_CHOHEN_2_METER) / 2;
                            dResult = CommonUtility.MRnd20(dResult);
                            break;
                        case "G":
                            dResult = sCal.DANMEN_TANPEN_2_METER;
                            break;
                        case "H":
                            dResult = (sCal.DANMEN_TANPEN_1_METER + sCal.DANMEN_TANPEN_2_METER) / 2;
                            dResult = CommonUtility.MRnd20(dResult);
                            break;
                        case "J":
                            dResult = (sCal.DANMEN_TANPEN_1_METER - sCal.DANMEN_TANPEN_2_METER) / 2;
                            dResult = CommonUtility.MRnd20(dResult);
                            break;
                    }
                    break;
                case 3:
                    switch (sCal.KEIJO_KBN)
                    {
                        case "H":
                            dResult = sCal.DANMEN_TANPEN_2_METER;
                            break;
                    }
                    break;
            }
            return dResult;
        }

        /// <summary>
        /// コン長さ計算
        /// </summary>
        /// <param name="iShori">処理番号</param>
        private decimal getCalConLen(int iShori)
        {
            decimal dResult = 0;

            switch (iShori)
            {
                case 1:
                    switch (sCal.KEIJO_KBN)
                    {
                        // When the second height is 0, the full first height is used. This matches
                        // getCalConRegCount, which counts one piece in that case.
                        case "":
                            //断面高さ(下１)寸法 - 断面高さ(下２)寸法
                            //下２寸法が「 0 」の場合は断面高さ(下１)寸法と同じ
                            if (sCal.DANMEN_TAKASA_2_METER == 0)
                            {
                                dResult = sCal.DANMEN_TAKASA_1_METER;
                            }
                            else
                            {
                                dResult = sCal.DANMEN_TAKASA_1_METER - sCal.DANMEN_TAKASA_2_METER;
                            }
                            break;
                        case "A":
                            dResult = sCal.DANMEN_TAKASA_1_METER;
                            break;
                        case "B":
                            dResult = sCal.DANMEN_TAKASA_1_METER;
                            break;
                        case "C":
                            //短辺・長辺を展開設定で選択出来るものの、
                            //そもそも長辺を指定する型が無く、長辺を指定すると長辺が長短辺で展開される。
                            //よって、ここは短辺決め打ちでＯＫ
                            dResult = sCal.DANMEN_TAKASA_1_METER;
                            break;
                        case "D":
                            dResult = getCalConLenB();
                            break;
                        case "E":
                            dResult = sCal.DANMEN_TAKASA_1_METER;
                            break;
                        case "F":
                            dResult = getCalConLenC();
                            break;
                        case "G":
                        case "H":
                        case "I":
                        case "J":
                            //コン長さ　＝　躯体面積知廊下出幅頁 - スラブよりの立上り高さ
                            //1  躯体面積.x 廊下出幅  p. 2 立上がり型番「Ｇ型、Ｈ型、Ｉ型、Ｊ型」以外はすべてNULLを設定
                            dResult = (K.SHIN_SUNPO_METER ?? 0) - sCal.dHidariTnbA - sCal.dMigiTnbA;
                            break;
                    }
                    break;
                case 2:
                    switch (sCal.KEIJO_KBN)
                    {
                        case "":
                            dResult = getCalConLenA();
                            break;
                        case "B":
                        case "C":
                            dResult = sCal.DANMEN_TAKASA_1_METER;
                            break;
                        case "G":
                            //コン長さ　＝　躯体面積知廊下出幅頁 - スラブよりの立上り高さ
                            //1  躯体面積.x 廊下出幅  p. 2 立上がり型番「Ｇ型、Ｈ型、Ｉ型、Ｊ型」以外はすべてNULLを設定
                            dResult = (K.SHIN_SUNPO_METER ?? 0) - sCal.dHidariTnbB - sCal.dMigiTnbB;
                            break;
                        case "H":
                        case "J":
                            //コン長さ　＝　躯体面積知廊下出幅頁 - スラブよりの立上り高さ
                            //1  躯体面積.x 廊下出幅  p. 2 立上がり型番「Ｇ型、Ｈ型、Ｉ型、Ｊ型」以外はすべてNULLを設定
                            dResult = (K.SHIN_SUNPO_METER ?? 0) - sCal.dHidariTnbC - sCal.dMigiTnbC;
                            break;
                    }
                    break;
                case 3:
                    switch (sCal.KEIJO_KBN)
                    {
                        case "H":
                            dResult = (K.SHIN_SUNPO_METER ?? 0) - sCal.dHidariTnbB - sCal.dMigiTnbB;
                            //コン長さ　＝　躯体面積廊下出幅 - スラブよりの立上り高さ
                            //1  躯体面積.x 廊下出幅  p. 2 立上がり型番「Ｇ型、Ｈ型、Ｉ型、Ｊ型」以外はすべてNULLを設定
                            break;
                    }
                    break;
            }

            // Rounding is applied once here for every branch, and a zero result is returned
            // unrounded.
            if (dResult != 0)
            {
                dResult = CommonUtility.MRnd20(dResult);
            }

            return dResult;
        }

        /// <summary>
        /// コン本数
        /// </summary>
        /// <returns>コン本数</returns>
        private int getCalConRegCount()
        {
            int iResult = 0;

            // The piece counts match the process numbers the height, width and length helpers
            // accept. Types without a case, and types other than "" with no branch, return 0.
            switch (sCal.KEIJO_KBN)
            {
                case "":
                    //断面高さ(下２)寸法 が
                    //「０」→１，それ以外→２
                    if (sCal.DANMEN_TAKASA_2_METER == 0)
                    {
                        iResult = 1;
                    }
                    else
                    {
                        iResult = 2;
                    }
                    break;
                case "A":
                case "D":
                case "E":
                case "F":
                case "I":
                    iResult = 1;
                    break;
                case "B":
                case "C":
                case "G":
                case "J":
                    iResult = 2;
                    break;
                case "H":
                    iResult = 3;
                    break;
            }

            return iResult;
        }

        /// <summary>
        /// コン配筋本数の取得
        /// </summary>
        /// <param name="sTnbKbn">鉄筋区分</param>
        /// <returns></returns>
        private int getCalConTnbRegCount(string sTnbKbn)
        {
            int iResult = 0;
            // Only types G to J have reinforcement counts for categories E and F. Every other type
            // or category returns 0.
            switch (sCal.KEIJO_KBN)
            {
                case "G":
                    if (sTnbKbn == "E")
                    {
                        iResult = 2;
                    }
                    else if (sTnbKbn == "F")
                    {
                        iResult = 0;
                    }
                    break;
                case "H":
                    if (sTnbKbn == "E")
                    {
                        iResult = 4;
                    }
                    else if (sTnbKbn == "F")
                    {
                        iResult = 0;
                    }
                    break;
                case "I":
                    if (sTnbKbn == "E")
                    {
                        iResult = 1;
                    }
                    else if (sTnbKbn == "F")
                    {
                        iResult = 1;
                    }
                    break;
                case "J":
                    if (sTnbKbn == "E")
                    {
                        iResult = 2;
                    }
                    else if (sTnbKbn == "F")
                    {
                        iResult = 2;
                    }
                    break;
            }
            return iResult;
        }
        #endregion

    }
}
