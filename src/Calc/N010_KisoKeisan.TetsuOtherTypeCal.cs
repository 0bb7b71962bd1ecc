/*
 * Turns up to sixteen numbered HOKA entries read from R into calculation records. calTetsuOther
 * picks calTetsuOther_R when bDokuritsufg is false. calTetsuOther_R first builds a dictionary of
 * up to four keyed lengths from sCal, K and R. Then, for each slot whose KEI is positive, it
 * passes that dictionary and the slot's fields to CalOtherTekin on a record from
 * getKisoKeisanRrecord, and stores the record with SetKeisanRecord. The nested typeCal struct
 * offers one set of getters over either a UdtDokuritsuKisoListIndex or a UdtRenzokuKisoListIndex.
 * setInitList must run first: it picks the source index and fills h_kata_cd_1 to 8, and each
 * getter reads _d when set and _r otherwise, giving 0, an empty string or false where only one
 * kind carries a field.
 */
using System;
using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using K_RC_SERVER_LIB;


namespace K_RC_SERVER.Calc {
    public partial class N010_KisoKeisan : N000_KeisanKyotsu {
        /// <summary>
        /// Runs from calTetsuOther when bDokuritsufg is false. It reads the sizes once into
        /// dicLens, then walks the sixteen HOKA slots of R, copying each slot's fields into locals
        /// so that one CalOtherTekin call serves every slot; slots without a positive KEI produce
        /// no record.
        /// </summary>
        private void calTetsuOther_R() {
            string DA1       = "S";
            string tloA3     = "L";
            string tloA4     = "H";
            string danpen    = "D";

            // dicLens maps the one-letter keys declared above to metre values. The same instance
            // goes unchanged to every CalOtherTekin call in the loop, so it is built once before
            // the loop. The keys are distinct, so none of the Add calls can hit a duplicate key.
            Dictionary<string,decimal> dicLens = new Dictionary<string, decimal>();
            // Key S comes from sCal rather than from R, unlike the H and D entries.
            dicLens.Add(DA1,    this.sCal.DANMEN_TANPEN_1_METER);
            dicLens.Add(tloA3,  this.K.SHIN_SUNPO_METER.Value);
            // The H entry depends on DANMEN_TAKASA_3_METER. A nonzero value is used as is. When it
            // is zero, the value is derived from the other heights according to KEIJO_KBN, and for
            // any KEIJO_KBN other than G, I, H or J no H entry is added, so dicLens then holds
            // only S, L and D.
            if (this.R.DANMEN_TAKASA_3_METER.Value == 0) {
                switch (this.R.KEIJO_KBN) {
                case "G":
                case "I":
                    // Example: TAKASA_1 = 1.2 and TAKASA_2 = 0.3 give H = 1.2 - 0.3 = 0.9.
                    dicLens.Add(tloA4, this.R.DANMEN_TAKASA_1_METER.Value - this.R.DANMEN_TAKASA_2_METER.Value);
                    break;
                case "H":
                case "J":
                    // Same as the G/I case but TAKASA_4 is also subtracted. Example: 1.2 - 0.3 -
                    // 0.2 = 0.7.
                    dicLens.Add(tloA4, this.R.DANMEN_TAKASA_1_METER.Value - this.R.DANMEN_TAKASA_2_METER.Value - this.R.DANMEN_TAKASA_4_METER.Value);
                        break;
                default:
                    break;
                }
            } else {
                // Example: TAKASA_3 = 0.5 gives H = 0.5 whatever KEIJO_KBN is; TAKASA_1, 2 and 4
                // are not read for this key.
                dicLens.Add(tloA4, this.R.DANMEN_TAKASA_3_METER.Value);
            }
            // Key D always takes the full TAKASA_1 height, whichever branch set H.
            dicLens.Add(danpen, this.R.DANMEN_TAKASA_1_METER.Value);

            // The locals are declared inside the loop, and every value of i from 1 to 16 has a
            // case, so each pass works only on the current slot's fields. Records are therefore
            // set in slot order.
            for (int i = 1; i <= 16; ++i) {
                string hoka_name      = "";
                string hoka_cd        = "";
                int    hoka_kei       = 0;
                string hoka_len       = "";
                string hoka_tei_len   = "";
                string hoka_tgt_len   = "";
                int    hoka_hon       = 0;
                string hoka_pitch_len = "";
                decimal hoka_pitch_meter = 0;
                // Each case copies the same nine fields from the HOKA_n group of R. A new slot
                // needs both a larger loop bound and a matching case; otherwise its pass keeps the
                // default values, and hoka_kei = 0 skips it.
                switch (i) {
                case 1:
                    hoka_name      = this.R.HOKA_1_NM;
                    hoka_cd        = this.R.HOKA_1_ZAI_CD;
                    hoka_kei       = this.R.HOKA_1_KEI.Value;
                    hoka_len       = this.R.HOKA_1_LEN_SHIKI;
                    hoka_tei_len   = this.R.HOKA_1_TEI_LEN_SHIKI;
                    hoka_tgt_len   = this.R.HOKA_1_TGT_LEN_SHIKI;
                    hoka_hon       = this.R.HOKA_1_HON.Value;
                    hoka_pitch_len = this.R.HOKA_1_PITCH_LEN_SHIKI;
                    hoka_pitch_meter = this.R.HOKA_1_PITCH_METER.Value;
                    break;
                case 2:
                    hoka_name      = this.R.HOKA_2_NM;
                    hoka_cd        = this.R.HOKA_2_ZAI_CD;
                    hoka_kei       = this.R.HOKA_2_KEI.Value;
                    hoka_len       = this.R.HOKA_2_LEN_SHIKI;
                    hoka_tei_len   = this.R.HOKA_2_TEI_LEN_SHIKI;
                    hoka_tgt_len   = this.R.HOKA_2_TGT_LEN_SHIKI;
                    hoka_hon       = this.R.HOKA_2_HON.Value;
                    hoka_pitch_len = this.R.HOKA_2_PITCH_LEN_SHIKI;
                    hoka_pitch_meter = this.R.HOKA_2_PITCH_METER.Value;
                    break;
                case 3:
                    hoka_name      = this.R.HOKA_3_NM;
                    hoka_cd        = this.R.HOKA_3_ZAI_CD;
                    hoka_kei       = this.R.HOKA_3_KEI.Value;
                    hoka_len       = this.R.HOKA_3_LEN_SHIKI;
                    hoka_tei_len   = this.R.HOKA_3_TEI_LEN_SHIKI;
                    hoka_tgt_len   = this.R.HOKA_3_TGT_LEN_SHIKI;
                    hoka_hon       = this.R.HOKA_3_HON.Value;
                    hoka_pitch_len = this.R.HOKA_3_PITCH_LEN_SHIKI;
                    hoka_pitch_meter = this.R.HOKA_3_PITCH_METER.Value;
                    break;
                case 4:
                    hoka_name      = this.R.HOKA_4_NM;
                    hoka_cd        = this.R.HOKA_4_ZAI_CD;
                    hoka_kei       = this.R.HOKA_4_KEI.Value;
                    hoka_len       = this.R.HOKA_4_LEN_SHIKI;
                    hoka_tei_len   = this.R.HOKA_4_TEI_LEN_SHIKI;
                    hoka_tgt_len   = this.R.HOKA_4_TGT_LEN_SHIKI;
                    hoka_hon       = this.R.HOKA_4_HON.Value;
                    hoka_pitch_len = this.R.HOKA_4_PITCH_LEN_SHIKI;
                    hoka_pitch_meter = this.R.HOKA_4_PITCH_METER.Value;
                    break;
                case 5:
                    hoka_name      = this.R.HOKA_5_NM;
                    hoka_cd        = this.R.HOKA_5_ZAI_CD;
                    hoka_kei       = this.R.HOKA_5_KEI.Value;
                    hoka_len       = this.R.HOKA_5_LEN_SHIKI;
                    hoka_tei_len   = this.R.HOKA_5_TEI_LEN_SHIKI;
                    hoka_tgt_len   = this.R.HOKA_5_TGT_LEN_SHIKI;
                    hoka_hon       = this.R.HOKA_5_HON.Value;
                    hoka_pitch_len = this.R.HOKA_5_PITCH_LEN_SHIKI;
                    hoka_pitch_meter = this.R.HOKA_5_PITCH_METER.Value;
                    break;
                case 6:
                    hoka_name      = this.R.HOKA_6_NM;
                    hoka_cd        = this.R.HOKA_6_ZAI_CD;
                    hoka_kei       = this.R.HOKA_6_KEI.Value;
                    hoka_len       = this.R.HOKA_6_LEN_SHIKI;
                    hoka_tei_len   = this.R.HOKA_6_TEI_LEN_SHIKI;
                    hoka_tgt_len   = this.R.HOKA_6_TGT_LEN_SHIKI;
                    hoka_hon       = this.R.HOKA_6_HON.Value;
                    hoka_pitch_len = this.R.HOKA_6_PITCH_LEN_SHIKI;
                    hoka_pitch_meter = this.R.HOKA_6_PITCH_METER.Value;
                    break;
                case 7:
                    hoka_name      = this.R.HOKA_7_NM;
                    hoka_cd        = this.R.HOKA_7_ZAI_CD;
                    hoka_kei       = this.R.HOKA_7_KEI.Value;
                    hoka_len       = this.R.HOKA_7_LEN_SHIKI;
                    hoka_tei_len   = this.R.HOKA_7_TEI_LEN_SHIKI;
                    hoka_tgt_len   = this.R.HOKA_7_TGT_LEN_SHIKI;
                    hoka_hon       = this.R.HOKA_7_HON.Value;
                    hoka_pitch_len = this.R.HOKA_7_PITCH_LEN_SHIKI;
                    hoka_pitch_meter = this.R.HOKA_7_PITCH_METER.Value;
                    break;
                case 8:
                    hoka_name      = this.R.HOKA_8_NM;
                    hoka_cd        = this.R.HOKA_8_ZAI_CD;
                    hoka_kei       = this.R.HOKA_8_KEI.Value;
                    hoka_len       = this.R.HOKA_8_LEN_SHIKI;
                    hoka_tei_len   = this.R.HOKA_8_TEI_LEN_SHIKI;
                    hoka_tgt_len   = this.R.HOKA_8_TGT_LEN_SHIKI;
                    hoka_hon       = this.R.HOKA_8_HON.Value;
                    hoka_pitch_len = this.R.HOKA_8_PITCH_LEN_SHIKI;
                    hoka_pitch_meter = this.R.HOKA_8_PITCH_METER.Value;
                    break;
                case 9:
                    hoka_name      = this.R.HOKA_9_NM;
                    hoka_cd        = this.R.HOKA_9_ZAI_CD;
                    hoka_kei       = this.R.HOKA_9_KEI.Value;
                    hoka_len       = this.R.HOKA_9_LEN_SHIKI;
                    hoka_tei_len   = this.R.HOKA_9_TEI_LEN_SHIKI;
                    hoka_tgt_len   = this.R.HOKA_9_TGT_LEN_SHIKI;
                    hoka_hon       = this.R.HOKA_9_HON.Value;
                    hoka_pitch_len = this.R.HOKA_9_PITCH_LEN_SHIKI;
                    hoka_pitch_meter = this.R.HOKA_9_PITCH_METER.Value;
                    break;
                case 10:
                    hoka_name      = this.R.HOKA_10_NM;
                    hoka_cd        = this.R.HOKA_10_ZAI_CD;
                    hoka_kei       = this.R.HOKA_10_KEI.Value;
                    hoka_len       = this.R.HOKA_10_LEN_SHIKI;
                    hoka_tei_len   = this.R.HOKA_10_TEI_LEN_SHIKI;
                    hoka_tgt_len   = this.R.HOKA_10_TGT_LEN_SHIKI;
                    hoka_hon       = this.R.HOKA_10_HON.Value;
                    hoka_pitch_len = this.R.HOKA_10_PITCH_LEN_SHIKI;
                    hoka_pitch_meter = this.R.HOKA_10_PITCH_METER.Value;
                    break;
                case 11:
                    hoka_name      = this.R.HOKA_11_NM;
                    hoka_cd        = this.R.HOKA_11_ZAI_CD;
                    hoka_kei       = this.R.HOKA_11_KEI.Value;
                    hoka_len       = this.R.HOKA_11_LEN_SHIKI;
                    hoka_tei_len   = this.R.HOKA_11_TEI_LEN_SHIKI;
                    hoka_tgt_len   = this.R.HOKA_11_TGT_LEN_SHIKI;
                    hoka_hon       = this.R.HOKA_11_HON.Value;
                    hoka_pitch_len = this.R.HOKA_11_PITCH_LEN_SHIKI;
                    hoka_pitch_meter = this.R.HOKA_11_PITCH_METER.Value;
                    break;
                case 12:
                    hoka_name      = this.R.HOKA_12_NM;
                    hoka_cd        = this.R.HOKA_12_ZAI_CD;
                    hoka_kei       = this.R.HOKA_12_KEI.Value;
                    hoka_len       = this.R.HOKA_12_LEN_SHIKI;
                    hoka_tei_len   = this.R.HOKA_12_TEI_LEN_SHIKI;
                    hoka_tgt_len   = this.R.HOKA_12_TGT_LEN_SHIKI;
                    hoka_hon       = this.R.HOKA_12_HON.Value;
                    hoka_pitch_len = this.R.HOKA_12_PITCH_LEN_SHIKI;
                    hoka_pitch_meter = this.R.HOKA_12_PITCH_METER.Value;
                    break;
                case 13:
                    hoka_name      = this.R.HOKA_13_NM;
                    hoka_cd        = this.R.HOKA_13_ZAI_CD;
                    hoka_kei       = this.R.HOKA_13_KEI.Value;
                    hoka_len       = this.R.HOKA_13_LEN_SHIKI;
                    hoka_tei_len   = this.R.HOKA_13_TEI_LEN_SHIKI;
                    hoka_tgt_len   = this.R.HOKA_13_TGT_LEN_SHIKI;
                    hoka_hon       = this.R.HOKA_13_HON.Value;
                    hoka_pitch_len = this.R.HOKA_13_PITCH_LEN_SHIKI;
                    hoka_pitch_meter = this.R.HOKA_13_PITCH_METER.Value;
                    break;
                case 14:
                    hoka_name      = this.R.HOKA_14_NM;
                    hoka_cd        = this.R.HOKA_14_ZAI_CD;
                    hoka_kei       = this.R.HOKA_14_KEI.Value;
                    hoka_len       = this.R.HOKA_14_LEN_SHIKI;
                    hoka_tei_len   = this.R.HOKA_14_TEI_LEN_SHIKI;
                    hoka_tgt_len   = this.R.HOKA_14_TGT_LEN_SHIKI;
                    hoka_hon       = this.R.HOKA_14_HON.Value;
                    hoka_pitch_len = this.R.HOKA_14_PITCH_LEN_SHIKI;
                    hoka_pitch_meter = this.R.HOKA_14_PITCH_METER.Value;
                    break;
                case 15:
                    hoka_name      = this.R.HOKA_15_NM;
                    hoka_cd        = this.R.HOKA_15_ZAI_CD;
                    hoka_kei       = this.R.HOKA_15_KEI.Value;
                    hoka_len       = this.R.HOKA_15_LEN_SHIKI;
                    hoka_tei_len   = this.R.HOKA_15_TEI_LEN_SHIKI;
                    hoka_tgt_len   = this.R.HOKA_15_TGT_LEN_SHIKI;
                    hoka_hon       = this.R.HOKA_15_HON.Value;
                    hoka_pitch_len = this.R.HOKA_15_PITCH_LEN_SHIKI;
                    hoka_pitch_meter = this.R.HOKA_15_PITCH_METER.Value;
                    break;
                case 16:
                    hoka_name      = this.R.HOKA_16_NM;
                    hoka_cd        = this.R.HOKA_16_ZAI_CD;
                    hoka_kei       = this.R.HOKA_16_KEI.Value;
                    hoka_len       = this.R.HOKA_16_LEN_SHIKI;
                    hoka_tei_len   = this.R.HOKA_16_TEI_LEN_SHIKI;
                    hoka_tgt_len   = this.R.HOKA_16_TGT_LEN_SHIKI;
                    hoka_hon       = this.R.HOKA_16_HON.Value;
                    hoka_pitch_len = this.R.HOKA_16_PITCH_LEN_SHIKI;
                    hoka_pitch_meter = this.R.HOKA_16_PITCH_METER.Value;
                    break;
                }

                // A KEI of zero or less marks the slot as unused, and no record is fetched or set.
                // Example: HOKA_3_KEI = 0 skips slot 3 even when its name and length formulas are
                // filled in.
                if (hoka_kei > 0) { 
                    // Each used slot gets its own record from getKisoKeisanRrecord. CalOtherTekin
                    // fills it, and SetKeisanRecord runs only after that, so the record is passed
                    // on already filled.
                    UdtKeisan keisanR = getKisoKeisanRrecord();
                    // Shared values come first: the record, CON_KYODO_CD, dicLens, the literal 1,
                    // and the count retZeroToOne(sCal.iDaisu1).Value. The nine slot fields follow.
                    // Every slot receives the same dicLens, including the case where it has no H
                    // key.
                    CalOtherTekin(keisanR, this.R.CON_KYODO_CD, dicLens, 1, retZeroToOne(this.sCal.iDaisu1).Value, hoka_name, hoka_cd, hoka_kei, hoka_len, hoka_tei_len, hoka_tgt_len, hoka_hon, hoka_pitch_len , hoka_pitch_meter);
                    SetKeisanRecord(keisanR);
                }
            }
        }
        /// <summary>
        /// Single dispatch point: bDokuritsufg on sCal selects calTetsuOther_D when true and
        /// calTetsuOther_R otherwise, so exactly one of the two runs per call.
        /// </summary>
        private void calTetsuOther() {
            if (this.sCal.bDokuritsufg) {
                calTetsuOther_D();
            } else {
                calTetsuOther_R();
            }
        }

