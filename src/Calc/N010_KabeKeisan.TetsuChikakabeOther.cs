/*
 * Builds the rebar quantity and wall-slit records for one wall member, covering width-stopper
 * bars, up to sixteen extra bar slots, slits around openings, and the bars that bridge a door or
 * window opening. Each builder takes a fresh record from getKabeKeisanRrecord or
 * GetNewKabeslitRecord, fills it from the member row M, the wall lists CL and KL, the calculation
 * settings keisanJoken and the working values in sCal, and stores it with SetKeisanRecord or
 * SetKabeSlitRecord. calTetsukaikoMain runs the opening steps in a fixed order and adds cap bars
 * only when the settings ask for them. The vertical opening-bar builder also saves its diameter
 * and counts into instance fields just before it calls the relay-joint, gas-pressure and welding
 * steps.
 */
namespace K_RC_SERVER.Calc
{
    using System.Collections.Generic;
    using K_RC_COMMON_LIB.DataObject.UserDataType;
    using K_RC_COMMON_LIB.Utility;

    /// <summary>
    /// 壁計算クラス
    /// </summary>
    public partial class N010_KabeKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// 沈壁用の鉄筋計算
        /// </summary>
        private void setTetsuChikakabeHabadomekinData()
        {
            UdtKeisan udtKeisan = this.getKabeKeisanRrecord();
            // Part code 3 with type 0 marks this record as the width-stopper bar, and its name
            // comes from GetTekinNm(10, 12).
            udtKeisan.BUZAI_CD = 3;
            udtKeisan.TEKIN_NM = this.GetTekinNm(10, 12);
            udtKeisan.TEKIN_TYPE = 0;
            udtKeisan.ZAI_CD = CL.HABADOME_ZAI_CD;
            udtKeisan.TEKIN_KEI = CL.HABADOME_KEI;
            // Each bar spans the wall thickness from CL rounded to 0.20, with no anchorage and no
            // joints, so the total length that follows is worked out from this thickness alone.
            udtKeisan.TEKIN_LEN = CL_ATSU_METER_ROUND20;
            udtKeisan.HIDARI_TEI_LEN = 0m;
            udtKeisan.MIGI_TEI_LEN = 0m;
            udtKeisan.TEI_LEN = 0m;
            udtKeisan.TGT_KASHO = 0;
            udtKeisan.TGT_LEN = 0m;
            udtKeisan.TEKIN_TOTAL_LEN = this.SetCalcTekinTotalLen(udtKeisan);
            // The anchorage-equivalent length is derived from the total just computed, so it must
            // come after the line above.
            udtKeisan.TEIJAKU_KANSAN_LEN = this.CalTeijakuKanzanNagasa(udtKeisan.TEKIN_TOTAL_LEN);
            // A pitch of exactly zero means no width-stopper bars are placed, so the count is set
            // to 0 and no division by the pitch takes place.
            if (CL.HABADOME_PITCH_METER == 0 && CL.HABADOME_PITCH_METER != null)
            {
                /// ピッチが無し
                udtKeisan.TEKIN_HON = 0;
            }
            else
            {
                // When the add-one setting is true, each direction gets one extra bar before the
                // two counts are multiplied; a null or false setting uses the plain counts.
                if (this.keisanJoken.KABE_HABADOME_HON_KASAN_FLG != null && (bool)this.keisanJoken.KABE_HABADOME_HON_KASAN_FLG)
                {
                    // Count over the wall height from sCal.kabedaka, plus one; if CalTekinHonsu
                    // returned 4 here and 3 for the width, the result would be (4+1)*(3+1) = 20,
                    // against 4*3 = 12 without the setting.
                    udtKeisan.TEKIN_HON = this.CalTekinHonsu(this.sCal.kabedaka, (decimal)CL.HABADOME_PITCH_METER) + 1;
                    // The height count is multiplied by the count over the inner width rounded to
                    // 0.20, which gives a grid of bars across the wall face.
                    udtKeisan.TEKIN_HON = udtKeisan.TEKIN_HON * (this.CalTekinHonsu(UCHI_SUNPO_METER_ROUND20, (decimal)CL.HABADOME_PITCH_METER) + 1);
                }
                else
                {
                    // Without the add-one setting the two counts from CalTekinHonsu are multiplied
                    // as they stand.
                    udtKeisan.TEKIN_HON = this.CalTekinHonsu(this.sCal.kabedaka, (decimal)CL.HABADOME_PITCH_METER);
                    udtKeisan.TEKIN_HON = udtKeisan.TEKIN_HON * this.CalTekinHonsu(UCHI_SUNPO_METER_ROUND20, (decimal)CL.HABADOME_PITCH_METER);
                }
            }
            udtKeisan.TEKIN_KASHO = 1;
            // The multiplier is the member's occurrence count, so every copy of this member in
            // M.KASHO adds the same bars.
            udtKeisan.TEKIN_BAISU = M.KASHO;
            // The quantity is computed from the record fields set above, so the length, count,
            // location and multiplier must all be filled in before this call.
            udtKeisan.TEKIN_SURYO = this.SetCalcTekinSuryo(udtKeisan);
            udtKeisan.TEKIN_JURYO = 0;
            // Both PC division codes are fixed at "0" for this bar, and the weight is left at zero
            // on the record.
            udtKeisan.PC_KBN_CD = "0";
            udtKeisan.PC_KBN_CD_SUB = "0";
            this.SetKeisanRecord(udtKeisan);
        }

