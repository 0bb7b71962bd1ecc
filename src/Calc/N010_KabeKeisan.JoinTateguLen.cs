/*
 * Sums site-processed fitting lengths for the records in kabeKeisanTateguKaikoData that belong to
 * the current M. It also builds and stores one cap-fitting calculation record, works out a
 * multiplier that also sets the shared fields bGasflg and dGasTgtkasho, and appends a record
 * summary to lstTatekin. getCalJoinTateguLen filters records by side through getCalTategujoinBui.
 * getCalTategujoinBui swaps a record into the shared TK field only for the duration of its own
 * call. setKabeCapkinData fills its record step by step, and each derived field is computed only
 * after the fields it reads have been set.
 */
using K_RC_COMMON_LIB;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using System.Linq;

namespace K_RC_SERVER.Calc
{
    public partial class N010_KabeKeisan: N000_KeisanKyotsu
    {
        #region 小幅の金具、下地チャンネルの現場加工品の計算



        /// <summary>
        /// 躯体溶接現場加工金具
        /// </summary>
        /// <param name="ePos">関連位置</param>
        /// <returns>躯体溶接数</returns>
        private decimal getCalJoinTateguLen(JOINTATEGULEN ePos)
        {
            // dReturn adds length × TATEGU_KASHO for every matching record. Any ePos other than
            // SHITA, HIDARI or MIGI reaches default and returns 0.
            decimal dReturn = 0;
            switch (ePos)
            {
                case JOINTATEGULEN.SHITA:
                    // Keeps records with M's TORI_KEY, HIROI_KEY and INPUT_KBN whose
                    // TATEGU_ICHI_TYPE is 7–12 or 15, which are exactly the SHITA cases in
                    // getCalTategujoinBui. For these records that call returns "X" only when
                    // M.JOIN_BUI_MOJI_SHITA is blank. So with the flag false, either all
                    // type-matched records pass or none do. If the flag is null, neither
                    // comparison is true and every record is excluded. Because && short-circuits,
                    // getCalTategujoinBui runs only for type-matched records.
                    var tmp = from KAIKO in kabeKeisanTateguKaikoData
                              where KAIKO.TORI_KEY == M.TORI_KEY
                              && KAIKO.HIROI_KEY == M.HIROI_KEY
                              && KAIKO.INPUT_KBN == M.INPUT_KBN
                              && ((KAIKO.TATEGU_ICHI_TYPE >= 7 && KAIKO.TATEGU_ICHI_TYPE <= 12)
                                    || KAIKO.TATEGU_ICHI_TYPE == 15)
                              && (keisanJoken.SLIT_M_CALC_KAIKO_JOIN_NASHI_MINUS_FLG == true
                                    || (keisanJoken.SLIT_M_CALC_KAIKO_JOIN_NASHI_MINUS_FLG == false && getCalTategujoinBui(ICHIKBN.SHITA, KAIKO) != "X"))
                              select KAIKO;

                    // ToArray runs the query here, once, including every getCalTategujoinBui call.
                    // The array is assigned back to the same IEnumerable variable.
                    tmp = tmp.ToArray();
                    foreach (var KAIKO in tmp)
                    {
                        // A blank TATEGU_KIGO means the opening width itself is used. Otherwise
                        // TATEGU_KEIJO_TYPE picks which SUNPO dimensions give the length. For
                        // example, KAIKO_HABA_METER 1.8 with TATEGU_KASHO 2 adds 3.6.
                        if (CommonUtility.IsNullSpace(KAIKO.TATEGU_KIGO) == "")
                        {
                            // These nullable values must be set on every matching record, because
                            // .Value throws InvalidOperationException when one is null.
                            dReturn += KAIKO.KAIKO_HABA_METER.Value * KAIKO.TATEGU_KASHO.Value;
                        }
                        else
                        {
                            // For example, type 1 with SUNPO_W_METER 0.2, SUNPO_A_METER 0.05 and
                            // TATEGU_KASHO 3 adds (0.2 − 0.05) × 3 = 0.45.
                            switch (KAIKO.TATEGU_KEIJO_TYPE)
                            {
                                //h形鋼
                                case 0:
                                case 2:
                                case 3:
                                case 6:
                                case 7:
                                case 8:
                                case 11:
                                    dReturn += KAIKO.SUNPO_W_METER.Value * KAIKO.TATEGU_KASHO.Value;
                                    break;
                                //[形鋼
                                case 1:
                                case 4:
                                case 5:
                                case 10:
                                case 12:
                                    dReturn += (KAIKO.SUNPO_W_METER.Value - KAIKO.SUNPO_A_METER.Value) * KAIKO.TATEGU_KASHO.Value;
                                    break;
                                //鋼板(小口)
                                case 9:
                                    dReturn += KAIKO.SUNPO_A_METER.Value * KAIKO.TATEGU_KASHO.Value;
                                    break;
                                // Shape types not listed add nothing, and continue moves straight
                                // to the next record.
                                default:
                                    continue;
                            }
                        }
                    }
                    break;

                // Keeps types 1, 4, 7, 10 and 13–15, matching the HIDARI cases in
                // getCalTategujoinBui. Lengths here come from heights, KAIKO_TAKASA_METER or
                // SUNPO_H_METER, instead of widths. Type 15 is counted by SHITA, HIDARI and MIGI
                // alike.
                case JOINTATEGULEN.HIDARI:
                    var tmp2 = from KAIKO in kabeKeisanTateguKaikoData
                               where KAIKO.TORI_KEY == M.TORI_KEY
                               && KAIKO.HIROI_KEY == M.HIROI_KEY
                               && KAIKO.INPUT_KBN == M.INPUT_KBN
                               && ((KAIKO.TATEGU_ICHI_TYPE >= 13 && KAIKO.TATEGU_ICHI_TYPE <= 15)
                                    || KAIKO.TATEGU_ICHI_TYPE == 1
                                    || KAIKO.TATEGU_ICHI_TYPE == 4
                                    || KAIKO.TATEGU_ICHI_TYPE == 7
                                    || KAIKO.TATEGU_ICHI_TYPE == 10)
                               && (keisanJoken.SLIT_M_CALC_KAIKO_JOIN_NASHI_MINUS_FLG == true
                                    || (keisanJoken.SLIT_M_CALC_KAIKO_JOIN_NASHI_MINUS_FLG == false && getCalTategujoinBui(ICHIKBN.HIDARI, KAIKO) != "X"))
                               select KAIKO;
                    tmp2 = tmp2.ToArray();
                    foreach (var KAIKO in tmp2)
                    {
                        if (CommonUtility.IsNullSpace(KAIKO.TATEGU_KIGO) == "")
                        {
                            dReturn += KAIKO.KAIKO_TAKASA_METER.Value * KAIKO.TATEGU_KASHO.Value;
                        }
                        else
                        {
                            // This grouping differs from SHITA: types 0, 1, 2, 5, 6, 7 and 10 use
                            // the full SUNPO_H_METER, types 3, 4, 8, 9 and 11 subtract
                            // SUNPO_B_METER, and type 12 uses SUNPO_B_METER alone.
                            switch (KAIKO.TATEGU_KEIJO_TYPE)
                            {
                                //h形鋼
                                case 0:
                                case 1:
                                case 2:
                                case 5:
                                case 6:
                                case 7:
                                case 10:
                                    dReturn += KAIKO.SUNPO_H_METER.Value * KAIKO.TATEGU_KASHO.Value;
                                    break;
                                //[形鋼
                                case 3:
                                case 4:
                                case 8:
                                case 9:
                                case 11:
                                    dReturn += (KAIKO.SUNPO_H_METER.Value - KAIKO.SUNPO_B_METER.Value) * KAIKO.TATEGU_KASHO.Value;
                                    break;
                                //鋼板(小口)
                                case 12:
                                    dReturn += KAIKO.SUNPO_B_METER.Value * KAIKO.TATEGU_KASHO.Value;
                                    break;
                                default:
                                    continue;
                            }
                        }
                    }
                    break;

                // Keeps types 3, 6, 9 and 12–15, matching the MIGI cases in getCalTategujoinBui,
                // so types 13–15 are also counted by HIDARI. It uses the same height fields as
                // HIDARI but its own shape grouping: 0, 3, 4, 5, 7, 8 and 12 use full H, 1, 2, 6,
                // 9 and 11 use H − B, and 10 uses B.
                case JOINTATEGULEN.MIGI:
                    var tmp3 = from KAIKO in kabeKeisanTateguKaikoData
                               where KAIKO.TORI_KEY == M.TORI_KEY
                               && KAIKO.HIROI_KEY == M.HIROI_KEY
                               && KAIKO.INPUT_KBN == M.INPUT_KBN
                               && ((KAIKO.TATEGU_ICHI_TYPE >= 12 && KAIKO.TATEGU_ICHI_TYPE <= 15)
                                    || KAIKO.TATEGU_ICHI_TYPE == 3
                                    || KAIKO.TATEGU_ICHI_TYPE == 6
                                    || KAIKO.TATEGU_ICHI_TYPE == 9)
                               && (keisanJoken.SLIT_M_CALC_KAIKO_JOIN_NASHI_MINUS_FLG == true
                                    || (keisanJoken.SLIT_M_CALC_KAIKO_JOIN_NASHI_MINUS_FLG == false && getCalTategujoinBui(ICHIKBN.MIGI, KAIKO) != "X"))
                               select KAIKO;
                    tmp3 = tmp3.ToArray();
                    foreach (var KAIKO in tmp3)
                    {
                        if (CommonUtility.IsNullSpace(KAIKO.TATEGU_KIGO) == "")
                        {
                            dReturn += KAIKO.KAIKO_TAKASA_METER.Value * KAIKO.TATEGU_KASHO.Value;
                        }
                        else
                        {
                            switch (KAIKO.TATEGU_KEIJO_TYPE)
                            {
                                //h形鋼
                                case 0:
                                case 3:
                                case 4:
                                case 5:
                                case 7:
                                case 8:
                                case 12:
                                    dReturn += KAIKO.SUNPO_H_METER.Value * KAIKO.TATEGU_KASHO.Value;
                                    break;
                                //[形鋼
                                case 1:
                                case 2:
                                case 6:
                                case 9:
                                case 11:
                                    dReturn += (KAIKO.SUNPO_H_METER.Value - KAIKO.SUNPO_B_METER.Value) * KAIKO.TATEGU_KASHO.Value;
                                    break;
                                //鋼板(小口)
                                case 10:
                                    dReturn += KAIKO.SUNPO_B_METER.Value * KAIKO.TATEGU_KASHO.Value;
                                    break;
                                default:
                                    continue;
                            }
                        }
                    }
                    break;

                default:
                    break;

            }
            return dReturn;
        }