        #region private Struct

        /// <summary>
        /// 鉄筋数量計算用の変数群を扱う型
        /// </summary>
        private partial struct typeCal {

            // 鉄筋数量計算表(未定型)用変数群

            /// <summary>トンボA</summary> 
            public decimal dHidariTnbA;

            /// <summary>トンボB</summary> 
            public decimal dHidariTnbB;

            /// <summary>トンボC</summary> 
            public decimal dHidariTnbC;

            /// <summary>右側トンボA</summary> 
            public decimal dMigiTnbA;

            /// <summary>右側トンボB</summary> 
            public decimal dMigiTnbB;

            /// <summary>右側トンボC</summary> 
            public decimal dMigiTnbC;

            /// <summary>形状寸法トンボA</summary> 
            public decimal dTnbCalA;

            /// <summary>形状寸法トンボB</summary> 
            public decimal dTnbCalB;

            /// <summary>形状寸法トンボC</summary> 
            public decimal dTnbCalC;

            /// <summary>加工トンボ立上り部のコバイ片々</summary> 
            public decimal dKj_Kobai1d2;

            /// <summary>立上り部が有り</summary> 
            public decimal dBkinTachiagari;

            /// <summary>端面拡大図のみ</summary> 
            public decimal dBkinGaiYocho;

