/*
 * Builds rebar quantity records for a wall, covering up to sixteen extra bar slots and the minus
 * bars placed at left, right and bottom slits, and also decides slit thicknesses. Each producing
 * path gets a fresh UdtKeisan from getKabeKeisanRrecord, fills its fields, and derives anchorage,
 * total length, count and quantity through helpers. It then stores the record with
 * SetKeisanRecord. The paths share class state: slit lengths (dSlitNagasaL/R/D,
 * dKaikoSlitNagasaD), the bar lists lstYokokin and lstTatekin, and the objects sCal, KL, M and
 * kabeKijun. Within each builder the fields must be filled in the order shown, because later
 * helpers read the earlier fields.
 */
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using System.Collections.Generic;

namespace K_RC_SERVER.Calc
{
    public partial class N010_KabeKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// 壁鉄筋数計算記載
        /// </summary>
        private void calTetsuKabeOther()
        {
            //鉄筋情報キーテーブル作成
            Dictionary<string, decimal> dicTetsuInfo = new Dictionary<string, decimal>();
            // The three values are handed to CalOtherTekin under the keys T, W and H.
            // Dictionary.Add throws on a repeated key, so each key may be added only once.
            dicTetsuInfo.Add("T",KL_ATSU_METER_ROUND20);
            dicTetsuInfo.Add("W",UCHI_SUNPO_METER_ROUND20);
            // The dictionary is built once, before the loop, and the same instance is passed for
            // all sixteen slots.
            dicTetsuInfo.Add("H", sCal.kabedaka);
                                                
            // Each pass reads one numbered slot from KL. The switch covers every value from 1 to
            // 16, so all the locals below are overwritten on each pass.
            for (int i = 1; i <= 16; i++)
            {
                // These defaults are only initial values; every case assigns all nine locals.
                string strName = "";       //部材名
                string strZaiCD = "";      //材質
                int iKei =0;          //径
                string strLength = "";     //長さ指示
                string strTeiLength = "";  //定着長さ指示
                string strTgtLength = "";  //定着基本長さ指示
                int iHon =0;           //本数
                string strPitchLength = "";//ピッチ距離指示
                decimal dPitchLength =0;    //ピッチ距離

                switch (i)
                {
                    // Each case copies the same nine fields from its own numbered slot. Adding a
                    // slot means adding a case here and raising the loop bound together.
                    case 1:
                        strName = KL.HOKA_1_NM;
                        strZaiCD = KL.HOKA_1_ZAI_CD;
                        // The diameter, count and pitch are read through .Value before the iKei
                        // check, so they are read for unused slots as well.
                        iKei = KL.HOKA_1_KEI.Value;
                        strLength = KL.HOKA_1_LEN_SHIKI;
                        strTeiLength = KL.HOKA_1_TEI_LEN_SHIKI;
                        strTgtLength = KL.HOKA_1_TGT_LEN_SHIKI;
                        iHon = KL.HOKA_1_HON.Value;
                        strPitchLength = KL.HOKA_1_PITCH_LEN_SHIKI;
                        dPitchLength = KL.HOKA_1_PITCH_METER.Value;
                        break;

                    case 2:
                        strName = KL.HOKA_2_NM;
                        strZaiCD = KL.HOKA_2_ZAI_CD;
                        iKei = KL.HOKA_2_KEI.Value;
                        strLength = KL.HOKA_2_LEN_SHIKI;
                        strTeiLength = KL.HOKA_2_TEI_LEN_SHIKI;
                        strTgtLength = KL.HOKA_2_TGT_LEN_SHIKI;
                        iHon = KL.HOKA_2_HON.Value;
                        strPitchLength = KL.HOKA_2_PITCH_LEN_SHIKI;
                        dPitchLength = KL.HOKA_2_PITCH_METER.Value;
                        break;

                    case 3:
                        strName = KL.HOKA_3_NM;
                        strZaiCD = KL.HOKA_3_ZAI_CD;
                        iKei = KL.HOKA_3_KEI.Value;
                        strLength = KL.HOKA_3_LEN_SHIKI;
                        strTeiLength = KL.HOKA_3_TEI_LEN_SHIKI;
                        strTgtLength = KL.HOKA_3_TGT_LEN_SHIKI;
                        iHon = KL.HOKA_3_HON.Value;
                        strPitchLength = KL.HOKA_3_PITCH_LEN_SHIKI;
                        dPitchLength = KL.HOKA_3_PITCH_METER.Value;
                        break;

                    case 4:
                        strName = KL.HOKA_4_NM;
                        strZaiCD = KL.HOKA_4_ZAI_CD;
                        iKei = KL.HOKA_4_KEI.Value;
                        strLength = KL.HOKA_4_LEN_SHIKI;
                        strTeiLength = KL.HOKA_4_TEI_LEN_SHIKI;
                        strTgtLength = KL.HOKA_4_TGT_LEN_SHIKI;
                        iHon = KL.HOKA_4_HON.Value;
                        strPitchLength = KL.HOKA_4_PITCH_LEN_SHIKI;
                        dPitchLength = KL.HOKA_4_PITCH_METER.Value;
                        break;

                    case 5:
                        strName = KL.HOKA_5_NM;
                        strZaiCD = KL.HOKA_5_ZAI_CD;
                        iKei = KL.HOKA_5_KEI.Value;
                        strLength = KL.HOKA_5_LEN_SHIKI;
                        strTeiLength = KL.HOKA_5_TEI_LEN_SHIKI;
                        strTgtLength = KL.HOKA_5_TGT_LEN_SHIKI;
                        iHon = KL.HOKA_5_HON.Value;
                        strPitchLength = KL.HOKA_5_PITCH_LEN_SHIKI;
                        dPitchLength = KL.HOKA_5_PITCH_METER.Value;
                        break;

                    case 6:
                        strName = KL.HOKA_6_NM;
                        strZaiCD = KL.HOKA_6_ZAI_CD;
                        iKei = KL.HOKA_6_KEI.Value;
                        strLength = KL.HOKA_6_LEN_SHIKI;
                        strTeiLength = KL.HOKA_6_TEI_LEN_SHIKI;
                        strTgtLength = KL.HOKA_6_TGT_LEN_SHIKI;
                        iHon = KL.HOKA_6_HON.Value;
                        strPitchLength = KL.HOKA_6_PITCH_LEN_SHIKI;
                        dPitchLength = KL.HOKA_6_PITCH_METER.Value;
                        break;

                    case 7:
                        strName = KL.HOKA_7_NM;
                        strZaiCD = KL.HOKA_7_ZAI_CD;
                        iKei = KL.HOKA_7_KEI.Value;
                        strLength = KL.HOKA_7_LEN_SHIKI;
                        strTeiLength = KL.HOKA_7_TEI_LEN_SHIKI;
                        strTgtLength = KL.HOKA_7_TGT_LEN_SHIKI;
                        iHon = KL.HOKA_7_HON.Value;
                        strPitchLength = KL.HOKA_7_PITCH_LEN_SHIKI;
                        dPitchLength = KL.HOKA_7_PITCH_METER.Value;
                        break;

                    case 8:
                        strName = KL.HOKA_8_NM;
                        strZaiCD = KL.HOKA_8_ZAI_CD;
                        iKei = KL.HOKA_8_KEI.Value;
                        strLength = KL.HOKA_8_LEN_SHIKI;
                        strTeiLength = KL.HOKA_8_TEI_LEN_SHIKI;
                        strTgtLength = KL.HOKA_8_TGT_LEN_SHIKI;
                        iHon = KL.HOKA_8_HON.Value;
                        strPitchLength = KL.HOKA_8_PITCH_LEN_SHIKI;
                        dPitchLength = KL.HOKA_8_PITCH_METER.Value;
                        break;

                    case 9:
                        strName = KL.HOKA_9_NM;
                        strZaiCD = KL.HOKA_9_ZAI_CD;
                        iKei = KL.HOKA_9_KEI.Value;
                        strLength = KL.HOKA_9_LEN_SHIKI;
                        strTeiLength = KL.HOKA_9_TEI_LEN_SHIKI;
                        strTgtLength = KL.HOKA_9_TGT_LEN_SHIKI;
                        iHon = KL.HOKA_9_HON.Value;
                        strPitchLength = KL.HOKA_9_PITCH_LEN_SHIKI;
                        dPitchLength = KL.HOKA_9_PITCH_METER.Value;
                        break;

                    case 10:
                        strName = KL.HOKA_10_NM;
                        strZaiCD = KL.HOKA_10_ZAI_CD;
                        iKei = KL.HOKA_10_KEI.Value;
                        strLength = KL.HOKA_10_LEN_SHIKI;
                        strTeiLength = KL.HOKA_10_TEI_LEN_SHIKI;
                        strTgtLength = KL.HOKA_10_TGT_LEN_SHIKI;
                        iHon = KL.HOKA_10_HON.Value;
                        strPitchLength = KL.HOKA_10_PITCH_LEN_SHIKI;
                        dPitchLength = KL.HOKA_10_PITCH_METER.Value;
                        break;

                    case 11:
                        strName = KL.HOKA_11_NM;
                        strZaiCD = KL.HOKA_11_ZAI_CD;
                        iKei = KL.HOKA_11_KEI.Value;
                        strLength = KL.HOKA_11_LEN_SHIKI;
                        strTeiLength = KL.HOKA_11_TEI_LEN_SHIKI;
                        strTgtLength = KL.HOKA_11_TGT_LEN_SHIKI;
                        iHon = KL.HOKA_11_HON.Value;
                        strPitchLength = KL.HOKA_11_PITCH_LEN_SHIKI;
                        dPitchLength = KL.HOKA_11_PITCH_METER.Value;
                        break;

                    case 12:
                        strName = KL.HOKA_12_NM;
                        strZaiCD = KL.HOKA_12_ZAI_CD;
                        iKei = KL.HOKA_12_KEI.Value;
                        strLength = KL.HOKA_12_LEN_SHIKI;
                        strTeiLength = KL.HOKA_12_TEI_LEN_SHIKI;
                        strTgtLength = KL.HOKA_12_TGT_LEN_SHIKI;
                        iHon = KL.HOKA_12_HON.Value;
                        strPitchLength = KL.HOKA_12_PITCH_LEN_SHIKI;
                        dPitchLength = KL.HOKA_12_PITCH_METER.Value;
                        break;

                    case 13:
                        strName = KL.HOKA_13_NM;
                        strZaiCD = KL.HOKA_13_ZAI_CD;
                        iKei = KL.HOKA_13_KEI.Value;
                        strLength = KL.HOKA_13_LEN_SHIKI;
                        strTeiLength = KL.HOKA_13_TEI_LEN_SHIKI;
                        strTgtLength = KL.HOKA_13_TGT_LEN_SHIKI;
                        iHon = KL.HOKA_13_HON.Value;
                        strPitchLength = KL.HOKA_13_PITCH_LEN_SHIKI;
                        dPitchLength = KL.HOKA_13_PITCH_METER.Value;
                        break;

                    case 14:
                        strName = KL.HOKA_14_NM;
                        strZaiCD = KL.HOKA_14_ZAI_CD;
                        iKei = KL.HOKA_14_KEI.Value;
                        strLength = KL.HOKA_14_LEN_SHIKI;
                        strTeiLength = KL.HOKA_14_TEI_LEN_SHIKI;
                        strTgtLength = KL.HOKA_14_TGT_LEN_SHIKI;
                        iHon = KL.HOKA_14_HON.Value;
                        strPitchLength = KL.HOKA_14_PITCH_LEN_SHIKI;
                        dPitchLength = KL.HOKA_14_PITCH_METER.Value;
                        break;

                    case 15:
                        strName = KL.HOKA_15_NM;
                        strZaiCD = KL.HOKA_15_ZAI_CD;
                        iKei = KL.HOKA_15_KEI.Value;
                        strLength = KL.HOKA_15_LEN_SHIKI;
                        strTeiLength = KL.HOKA_15_TEI_LEN_SHIKI;
                        strTgtLength = KL.HOKA_15_TGT_LEN_SHIKI;
                        iHon = KL.HOKA_15_HON.Value;
                        strPitchLength = KL.HOKA_15_PITCH_LEN_SHIKI;
                        dPitchLength = KL.HOKA_15_PITCH_METER.Value;
                        break;

                    case 16:
                        strName = KL.HOKA_16_NM;
                        strZaiCD = KL.HOKA_16_ZAI_CD;
                        iKei = KL.HOKA_16_KEI.Value;
                        strLength = KL.HOKA_16_LEN_SHIKI;
                        strTeiLength = KL.HOKA_16_TEI_LEN_SHIKI;
                        strTgtLength = KL.HOKA_16_TGT_LEN_SHIKI;
                        iHon = KL.HOKA_16_HON.Value;
                        strPitchLength = KL.HOKA_16_PITCH_LEN_SHIKI;
                        dPitchLength = KL.HOKA_16_PITCH_METER.Value;
                        break;
                }

                // A slot whose diameter is zero or negative produces no record; this is how empty
                // slots are skipped.
                if (iKei > 0)
                {

                    // Each used slot gets its own record, so a slot's values never carry into the
                    // next slot's record.
                    UdtKeisan K = getKabeKeisanRrecord();

                    // All slot values are forwarded unchanged. The fourth argument is the constant
                    // 1, and M.KASHO is passed through retZeroToOne before use.
                    CalOtherTekin(K,
                                  KL.CON_KYODO_CD,
                                  dicTetsuInfo,
                                  1,
                                  retZeroToOne(M.KASHO.Value).Value,
                                  strName,
                                  strZaiCD,
                                  iKei,
                                  strLength,
                                  strTeiLength,
                                  strTgtLength,
                                  iHon,
                                  strPitchLength,
                                  dPitchLength);

                    // The record is stored only after CalOtherTekin has filled it in, once per
                    // used slot.
                    SetKeisanRecord(K);
                }
            }
        }

