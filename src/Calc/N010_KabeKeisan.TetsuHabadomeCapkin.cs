/*
 * Builds wall rebar take-off records for four kinds of extra bars: reinforcement along slits
 * around openings, width-holding ties, cap bars on wall edges and wall-to-floor joint
 * reinforcement. Each record starts from getKabeKeisanRrecord and takes its material code,
 * diameter, length and count from the wall bar settings (KL), the member (M) or the wall standard
 * (kabeKijun), then goes to SetKeisanRecord. The helpers that derive total length, converted
 * length and quantity receive the partly filled record, so fields are set in a fixed order before
 * each call. setTetsuKaikoMawariSlitData and setTetsuYukaJoinHokyokinData only decide which
 * records to add and leave the building to their Sb methods, while the cap-bar method hands each
 * bar to setKabeCapkinData.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using K_RC_SERVER.Utility;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 壁計算処理用クラスメソッド
    /// </summary>
    public partial class N010_KabeKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// 鉄筋計算--丸開口補強スリットパラメータ
        /// </summary>
        /// <param name="eType">鉄筋計算--丸開口補強スリットの種類</param>
        private void setTetsuKaikoMawariSlitSb(KAIKOMAWARISLIT eType)
        {
            // Builds one slit reinforcement record for the chosen direction; the vertical and
            // horizontal branches differ only in their settings, name key, length flag and memo.
            UdtKeisan rec;
            string tekinNm = "";
            string zaiCd = "";
            string memo = "";
            int iKei;
            decimal dTeiLen;
            int iHon;
            if (eType == KAIKOMAWARISLIT.SUICHOKU)
            {
                tekinNm = GetTekinNm((int)CommonConstants.KEISANKUBUN_PART.KabeKeisan,
                    (int)N010KabeBuzaiData.BuzaiKbn.KaikoMawariSheetRoot);

                zaiCd = KL.SUICHOKU_SLIT_HOKYO_ZAI_CD;
                // A vertical diameter of 0 means no bars in that direction, so the method returns
                // before any record is created.
                if (KL.SUICHOKU_SLIT_HOKYO_KEI == 0)
                {
                    return;
                }
                iKei = (int)KL.SUICHOKU_SLIT_HOKYO_KEI;
                // The true flag marks the vertical case for the length helper; the horizontal
                // branch passes false together with the horizontal slit thickness.
                dTeiLen = getCalSlitSuichokuSuiheiTekinLen((int)M.KAIKO_MAWARI_SLIT_ATSU_SUICHOKU, true);
                // The count is the result from slit length and pitch plus one; e.g. if
                // CalTekinHonsu yields 4, then 5 bars are recorded.
                iHon = CalTekinHonsu((decimal)M.KAIKO_MAWARI_SLIT_LEN_SUICHOKU_METER, (decimal)KL.SUICHOKU_SLIT_HOKYO_PITCH_METER) + 1;
                memo = "ｽﾘ垂直";
            }
            else
            {
                tekinNm = GetTekinNm((int)CommonConstants.KEISANKUBUN_PART.KabeKeisan,
                    (int)N010KabeBuzaiData.BuzaiKbn.KaikoMWSuihekiSp);
                zaiCd = KL.SUIHEI_SLIT_HOKYO_ZAI_CD;
                // As in the vertical branch, a horizontal diameter of 0 ends the method with no
                // record.
                if (KL.SUIHEI_SLIT_HOKYO_KEI == 0)
                {
                    return;
                }
                iKei = (int)KL.SUIHEI_SLIT_HOKYO_KEI;
                dTeiLen = getCalSlitSuichokuSuiheiTekinLen((int)M.KAIKO_MAWARI_SLIT_ATSU_SUIHEI, false);
                iHon = CalTekinHonsu((decimal)M.KAIKO_MAWARI_SLIT_LEN_SUIHEI_METER,
                    (decimal)KL.SUIHEI_SLIT_HOKYO_PITCH_METER) + 1;
                memo = "ｽﾘ水平";

                // Only the horizontal branch stores the slit length in the shared field
                // dKaikoSlitNagasaD, and only when it is not null; the vertical branch leaves that
                // field as it was.
                if (M.KAIKO_MAWARI_SLIT_LEN_SUIHEI_METER != null)
                {
                    dKaikoSlitNagasaD = (decimal)M.KAIKO_MAWARI_SLIT_LEN_SUIHEI_METER;
                }
            }

            rec = getKabeKeisanRrecord();
            rec.BUZAI_CD = (int)CommonConstants.BUZAI_CD.btZ;
            rec.TEKIN_NM = tekinNm;
            rec.TEKIN_TYPE = 0;
            rec.ZAI_CD = zaiCd;
            rec.TEKIN_KEI = iKei;
            rec.TEKIN_LEN = dTeiLen;
            // The hook length is derived from the record itself, so the material, diameter and bar
            // length must already be set.
            rec.TEI_LEN = getCalSlitSuichokuSuiheiTeiLen(rec);
            rec.TGT_KASHO = 0;
            rec.TGT_LEN = 0;
            // Total length is taken after bar length, hook and lap fields are filled, and the
            // converted length is then derived from that total.
            rec.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(rec);
            rec.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(rec.TEKIN_TOTAL_LEN);
            rec.TEKIN_HON = iHon;
            // Places and multiplier are fixed at 1 here, unlike the width-tie and floor-joint
            // records, which use M.KASHO as multiplier.
            rec.TEKIN_KASHO = 1;
            rec.TEKIN_BAISU = 1;
            rec.TEKIN_SURYO = SetCalcTekinSuryo(rec);
            rec.TEKIN_JURYO = 0;
            setCalTetsuPCkbnResult(rec, PCKBNTYPE.RC);  //鉄筋_積算PC区分
            rec.MEMO = memo;
            //テーブル追加
            SetKeisanRecord(rec);
        }

        /// <summary>
        /// 鉄筋計算--丸開口補強スリットデータ設定
        /// </summary>
        private void setTetsuKaikoMawariSlitData()
        {
            // Each direction gets a record only when its slit length is above zero; a null length
            // compares false and is skipped. The vertical record is always added before the
            // horizontal one.
            if (M.KAIKO_MAWARI_SLIT_LEN_SUICHOKU_METER > 0 && M.KAIKO_MAWARI_SLIT_LEN_SUICHOKU_METER != null)
            {
                setTetsuKaikoMawariSlitSb(KAIKOMAWARISLIT.SUICHOKU);
            }
            if (M.KAIKO_MAWARI_SLIT_LEN_SUIHEI_METER > 0 && M.KAIKO_MAWARI_SLIT_LEN_SUIHEI_METER != null)
            {
                setTetsuKaikoMawariSlitSb(KAIKOMAWARISLIT.SUIHEI);
            }
        }

        /// <summary>
        /// 鉄筋計算--はばドメ筋データ設定
        /// </summary>
        private void setTetsuHabadomekinData()
        {
            // One width-tie record per call, with its bar length taken from KL_ATSU_METER_ROUND20
            // and all hook and lap fields zero.
            UdtKeisan rec = getKabeKeisanRrecord();
            rec.BUZAI_CD = (int)CommonConstants.BUZAI_CD.btZ;
            rec.TEKIN_NM = GetTekinNm((int)CommonConstants.KEISANKUBUN_PART.KabeKeisan,
                    (int)N010KabeBuzaiData.BuzaiKbn.HabadomekinRoot);
            rec.TEKIN_TYPE = 0;
            rec.ZAI_CD = KL.HABADOME_ZAI_CD;
            rec.TEKIN_KEI = KL.HABADOME_KEI;
            rec.TEKIN_LEN = KL_ATSU_METER_ROUND20;
            rec.HIDARI_TEI_LEN = 0;
            rec.MIGI_TEI_LEN = 0;
            rec.TEI_LEN = 0;
            rec.TGT_KASHO = 0;
            rec.TGT_LEN = 0;
            rec.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(rec);
            rec.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(rec.TEKIN_TOTAL_LEN);

            // A pitch of exactly 0 gives zero bars; a null pitch fails this test and goes to the
            // counting branch.
            if (KL.HABADOME_PITCH_METER == 0 && KL.HABADOME_PITCH_METER != null)
            {
                rec.TEKIN_HON = 0;
            }
            else
            {
                // The count is a grid: bars along the wall height times bars along the inner
                // dimension. With the add flag true, each direction gets one more bar: if
                // CalTekinHonsu yields 10 for the height and 4 for the inner dimension, the count
                // is 11 × 5 = 55, otherwise 10 × 4 = 40. A false or null flag takes the else
                // branch.
                if (keisanJoken.KABE_HABADOME_HON_KASAN_FLG == true && keisanJoken.KABE_HABADOME_HON_KASAN_FLG != null)
                {
                    rec.TEKIN_HON = CalTekinHonsu(sCal.kabedaka, (decimal)KL.HABADOME_PITCH_METER) + 1;
                    rec.TEKIN_HON = rec.TEKIN_HON * (CalTekinHonsu(UCHI_SUNPO_METER_ROUND20, (decimal)KL.HABADOME_PITCH_METER) + 1);
                }
                else
                {
                    rec.TEKIN_HON = CalTekinHonsu(sCal.kabedaka, (decimal)KL.HABADOME_PITCH_METER);
                    rec.TEKIN_HON = rec.TEKIN_HON * (CalTekinHonsu(UCHI_SUNPO_METER_ROUND20, (decimal)KL.HABADOME_PITCH_METER));
                }
            }
            rec.TEKIN_KASHO = 1;
            // The multiplier M.KASHO repeats the quantity for each place of the member.
            rec.TEKIN_BAISU = M.KASHO;
            rec.TEKIN_SURYO = SetCalcTekinSuryo(rec);
            rec.TEKIN_JURYO = 0;
            setCalTetsuPCkbnResult(rec, PCKBNTYPE.RC);  //鉄筋_積算PC区分
            rec.MEMO = "";
            // Runs after the quantity is set and before the record is added, with the same pitch
            // used for the count.
            setKabeHabadomekinGenzanWork(rec, (decimal)KL.HABADOME_PITCH_METER);
            //テーブル追加
            SetKeisanRecord(rec);
        }

        /// <summary>
        /// 鉄筋計算--キャップ筋データ設定
        /// </summary>
        private void setTetsuCapkinData()
        {
            //上端
            if (CommonUtility.IsNullSpace(M.JOIN_BUI_MOJI_UE) == "")
            {
                // The top edge is handled only when its joint text reduces to an empty string
                // through IsNullSpace, and only if at least one horizontal cap diameter is above
                // zero. Top and bottom both read the horizontal cap settings, so they give the
                // same records when both qualify.
                if ((KL.SUIHEI_CAP_KEI_1 > 0 && KL.SUIHEI_CAP_KEI_1 != null) || (KL.SUIHEI_CAP_KEI_2 > 0 && KL.SUIHEI_CAP_KEI_2 != null))
                {
                    // A second diameter of exactly 0 gives one call of kind 3 for the first bar;
                    // any other value, null included, gives two calls of kind 4, one per material
                    // and diameter, sharing one pitch. E.g. diameters 13 and 0 give one call, 13
                    // and 10 give two.
                    if (KL.SUIHEI_CAP_KEI_2 == 0 && KL.SUIHEI_CAP_KEI_2 != null)
                    {
                        setKabeCapkinData(3,
                            KL.SUIHEI_CAP_ZAI_CD_1, (int)KL.SUIHEI_CAP_KEI_1, (decimal)KL.SUIHEI_CAP_PITCH_METER);
                    }
                    else
                    {
                        setKabeCapkinData(4,
                            KL.SUIHEI_CAP_ZAI_CD_1, (int)KL.SUIHEI_CAP_KEI_1, (decimal)KL.SUIHEI_CAP_PITCH_METER);
                        setKabeCapkinData(4,
                            KL.SUIHEI_CAP_ZAI_CD_2, (int)KL.SUIHEI_CAP_KEI_2, (decimal)KL.SUIHEI_CAP_PITCH_METER);
                    }
                }
            }

            //下端
            if (CommonUtility.IsNullSpace(M.JOIN_BUI_MOJI_SHITA) == "")
            {
                // The bottom edge repeats the top-edge rule with the same horizontal settings.
                if ((KL.SUIHEI_CAP_KEI_1 > 0 && KL.SUIHEI_CAP_KEI_1 != null) || (KL.SUIHEI_CAP_KEI_2 > 0 && KL.SUIHEI_CAP_KEI_2 != null))
                {
                    if (KL.SUIHEI_CAP_KEI_2 == 0 && KL.SUIHEI_CAP_KEI_2 != null)
                    {
                        setKabeCapkinData(3,
                            KL.SUIHEI_CAP_ZAI_CD_1, (int)KL.SUIHEI_CAP_KEI_1, (decimal)KL.SUIHEI_CAP_PITCH_METER);
                    }
                    else
                    {
                        setKabeCapkinData(4,
                            KL.SUIHEI_CAP_ZAI_CD_1, (int)KL.SUIHEI_CAP_KEI_1, (decimal)KL.SUIHEI_CAP_PITCH_METER);
                        setKabeCapkinData(4,
                            KL.SUIHEI_CAP_ZAI_CD_2, (int)KL.SUIHEI_CAP_KEI_2, (decimal)KL.SUIHEI_CAP_PITCH_METER);
                    }
                }
            }

            //左端
            if (CommonUtility.IsNullSpace(M.JOIN_BUI_MOJI_HIDARI) == "")
            {
                // Left and right edges read the vertical cap settings, using kind 1 for a single
                // bar and kind 2 when both bars are added.
                if ((KL.SUICHOKU_CAP_KEI_1 > 0 && KL.SUICHOKU_CAP_KEI_1 != null) || (KL.SUICHOKU_CAP_KEI_2 > 0 && KL.SUICHOKU_CAP_KEI_2 != null))
                {
                    if (KL.SUICHOKU_CAP_KEI_2 == 0 && KL.SUICHOKU_CAP_KEI_2 != null)
                    {
                        setKabeCapkinData(1,
                            KL.SUICHOKU_CAP_ZAI_CD_1, (int)KL.SUICHOKU_CAP_KEI_1, (decimal)KL.SUICHOKU_CAP_PITCH_METER);
                    }
                    else
                    {
                        setKabeCapkinData(2,
                            KL.SUICHOKU_CAP_ZAI_CD_1, (int)KL.SUICHOKU_CAP_KEI_1, (decimal)KL.SUICHOKU_CAP_PITCH_METER);
                        setKabeCapkinData(2,
                            KL.SUICHOKU_CAP_ZAI_CD_2, (int)KL.SUICHOKU_CAP_KEI_2, (decimal)KL.SUICHOKU_CAP_PITCH_METER);
                    }
                }
            }

            //右端
            if (CommonUtility.IsNullSpace(M.JOIN_BUI_MOJI_MIGI) == "")
            {
                // The right edge repeats the left-edge rule with the same vertical settings.
                if ((KL.SUICHOKU_CAP_KEI_1 > 0 && KL.SUICHOKU_CAP_KEI_1 != null) || (KL.SUICHOKU_CAP_KEI_2 > 0 && KL.SUICHOKU_CAP_KEI_2 != null))
                {
                    if (KL.SUICHOKU_CAP_KEI_2 == 0 && KL.SUICHOKU_CAP_KEI_2 != null)
                    {
                        setKabeCapkinData(1,
                            KL.SUICHOKU_CAP_ZAI_CD_1, (int)KL.SUICHOKU_CAP_KEI_1, (decimal)KL.SUICHOKU_CAP_PITCH_METER);
                    }
                    else
                    {
                        setKabeCapkinData(2,
                            KL.SUICHOKU_CAP_ZAI_CD_1, (int)KL.SUICHOKU_CAP_KEI_1, (decimal)KL.SUICHOKU_CAP_PITCH_METER);
                        setKabeCapkinData(2,
                            KL.SUICHOKU_CAP_ZAI_CD_2, (int)KL.SUICHOKU_CAP_KEI_2, (decimal)KL.SUICHOKU_CAP_PITCH_METER);
                    }
                }
            }
        }

        /// <summary>
        /// 鉄筋計算--壁床ジョイント補強筋データ設定
        /// </summary>
        private void setTetsuYukaJoinHokyokinData()
        {
            // Floor joint bars are considered only when at least one of the two lengths is nonzero
            // and the pitch is above zero.
            if (!(kabeKijun.YUKA_JOIN_HOKYO_LEN_1 == 0 && kabeKijun.YUKA_JOIN_HOKYO_LEN_2 == 0) &&
                kabeKijun.YUKA_JOIN_HOKYO_PITCH > 0 && kabeKijun.YUKA_JOIN_HOKYO_PITCH != null)
            {
                // An edge qualifies when its joint text is "S" or "FS" and its calculation
                // instruction is "1". Each qualifying edge adds its own record, and since the
                // builder takes no edge argument, top and bottom together give two identical
                // records.
                if (M.JOIN_BUI_MOJI_UE == "S" || M.JOIN_BUI_MOJI_UE == "FS")
                {
                    if (M.YUKA_HOKYO_CALC_SHIJI_UE == "1")
                    {
                        setTetsuYukaJoinHokyokinSb();
                    }
                }
                if (M.JOIN_BUI_MOJI_SHITA == "S" || M.JOIN_BUI_MOJI_SHITA == "FS")
                {
                    if (M.YUKA_HOKYO_CALC_SHIJI_SHITA == "1")
                    {
                        setTetsuYukaJoinHokyokinSb();
                    }
                }
            }
        }

        /// <summary>
        /// 鉄筋計算--壁床ジョイント補強筋パラメータ
        /// </summary>
        private void setTetsuYukaJoinHokyokinSb()
        {
            // Builds one floor-joint record from the wall standard and the bar settings.
            UdtKeisan rec = getKabeKeisanRrecord();
            rec.BUZAI_CD = (int)CommonConstants.BUZAI_CD.btZ;
            rec.TEKIN_NM = GetTekinNm((int)CommonConstants.KEISANKUBUN_PART.KabeKeisan,
                (int)N010KabeBuzaiData.BuzaiKbn.YukaJointHokyokin);
            rec.TEKIN_TYPE = 0;
            rec.ZAI_CD = kabeKijun.YUKA_JOIN_HOKYO_ZAI_CD;
            // The diameter is set first because the length formula below reads it: LEN_1 becomes
            // an expression such as "40D" for a value of 40, evaluated with the concrete strength,
            // material and diameter; LEN_2, in millimetres, is divided by 1000 and passed through
            // MRnd20 before being added, e.g. 150 becomes 0.15 before rounding.
            rec.TEKIN_KEI = kabeKijun.YUKA_JOIN_HOKYO_KEI;
            //長さ算出式　A＋Ｄ各値
            rec.TEKIN_LEN = CalTeichakuTsugiteNagasaShiki(kabeKijun.YUKA_JOIN_HOKYO_LEN_1 + "D", 
                KL.CON_KYODO_CD, rec.ZAI_CD, (int)rec.TEKIN_KEI) + CommonUtility.MRnd20(kabeKijun.YUKA_JOIN_HOKYO_LEN_2 / 1000m);
            rec.HIDARI_TEI_LEN = 0;
            rec.MIGI_TEI_LEN = 0;
            rec.TEI_LEN = 0;
            // The lap length is looked up only when at least one lap is counted; otherwise TGT_LEN
            // stays as getKabeKeisanRrecord left it.
            rec.TGT_KASHO = CalTsugiteKashoResult(rec);
            if (rec.TGT_KASHO > 0)
            {
                // An empty TAIKB_KBN looks up the lap length under the Hosokin part kind, any
                // other value under Taikabutsu.
                if (CommonUtility.IsNullSpace(KL.TAIKB_KBN) == "")
                {
                    rec.TGT_LEN = getKabeTeichakuTsugiteNagasa((int)N010KabeBuzaiData.BuzaiKbn.Hosokin,
                        KL.CON_KYODO_CD, rec.ZAI_CD, rec.TEKIN_KEI);
                }
                else
                {
                    rec.TGT_LEN = getKabeTeichakuTsugiteNagasa((int)N010KabeBuzaiData.BuzaiKbn.Taikabutsu,
                        KL.CON_KYODO_CD, rec.ZAI_CD, rec.TEKIN_KEI);
                }
            }

            rec.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(rec);
            rec.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(rec.TEKIN_TOTAL_LEN);

            // The pitch is converted from millimetres to metres, e.g. 200 becomes 0.2; null
            // becomes 0, though the caller reaches here only with a pitch above zero.
            decimal dTemp = (decimal)(kabeKijun.YUKA_JOIN_HOKYO_PITCH == null ? 0 : kabeKijun.YUKA_JOIN_HOKYO_PITCH) / 1000m;
            // Bars run along the inner dimension, with one added to the count from CalTekinHonsu.
            rec.TEKIN_HON = CalTekinHonsu(UCHI_SUNPO_METER_ROUND20, dTemp) + 1;
            rec.TEKIN_KASHO = 1;
            // The multiplier M.KASHO repeats the quantity for each place of the member.
            rec.TEKIN_BAISU = M.KASHO;
            rec.TEKIN_SURYO = SetCalcTekinSuryo(rec);
            rec.TEKIN_JURYO = 0;
            setCalTetsuPCkbnResult(rec, PCKBNTYPE.RC);  //鉄筋_積算PC区分
            rec.MEMO = "";
            //テーブル追加
            SetKeisanRecord(rec);
        }
    }
}