            /// <summary>端面が有り</summary> 
            public decimal dBkinTanpenTachiagari;

            /// <summary>縦拡大図のみ</summary> 
            public decimal dBkinChohenTachiagari;

            /// <summary>独立フラグ(true:独立　false:連続)</summary> 
            public bool bDokuritsufg;

            public decimal dT_L_TnbA;

            public decimal dT_L_TnbB;

            public decimal dT_L_TnbC;

            public decimal dT_L_TnbD;

            public decimal dT_R_TnbA;

            public decimal dT_R_TnbB;

            public decimal dT_R_TnbC;

            public decimal dT_R_TnbD;

            /// <summary>
            /// 算定長
            /// </summary>
            public decimal dHakamaTeilen;

            /// <summary>
            /// 定尺長
            /// </summary>
            public decimal dHakamaMagelen;

            /// <summary>
            /// 回数　引数
            /// </summary>
            public int iDaisu1;

            // 鉄筋数量計算表(形状型)用変数群

            /// <summary> 'DsF2における形状寸法コード</summary> 
            public string h_kata_cd_1;

            /// <summary> 'DsF2における形状寸法コード</summary> 
            public string h_kata_cd_2;

            /// <summary> 'DsF2における形状寸法コード</summary> 
            public string h_kata_cd_3;

