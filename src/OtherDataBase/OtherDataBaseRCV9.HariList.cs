/*
 * Builds the in-memory beam list by reading each row of the table named 梁リスト from the shared
 * DataSet dsOldData and copying its columns into a new UdtHariList, which is appended to HariList.
 * The work is done by CONVERT_DAT_HARI_LIST, which relies on dsOldData already being filled and on
 * the conversion helpers convertInt, convertStringAndTrim, convertBool and replaceStoL defined
 * elsewhere in this partial class. Most columns map one-to-one onto a field. Length-expression
 * columns get an extra rewrite through replaceStoL, and the two-stage support pitch is scaled by
 * 10. The class also exposes settable lists for beam connection data, beam take-off checks and
 * beam sleeves, which this method leaves untouched.
 */
using System;
using System.Collections.Generic;
using System.Data;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB;
using SYMETEC_COMMON_LIB;

namespace K_RC_SERVER.OtherDataBase
{
    public partial class OtherDataBaseRCV9
    {

        /// <summary>
        /// 梁リスト
        /// </summary>
        public List<UdtHariList> HariList { get; private set; }
        /// <summary>
        /// .datファイル名より、梁リストデータを
        /// 取り込む
        /// </summary>
        private void CONVERT_DAT_HARI_LIST()
        {

            // HariList is replaced with a fresh list on every call, so running the conversion
            // again does not pile up duplicates. When the source table is absent the property ends
            // up as an empty list rather than null.
            this.HariList = new List<UdtHariList>();

            // The table is looked up by this exact name, so a dataset whose table is named
            // differently yields no beams at all.
            string RCSV8PROGNAME = "梁リスト";

            // Only the table's presence is checked, not its columns. The DataRow string indexer
            // throws ArgumentException for a missing column, which would abort the loop with the
            // earlier rows already added to HariList.
            if (dsOldData.Tables.Contains(RCSV8PROGNAME))
            {
                UdtHariList ud;
                // Rows are converted and added in the table's row order, one UdtHariList per row,
                // with no filtering or de-duplication of keys.
                foreach (DataRow dr in dsOldData.Tables[RCSV8PROGNAME].Rows)
                {
                    // A new object is created on each pass so that every entry added to HariList
                    // is a distinct instance, even though the variable is declared outside the
                    // loop.
                    ud = new UdtHariList();

                    // Each imported record gets the same UPDATE_CD, regardless of its contents.
                    ud.UPDATE_CD = "I";
                    // KEY and HYOJI_JUN are both parsed from the キー column, so the display order
                    // starts out identical to the key. For example, a key of 7 also gives a
                    // display order of 7.
                    ud.KEY = convertInt(dr["キー"].ToString());
                    ud.HYOJI_JUN = convertInt(dr["キー"].ToString());
                    // Numeric columns pass through convertInt and text columns through
                    // convertStringAndTrim. The DataRow value is first turned into text with
                    // ToString, so a database null reaches the helpers as text rather than as
                    // DBNull.
                    ud.ROW_COLOR = convertInt(dr["行色属性"].ToString());
                    ud.BUI_MOJI = convertStringAndTrim(dr["部位"].ToString());
                    ud.KIGO = convertStringAndTrim(dr["記号"].ToString());
                    ud.KAI_CD_S = convertStringAndTrim(dr["階１"].ToString());
                    ud.KAI_CD_E = convertStringAndTrim(dr["階２"].ToString());
                    // MEMO has no source column in this table and is set explicitly to null, as
                    // are HALF_PC_CON_KYODO_CD and SEQ further down.
                    ud.MEMO = null;
                    ud.CON_KYODO_CD = convertStringAndTrim(dr["コンクリート強度"].ToString());
                    ud.HALF_PC_CON_KYODO_CD = null;
                    ud.KATASHU_CD = convertStringAndTrim(dr["型枠種別"].ToString());
                    ud.SHUKEI_BUI_MOJI = convertStringAndTrim(dr["集計部位"].ToString());
                    // convertBool yields a nullable result. When it gives null the print flag
                    // falls back to false, whereas the integer fields keep whatever convertInt
                    // returns.
                    ud.KIGO_PRINT_FLG = convertBool(dr["記号印刷"].ToString()) ?? false;
                    ud.HARI_SHUBETSU_KBN = convertStringAndTrim(dr["梁種別"].ToString());
                    ud.HARI_HABA = convertInt(dr["梁巾"].ToString());
                    ud.HARI_SEI = convertInt(dr["梁成"].ToString());
                    // Length expressions are read in two steps: trim first, then reassign the
                    // field with the replaceStoL output. The field's final value is the rewritten
                    // text, and the same pattern recurs for every cutoff, anchorage and
                    // stomach-bar length expression below.
                    ud.HANCHI_LEN_SHIKI = convertStringAndTrim(dr["ハンチ長"].ToString());
                    ud.HANCHI_LEN_SHIKI = replaceStoL(ud.HANCHI_LEN_SHIKI);
                    ud.HANCHI_HABA = convertInt(dr["ハンチ巾"].ToString());
                    ud.HANCHI_SEI = convertInt(dr["ハンチ成"].ToString());
                    ud.HANCHI_KEIJO_KBN = convertStringAndTrim(dr["ハンチ形状"].ToString());
                    ud.HANCHI_KATA_KBN = convertStringAndTrim(dr["水平ハンチ片側"].ToString());
                    ud.TOPCON_ATSU = convertInt(dr["トップコン厚"].ToString());
                    // Main bar data comes in two sets, 1 and 2. Each set has a material and a
                    // diameter, plus counts for three positions (outer end, centre, inner end),
                    // top and bottom, in three layers. The bottom layers are assigned in 3-2-1
                    // order, which has no effect on the result.
                    ud.SHUKIN_1_ZAI_CD = convertStringAndTrim(dr["主筋１材種"].ToString());
                    ud.SHUKIN_1_KEI = convertInt(dr["主筋１径"].ToString());
                    ud.SHUKIN_1_GAI_UWA_1DAN_HON = convertInt(dr["主筋１外端上１"].ToString());
                    ud.SHUKIN_1_GAI_UWA_2DAN_HON = convertInt(dr["主筋１外端上２"].ToString());
                    ud.SHUKIN_1_GAI_UWA_3DAN_HON = convertInt(dr["主筋１外端上３"].ToString());
                    ud.SHUKIN_1_GAI_SHITA_3DAN_HON = convertInt(dr["主筋１外端下３"].ToString());
                    ud.SHUKIN_1_GAI_SHITA_2DAN_HON = convertInt(dr["主筋１外端下２"].ToString());
                    ud.SHUKIN_1_GAI_SHITA_1DAN_HON = convertInt(dr["主筋１外端下１"].ToString());
                    ud.SHUKIN_1_CHUO_UWA_1DAN_HON = convertInt(dr["主筋１中央上１"].ToString());
                    ud.SHUKIN_1_CHUO_UWA_2DAN_HON = convertInt(dr["主筋１中央上２"].ToString());
                    ud.SHUKIN_1_CHUO_UWA_3DAN_HON = convertInt(dr["主筋１中央上３"].ToString());
                    ud.SHUKIN_1_CHUO_SHITA_3DAN_HON = convertInt(dr["主筋１中央下３"].ToString());
                    ud.SHUKIN_1_CHUO_SHITA_2DAN_HON = convertInt(dr["主筋１中央下２"].ToString());
                    ud.SHUKIN_1_CHUO_SHITA_1DAN_HON = convertInt(dr["主筋１中央下１"].ToString());
                    ud.SHUKIN_1_NAI_UWA_1DAN_HON = convertInt(dr["主筋１内端上１"].ToString());
                    ud.SHUKIN_1_NAI_UWA_2DAN_HON = convertInt(dr["主筋１内端上２"].ToString());
                    ud.SHUKIN_1_NAI_UWA_3DAN_HON = convertInt(dr["主筋１内端上３"].ToString());
                    ud.SHUKIN_1_NAI_SHITA_3DAN_HON = convertInt(dr["主筋１内端下３"].ToString());
                    ud.SHUKIN_1_NAI_SHITA_2DAN_HON = convertInt(dr["主筋１内端下２"].ToString());
                    ud.SHUKIN_1_NAI_SHITA_1DAN_HON = convertInt(dr["主筋１内端下１"].ToString());
                    ud.SHUKIN_2_ZAI_CD = convertStringAndTrim(dr["主筋２材種"].ToString());
                    ud.SHUKIN_2_KEI = convertInt(dr["主筋２径"].ToString());
                    ud.SHUKIN_2_GAI_UWA_1DAN_HON = convertInt(dr["主筋２外端上１"].ToString());
                    ud.SHUKIN_2_GAI_UWA_2DAN_HON = convertInt(dr["主筋２外端上２"].ToString());
                    ud.SHUKIN_2_GAI_UWA_3DAN_HON = convertInt(dr["主筋２外端上３"].ToString());
                    ud.SHUKIN_2_GAI_SHITA_3DAN_HON = convertInt(dr["主筋２外端下３"].ToString());
                    ud.SHUKIN_2_GAI_SHITA_2DAN_HON = convertInt(dr["主筋２外端下２"].ToString());
                    ud.SHUKIN_2_GAI_SHITA_1DAN_HON = convertInt(dr["主筋２外端下１"].ToString());
                    ud.SHUKIN_2_CHUO_UWA_1DAN_HON = convertInt(dr["主筋２中央上１"].ToString());
                    ud.SHUKIN_2_CHUO_UWA_2DAN_HON = convertInt(dr["主筋２中央上２"].ToString());
                    ud.SHUKIN_2_CHUO_UWA_3DAN_HON = convertInt(dr["主筋２中央上３"].ToString());
                    ud.SHUKIN_2_CHUO_SHITA_3DAN_HON = convertInt(dr["主筋２中央下３"].ToString());
                    ud.SHUKIN_2_CHUO_SHITA_2DAN_HON = convertInt(dr["主筋２中央下２"].ToString());
                    ud.SHUKIN_2_CHUO_SHITA_1DAN_HON = convertInt(dr["主筋２中央下１"].ToString());
                    ud.SHUKIN_2_NAI_UWA_1DAN_HON = convertInt(dr["主筋２内端上１"].ToString());
                    ud.SHUKIN_2_NAI_UWA_2DAN_HON = convertInt(dr["主筋２内端上２"].ToString());
                    ud.SHUKIN_2_NAI_UWA_3DAN_HON = convertInt(dr["主筋２内端上３"].ToString());
                    ud.SHUKIN_2_NAI_SHITA_3DAN_HON = convertInt(dr["主筋２内端下３"].ToString());
                    ud.SHUKIN_2_NAI_SHITA_2DAN_HON = convertInt(dr["主筋２内端下２"].ToString());
                    ud.SHUKIN_2_NAI_SHITA_1DAN_HON = convertInt(dr["主筋２内端下１"].ToString());
                    // Stirrups are read per position. The outer-perimeter group carries material,
                    // diameter, form, count, pitch, length and welding; the inner-perimeter group
                    // starting below carries only material, diameter and length.
                    ud.GAI_GAISHU_ST_ZAI_CD = convertStringAndTrim(dr["スター外端材種"].ToString());
                    ud.GAI_GAISHU_ST_KEI = convertInt(dr["スター外端径"].ToString());
                    ud.GAI_GAISHU_ST_KEISHIKI_KBN = convertStringAndTrim(dr["スター外端形式"].ToString());
                    ud.GAI_GAISHU_ST_HON = convertInt(dr["スター外端本数"].ToString());
                    ud.GAI_GAISHU_ST_PITCH = convertInt(dr["スター外端ピッチ"].ToString());
                    ud.GAI_GAISHU_ST_LEN = convertInt(dr["スター外端長さ_外周"].ToString());
                    ud.GAI_GAISHU_ST_YOSETSU_KASHO = convertInt(dr["スター外端溶接_外周"].ToString());
                    ud.CHUO_GAISHU_ST_ZAI_CD = convertStringAndTrim(dr["スター中央材種"].ToString());
                    ud.CHUO_GAISHU_ST_KEI = convertInt(dr["スター中央径"].ToString());
                    ud.CHUO_GAISHU_ST_KEISHIKI_KBN = convertStringAndTrim(dr["スター中央形式"].ToString());
                    ud.CHUO_GAISHU_ST_HON = convertInt(dr["スター中央本数"].ToString());
                    ud.CHUO_GAISHU_ST_PITCH = convertInt(dr["スター中央ピッチ"].ToString());
                    ud.CHUO_GAISHU_ST_LEN = convertInt(dr["スター中央長さ_外周"].ToString());
                    ud.CHUO_GAISHU_ST_YOSETSU_KASHO = convertInt(dr["スター中央溶接_外周"].ToString());
                    ud.NAI_GAISHU_ST_ZAI_CD = convertStringAndTrim(dr["スター内端材種"].ToString());
                    ud.NAI_GAISHU_ST_KEI = convertInt(dr["スター内端径"].ToString());
                    ud.NAI_GAISHU_ST_KEISHIKI_KBN = convertStringAndTrim(dr["スター内端形式"].ToString());
                    ud.NAI_GAISHU_ST_HON = convertInt(dr["スター内端本数"].ToString());
                    ud.NAI_GAISHU_ST_PITCH = convertInt(dr["スター内端ピッチ"].ToString());
                    ud.NAI_GAISHU_ST_LEN = convertInt(dr["スター内端長さ_外周"].ToString());
                    ud.NAI_GAISHU_ST_YOSETSU_KASHO = convertInt(dr["スター内端溶接_外周"].ToString());
                    // Inner-perimeter stirrup columns use the _内周 suffix. Their outer-perimeter
                    // counterparts above use either no suffix or _外周, so the names must match the
                    // source table exactly.
                    ud.GAI_NAISHU_ST_ZAI_CD = convertStringAndTrim(dr["スター外端材種_内周"].ToString());
                    ud.GAI_NAISHU_ST_KEI = convertInt(dr["スター外端径_内周"].ToString());
                    ud.GAI_NAISHU_ST_LEN = convertInt(dr["スター外端長さ_内周"].ToString());
                    ud.CHUO_NAISHU_ST_ZAI_CD = convertStringAndTrim(dr["スター中央材種_内周"].ToString());
                    ud.CHUO_NAISHU_ST_KEI = convertInt(dr["スター中央径_内周"].ToString());
                    ud.CHUO_NAISHU_ST_LEN = convertInt(dr["スター中央長さ_内周"].ToString());
                    ud.NAI_NAISHU_ST_ZAI_CD = convertStringAndTrim(dr["スター内端材種_内周"].ToString());
                    ud.NAI_NAISHU_ST_KEI = convertInt(dr["スター内端径_内周"].ToString());
                    ud.NAI_NAISHU_ST_LEN = convertInt(dr["スター内端長さ_内周"].ToString());
                    // Two stomach-bar groups each give material, diameter and count, followed by
                    // the width-stop bars with their own pitch.
                    ud.HARA_1_ZAI_CD = convertStringAndTrim(dr["腹筋１材種"].ToString());
                    ud.HARA_1_KEI = convertInt(dr["腹筋１径"].ToString());
                    ud.HARA_1_HON = convertInt(dr["腹筋１本数"].ToString());
                    ud.HARA_2_ZAI_CD = convertStringAndTrim(dr["腹筋２材種"].ToString());
                    ud.HARA_2_KEI = convertInt(dr["腹筋２径"].ToString());
                    ud.HARA_2_HON = convertInt(dr["腹筋２本数"].ToString());
                    ud.HABADOME_ZAI_CD = convertStringAndTrim(dr["巾止材種"].ToString());
                    ud.HABADOME_KEI = convertInt(dr["巾止径"].ToString());
                    ud.HABADOME_HON = convertInt(dr["巾止本数"].ToString());
                    ud.HABADOME_PITCH = convertInt(dr["巾止ピッチ"].ToString());
                    ud.NIDANUKE_ZAI_CD = convertStringAndTrim(dr["二段受材種"].ToString());
                    ud.NIDANUKE_KEI = convertInt(dr["二段受径"].ToString());
                    // The stored pitch is the parsed value times 10. If convertInt gives null the
                    // pitch stays null; a parsed 15, for example, is stored as 150. The column is
                    // parsed twice, once for the null test and once for the product.
                    ud.NIDANUKE_PITCH = (convertInt(dr["二段受ピッチ"].ToString()) == null) ? null : convertInt(dr["二段受ピッチ"].ToString()) * 10;
                    // Cutoff lengths and their extra lengths, top and bottom, follow the
                    // trim-then-replaceStoL pattern. Each field is overwritten in place, so
                    // swapping the two statements of a pair would lose the rewrite.
                    ud.CUTOFF_UWA_LEN_SHIKI = convertStringAndTrim(dr["カットオフ上端"].ToString());
                    ud.CUTOFF_UWA_LEN_SHIKI = replaceStoL(ud.CUTOFF_UWA_LEN_SHIKI);
                    ud.CUTOFF_UWA_YOT_LEN_SHIKI = convertStringAndTrim(dr["カットオフ上端余長"].ToString());
                    ud.CUTOFF_UWA_YOT_LEN_SHIKI = replaceStoL(ud.CUTOFF_UWA_YOT_LEN_SHIKI);
                    ud.CUTOFF_SHITA_LEN_SHIKI = convertStringAndTrim(dr["カットオフ下端"].ToString());
                    ud.CUTOFF_SHITA_LEN_SHIKI = replaceStoL(ud.CUTOFF_SHITA_LEN_SHIKI);
                    ud.CUTOFF_SHITA_YOT_LEN_SHIKI = convertStringAndTrim(dr["カットオフ下端余長"].ToString());
                    ud.CUTOFF_SHITA_YOT_LEN_SHIKI = replaceStoL(ud.CUTOFF_SHITA_YOT_LEN_SHIKI);
                    // Main-bar anchorage lengths and extra lengths, top and bottom, are converted
                    // the same way as the cutoff expressions above.
                    ud.SHUKIN_UWA_TEI_LEN_SHIKI = convertStringAndTrim(dr["主筋定着上端"].ToString());
                    ud.SHUKIN_UWA_TEI_LEN_SHIKI = replaceStoL(ud.SHUKIN_UWA_TEI_LEN_SHIKI);
                    ud.SHUKIN_UWA_TEI_YOT_LEN_SHIKI = convertStringAndTrim(dr["主筋定着上端余長"].ToString());
                    ud.SHUKIN_UWA_TEI_YOT_LEN_SHIKI = replaceStoL(ud.SHUKIN_UWA_TEI_YOT_LEN_SHIKI);
                    ud.SHUKIN_SHITA_TEI_LEN_SHIKI = convertStringAndTrim(dr["主筋定着下端"].ToString());
                    ud.SHUKIN_SHITA_TEI_LEN_SHIKI = replaceStoL(ud.SHUKIN_SHITA_TEI_LEN_SHIKI);
                    ud.SHUKIN_SHITA_TEI_YOT_LEN_SHIKI = convertStringAndTrim(dr["主筋定着下端余長"].ToString());
                    ud.SHUKIN_SHITA_TEI_YOT_LEN_SHIKI = replaceStoL(ud.SHUKIN_SHITA_TEI_YOT_LEN_SHIKI);
                    // Stomach-bar anchorage and lap lengths close the column list and are also
                    // rewritten through replaceStoL.
                    ud.HARA_TEI_LEN_SHIKI = convertStringAndTrim(dr["腹筋定着"].ToString());
                    ud.HARA_TEI_LEN_SHIKI = replaceStoL(ud.HARA_TEI_LEN_SHIKI);
                    ud.HARA_TGT_LEN_SHIKI = convertStringAndTrim(dr["腹筋継手"].ToString());
                    ud.HARA_TGT_LEN_SHIKI = replaceStoL(ud.HARA_TGT_LEN_SHIKI);

                    // SEQ is left null for every imported row because the source table has no
                    // matching column.
                    ud.SEQ = null;
                    // The record is added only after all fields are set, so a conversion error
                    // partway through a row leaves that row out of HariList.
                    HariList.Add(ud);
                }
            }

            
        }
        /// <summary>
        /// 梁取り合いデータ
        /// </summary>
        public List<UdtHariToriInfo> HariToriInfo { get; set; }
        /// <summary>
        /// 梁拾い確認 hariHiroi.csv
        /// </summary>
        public List<UdtHariHiroi> HariHiroi { get; set; }
        /// <summary>
        /// 梁スリーブ　hariSleeve.csv
        /// </summary>
        public List<UdtHariSleeve> HariSleeve { get; set; }
    }
}