        /// <summary>
        /// スリット計算開始
        /// </summary>
        void calSlitMain()
        {
            // Slit rebar records are produced first, then setSlitKaikoMawariData runs.
            setTetsuKabeSlitData();//鉄筋
            setSlitKaikoMawariData();//開口補強キャンセル
        }

        /// <summary>
        /// 縦筋、横筋の本数計算(マイナス筋）
        /// </summary>
        /// <returns></returns>
        private int getTetsuSlitSyukinMinusYkHon(int iShori, decimal dSlitLen)
        {
            // Stays 0 for any iShori outside 1 to 15, so an unknown processing index yields a
            // record with zero bars.
            int iHon = 0;
            // The cases use only three counting forms. One form is the count at the bar pitch plus
            // one (1, 4, 7, 10, 14). Another is the count at twice the pitch plus one (2, 5, 8,
            // 11). The third is the count at twice the pitch with no extra bar (3, 6, 9, 12). Case
            // 13 doubles the pitch count and adds one, and case 15 takes the pitch count alone.
            switch ( iShori)
            {
                //        pitch	  mod		    Sabun                   sum	  　baisu      hon
                // ---------------------------------------------------------------------------
                //        0        1	SlitLen - pitch mod)		0   1	  1                hon=0
                //        0        0	SlitLen                         | 	  0                hon=0
                // ---------------------------------------------------------------------------
                // Short  0        1        1	SlitLen - pitch	                0   1	  4	          hon=(hon(interge) + 1)
                // Short  0        1        2      SlitLen - pitch	                0   1	  12	  hon=(hon(interge) + 1)
                //            直下外側横筋
                // Short  1        1        1	(SlitLen - pitch) / 2 *  2 	0   1	  8	          hon=hon(interge) * 2
                // Short  1        1        2       (SlitLen - pitch) / 2 *  2	0   1	  24	  hon=hon(interge) * 2
                //            周囲直下内側横筋
                // Short  2        1        1	SlitLen / pitch * 2	        0   1	  8	          hon=hon(interge)
                // Short  2        1        2       SlitLen / pitch * 2	                0   1	  24	  hon=hon(interge)
                ////     扉開閉部補強
                // Short 29        1        1       SlitLen / pitch	                0   1	  2               hon=hon(interge)+1
                // Short 99        1        1       SlitLen / pitch	                0   1	  そのまま        hon=hon(interge)+1
                //     その他Lスリット(外部の場合)
                // Short       1                1	SlitLen - pitch	                0   1	  4	          hon=←を1で割る+1
                //             (内部の場合)
                // Short       1                0    SlitLen                         0   1     4               hon=hon(interge) 
                //     その他Rスリット(外部の場合)
                // Short       1                1	SlitLen - pitch	                0   1	  4	          hon=←を1で割る+1
                //            (内部の場合)
                // Short       0                0    SlitLen                         0   1     4               hon=hon(interge) 
                //     その他Tスリット
                // Short       1                1	SlitLen - pitch	                0   1	  4               hon=←を1で2倍して+1
                // Short       0                0    SlitLen                         0   1     4               hon=←を1で2倍

                case 1: //開口Lスリット             
                    // For example, if CalTekinHonsu returns 5 for this slit length, the result is
                    // 6: one bar per pitch interval plus the closing bar.
                    iHon = CalTekinHonsu(dSlitLen, KL.SOTO_YOKOKIN_PITCH_METER.Value) + 1;
                    break;
                case 2: //ため用横筋A                 
                    // Doubling the pitch halves the spacing count before the closing bar is added.
                    // If CalTekinHonsu returns 3 at the doubled pitch, the result is 4.
                    iHon = CalTekinHonsu(dSlitLen, KL.SOTO_YOKOKIN_PITCH_METER.Value * 2) + 1;
                    break;
                case 3://開口扉部周囲
                    // Same doubled pitch as case 2 but without the extra bar, so a CalTekinHonsu
                    // result of 3 stays 3.
                    iHon = CalTekinHonsu(dSlitLen, KL.SOTO_YOKOKIN_PITCH_METER.Value * 2);
                    break;
                case 4://開口Rスリット             
                    iHon = CalTekinHonsu(dSlitLen, KL.SOTO_YOKOKIN_PITCH_METER.Value) + 1;
                    break;
                case 5://開口Rスリット
                    iHon = CalTekinHonsu(dSlitLen, KL.SOTO_YOKOKIN_PITCH_METER.Value * 2) + 1;
                    break;
                case 6://開口扉部周囲
                    iHon = CalTekinHonsu(dSlitLen, KL.SOTO_YOKOKIN_PITCH_METER.Value * 2);
                    break;

                case 7://開口Lスリット             
                    // Cases 7 to 9 are the only ones here that use the UCHI horizontal pitch;
                    // every other case uses the SOTO horizontal pitch.
                    iHon = CalTekinHonsu(dSlitLen, KL.UCHI_YOKOKIN_PITCH_METER.Value) + 1;
                    break;
                case 8://ため用横筋A                 
                    iHon = CalTekinHonsu(dSlitLen, KL.UCHI_YOKOKIN_PITCH_METER.Value * 2) + 1;
                    break;
                case 9://開口扉部周囲
                    iHon = CalTekinHonsu(dSlitLen, KL.UCHI_YOKOKIN_PITCH_METER.Value * 2);
                    break;

                case 10://開口Lスリット             
                    iHon = CalTekinHonsu(dSlitLen, KL.SOTO_YOKOKIN_PITCH_METER.Value) + 1;
                    break;
                case 11://ため用横筋A                 
                    iHon = CalTekinHonsu(dSlitLen, KL.SOTO_YOKOKIN_PITCH_METER.Value * 2) + 1;
                    break;
                case 12://開口扉部周囲
                    iHon = CalTekinHonsu(dSlitLen, KL.SOTO_YOKOKIN_PITCH_METER.Value * 2);
                    break;

                case 13://その他Tスリット
                    // The pitch count is doubled before the single extra bar is added. A
                    // CalTekinHonsu result of 5 gives 5 * 2 + 1 = 11.
                    iHon = CalTekinHonsu(dSlitLen, KL.SOTO_YOKOKIN_PITCH_METER.Value) * 2 + 1;
                    break;
                case 14://外
                    iHon = CalTekinHonsu(dSlitLen, KL.SOTO_YOKOKIN_PITCH_METER.Value) + 1;
                    break;
                case 15://内
                    // Uses the same pitch as case 14 but adds no closing bar, so for the same slit
                    // length it returns one less than case 14.
                    iHon = CalTekinHonsu(dSlitLen, KL.SOTO_YOKOKIN_PITCH_METER.Value);
                    break;
            }

            // Only the count is returned; the caller multiplies it by places and multiplier
            // through SetCalcTekinSuryo.
            return iHon;
        }