            /// <summary> 'DsF2における形状寸法コード</summary> 
            public string h_kata_cd_4;

            /// <summary> 'DsF2における形状寸法コード</summary> 
            public string h_kata_cd_5;

            /// <summary> 'DsF2における形状寸法コード</summary> 
            public string h_kata_cd_6;

            /// <summary> 'DsF2における形状寸法コード</summary> 
            public string h_kata_cd_7;

            /// <summary> 'DsF2における形状寸法コード</summary> 
            public string h_kata_cd_8;


            /// <summary>
            /// _k, _d and _r are written only by setInitList. Every getter below tests _d first, so
            /// a non-null _d selects the source, and _r is read only when _d is null. _k is read by
            /// the h_kata_cd setup and by the override logic in DANMEN_TANPEN_2_METER and
            /// DANMEN_CHOHEN_2_METER.
            /// </summary>
            private UdtKisoKeisanData _k;
            private UdtDokuritsuKisoListIndex _d;
            private UdtRenzokuKisoListIndex _r;
            /// <summary>
            /// Must run before any getter, because getters dereference _r whenever _d is null.
            /// Passing d sets bDokuritsufg true, and passing r sets it false. When k is null the
            /// h_kata_cd fields are not reassigned and keep their earlier values.
            /// </summary>
            public void setInitList(UdtKisoKeisanData k, UdtDokuritsuKisoListIndex d, UdtRenzokuKisoListIndex r) {
                // Both indexes are cleared first so that a struct reused across records does not
                // keep an index from an earlier call.
                _d = null;
                _r = null;
                _k = k;
                if (d != null) {
                    _d = d;
                    this.bDokuritsufg = true;
                }
                if (r != null) {
                    _r = r;
                    this.bDokuritsufg = false;
                }

                // 型導出の初期化
                if ( k!=null ) { 
                    // _d and _r are assigned above before this block because the fallback calls
                    // the KATASHU_CD getter, which reads them. Example: KATASHU_CD_1 = "  " trims
                    // to empty, so h_kata_cd_1 takes KATASHU_CD from the index. "A1 " trims to
                    // non-empty, so it is kept as stored, trailing space included.
                    h_kata_cd_1 = _k.KATASHU_CD_1.Trim() != "" ? _k.KATASHU_CD_1 : this.KATASHU_CD;
                    h_kata_cd_2 = _k.KATASHU_CD_2.Trim() != "" ? _k.KATASHU_CD_2 : this.KATASHU_CD;
                    h_kata_cd_3 = _k.KATASHU_CD_3.Trim() != "" ? _k.KATASHU_CD_3 : this.KATASHU_CD;
                    h_kata_cd_4 = _k.KATASHU_CD_4.Trim() != "" ? _k.KATASHU_CD_4 : this.KATASHU_CD;
                    h_kata_cd_5 = _k.KATASHU_CD_5.Trim() != "" ? _k.KATASHU_CD_5 : this.KATASHU_CD;
                    h_kata_cd_6 = _k.KATASHU_CD_6.Trim() != "" ? _k.KATASHU_CD_6 : this.KATASHU_CD;
                    h_kata_cd_7 = _k.KATASHU_CD_7.Trim() != "" ? _k.KATASHU_CD_7 : this.KATASHU_CD;
                    h_kata_cd_8 = _k.KATASHU_CD_8.Trim() != "" ? _k.KATASHU_CD_8 : this.KATASHU_CD;
                }
            }

