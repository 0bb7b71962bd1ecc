using System;
using System.Collections.Generic;
using System.Data;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.OtherDataBase {
    public partial class OtherDataBaseRCV9 {
        #region 基礎リストデータ
        /// <summary>
        /// Readable from outside, but only this class can assign it; CONVERT_DAT_KISO_LIST neither
        /// reads nor fills it.
        /// </summary>
        public List<UdtKisoToriInfo> KisoToriInfo { get; private set; }
        /// <summary>
        /// Same access rule as KisoToriInfo: public getter, private setter. It is not touched by
        /// the conversion below.
        /// </summary>
        public List<UdtKisoHiroi> KisoHiroi { get; private set; }
        #endregion
        
        /// <summary>
        /// Builds DokuritsuKisoList and RenzokuKisoList from dsOldData, one record per source row
        /// and in row order. Each record is flagged with UPDATE_CD "I" and has MEMO and SEQ left
        /// null.
        /// </summary>
        private void CONVERT_DAT_KISO_LIST() {
            // Both lists are replaced, not appended to, so a second call discards the results of
            // the first. If the source table is missing, the lists stay empty but are still not
            // null.
            DokuritsuKisoList = new List<UdtDokuritsuKisoList>();
            RenzokuKisoList = new List<UdtRenzokuKisoList>();

            string KISO_DATA = "基礎リスト";
            // Without this check, indexing Tables by a missing name would give null and the
            // foreach would throw.
            if (dsOldData.Tables.Contains(KISO_DATA)) {
                foreach (DataRow dr in dsOldData.Tables[KISO_DATA].Rows) {
                    // The trimmed shape code picks the target list. An empty or unrecognised code
                    // falls through to the default branch and becomes an independent footing.
                    string keijyoType = convertStringAndTrim(dr["形状コード"].ToString());
                    switch (keijyoType) {
                        // 連続基礎リスト
                        case "G":
                        case "H":
                        case "I":
                        case "J":
                            // The four shape codes share this mapping. Only the G/H test near the
                            // end of the branch changes how the other-bar columns are used.
                            var renzokuKisoList = new UdtRenzokuKisoList() ;
                            renzokuKisoList.UPDATE_CD = "I";
                            // KEY and HYOJI_JUN both come from the same キー column, so the display
                            // order starts out equal to the key.
                            renzokuKisoList.KEY = convertInt(dr["キー"].ToString());
                            renzokuKisoList.HYOJI_JUN = convertInt(dr["キー"].ToString());
                            renzokuKisoList.ROW_COLOR = convertInt(dr["行色属性"].ToString());
                            renzokuKisoList.KIGO = convertStringAndTrim(dr["記号"].ToString());
                            renzokuKisoList.KAI_CD_S = convertStringAndTrim(dr["階１"].ToString());
                            renzokuKisoList.KAI_CD_E = convertStringAndTrim(dr["階２"].ToString());
                            renzokuKisoList.MEMO = null;
                            renzokuKisoList.CON_KYODO_CD = convertStringAndTrim(dr["コンクリート強度"].ToString());
                            renzokuKisoList.KATASHU_CD = convertStringAndTrim(dr["型枠種別"].ToString());
                            renzokuKisoList.SHUKEI_BUI_MOJI = convertStringAndTrim(dr["集計部位"].ToString());
                            // A blank or unparseable flag becomes false, so the flag is never
                            // null.
                            renzokuKisoList.KIGO_PRINT_FLG = convertBool(dr["記号印刷"].ToString()) ?? false;
                            renzokuKisoList.KATASHU_CD_SOKO = convertStringAndTrim(dr["底型枠"].ToString());
                            // The shape code is read again from the row rather than reusing
                            // keijyoType. The G/H test further down compares against this stored
                            // value.
                            renzokuKisoList.KEIJO_KBN = convertStringAndTrim(dr["形状コード"].ToString());
                            renzokuKisoList.DANMEN_TANPEN_1 = convertInt(dr["断面短辺１"].ToString());
                            renzokuKisoList.DANMEN_TANPEN_2 = convertInt(dr["断面短辺２"].ToString());
                            renzokuKisoList.DANMEN_TAKASA_1 = convertInt(dr["断面高さ１"].ToString());
                            renzokuKisoList.DANMEN_TAKASA_2 = convertInt(dr["断面高さ２"].ToString());
                            renzokuKisoList.DANMEN_TAKASA_3 = convertInt(dr["断面高さ３"].ToString());
                            renzokuKisoList.DANMEN_TAKASA_4 = convertInt(dr["断面長辺１"].ToString());
                            renzokuKisoList.TANPEN_BASE_ZAI_CD_1 = convertStringAndTrim(dr["ベース１短辺材種１"].ToString());
                            renzokuKisoList.TANPEN_BASE_KEI_1 = convertInt(dr["ベース１短辺径１"].ToString());
                            renzokuKisoList.TANPEN_BASE_ZAI_CD_2 = convertStringAndTrim(dr["ベース１短辺材種２"].ToString());
                            renzokuKisoList.TANPEN_BASE_KEI_2 = convertInt(dr["ベース１短辺径２"].ToString());
                            renzokuKisoList.TANPEN_BASE_PITCH = convertInt(dr["ベース１短辺ピッチ"].ToString());
                            renzokuKisoList.TANPEN_BASE_HON = convertInt(dr["ベース１短辺本数"].ToString());
                            renzokuKisoList.CHOHEN_BASE_1_ZAI_CD_1 = convertStringAndTrim(dr["ベース１長辺材種１"].ToString());
                            renzokuKisoList.CHOHEN_BASE_1_KEI_1 = convertInt(dr["ベース１長辺径１"].ToString());
                            renzokuKisoList.CHOHEN_BASE_1_ZAI_CD_2 = convertStringAndTrim(dr["ベース１長辺材種２"].ToString());
                            renzokuKisoList.CHOHEN_BASE_1_KEI_2 = convertInt(dr["ベース１長辺径２"].ToString());
                            renzokuKisoList.CHOHEN_BASE_1_PITCH = convertInt(dr["ベース１長辺ピッチ"].ToString());
                            renzokuKisoList.CHOHEN_BASE_1_HON = convertInt(dr["ベース１長辺本数"].ToString());
                            // The base-2 long-side columns are not copied here. They are re-mapped
                            // below into the lower main bars (HARI_SHITA_SHUKIN_*), so these slots
                            // stay null for continuous footings.
                            renzokuKisoList.CHOHEN_BASE_2_ZAI_CD_1 = null;
                            renzokuKisoList.CHOHEN_BASE_2_KEI_1 = null;
                            renzokuKisoList.CHOHEN_BASE_2_ZAI_CD_2 = null;
                            renzokuKisoList.CHOHEN_BASE_2_KEI_2 = null;
                            renzokuKisoList.CHOHEN_BASE_2_PITCH = null;
                            renzokuKisoList.CHOHEN_BASE_2_HON = null;
                            // The raw formula text is stored first and then overwritten with the
                            // result of replaceStoL. The two assignments must stay in this order.
                            renzokuKisoList.BASE_TACHIAGARI_LEN_SHIKI = convertStringAndTrim(dr["端部ベース"].ToString());
                            renzokuKisoList.BASE_TACHIAGARI_LEN_SHIKI = replaceStoL(renzokuKisoList.BASE_TACHIAGARI_LEN_SHIKI);
                            renzokuKisoList.BASE_TACHIAGARI_LEN = convertInt(dr["端部ベース２"].ToString());

                            renzokuKisoList.TANPEN_HAKAMA_ZAI_CD = convertStringAndTrim(dr["ハカマ短辺材種"].ToString());
                            renzokuKisoList.TANPEN_HAKAMA_KEI = convertInt(dr["ハカマ短辺径"].ToString());
                            renzokuKisoList.TANPEN_HAKAMA_PITCH = convertInt(dr["ハカマ短辺ピッチ"].ToString());
                            renzokuKisoList.TANPEN_HAKAMA_HON = convertInt(dr["ハカマ短辺本数"].ToString());
                            renzokuKisoList.CHOHEN_HAKAMA_ZAI_CD = convertStringAndTrim(dr["ハカマ長辺材種"].ToString());
                            renzokuKisoList.CHOHEN_HAKAMA_KEI = convertInt(dr["ハカマ長辺径"].ToString());
                            renzokuKisoList.CHOHEN_HAKAMA_PITCH = convertInt(dr["ハカマ長辺ピッチ"].ToString());
                            renzokuKisoList.CHOHEN_HAKAMA_HON = convertInt(dr["ハカマ長辺本数"].ToString());
                            renzokuKisoList.HAKAMA_MAGE_LEN_SHIKI = convertStringAndTrim(dr["端部ハカマ曲げ"].ToString());
                            renzokuKisoList.HAKAMA_MAGE_LEN_SHIKI = replaceStoL(renzokuKisoList.HAKAMA_MAGE_LEN_SHIKI);
                            renzokuKisoList.HAKAMA_MAGE_LEN = convertInt(dr["端部ハカマ曲げ２"].ToString());
                            renzokuKisoList.KUI_JOIN_TAKASA = convertInt(dr["杭接続高さ"].ToString());
                            // Same null-to-false rule as KIGO_PRINT_FLG.
                            renzokuKisoList.HAKAMA_GEN_FLG = convertBool(dr["ハカマ減指示"].ToString()) ?? false;
                            renzokuKisoList.HAKAMA_TEI_LEN_SHIKI = convertStringAndTrim(dr["端部ハカマ定着"].ToString());
                            renzokuKisoList.HAKAMA_TEI_LEN_SHIKI = replaceStoL(renzokuKisoList.HAKAMA_TEI_LEN_SHIKI);
                            renzokuKisoList.HAKAMA_TEI_LEN = convertInt(dr["端部ハカマ定着２"].ToString());
                            // Upper main bars only ever use slot 1, and only for shapes G and H.
                            // Slot 2 is always cleared.
                            renzokuKisoList.HARI_UWA_SHUKIN_ZAI_CD_2 = null;
                            renzokuKisoList.HARI_UWA_SHUKIN_KEI_2 = null;
                            renzokuKisoList.HARI_UWA_SHUKIN_HON_2 = null;

                            // These six base-2 long-side values are held in locals so that the
                            // diameter comparison below can decide which column goes into which
                            // lower main bar slot.
                            string ZAI_CD_1 = convertStringAndTrim(dr["ベース２長辺材種１"].ToString());
                            int? KEI_1 = convertInt(dr["ベース２長辺径１"].ToString());
                            string ZAI_CD_2 = convertStringAndTrim(dr["ベース２長辺材種２"].ToString());
                            int? KEI_2 = convertInt(dr["ベース２長辺径２"].ToString());
                            int? PITCH = convertInt(dr["ベース２長辺ピッチ"].ToString());
                            int? HON = convertInt(dr["ベース２長辺本数"].ToString());

                            // 下側主筋材種設定
                            if ((KEI_1 ?? 0) > (KEI_2 ?? 0)) {
                                // A missing diameter compares as 0. Column 1 keeps slot 1 only
                                // when its diameter is strictly larger. For example, KEI_1 = 16
                                // and KEI_2 = 13 keep the order.
                                renzokuKisoList.HARI_SHITA_SHUKIN_ZAI_CD_1 = ZAI_CD_1;
                                renzokuKisoList.HARI_SHITA_SHUKIN_KEI_1 = KEI_1;
                                renzokuKisoList.HARI_SHITA_SHUKIN_ZAI_CD_2 = ZAI_CD_2;
                                renzokuKisoList.HARI_SHITA_SHUKIN_KEI_2 = KEI_2;
                            } else {
                                // Reached on a tie, when both diameters are missing, or when
                                // column 2 is larger. For example, KEI_1 = 13 and KEI_2 = 16 put
                                // the 16 bar from column 2 into slot 1. Equal diameters also swap
                                // the material codes.
                                renzokuKisoList.HARI_SHITA_SHUKIN_ZAI_CD_1 = ZAI_CD_2;
                                renzokuKisoList.HARI_SHITA_SHUKIN_KEI_1 = KEI_2;
                                renzokuKisoList.HARI_SHITA_SHUKIN_ZAI_CD_2 = ZAI_CD_1;
                                renzokuKisoList.HARI_SHITA_SHUKIN_KEI_2 = KEI_1;
                            }

                            // 下側主筋本数設定
                            if (KEI_1 != null && KEI_2 != null) {
                                // With two diameters, an explicit count is split between the
                                // slots. Both halves use the same value but differ in the rounding
                                // mode passed to M_Round (1 for slot 1, 2 for slot 2). For
                                // example, HON = 7 sends 3.5 to both calls.
                                if (HON != null) {
                                    decimal WORK_HON = (decimal)HON;
                                    renzokuKisoList.HARI_SHITA_SHUKIN_HON_1 = (int?)CommonUtility.M_Round(WORK_HON / 2, 0, 1);
                                    renzokuKisoList.HARI_SHITA_SHUKIN_HON_2 = (int?)CommonUtility.M_Round(WORK_HON / 2, 0, 2);
                                } else if (PITCH != null) {
                                    if (PITCH != 0 || PITCH == null) {
                                        decimal TANPEN_2 = renzokuKisoList.DANMEN_TANPEN_2 ?? 0;
                                        decimal PITCH_NOT_NULL = (decimal)PITCH;
                                        // A missing or zero DANMEN_TANPEN_2 leaves both counts
                                        // unset instead of producing a count from a zero width.
                                        if (TANPEN_2 != 0) {
                                            // The bar count is the width over the pitch, rounded,
                                            // plus one, and then split in half. For example, a
                                            // width of 1000 and a pitch of 200 give 5 + 1 = 6,
                                            // then 3 per slot.
                                            renzokuKisoList.HARI_SHITA_SHUKIN_HON_1 = (int?)CommonUtility.M_Round(((CommonUtility.M_Round(TANPEN_2 / PITCH_NOT_NULL, 0, 1) + 1) / 2), 0, 1);
                                            renzokuKisoList.HARI_SHITA_SHUKIN_HON_2 = (int?)CommonUtility.M_Round(((CommonUtility.M_Round(TANPEN_2 / PITCH_NOT_NULL, 0, 1) + 1) / 2), 0, 2);
                                        }
                                    }
                                }
                            } else if (KEI_1 != null) {
                                // With only diameter 1, the whole count goes into slot 1 and slot
                                // 2 stays unset.
                                if (HON != null) {
                                    renzokuKisoList.HARI_SHITA_SHUKIN_HON_1 = HON;
                                } else if (PITCH != null) {
                                    if (PITCH != 0 || PITCH == null) {
                                        // Width over pitch, rounded, plus one. For example, 1000 /
                                        // 250 = 4, giving 5 bars. There is no zero-width check
                                        // here: a missing width counts as 0, so the result is the
                                        // rounding of 0 plus one.
                                        renzokuKisoList.HARI_SHITA_SHUKIN_HON_1 = (int?)(CommonUtility.M_Round((renzokuKisoList.DANMEN_TANPEN_2 ?? 0) / (decimal)PITCH, 0, 1) + 1);
                                    }
                                }
                            } else if (KEI_2 != null) {
                                // Only diameter 2 is set. The ordering above moved it into slot 1,
                                // so its count is written to slot 1 as well.
                                if (HON != null) {
                                    renzokuKisoList.HARI_SHITA_SHUKIN_HON_1 = HON;
                                } else if (PITCH != null) {
                                    if (PITCH != 0 || PITCH == null) {
                                        renzokuKisoList.HARI_SHITA_SHUKIN_HON_1 = (int?)(CommonUtility.M_Round((renzokuKisoList.DANMEN_TANPEN_2 ?? 0) / (decimal)PITCH, 0, 1) + 1);
                                    }
                                }
                            }
                            // Only a trimmed value of exactly "1" sets the switch to "S". Any
                            // other value, including a blank one, leaves it null.
                            if (convertStringAndTrim(dr["縦筋指示"].ToString()) == "1") {
                                renzokuKisoList.ST_SW_KBN = "S";
                            } else {
                                renzokuKisoList.ST_SW_KBN = null;
                            }
                            // For continuous footings, the 巾止１ columns feed the ST_* fields and
                            // the 巾止２ columns feed HABADOME. The independent branch maps these
                            // columns differently.
                            renzokuKisoList.ST_ZAI_CD = convertStringAndTrim(dr["巾止１材種"].ToString());
                            renzokuKisoList.ST_KEI = convertInt(dr["巾止１径"].ToString());
                            renzokuKisoList.ST_PITCH = convertInt(dr["巾止１ピッチ"].ToString());
                            renzokuKisoList.HABADOME_ZAI_CD = convertStringAndTrim(dr["巾止２材種"].ToString());
                            renzokuKisoList.HABADOME_KEI = convertInt(dr["巾止２径"].ToString());
                            renzokuKisoList.HABADOME_PITCH = convertInt(dr["巾止２ピッチ"].ToString());
                            renzokuKisoList.HABADOME_HON = convertInt(dr["巾止２本数"].ToString());

                            // 形状が基礎梁以外

                            if (renzokuKisoList.KEIJO_KBN != "G" && renzokuKisoList.KEIJO_KBN != "H") {
                                // Here the other-bar columns are read only when this is neither
                                // shape G nor shape H. The diameter column is parsed twice, once
                                // for the test and once for the value.
                                if (convertInt(dr["他１径"].ToString()) != null) {  // 他①が入っていない場合はリバーはつくらない
                                    renzokuKisoList.HOKA_1_NM = "RB";
                                    renzokuKisoList.HOKA_1_ZAI_CD = convertStringAndTrim(dr["他１材種"].ToString());
                                    renzokuKisoList.HOKA_1_KEI = convertInt(dr["他１径"].ToString());
                                    // The source length is multiplied by 10 before being turned
                                    // into formula text. For example, a stored 35 becomes "350".
                                    renzokuKisoList.HOKA_1_LEN_SHIKI = (convertInt(dr["他１長さ"].ToString()) * 10).ToString();
                                    renzokuKisoList.HOKA_1_HON = convertInt(dr["他１本数"].ToString());
                                }
                                if (convertInt(dr["他２径"].ToString()) != null) { // 他②が入っていない場合はリバーはつくらない
                                    renzokuKisoList.HOKA_2_NM = "RB";
                                    renzokuKisoList.HOKA_2_ZAI_CD = convertStringAndTrim(dr["他２材種"].ToString());
                                    renzokuKisoList.HOKA_2_KEI = convertInt(dr["他２径"].ToString());
                                    renzokuKisoList.HOKA_2_LEN_SHIKI = (convertInt(dr["他２長さ"].ToString()) * 10).ToString();
                                    renzokuKisoList.HOKA_2_HON = convertInt(dr["他２本数"].ToString());
                                }
                            } else {
                                // For shapes G and H, the 他１ columns become upper main bar slot 1
                                // and the 他２ columns become the HARA bars. No RB entries are
                                // created for these shapes, and a missing diameter is copied as
                                // null.
                                renzokuKisoList.HARI_UWA_SHUKIN_ZAI_CD_1 = convertStringAndTrim(dr["他１材種"].ToString());
                                renzokuKisoList.HARI_UWA_SHUKIN_KEI_1 = convertInt(dr["他１径"].ToString());
                                renzokuKisoList.HARI_UWA_SHUKIN_HON_1 = convertInt(dr["他１本数"].ToString());
                                renzokuKisoList.HARA_ZAI_CD = convertStringAndTrim(dr["他２材種"].ToString());
                                renzokuKisoList.HARA_KEI = convertInt(dr["他２径"].ToString());
                                renzokuKisoList.HARA_HON = convertInt(dr["他２本数"].ToString());

                                // 梁継手情報はセットしない

                            }
                            // SEQ is left null on every record built here.
                            renzokuKisoList.SEQ = null;
                            RenzokuKisoList.Add(renzokuKisoList); // 連続基礎リスト追加
                            
                            break;

                        // 独立基礎リスト
                        default:
                            // Independent footings keep both bases' short-side and long-side bars
                            // as separate slots, with no reordering by diameter and no derived
                            // counts.
                            var udtDokuritsuKisoList = new UdtDokuritsuKisoList();
                            udtDokuritsuKisoList.UPDATE_CD = "I";
                            udtDokuritsuKisoList.KEY = convertInt(dr["キー"].ToString());
                            // As in the continuous branch, the display order copies the key.
                            udtDokuritsuKisoList.HYOJI_JUN = convertInt(dr["キー"].ToString());
                            udtDokuritsuKisoList.ROW_COLOR = convertInt(dr["行色属性"].ToString());
                            udtDokuritsuKisoList.KIGO = convertStringAndTrim(dr["記号"].ToString());
                            udtDokuritsuKisoList.KAI_CD_S = convertStringAndTrim(dr["階１"].ToString());
                            udtDokuritsuKisoList.KAI_CD_E = convertStringAndTrim(dr["階２"].ToString());
                            udtDokuritsuKisoList.MEMO = null;
                            udtDokuritsuKisoList.CON_KYODO_CD = convertStringAndTrim(dr["コンクリート強度"].ToString());
                            udtDokuritsuKisoList.KATASHU_CD = convertStringAndTrim(dr["型枠種別"].ToString());
                            udtDokuritsuKisoList.SHUKEI_BUI_MOJI = convertStringAndTrim(dr["集計部位"].ToString());
                            udtDokuritsuKisoList.KIGO_PRINT_FLG = convertBool(dr["記号印刷"].ToString()) ?? false;
                            udtDokuritsuKisoList.KATASHU_CD_SOKO = convertStringAndTrim(dr["底型枠"].ToString());
                            udtDokuritsuKisoList.KEIJO_KBN = convertStringAndTrim(dr["形状コード"].ToString());
                            udtDokuritsuKisoList.DANMEN_TANPEN_1 = convertInt(dr["断面短辺１"].ToString());
                            // Unlike the continuous branch, both long-side dimensions and a second
                            // height are read into their own fields.
                            udtDokuritsuKisoList.DANMEN_CHOHEN_1 = convertInt(dr["断面長辺１"].ToString());
                            udtDokuritsuKisoList.DANMEN_TAKASA_1 = convertInt(dr["断面高さ１"].ToString());
                            udtDokuritsuKisoList.DANMEN_TANPEN_2 = convertInt(dr["断面短辺２"].ToString());
                            udtDokuritsuKisoList.DANMEN_CHOHEN_2 = convertInt(dr["断面長辺２"].ToString());
                            udtDokuritsuKisoList.DANMEN_TAKASA_2 = convertInt(dr["断面高さ２"].ToString());

                            // Base 1 and base 2 each map directly onto their own TANPEN_BASE and
                            // CHOHEN_BASE slots, material, diameter, pitch and count alike.
                            udtDokuritsuKisoList.TANPEN_BASE_1_ZAI_CD_1 = convertStringAndTrim(dr["ベース１短辺材種１"].ToString());
                            udtDokuritsuKisoList.TANPEN_BASE_1_KEI_1 = convertInt(dr["ベース１短辺径１"].ToString());
                            udtDokuritsuKisoList.TANPEN_BASE_1_ZAI_CD_2 = convertStringAndTrim(dr["ベース１短辺材種２"].ToString());
                            udtDokuritsuKisoList.TANPEN_BASE_1_KEI_2 = convertInt(dr["ベース１短辺径２"].ToString());
                            udtDokuritsuKisoList.TANPEN_BASE_1_PITCH = convertInt(dr["ベース１短辺ピッチ"].ToString());
                            udtDokuritsuKisoList.TANPEN_BASE_1_HON = convertInt(dr["ベース１短辺本数"].ToString());

                            udtDokuritsuKisoList.TANPEN_BASE_2_ZAI_CD_1 = convertStringAndTrim(dr["ベース２短辺材種１"].ToString());
                            udtDokuritsuKisoList.TANPEN_BASE_2_KEI_1 = convertInt(dr["ベース２短辺径１"].ToString());
                            udtDokuritsuKisoList.TANPEN_BASE_2_ZAI_CD_2 = convertStringAndTrim(dr["ベース２短辺材種２"].ToString());
                            udtDokuritsuKisoList.TANPEN_BASE_2_KEI_2 = convertInt(dr["ベース２短辺径２"].ToString());
                            udtDokuritsuKisoList.TANPEN_BASE_2_PITCH = convertInt(dr["ベース２短辺ピッチ"].ToString());
                            udtDokuritsuKisoList.TANPEN_BASE_2_HON = convertInt(dr["ベース２短辺本数"].ToString());

                            udtDokuritsuKisoList.CHOHEN_BASE_1_ZAI_CD_1 = convertStringAndTrim(dr["ベース１長辺材種１"].ToString());
                            udtDokuritsuKisoList.CHOHEN_BASE_1_KEI_1 = convertInt(dr["ベース１長辺径１"].ToString());
                            udtDokuritsuKisoList.CHOHEN_BASE_1_ZAI_CD_2 = convertStringAndTrim(dr["ベース１長辺材種２"].ToString());
                            udtDokuritsuKisoList.CHOHEN_BASE_1_KEI_2 = convertInt(dr["ベース１長辺径２"].ToString());
                            udtDokuritsuKisoList.CHOHEN_BASE_1_PITCH = convertInt(dr["ベース１長辺ピッチ"].ToString());
                            udtDokuritsuKisoList.CHOHEN_BASE_1_HON = convertInt(dr["ベース１長辺本数"].ToString());

                            udtDokuritsuKisoList.CHOHEN_BASE_2_ZAI_CD_1 = convertStringAndTrim(dr["ベース２長辺材種１"].ToString());
                            udtDokuritsuKisoList.CHOHEN_BASE_2_KEI_1 = convertInt(dr["ベース２長辺径１"].ToString());
                            udtDokuritsuKisoList.CHOHEN_BASE_2_ZAI_CD_2 = convertStringAndTrim(dr["ベース２長辺材種２"].ToString());
                            udtDokuritsuKisoList.CHOHEN_BASE_2_KEI_2 = convertInt(dr["ベース２長辺径２"].ToString());
                            udtDokuritsuKisoList.CHOHEN_BASE_2_PITCH = convertInt(dr["ベース２長辺ピッチ"].ToString());
                            udtDokuritsuKisoList.CHOHEN_BASE_2_HON = convertInt(dr["ベース２長辺本数"].ToString());

                            // Diagonal bars carry a material, a diameter and a count, but no
                            // pitch.
                            udtDokuritsuKisoList.NANA_BASE_1_ZAI_CD = convertStringAndTrim(dr["ベース１斜筋材種"].ToString());
                            udtDokuritsuKisoList.NANA_BASE_1_KEI = convertInt(dr["ベース１斜筋径"].ToString());
                            udtDokuritsuKisoList.NANA_BASE_1_HON = convertInt(dr["ベース１斜筋本数"].ToString());
                            udtDokuritsuKisoList.NANA_BASE_2_ZAI_CD = convertStringAndTrim(dr["ベース２斜筋材種"].ToString());
                            udtDokuritsuKisoList.NANA_BASE_2_KEI = convertInt(dr["ベース２斜筋径"].ToString());
                            udtDokuritsuKisoList.NANA_BASE_2_HON = convertInt(dr["ベース２斜筋本数"].ToString());
                            // The stored text is replaced by the result of replaceStoL, the same
                            // way as in the continuous branch.
                            udtDokuritsuKisoList.BASE_TACHIAGARI_LEN_SHIKI = convertStringAndTrim(dr["端部ベース"].ToString());
                            udtDokuritsuKisoList.BASE_TACHIAGARI_LEN_SHIKI = replaceStoL(udtDokuritsuKisoList.BASE_TACHIAGARI_LEN_SHIKI);
                            udtDokuritsuKisoList.BASE_TACHIAGARI_LEN = convertInt(dr["端部ベース２"].ToString());
                            udtDokuritsuKisoList.BASE_GAISHU_YOT_LEN_SHIKI = convertStringAndTrim(dr["外周余長１"].ToString());
                            udtDokuritsuKisoList.BASE_GAISHU_YOT_LEN_SHIKI = replaceStoL(udtDokuritsuKisoList.BASE_GAISHU_YOT_LEN_SHIKI); // 「S」を「L」に変換
                            udtDokuritsuKisoList.BASE_GAISHU_YOT_LEN = convertInt(dr["外周余長２"].ToString());

                            udtDokuritsuKisoList.TANPEN_HAKAMA_ZAI_CD = convertStringAndTrim(dr["ハカマ短辺材種"].ToString());
                            udtDokuritsuKisoList.TANPEN_HAKAMA_KEI = convertInt(dr["ハカマ短辺径"].ToString());
                            udtDokuritsuKisoList.TANPEN_HAKAMA_PITCH = convertInt(dr["ハカマ短辺ピッチ"].ToString());
                            udtDokuritsuKisoList.TANPEN_HAKAMA_HON = convertInt(dr["ハカマ短辺本数"].ToString());
                            udtDokuritsuKisoList.CHOHEN_HAKAMA_ZAI_CD = convertStringAndTrim(dr["ハカマ長辺材種"].ToString());
                            udtDokuritsuKisoList.CHOHEN_HAKAMA_KEI = convertInt(dr["ハカマ長辺径"].ToString());
                            udtDokuritsuKisoList.CHOHEN_HAKAMA_PITCH = convertInt(dr["ハカマ長辺ピッチ"].ToString());
                            udtDokuritsuKisoList.CHOHEN_HAKAMA_HON = convertInt(dr["ハカマ長辺本数"].ToString());
                            udtDokuritsuKisoList.HAKAMA_MAGE_LEN_SHIKI = convertStringAndTrim(dr["端部ハカマ曲げ"].ToString());
                            udtDokuritsuKisoList.HAKAMA_MAGE_LEN_SHIKI = replaceStoL(udtDokuritsuKisoList.HAKAMA_MAGE_LEN_SHIKI); // 「S」を「L」に変換
                            udtDokuritsuKisoList.HAKAMA_MAGE_LEN = convertInt(dr["端部ハカマ曲げ２"].ToString());

                            udtDokuritsuKisoList.KUI_JOIN_TAKASA = convertInt(dr["杭接続高さ"].ToString());
                            // A blank flag becomes false, as for KIGO_PRINT_FLG.
                            udtDokuritsuKisoList.HAKAMA_GEN_FLG = convertBool(dr["ハカマ減指示"].ToString()) ?? false;

                            // Here 巾止２ feeds TSUNAGI and 巾止１ feeds HABADOME, which is the reverse
                            // of the HABADOME source used for continuous footings.
                            udtDokuritsuKisoList.TSUNAGI_ZAI_CD = convertStringAndTrim(dr["巾止２材種"].ToString());
                            udtDokuritsuKisoList.TSUNAGI_KEI = convertInt(dr["巾止２径"].ToString());
                            udtDokuritsuKisoList.TSUNAGI_PITCH = convertInt(dr["巾止２ピッチ"].ToString());
                            udtDokuritsuKisoList.TSUNAGI_HON = convertInt(dr["巾止２本数"].ToString());
                            udtDokuritsuKisoList.HABADOME_ZAI_CD = convertStringAndTrim(dr["巾止１材種"].ToString());
                            udtDokuritsuKisoList.HABADOME_KEI = convertInt(dr["巾止１径"].ToString());
                            udtDokuritsuKisoList.HABADOME_PITCH = convertInt(dr["巾止１ピッチ"].ToString());
                            udtDokuritsuKisoList.HABADOME_HON = convertInt(dr["巾止１本数"].ToString());
                            // Corner bars have only a material and a diameter, with no pitch or
                            // count.
                            udtDokuritsuKisoList.CORNER_ZAI_CD = convertStringAndTrim(dr["コーナー材種"].ToString());
                            udtDokuritsuKisoList.CORNER_KEI = convertInt(dr["コーナー径"].ToString());

                            // その他１
                            if (convertInt(dr["他１径"].ToString()) != null) {  // 他①が入っていない場合はリバーはつくらない
                                // Every shape in this branch can create RB entries. There is no
                                // shape test like the one in the continuous branch.
                                udtDokuritsuKisoList.HOKA_1_NM = "RB";
                                udtDokuritsuKisoList.HOKA_1_ZAI_CD = convertStringAndTrim(dr["他１材種"].ToString()); ;
                                udtDokuritsuKisoList.HOKA_1_KEI = convertInt(dr["他１径"].ToString());
                                // The length is multiplied by 10 before being turned into formula
                                // text, as in the continuous branch.
                                udtDokuritsuKisoList.HOKA_1_LEN_SHIKI = (convertInt(dr["他１長さ"].ToString()) * 10).ToString();
                                udtDokuritsuKisoList.HOKA_1_HON = convertInt(dr["他１本数"].ToString());
                            }

                            // その他２
                            if (convertInt(dr["他２径"].ToString()) != null) { // 他②が入っていない場合はリバーはつくらない
                                // The second other-bar slot follows the same rule as the first,
                                // keyed on its own diameter column.
                                udtDokuritsuKisoList.HOKA_2_NM = "RB";
                                udtDokuritsuKisoList.HOKA_2_ZAI_CD = convertStringAndTrim(dr["他２材種"].ToString());
                                udtDokuritsuKisoList.HOKA_2_KEI = convertInt(dr["他２径"].ToString());
                                udtDokuritsuKisoList.HOKA_2_LEN_SHIKI = (convertInt(dr["他２長さ"].ToString()) * 10).ToString();
                                udtDokuritsuKisoList.HOKA_2_HON = convertInt(dr["他２本数"].ToString());
                            }
                            // SEQ stays null, matching the continuous records.
                            udtDokuritsuKisoList.SEQ = null;
                            // The record is added even when most of its fields are null, because
                            // no column is required for a row to be kept.
                            DokuritsuKisoList.Add(udtDokuritsuKisoList); // 独立基礎リスト追加
                            break;
                    }
                }
            }
        }
    }
}