        /// <summary>
        /// 鉄筋・スリット周囲補強（スリット出隅横マイナス筋）
        /// </summary>
        private void setTetsuSlitSyukinMinusData()
        {

            #region （スリット出隅横マイナス筋(左側)天井・床の場合継手一定なので鉄筋も天井４本、床５本したがって、横筋外と横筋内が９個入る。外横筋差し筋に関わるため要考）
            // Left slit bars are produced only when the left slit length is positive; a zero
            // length skips the whole block.
            if (dSlitNagasaL > 0)
            {
                //（追加項目）
                foreach (typeTetsuInfo uYokokin in lstYokokin)
                {
                    // Both the left anchorage coefficient and the bar's own tei_L must be
                    // positive. The bar's tei_L becomes the anchorage length, with a fixed
                    // multiplier of 1.
                    if (sCal.yokokinTeiKeisuHidari > 0 && uYokokin.tei_L > 0)
                    {
                        //丸鉄筋もしくは、鉄筋の場合
                        setTetsuSlitSyukinMinusYkSb(uYokokin, dSlitNagasaL, 1, uYokokin.tei_L);
                    }
                }
            }
            #endregion

            #region （スリット出隅横マイナス筋(右側)）
            // The right side mirrors the left, but it tests the right coefficient and passes the
            // bar's tei_R as anchorage.
            if (dSlitNagasaR > 0)
            {

                foreach (typeTetsuInfo uYokokin in lstYokokin)
                {
                    if ((sCal.yokokinTeiKeisuMigi > 0 && uYokokin.tei_R > 0))
                    {
                        //丸鉄筋もしくは、鉄筋の場合
                        setTetsuSlitSyukinMinusYkSb(uYokokin, dSlitNagasaR, 1, uYokokin.tei_R);
                    }
                }
            }
            #endregion

            #region （スリット出隅横マイナス筋(下側)）
            // The bottom side walks the vertical bar list instead of the horizontal one, and uses
            // the bottom slit length.
            if (dSlitNagasaD > 0)
            {
                foreach (typeTetsuInfo uTatekin in lstTatekin)
                {
                    // When TATEKIN_KBN is "1" or "5", a positive tei_R is not required, because
                    // getTetsuSlitSyukinMinusTkTeiLen then computes the anchorage through
                    // getKabeTeichakuTsugiteNagasa instead of using tei_R.
                    if (sCal.tatekinKeisuShita > 0 && (uTatekin.tei_R > 0 ||
                        M.TATEKIN_KBN == "1" ||  //丸鉄筋の場合
                        M.TATEKIN_KBN == "5"))    //耐震ブレース
                    {
                        setTetsuSlitSyukinMinusTkSb(uTatekin, dSlitNagasaD);
                    }
                }
            }
            #endregion
            //開口下用

            if (dKaikoSlitNagasaD > 0)
            {
                // Runs the same filter over the same vertical bars, using the opening's bottom
                // slit length. When both bottom lengths are positive, one vertical bar can yield
                // two records.
                foreach (typeTetsuInfo uTatekin in lstTatekin)
                {
                    if (sCal.tatekinKeisuShita > 0 && (uTatekin.tei_R > 0 ||
                        M.TATEKIN_KBN == "1" ||  //丸鉄筋の場合
                        M.TATEKIN_KBN == "5"))    //耐震ブレース

                    {
                        // The count for this record is derived from dKaikoSlitNagasaD, not
                        // dSlitNagasaD.
                        setTetsuSlitSyukinMinusTkSb(uTatekin, dKaikoSlitNagasaD);
                    }
                }
            }


        }