            #region 独立・連続共通データ取得

            /// <summary>
            /// 部材符号
            /// </summary>
            public int? BUI_CD {
                // Like the other plain getters, this returns the value from _d when _d is set and
                // from _r otherwise. There is no null-to-zero conversion, so the nullable passes
                // straight through.
                get { return _d == null ? _r.BUI_CD : _d.BUI_CD; }
            }
            /// <summary>
            /// 連No
            /// </summary>
            public int? KAI_SEQ {
                get { return _d == null ? _r.KAI_SEQ : _d.KAI_SEQ; }
            }

            /// <summary>
            /// 工区
            /// </summary>
            public string CON_KYODO_CD {
                get { return _d == null ? _r.CON_KYODO_CD : _d.CON_KYODO_CD; }
            }

            /// <summary>
            /// 記号
            /// </summary>
            public string KIGO {
                get {
                    // The value from either kind goes through CommonUtility.IsNullSpace before
                    // return; KEIJO_KBN and KATASHU_CD use the same pattern.
                    String s = (_d == null) ? _r.KIGO : _d.KIGO;
                    return CommonUtility.IsNullSpace(s);
                }
            }

            /// <summary>
            /// 形状区分
            /// </summary>
            public string KEIJO_KBN {
                get {
                    String s = (_d == null) ? _r.KEIJO_KBN : _d.KEIJO_KBN;
                    return CommonUtility.IsNullSpace(s);
                }
            }