        /// <summary>
        /// Save対象以外の沈壁鉄筋計算
        /// </summary>
        private void calTetsuChikakabeOther()
        {
            // Base dimensions handed to CalOtherTekin together with each slot's formula strings: T
            // is the wall thickness, W is the inner width and H is the wall height, with T and W
            // rounded to 0.20.
            Dictionary<string, decimal> kijyunAtsu = new Dictionary<string, decimal>();
            kijyunAtsu.Add("T", CL_ATSU_METER_ROUND20);
            kijyunAtsu.Add("W", UCHI_SUNPO_METER_ROUND20);
            kijyunAtsu.Add("H", this.sCal.kabedaka);
            // The sixteen HOKA slots in CL are read one by one; each slot supplies a name,
            // material, diameter, length formula, anchorage formula, joint formula, count, pitch
            // formula and pitch.
            for (int i = 1; i <= 16; i++)
            {
                // The locals are reset on each pass so one slot's values never carry over into the
                // next.
                string tekin_nm = "";
                string zai_cd = "";
                int tekin_kei = 0;
                string len_shiki = "";
                string tei_shiki = "";
                string tgt_shiki = "";
                int tekin_hon = 0;
                string pitch_shiki = "";
                decimal pitch_met = 0m;
                switch (i)
                {
                    // Every case copies the same nine fields from its own HOKA slot; slot 1 is
                    // shown here and cases 2 to 16 repeat the pattern.
                    case 1:
                        tekin_nm = CL.HOKA_1_NM;
                        zai_cd = CL.HOKA_1_ZAI_CD;
                        tekin_kei = (int)CL.HOKA_1_KEI;
                        len_shiki = CL.HOKA_1_LEN_SHIKI;
                        tei_shiki = CL.HOKA_1_TEI_LEN_SHIKI;
                        tgt_shiki = CL.HOKA_1_TGT_LEN_SHIKI;
                        tekin_hon = (int)CL.HOKA_1_HON;
                        pitch_shiki = CL.HOKA_1_PITCH_LEN_SHIKI;
                        pitch_met = (decimal)CL.HOKA_1_PITCH_METER;
                        break;

                    case 2:
                        tekin_nm = CL.HOKA_2_NM;
                        zai_cd = CL.HOKA_2_ZAI_CD;
                        tekin_kei = (int)CL.HOKA_2_KEI;
                        len_shiki = CL.HOKA_2_LEN_SHIKI;
                        tei_shiki = CL.HOKA_2_TEI_LEN_SHIKI;
                        tgt_shiki = CL.HOKA_2_TGT_LEN_SHIKI;
                        tekin_hon = (int)CL.HOKA_2_HON;
                        pitch_shiki = CL.HOKA_2_PITCH_LEN_SHIKI;
                        pitch_met = (decimal)CL.HOKA_2_PITCH_METER;
                        break;

                    case 3:
                        tekin_nm = CL.HOKA_3_NM;
                        zai_cd = CL.HOKA_3_ZAI_CD;
                        tekin_kei = (int)CL.HOKA_3_KEI;
                        len_shiki = CL.HOKA_3_LEN_SHIKI;
                        tei_shiki = CL.HOKA_3_TEI_LEN_SHIKI;
                        tgt_shiki = CL.HOKA_3_TGT_LEN_SHIKI;
                        tekin_hon = (int)CL.HOKA_3_HON;
                        pitch_shiki = CL.HOKA_3_PITCH_LEN_SHIKI;
                        pitch_met = (decimal)CL.HOKA_3_PITCH_METER;
                        break;

                    case 4:
                        tekin_nm = CL.HOKA_4_NM;
                        zai_cd = CL.HOKA_4_ZAI_CD;
                        tekin_kei = (int)CL.HOKA_4_KEI;
                        len_shiki = CL.HOKA_4_LEN_SHIKI;
                        tei_shiki = CL.HOKA_4_TEI_LEN_SHIKI;
                        tgt_shiki = CL.HOKA_4_TGT_LEN_SHIKI;
                        tekin_hon = (int)CL.HOKA_4_HON;
                        pitch_shiki = CL.HOKA_4_PITCH_LEN_SHIKI;
                        pitch_met = (decimal)CL.HOKA_4_PITCH_METER;
                        break;

                    case 5:
                        tekin_nm = CL.HOKA_5_NM;
                        zai_cd = CL.HOKA_5_ZAI_CD;
                        tekin_kei = (int)CL.HOKA_5_KEI;
                        len_shiki = CL.HOKA_5_LEN_SHIKI;
                        tei_shiki = CL.HOKA_5_TEI_LEN_SHIKI;
                        tgt_shiki = CL.HOKA_5_TGT_LEN_SHIKI;
                        tekin_hon = (int)CL.HOKA_5_HON;
                        pitch_shiki = CL.HOKA_5_PITCH_LEN_SHIKI;
                        pitch_met = (decimal)CL.HOKA_5_PITCH_METER;
                        break;

                    case 6:
                        tekin_nm = CL.HOKA_6_NM;
                        zai_cd = CL.HOKA_6_ZAI_CD;
                        tekin_kei = (int)CL.HOKA_6_KEI;
                        len_shiki = CL.HOKA_6_LEN_SHIKI;
                        tei_shiki = CL.HOKA_6_TEI_LEN_SHIKI;
                        tgt_shiki = CL.HOKA_6_TGT_LEN_SHIKI;
                        tekin_hon = (int)CL.HOKA_6_HON;
                        pitch_shiki = CL.HOKA_6_PITCH_LEN_SHIKI;
                        pitch_met = (decimal)CL.HOKA_6_PITCH_METER;
                        break;

                    case 7:
                        tekin_nm = CL.HOKA_7_NM;
                        zai_cd = CL.HOKA_7_ZAI_CD;
                        tekin_kei = (int)CL.HOKA_7_KEI;
                        len_shiki = CL.HOKA_7_LEN_SHIKI;
                        tei_shiki = CL.HOKA_7_TEI_LEN_SHIKI;
                        tgt_shiki = CL.HOKA_7_TGT_LEN_SHIKI;
                        tekin_hon = (int)CL.HOKA_7_HON;
                        pitch_shiki = CL.HOKA_7_PITCH_LEN_SHIKI;
                        pitch_met = (decimal)CL.HOKA_7_PITCH_METER;
                        break;

                    case 8:
                        tekin_nm = CL.HOKA_8_NM;
                        zai_cd = CL.HOKA_8_ZAI_CD;
                        tekin_kei = (int)CL.HOKA_8_KEI;
                        len_shiki = CL.HOKA_8_LEN_SHIKI;
                        tei_shiki = CL.HOKA_8_TEI_LEN_SHIKI;
                        tgt_shiki = CL.HOKA_8_TGT_LEN_SHIKI;
                        tekin_hon = (int)CL.HOKA_8_HON;
                        pitch_shiki = CL.HOKA_8_PITCH_LEN_SHIKI;
                        pitch_met = (decimal)CL.HOKA_8_PITCH_METER;
                        break;

                    case 9:
                        tekin_nm = CL.HOKA_9_NM;
                        zai_cd = CL.HOKA_9_ZAI_CD;
                        tekin_kei = (int)CL.HOKA_9_KEI;
                        len_shiki = CL.HOKA_9_LEN_SHIKI;
                        tei_shiki = CL.HOKA_9_TEI_LEN_SHIKI;
                        tgt_shiki = CL.HOKA_9_TGT_LEN_SHIKI;
                        tekin_hon = (int)CL.HOKA_9_HON;
                        pitch_shiki = CL.HOKA_9_PITCH_LEN_SHIKI;
                        pitch_met = (decimal)CL.HOKA_9_PITCH_METER;
                        break;

                    case 10:
                        tekin_nm = CL.HOKA_10_NM;
                        zai_cd = CL.HOKA_10_ZAI_CD;
                        tekin_kei = (int)CL.HOKA_10_KEI;
                        len_shiki = CL.HOKA_10_LEN_SHIKI;
                        tei_shiki = CL.HOKA_10_TEI_LEN_SHIKI;
                        tgt_shiki = CL.HOKA_10_TGT_LEN_SHIKI;
                        tekin_hon = (int)CL.HOKA_10_HON;
                        pitch_shiki = CL.HOKA_10_PITCH_LEN_SHIKI;
                        pitch_met = (decimal)CL.HOKA_10_PITCH_METER;
                        break;

                    case 11:
                        tekin_nm = CL.HOKA_11_NM;
                        zai_cd = CL.HOKA_11_ZAI_CD;
                        tekin_kei = (int)CL.HOKA_11_KEI;
                        len_shiki = CL.HOKA_11_LEN_SHIKI;
                        tei_shiki = CL.HOKA_11_TEI_LEN_SHIKI;
                        tgt_shiki = CL.HOKA_11_TGT_LEN_SHIKI;
                        tekin_hon = (int)CL.HOKA_11_HON;
                        pitch_shiki = CL.HOKA_11_PITCH_LEN_SHIKI;
                        pitch_met = (decimal)CL.HOKA_11_PITCH_METER;
                        break;

                    case 12:
                        tekin_nm = CL.HOKA_12_NM;
                        zai_cd = CL.HOKA_12_ZAI_CD;
                        tekin_kei = (int)CL.HOKA_12_KEI;
                        len_shiki = CL.HOKA_12_LEN_SHIKI;
                        tei_shiki = CL.HOKA_12_TEI_LEN_SHIKI;
                        tgt_shiki = CL.HOKA_12_TGT_LEN_SHIKI;
                        tekin_hon = (int)CL.HOKA_12_HON;
                        pitch_shiki = CL.HOKA_12_PITCH_LEN_SHIKI;
                        pitch_met = (decimal)CL.HOKA_12_PITCH_METER;
                        break;

                    case 13:
                        tekin_nm = CL.HOKA_13_NM;
                        zai_cd = CL.HOKA_13_ZAI_CD;
                        tekin_kei = (int)CL.HOKA_13_KEI;
                        len_shiki = CL.HOKA_13_LEN_SHIKI;
                        tei_shiki = CL.HOKA_13_TEI_LEN_SHIKI;
                        tgt_shiki = CL.HOKA_13_TGT_LEN_SHIKI;
                        tekin_hon = (int)CL.HOKA_13_HON;
                        pitch_shiki = CL.HOKA_13_PITCH_LEN_SHIKI;
                        pitch_met = (decimal)CL.HOKA_13_PITCH_METER;
                        break;

                    case 14:
                        tekin_nm = CL.HOKA_14_NM;
                        zai_cd = CL.HOKA_14_ZAI_CD;
                        tekin_kei = (int)CL.HOKA_14_KEI;
                        len_shiki = CL.HOKA_14_LEN_SHIKI;
                        tei_shiki = CL.HOKA_14_TEI_LEN_SHIKI;
                        tgt_shiki = CL.HOKA_14_TGT_LEN_SHIKI;
                        tekin_hon = (int)CL.HOKA_14_HON;
                        pitch_shiki = CL.HOKA_14_PITCH_LEN_SHIKI;
                        pitch_met = (decimal)CL.HOKA_14_PITCH_METER;
                        break;

                    case 15:
                        tekin_nm = CL.HOKA_15_NM;
                        zai_cd = CL.HOKA_15_ZAI_CD;
                        tekin_kei = (int)CL.HOKA_15_KEI;
                        len_shiki = CL.HOKA_15_LEN_SHIKI;
                        tei_shiki = CL.HOKA_15_TEI_LEN_SHIKI;
                        tgt_shiki = CL.HOKA_15_TGT_LEN_SHIKI;
                        tekin_hon = (int)CL.HOKA_15_HON;
                        pitch_shiki = CL.HOKA_15_PITCH_LEN_SHIKI;
                        pitch_met = (decimal)CL.HOKA_15_PITCH_METER;
                        break;

                    case 16:
                        tekin_nm = CL.HOKA_16_NM;
                        zai_cd = CL.HOKA_16_ZAI_CD;
                        tekin_kei = (int)CL.HOKA_16_KEI;
                        len_shiki = CL.HOKA_16_LEN_SHIKI;
                        tei_shiki = CL.HOKA_16_TEI_LEN_SHIKI;
                        tgt_shiki = CL.HOKA_16_TGT_LEN_SHIKI;
                        tekin_hon = (int)CL.HOKA_16_HON;
                        pitch_shiki = CL.HOKA_16_PITCH_LEN_SHIKI;
                        pitch_met = (decimal)CL.HOKA_16_PITCH_METER;
                        break;
                }
                // Only slots with a positive diameter produce a record, so a slot with diameter 0
                // is skipped even if its other fields are filled.
                if (tekin_kei > 0)
                {
                    UdtKeisan udtKeisan = this.getKabeKeisanRrecord();
                    // CalOtherTekin fills the record from the slot values and the base dimensions;
                    // the location is 1 and the multiplier is M.KASHO passed through retZeroToOne,
                    // and the concrete strength code comes from CL.
                    this.CalOtherTekin(udtKeisan, CL.CON_KYODO_CD, kijyunAtsu, 1, (int)this.retZeroToOne((int)this.M.KASHO), tekin_nm, zai_cd, tekin_kei, len_shiki, tei_shiki, tgt_shiki, tekin_hon, pitch_shiki, pitch_met);
                    // The record is stored only after CalOtherTekin has filled it, so each slot
                    // that passes adds one record.
                    this.SetKeisanRecord(udtKeisan);
                }
            }
        }

