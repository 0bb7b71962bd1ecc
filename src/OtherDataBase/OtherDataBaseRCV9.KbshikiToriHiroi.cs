/*
 * Converts the rows of the old-data table 壁式拾い into two lists: wall line records
 * (UdtKbshikiToriInfo) and the pick-up rows that follow them (UdtKbshikiHiroi). Rows are read in
 * table order and form groups. A row marked T in column Ｔ opens a line record and sets the current
 * line key. The next row adds its symbol and welding counts to that record, and every later row
 * until the next T row becomes a pick-up entry carrying that key. Both lists are rebuilt from
 * empty on each conversion, and every record produced is marked as an insert.
 */
using System;
using System.Data;
using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using System.Linq;
using System.Data.SqlClient;

namespace K_RC_SERVER.OtherDataBase
{
    public partial class OtherDataBaseRCV9
    {
        /// <summary>
        /// Filled by CONVERT_DAT_KBSHIKI_TORI_HIROI with one entry per T row, in table order; the
        /// method replaces the list instead of clearing it, so a reference taken before a later
        /// call keeps the old entries.
        /// </summary>
        public List<UdtKbshikiToriInfo> KbshikiToriInfo { get; private set; }
        /// <summary>
        /// Pick-up entries from the same conversion; each entry's TORI_KEY equals the key of the T
        /// row that came before it in the table.
        /// </summary>
        public List<UdtKbshikiHiroi> KbshikiHiroi { get; private set; }

