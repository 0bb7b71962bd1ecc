/*
 * Builds the calculation records for horizontal reinforcing bars and slit reinforcement of a wall.
 * The record-building methods check their inputs, fill a record from getKabeKeisanRrecord and pass
 * it to SetKeisanRecord. The fields are filled in one chain: material and diameter, base length,
 * anchorage length (split into HIDARI_TEI_LEN and MIGI_TEI_LEN in the slit helpers), splice count
 * and length, total length, converted anchorage length, count, places, multiplier and quantity.
 * TEKIN_JURYO is left at 0 and the PC classification is set to RC. Table codes for
 * getKabeKeisanRrecord lengths depend on whether KL.TAIKB_KBN is blank. The vertical and
 * horizontal slit methods run only on a manual instruction of "1" or, with automatic calculation
 * on, an automatic instruction or a given length, and they store the slit lengths they use in
 * dSlitNagasaL, dSlitNagasaR and dSlitNagasaD.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 壁計算
    /// </summary>
    public partial class N010_KabeKeisan : N000_KeisanKyotsu
    {
        #region privateメソッド

        /// <summary>
        /// 建補／横補の本数を求める。ここで鉄筋比較で求めた補強の有無も判定する
        /// </summary>
        /// <param name="eYType"></param>
        /// <returns></returns>
        private int getTetsuYokohokyokinHon(UdtKeisan uKeisan, YOKOHOKYOKIN eYType)
        {
            // hon starts at 0 and stays 0 when the type setting is neither 0 nor 1 or SWT_KBN is
            // not W, S or T, so those cases return 0 bars.
            int? hon = 0;
            switch (eYType)
            {
                // Type 0 takes the upper corner count; type 1 takes the per-standard count for the
                // wall's SWT_KBN. UE_1 and SHITA_1 read the type-1 settings, and UE_2 and SHITA_2
                // read the type-2 settings.
                case YOKOHOKYOKIN.UE_1:
                    switch (kabeKijun.YKHOKYO_HON_TYPE_1)
                    {
                        case 0:
                            hon = KL.JOBU_CORNER_HON;
                            break;
                        case 1:
                            switch (KL.SWT_KBN)
                            {
                                case "W":
                                    hon = kabeKijun.YKHOKYO_HON_W_1;
                                    break;
                                case "S":
                                    hon = kabeKijun.YKHOKYO_HON_S_1;
                                    break;
                                case "T":
                                    hon = kabeKijun.YKHOKYO_HON_T_1;
                                    break;
                            }
                            break;
                    }
                    break;
                case YOKOHOKYOKIN.UE_2:
                    switch (kabeKijun.YKHOKYO_HON_TYPE_2)
                    {
                        case 0:
                            hon = KL.JOBU_CORNER_HON;
                            break;
                        case 1:
                            switch (KL.SWT_KBN)
                            {
                                case "W":
                                    hon = kabeKijun.YKHOKYO_HON_W_2;
                                    break;
                                case "S":
                                    hon = kabeKijun.YKHOKYO_HON_S_2;
                                    break;
                                case "T":
                                    hon = kabeKijun.YKHOKYO_HON_T_2;
                                    break;
                            }
                            break;
                    }
                    break;

                // Lower positions use the same type settings as the upper ones but take
                // KABU_CORNER_HON instead of JOBU_CORNER_HON for type 0.
                case YOKOHOKYOKIN.SHITA_1:
                    switch (kabeKijun.YKHOKYO_HON_TYPE_1)
                    {
                        case 0:
                            hon = KL.KABU_CORNER_HON;
                            break;
                        case 1:
                            switch (KL.SWT_KBN)
                            {
                                case "W":
                                    hon = kabeKijun.YKHOKYO_HON_W_1;
                                    break;
                                case "S":
                                    hon = kabeKijun.YKHOKYO_HON_S_1;
                                    break;
                                case "T":
                                    hon = kabeKijun.YKHOKYO_HON_T_1;
                                    break;
                            }
                            break;
                    }
                    break;

                case YOKOHOKYOKIN.SHITA_2:
                    switch (kabeKijun.YKHOKYO_HON_TYPE_2)
                    {
                        case 0:
                            hon = KL.KABU_CORNER_HON;
                            break;
                        case 1:
                            switch (KL.SWT_KBN)
                            {
                                case "W":
                                    hon = kabeKijun.YKHOKYO_HON_W_2;
                                    break;
                                case "S":
                                    hon = kabeKijun.YKHOKYO_HON_S_2;
                                    break;
                                case "T":
                                    hon = kabeKijun.YKHOKYO_HON_T_2;
                                    break;
                            }
                            break;
                    }
                    break;

            }
            // Casting back to int needs the chosen source value to hold a value.
            return (int)hon;
        }


        /// <summary>
        /// 鉄筋スリット横補強の右左／上下の補強計算データを登録する
        /// </summary>
        /// <param name="eYType"></param>
        private void setTetsuYokohokyokinSb(YOKOHOKYOKIN eYType)
        {
            UdtKeisan rec;
            // Material code and diameter are looked up for the position before anything else.
            string sZai_cd = getTetsuYokohokyokinZaicd(eYType);

            int iTekin_kei = getTetsuYokohokyokinKei(sZai_cd, eYType);

            // A diameter of 0 means there is no reinforcement at this position, so no record is
            // added.
            if (iTekin_kei != 0)
            {
                rec = getKabeKeisanRrecord();

                // Every record in this file uses member code 3 and bar type 0; only the name index
                // passed to GetTekinNm differs (9 here).
                rec.BUZAI_CD = 3;
                rec.TEKIN_NM = GetTekinNm(10, 9);
                rec.TEKIN_TYPE = 0;
                rec.ZAI_CD = sZai_cd;
                rec.TEKIN_KEI = iTekin_kei;


                // Base length is the inner dimension value UCHI_SUNPO_METER_ROUND20, the same one
                // setTetsuSlitYokohokyoData uses.
                rec.TEKIN_LEN = UCHI_SUNPO_METER_ROUND20;
                rec.TEI_LEN = getTetsuYokohokyokinTeiLen(rec);   // 単独定着長さのみ。フック等の長さを足して、鉄筋比較の長さとする。下部鉄筋コンクリートの長さともちがう

                // TEI_LEN is set first because it is an argument here; null fields are passed as
                // 0.
                rec.TGT_KASHO = CalTsugiteKasho(rec.TEKIN_KEI ?? 0, rec.TEKIN_LEN ?? 0, rec.TEI_LEN ?? 0);
                // The splice length is only looked up when at least one splice is counted, with
                // table code 6 for a blank TAIKB_KBN and 8 otherwise.
                if ((decimal)rec.TGT_KASHO > 0)
                {
                    // 対象側RCのため、耐震壁から取る。短い鉄筋分が多すぎる対応は、付着割裂までで見るため、ここでは無し
                    if (CommonUtility.IsNullSpace(KL.TAIKB_KBN) == "")
                    {
                        rec.TGT_LEN = getKabeTeichakuTsugiteNagasa(6, KL.CON_KYODO_CD, rec.ZAI_CD, (int)rec.TEKIN_KEI);
                    }
                    else
                    {
                        rec.TGT_LEN = getKabeTeichakuTsugiteNagasa(8, KL.CON_KYODO_CD, rec.ZAI_CD, (int)rec.TEKIN_KEI);
                    }
                }
                // Total length is taken after the splice fields are set, and the converted
                // anchorage length is derived from that total.
                rec.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(rec);

                rec.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(rec.TEKIN_TOTAL_LEN);

                // Bar count comes from getTetsuYokohokyokinHon, which picks corner or per-standard
                // counts for this position.
                rec.TEKIN_HON = getTetsuYokohokyokinHon(rec, eYType);

                // With one place and M.KASHO as the multiplier, the quantity scales with the
                // member's count through TEKIN_BAISU.
                rec.TEKIN_KASHO = 1;        // 横補強は棚倍率
                rec.TEKIN_BAISU = M.KASHO;

                // Quantity is worked out only after count, places and multiplier are on rec;
                // weight is then left at 0 and the classification set as RC.
                rec.TEKIN_SURYO = SetCalcTekinSuryo(rec);
                rec.TEKIN_JURYO = 0;
                setCalTetsuPCkbnResult(rec,PCKBNTYPE.RC);

                // メモ部分は排使とは仕様が異なる
                switch (eYType)
                {
                    // The memo marks the series: CRB1 for UE_1 and SHITA_1, CRB2 for UE_2 and
                    // SHITA_2.
                    case YOKOHOKYOKIN.UE_1:
                    case YOKOHOKYOKIN.SHITA_1:
                        rec.MEMO = "CRB1";
                        break;
                    case YOKOHOKYOKIN.UE_2:
                    case YOKOHOKYOKIN.SHITA_2:
                        rec.MEMO = "CRB2";
                        break;
                }
                SetKeisanRecord(rec);
            }
        }
        
        /// <summary>
        /// 鉄筋スリット横×の上下の集計と、計算データ追加を行う
        /// </summary>
        private void setTetsuYokohokyokinData()
        {
            // 上部統合補強筋データの追加
            if (M.JOIN_BUI_MOJI_UE == "S" || M.JOIN_BUI_MOJI_UE == "FS")
            {
                // Upper side: a join mark of S or FS selects the type-1 series, and a kei type of
                // 3 in that series means no record is made.
                if (kabeKijun.YKHOKYO_KEI_TYPE_1 != 3)
                {
                    setTetsuYokohokyokinSb(YOKOHOKYOKIN.UE_1);
                }
            }

            // A blank upper join mark selects the type-2 series instead, again skipped when its
            // kei type is 3.
            if (CommonUtility.IsNullSpace(M.JOIN_BUI_MOJI_UE) == "")
            {
                if (kabeKijun.YKHOKYO_KEI_TYPE_2 != 3)
                {
                    setTetsuYokohokyokinSb(YOKOHOKYOKIN.UE_2);
                }
            }

            // The lower side follows the same rules with JOIN_BUI_MOJI_SHITA, giving SHITA_1 or
            // SHITA_2.
            if (M.JOIN_BUI_MOJI_SHITA == "S" || M.JOIN_BUI_MOJI_SHITA == "FS")
            {
                if (kabeKijun.YKHOKYO_KEI_TYPE_1 != 3)
                {
                    setTetsuYokohokyokinSb(YOKOHOKYOKIN.SHITA_1);
                }
            }

            // 下部統合補強筋データの計算登録-----------------
            if (CommonUtility.IsNullSpace(M.JOIN_BUI_MOJI_SHITA) == "")
            {
                if (kabeKijun.YKHOKYO_KEI_TYPE_2 != 3)
                {
                    setTetsuYokohokyokinSb(YOKOHOKYOKIN.SHITA_2);
                }
            }            
        }

        /// <summary>
        /// 建補継手の足す分の長さを取る
        /// </summary>
        /// <param name="uKeisan"></param>
        /// <returns></returns>
        private decimal getTetsuSlitTatehokyoTeiLen(UdtKeisan uKeisan)
        {
            // Table code 9 applies when TAIKB_KBN is blank and 10 otherwise; the one base length
            // is then scaled separately for the top and bottom ends.
            int dKabeKijun = CommonUtility.IsNullSpace(KL.TAIKB_KBN) == "" ? 9 : 10;
            decimal teiLen = getKabeTeichakuTsugiteNagasa(dKabeKijun, KL.CON_KYODO_CD, uKeisan.ZAI_CD, uKeisan.TEKIN_KEI);

            // The top-end length goes into HIDARI_TEI_LEN and the bottom-end length into
            // MIGI_TEI_LEN; a base of 0.4 with factors 1.0 and 0.5 stores 0.4 and 0.2 and returns
            // 0.6.
            uKeisan.HIDARI_TEI_LEN = teiLen * (decimal)sCal.tatekinKeisuUe;
            uKeisan.MIGI_TEI_LEN = teiLen * (decimal)sCal.tatekinKeisuShita;

            return (decimal)(uKeisan.HIDARI_TEI_LEN + uKeisan.MIGI_TEI_LEN);
        }

        /// <summary>
        /// 鉄筋スリット建補の継手の数と上下の定着長を取る
        /// </summary>
        private void setTetsuSlitTatehokyoData()
        {
            UdtKeisan rec;
            // A record is made only for a positive place count on the member, a positive bar count
            // and a non-zero diameter.
            if (M.SLIT_TTJIKU_HOKYO_KASHO > 0 && KL.TATE_SLIT_HOKYO_HON > 0 && KL.TATE_SLIT_HOKYO_KEI != 0)
            {
                rec = getKabeKeisanRrecord();

                rec.BUZAI_CD = 3;
                rec.TEKIN_NM = GetTekinNm(10, 19);
                rec.TEKIN_TYPE = 0;
                rec.ZAI_CD = KL.TATE_SLIT_HOKYO_ZAI_CD;
                rec.TEKIN_KEI = KL.TATE_SLIT_HOKYO_KEI;

                // Vertical bars run the wall height sCal.kabedaka.
                rec.TEKIN_LEN = (decimal)sCal.kabedaka;
                
                rec.TEI_LEN = getTetsuSlitTatehokyoTeiLen(rec);   // フック用定着長

                rec.TGT_KASHO = CalTsugiteKasho((int)rec.TEKIN_KEI, (decimal)rec.TEKIN_LEN, (decimal)rec.TEI_LEN); // 建補は分けないにしても足しているので+1　で実施
                // A non-blank lower join mark adds one splice; for example, a count of 0 from
                // CalTsugiteKasho becomes 1, which also makes the splice length below get filled
                // in.
                if (CommonUtility.IsNullSpace(M.JOIN_BUI_MOJI_SHITA) != "")    // 横補強筋は実施
                {
                    rec.TGT_KASHO++;
                }

                // Splice length uses table code 11 for a blank TAIKB_KBN and 12 otherwise.
                if ((decimal)rec.TGT_KASHO > 0)
                {
                    // 対象側RCのため、耐震壁から取る。短い鉄筋分が多すぎる対応は、付着割裂までで見るため、ここでは無し
                    if (CommonUtility.IsNullSpace(KL.TAIKB_KBN) == "")
                    {
                        rec.TGT_LEN = getKabeTeichakuTsugiteNagasa(11, KL.CON_KYODO_CD, rec.ZAI_CD, (int)rec.TEKIN_KEI);
                    }
                    else
                    {
                        rec.TGT_LEN = getKabeTeichakuTsugiteNagasa(12, KL.CON_KYODO_CD, rec.ZAI_CD, (int)rec.TEKIN_KEI);
                    }
                }

                rec.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(rec);
                rec.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(rec.TEKIN_TOTAL_LEN);

                rec.TEKIN_HON = KL.TATE_SLIT_HOKYO_HON;     // 建補は単位長さ当たりの分を管理してないため注意！
                // Places come from the member's slit place count and the multiplier is 1, so
                // unlike the horizontal reinforcing bars the quantity is not scaled by M.KASHO.
                rec.TEKIN_KASHO = M.SLIT_TTJIKU_HOKYO_KASHO;
                rec.TEKIN_BAISU = 1;

                rec.TEKIN_SURYO = SetCalcTekinSuryo(rec);
                rec.TEKIN_JURYO = 0;
                setCalTetsuPCkbnResult(rec,PCKBNTYPE.RC);

                rec.MEMO = "ｽﾘ軸";
                SetKeisanRecord(rec);
            }
        }

        /// <summary>
        /// 鉄筋平補の足す分の長さを取る
        /// </summary>
        /// <param name="uKeisan"></param>
        /// <returns></returns>
        private decimal getTetsuSlitYokohokyoTeiLen(UdtKeisan uKeisan)
        {
            // Uses the same table choice as the vertical case, but scales by the left and right
            // horizontal anchorage factors.
            int dKabeKijun = CommonUtility.IsNullSpace(KL.TAIKB_KBN) == "" ? 9 : 10;
            decimal teiLen = getKabeTeichakuTsugiteNagasa(dKabeKijun, KL.CON_KYODO_CD, uKeisan.ZAI_CD, uKeisan.TEKIN_KEI);

            uKeisan.HIDARI_TEI_LEN = teiLen * (decimal)sCal.yokokinTeiKeisuHidari;
            uKeisan.MIGI_TEI_LEN = teiLen * (decimal)sCal.yokokinTeiKeisuMigi;

            return (decimal)(uKeisan.HIDARI_TEI_LEN + uKeisan.MIGI_TEI_LEN);
        }
        
        /// <summary>
        /// 鉄筋平補の継手の数と上下の定着長を取る
        /// </summary>
        private void setTetsuSlitYokohokyoData()
        {
            UdtKeisan rec;
            // A record is made only for a positive place count, a positive bar count and a
            // non-zero diameter.
            if (M.SLIT_YKJIKU_HOKYO_KASHO > 0 && KL.YOKO_SLIT_HOKYO_HON > 0 && KL.YOKO_SLIT_HOKYO_KEI != 0)
            {
                rec = getKabeKeisanRrecord();

                rec.BUZAI_CD = 3;
                rec.TEKIN_NM = GetTekinNm(10, 20);
                rec.TEKIN_TYPE = 0;
                rec.ZAI_CD = KL.YOKO_SLIT_HOKYO_ZAI_CD;
                rec.TEKIN_KEI = KL.YOKO_SLIT_HOKYO_KEI;

                // Length is the inner dimension, and unlike the vertical case no extra splice is
                // added for a lower join.
                rec.TEKIN_LEN = UCHI_SUNPO_METER_ROUND20;
                rec.TEI_LEN = getTetsuSlitYokohokyoTeiLen(rec);   // 単独定着長さのみ。フック等の長さを足して、鉄筋比較の長さとする。
                rec.TGT_KASHO = CalTsugiteKasho((int)rec.TEKIN_KEI, (decimal)rec.TEKIN_LEN, (decimal)rec.TEI_LEN);
                // Splice length is only looked up when a splice is counted, with code 11 for a
                // blank TAIKB_KBN and 12 otherwise.
                if ((decimal)rec.TGT_KASHO > 0)
                {
                    // 対象側RCのため、耐震壁から取る。短い鉄筋分が多すぎる対応は、付着割裂までで見るため、ここでは無し
                    if (CommonUtility.IsNullSpace(KL.TAIKB_KBN) == "")
                    {
                        rec.TGT_LEN = getKabeTeichakuTsugiteNagasa(11, KL.CON_KYODO_CD, rec.ZAI_CD, (int)rec.TEKIN_KEI);
                    }
                    else
                    {
                        rec.TGT_LEN = getKabeTeichakuTsugiteNagasa(12, KL.CON_KYODO_CD, rec.ZAI_CD, (int)rec.TEKIN_KEI);
                    }
                }
                rec.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(rec);

                rec.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(rec.TEKIN_TOTAL_LEN);

                // Count and places come straight from the slit settings, with multiplier 1.
                rec.TEKIN_HON = KL.YOKO_SLIT_HOKYO_HON; 
                rec.TEKIN_KASHO = M.SLIT_YKJIKU_HOKYO_KASHO; 
                rec.TEKIN_BAISU = 1;

                rec.TEKIN_SURYO = SetCalcTekinSuryo(rec);
                rec.TEKIN_JURYO = 0;
                setCalTetsuPCkbnResult(rec,PCKBNTYPE.RC);  // PCKBN判定

                rec.MEMO = "ｽﾘ軸";
                SetKeisanRecord(rec);
            }
        }

        /// <summary>
        /// スリット補強遂直平を取る
        /// </summary>
        /// <param name="iSlit_atsu"></param>
        /// <param name="suichokuFlg"></param>
        /// <returns></returns>
        private decimal getCalSlitSuichokuSuiheiTekinLen(int iSlit_atsu, bool suichokuFlg)
        {
            decimal teiLen;
            // タテ補強筋
            if (suichokuFlg)
            {
                // A positive given thickness is used as is in both directions; dividing by 1000
                // turns 25 into 0.025.
                if (iSlit_atsu > 0)
                {
                    teiLen = (decimal)iSlit_atsu / (decimal)1000.0;
                }
                else
                {
                    // Without a given thickness the vertical case falls back to the calculated
                    // thickness sCal.iSlitCalcAtsu.
                    teiLen = (decimal)sCal.iSlitCalcAtsu / (decimal)1000.0;
                }

                return teiLen;
            }
            else
            {
                // ヨコ補強筋
                if (iSlit_atsu > 0)
                {
                    teiLen = (decimal)iSlit_atsu / (decimal)1000.0;
                }
                else
                {
                    // The horizontal case falls back to its own calculated thickness
                    // sCal.iSlitCalcAtsuSuihei.
                    teiLen = (decimal)sCal.iSlitCalcAtsuSuihei / (decimal)1000.0;
                }

                return teiLen;
            }
        }

        /// <summary>
        /// 鉄筋スリット水平平補連続定着長を取る
        /// </summary>
        /// <param name="uKeisan"></param>
        /// <returns></returns>
        private decimal getCalSlitSuichokuSuiheiTeiLen(UdtKeisan uKeisan)
        {
            
            // With the connection flag set, the anchorage comes from the length formula
            // SLIT_TSUNAGI_LEN_SHIKI; otherwise it comes from table code 9 or 10.
            if ( keisanJoken.SLIT_TSUNAGI_FLG  == true)
            {
                uKeisan.HIDARI_TEI_LEN = CalTeichakuTsugiteNagasaShiki(keisanJoken.SLIT_TSUNAGI_LEN_SHIKI, KL.CON_KYODO_CD, uKeisan.ZAI_CD, (int)uKeisan.TEKIN_KEI);
            }
            else
            {           
                int dKabeKijun = CommonUtility.IsNullSpace(KL.TAIKB_KBN) == "" ? 9 : 10;      // 横補強筋は対象側RC
                uKeisan.HIDARI_TEI_LEN = getKabeTeichakuTsugiteNagasa(dKabeKijun, KL.CON_KYODO_CD, uKeisan.ZAI_CD, uKeisan.TEKIN_KEI);
            }
            // Both ends get the same length, so the result is twice it: 0.3 gives 0.6.
            uKeisan.MIGI_TEI_LEN = uKeisan.HIDARI_TEI_LEN;


            return (decimal)(uKeisan.HIDARI_TEI_LEN + uKeisan.MIGI_TEI_LEN);
        }

        /// <summary>
        /// 鉄筋スリット水平平補遂直平を取る
        /// </summary>
        private void setTetsuSlitSuichokuYokohokyoData()
        {
            // runFlg stays false when there is no manual instruction and automatic calculation is
            // off, so that side is skipped.
            bool runFlg = false;

            // 左スリット補強計算
            if (CommonUtility.IsNullSpace(M.SLIT_HOKYO_CALC_SHIJI_HIDARI) == "1") // 手動計算の指示：「1」 
            {
                // 指示の場合
                runFlg = true;
            }
            else
            {
                //自動計算の場合
                if (keisanJoken.SLIT_HOKYO_AUTO_CALC_FLG == true)
                {
                    // 自動補強計算指示があったところ、もしくは長さが指定されたところだけやる
                    if ((CommonUtility.IsNullSpace(M.SLIT_AUTO_CALC_SHIJI_HIDARI) == "1") // 自動計算の指示：「1」 
                        || (M.SLIT_LEN_HIDARI_METER > 0))
                    {
                        // With automatic calculation on, either an automatic instruction of "1" or
                        // a given left length is enough to run.
                        runFlg = true;
                    }
                    else
                    {
                        runFlg = false;
                    }
                }
            }

            if (runFlg)
            {
                // Left is processed before right, and each call stores its slit length in its own
                // field.
                setTetsuSlitSuichokuYokohokyoSb(SLITSICHOKUHOKYO.HIDARI);
            }

            // 右スリット補強計算
            runFlg = false;
            // The right side is decided the same way, but M's strings are compared directly here
            // rather than through IsNullSpace.
            if (M.SLIT_HOKYO_CALC_SHIJI_MIGI == "1") // 手動計算の指示：「1」 
            {
                // 指示の場合
                runFlg = true;
            }
            else
            {
                //自動計算の場合

                if (keisanJoken.SLIT_HOKYO_AUTO_CALC_FLG == true)
                {
                    // 自動補強計算指示があったところ、もしくは長さが指定されたところだけやる
                    if ((M.SLIT_AUTO_CALC_SHIJI_MIGI == "1") // 自動計算の指示：「1」 
                        || (M.SLIT_LEN_MIGI_METER > 0))
                    {
                        runFlg = true;
                    }
                    else
                    {
                        runFlg = false;
                    }
                }
            }

            if (runFlg)
            {
                setTetsuSlitSuichokuYokohokyoSb(SLITSICHOKUHOKYO.MIGI);
            }


        }

        /// <summary>
        /// 鉄筋スリット水平平補を行う
        /// </summary>
        private void setTetsuSlitSuichokuYokohokyoSb(SLITSICHOKUHOKYO eType)
        {
            // Without a diameter or a pitch there are no bars to place; returning here also keeps
            // a zero pitch out of CalTekinHonsu.
            if (KL.SUICHOKU_SLIT_HOKYO_KEI == 0 || KL.SUICHOKU_SLIT_HOKYO_PITCH_METER == 0)
            {
                return;
            }

            UdtKeisan rec;
            decimal kabeHaba;
            int iSlit_Atsu;
            string memo;

            if (eType == SLITSICHOKUHOKYO.HIDARI)
            {
                // A given slit length wins; otherwise the length is the wall height value times
                // the place count minus the join fitting length, e.g. 2.5 × 2 − 0.3 = 4.7.
                iSlit_Atsu = (int)M.SLIT_ATSU_HIDARI;
                if (M.SLIT_LEN_HIDARI_METER > 0)
                {
                    kabeHaba = (decimal)M.SLIT_LEN_HIDARI_METER;
                }
                else
                {
                    kabeHaba = sCal.minusMashiKabedaka * (int)M.KASHO - getCalJoinTateguLen(JOINTATEGULEN.HIDARI); // 改めて長さを取りなおす
                }
                memo = "ｽﾘ左";
                // The length is stored in dSlitNagasaL before the check below, so a value of 0 or
                // less is kept there too.
                dSlitNagasaL = kabeHaba;
            }
            else
            {
                iSlit_Atsu = (int)M.SLIT_ATSU_MIGI;
                //抜け寸法から スリット長さを取る
                if (M.SLIT_LEN_MIGI_METER > 0)
                {
                    kabeHaba = (decimal)M.SLIT_LEN_MIGI_METER;
                }
                else
                {
                    kabeHaba = sCal.minusMashiKabedaka * (int)M.KASHO - getCalJoinTateguLen(JOINTATEGULEN.MIGI); // 改めて長さを取りなおす
                }
                memo = "ｽﾘ右";
                // The right length is stored in dSlitNagasaR the same way, also before the check.
                dSlitNagasaR = kabeHaba;
            }

            // A length of 0 or less, for example when the join fitting exceeds the wall height
            // value, adds no record.
            if (kabeHaba <= 0)
            {
                return;
            }


            rec = getKabeKeisanRrecord();

            rec.BUZAI_CD = 3;
            rec.TEKIN_NM = GetTekinNm(10, 11);
            rec.TEKIN_TYPE = 0;
            rec.ZAI_CD = KL.SUICHOKU_SLIT_HOKYO_ZAI_CD;
            rec.TEKIN_KEI = KL.SUICHOKU_SLIT_HOKYO_KEI;


            // Each bar is as long as the slit thickness, using the vertical fallback thickness.
            rec.TEKIN_LEN = getCalSlitSuichokuSuiheiTekinLen(iSlit_Atsu, true);  // 横補強筋は水平

            rec.TEI_LEN = getCalSlitSuichokuSuiheiTeiLen(rec);   // フック用定着長
            rec.TGT_KASHO = 0;                                  // 水平補強は分けない
            rec.TGT_LEN = 0;
            rec.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(rec);

            rec.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(rec.TEKIN_TOTAL_LEN);

            // If CalTekinHonsu gives 4 for the length and pitch, 5 bars are recorded.
            rec.TEKIN_HON = CalTekinHonsu(kabeHaba, (decimal)KL.SUICHOKU_SLIT_HOKYO_PITCH_METER) + 1; // 最終の合わせ鉄筋まで配置する

            // One place and multiplier 1, since the count already covers the whole slit length.
            rec.TEKIN_KASHO = 1;
            rec.TEKIN_BAISU = 1;

            rec.TEKIN_SURYO = SetCalcTekinSuryo(rec);
            rec.TEKIN_JURYO = 0;
            setCalTetsuPCkbnResult(rec, PCKBNTYPE.RC);

            rec.MEMO = memo;         
            SetKeisanRecord(rec);
        }
        
        /// <summary>
        /// 鉄筋スリット水平平補を行う
        /// </summary>
        private void setTetsuSlitSuiheibuhokyoData()
        {
            UdtKeisan rec;
            decimal kabeHaba;

            // Without a diameter or a pitch there are no bars, and a zero pitch never reaches
            // CalTekinHonsu.
            if (KL.SUIHEI_SLIT_HOKYO_KEI == 0 || KL.SUIHEI_SLIT_HOKYO_PITCH_METER == 0)
            {
                return;
            }

            bool runFlg = false;

            // The lower slit is run on a manual instruction of "1", or with automatic calculation
            // on and either an automatic instruction or a given length.
            if (M.SLIT_HOKYO_CALC_SHIJI_SHITA == "1") // 手動計算の指示：「1」 
            {
                // 指示の場合
                runFlg = true;
            }
            else
            {
                //自動計算の場合

                if (keisanJoken.SLIT_HOKYO_AUTO_CALC_FLG == true)
                {
                    // 自動補強計算指示があったところ、もしくは長さが指定されたところだけやる
                    if ((M.SLIT_AUTO_CALC_SHIJI_SHITA == "1") // 自動計算の指示：「1」 
                        || (M.SLIT_LEN_SHITA_METER > 0))
                    {
                        runFlg = true;
                    }
                    else
                    {
                        runFlg = false;
                    }
                }
            }


            if (runFlg)
            {
                // A given length wins; otherwise it is the wall width value times the place count
                // minus the lower join fitting length.
                if (M.SLIT_LEN_SHITA_METER > 0)
                {
                    kabeHaba = (decimal)M.SLIT_LEN_SHITA_METER;
                }
                else
                {
                    kabeHaba = sCal.minusMashiKabehaba * (int)M.KASHO - getCalJoinTateguLen(JOINTATEGULEN.SHITA); // 改めて長さを取りなおす
                }
                // Unlike the side slits, dSlitNagasaD is only set once the length is known to be
                // positive.
                if (kabeHaba <= 0)
                {
                    return;
                }
                dSlitNagasaD = kabeHaba;

                rec = getKabeKeisanRrecord();

                rec.BUZAI_CD = 3;
                rec.TEKIN_NM = GetTekinNm(10, 10);
                rec.TEKIN_TYPE = 0;
                rec.ZAI_CD = KL.SUIHEI_SLIT_HOKYO_ZAI_CD;
                rec.TEKIN_KEI = KL.SUIHEI_SLIT_HOKYO_KEI;


                // Bar length is the lower slit thickness, falling back to the horizontal
                // calculated thickness.
                rec.TEKIN_LEN = getCalSlitSuichokuSuiheiTekinLen((int)M.SLIT_ATSU_SHITA,false);     // 横補強筋は水平

                rec.TEI_LEN = getCalSlitSuichokuSuiheiTeiLen(rec);   // フック用定着長
                rec.TGT_KASHO = 0;                                  // 水平補強は分けない
                rec.TGT_LEN = 0;
                rec.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(rec);

                rec.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(rec.TEKIN_TOTAL_LEN);

                // For example, a count of 6 from CalTekinHonsu records 7 bars.
                rec.TEKIN_HON = CalTekinHonsu(kabeHaba, (decimal)KL.SUIHEI_SLIT_HOKYO_PITCH_METER) + 1; // 最終の合わせ鉄筋まで配置する

                rec.TEKIN_KASHO = 1;
                rec.TEKIN_BAISU = 1;

                rec.TEKIN_SURYO = SetCalcTekinSuryo(rec);
                rec.TEKIN_JURYO = 0;
                setCalTetsuPCkbnResult(rec,PCKBNTYPE.RC);

                // The memo marks the lower slit record, matching the left and right slit records.
                rec.MEMO = "ｽﾘ下";
                SetKeisanRecord(rec);
            }
        }
        #endregion
    }
}