        /// <summary>
        ///スリット出隅横マイナス筋
        /// </summary>
        /// <param name="uYokokin"></param>
        /// <param name="dSlitLen"></param>
        /// <param name="iBaisu"></param>
        /// <param name="dTeiLen"></param>
        private void setTetsuSlitSyukinMinusYkSb(typeTetsuInfo uYokokin, decimal dSlitLen, int? iBaisu, decimal? dTeiLen)
        {
            // A bar with diameter 0 produces no record. The vertical builder below has no such
            // check.
            if (uYokokin.tekin_kei != 0)
            {
                UdtKeisan K = getKabeKeisanRrecord();

                #region 共通編集
                K.BUZAI_CD = uYokokin.buzai_cd; //部材コード
                K.TEKIN_NM = uYokokin.tekin_nm; //鉄筋名称
                K.TEKIN_TYPE = uYokokin.tekin_type; //鉄筋・メット筋・縦筋・横筋の別
                K.ZAI_CD = uYokokin.zai_cd; //鉄筋の材質コード
                K.TEKIN_KEI = uYokokin.tekin_kei; //鉄筋径
                K.TEKIN_LEN = 0; //鉄筋の長さ
                // The left anchorage is zero and the whole anchorage is placed on the right side.
                // With dTeiLen 0.5, TEI_LEN becomes 0 + 0.5 = 0.5.
                K.HIDARI_TEI_LEN = 0;

                K.MIGI_TEI_LEN = dTeiLen;

                // TEI_LEN must be set before SetCalcTekinTotalMinusLen runs, because that helper
                // receives the whole record.
                K.TEI_LEN = K.HIDARI_TEI_LEN + K.MIGI_TEI_LEN;

                // Basic anchorage places and length are zeroed so that they add nothing to the
                // totals derived next.
                K.TGT_KASHO = 0; //定着基本長さ
                K.TGT_LEN = 0; //定着基本長さ
                // The total is derived from the record as filled so far, with bar length 0, so it
                // depends on the anchorage set above.
                K.TEKIN_TOTAL_LEN = SetCalcTekinTotalMinusLen(K); //所要鉄筋長さ(鉄筋長さ＋定着長さ)
                // The converted length is derived from the total just computed, so these two lines
                // must stay in this order.
                K.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(K.TEKIN_TOTAL_LEN); //定着換算長さ
                // The count depends on the bar's processing index and the slit length, not on the
                // bar's own pitch. An index outside 1 to 15 gives 0.
                K.TEKIN_HON = getTetsuSlitSyukinMinusYkHon(uYokokin.shori_index, dSlitLen); //(スリットの区分値により本数が違う）
                K.TEKIN_KASHO = uYokokin.tekin_kasho.Value; //鉄筋の箇所数
                // A null multiplier becomes 0, which makes the quantity below zero. The callers in
                // this class always pass 1.
                K.TEKIN_BAISU = iBaisu ?? 0; //鉄筋の倍数
                // This must follow the count, places and multiplier assignments, because the
                // quantity is derived from those three fields.
                K.TEKIN_SURYO = SetCalcTekinSuryo(K); //鉄筋数量(本数×倍数×箇所数)
                // Weight is stored as zero on these minus records rather than computed.
                K.TEKIN_JURYO = 0; //鉄筋重量(所要鉄筋長さ* mm3 * 7.87(比重)) 
                //施工性確認／配筋位置チェック用変数追加
                K.PC_KBN_CD = uYokokin.pc_kbn_cd; //PC区分(PCaまたはＰＣＦ)
                K.PC_KBN_CD_SUB = uYokokin.pc_kbn_cd_sub; //PC関連区分（外部）
                K.MEMO = "";
                #endregion
                // One record is stored per qualifying bar and side.
                SetKeisanRecord(K);
            }
        }