        #endregion 小幅の金具、下地チャンネルの現場加工品の計算

        #region 内装下地計算

        /// <summary>
        /// 出力パターンCapKin情報
        /// </summary>
        /// <param name="iShori">計算処理No</param>
        /// <param name="sZai">材料CD</param>
        /// <param name="iKei">材料系</param>
        /// <param name="dPit">端子ピッチ</param>
        private void setKabeCapkinData(int iShori, string sZai,int iKei,decimal dPit)
        {
            // BUZAI_CD is fixed at 3. For an iShori outside 1–4, TEKIN_NM keeps whatever
            // getKabeKeisanRrecord gave it and TEKIN_HON stays 0.
            var uKeisandata = getKabeKeisanRrecord();
            uKeisandata.BUZAI_CD = 3;
            switch (iShori)
            {
                    //継手材
                case 1:
                case 2:
                    uKeisandata.TEKIN_NM = GetTekinNm(10, 22);
                    break;
                    //スペーサー（継物）
                case 3:
                case 4:
                    uKeisandata.TEKIN_NM = GetTekinNm(10, 21);
                    break;
            }
            uKeisandata.TEKIN_TYPE = 0;
            uKeisandata.ZAI_CD = sZai;
            uKeisandata.TEKIN_KEI = iKei;
            // The fitting length is always KL_ATSU_METER_ROUND20. The left anchoring length comes
            // from the KL formula and is copied to the right, so TEI_LEN is twice that value.
            uKeisandata.TEKIN_LEN = KL_ATSU_METER_ROUND20;
            uKeisandata.HIDARI_TEI_LEN = CalTeichakuTsugiteNagasaShiki(KL.SUICHOKU_CAP_TEI_LEN_SHIKI,KL.CON_KYODO_CD,sZai,iKei);
            uKeisandata.MIGI_TEI_LEN = uKeisandata.HIDARI_TEI_LEN;
            uKeisandata.TEI_LEN = uKeisandata.HIDARI_TEI_LEN + uKeisandata.MIGI_TEI_LEN;
            // CalTsugiteKasho derives the joint count from the series, TEKIN_LEN and TEI_LEN. It
            // must follow the three assignments above because it reads them.
            uKeisandata.TGT_KASHO = CalTsugiteKasho(iKei, uKeisandata.TEKIN_LEN.Value, uKeisandata.TEI_LEN.Value);
            //端子必要有りの時のみ基準データ確認
            if (uKeisandata.TGT_KASHO > 0)
            {
                // TGT_LEN is looked up only when a joint is needed. Lookup kind 3 is used when
                // KL.TAIKB_KBN is blank and kind 4 otherwise. With no joints, TGT_LEN keeps its
                // value from getKabeKeisanRrecord.
                if (CommonUtility.IsNullSpace(KL.TAIKB_KBN) == "")
                {
                    uKeisandata.TGT_LEN = getKabeTeichakuTsugiteNagasa(3, KL.CON_KYODO_CD, uKeisandata.ZAI_CD, uKeisandata.TEKIN_KEI);
                }
                else
                {
                    uKeisandata.TGT_LEN = getKabeTeichakuTsugiteNagasa(4, KL.CON_KYODO_CD, uKeisandata.ZAI_CD, uKeisandata.TEKIN_KEI);
                }
            }
            // SetCalcTekinTotalLen reads the whole record, so it runs after the joint fields are
            // set. The converted length is then derived from its total.
            uKeisandata.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(uKeisandata);
            uKeisandata.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(uKeisandata.TEKIN_TOTAL_LEN);
            uKeisandata.TEKIN_HON = 0;
            switch (iShori)
            {
                    //継手材
                case 1:
                    // The piece count comes from sCal.kabedaka at pitch dPit. Case 2 doubles the
                    // pitch, and cases 3 and 4 use UCHI_SUNPO_METER_ROUND20 as the length instead.
                    uKeisandata.TEKIN_HON = CalTekinHonsu(sCal.kabedaka, dPit);
                    break;
                //継手材(両面)
                case 2:
                    uKeisandata.TEKIN_HON = CalTekinHonsu(sCal.kabedaka, dPit * 2);
                    break;
                    //スペーサー（継物）
                case 3:
                    uKeisandata.TEKIN_HON = CalTekinHonsu(UCHI_SUNPO_METER_ROUND20, dPit);
                    break;
                //スペーサー（継物）
                case 4:
                    uKeisandata.TEKIN_HON = CalTekinHonsu(UCHI_SUNPO_METER_ROUND20, dPit * 2);
                    break;
            }
            // TEKIN_KASHO and TEKIN_BAISU must be set before SetCalcTekinSuryo, which computes the
            // quantity from the record.
            uKeisandata.TEKIN_KASHO = 1;
            uKeisandata.TEKIN_BAISU = M.KASHO;
            uKeisandata.TEKIN_SURYO = SetCalcTekinSuryo(uKeisandata);
            uKeisandata.TEKIN_JURYO = 0;
            // The PC classification is applied to the record before SetKeisanRecord stores it.
            setCalTetsuPCkbnResult(uKeisandata, PCKBNTYPE.RC);
            SetKeisanRecord(uKeisandata);
        }