        /// <summary>
        /// 開口廻りスリットの設定
        /// </summary>
        private void setSlitKaikoMawariData()
        {
            /// 開口廻り垂直方向長が入力された場合
            if (this.M.KAIKO_MAWARI_SLIT_LEN_SUICHOKU_METER > 0)
            {
                // The vertical and horizontal checks are separate, so a member with both lengths
                // above zero gets two slit records, and one with neither gets none.
                this.setSlitKaikoMawariSb(KAIKOMAWARISLIT.SUICHOKU);
            }

            /// 開口廻り水平方向長が入力された場合
            if (this.M.KAIKO_MAWARI_SLIT_LEN_SUIHEI_METER > 0)
            {
                this.setSlitKaikoMawariSb(KAIKOMAWARISLIT.SUIHEI);
            }
        }

        /// <summary>
        /// 開口廻りスリットのデータセット
        /// </summary>
        /// <param name="eType">開口スリット入力値</param>
        private void setSlitKaikoMawariSb(KAIKOMAWARISLIT eType)
        {
            // A slit record is filled from KL when it is present; otherwise it falls back to CL
            // for the tally part code, the thickness and the symbol print flag.
            UdtKabeSlit udtKabeSlit = this.GetNewKabeslitRecord();
            if (this.KL != null)
            {
                udtKabeSlit.BUI_CD = this.KL.SHUKEI_BUI_CD;
                // The thickness is turned from metres into whole millimetres by multiplying by
                // 1000 and casting, so 0.18 m becomes 180, and any fraction below a millimetre is
                // dropped.
                udtKabeSlit.KABE_ATSU = (int)(this.KL_ATSU_METER_ROUND20 * 1000m);
                udtKabeSlit.KIGO_PRINT_FLG = this.KL.KIGO_PRINT_FLG;
            }
            else
            {
                udtKabeSlit.BUI_CD = this.CL.SHUKEI_BUI_CD;
                udtKabeSlit.KABE_ATSU = (int)(this.CL_ATSU_METER_ROUND20 * 1000m);
                udtKabeSlit.KIGO_PRINT_FLG = this.CL.KIGO_PRINT_FLG;
            }

            // The floor, symbol and grid-line name come from the member row whatever the wall
            // source is.
            udtKabeSlit.KAI_SEQ = this.M.SHUKEI_KAI_SEQ;
            udtKabeSlit.KIGO = this.M.KIGO;
            udtKabeSlit.TORI_NM = this.M.TORI_NM;
            switch (eType)
            {
                case KAIKOMAWARISLIT.SUICHOKU:
                    // The vertical slit length is rounded with MRnd20, and type 0 marks the record
                    // as vertical.
                    udtKabeSlit.LEN = CommonUtility.MRnd20(this.M.KAIKO_MAWARI_SLIT_LEN_SUICHOKU_METER);
                    udtKabeSlit.SUICHOKU_SUIHEI_TYPE = 0;
                    // The true argument asks getCalKabeSlit_atsu for the vertical thickness rule,
                    // and the horizontal case below passes false.
                    udtKabeSlit.SLIT_ATSU = this.getCalKabeSlit_atsu(this.M.KAIKO_MAWARI_SLIT_ATSU_SUICHOKU, true);
                    break;

                case KAIKOMAWARISLIT.SUIHEI:
                    // The horizontal slit length is rounded with MRnd20, and type 1 marks the
                    // record as horizontal.
                    udtKabeSlit.LEN = CommonUtility.MRnd20(this.M.KAIKO_MAWARI_SLIT_LEN_SUIHEI_METER);
                    udtKabeSlit.SUICHOKU_SUIHEI_TYPE = 1;
                    udtKabeSlit.SLIT_ATSU = this.getCalKabeSlit_atsu(this.M.KAIKO_MAWARI_SLIT_ATSU_SUIHEI, false);
                    break;
            }
            // Each slit record counts as a single location; the length already carries the full
            // amount from the member row.
            udtKabeSlit.KASHO = 1;
            udtKabeSlit.ID = this.M.ID;
            udtKabeSlit.KUTAI_KBN_CD = this.M.KUTAI_KBN_CD;
            // The PC division codes come from the instance fields sPCkbn and sPCkbnSb and not from
            // the member row.
            udtKabeSlit.PC_KBN_CD = this.sPCkbn;
            udtKabeSlit.PC_KBN_CD_SUB = this.sPCkbnSb;
            udtKabeSlit.SLIT_NAIGAI_SHIJI = this.M.SLIT_NAIGAI_SHIJI;
            this.SetKabeSlitRecord(udtKabeSlit);
        }

