/*
 * Converts three tables of the old-format DataSet dsOldData (壁リスト, 地下壁リスト and 建具開口リスト) into typed
 * lists that outside code can read but only this class can assign, with one CONVERT_DAT method per
 * table. Each method first replaces its list with an empty one. Then, only if the named table
 * exists, it walks the rows in order and builds one object per row. Every field is read by its
 * exact column name and passed through the shared helpers: convertInt, convertStringAndTrim, and
 * convertBool with a false fallback. Every object gets UPDATE_CD "I", and both KEY and HYOJI_JUN
 * come from the キー column. The methods share only dsOldData and the helpers, so they can run in
 * any order, but dsOldData must be set before any of them is called.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
namespace K_RC_SERVER.OtherDataBase
{
    public partial class OtherDataBaseRCV9
    {
        /// <summary>
        /// 壁リスト
        /// </summary>
        public List<UdtKabeList> KabeList { get; private set; }
        /// <summary>
        /// Fills KabeList from the 壁リスト table, one UdtKabeList per row, in table order. Column
        /// names must match exactly. A missing column makes the DataRow indexer throw, which stops
        /// the loop and leaves KabeList holding only the rows converted so far.
        /// </summary>
        void CONVERT_DAT_KABE_LIST()
        {
            // Replacing the list before the table check means a repeat call never appends
            // duplicates, and a DataSet without this table yields an empty list instead of null or
            // the previous run's data.
            KabeList = new List<UdtKabeList>();

            var tablename = "壁リスト";

            // A missing table is not treated as an error; the method simply ends with the empty
            // list.
            if (dsOldData.Tables.Contains(tablename))
            {
                foreach (DataRow Row in dsOldData.Tables[tablename].Rows)
                {
                    UdtKabeList item = new UdtKabeList();
                    #region 各項目をセット

                    // Every converted row gets the same UPDATE_CD value, whatever its contents.
                    item.UPDATE_CD = "I";
                    // A DBNull cell becomes an empty string through ToString, so each helper
                    // always receives text, even for blank cells. What the helper returns for
                    // empty text is up to the helper.
                    item.KEY = convertInt(Row["キー"].ToString());
                    // HYOJI_JUN reuses the キー column rather than a separate order column. A row
                    // whose キー is "7" gets KEY 7 and HYOJI_JUN 7, so sorting by display order
                    // matches sorting by key.
                    item.HYOJI_JUN = convertInt(Row["キー"].ToString());
                    item.ROW_COLOR = convertInt(Row["行色属性"].ToString());
                    item.KIGO = convertStringAndTrim(Row["記号"].ToString());
                    item.KAI_CD_S = convertStringAndTrim(Row["階１"].ToString());
                    item.KAI_CD_E = convertStringAndTrim(Row["階２"].ToString());
                    // MEMO is not read from the row and always starts as null. The same holds for
                    // HALF_PC_CON_KYODO_CD and SEQ further down.
                    item.MEMO = null;
                    item.CON_KYODO_CD = convertStringAndTrim(Row["コンクリート強度"].ToString());
                    item.HALF_PC_CON_KYODO_CD = null;
                    item.KATASHU_CD = convertStringAndTrim(Row["型枠種別"].ToString());
                    item.SHUKEI_BUI_MOJI = convertStringAndTrim(Row["集計部位"].ToString());
                    // convertBool may return null, and the ?? fallback turns that into false, so a
                    // blank or unreadable 記号印刷 cell leaves the flag false rather than unset.
                    item.KIGO_PRINT_FLG = convertBool(Row["記号印刷"].ToString()) ?? false;
                    item.KABE_SHUBETSU_KBN = convertStringAndTrim(Row["壁種別"].ToString());
                    item.ATSU = convertInt(Row["厚"].ToString());
                    // HALF_PC_ATSU is read from the PC厚 column, while the related
                    // HALF_PC_CON_KYODO_CD above is left null.
                    item.HALF_PC_ATSU = convertInt(Row["PC厚"].ToString());
                    item.SWT_KBN = convertStringAndTrim(Row["ＳＷＴ"].ToString());
                    item.TAIKB_KBN = convertStringAndTrim(Row["耐力壁指示"].ToString());
                    // The 縦筋 and 横筋 columns come in groups of 材種, 径 and ピッチ, each with a second 材種
                    // and 径. Every field is copied on its own, with no check that the parts of a
                    // group agree.
                    item.SOTO_TATEKIN_ZAI_CD_1 = convertStringAndTrim(Row["縦筋外材種１"].ToString());
                    item.SOTO_TATEKIN_KEI_1 = convertInt(Row["縦筋外径１"].ToString());
                    item.SOTO_TATEKIN_ZAI_CD_2 = convertStringAndTrim(Row["縦筋外材種２"].ToString());
                    item.SOTO_TATEKIN_KEI_2 = convertInt(Row["縦筋外径２"].ToString());
                    item.SOTO_TATEKIN_PITCH = convertInt(Row["縦筋外ピッチ"].ToString());
                    item.UCHI_TATEKIN_ZAI_CD_1 = convertStringAndTrim(Row["縦筋内材種１"].ToString());
                    item.UCHI_TATEKIN_KEI_1 = convertInt(Row["縦筋内径１"].ToString());
                    item.UCHI_TATEKIN_ZAI_CD_2 = convertStringAndTrim(Row["縦筋内材種２"].ToString());
                    item.UCHI_TATEKIN_KEI_2 = convertInt(Row["縦筋内径２"].ToString());
                    item.UCHI_TATEKIN_PITCH = convertInt(Row["縦筋内ピッチ"].ToString());
                    item.SOTO_YOKOKIN_ZAI_CD_1 = convertStringAndTrim(Row["横筋外材種１"].ToString());
                    item.SOTO_YOKOKIN_KEI_1 = convertInt(Row["横筋外径１"].ToString());
                    item.SOTO_YOKOKIN_ZAI_CD_2 = convertStringAndTrim(Row["横筋外材種２"].ToString());
                    item.SOTO_YOKOKIN_KEI_2 = convertInt(Row["横筋外径２"].ToString());
                    item.SOTO_YOKOKIN_PITCH = convertInt(Row["横筋外ピッチ"].ToString());
                    item.UCHI_YOKOKIN_ZAI_CD_1 = convertStringAndTrim(Row["横筋内材種１"].ToString());
                    item.UCHI_YOKOKIN_KEI_1 = convertInt(Row["横筋内径１"].ToString());
                    item.UCHI_YOKOKIN_ZAI_CD_2 = convertStringAndTrim(Row["横筋内材種２"].ToString());
                    item.UCHI_YOKOKIN_KEI_2 = convertInt(Row["横筋内径２"].ToString());
                    item.UCHI_YOKOKIN_PITCH = convertInt(Row["横筋内ピッチ"].ToString());
                    item.HABADOME_ZAI_CD = convertStringAndTrim(Row["巾止材種"].ToString());
                    item.HABADOME_KEI = convertInt(Row["巾止径"].ToString());

                    // 巾止ピッチ is the only value in this method that gets rescaled. The converted
                    // number is multiplied by 10, so a cell holding 20 is stored as 200. The 地下壁
                    // conversion applies the same factor, keeping the two lists consistent.
                    item.HABADOME_PITCH = convertInt(Row["巾止ピッチ"].ToString()) * 10;

                    item.JOBU_CORNER_ZAI_CD = convertStringAndTrim(Row["コーナー上材種"].ToString());
                    item.JOBU_CORNER_KEI = convertInt(Row["コーナー上径"].ToString());
                    // The コーナー and 開口 groups store a 本数 count in place of a pitch, converted as a
                    // plain integer with no scaling.
                    item.JOBU_CORNER_HON = convertInt(Row["コーナー上本数"].ToString());
                    item.KABU_CORNER_ZAI_CD = convertStringAndTrim(Row["コーナー下材種"].ToString());
                    item.KABU_CORNER_KEI = convertInt(Row["コーナー下径"].ToString());
                    item.KABU_CORNER_HON = convertInt(Row["コーナー下本数"].ToString());
                    item.KOSA_CORNER_ZAI_CD = convertStringAndTrim(Row["コーナー縦材種"].ToString());
                    item.KOSA_CORNER_KEI = convertInt(Row["コーナー縦径"].ToString());
                    item.KOSA_CORNER_HON = convertInt(Row["コーナー縦本数"].ToString());
                    item.TATE_KAIKO_1_HOKYO_ZAI_CD = convertStringAndTrim(Row["開口縦材種"].ToString());
                    item.TATE_KAIKO_1_HOKYO_KEI = convertInt(Row["開口縦径"].ToString());
                    item.TATE_KAIKO_1_HOKYO_HON = convertInt(Row["開口縦本数"].ToString());
                    item.TATE_KAIKO_2_HOKYO_ZAI_CD = convertStringAndTrim(Row["開口縦材種２"].ToString());
                    item.TATE_KAIKO_2_HOKYO_KEI = convertInt(Row["開口縦径２"].ToString());
                    item.TATE_KAIKO_2_HOKYO_HON = convertInt(Row["開口縦本数２"].ToString());
                    item.YOKO_KAIKO_1_HOKYO_ZAI_CD = convertStringAndTrim(Row["開口横材種"].ToString());
                    item.YOKO_KAIKO_1_HOKYO_KEI = convertInt(Row["開口横径"].ToString());
                    item.YOKO_KAIKO_1_HOKYO_HON = convertInt(Row["開口横本数"].ToString());
                    item.YOKO_KAIKO_2_HOKYO_ZAI_CD = convertStringAndTrim(Row["開口横材種２"].ToString());
                    item.YOKO_KAIKO_2_HOKYO_KEI = convertInt(Row["開口横径２"].ToString());
                    item.YOKO_KAIKO_2_HOKYO_HON = convertInt(Row["開口横本数２"].ToString());
                    item.NANA_KAIKO_1_HOKYO_ZAI_CD = convertStringAndTrim(Row["開口斜材種"].ToString());
                    item.NANA_KAIKO_1_HOKYO_KEI = convertInt(Row["開口斜径"].ToString());
                    item.NANA_KAIKO_1_HOKYO_HON = convertInt(Row["開口斜本数"].ToString());
                    item.NANA_KAIKO_2_HOKYO_ZAI_CD = convertStringAndTrim(Row["開口斜材種２"].ToString());
                    item.NANA_KAIKO_2_HOKYO_KEI = convertInt(Row["開口斜径２"].ToString());
                    item.NANA_KAIKO_2_HOKYO_HON = convertInt(Row["開口斜本数２"].ToString());
                    // Each ワイヤ entry is a pair: a trimmed code from the 種別 column and an integer
                    // from the 個所 column.
                    item.WIRE_CD_1 = convertStringAndTrim(Row["ワイヤ１種別"].ToString());
                    item.WIRE_KASHO_1 = convertInt(Row["ワイヤ１個所"].ToString());
                    item.WIRE_CD_2 = convertStringAndTrim(Row["ワイヤ２種別"].ToString());
                    item.WIRE_KASHO_2 = convertInt(Row["ワイヤ２個所"].ToString());
                    // The スリット groups mix pitch-based fields (横, 水平) with count-based fields (縦,
                    // 軸補強横). None of them is scaled, unlike 巾止ピッチ.
                    item.SUICHOKU_SLIT_HOKYO_ZAI_CD = convertStringAndTrim(Row["スリット横材種"].ToString());
                    item.SUICHOKU_SLIT_HOKYO_KEI = convertInt(Row["スリット横径"].ToString());
                    item.SUICHOKU_SLIT_HOKYO_PITCH = convertInt(Row["スリット横ピッチ"].ToString());
                    item.SUIHEI_SLIT_HOKYO_ZAI_CD = convertStringAndTrim(Row["スリット水平材種"].ToString());
                    item.SUIHEI_SLIT_HOKYO_KEI = convertInt(Row["スリット水平径"].ToString());
                    item.SUIHEI_SLIT_HOKYO_PITCH = convertInt(Row["スリット水平ピッチ"].ToString());
                    item.TATE_SLIT_HOKYO_ZAI_CD = convertStringAndTrim(Row["スリット縦材種"].ToString());
                    item.TATE_SLIT_HOKYO_KEI = convertInt(Row["スリット縦径"].ToString());
                    item.TATE_SLIT_HOKYO_HON = convertInt(Row["スリット縦本数"].ToString());
                    item.YOKO_SLIT_HOKYO_ZAI_CD = convertStringAndTrim(Row["スリット軸補強横材種"].ToString());
                    item.YOKO_SLIT_HOKYO_KEI = convertInt(Row["スリット軸補強横径"].ToString());
                    item.YOKO_SLIT_HOKYO_HON = convertInt(Row["スリット軸補強横本数"].ToString());
                    item.SUICHOKU_CAP_ZAI_CD_1 = convertStringAndTrim(Row["キャップ垂直材種１"].ToString());
                    item.SUICHOKU_CAP_KEI_1 = convertInt(Row["キャップ垂直径１"].ToString());
                    item.SUICHOKU_CAP_ZAI_CD_2 = convertStringAndTrim(Row["キャップ垂直材種２"].ToString());
                    item.SUICHOKU_CAP_KEI_2 = convertInt(Row["キャップ垂直径２"].ToString());
                    item.SUICHOKU_CAP_PITCH = convertInt(Row["キャップ垂直ピッチ"].ToString());
                    // The 定着長さ text is trimmed first and then overwritten by the result of
                    // replaceStoL, so replaceStoL always receives the already trimmed value.
                    item.SUICHOKU_CAP_TEI_LEN_SHIKI = convertStringAndTrim(Row["キャップ定着長さ"].ToString());
                    item.SUICHOKU_CAP_TEI_LEN_SHIKI = replaceStoL(item.SUICHOKU_CAP_TEI_LEN_SHIKI);
                    item.SUIHEI_CAP_ZAI_CD_1 = convertStringAndTrim(Row["キャップ水平材種１"].ToString());
                    item.SUIHEI_CAP_KEI_1 = convertInt(Row["キャップ水平径１"].ToString());
                    item.SUIHEI_CAP_ZAI_CD_2 = convertStringAndTrim(Row["キャップ水平材種２"].ToString());
                    item.SUIHEI_CAP_KEI_2 = convertInt(Row["キャップ水平径２"].ToString());
                    item.SUIHEI_CAP_PITCH = convertInt(Row["キャップ水平ピッチ"].ToString());
                    item.SOTO_JOGETAN_KBN = convertStringAndTrim(Row["上下外タイプ"].ToString());
                    item.SOTO_JOGETAN_ZAI_CD = convertStringAndTrim(Row["上下外材種"].ToString());
                    item.SOTO_JOGETAN_KEI = convertInt(Row["上下外径"].ToString());
                    item.SOTO_JOGETAN_PITCH = convertInt(Row["上下外ピッチ"].ToString());
                    item.SOTO_JOGETAN_LEN = convertInt(Row["上下外長さ"].ToString());
                    item.UCHI_JOGETAN_KBN = convertStringAndTrim(Row["上下内タイプ"].ToString());
                    item.UCHI_JOGETAN_ZAI_CD = convertStringAndTrim(Row["上下内材種"].ToString());
                    item.UCHI_JOGETAN_KEI = convertInt(Row["上下内径"].ToString());
                    item.UCHI_JOGETAN_PITCH = convertInt(Row["上下内ピッチ"].ToString());
                    item.UCHI_JOGETAN_LEN = convertInt(Row["上下内長さ"].ToString());
                    // Same trim-then-replaceStoL sequence as the キャップ 定着長さ field, applied to the
                    // 縦筋上 text.
                    item.TATEKIN_UE_TEI_LEN_SHIKI = convertStringAndTrim(Row["縦筋上定着長さ１"].ToString());
                    item.TATEKIN_UE_TEI_LEN_SHIKI = replaceStoL(item.TATEKIN_UE_TEI_LEN_SHIKI);
                    // The numeric companion from 縦筋上定着長さ２ is stored separately as an integer and
                    // does not go through replaceStoL.
                    item.TATEKIN_UE_TEI_LEN = convertInt(Row["縦筋上定着長さ２"].ToString());
                    // The 縦筋下 text gets the same trim-then-replaceStoL treatment as the 縦筋上 text.
                    item.TATEKIN_SHITA_TEI_LEN_SHIKI = convertStringAndTrim(Row["縦筋下定着長さ１"].ToString());
                    item.TATEKIN_SHITA_TEI_LEN_SHIKI = replaceStoL(item.TATEKIN_SHITA_TEI_LEN_SHIKI);
                    item.TATEKIN_SHITA_TEI_LEN = convertInt(Row["縦筋下定着長さ２"].ToString());
                    // Uses the same null-to-false fallback as the 記号印刷 flag.
                    item.TATEKIN_SHITA_TEI_HARI_SEI_KASAN_FLG = convertBool(Row["縦筋梁成"].ToString()) ?? false;
                    // SEQ is not read from the row and stays null.
                    item.SEQ = null;

                    #endregion
                    // Items are appended in the source table's row order, so KabeList keeps that
                    // order.
                    KabeList.Add(item);
                }
            }
        }
        /// <summary>
        /// 地下壁リスト
        /// </summary>
        public List<UdtChikakabeList> ChikakabeList { get; private set; }
        /// <summary>
        /// Fills ChikakabeList from 地下壁リスト using the same pattern as the 壁リスト conversion. Here the
        /// bar groups split into 端部 and 中央 variants, and there are no PC, 壁種別, 開口, スリット, キャップ or
        /// コーナー fields.
        /// </summary>
        void CONVERT_DAT_CHIKAKABE_LIST()
        {
            // As with KabeList, the list is reset first, so a repeat call or a missing table never
            // leaves stale or duplicated items.
            ChikakabeList = new List<UdtChikakabeList>();
            string tablename = "地下壁リスト";

            // Without the table, the method returns with the empty list.
            if (dsOldData.Tables.Contains(tablename))
            {
                foreach (DataRow Row in dsOldData.Tables[tablename].Rows)
                {
                    UdtChikakabeList item = new UdtChikakabeList();
                    #region 各項目をセット
                    // Every row gets UPDATE_CD "I", the same value the 壁リスト conversion uses.
                    item.UPDATE_CD = "I";
                    item.KEY = convertInt(Row["キー"].ToString());
                    // As in KabeList, HYOJI_JUN copies the キー value, so display order equals key
                    // order.
                    item.HYOJI_JUN = convertInt(Row["キー"].ToString());
                    item.ROW_COLOR = convertInt(Row["行色属性"].ToString());
                    item.KIGO = convertStringAndTrim(Row["記号"].ToString());
                    item.KAI_CD_S = convertStringAndTrim(Row["階１"].ToString());
                    item.KAI_CD_E = convertStringAndTrim(Row["階２"].ToString());
                    // MEMO is not read from the row and starts as null.
                    item.MEMO = null;
                    item.CON_KYODO_CD = convertStringAndTrim(Row["コンクリート強度"].ToString());
                    item.KATASHU_CD = convertStringAndTrim(Row["型枠種別"].ToString());
                    item.SHUKEI_BUI_MOJI = convertStringAndTrim(Row["集計部位"].ToString());
                    // A null result from convertBool falls back to false.
                    item.KIGO_PRINT_FLG = convertBool(Row["記号印刷"].ToString()) ?? false;
                    item.ATSU = convertInt(Row["厚"].ToString());
                    // The Ｌ and Ｈ values are kept as trimmed strings, not converted to numbers
                    // like 厚.
                    item.SOTO_L = convertStringAndTrim(Row["Ｌ外"].ToString());
                    item.SOTO_H = convertStringAndTrim(Row["Ｈ外"].ToString());
                    item.SOTO_ANCHOR_KBN = convertStringAndTrim(Row["アンカー外"].ToString());
                    item.UCHI_L = convertStringAndTrim(Row["Ｌ内"].ToString());
                    item.UCHI_H = convertStringAndTrim(Row["Ｈ内"].ToString());
                    item.UCHI_ANCHOR_KBN = convertStringAndTrim(Row["アンカー内"].ToString());
                    // Each 縦筋 and 横筋 group appears four times (外端部, 外中央, 内端部, 内中央), each with two
                    // 材種/径 pairs and one ピッチ, all copied field by field.
                    item.SOTO_TAN_TATEKIN_ZAI_CD_1 = convertStringAndTrim(Row["縦筋外端部材種１"].ToString());
                    item.SOTO_TAN_TATEKIN_KEI_1 = convertInt(Row["縦筋外端部径１"].ToString());
                    item.SOTO_TAN_TATEKIN_ZAI_CD_2 = convertStringAndTrim(Row["縦筋外端部材種２"].ToString());
                    item.SOTO_TAN_TATEKIN_KEI_2 = convertInt(Row["縦筋外端部径２"].ToString());
                    item.SOTO_TAN_TATEKIN_PITCH = convertInt(Row["縦筋外端部ピッチ"].ToString());
                    item.SOTO_CHUO_TATEKIN_ZAI_CD_1 = convertStringAndTrim(Row["縦筋外中央材種１"].ToString());
                    item.SOTO_CHUO_TATEKIN_KEI_1 = convertInt(Row["縦筋外中央径１"].ToString());
                    item.SOTO_CHUO_TATEKIN_ZAI_CD_2 = convertStringAndTrim(Row["縦筋外中央材種２"].ToString());
                    item.SOTO_CHUO_TATEKIN_KEI_2 = convertInt(Row["縦筋外中央径２"].ToString());
                    item.SOTO_CHUO_TATEKIN_PITCH = convertInt(Row["縦筋外中央ピッチ"].ToString());
                    item.UCHI_TAN_TATEKIN_ZAI_CD_1 = convertStringAndTrim(Row["縦筋内端部材種１"].ToString());
                    item.UCHI_TAN_TATEKIN_KEI_1 = convertInt(Row["縦筋内端部径１"].ToString());
                    item.UCHI_TAN_TATEKIN_ZAI_CD_2 = convertStringAndTrim(Row["縦筋内端部材種２"].ToString());
                    item.UCHI_TAN_TATEKIN_KEI_2 = convertInt(Row["縦筋内端部径２"].ToString());
                    item.UCHI_TAN_TATEKIN_PITCH = convertInt(Row["縦筋内端部ピッチ"].ToString());
                    item.UCHI_CHUO_TATEKIN_ZAI_CD_1 = convertStringAndTrim(Row["縦筋内中央材種１"].ToString());
                    item.UCHI_CHUO_TATEKIN_KEI_1 = convertInt(Row["縦筋内中央径１"].ToString());
                    item.UCHI_CHUO_TATEKIN_ZAI_CD_2 = convertStringAndTrim(Row["縦筋内中央材種２"].ToString());
                    item.UCHI_CHUO_TATEKIN_KEI_2 = convertInt(Row["縦筋内中央径２"].ToString());
                    item.UCHI_CHUO_TATEKIN_PITCH = convertInt(Row["縦筋内中央ピッチ"].ToString());
                    item.SOTO_TAN_YOKOKIN_ZAI_CD_1 = convertStringAndTrim(Row["横筋外端部材種１"].ToString());
                    item.SOTO_TAN_YOKOKIN_KEI_1 = convertInt(Row["横筋外端部径１"].ToString());
                    item.SOTO_TAN_YOKOKIN_ZAI_CD_2 = convertStringAndTrim(Row["横筋外端部材種２"].ToString());
                    item.SOTO_TAN_YOKOKIN_KEI_2 = convertInt(Row["横筋外端部径２"].ToString());
                    item.SOTO_TAN_YOKOKIN_PITCH = convertInt(Row["横筋外端部ピッチ"].ToString());
                    item.SOTO_CHUO_YOKOKIN_ZAI_CD_1 = convertStringAndTrim(Row["横筋外中央材種１"].ToString());
                    item.SOTO_CHUO_YOKOKIN_KEI_1 = convertInt(Row["横筋外中央径１"].ToString());
                    item.SOTO_CHUO_YOKOKIN_ZAI_CD_2 = convertStringAndTrim(Row["横筋外中央材種２"].ToString());
                    item.SOTO_CHUO_YOKOKIN_KEI_2 = convertInt(Row["横筋外中央径２"].ToString());
                    item.SOTO_CHUO_YOKOKIN_PITCH = convertInt(Row["横筋外中央ピッチ"].ToString());
                    item.UCHI_TAN_YOKOKIN_ZAI_CD_1 = convertStringAndTrim(Row["横筋内端部材種１"].ToString());
                    item.UCHI_TAN_YOKOKIN_KEI_1 = convertInt(Row["横筋内端部径１"].ToString());
                    item.UCHI_TAN_YOKOKIN_ZAI_CD_2 = convertStringAndTrim(Row["横筋内端部材種２"].ToString());
                    item.UCHI_TAN_YOKOKIN_KEI_2 = convertInt(Row["横筋内端部径２"].ToString());
                    item.UCHI_TAN_YOKOKIN_PITCH = convertInt(Row["横筋内端部ピッチ"].ToString());
                    item.UCHI_CHUO_YOKOKIN_ZAI_CD_1 = convertStringAndTrim(Row["横筋内中央材種１"].ToString());
                    item.UCHI_CHUO_YOKOKIN_KEI_1 = convertInt(Row["横筋内中央径１"].ToString());
                    item.UCHI_CHUO_YOKOKIN_ZAI_CD_2 = convertStringAndTrim(Row["横筋内中央材種２"].ToString());
                    item.UCHI_CHUO_YOKOKIN_KEI_2 = convertInt(Row["横筋内中央径２"].ToString());
                    item.UCHI_CHUO_YOKOKIN_PITCH = convertInt(Row["横筋内中央ピッチ"].ToString());
                    // The 上下外タイプ column feeds SOTO_TANBUKIN_KBN here, whereas the 壁リスト conversion
                    // maps the same column name to SOTO_JOGETAN_KBN.
                    item.SOTO_TANBUKIN_KBN = convertStringAndTrim(Row["上下外タイプ"].ToString());
                    // The 上下 groups add a 長さ column to each 端部 and 中央 set, converted as an
                    // unscaled integer.
                    item.SOTO_TAN_TANBUKIN_ZAI_CD = convertStringAndTrim(Row["上下外端部材種"].ToString());
                    item.SOTO_TAN_TANBUKIN_KEI = convertInt(Row["上下外端部径"].ToString());
                    item.SOTO_TAN_TANBUKIN_PITCH = convertInt(Row["上下外端部ピッチ"].ToString());
                    item.SOTO_TAN_TANBUKIN_LEN = convertInt(Row["上下外端部長さ"].ToString());
                    item.SOTO_CHUO_TANBUKIN_ZAI_CD = convertStringAndTrim(Row["上下外中央材種"].ToString());
                    item.SOTO_CHUO_TANBUKIN_KEI = convertInt(Row["上下外中央径"].ToString());
                    item.SOTO_CHUO_TANBUKIN_PITCH = convertInt(Row["上下外中央ピッチ"].ToString());
                    item.SOTO_CHUO_TANBUKIN_LEN = convertInt(Row["上下外中央長さ"].ToString());
                    item.UCHI_TANBUKIN_KBN = convertStringAndTrim(Row["上下内タイプ"].ToString());
                    item.UCHI_TAN_TANBUKIN_ZAI_CD = convertStringAndTrim(Row["上下内端部材種"].ToString());
                    item.UCHI_TAN_TANBUKIN_KEI = convertInt(Row["上下内端部径"].ToString());
                    item.UCHI_TAN_TANBUKIN_PITCH = convertInt(Row["上下内端部ピッチ"].ToString());
                    item.UCHI_TAN_TANBUKIN_LEN = convertInt(Row["上下内端部長さ"].ToString());
                    item.UCHI_CHUO_TANBUKIN_ZAI_CD = convertStringAndTrim(Row["上下内中央材種"].ToString());
                    item.UCHI_CHUO_TANBUKIN_KEI = convertInt(Row["上下内中央径"].ToString());
                    item.UCHI_CHUO_TANBUKIN_PITCH = convertInt(Row["上下内中央ピッチ"].ToString());
                    item.UCHI_CHUO_TANBUKIN_LEN = convertInt(Row["上下内中央長さ"].ToString());
                    item.HABADOME_ZAI_CD = convertStringAndTrim(Row["巾止材種"].ToString());
                    item.HABADOME_KEI = convertInt(Row["巾止径"].ToString());
                    // Applies the same tenfold scaling as KabeList's HABADOME_PITCH, so a cell
                    // holding 15 is stored as 150.
                    item.HABADOME_PITCH = convertInt(Row["巾止ピッチ"].ToString()) * 10;
                    // SEQ is not read from the row and stays null.
                    item.SEQ = null;

                    #endregion
                    // Items are appended in source row order.
                    ChikakabeList.Add(item);
                }
            }
        }

        /// <summary>
        /// 建具開口リスト
        /// </summary>
        public List<UdtTateguList> TateguList { get; private set; }
        /// <summary>
        /// Fills TateguList from 建具開口リスト. It copies only the key, symbol, shape, four dimensions
        /// and row colour, following the same reset, existence check and per-row conversion as the
        /// wall conversions.
        /// </summary>
        void CONVERT_DAT_TATEGU_LIST()
        {
            // Resetting the list first keeps repeat calls from duplicating entries and gives an
            // empty list when the table is absent.
            TateguList = new List<UdtTateguList>();
            string tablename = "建具開口リスト";

            // A missing table simply leaves the empty list.
            if (dsOldData.Tables.Contains(tablename))
            {
                foreach (DataRow Row in dsOldData.Tables[tablename].Rows)
                {
                    UdtTateguList item = new UdtTateguList();

                    #region 各項目をセット
                    // Every row gets UPDATE_CD "I", as in the wall conversions.
                    item.UPDATE_CD = "I";
                    item.KEY = convertInt(Row["キー"].ToString());
                    // SEQ is set to null here and is never read from the row.
                    item.SEQ = null;
                    item.KIGO = convertStringAndTrim(Row["記号"].ToString());
                    // 建具形状 is converted to an integer, while the wall conversions keep their
                    // type-like columns as trimmed strings.
                    item.TATEGU_KEIJO_TYPE = convertInt(Row["建具形状"].ToString());
                    // The four 寸法 columns are converted independently and without scaling, unlike
                    // 巾止ピッチ in the wall conversions.
                    item.SUNPO_W = convertInt(Row["寸法Ｗ"].ToString());
                    item.SUNPO_H = convertInt(Row["寸法Ｈ"].ToString());
                    item.SUNPO_A = convertInt(Row["寸法Ａ"].ToString());
                    item.SUNPO_B = convertInt(Row["寸法Ｂ"].ToString());
                    item.ROW_COLOR = convertInt(Row["行色属性"].ToString());
                    // HYOJI_JUN copies キー, so a row with キー "3" gets both KEY and HYOJI_JUN equal
                    // to 3.
                    item.HYOJI_JUN = convertInt(Row["キー"].ToString());

                    #endregion
                    // Each item is appended in the table's row order.
                    TateguList.Add(item);
                }
            }
        }

        /// <summary>
        /// 壁取出し情報
        /// </summary>
        public List<UdtKabeToriInfo> KabeToriInfo { get; private set; }

        /// <summary>
        /// 壁ヒロイ
        /// </summary>
        public List<UdtKabeHiroi> KabeHiroi { get; private set; }

        /// <summary>
        /// 壁建具
        /// </summary>
        public List<UdtKabeTategu> KabeTategu { get; private set; }

    }

}