            /// <summary>
            /// 形状分類コード
            /// </summary>
            public string KATASHU_CD {
                get {
                    // This result is also the fallback for h_kata_cd_1 to 8 in setInitList, so it
                    // must be readable by the time that block runs.
                    String s = (_d == null) ? _r.KATASHU_CD : _d.KATASHU_CD;
                    return CommonUtility.IsNullSpace(s);
                }
            }

            /// <summary>
            /// シュウセン分類コード
            /// </summary>
            public int? SHUKEI_BUI_CD {
                get { return (_d == null) ? _r.SHUKEI_BUI_CD : _d.SHUKEI_BUI_CD; }
            }

            /// <summary>
            /// QS端面(有効鉄筋長以内)
            /// </summary>
            public decimal DANMEN_TANPEN_1_METER {
                // Null on either index becomes 0m, so arithmetic on the result needs no null
                // check. A stored zero and a missing value both read as 0m.
                get {
                    decimal d;
                    if (_d == null) {
                        d = _r.DANMEN_TANPEN_1_METER ?? 0m;
                    } else {
                        d = _d.DANMEN_TANPEN_1_METER ?? 0m;
                    }
                    return d;
                }
            }

            /// <summary>
            /// QS端面(後道路)
            /// </summary>
            public decimal DANMEN_TANPEN_2_METER {
                get {
                    decimal ret = 0m;
                    if (_d != null) {
                        ret = _d.DANMEN_TANPEN_2_METER ?? 0m;
                        String working = CommonUtility.IsNullSpace(_d.KEIJO_KBN);
                        switch (working) {
                        case "":
                            // 根元コンクリートが0以外の場合は最優先で採用する
                            if ((_k.KOBAI_KISO_TANPEN_METER ?? 0m) != (decimal)0) {
                                ret = _k.KOBAI_KISO_TANPEN_METER ?? 0m;
                            }
                            break;
                        default:
                            break;
                        }

                    } else {
                        // Example with _r: KEIJO_KBN J, own 0.3 and RENKISO_HARI_HABA_METER 0.5
                        // give 0.5. KEIJO_KBN G keeps 0.3 whatever _k holds.
                        ret = _r.DANMEN_TANPEN_2_METER ?? 0m;
                        // 連続基礎梁型番は
                        // I:ハリ側（H),J:ハリ側（H）の時のみ対象
                        switch (CommonUtility.IsNullSpace(_r.KEIJO_KBN)) {
                        case "I":
                        case "J":
                            // 連続基礎はり幅が0以外の場合は最優先で採用する
                            if ((_k.RENKISO_HARI_HABA_METER ?? 0m) != (decimal)0) {
                                ret = _k.RENKISO_HARI_HABA_METER ?? 0m;
                            }
                            break;
                        default:
                            break;
                        }
                    }
                    return ret;
                }
            }

            /// <summary>
            /// QS立上がり（有効鉄長以内）
            /// </summary>
            public decimal DANMEN_CHOHEN_1_METER {
                // With _r this returns DANMEN_TAKASA_4_METER, not a CHOHEN field. So whenever _d
                // is null, this getter and DANMEN_TAKASA_4_METER give the same number.
                get {
                    decimal d;
                    if (_d == null) {
                        d = _r.DANMEN_TAKASA_4_METER ?? 0m;
                    } else {
                        d = _d.DANMEN_CHOHEN_1_METER ?? 0m;
                    }
                    return d;
                }
            }

            /// <summary>
            /// QS立上がり（後道路）
            /// </summary>
            public decimal DANMEN_CHOHEN_2_METER {
                // Only _d supplies this value; with _r the result is always 0m. With _d, a nonzero
                // KOBAI_KISO_CHOHEN_METER from _k replaces it when the normalized KEIJO_KBN is
                // empty, following the same rule as the _d branch of DANMEN_TANPEN_2_METER.
                get {
                    decimal d;
                    if (_d != null) {
                        d = _d.DANMEN_CHOHEN_2_METER ?? 0m;
                        switch (CommonUtility.IsNullSpace(_d.KEIJO_KBN)) {
                        case "":
                            // 根元コンクリートが0以外の場合は最優先で採用する
                            if ((_k.KOBAI_KISO_CHOHEN_METER ?? 0m) != (decimal)0) {
                                d = _k.KOBAI_KISO_CHOHEN_METER ?? 0m;
                            }
                            break;
                        default:
                            break;
                        }
                    } else {
                        d = 0m;
                    }
                    return d;

                }
            }

            /// <summary>
            /// QS断面高さ
            /// </summary>
            public decimal DANMEN_TAKASA_1_METER {
                // Null on either kind becomes 0m; DANMEN_TAKASA_2_METER below follows the same
                // rule.
                get {
                    decimal d;
                    if (_d == null) {
                        d = _r.DANMEN_TAKASA_1_METER ?? 0m;
                    } else {
                        d = _d.DANMEN_TAKASA_1_METER ?? 0m;
                    }
                    return d;
                }
            }

            /// <summary>
            /// QS断面高さ(H/2)
            /// </summary>
            public decimal DANMEN_TAKASA_2_METER {
                get {
                    decimal d;
                    if (_d == null) {
                        d = _r.DANMEN_TAKASA_2_METER ?? 0m;
                    } else {
                        d = _d.DANMEN_TAKASA_2_METER ?? 0m;
                    }
                    return d;
                }
            }

