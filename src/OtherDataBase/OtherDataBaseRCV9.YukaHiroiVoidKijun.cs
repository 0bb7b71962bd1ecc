/*
 * Converts rows from the old-format DataSet dsOldData into typed record lists, using the shared
 * helpers convertInt, convertStringAndTrim and convertDecimal. Each conversion method first
 * replaces its output list with a new empty one, then fills it only if its named source table
 * exists. A missing table therefore leaves an empty list, not null. The floor method reads rows in
 * table order: a row with a symbol opens a group and yields both a junction record and a detail
 * record, while later rows without a symbol add detail records to the most recent group. The void
 * method maps each row to one standards record, filling defaults for values that convert to null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.OtherDataBase
{
    public partial class OtherDataBaseRCV9
    {
        /// <summary>
        /// 躯体取合情報
        /// </summary>
        private void CONVERT_DAT_YUKA_TORI_HIROI()
        {
            // Both lists are replaced before the table check, so calling this again discards
            // earlier results instead of appending to them.
            YukaToriInfo = new List<UdtYukaToriInfo>();
            YukaHiroi = new List<UdtYukaHiroi>();

            // The whole conversion is skipped when this table is absent, and both lists stay
            // empty.
            string tableName = "床１本拾い";
            if (dsOldData.Tables.Contains(tableName))
            {
                // Holds the key of the last group-opening row. It starts at 0, which means no
                // group is open yet. Symbol-less rows seen while it is still 0 are dropped.
                int? TORI_KEY = 0;
                // This placeholder makes sure Info is assigned before any row is read. Each
                // group-opening row replaces it. Symbol-less rows copy INPUT_KBN from whatever
                // Info holds at that point.
                UdtYukaToriInfo Info = new UdtYukaToriInfo();

                // Row order matters: a symbol-less row belongs to the nearest group-opening row
                // above it. Sorting or filtering the rows first would change which group each
                // detail row joins.
                foreach (DataRow row in dsOldData.Tables[tableName].Rows)
                {
                    // The null case falls back to a single space so the concatenation below still
                    // has a first character. With a space first, the pair can never begin with
                    // "**".
                    String buiMoji = convertStringAndTrim(row["部位"].ToString()) ?? " ";
                    String kigo = convertStringAndTrim(row["記号"].ToString());

                    // Rows whose part and symbol together begin with "**" are skipped entirely and
                    // produce no record. For example, part "*" and symbol "*A" give "**A", so the
                    // row is skipped. Part "B" and symbol "1" give "B1", so the row is kept. When
                    // kigo is null, the || short-circuits, so Substring is not evaluated.
                    if (kigo == null || (buiMoji + kigo).Substring(0, 2) != "**")
                    {
                        // A non-null symbol marks a group-opening row. A null symbol marks a
                        // detail row that continues the current group.
                        if (kigo != null)
                        {

                            // Stored outside the loop so that the following detail rows inherit
                            // this key as their TORI_KEY. It is the same value written to
                            // Info.TORI_KEY below.
                            TORI_KEY = convertInt(row["キー"].ToString());
                            #region 躯体取合
                            // A fresh instance is needed because the previous Info is already in
                            // YukaToriInfo. Reusing it would overwrite the earlier entry's fields.
                            Info = new UdtYukaToriInfo();

                            Info.UPDATE_CD = "I";
                            Info.TORI_KEY = convertInt(row["キー"].ToString());
                            Info.HYOJI_JUN = convertInt(row["キー"].ToString());
                            Info.ROW_COLOR = convertInt(row["行色属性"].ToString());
                            // Input kind "2" is chosen only when the row colour equals this.Red;
                            // any other colour, including null, gives "1". Detail rows in the
                            // group reuse this choice instead of checking their own colour.
                            if (Info.ROW_COLOR == this.Red)
                            {
                                Info.INPUT_KBN = "2";
                            }
                            else
                            {
                                Info.INPUT_KBN = "1";
                            }
                            Info.KUTAI_KBN_CD = convertInt(row["躯体区分"].ToString());
                            Info.BUI_MOJI = convertStringAndTrim(row["部位"].ToString());
                            // Part code "T" is renamed to "FS" in the output. Other values are
                            // kept as trimmed.
                            if (Info.BUI_MOJI == "T")
                            {
                                Info.BUI_MOJI = "FS";
                            }
                            Info.KIGO = convertStringAndTrim(row["記号"].ToString());
                            Info.KAI_CD_S = convertStringAndTrim(row["階１"].ToString());
                            Info.KAI_CD_E = convertStringAndTrim(row["階２"].ToString());
                            Info.TORI_NM = convertStringAndTrim(row["場所名"].ToString());
                            Info.SHUKEI_KAI_CD = convertStringAndTrim(row["集計階"].ToString());
                            Info.KOZO_DOMA_SHIJI = convertStringAndTrim(row["構造土間"].ToString());
                            // Memo and sequence have no source column and are always left null.
                            Info.MEMO = null;
                            Info.SEQ = null;
                            YukaToriInfo.Add(Info);
                            #endregion

                            #region 床開口
                            // The group-opening row also carries its own detail data, so it adds
                            // one detail record besides the junction record. A group with two
                            // following detail rows therefore yields three detail records.
                            var yukaHiroi = new UdtYukaHiroi();

                            yukaHiroi.UPDATE_CD = "I";
                            // Links this detail record to the junction record created above from
                            // the same key value.
                            yukaHiroi.TORI_KEY = TORI_KEY;
                            yukaHiroi.HIROI_KEY = convertInt(row["キー"].ToString());
                            yukaHiroi.HYOJI_JUN = convertInt(row["キー"].ToString());
                            // Taken from the junction record, which gives one input kind per
                            // group.
                            yukaHiroi.INPUT_KBN = Info.INPUT_KBN;
                            yukaHiroi.ROW_COLOR = convertInt(row["行色属性"].ToString());
                            yukaHiroi.MINUS_SHIJI = convertStringAndTrim(row["符号"].ToString());
                            yukaHiroi.UCHI_SUNPO_X = convertInt(row["Ｘ方向"].ToString());
                            yukaHiroi.UCHI_SUNPO_Y = convertInt(row["Ｙ方向"].ToString());
                            yukaHiroi.KASHO = convertInt(row["個所"].ToString());
                            yukaHiroi.TEI_KBN_X_1 = convertStringAndTrim(row["Ｘ１定着指示"].ToString());
                            yukaHiroi.JOIN_BUI_MOJI_X_1 = convertStringAndTrim(row["Ｘ１部位"].ToString());
                            // The dimension-or-symbol column is read in one of two ways, depending
                            // on whether a joining part is named. With a part, for example Ｘ１部位
                            // "G" and Ｘ１寸法記号 "G1", the text becomes JOIN_KIGO_X_1 and the size is
                            // null. With no part, the same column is converted by convertInt into
                            // JOIN_SUNPO_X_1 and the symbol is null. The other three sides below
                            // follow the same rule.
                            if (yukaHiroi.JOIN_BUI_MOJI_X_1 == null)
                            {
                                yukaHiroi.JOIN_KIGO_X_1 = null;
                                yukaHiroi.JOIN_SUNPO_X_1 = convertInt(row["Ｘ１寸法記号"].ToString());
                            }
                            else
                            {
                                yukaHiroi.JOIN_KIGO_X_1 = convertStringAndTrim(row["Ｘ１寸法記号"].ToString());
                                yukaHiroi.JOIN_SUNPO_X_1 = null;
                            }
                            yukaHiroi.TEI_KBN_X_2 = convertStringAndTrim(row["Ｘ２定着指示"].ToString());
                            yukaHiroi.JOIN_BUI_MOJI_X_2 = convertStringAndTrim(row["Ｘ２部位"].ToString());
                            if (yukaHiroi.JOIN_BUI_MOJI_X_2 == null)
                            {
                                yukaHiroi.JOIN_KIGO_X_2 = null;
                                yukaHiroi.JOIN_SUNPO_X_2 = convertInt(row["Ｘ２寸法記号"].ToString());
                            }
                            else
                            {
                                yukaHiroi.JOIN_KIGO_X_2 = convertStringAndTrim(row["Ｘ２寸法記号"].ToString());
                                yukaHiroi.JOIN_SUNPO_X_2 = null;
                            }
                            yukaHiroi.TEI_KBN_Y_1 = convertStringAndTrim(row["Ｙ１定着指示"].ToString());
                            yukaHiroi.JOIN_BUI_MOJI_Y_1 = convertStringAndTrim(row["Ｙ１部位"].ToString());
                            if (yukaHiroi.JOIN_BUI_MOJI_Y_1 == null)
                            {
                                yukaHiroi.JOIN_KIGO_Y_1 = null;
                                yukaHiroi.JOIN_SUNPO_Y_1 = convertInt(row["Ｙ１寸法記号"].ToString());
                            }
                            else
                            {
                                yukaHiroi.JOIN_KIGO_Y_1 = convertStringAndTrim(row["Ｙ１寸法記号"].ToString());
                                yukaHiroi.JOIN_SUNPO_Y_1 = null;
                            }
                            yukaHiroi.TEI_KBN_Y_2 = convertStringAndTrim(row["Ｙ２定着指示"].ToString());
                            yukaHiroi.JOIN_BUI_MOJI_Y_2 = convertStringAndTrim(row["Ｙ２部位"].ToString());
                            if (yukaHiroi.JOIN_BUI_MOJI_Y_2 == null)
                            {
                                yukaHiroi.JOIN_KIGO_Y_2 = null;
                                yukaHiroi.JOIN_SUNPO_Y_2 = convertInt(row["Ｙ２寸法記号"].ToString());
                            }
                            else
                            {
                                yukaHiroi.JOIN_KIGO_Y_2 = convertStringAndTrim(row["Ｙ２寸法記号"].ToString());
                                yukaHiroi.JOIN_SUNPO_Y_2 = null;
                            }
                            // Splice indicators have no source column here and are always null.
                            yukaHiroi.TGT_SHIJI_X = null;
                            yukaHiroi.TGT_SHIJI_Y = null;
                            yukaHiroi.KAIKO_ZAI_CD = convertStringAndTrim(row["開口材種"].ToString());
                            yukaHiroi.KAIKO_KEI = convertInt(row["開口径"].ToString());
                            yukaHiroi.KAIKO_HOKYO_HON_X = convertInt(row["開口Ｘ本数"].ToString());
                            yukaHiroi.KAIKO_HOKYO_HON_Y = convertInt(row["開口Ｙ本数"].ToString());
                            yukaHiroi.KAIKO_HOKYO_NANA = convertInt(row["開口斜本数"].ToString());
                            yukaHiroi.KISO_TORIAI_SUNPO_X = convertInt(row["基礎Ｘ方向"].ToString());
                            yukaHiroi.KISO_TORIAI_SUNPO_Y = convertInt(row["基礎Ｙ方向"].ToString());
                            yukaHiroi.KISO_TORIAI_KASHO = convertInt(row["基礎個所"].ToString());
                            yukaHiroi.KATASHU_CD_SOKO = convertStringAndTrim(row["型枠底"].ToString());
                            yukaHiroi.KATASHU_CD_UE = convertStringAndTrim(row["型枠上"].ToString());
                            yukaHiroi.KATASHU_CD_SOKUMEN = convertStringAndTrim(row["型枠横"].ToString());
                            yukaHiroi.RINSETSU_YUKA_SHIJI_X_1 = convertStringAndTrim(row["Ｘ１隣接床有無"].ToString());
                            yukaHiroi.RINSETSU_YUKA_SHIJI_X_2 = convertStringAndTrim(row["Ｘ２隣接床有無"].ToString());
                            yukaHiroi.RINSETSU_YUKA_SHIJI_Y_1 = convertStringAndTrim(row["Ｙ１隣接床有無"].ToString());
                            yukaHiroi.RINSETSU_YUKA_SHIJI_Y_2 = convertStringAndTrim(row["Ｙ２隣接床有無"].ToString());
                            yukaHiroi.TANCHO_GYAKU_SHIJI = convertStringAndTrim(row["短長逆転"].ToString());
                            yukaHiroi.JOIN_MASHI_ATSU_X_1 = convertInt(row["Ｘ１梁増打厚"].ToString());
                            yukaHiroi.JOIN_MASHI_ATSU_X_2 = convertInt(row["Ｘ２梁増打厚"].ToString());
                            yukaHiroi.JOIN_MASHI_ATSU_Y_1 = convertInt(row["Ｙ１梁増打厚"].ToString());
                            yukaHiroi.JOIN_MASHI_ATSU_Y_2 = convertInt(row["Ｙ２梁増打厚"].ToString());
                            yukaHiroi.KOSHO_BUN_SOKO_SUNPO_X = convertInt(row["高所分底Ｘ"].ToString());
                            yukaHiroi.KOSHO_BUN_SOKO_SUNPO_Y = convertInt(row["高所分底Ｙ"].ToString());
                            yukaHiroi.KOSHO_BUN_SOKUMEN_ATSU = convertInt(row["高所分側面厚さ"].ToString());
                            yukaHiroi.KOSHO_BUN_TEIMEN_LEN = convertInt(row["高所分側面長さ"].ToString());
                            // The source ID column is copied as is; HIROI_KEY and HYOJI_JUN both
                            // come from the key column instead.
                            yukaHiroi.ID = convertInt(row["ＩＤ"].ToString());
                            yukaHiroi.SEQ = null;

                            YukaHiroi.Add(yukaHiroi);
                            #endregion
                        }
                        else
                        {
                            // Detail rows are added only after a group has opened. Rows before the
                            // first symbol row are dropped. If the opening row's key converts to
                            // null, TORI_KEY becomes null, which is not equal to 0, so its detail
                            // rows are still added with a null TORI_KEY.
                            if (TORI_KEY != 0)
                            {
                                #region 床開口
                                // This mapping matches the group-opening row's detail mapping
                                // field for field, so a column change has to be made in both
                                // blocks to keep the two kinds of row in step.
                                var yukaHiroi = new UdtYukaHiroi();

                                yukaHiroi.UPDATE_CD = "I";
                                yukaHiroi.TORI_KEY = TORI_KEY;
                                yukaHiroi.HIROI_KEY = convertInt(row["キー"].ToString());
                                yukaHiroi.HYOJI_JUN = convertInt(row["キー"].ToString());
                                // Info still refers to the last group-opening row's junction
                                // record, so the input kind comes from the group, not from this
                                // row's own colour.
                                yukaHiroi.INPUT_KBN = Info.INPUT_KBN;
                                yukaHiroi.ROW_COLOR = convertInt(row["行色属性"].ToString());
                                yukaHiroi.MINUS_SHIJI = convertStringAndTrim(row["符号"].ToString());
                                yukaHiroi.UCHI_SUNPO_X = convertInt(row["Ｘ方向"].ToString());
                                yukaHiroi.UCHI_SUNPO_Y = convertInt(row["Ｙ方向"].ToString());
                                yukaHiroi.KASHO = convertInt(row["個所"].ToString());
                                yukaHiroi.TEI_KBN_X_1 = convertStringAndTrim(row["Ｘ１定着指示"].ToString());
                                yukaHiroi.JOIN_BUI_MOJI_X_1 = convertStringAndTrim(row["Ｘ１部位"].ToString());
                                // Same part-dependent rule as for opening rows: a named part makes
                                // the column a symbol, and no part makes it a converted size.
                                if (yukaHiroi.JOIN_BUI_MOJI_X_1 == null)
                                {
                                    yukaHiroi.JOIN_KIGO_X_1 = null;
                                    yukaHiroi.JOIN_SUNPO_X_1 = convertInt(row["Ｘ１寸法記号"].ToString());
                                }
                                else
                                {
                                    yukaHiroi.JOIN_KIGO_X_1 = convertStringAndTrim(row["Ｘ１寸法記号"].ToString());
                                    yukaHiroi.JOIN_SUNPO_X_1 = null;
                                }
                                yukaHiroi.TEI_KBN_X_2 = convertStringAndTrim(row["Ｘ２定着指示"].ToString());
                                yukaHiroi.JOIN_BUI_MOJI_X_2 = convertStringAndTrim(row["Ｘ２部位"].ToString());
                                if (yukaHiroi.JOIN_BUI_MOJI_X_2 == null)
                                {
                                    yukaHiroi.JOIN_KIGO_X_2 = null;
                                    yukaHiroi.JOIN_SUNPO_X_2 = convertInt(row["Ｘ２寸法記号"].ToString());
                                }
                                else
                                {
                                    yukaHiroi.JOIN_KIGO_X_2 = convertStringAndTrim(row["Ｘ２寸法記号"].ToString());
                                    yukaHiroi.JOIN_SUNPO_X_2 = null;
                                }
                                yukaHiroi.TEI_KBN_Y_1 = convertStringAndTrim(row["Ｙ１定着指示"].ToString());
                                yukaHiroi.JOIN_BUI_MOJI_Y_1 = convertStringAndTrim(row["Ｙ１部位"].ToString());
                                if (yukaHiroi.JOIN_BUI_MOJI_Y_1 == null)
                                {
                                    yukaHiroi.JOIN_KIGO_Y_1 = null;
                                    yukaHiroi.JOIN_SUNPO_Y_1 = convertInt(row["Ｙ１寸法記号"].ToString());
                                }
                                else
                                {
                                    yukaHiroi.JOIN_KIGO_Y_1 = convertStringAndTrim(row["Ｙ１寸法記号"].ToString());
                                    yukaHiroi.JOIN_SUNPO_Y_1 = null;
                                }
                                yukaHiroi.TEI_KBN_Y_2 = convertStringAndTrim(row["Ｙ２定着指示"].ToString());
                                yukaHiroi.JOIN_BUI_MOJI_Y_2 = convertStringAndTrim(row["Ｙ２部位"].ToString());
                                if (yukaHiroi.JOIN_BUI_MOJI_Y_2 == null)
                                {
                                    yukaHiroi.JOIN_KIGO_Y_2 = null;
                                    yukaHiroi.JOIN_SUNPO_Y_2 = convertInt(row["Ｙ２寸法記号"].ToString());
                                }
                                else
                                {
                                    yukaHiroi.JOIN_KIGO_Y_2 = convertStringAndTrim(row["Ｙ２寸法記号"].ToString());
                                    yukaHiroi.JOIN_SUNPO_Y_2 = null;
                                }
                                yukaHiroi.TGT_SHIJI_X = null;
                                yukaHiroi.TGT_SHIJI_Y = null;
                                yukaHiroi.KAIKO_ZAI_CD = convertStringAndTrim(row["開口材種"].ToString());
                                yukaHiroi.KAIKO_KEI = convertInt(row["開口径"].ToString());
                                yukaHiroi.KAIKO_HOKYO_HON_X = convertInt(row["開口Ｘ本数"].ToString());
                                yukaHiroi.KAIKO_HOKYO_HON_Y = convertInt(row["開口Ｙ本数"].ToString());
                                yukaHiroi.KAIKO_HOKYO_NANA = convertInt(row["開口斜本数"].ToString());
                                yukaHiroi.KISO_TORIAI_SUNPO_X = convertInt(row["基礎Ｘ方向"].ToString());
                                yukaHiroi.KISO_TORIAI_SUNPO_Y = convertInt(row["基礎Ｙ方向"].ToString());
                                yukaHiroi.KISO_TORIAI_KASHO = convertInt(row["基礎個所"].ToString());
                                yukaHiroi.KATASHU_CD_SOKO = convertStringAndTrim(row["型枠底"].ToString());
                                yukaHiroi.KATASHU_CD_UE = convertStringAndTrim(row["型枠上"].ToString());
                                yukaHiroi.KATASHU_CD_SOKUMEN = convertStringAndTrim(row["型枠横"].ToString());
                                yukaHiroi.RINSETSU_YUKA_SHIJI_X_1 = convertStringAndTrim(row["Ｘ１隣接床有無"].ToString());
                                yukaHiroi.RINSETSU_YUKA_SHIJI_X_2 = convertStringAndTrim(row["Ｘ２隣接床有無"].ToString());
                                yukaHiroi.RINSETSU_YUKA_SHIJI_Y_1 = convertStringAndTrim(row["Ｙ１隣接床有無"].ToString());
                                yukaHiroi.RINSETSU_YUKA_SHIJI_Y_2 = convertStringAndTrim(row["Ｙ２隣接床有無"].ToString());
                                yukaHiroi.TANCHO_GYAKU_SHIJI = convertStringAndTrim(row["短長逆転"].ToString());
                                yukaHiroi.JOIN_MASHI_ATSU_X_1 = convertInt(row["Ｘ１梁増打厚"].ToString());
                                yukaHiroi.JOIN_MASHI_ATSU_X_2 = convertInt(row["Ｘ２梁増打厚"].ToString());
                                yukaHiroi.JOIN_MASHI_ATSU_Y_1 = convertInt(row["Ｙ１梁増打厚"].ToString());
                                yukaHiroi.JOIN_MASHI_ATSU_Y_2 = convertInt(row["Ｙ２梁増打厚"].ToString());
                                yukaHiroi.KOSHO_BUN_SOKO_SUNPO_X = convertInt(row["高所分底Ｘ"].ToString());
                                yukaHiroi.KOSHO_BUN_SOKO_SUNPO_Y = convertInt(row["高所分底Ｙ"].ToString());
                                yukaHiroi.KOSHO_BUN_SOKUMEN_ATSU = convertInt(row["高所分側面厚さ"].ToString());
                                yukaHiroi.KOSHO_BUN_TEIMEN_LEN = convertInt(row["高所分側面長さ"].ToString());
                                yukaHiroi.ID = convertInt(row["ＩＤ"].ToString());
                                yukaHiroi.SEQ = null;

                                YukaHiroi.Add(yukaHiroi);
                                #endregion

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The setter is private, so only members of this class can replace the list; callers read
        /// the result after the conversion has run.
        /// </summary>
        public List<UdtVoidKijun> VoidKijun { get; private set; }
        /// <summary>
        /// Builds one void standards record per row of the void standards table, in row order.
        /// </summary>
        private void CONVERT_DAT_VOID_KIJUN()
        {
            // Replaced before the table check, so a missing table leaves an empty list and a
            // repeat call does not append.
            VoidKijun = new List<UdtVoidKijun>();
            var tableName = "ボイド基準";
            if (dsOldData.Tables.Contains(tableName))
            {
                foreach (DataRow row in dsOldData.Tables[tableName].Rows)
                {
                    var voidKijyun = new UdtVoidKijun();
                    // Every record gets the same calculation standard code from the instance,
                    // whatever the row contains.
                    voidKijyun.CALC_KIJUN_CD = this.CalcKijunCd;

                    // Each value falls back to a fixed default when conversion yields null.
                    // Anchorage and splice types default to 1, symbols to 2, bar-diameter
                    // multiples to 0 and lengths to 0m. For example, if the upper anchorage type
                    // converts to null, VOID_UWA_TEI_TYPE is 1.
                    voidKijyun.VOID_UWA_TEI_TYPE = convertInt(row["ボ上定着タイプ"].ToString()) ?? 1;
                    voidKijyun.VOID_UWA_TEI_KIGO = convertInt(row["ボ上定着記号"].ToString()) ?? 2;
                    voidKijyun.VOID_UWA_TEI_KBAI = convertInt(row["ボ上定着径倍"].ToString()) ?? 0;
                    voidKijyun.VOID_UWA_TEI_LEN = convertDecimal(row["ボ上定着長さ"].ToString()) ?? 0m;
                    voidKijyun.VOID_SHITA_TEI_TYPE = convertInt(row["ボ下定着タイプ"].ToString()) ?? 1;
                    voidKijyun.VOID_SHITA_TEI_KIGO = convertInt(row["ボ下定着記号"].ToString()) ?? 2;
                    voidKijyun.VOID_SHITA_TEI_KBAI = convertInt(row["ボ下定着径倍"].ToString()) ?? 0;
                    voidKijyun.VOID_SHITA_TEI_LEN = convertDecimal(row["ボ下定着長さ"].ToString()) ?? 0m;
                    voidKijyun.VOID_UWA_TGT_TYPE = convertInt(row["ボ上継手タイプ"].ToString()) ?? 1;
                    voidKijyun.VOID_UWA_TGT_KIGO = convertInt(row["ボ上継手記号"].ToString()) ?? 2;
                    voidKijyun.VOID_UWA_TGT_KBAI = convertInt(row["ボ上継手径倍"].ToString()) ?? 0;
                    voidKijyun.VOID_UWA_TGT_LEN = convertDecimal(row["ボ上継手長さ"].ToString()) ?? 0m;
                    voidKijyun.VOID_SHITA_TGT_TYPE = convertInt(row["ボ下継手タイプ"].ToString()) ?? 1;
                    voidKijyun.VOID_SHITA_TGT_KIGO = convertInt(row["ボ下継手記号"].ToString()) ?? 2;
                    voidKijyun.VOID_SHITA_TGT_KBAI = convertInt(row["ボ下継手径倍"].ToString()) ?? 0;
                    voidKijyun.VOID_SHITA_TGT_LEN = convertDecimal(row["ボ下継手長さ"].ToString()) ?? 0m;
                    // Unlike the anchorage and splice types above, the extra-length types for
                    // deformed and round bars default to 2, not 1.
                    voidKijyun.VOID_UWA_YOT_DB_TYPE = convertInt(row["ボ上余長異タイプ"].ToString()) ?? 2;
                    voidKijyun.VOID_UWA_YOT_DB_KBAI = convertInt(row["ボ上余長異径倍"].ToString()) ?? 0;
                    voidKijyun.VOID_UWA_YOT_DB_LEN = convertDecimal(row["ボ上余長異長さ"].ToString()) ?? 0m;
                    voidKijyun.VOID_UWA_YOT_RB_TYPE = convertInt(row["ボ上余長丸タイプ"].ToString()) ?? 2;
                    voidKijyun.VOID_UWA_YOT_RB_KBAI = convertInt(row["ボ上余長丸径倍"].ToString()) ?? 0;
                    voidKijyun.VOID_UWA_YOT_RB_LEN = convertDecimal(row["ボ上余長丸長さ"].ToString()) ?? 0m;
                    voidKijyun.VOID_SHITA_YOT_DB_TYPE = convertInt(row["ボ下余長異タイプ"].ToString()) ?? 2;
                    voidKijyun.VOID_SHITA_YOT_DB_KBAI = convertInt(row["ボ下余長異径倍"].ToString()) ?? 0;
                    voidKijyun.VOID_SHITA_YOT_DB_LEN = convertDecimal(row["ボ下余長異長さ"].ToString()) ?? 0m;
                    voidKijyun.VOID_SHITA_YOT_RB_TYPE = convertInt(row["ボ下余長丸タイプ"].ToString()) ?? 2;
                    voidKijyun.VOID_SHITA_YOT_RB_KBAI = convertInt(row["ボ下余長丸径倍"].ToString()) ?? 0;
                    voidKijyun.VOID_SHITA_YOT_RB_LEN = convertDecimal(row["ボ下余長丸長さ"].ToString()) ?? 0m;
                    // Exactly one record is added per source row, with no skipping or merging.
                    VoidKijun.Add(voidKijyun);
                }
            }

        }

        /// <summary>
        /// The setter is private, so only members of this class can replace this list.
        /// </summary>
        public List<UdtVoidList> VoidList { get; private set; }
    }
}
