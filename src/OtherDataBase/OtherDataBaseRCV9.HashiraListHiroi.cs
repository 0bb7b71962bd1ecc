/*
 * Converts rows of two tables in the DataSet dsOldData into typed lists, one object per kept row,
 * in table order. CONVERT_DAT_HASHIRA_LIST reads "柱リスト" into HashiraList. Where the core bar set's
 * diameter equals a 径違い upper diameter, it swaps that set with one of the two 主筋 sets.
 * CONVERT_DAT_HASHIRA_TORI_HIROI reads "柱拾い" as a flat sequence: a row whose "Ｔ" column is "T"
 * starts a group and goes to HashiraToriInfo, and the rows after it go to HashiraHiroi under that
 * group's key. Each method replaces its lists on every call, so a missing table leaves them empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.OtherDataBase
{
    public partial class OtherDataBaseRCV9
    {
        #region DataObjectの変換

        #region CONVERT_DAT_HASHIRA_LIST
        /// <summary>
        /// Builds a fresh HashiraList from the "柱リスト" table. Each field is copied through
        /// convertInt, convertStringAndTrim or convertBool, and fields with no source column get
        /// fixed defaults. The bar-slot swap runs after all main-bar and 径違い fields are read,
        /// because it compares and exchanges exactly those values.
        /// </summary>
        private void CONVERT_DAT_HASHIRA_LIST()
        {
            // Assigned before the table check, so a DataSet without "柱リスト" yields an empty list,
            // never a stale one from an earlier call.
            HashiraList = new List<UdtHashiraList>();
            string tableH = "柱リスト";
            if (dsOldData.Tables.Contains(tableH) == true)
            {
                #region Loop
                foreach (DataRow egH in dsOldData.Tables[tableH].Rows)
                {
                    #region Data Row
                    var obj1 = new UdtHashiraList();

                    obj1.UPDATE_CD = "I";
                    obj1.KEY = convertInt(egH["キー"].ToString());
                    // Display order is seeded from the same "キー" column as KEY, so the list
                    // initially shows in key order.
                    obj1.HYOJI_JUN = convertInt(egH["キー"].ToString());
                    obj1.ROW_COLOR = convertInt(egH["行色属性"].ToString());
                    obj1.KIGO = convertStringAndTrim(egH["記号"].ToString());
                    obj1.KAI_CD_S = convertStringAndTrim(egH["階１"].ToString());
                    obj1.KAI_CD_E = convertStringAndTrim(egH["階２"].ToString());
                    obj1.MEMO = null;
                    obj1.CON_KYODO_CD = convertStringAndTrim(egH["コンクリート強度"].ToString());
                    obj1.HALF_PC_CON_KYODO_CD = null;
                    obj1.KATASHU_CD = convertStringAndTrim(egH["型枠種別"].ToString());
                    obj1.SHUKEI_BUI_MOJI = convertStringAndTrim(egH["集計部位"].ToString());
                    // convertBool yields a nullable value, and a null result here becomes false so
                    // the flag is always set.
                    obj1.KIGO_PRINT_FLG = convertBool(egH["記号印刷"].ToString()) ?? false;
                    obj1.HASHIRA_SHUBETSU_KBN = convertStringAndTrim(egH["柱種別"].ToString());
                    obj1.HASHIRA_KEIJO_KBN = convertStringAndTrim(egH["形状コード"].ToString());
                    // The section short side ("断面短辺") becomes X and the long side ("断面長辺") becomes
                    // Y, so X is not greater than Y when the source keeps that convention.
                    obj1.X_DANMEN_SUNPO = convertInt(egH["断面短辺"].ToString());
                    obj1.Y_DANMEN_SUNPO = convertInt(egH["断面長辺"].ToString());
                    // The 柱脚 main-bar slots have no source column in this table, so their flag is
                    // false and all six of their fields stay null.
                    obj1.CHUTO_CHUKYAKU_FLG = false;
                    obj1.CHUKYAKU_SHUKIN_1_ZAI_CD = null;
                    obj1.CHUKYAKU_SHUKIN_1_KEI = null;
                    obj1.CHUKYAKU_SHUKIN_1_HON = null;
                    obj1.CHUKYAKU_SHUKIN_2_ZAI_CD = null;
                    obj1.CHUKYAKU_SHUKIN_2_KEI = null;
                    obj1.CHUKYAKU_SHUKIN_2_HON = null;
                    // Both CHUTO_SHUKIN slots come from the "主筋１" and "主筋２" column groups. They
                    // are the only candidates the swap below can exchange with the core slot.
                    obj1.CHUTO_SHUKIN_1_ZAI_CD = convertStringAndTrim(egH["主筋１材種"].ToString());
                    obj1.CHUTO_SHUKIN_1_KEI = convertInt(egH["主筋１径"].ToString());
                    obj1.CHUTO_SHUKIN_1_HON = convertInt(egH["主筋１本数"].ToString());
                    obj1.CHUTO_SHUKIN_2_ZAI_CD = convertStringAndTrim(egH["主筋２材種"].ToString());
                    obj1.CHUTO_SHUKIN_2_KEI = convertInt(egH["主筋２径"].ToString());
                    obj1.CHUTO_SHUKIN_2_HON = convertInt(egH["主筋２本数"].ToString());
                    // The core (SHIN_TEKIN) slot is loaded from the third main-bar column group,
                    // "主筋３".
                    obj1.SHIN_TEKIN_ZAI_CD = convertStringAndTrim(egH["主筋３材種"].ToString());
                    obj1.SHIN_TEKIN_KEI = convertInt(egH["主筋３径"].ToString());
                    obj1.SHIN_TEKIN_HON = convertInt(egH["主筋３本数"].ToString());
                    obj1.KEICHIGAI_1_SHITA_ZAI_CD = convertStringAndTrim(egH["径違い１下材種"].ToString());
                    obj1.KEICHIGAI_1_SHITA_KEI = convertInt(egH["径違い１下径"].ToString());
                    obj1.KEICHIGAI_1_UE_ZAI_CD = convertStringAndTrim(egH["径違い１上材種"].ToString());
                    obj1.KEICHIGAI_1_UE_KEI = convertInt(egH["径違い１上径"].ToString());
                    obj1.KEICHIGAI_1_HON = convertInt(egH["径違い１本数"].ToString());
                    obj1.KEICHIGAI_2_SHITA_ZAI_CD = convertStringAndTrim(egH["径違い２下材種"].ToString());
                    obj1.KEICHIGAI_2_SHITA_KEI = convertInt(egH["径違い２下径"].ToString());
                    obj1.KEICHIGAI_2_UE_ZAI_CD = convertStringAndTrim(egH["径違い２上材種"].ToString());
                    obj1.KEICHIGAI_2_UE_KEI = convertInt(egH["径違い２上径"].ToString());
                    obj1.KEICHIGAI_2_HON = convertInt(egH["径違い２本数"].ToString());

                    // With a null core diameter, or with both 径違い upper diameters null, no branch
                    // runs and all bar slots keep the values just read. At most one swap happens
                    // per row.
                    if (obj1.SHIN_TEKIN_KEI != null)
                    {
                        // When both odd-diameter upper diameters are set, a swap happens only
                        // when SHIN_TEKIN_KEI equals one of them. Either swap target
                        // must differ from both.
                        if (obj1.KEICHIGAI_1_UE_KEI != null &&
                            obj1.KEICHIGAI_2_UE_KEI != null)
                        {
                            if ((obj1.SHIN_TEKIN_KEI == obj1.KEICHIGAI_1_UE_KEI) || (obj1.SHIN_TEKIN_KEI == obj1.KEICHIGAI_2_UE_KEI))
                            {
                                // The core's material, diameter and count are saved first, because
                                // the three assignments that follow overwrite them before the
                                // chosen slot receives them.
                                var z3 = obj1.SHIN_TEKIN_ZAI_CD;
                                var z4 = obj1.SHIN_TEKIN_KEI;
                                var z5 = obj1.SHIN_TEKIN_HON;


                                // CHUTO_SHUKIN_2 is tried before CHUTO_SHUKIN_1. In these lifted
                                // int? comparisons, a null diameter counts as "not equal", so an
                                // empty slot 2 is also chosen and the core slot becomes empty.
                                // Example: SHIN=22, KEICHIGAI_1_UE=22, KEICHIGAI_2_UE=19,
                                // CHUTO_2=22, CHUTO_1=29. Slot 2 matches 22, so slot 1 is used:
                                // SHIN becomes 29 and CHUTO_1 becomes 22.
                                if ((obj1.CHUTO_SHUKIN_2_KEI != obj1.KEICHIGAI_1_UE_KEI) &&
                                    (obj1.CHUTO_SHUKIN_2_KEI != obj1.KEICHIGAI_2_UE_KEI))
                                {
                                    obj1.SHIN_TEKIN_ZAI_CD = obj1.CHUTO_SHUKIN_2_ZAI_CD;
                                    obj1.SHIN_TEKIN_KEI = obj1.CHUTO_SHUKIN_2_KEI;
                                    obj1.SHIN_TEKIN_HON = obj1.CHUTO_SHUKIN_2_HON;
                                    obj1.CHUTO_SHUKIN_2_ZAI_CD = z3;
                                    obj1.CHUTO_SHUKIN_2_KEI = z4;
                                    obj1.CHUTO_SHUKIN_2_HON = z5;
                                }
                                else
                                {
                                    // When slot 1's diameter also equals one of the two upper
                                    // diameters, nothing is swapped and the core keeps its
                                    // matching diameter.
                                    if (
                                       (obj1.CHUTO_SHUKIN_1_KEI != obj1.KEICHIGAI_1_UE_KEI) &&
                                       (obj1.CHUTO_SHUKIN_1_KEI != obj1.KEICHIGAI_2_UE_KEI)
                                   )
                                    {
                                        obj1.SHIN_TEKIN_ZAI_CD = obj1.CHUTO_SHUKIN_1_ZAI_CD;
                                        obj1.SHIN_TEKIN_KEI = obj1.CHUTO_SHUKIN_1_KEI;
                                        obj1.SHIN_TEKIN_HON = obj1.CHUTO_SHUKIN_1_HON;
                                        obj1.CHUTO_SHUKIN_1_ZAI_CD = z3;
                                        obj1.CHUTO_SHUKIN_1_KEI = z4;
                                        obj1.CHUTO_SHUKIN_1_HON = z5;
                                    }
                                }
                            }
                        }
                        else if (obj1.KEICHIGAI_1_UE_KEI != null)
                        {
                            if (obj1.SHIN_TEKIN_KEI == obj1.KEICHIGAI_1_UE_KEI)
                            {
                                var z3 = obj1.SHIN_TEKIN_ZAI_CD;
                                var z4 = obj1.SHIN_TEKIN_KEI;
                                var z5 = obj1.SHIN_TEKIN_HON;

                                // A null slot 2 diameter is also "not equal" here. Example:
                                // SHIN=19, KEICHIGAI_1_UE=19, CHUTO_2 diameter null. The core
                                // receives slot 2's values, its diameter becomes null, and slot 2
                                // ends up with 19.
                                if (obj1.CHUTO_SHUKIN_2_KEI != obj1.KEICHIGAI_1_UE_KEI)
                                {
                                    obj1.SHIN_TEKIN_ZAI_CD = obj1.CHUTO_SHUKIN_2_ZAI_CD;
                                    obj1.SHIN_TEKIN_KEI = obj1.CHUTO_SHUKIN_2_KEI;
                                    obj1.SHIN_TEKIN_HON = obj1.CHUTO_SHUKIN_2_HON;
                                    obj1.CHUTO_SHUKIN_2_ZAI_CD = z3;
                                    obj1.CHUTO_SHUKIN_2_KEI = z4;
                                    obj1.CHUTO_SHUKIN_2_HON = z5;
                                }
                                else
                                {
                                    // Slot 1 is reached only when slot 2 has the same diameter as
                                    // the upper bar. If slot 1 matches too, the row is left as
                                    // read.
                                    if (obj1.CHUTO_SHUKIN_1_KEI != obj1.KEICHIGAI_1_UE_KEI)
                                    {
                                        obj1.SHIN_TEKIN_ZAI_CD = obj1.CHUTO_SHUKIN_1_ZAI_CD;
                                        obj1.SHIN_TEKIN_KEI = obj1.CHUTO_SHUKIN_1_KEI;
                                        obj1.SHIN_TEKIN_HON = obj1.CHUTO_SHUKIN_1_HON;
                                        obj1.CHUTO_SHUKIN_1_ZAI_CD = z3;
                                        obj1.CHUTO_SHUKIN_1_KEI = z4;
                                        obj1.CHUTO_SHUKIN_1_HON = z5;
                                    }
                                }
                            }
                        }
                        else if (obj1.KEICHIGAI_2_UE_KEI != null)
                        {
                            if (obj1.SHIN_TEKIN_KEI == obj1.KEICHIGAI_2_UE_KEI)
                            {
                                var z3 = obj1.SHIN_TEKIN_ZAI_CD;
                                var z4 = obj1.SHIN_TEKIN_KEI;
                                var z5 = obj1.SHIN_TEKIN_HON;

                                if (obj1.CHUTO_SHUKIN_2_KEI != obj1.KEICHIGAI_2_UE_KEI)
                                {
                                    obj1.SHIN_TEKIN_ZAI_CD = obj1.CHUTO_SHUKIN_2_ZAI_CD;
                                    obj1.SHIN_TEKIN_KEI = obj1.CHUTO_SHUKIN_2_KEI;
                                    obj1.SHIN_TEKIN_HON = obj1.CHUTO_SHUKIN_2_HON;
                                    obj1.CHUTO_SHUKIN_2_ZAI_CD = z3;
                                    obj1.CHUTO_SHUKIN_2_KEI = z4;
                                    obj1.CHUTO_SHUKIN_2_HON = z5;
                                }
                                else
                                {
                                    if (obj1.CHUTO_SHUKIN_1_KEI != obj1.KEICHIGAI_2_UE_KEI)
                                    {
                                        obj1.SHIN_TEKIN_ZAI_CD = obj1.CHUTO_SHUKIN_1_ZAI_CD;
                                        obj1.SHIN_TEKIN_KEI = obj1.CHUTO_SHUKIN_1_KEI;
                                        obj1.SHIN_TEKIN_HON = obj1.CHUTO_SHUKIN_1_HON;
                                        obj1.CHUTO_SHUKIN_1_ZAI_CD = z3;
                                        obj1.CHUTO_SHUKIN_1_KEI = z4;
                                        obj1.CHUTO_SHUKIN_1_HON = z5;
                                    }
                                }
                            }
                        }
                    }

                    // The remaining bar groups (補強, hoops, ダイヤ, Ｓサブ, 拘束筋) do not take part in the
                    // swap, so reading them after it does not change the result.
                    obj1.HOKYO_1_KBN = convertStringAndTrim(egH["補強１指示"].ToString());
                    obj1.HOKYO_1_ZAI_CD = convertStringAndTrim(egH["補強１材種"].ToString());
                    obj1.HOKYO_1_KEI = convertInt(egH["補強１径"].ToString());
                    obj1.HOKYO_1_LEN = convertInt(egH["補強１長さ"].ToString());
                    obj1.HOKYO_1_HON = convertInt(egH["補強１本数"].ToString());
                    obj1.HOKYO_2_KBN = convertStringAndTrim(egH["補強２指示"].ToString());
                    obj1.HOKYO_2_ZAI_CD = convertStringAndTrim(egH["補強２材種"].ToString());
                    obj1.HOKYO_2_KEI = convertInt(egH["補強２径"].ToString());
                    obj1.HOKYO_2_LEN = convertInt(egH["補強２長さ"].ToString());
                    obj1.HOKYO_2_HON = convertInt(egH["補強２本数"].ToString());
                    obj1.HOOP_IPAN_GAISHU_ZAI_CD = convertStringAndTrim(egH["フープ一般材種"].ToString());
                    obj1.HOOP_IPAN_GAISHU_KEI = convertInt(egH["フープ一般径"].ToString());
                    obj1.HOOP_IPAN_GAISHU_PITCH = convertInt(egH["フープ一般ピッチ"].ToString());
                    obj1.HOOP_IPAN_GAISHU_TYPE_KBN = convertStringAndTrim(egH["フープ一般タイプ"].ToString());
                    // The per-direction counts for the outer and 中子 hoops have no source column
                    // and stay null. Only diameter, pitch, type, length and 溶接 are copied.
                    obj1.HOOP_IPAN_GAISHU_X_HON = null;
                    obj1.HOOP_IPAN_GAISHU_Y_HON = null;
                    obj1.HOOP_IPAN_GAISHU_LEN = convertInt(egH["フープ一般長さ"].ToString());
                    obj1.HOOP_IPAN_GAISHU_YOSETSU_KASHO = convertInt(egH["フープ一般溶接"].ToString());
                    obj1.HOOP_IPAN_NAKAGO_ZAI_CD = convertStringAndTrim(egH["フープ一般材種_中子"].ToString());
                    obj1.HOOP_IPAN_NAKAGO_KEI = convertInt(egH["フープ一般径_中子"].ToString());
                    obj1.HOOP_IPAN_NAKAGO_X_HON = null;
                    obj1.HOOP_IPAN_NAKAGO_Y_HON = null;
                    obj1.HOOP_IPAN_NAKAGO_LEN = convertInt(egH["フープ一般長さ_中子"].ToString());
                    obj1.HOOP_SHIGUCHI_GAISHU_ZAI_CD = convertStringAndTrim(egH["フープ仕口材種"].ToString());
                    obj1.HOOP_SHIGUCHI_GAISHU_KEI = convertInt(egH["フープ仕口径"].ToString());
                    obj1.HOOP_SHIGUCHI_GAISHU_PITCH = convertInt(egH["フープ仕口ピッチ"].ToString());
                    obj1.HOOP_SHIGUCHI_GAISHU_TYPE_KBN = convertStringAndTrim(egH["フープ仕口タイプ"].ToString());
                    obj1.HOOP_SHIGUCHI_GAISHU_X_HON = null;
                    obj1.HOOP_SHIGUCHI_GAISHU_Y_HON = null;
                    obj1.HOOP_SHIGUCHI_GAISHU_LEN = convertInt(egH["フープ仕口長さ"].ToString());
                    obj1.HOOP_SHIGUCHI_GAISHU_YOSETSU_KASHO = convertInt(egH["フープ仕口溶接"].ToString());
                    obj1.HOOP_SHIGUCHI_NAKAGO_ZAI_CD = convertStringAndTrim(egH["フープ仕口材種_中子"].ToString());
                    obj1.HOOP_SHIGUCHI_NAKAGO_KEI = convertInt(egH["フープ仕口径_中子"].ToString());
                    obj1.HOOP_SHIGUCHI_NAKAGO_X_HON = null;
                    obj1.HOOP_SHIGUCHI_NAKAGO_Y_HON = null;
                    obj1.HOOP_SHIGUCHI_NAKAGO_LEN = convertInt(egH["フープ仕口長さ_中子"].ToString());
                    obj1.DAIYA_ZAI_CD = convertStringAndTrim(egH["ダイヤ材種"].ToString());
                    obj1.DAIYA_KEI = convertInt(egH["ダイヤ径"].ToString());
                    obj1.DAIYA_PITCH = convertInt(egH["ダイヤピッチ"].ToString());
                    obj1.DAIYA_TYPE_KBN = convertStringAndTrim(egH["ダイヤタイプ"].ToString());
                    obj1.DAIYA_LEN = convertInt(egH["ダイヤ長さ"].ToString());
                    obj1.SP_SUB_ZAI_CD = convertStringAndTrim(egH["Ｓサブ材種"].ToString());
                    obj1.SP_SUB_KEI = convertInt(egH["Ｓサブ径"].ToString());
                    obj1.SP_SUB_PITCH = convertInt(egH["Ｓサブピッチ"].ToString());
                    obj1.SP_SUB_TYPE_KBN = convertStringAndTrim(egH["Ｓサブタイプ"].ToString());
                    obj1.SP_SUB_LEN = convertInt(egH["Ｓサブ長さ"].ToString());
                    obj1.KOSOKU_ZAI_CD = convertStringAndTrim(egH["拘束筋材種"].ToString());
                    obj1.KOSOKU_KEI = convertInt(egH["拘束筋径"].ToString());
                    obj1.KOSOKU_PITCH = convertInt(egH["拘束筋ピッチ"].ToString());
                    obj1.KOSOKU_LEN = convertInt(egH["拘束筋長さ"].ToString());
                    obj1.KOSOKU_HON = convertInt(egH["拘束筋本数"].ToString());
                    // SEQ is left null on every converted row.
                    obj1.SEQ = null;
                    #endregion
                    // Rows are appended in the table's row order, after any swap has been applied.
                    HashiraList.Add(obj1);
                }
                #endregion
            }
        }
        #endregion

        #region CONVERT_DAT_HASHIRA_TORI_HIROI
        /// <summary>
        /// Splits "柱拾い" into group headers and detail rows. It uses the running tori_key and obj1
        /// to remember the latest header, so the table's row order decides which group each detail
        /// row belongs to.
        /// </summary>
        private void CONVERT_DAT_HASHIRA_TORI_HIROI()
        {
            // Both lists are recreated before the table check, so a missing table leaves two empty
            // lists.
            HashiraToriInfo = new List<UdtHashiraToriInfo>();
            HashiraHiroi = new List<UdtHashiraHiroi>();
            string tableH = "柱拾い";
            if (dsOldData.Tables.Contains(tableH) == true)
            {
                // 0 marks "no header seen yet". Detail rows are dropped until a "T" row sets a
                // key.
                int? tori_key = 0;
                UdtHashiraToriInfo obj1 = new UdtHashiraToriInfo();
                #region Loop
                foreach (DataRow egH in dsOldData.Tables[tableH].Rows)
                {
                    #region Data Row
                    // A null trimmed value becomes a single space, so a row with both columns null
                    // gives a3 = two spaces and is processed.
                    var a1 = convertStringAndTrim(egH["Ｔ"].ToString()) ?? " ";
                    var a2 = convertStringAndTrim(egH["記号"].ToString()) ?? " ";
                    // Only the first two characters of "Ｔ" followed by "記号" are tested. Example:
                    // "*" and "*A" give "**" and the row is skipped. A null "Ｔ" with "**" gives "
                    // *" and the row is kept.
                    var a3 = (a1 + a2).Substring(0, 2);
                    if (a3 != "**")
                    {
                        // Only an exact "T" starts a new group. Any other value, including a
                        // blank, is treated as a detail row.
                        if (a1 == "T")
                        {
                            // Stored before the header object is built, so later detail rows
                            // inherit this key through tori_key.
                            tori_key = convertInt(egH["キー"].ToString());
                            #region 通り情報
                            obj1 = new UdtHashiraToriInfo();

                            obj1.UPDATE_CD = "I";
                            obj1.TORI_KEY = tori_key;
                            obj1.HYOJI_JUN = tori_key;
                            obj1.ROW_COLOR = convertInt(egH["行色属性"].ToString());
                            if (obj1.ROW_COLOR == Red)
                            {
                                obj1.INPUT_KBN = "2";
                            }
                            else
                            {
                                obj1.INPUT_KBN = "1";
                            }
                            obj1.KUTAI_KBN_CD = convertInt(egH["躯体区分"].ToString());
                            // 記号 is padded to 8 characters, then 通り名２ is appended. Example: "X1"
                            // and "A" give "X1      A". PadRight does not cut, so a 記号 of 9 or
                            // more characters shifts the second part right.
                            obj1.TORI_NM = ((convertStringAndTrim(egH["記号"].ToString())) ?? string.Empty).PadRight(8) + (convertStringAndTrim(egH["通り名２"].ToString()) ?? string.Empty);
                            obj1.TORI_BAISU = convertInt(egH["台数"].ToString());
                            obj1.MAHASHIRA_KBN = convertStringAndTrim(egH["間柱"].ToString());
                            obj1.PLATE_CHUTO_SHIJI = convertStringAndTrim(egH["プレート柱頭"].ToString());
                            obj1.PLATE_CHUKYAKU_SHIJI = convertStringAndTrim(egH["プレート柱脚"].ToString());
                            obj1.MEMO = null;
                            obj1.SEQ = null;
                            // The header is appended when it is read, so the order of
                            // HashiraToriInfo follows the headers' order in the table.
                            HashiraToriInfo.Add(obj1);
                            #endregion
                        }
                        else
                        {
                            // Detail rows before the first header are skipped. A header whose key
                            // converts to null also makes this test true, because a null int?
                            // compares unequal to 0.
                            if (tori_key != 0)
                            {
                                #region 柱データ
                                var obj2 = new UdtHashiraHiroi();

                                obj2.UPDATE_CD = "I";
                                obj2.TORI_KEY = tori_key;
                                obj2.HIROI_KEY = convertInt(egH["キー"].ToString());
                                obj2.HYOJI_JUN = convertInt(egH["キー"].ToString());
                                // Taken from the most recent header, so every row in a group
                                // shares its header's input class.
                                obj2.INPUT_KBN = obj1.INPUT_KBN;
                                obj2.ROW_COLOR = convertInt(egH["行色属性"].ToString());
                                obj2.KUTAI_KBN_CD = convertInt(egH["躯体区分"].ToString());
                                obj2.KIGO = convertStringAndTrim(egH["記号"].ToString());
                                obj2.KAI_CD_S = convertStringAndTrim(egH["階１"].ToString());
                                obj2.KAI_CD_E = convertStringAndTrim(egH["階２"].ToString());
                                obj2.KAIDAKA = convertInt(egH["階高"].ToString());
                                obj2.KISO_DAKA = convertInt(egH["基礎高"].ToString());
                                obj2.HARI_BUI_MOJI = convertStringAndTrim(egH["梁成部位"].ToString());
                                // One column, "梁成記号寸法", serves two purposes. With no 梁成部位 it is
                                // read as an integer depth into HARI_SEI_SUNPO. Otherwise it is
                                // kept as text in HARI_KIGO, and the other field is left null.
                                if (obj2.HARI_BUI_MOJI == null)
                                {
                                    obj2.HARI_KIGO = null;
                                    obj2.HARI_SEI_SUNPO = convertInt(egH["梁成記号寸法"].ToString());
                                }
                                else
                                {
                                    obj2.HARI_KIGO = convertStringAndTrim(egH["梁成記号寸法"].ToString());
                                    obj2.HARI_SEI_SUNPO = null;
                                }
                                obj2.KATASHU_CD_X_1 = convertStringAndTrim(egH["型枠Ｘ①"].ToString());
                                obj2.KATASHU_CD_X_2 = convertStringAndTrim(egH["型枠Ｘ②"].ToString());
                                obj2.KATASHU_CD_Y_1 = convertStringAndTrim(egH["型枠Ｙ①"].ToString());
                                obj2.KATASHU_CD_Y_2 = convertStringAndTrim(egH["型枠Ｙ②"].ToString());
                                obj2.PLATE_CHUTO_SHIJI = convertStringAndTrim(egH["プレート柱頭"].ToString());
                                obj2.PLATE_CHUKYAKU_SHIJI = convertStringAndTrim(egH["プレート柱脚"].ToString());
                                obj2.KANZASHI_SHIJI = null;
                                obj2.PANEL_ZONE_TAKASA = convertInt(egH["パネルゾーン高さ"].ToString());
                                obj2.KOSHO_BUN_TAKASA = convertInt(egH["高所分高さ"].ToString());
                                obj2.SHUKEI_KAI_CD = convertStringAndTrim(egH["集計階"].ToString());
                                // ID is copied from the "ＩＤ" column, while SEQ below is always
                                // left null.
                                obj2.ID = convertInt(egH["ＩＤ"].ToString());
                                obj2.SEQ = null;
                                HashiraHiroi.Add(obj2);
                                #endregion
                            }
                        }
                    }
                    #endregion
                }
                #endregion
            }
        }
        #endregion

        /// <summary>
        /// These lists are reassigned only inside this class, and each conversion call creates new
        /// list instances. A reference taken before a call keeps the old contents.
        /// </summary>
        public List<UdtHashiraToriInfo> HashiraToriInfo { get; private set; }
        public List<UdtHashiraHiroi> HashiraHiroi { get; private set; }
        public List<UdtHariKijun> HariKijun { get; private set; }

        #endregion
    }
}