        #endregion 内装下地計算

        #region 垂れ壁下地計算

        /// <summary>
        /// 垂れ壁下地計算具種数取得
        /// </summary>
        /// <param name="iKei">鉄骨系</param>
        /// <returns>倍数</returns>
        private decimal getCalKabeKaikoTatekinTgtKasho(int iKei)
        {


            // Gasatsu handling applies only when KABE_GASATSU_FLG is true, iKei reaches
            // KABE_GASATSU_KEI and M.TATEKIN_KBN is blank. In that case the method returns 0.
            // Every path writes bGasflg and dGasTgtkasho, so callers should read those fields only
            // after this call.
            if (keisanJoken.KABE_GASATSU_FLG == true && iKei >= keisanJoken.KABE_GASATSU_KEI && CommonUtility.IsNullSpace(M.TATEKIN_KBN) == "")
            {
                // The (bool) cast throws if TATEKIN_KAIKO_GASATSU_MINUS_FLG is null. For example,
                // with TGT_KEISU_1 = 2 and joinDown = 3, this branch sets dGasTgtkasho to −6 and
                // returns 0.
                if ((bool)keisanJoken.TATEKIN_KAIKO_GASATSU_MINUS_FLG)
                {
                    bGasflg = true;
                    dGasTgtkasho = kabeKijun.TGT_KEISU_1.Value * (decimal)sCal.tTategu.joinDown * -1;
                    return 0;
                }
                else
                {
                    bGasflg = false;
                    dGasTgtkasho = 0;
                    return 0;
                }
                
            }
            // Outside the gasatsu case the product is returned directly. With the same numbers,
            // that is 2 × 3 = 6, with dGasTgtkasho set to 0.
            bGasflg = false;
            dGasTgtkasho = 0;
            return kabeKijun.TGT_KEISU_1.Value * (decimal)sCal.tTategu.joinDown;
        }