        /// <summary>
        /// Runs the opening bar steps in order: bridging bars, reinforcing bars, then wire mesh,
        /// with cap bars added last only when KAIKO_CAP_CALC_FLG is true; a null flag is treated
        /// like false.
        /// </summary>
        private void calTetsukaikoMain()
        {
            /// ２－１６＿２－６．建具廻り計算プログラムフロー ■鉄筋必要本数量（地繋ぎ） ※２－１７計算基本仕様参照
            this.setKaikoTetsuGenData();

            /// ２－１０＿２－６．建具廻り計算プログラムフロー ■鉄筋数量　⑱補強筋（建具廻り）及びキャップ筋
            this.setKaikoHokyokinData();

            /// ２－１０＿２－６．建具廻り計算プログラムフロー ■鉄筋数量　●開口廻りワイヤーメッシュ
            this.setKaikoWiremeshData();

            /// ２－１０＿２－６．建具廻り計算プログラムフロー ■鉄筋数量　⑱補強筋（建具廻り）及びキャップ筋
            /// 計算条件がキャップ計算有り
            if (this.keisanJoken.KAIKO_CAP_CALC_FLG != null && (bool)this.keisanJoken.KAIKO_CAP_CALC_FLG)
            {
                // Cap bars are skipped entirely unless the settings explicitly turn them on.
                this.setKaikoCapkinData();
            }
        }