        /// <summary>
        /// スリット出隅横マイナス筋(下側)の本数
        /// </summary>
        /// <param name="iShori"></param>
        /// <param name="dSlitLen"></param>
        /// <returns></returns>
        private int getTetsuSlitSyukinMinusTkHon(int iShori, decimal dSlitLen)
        {
            // Stays 0 for any iShori outside 1 to 15.
            int iHon = 0;
            // Same three counting forms and case grouping as the horizontal version, but using the
            // vertical pitches. Cases 7 to 9 use the UCHI vertical pitch and all others the SOTO
            // vertical pitch.
            switch ( iShori)
            {
                //        pitch     mod         Sabun                   sum          baisu      hon
                // ---------------------------------------------------------------------------
                //        0        1        SlitLen - pitch mod)		0   1	  1                hon=0
                //        0        0        SlitLen                         | 	  0                hon=0
                // ---------------------------------------------------------------------------
                // Short  0        1        1      SlitLen - pitch	                0   1	  4	          hon=(hon(interge) + 1)
                // Short  0        1        2      SlitLen - pitch	                0   1	  12	  hon=(hon(interge) + 1)
                //            直下外側横筋
                // Short  1        1        1	(SlitLen - pitch) / 2 *  2 	0   1	  8	          hon=hon(interge) * 2
                // Short  1        1        2      (SlitLen - pitch) / 2 *  2     0   1	  24	  hon=hon(interge) * 2
                //            周囲直下内側横筋
                // Short  2        1        1	SlitLen / pitch * 2	        0   1	  8	          hon=hon(interge)
                // Short  2        1        2       SlitLen / pitch * 2	                0   1	  24	  hon=hon(interge)
                ////   扉開閉部補強
                // Short 29        1        1       SlitLen / pitch	                0   1	  2               hon=hon(interge)+1
                // Short 99        1        1       SlitLen / pitch	                0   1	  そのまま        hon=hon(interge)+1
                //    その他Lスリット(外部の場合)
                // Short       1                1	SlitLen - pitch	                0   1	  0	          hon=hon(interge) + 1
                //           (内部の場合)
                // Short       1                0       SlitLen                         0   1     4               hon=hon(interge) 
                //    その他Rスリット(外部の場合)
                // Short       1                1	SlitLen - pitch	                0   1	  4	          hon=hon(interge) + 1
                //           (内部の場合)
                // Short       0                0       SlitLen                         0   1     4               hon=hon(interge) 
                //    その他Tスリット
                // Short       1                1	SlitLen - pitch	                0   1	  4               hon=←を1で2倍して+1
                // Short       0                0       SlitLen                         0   1     4               hon=←を1で2倍

                case 1: //開口下スリット             
                    // For example, if CalTekinHonsu returns 4 at the outer vertical pitch, the
                    // result is 5.
                    iHon = CalTekinHonsu(dSlitLen, KL.SOTO_TATEKIN_PITCH_METER.Value) + 1;
                    break;
                case 2: //ため下用横筋A                 
                    // The count at twice the outer vertical pitch, plus the closing bar.
                    iHon = CalTekinHonsu(dSlitLen, KL.SOTO_TATEKIN_PITCH_METER.Value * 2) + 1;
                    break;
                case 3://開口扉下部周囲
                    // The count at twice the pitch with no closing bar, matching cases 6, 9 and
                    // 12.
                    iHon = CalTekinHonsu(dSlitLen, KL.SOTO_TATEKIN_PITCH_METER.Value * 2);
                    break;
                case 4://開口下Rスリット             
                    iHon = CalTekinHonsu(dSlitLen, KL.SOTO_TATEKIN_PITCH_METER.Value) + 1;
                    break;
                case 5://開口下Rスリット
                    iHon = CalTekinHonsu(dSlitLen, KL.SOTO_TATEKIN_PITCH_METER.Value * 2) + 1;
                    break;
                case 6://開口扉下部周囲
                    iHon = CalTekinHonsu(dSlitLen, KL.SOTO_TATEKIN_PITCH_METER.Value * 2);
                    break;

                case 7://開口下Lスリット             
                    // One of the three cases that read the inner vertical pitch.
                    iHon = CalTekinHonsu(dSlitLen, KL.UCHI_TATEKIN_PITCH_METER.Value) + 1;
                    break;
                case 8://ため下用横筋A                 
                    iHon = CalTekinHonsu(dSlitLen, KL.UCHI_TATEKIN_PITCH_METER.Value * 2) + 1;
                    break;
                case 9://開口下扉部周囲
                    iHon = CalTekinHonsu(dSlitLen, KL.UCHI_TATEKIN_PITCH_METER.Value * 2);
                    break;

                case 10://開口下Lスリット             
                    iHon = CalTekinHonsu(dSlitLen, KL.SOTO_TATEKIN_PITCH_METER.Value) + 1;
                    break;
                case 11://ため下用横筋A                 
                    iHon = CalTekinHonsu(dSlitLen, KL.SOTO_TATEKIN_PITCH_METER.Value * 2) + 1;
                    break;
                case 12://開口下扉部周囲
                    iHon = CalTekinHonsu(dSlitLen, KL.SOTO_TATEKIN_PITCH_METER.Value * 2);
                    break;

                case 13://その他Tスリット
                    // The pitch count is doubled before adding one. A CalTekinHonsu result of 4
                    // gives 9.
                    iHon = CalTekinHonsu(dSlitLen, KL.SOTO_TATEKIN_PITCH_METER.Value) * 2 + 1;
                    break;
                case 14://外下
                    iHon = CalTekinHonsu(dSlitLen, KL.SOTO_TATEKIN_PITCH_METER.Value) + 1;
                    break;
                case 15://内下
                    // The count at the outer vertical pitch with no closing bar, one less than
                    // case 14 for the same length.
                    iHon = CalTekinHonsu(dSlitLen, KL.SOTO_TATEKIN_PITCH_METER.Value);
                    break;
            }

            return iHon;
        }