            #endregion
            #region 独立形状データ取得

            /// <summary>
            /// QS断面高さ（立上５０ｍｍ以内）
            /// </summary>
            public decimal DANMEN_TAKASA_3_METER {
                // This is the reverse of the _d-only getters: only _r supplies the value, and with
                // _d set the result is 0m. Because null also maps to 0m, a zero result cannot tell
                // a missing value from a stored zero.
                get {
                    decimal d = 0m;
                    if (_d == null) {
                        d = _r.DANMEN_TAKASA_3_METER ?? 0m;
                    }
                    return d;
                }
            }

            /// <summary>
            /// QS断面高さ（下端拡大図のみ）
            /// </summary>
            public decimal DANMEN_TAKASA_4_METER {
                // Follows the same _r-only rule as DANMEN_TAKASA_3_METER. With _r,
                // DANMEN_CHOHEN_1_METER returns this same field.
                get {
                    decimal d = 0m;
                    if (_d == null) {
                        d = _r.DANMEN_TAKASA_4_METER ?? 0m;
                    }
                    return d;
                }
            }

            /// <summary>
            /// 下端寸法式
            /// </summary>
            public string BASE_TACHIAGARI_LEN_SHIKI {
                // Formula strings pass through unchanged from either kind, null included, without
                // IsNullSpace.
                get { return (_d == null) ? _r.BASE_TACHIAGARI_LEN_SHIKI : _d.BASE_TACHIAGARI_LEN_SHIKI; }
            }

            /// <summary>
            /// 立上り寸法
            /// </summary>
            public decimal BASE_TACHIAGARI_LEN_METER {
                get {
                    decimal d;
                    if (_d == null) {
                        d = _r.BASE_TACHIAGARI_LEN_METER ?? 0m;
                    } else {
                        d = _d.BASE_TACHIAGARI_LEN_METER ?? 0m;
                    }
                    return d;
                }
            }

            /// <summary>
            /// 外周余長寸法式
            /// </summary>
            public string BASE_GAISHU_YOT_LEN_SHIKI {
                // Only _d has the BASE_GAISHU_YOT fields. With _r the formula reads as an empty
                // string, and the metre getter below returns 0m.
                get { return (_d == null) ? "" : _d.BASE_GAISHU_YOT_LEN_SHIKI; }
            }

            /// <summary>
            /// 外周余長寸法メートル
            /// </summary>
            public decimal BASE_GAISHU_YOT_LEN_METER {
                get {
                    if (_d == null) {
                        return 0m;
                    }
                    return _d.BASE_GAISHU_YOT_LEN_METER ?? 0m;
                }
            }

            /// <summary>
            /// 前面全長寸法式
            /// </summary>
            public decimal HAKAMA_TEI_LEN_METER {
                // HAKAMA_TEI is _r-only: with _d set, the metre value is 0m and the formula is an
                // empty string. HAKAMA_MAGE_LEN_METER below reads both kinds.
                get {
                    decimal d;
                    if (_d == null) {
                        d = _r.HAKAMA_TEI_LEN_METER ?? 0m;
                    } else {
                        d = 0m;
                    }
                    return d;
                }
            }


            /// <summary>
            /// 前面全長寸法式
            /// </summary>
            public string HAKAMA_TEI_LEN_SHIKI {
                get { return (_d == null) ? _r.HAKAMA_TEI_LEN_SHIKI : ""; }
            }

            /// <summary>
            /// 後面全長寸法式
            /// </summary>
            public decimal HAKAMA_MAGE_LEN_METER {
                // Unlike the HAKAMA_TEI pair, this reads both kinds, with null giving 0m.
                get {
                    decimal d;
                    if (_d == null) {
                        d = _r.HAKAMA_MAGE_LEN_METER ?? 0m;
                    } else {
                        d = _d.HAKAMA_MAGE_LEN_METER ?? 0m;
                    }
                    return d;
                }
            }

            /// <summary>
            /// 下端現場継手
            /// </summary>
            public bool HAKAMA_GEN_FLG {
                // A null flag on either index counts as false.
                get {
                    bool d;
                    if (_d == null) {
                        d = _r.HAKAMA_GEN_FLG ?? false;
                    } else {
                        d = _d.HAKAMA_GEN_FLG ?? false;
                    }
                    return d;
                }
            }

            /// <summary>
            /// 下端・前面１亜種類符号
            /// </summary>
            public string TANPEN_BASE_1_ZAI_CD_1 {
                // _r has a single TANPEN_BASE group whose fields carry no group number
                // (ZAI_CD_1/2, KEI_1/2, HON, PITCH_METER). The TANPEN_BASE_1 getters map that
                // group onto group 1, so group 1 reads the same way for both kinds.
                get { return (_d == null) ? _r.TANPEN_BASE_ZAI_CD_1 : _d.TANPEN_BASE_1_ZAI_CD_1; }
            }