        /// <summary>
        /// 地繋ぎ鉄筋数量
        /// </summary>
        private void setKaikoTetsuGenData()
        {
            /// 建具面積 ＞ 地繋ぎ係数
            if (this.sCal.tTategu.menseki > this.tsusoku.GEN_TEKIN_KEISU)
            {
                // Bridging bars are built only when the opening area is strictly greater than the
                // coefficient; an area equal to it produces no records from any of the four lists.
                foreach (var itemTatekin in this.lstTatekin)
                {
                    this.setKaikoTetsuTatekinGenSb(itemTatekin);
                }

                // The joint-location value from the last horizontal-bar row is applied to every
                // horizontal bar, and it stays 0 when the list is empty or that row's value is
                // null.
                decimal dSurikaeLen = 0;
                if (this.lstYokokin.Count > 0)
                {
                    /// 最終入力行の継手箇所を入力値として入れる
                    /// 配列の最後の添え字の行の継手箇所
                    dSurikaeLen = (this.lstYokokin[this.lstYokokin.Count - 1].tgt_kasho == null) ? 0 : (decimal)this.lstYokokin[this.lstYokokin.Count - 1].tgt_kasho;
                }
                // Vertical bars, horizontal bars, top and bottom end bars and width-stopper bars
                // are handled in this order, and each list item gives its own record.
                foreach (var itemTatekin in this.lstYokokin)
                {
                    this.setKaikoTetsuYokokinGenSb(itemTatekin, dSurikaeLen);
                }

                foreach (var item in this.lstJogeTanbukin)
                {
                    this.setKaikoTetsuJogetanbukinGenSb(item);
                }

                foreach (var item in this.lstHabadomekin)
                {
                    this.setKaikoTetsuHabadomekinGenSb(item);
                }
            }
        }