        /// <summary>
        /// 所要鉄筋長さ(縦筋下用)
        /// </summary>
        /// <param name="uTatekin"></param>
        /// <param name="uKeisan"></param>
        /// <returns></returns>
        private decimal getTetsuSlitSyukinMinusTkTeiLen(typeTetsuInfo uTatekin, UdtKeisan uKeisan)
        {

            // Fills the left anchorage first. Bar kinds "1" and "5" compute it from the concrete
            // code, material and diameter; every other kind copies the bar's tei_R.
            switch (M.TATEKIN_KBN)
            {
                case "1"://丸鉄筋
                case "5"://耐震ブレース

                    // The helper's first argument is 3 when IsNullSpace of TAIKB_KBN yields an
                    // empty string and 4 otherwise. The same choice is repeated for the right side
                    // below.
                    if (CommonUtility.IsNullSpace(KL.TAIKB_KBN) == "")
                    {
                        uKeisan.HIDARI_TEI_LEN = getKabeTeichakuTsugiteNagasa(3, KL.CON_KYODO_CD, uKeisan.ZAI_CD, uKeisan.TEKIN_KEI);
                    }
                    else
                    {
                        uKeisan.HIDARI_TEI_LEN = getKabeTeichakuTsugiteNagasa(4, KL.CON_KYODO_CD, uKeisan.ZAI_CD, uKeisan.TEKIN_KEI);
                    }
                    break;

                default:

                    uKeisan.HIDARI_TEI_LEN = uTatekin.tei_R;
                    break;
            }

            #region '鉄筋の長さの計算
            // The right anchorage for kinds "1" and "5" is chosen from four sCal values by the
            // bar's processing index. An index not listed leaves MIGI_TEI_LEN as it already was on
            // the record.
            if (M.TATEKIN_KBN == "1" || M.TATEKIN_KBN == "5")//丸鉄筋又は、耐震ブレースの縦筋は下用
            {
                // Indexes 1, 2, 4, 5, 10, 11, 13 and 14 use sotoChuoSashikinShita1. Indexes 3, 6,
                // 12 and 15 use sotoChuoSashikinShita2. Indexes 7 and 8 use
                // uchiChuoSashikinShita1, and 9 uses uchiChuoSashikinShita2.
                switch (uTatekin.shori_index) //'KIN_SHORI　１：片スリット出隅補強　　２：片スリット　　３：両スリット　　４：片スリット　５：片スリット　　６：両スリット　　　1~6:外側
                {
                    case 1:
                    case 2:
                    case 4:
                    case 5:
                    case 10:
                    case 11:
                    case 13:  //その他Ｔスリット
                    case 14:
                        uKeisan.MIGI_TEI_LEN = sCal.sotoChuoSashikinShita1;
                        break;
                    case 3:
                    case 6:
                    case 12:
                    case 15:
                        uKeisan.MIGI_TEI_LEN = sCal.sotoChuoSashikinShita2;
                        break;
                    case 7:
                    case 8:
                        uKeisan.MIGI_TEI_LEN = sCal.uchiChuoSashikinShita1;
                        break;
                    case 9:
                        uKeisan.MIGI_TEI_LEN = sCal.uchiChuoSashikinShita2;
                        break;
                }
            }
            else
            {
                // For other kinds a right anchorage is computed only when TATEKIN_KBN is blank by
                // IsNullSpace and kabeKijun.TGT_KEISU_1 is positive. Otherwise it is set to zero.
                if (CommonUtility.IsNullSpace(M.TATEKIN_KBN) == "" && kabeKijun.TGT_KEISU_1 > 0)
                {
                    if (CommonUtility.IsNullSpace(KL.TAIKB_KBN) == "")
                    {
                        uKeisan.MIGI_TEI_LEN = getKabeTeichakuTsugiteNagasa(3, KL.CON_KYODO_CD, uKeisan.ZAI_CD, uKeisan.TEKIN_KEI);
                    } //異形筋の場合
                    else
                    {
                        uKeisan.MIGI_TEI_LEN = getKabeTeichakuTsugiteNagasa(4, KL.CON_KYODO_CD, uKeisan.ZAI_CD, uKeisan.TEKIN_KEI);
                    }
                }
                else
                {
                    uKeisan.MIGI_TEI_LEN = 0;
                }
            }

            // Writes the sum onto the passed record as well as returning it, so the record already
            // carries both parts. For example, left 0.4 and right 0.3 give 0.7.
            uKeisan.TEI_LEN = uKeisan.MIGI_TEI_LEN + uKeisan.HIDARI_TEI_LEN;

            // TEI_LEN is read through .Value, so the sum above must produce a value for this
            // return to succeed.
            return uKeisan.TEI_LEN.Value;

            #endregion
        }