            /// <summary>
            /// 下端・前面１径１
            /// </summary>
            public int TANPEN_BASE_1_KEI_1 {
                get {
                    int d;
                    if (_d == null) {
                        d = _r.TANPEN_BASE_KEI_1 ?? 0;
                    } else {
                        d = _d.TANPEN_BASE_1_KEI_1 ?? 0;
                    }
                    return d;
                }
            }

            /// <summary>
            /// 下端・前面１本
            /// </summary>
            public int TANPEN_BASE_1_HON {
                get {
                    int d;
                    if (_d == null) {
                        d = _r.TANPEN_BASE_HON ?? 0;
                    } else {
                        d = _d.TANPEN_BASE_1_HON ?? 0;
                    }
                    return d;
                }
            }

            /// <summary>
            /// 下端・前面２本
            /// </summary>
            public int TANPEN_BASE_2_HON {
                // Group 2 exists only on _d, so every TANPEN_BASE_2 getter returns 0, 0m or an
                // empty string when _d is null.
                get {
                    int d = 0;
                    if (_d != null) {
                        d = _d.TANPEN_BASE_2_HON ?? 0;
                    }
                    return d;
                }
            }

            /// <summary>
            /// 下端・前面１配筋ピッチ
            /// </summary>
            public decimal TANPEN_BASE_1_PITCH_METER {
                // Pitch comes from TANPEN_BASE_PITCH_METER on _r and TANPEN_BASE_1_PITCH_METER on
                // _d. Null gives 0m, so any caller that divides by it has to handle zero.
                get {
                    decimal d;
                    if (_d == null) {
                        d = _r.TANPEN_BASE_PITCH_METER ?? 0m;
                    } else {
                        d = _d.TANPEN_BASE_1_PITCH_METER ?? 0m;
                    }
                    return d;
                }
            }

            /// <summary>
            /// 下端・前面２亜種類符号
            /// </summary>
            public string TANPEN_BASE_1_ZAI_CD_2 {
                get { return (_d == null) ? _r.TANPEN_BASE_ZAI_CD_2 : _d.TANPEN_BASE_1_ZAI_CD_2; }
            }

            /// <summary>
            /// 下端・前面２径１
            /// </summary>
            public int TANPEN_BASE_1_KEI_2 {
                get {
                    int d;
                    if (_d == null) {
                        d = _r.TANPEN_BASE_KEI_2 ?? 0;
                    } else {
                        d = _d.TANPEN_BASE_1_KEI_2 ?? 0;
                    }
                    return d;
                }
            }

            /// <summary>
            /// 下端・前面２亜種類符号
            /// </summary>
            public string TANPEN_BASE_2_ZAI_CD_1 {
                get { return (_d == null) ? "" : _d.TANPEN_BASE_2_ZAI_CD_1; }
            }

            /// <summary>
            /// 下端・前面２径１
            /// </summary>
            public int TANPEN_BASE_2_KEI_1 {
                get {
                    if (_d == null) {
                        return 0;
                    }
                    return _d.TANPEN_BASE_2_KEI_1 ?? 0;
                }
            }

            /// <summary>
            /// 下端・前面２亜種類符号
            /// </summary>
            public string TANPEN_BASE_2_ZAI_CD_2 {
                get { return (_d == null) ? "" : _d.TANPEN_BASE_2_ZAI_CD_2; }
            }

            /// <summary>
            /// 下端・前面２径２
            /// </summary>
            public int TANPEN_BASE_2_KEI_2 {
                get {
                    if (_d == null) {
                        return 0;
                    }
                    return _d.TANPEN_BASE_2_KEI_2 ?? 0;
                }
            }

            /// <summary>
            /// 下端・前面２配筋ピッチ
            /// </summary>
            public decimal TANPEN_BASE_2_PITCH_METER {
                get {
                    if (_d == null) {
                        return 0m;
                    }
                    return _d.TANPEN_BASE_2_PITCH_METER ?? 0m;
                }
            }

            /// <summary>
            /// 立ち上り部・縦拡大図１亜種類符号
            /// </summary>
            public string CHOHEN_BASE_1_ZAI_CD_1 {
                // The CHOHEN_BASE_1 getters read the same-named fields on both kinds. The code
                // string passes through as stored, while null in the numeric HON and KEI_1 becomes
                // 0.
                get { return (_d == null) ? _r.CHOHEN_BASE_1_ZAI_CD_1 : _d.CHOHEN_BASE_1_ZAI_CD_1; }
            }

            /// <summary>
            /// 立ち上り部・縦拡大図１本
            /// </summary>
            public int CHOHEN_BASE_1_HON {
                get {
                    int d;
                    if (_d == null) {
                        d = _r.CHOHEN_BASE_1_HON ?? 0;
                    } else {
                        d = _d.CHOHEN_BASE_1_HON ?? 0;
                    }
                    return d;
                }
            }

            /// <summary>
            /// 立ち上り部・縦拡大図１径１
            /// </summary>
            public int CHOHEN_BASE_1_KEI_1 {
                get {
                    int d;
                    if (_d == null) {
                        d = _r.CHOHEN_BASE_1_KEI_1 ?? 0;
                    } else {
                        d = _d.CHOHEN_BASE_1_KEI_1 ?? 0;
                    }
                    return d;
                }
            }
            #endregion

        }
        #endregion

    }
}