        /// <summary>
        /// 地繋ぎの鉄筋データセット（縦筋）
        /// </summary>
        private void setKaikoTetsuTatekinGenSb(typeTetsuInfo item)
        {
            UdtKeisan udtKeisan = this.getKabeKeisanRrecord();
            udtKeisan.BUZAI_CD = item.buzai_cd;
            udtKeisan.TEKIN_NM = item.tekin_nm;
            udtKeisan.TEKIN_TYPE = item.tekin_type;
            udtKeisan.ZAI_CD = item.zai_cd;
            udtKeisan.TEKIN_KEI = item.tekin_kei;
            // The length is the negative of the average opening height, so this record takes away
            // the bar length that the opening cuts out, and the total is computed with
            // SetCalcTekinTotalMinusLen.
            udtKeisan.TEKIN_LEN = (this.sCal.tTategu.avgH * -1);
            // This call also writes the left and right anchorage fields on the record, as well as
            // returning their sum for TEI_LEN.
            udtKeisan.TEI_LEN = this.getKaikoTetsuTatekinGenTeiLen(item, udtKeisan);
            // The joint count depends on the bar diameter, and the joint length from the item is
            // kept only when at least one joint is found.
            udtKeisan.TGT_KASHO = this.getCalKabeKaikoTatekinTgtKasho((int)udtKeisan.TEKIN_KEI);
            udtKeisan.TGT_LEN = (udtKeisan.TGT_KASHO > 0) ? item.tgt_len : 0m;
            udtKeisan.TEKIN_TOTAL_LEN = this.SetCalcTekinTotalMinusLen(udtKeisan);
            udtKeisan.TEIJAKU_KANSAN_LEN = this.CalTeijakuKanzanNagasa(udtKeisan.TEKIN_TOTAL_LEN);
            // The count is chosen by the item's processing index, and the multiplier is the
            // opening's occurrence count TATEGU_KASHO.
            udtKeisan.TEKIN_HON = this.getKaikoTetsuTatekinGenHon(item.shori_index);
            udtKeisan.TEKIN_KASHO = item.tekin_kasho;
            udtKeisan.TEKIN_BAISU = this.TK.TATEGU_KASHO;
            udtKeisan.TEKIN_SURYO = this.SetCalcTekinSuryo(udtKeisan);
            udtKeisan.TEKIN_JURYO = 0m;
            udtKeisan.PC_KBN_CD = item.pc_kbn_cd;
            udtKeisan.PC_KBN_CD_SUB = item.pc_kbn_cd_sub;
            udtKeisan.MEMO = "";
            // The diameter and counts are copied into instance fields before the record is stored
            // and before the follow-up steps run.
            this.iTekinKei = (int)udtKeisan.TEKIN_KEI;
            this.iTekinHon = (int)udtKeisan.TEKIN_HON;
            this.iTekinKasho = (int)udtKeisan.TEKIN_KASHO;
            this.iTekinBaisu = (int)udtKeisan.TEKIN_BAISU;
            this.iRelayjointTatekinKei = (int)udtKeisan.TEKIN_KEI;
            // The relay-joint count is the total number of bars, count times location times
            // multiplier; for example 4 bars, 2 locations and 3 openings give 24.
            this.iRelayjointTatekinHon = (int)udtKeisan.TEKIN_HON * (int)udtKeisan.TEKIN_KASHO * (int)udtKeisan.TEKIN_BAISU;
            // The horizontal relay-joint fields are zeroed, so only this vertical bar's values are
            // in place when the relay-joint step runs.
            this.iRelayjointYokokinKei = 0;
            this.iRelayjointYokokinHon = 0;
            this.SetKeisanRecord(udtKeisan);
            // The relay-joint, gas-pressure and welding steps run once for each vertical bar,
            // after its record is stored, and welding is told it is handling the vertical
            // direction.
            this.setCalRelayjointTateguKaiko();
            this.setGasatsuData();
            this.setKaikoYosetsuData(TATEYOKO.T);
        }