        /// <summary>
        /// スリット出隅横マイナス筋(下側)
        /// </summary>
        private void setTetsuSlitSyukinMinusTkSb(typeTetsuInfo uTatekin, decimal dSlitLen)
        {

            #region 共通編集
            // Unlike the horizontal builder, this one has no diameter check, so every bar passed
            // in produces a record.
            UdtKeisan K = getKabeKeisanRrecord();
            K.BUZAI_CD = uTatekin.buzai_cd; //部材コード
            K.TEKIN_NM = uTatekin.tekin_nm; //鉄筋名称
            K.TEKIN_TYPE = uTatekin.tekin_type; //鉄筋・メット筋・縦筋・横筋の別
            K.ZAI_CD = uTatekin.zai_cd; //鉄筋の材質コード
            K.TEKIN_KEI = uTatekin.tekin_kei; //鉄筋径
            K.TEKIN_LEN = 0; //鉄筋の長さ
            // This fills HIDARI_TEI_LEN, MIGI_TEI_LEN and TEI_LEN together. It must run before the
            // total length is derived.
            K.TEI_LEN = getTetsuSlitSyukinMinusTkTeiLen(uTatekin, K); //定着長さ

            // Basic anchorage fields are zeroed, as in the horizontal builder.
            K.TGT_KASHO = 0; //定着基本長さ
            K.TGT_LEN = 0; //定着基本長さ

            // The bar length is 0, so the total here depends on the anchorage just computed.
            K.TEKIN_TOTAL_LEN = SetCalcTekinTotalMinusLen(K); //所要鉄筋長さ(鉄筋長さ＋定着長さ)

            // Must follow the total, because the converted length is derived from it.
            K.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(K.TEKIN_TOTAL_LEN); //定着換算長さ

            // The count is derived from the bar's processing index and the slit length passed in,
            // which differs between the slit and opening-slit calls.
            K.TEKIN_HON = getTetsuSlitSyukinMinusTkHon(uTatekin.shori_index, dSlitLen); //(スリットの区分値により本数が違う）

            K.TEKIN_KASHO = uTatekin.tekin_kasho.Value; //鉄筋の箇所数
            // The multiplier is fixed at 1 here rather than passed in.
            K.TEKIN_BAISU = 1; //鉄筋の倍数
            // Must follow the count, places and multiplier assignments, which feed the quantity.
            K.TEKIN_SURYO = SetCalcTekinSuryo(K); //鉄筋数量(本数×倍数×箇所数)
            // Weight is stored as zero, as in the horizontal builder.
            K.TEKIN_JURYO = 0; //鉄筋重量(所要鉄筋長さ* mm3 * 7.87(比重)) 
                               //施工性確認／配筋位置チェック用変数追加
            K.PC_KBN_CD = uTatekin.pc_kbn_cd; //PC区分(PCaまたはＰＣＦ)
            K.PC_KBN_CD_SUB = uTatekin.pc_kbn_cd_sub; //PC関連区分（外部）
            K.MEMO = "";
            #endregion
            // One record is stored per call.
            SetKeisanRecord(K);
        }