        /// <summary>
        /// 垂れ壁計算情報テーブル作成
        /// </summary>
        /// <param name="uKeisandata">計算用レコード</param>
        /// <param name="iShori">計算処理No</param>
        private void setKabeTatekinGenzanWork(UdtKeisan uKeisandata,int iShori)
        {
			// Copies selected fields of uKeisandata, without changing it, into a new typeTetsuInfo
			// that is tagged with iShori and appended to lstTatekin. Fields such as TEKIN_LEN and
			// TEKIN_HON are not carried over.
			typeTetsuInfo tTetsuInfo = new typeTetsuInfo();
            tTetsuInfo.buzai_cd = uKeisandata.BUZAI_CD;
            tTetsuInfo.tekin_nm = uKeisandata.TEKIN_NM;
            tTetsuInfo.tekin_type = uKeisandata.TEKIN_TYPE;
            tTetsuInfo.zai_cd = uKeisandata.ZAI_CD;
            tTetsuInfo.tekin_kei = uKeisandata.TEKIN_KEI;
            tTetsuInfo.tei_L = uKeisandata.HIDARI_TEI_LEN;
            tTetsuInfo.tei_R = uKeisandata.MIGI_TEI_LEN;
            tTetsuInfo.tgt_len = uKeisandata.TGT_LEN;
            tTetsuInfo.tgt_kasho = uKeisandata.TGT_KASHO;
            tTetsuInfo.tekin_kasho = uKeisandata.TEKIN_KASHO;
            tTetsuInfo.pc_kbn_cd = uKeisandata.PC_KBN_CD;
            tTetsuInfo.pc_kbn_cd_sub = uKeisandata.PC_KBN_CD_SUB;
            tTetsuInfo.shori_index = iShori;
            lstTatekin.Add(tTetsuInfo);
        }
        #endregion 垂れ壁下地計算