        /// <summary>
        /// 地繋ぎ鉄筋数量（縦筋）＿鉄筋必要数量（壁の開口廻りの地繋ぎ：縦筋） ※２－１７計算基本仕様参照
        /// </summary>
        private decimal getKaikoTetsuTatekinGenTeiLen(typeTetsuInfo item, UdtKeisan uKeisan)
        {
            decimal dTekinTeiLen = 0;
            // The left (top) anchorage is the item's left anchorage times the opening's top join
            // factor, and it is written straight onto the record.
            uKeisan.HIDARI_TEI_LEN = item.tei_L * (decimal)this.sCal.tTategu.joinTop;
            // The member's vertical-bar division decides how the bottom anchorage is found;
            // division "2" and any code not listed use the item's right anchorage instead.
            switch (this.M.TATEKIN_KBN)
            {
                case "1":   /// 片側
                case "5":   /// 工事省略
                    decimal dTsugiteNagasa;
                    // A blank TAIKB_KBN in KL chooses anchorage category 3 and any other value
                    // chooses category 4; the lookup also uses the concrete strength, material and
                    // diameter.
                    if (CommonUtility.IsNullSpace(this.KL.TAIKB_KBN) == "")
                    {
                        /// 対象区分が空白
                        dTsugiteNagasa = this.getKabeTeichakuTsugiteNagasa(3, this.KL.CON_KYODO_CD, uKeisan.ZAI_CD, (int)uKeisan.TEKIN_KEI);
                    }
                    else
                    {
                        dTsugiteNagasa = this.getKabeTeichakuTsugiteNagasa(4, this.KL.CON_KYODO_CD, uKeisan.ZAI_CD, (int)uKeisan.TEKIN_KEI);
                    }

                    // Bottom join factor times the lower vertical-bar coefficient scales every
                    // bottom anchorage in this branch.
                    decimal dKeisu = (decimal)(this.sCal.tTategu.joinDown * this.sCal.tatekinKeisuShita);

                    // Indexes run in groups of three: the multiples of 3 use the second
                    // inserted-bar length and the others use the first; an index outside 1 to 15
                    // leaves the anchorage at 0.
                    switch (item.shori_index)
                    {
                        /// 横筋繋ぎ筋の定着
                        /// 外中外
                        case 1:
                        case 2:
                        case 4:
                        case 5:
                        case 7:
                        case 8:
                        case 10:
                        case 11:
                        case 13:
                        case 14:
                            /// (鉄筋径の（片側の）根巻き定着長 ＋鉄筋径の外中央差し鉄筋の片側の根巻き定着長)
                            dTekinTeiLen = (dTsugiteNagasa + this.sCal.sotoChuoSashikinShita1) * dKeisu;
                            break;

                        /// 中外外
                        case 3:
                        case 6:
                        case 9:
                        case 12:
                        case 15:
                            dTekinTeiLen = (dTsugiteNagasa + this.sCal.sotoChuoSashikinShita2) * dKeisu;
                            break;
                    }
                    break;
                case "2":   /// 外側
                default:
                    // The item's right anchorage is scaled by the bottom join factor and nothing
                    // is looked up.
                    dTekinTeiLen = (decimal)(item.tei_R * (decimal)this.sCal.tTategu.joinDown);
                    break;
            }
            // The bottom result is stored as the right anchorage on the record, so the caller gets
            // both sides filled in as well as their sum.
            uKeisan.MIGI_TEI_LEN = dTekinTeiLen;

            return (decimal)(uKeisan.HIDARI_TEI_LEN + uKeisan.MIGI_TEI_LEN);
        }
    }
}