        /// <summary>
        /// 壁用スリット編集
        /// </summary>
        private void setTetsuKabeSlitData()
        {
            // Each side is edited independently. A side is processed when its auto-calculation
            // flag is "1" or its given length is positive; a null length fails the comparison.
            if (M.SLIT_AUTO_CALC_SHIJI_HIDARI == "1" ||
                (M.SLIT_LEN_HIDARI_METER > 0 && M.SLIT_LEN_HIDARI_METER != null))
            {
                // Left, right and bottom are handled in that fixed order, each through
                // setSlitKabeSb with its own KABESLIT value.
                setSlitKabeSb(KABESLIT.HIDARI);
            }

            if (M.SLIT_AUTO_CALC_SHIJI_MIGI == "1" ||
                (M.SLIT_LEN_MIGI_METER > 0 && M.SLIT_LEN_MIGI_METER != null))
            {
                setSlitKabeSb(KABESLIT.MIGI);
            }

            if (M.SLIT_AUTO_CALC_SHIJI_SHITA == "1" ||
                (M.SLIT_LEN_SHITA_METER > 0 && M.SLIT_LEN_SHITA_METER != null))
            {
                setSlitKabeSb(KABESLIT.SHITA);
            }
        }

        /// <summary>
        /// 壁用スリット厚さ設定
        /// </summary>
        /// <returns></returns>
        private int? getCalKabeSlit_atsu(int? iCalSlitAtsu, bool suichokuFlg)
        {
            // The initial 0 is always replaced by one of the branches below.
            int? rtnVal = 0;
            // When suichokuFlg is true the fallback is sCal.iSlitCalcAtsu; otherwise it is
            // sCal.iSlitCalcAtsuSuihei.
            if (suichokuFlg)
            {
                //            '鉄筋の径を使用する場合
                if (iCalSlitAtsu > 0 && iCalSlitAtsu != null)
                {
                    // A positive passed thickness always wins, whatever the flag. For example, 25
                    // returns 25.
                    rtnVal = iCalSlitAtsu;
                }
                else
                {
                    // A null, zero or negative passed value falls back to the class-wide value in
                    // sCal.
                    rtnVal = sCal.iSlitCalcAtsu;
                }
            }
            else
            {
                //            '鉄筋の径を使用する場合                'DB情報なし
                if (iCalSlitAtsu > 0 && iCalSlitAtsu != null)
                {
                    rtnVal = iCalSlitAtsu;
                }
                else
                {
                    // The same fallback rule as above, using the other sCal value.
                    rtnVal = sCal.iSlitCalcAtsuSuihei;
                }
            }

            // Can return null only if the chosen sCal value is null; a passed value is returned
            // only when it is positive.
            return rtnVal;
        }
    }
}