        /// <summary>
        /// Returns "" when the record's TATEGU_ICHI_TYPE does not touch side eBui. When it does,
        /// the method returns M's join string for that side if that string is non-blank, or "X" if
        /// it is blank. A non-null tk temporarily replaces TK, and a null tk leaves the current TK
        /// in use.
        /// </summary>
        private string getCalTategujoinBui(ICHIKBN eBui, UdtKabeKeisanTateguKaikoData tk = null)
        {
            string sReturn = "";
            var tmpTK = TK;
            if (tk != null)
            {
                TK = tk;
            }

            try
            {

                // The four side lists overlap. For example, type 13 answers UE, HIDARI and MIGI,
                // and type 15 answers SHITA, HIDARI and MIGI.
                switch (eBui)
                {
                    case ICHIKBN.UE:
                        switch (TK.TATEGU_ICHI_TYPE)
                        {
                            case 1:
                            case 2:
                            case 3:
                            case 10:
                            case 11:
                            case 12:
                            case 13:
                                sReturn = CommonUtility.IsNullSpace(M.JOIN_BUI_MOJI_UE) != "" ? M.JOIN_BUI_MOJI_UE : "X";
                                break;
                        }
                        break;
                    case ICHIKBN.SHITA:
                        switch (TK.TATEGU_ICHI_TYPE)
                        {
                            case 7:
                            case 8:
                            case 9:
                            case 10:
                            case 11:
                            case 12:
                            case 15:
                                sReturn = CommonUtility.IsNullSpace(M.JOIN_BUI_MOJI_SHITA) != "" ? M.JOIN_BUI_MOJI_SHITA : "X";
                                break;
                        }
                        break;

                    case ICHIKBN.HIDARI:
                        switch (TK.TATEGU_ICHI_TYPE)
                        {
                            case 1:
                            case 4:
                            case 7:
                            case 10:
                            case 13:
                            case 14:
                            case 15:
                                sReturn = CommonUtility.IsNullSpace(M.JOIN_BUI_MOJI_HIDARI) != "" ? M.JOIN_BUI_MOJI_HIDARI : "X";
                                break;
                        }
                        break;
                    case ICHIKBN.MIGI:
                        switch (TK.TATEGU_ICHI_TYPE)
                        {
                            case 3:
                            case 6:
                            case 9:
                            case 12:
                            case 13:
                            case 14:
                            case 15:
                                sReturn = CommonUtility.IsNullSpace(M.JOIN_BUI_MOJI_MIGI) != "" ? M.JOIN_BUI_MOJI_MIGI : "X";
                                break;
                        }
                        break;

                    default:
                        break;
                }
            }
            finally
            {
                // Restoring TK in finally puts the saved value back even if the switch throws.
                // This matters because the method is called from inside the LINQ filters, and the
                // caller's TK must not change.
                TK = tmpTK;
            }
            return sReturn;
        }
    }
}