        void CONVERT_DAT_KBSHIKI_TORI_HIROI()
        {
            // The lists are recreated before the table check, so when the old data has no 壁式拾い
            // table both properties become empty lists rather than keeping earlier results.
            KbshikiToriInfo = new List<UdtKbshikiToriInfo>();
            KbshikiHiroi = new List<UdtKbshikiHiroi>();

            string strTable = "壁式拾い";
            if (dsOldData.Tables.Contains(strTable) == true)
            {
                // Current line key; because it starts at 0, rows that appear before the first T
                // row fall through both branches and are dropped. udtKbshikiToriInfo holds the
                // line record still waiting for its continuation row, or null once that row has
                // been consumed.
                int? tori_key = 0;
                UdtKbshikiToriInfo udtKbshikiToriInfo = null;
                foreach (DataRow item in dsOldData.Tables[strTable].Rows)
                {
                    // 先頭が「**」の行はスキップ
                    string tori_ichi = convertStringAndTrim(item["Ｔ"].ToString()) ?? " ";
                    string tori_hanabashira = convertStringAndTrim(item["通り名"].ToString()) ?? " ";
                    // Null cells become a single space so that two null cells still give a
                    // two-character string for Substring; e.g. Ｔ "*" with name "*A" joins to "**A"
                    // and the row is skipped.
                    if ((tori_ichi + tori_hanabashira).Substring(0, 2) == "**")
                    {
                        continue;
                    }

                    // 通り番が指定されている場合は、通り情報のインサートを行う。
                    if (tori_ichi == "T")
                    {
                        // The key read here is kept across iterations and stamped on every
                        // following pick-up row until another T row replaces it; if it converts to
                        // 0, the rows after it are ignored like rows before the first header.
                        tori_key = convertInt(item["キー"].ToString());

                        // インサート行の入力内容を入れるオブジェクトを作る
                        UdtKbshikiToriInfo udtInsKbshikiToriInfo = new UdtKbshikiToriInfo();

                        // 更新コードは、I（固定）
                        udtInsKbshikiToriInfo.UPDATE_CD = "I";
                        udtInsKbshikiToriInfo.TORI_KEY = tori_key;
                        // Display order is taken from the same key, so lines keep the key order of
                        // the old table.
                        udtInsKbshikiToriInfo.HYOJI_JUN = tori_key;
                        udtInsKbshikiToriInfo.INPUT_KBN = "2";
                        udtInsKbshikiToriInfo.ROW_COLOR = convertInt(item["行色属性"].ToString());
                        udtInsKbshikiToriInfo.KUTAI_KBN_CD = convertInt(item["躯体区分"].ToString());
                        udtInsKbshikiToriInfo.KAI_CD_S = convertStringAndTrim(item["階１"].ToString());
                        udtInsKbshikiToriInfo.KAI_CD_E = convertStringAndTrim(item["階２"].ToString());
                        udtInsKbshikiToriInfo.TORI_NM = convertStringAndTrim(item["通り名"].ToString());
                        udtInsKbshikiToriInfo.TORI_BAISU = convertInt(item["通り倍数"].ToString());
                        udtInsKbshikiToriInfo.HIDARI_KBN = convertStringAndTrim(item["左端部タイプ"].ToString());
                        udtInsKbshikiToriInfo.HIDARI_SUNPO = convertInt(item["左端部寸法"].ToString());
                        udtInsKbshikiToriInfo.SPAN = convertInt(item["スパン"].ToString());
                        udtInsKbshikiToriInfo.MIGI_KBN = convertStringAndTrim(item["右端部タイプ"].ToString());
                        udtInsKbshikiToriInfo.MIGI_SUNPO = convertInt(item["右端部寸法"].ToString());
                        udtInsKbshikiToriInfo.KAIDAKA = convertInt(item["階高"].ToString());
                        udtInsKbshikiToriInfo.JOIN_KBN_UE = convertStringAndTrim(item["直上接続指示"].ToString());       // 直上接続区分
                        udtInsKbshikiToriInfo.JOIN_BUI_MOJI_UE = convertStringAndTrim(item["直上接続部位"].ToString());
                        // One old column holds either a symbol or a dimension: when checkKigoNum
                        // accepts the text it is stored as the symbol and the dimension is
                        // cleared, otherwise it is converted to an integer dimension and the
                        // symbol is cleared. The downward connection below follows the same rule.
                        if (checkKigoNum(item["直上接続記号寸法"].ToString()))
                        {
                            udtInsKbshikiToriInfo.JOIN_KIGO_UE = convertStringAndTrim(item["直上接続記号寸法"].ToString());
                            udtInsKbshikiToriInfo.JOIN_SUNPO_UE = null;
                        }
                        else
                        {
                            udtInsKbshikiToriInfo.JOIN_KIGO_UE = null;
                            udtInsKbshikiToriInfo.JOIN_SUNPO_UE = convertInt(item["直上接続記号寸法"].ToString());
                        }
                        udtInsKbshikiToriInfo.JOIN_KATA_SHIJI_UE = convertStringAndTrim(item["直上接続取合"].ToString());     // 直上接続型枠指示
                        udtInsKbshikiToriInfo.JOIN_BUI_MOJI_SHITA = convertStringAndTrim(item["直下接続部位"].ToString());
                        if (checkKigoNum(item["直下接続記号寸法"].ToString()))
                        {
                            udtInsKbshikiToriInfo.JOIN_KIGO_SHITA = convertStringAndTrim(item["直下接続記号寸法"].ToString());
                            udtInsKbshikiToriInfo.JOIN_SUNPO_SHITA = null;
                        }
                        else
                        {
                            udtInsKbshikiToriInfo.JOIN_KIGO_SHITA = null;
                            udtInsKbshikiToriInfo.JOIN_SUNPO_SHITA = convertInt(item["直下接続記号寸法"].ToString());
                        }
                        udtInsKbshikiToriInfo.JOIN_KUTAI_KBN_CD_HIDARI = convertInt(item["接続躯体区分左"].ToString());
                        udtInsKbshikiToriInfo.JOIN_KUTAI_KBN_CD_MIGI = convertInt(item["接続躯体区分右"].ToString());
                        udtInsKbshikiToriInfo.KATASHU_CD_HIDARI_KOGUCHI = convertStringAndTrim(item["左端部小口型枠種別"].ToString());   // 左端小口型枠種別CD
                        udtInsKbshikiToriInfo.KATASHU_CD_MIGI_KOGUCHI = convertStringAndTrim(item["右端部小口型枠種別"].ToString());    // 右端小口型枠種別CD
                        udtInsKbshikiToriInfo.YOSETSU_KASHO_TATE = convertInt(item["溶接縦筋"].ToString());             // 溶接個所縦
                        udtInsKbshikiToriInfo.YOSETSU_KASHO_YOKO = convertInt(item["溶接横筋"].ToString());             // 溶接個所横
                        udtInsKbshikiToriInfo.MEMO = null;                      // 情報欄
                        udtInsKbshikiToriInfo.ID = convertInt(item["ＩＤ"].ToString());
                        udtInsKbshikiToriInfo.SEQ = null;                       // 修正時のみ使用

                        KbshikiToriInfo.Add(udtInsKbshikiToriInfo);
                        // Remembered so that the very next non-header row is treated as this
                        // line's continuation row rather than as a pick-up entry.
                        udtKbshikiToriInfo = udtInsKbshikiToriInfo;
                    }
                    else if (tori_key != 0)
                    {
                        // The first row after a T row supplies the line symbol and overwrites the
                        // welding counts read from the T row itself; clearing the reference
                        // afterwards sends all further rows of the group to the else branch.
                        if (udtKbshikiToriInfo != null)
                        {
                            udtKbshikiToriInfo.KIGO = convertStringAndTrim(item["記号"].ToString());
                            udtKbshikiToriInfo.YOSETSU_KASHO_TATE = convertInt(item["溶接縦筋"].ToString());
                            udtKbshikiToriInfo.YOSETSU_KASHO_YOKO = convertInt(item["溶接横筋"].ToString());
                            udtKbshikiToriInfo = null;
                        }
                        else
                        {
                            // インサート行の入力内容を入れるオブジェクトを作る
                            UdtKbshikiHiroi udtInsKbshikiHiroi = new UdtKbshikiHiroi();

                            // 更新コードは、I（固定）
                            udtInsKbshikiHiroi.UPDATE_CD = "I";
                            // Links the entry to its line through the key of the most recent T
                            // row.
                            udtInsKbshikiHiroi.TORI_KEY = tori_key;
                            udtInsKbshikiHiroi.HIROI_KEY = convertInt(item["キー"].ToString());
                            udtInsKbshikiHiroi.HYOJI_JUN = convertInt(item["キー"].ToString()); ;
                            udtInsKbshikiHiroi.INPUT_KBN = "2";
                            udtInsKbshikiHiroi.ROW_COLOR = convertInt(item["行色属性"].ToString());
                            udtInsKbshikiHiroi.TATEGU_KIGO = convertStringAndTrim(item["建具記号"].ToString());
                            udtInsKbshikiHiroi.TATEGU_KASHO = convertInt(item["個所"].ToString());
                            // For pick-up rows, the span and floor-height columns are reused as
                            // the opening width and height.
                            udtInsKbshikiHiroi.KAIKO_HABA = convertInt(item["スパン"].ToString());                      // 開口幅
                            udtInsKbshikiHiroi.KAIKO_TAKASA = convertInt(item["階高"].ToString());                      // 開口高
                            // Only presence matters here: any non-blank 直下接続部位 text becomes the
                            // fixed value D, and its actual content is not copied.
                            if (convertStringAndTrim(item["直下接続部位"].ToString()) != null)
                            {
                                udtInsKbshikiHiroi.SHITA_JOIN_SHIJI = "D";
                            }
                            else
                            {
                                udtInsKbshikiHiroi.SHITA_JOIN_SHIJI = null;
                            }
                            udtInsKbshikiHiroi.HOKYO_HOSEI_KBN = convertStringAndTrim(item["補正指示"].ToString());                       // 割増指示
                            udtInsKbshikiHiroi.HOKYO_KEIJO_KBN = convertStringAndTrim(item["形状"].ToString());                      // 形状
                            udtInsKbshikiHiroi.HOKYO_CALC_KBN = convertStringAndTrim(item["計算指示"].ToString());                       // 手計算指示
                            udtInsKbshikiHiroi.HOKYO_ZAI_CD = convertStringAndTrim(item["材種"].ToString());                      // スチール材種
                            udtInsKbshikiHiroi.HOKYO_KEI = convertInt(item["径"].ToString());                      // スチール径
                            // The length value is stored multiplied by 10; e.g. 25 in the old
                            // table becomes 250.
                            udtInsKbshikiHiroi.HOKYO_LEN = convertInt(item["長さ"].ToString())*10;                      // スチール長さ
                            string ss = convertStringAndTrim(item["定着長さ"].ToString());     // スチール定着長さ (寸法式対応)
                            int kk;
                            // The anchorage length may be a plain number or a dimension formula: a
                            // number such as "30" is scaled to "300" like the length above, while
                            // anything int.TryParse rejects, including null, is handed to
                            // replaceStoL instead of being scaled here.
                            if (int.TryParse(ss, out kk))
                            {
                                udtInsKbshikiHiroi.HOKYO_TEI_LEN_SHIKI = (kk * 10).ToString();
                            }
                            else
                            {
                                udtInsKbshikiHiroi.HOKYO_TEI_LEN_SHIKI = replaceStoL(ss);
                            }
                            // The lap length column goes through the same number-or-formula
                            // handling, reusing ss and kk.
                            ss = convertStringAndTrim(item["継手長さ"].ToString());     //スチール継手長さ (寸法式対応)

                            if (int.TryParse(ss, out kk))
                            {
                                udtInsKbshikiHiroi.HOKYO_TGT_LEN_SHIKI = (kk * 10).ToString();
                            }
                            else
                            {
                                udtInsKbshikiHiroi.HOKYO_TGT_LEN_SHIKI = replaceStoL(ss);
                            }
                            udtInsKbshikiHiroi.HOKYO_TGT_KASHO = convertInt(item["継手個所"].ToString());                      // スチール継手個所
                            udtInsKbshikiHiroi.HOKYO_PITCH = convertInt(item["ピッチ"].ToString());                      // 溶接ピッチ
                            udtInsKbshikiHiroi.HOKYO_HON = convertInt(item["本数"].ToString());                      // 溶接本数
                            udtInsKbshikiHiroi.WIRE_CD_1 = convertStringAndTrim(item["ワイヤー種別１"].ToString());                      // ワイヤー種別1
                            udtInsKbshikiHiroi.WIRE_KASHO_1 = convertInt(item["ワイヤー個所１"].ToString());                      // ワイヤー個所1
                            udtInsKbshikiHiroi.WIRE_CD_2 = convertStringAndTrim(item["ワイヤー種別２"].ToString());                      // ワイヤー種別2
                            udtInsKbshikiHiroi.WIRE_KASHO_2 = convertInt(item["ワイヤー個所２"].ToString());                      // ワイヤー個所2
                            udtInsKbshikiHiroi.YOSETSU_KASHO_TATE = convertInt(item["溶接縦筋"].ToString());                      // 溶接個所縦
                            udtInsKbshikiHiroi.YOSETSU_KASHO_YOKO = convertInt(item["溶接横筋"].ToString());                      // 溶接個所横
                            udtInsKbshikiHiroi.SEQ = null;                                                  // 修正時のみ使用

                            // Pick-up rows never modify the line record, so a line with no rows
                            // after its continuation row simply has no entries in this list.
                            KbshikiHiroi.Add(udtInsKbshikiHiroi);
                            
                        }
                    }


                }
            }
        }

        /// <summary>
        /// Exposed read-only like the two lists above; this method does not assign it.
        /// </summary>
        public List<UdtKaidanKijun> KaidanKijun { get; private set; }
    }
}
