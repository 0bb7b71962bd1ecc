/*
 * Converts four named tables of the loaded DataSet `dsOldData` (床一般リスト, 床汎用リスト, スラブ拾い and 礎版拾い)
 * into lists of typed records, one record per source row, exposed through public properties with
 * private setters. Each CONVERT_DAT_* method first replaces its list with a new empty one, then
 * fills it only if the table exists. A missing table therefore leaves an empty list rather than
 * null, and calling a method again discards its earlier result. Every record gets UPDATE_CD "I",
 * and its KEY and HYOJI_JUN both come from the キー column. The methods share only `dsOldData` and
 * the conversion helpers, so they can run in any order. YukaToriInfo and YukaHiroi are declared at
 * the end but no method in this file assigns them.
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
        #region 床一般リスト
        /// <summary>
        /// Holds the records built by CONVERT_DAT_YUKA_LIST, in the same order as the rows of
        /// 床一般リスト; it is null until that method has run once.
        /// </summary>
        public List<UdtYukaList> YukaList { get; private set; }

        /// <summary>
        /// Maps each row of 床一般リスト to one UdtYukaList. Most columns pass through
        /// convertStringAndTrim or convertInt unchanged. A few values are remapped or defaulted:
        /// BUI_MOJI, SWE_KBN and the flag fields, and TAN_SUNPO and KATA_UWA_TEI_LEN_SHIKI are also
        /// passed through replaceStoL.
        /// </summary>
        private void CONVERT_DAT_YUKA_LIST()
        {
            // The list is reset before the table check, so callers get an empty list and never a
            // stale or null one when the table is absent.
            YukaList = new List<UdtYukaList>();

            string YUKA_LIST = "床一般リスト";
            // DataTableCollection's string indexer returns null for an unknown name, so without
            // this check the Rows access below would throw a NullReferenceException.
            if (dsOldData.Tables.Contains(YUKA_LIST))
            {
                foreach (DataRow row in dsOldData.Tables[YUKA_LIST].Rows)
                {
                    var udt = new UdtYukaList();

                    // Every converted row is tagged "I", whatever its contents.
                    udt.UPDATE_CD = "I";
                    udt.KEY = convertInt(row["キー"].ToString());
                    // The display order is not a separate column here; it reuses the key, so the
                    // records sort for display exactly as the keys do.
                    udt.HYOJI_JUN = convertInt(row["キー"].ToString());
                    udt.ROW_COLOR = convertInt(row["行色属性"].ToString());
                    udt.KIGO = convertStringAndTrim(row["記号"].ToString());

                    udt.KAI_CD_S = convertStringAndTrim(row["階１"].ToString());
                    udt.KAI_CD_E = convertStringAndTrim(row["階２"].ToString());
                    // MEMO and HALF_PC_CON_KYODO_CD have no source column and are set to null
                    // explicitly.
                    udt.MEMO = null;
                    udt.CON_KYODO_CD = convertStringAndTrim(row["コンクリート強度"].ToString());
                    udt.HALF_PC_CON_KYODO_CD = null;
                    udt.KATASHU_CD = convertStringAndTrim(row["型枠種別"].ToString());
                    udt.SHUKEI_BUI_MOJI = convertStringAndTrim(row["集計部位"].ToString());
                    // convertBool yields a nullable result; a null is stored as false, because the
                    // flag is non-null here.
                    udt.KIGO_PRINT_FLG = convertBool(row["記号印刷"].ToString()) ?? false;
                    string bui = convertStringAndTrim(row["部位"].ToString());
                    // A part code of "T" is stored as "FS". Any other value, including null, is
                    // stored as the column's converted text.
                    if (bui == "T")
                    {
                        udt.BUI_MOJI = "FS";
                    }
                    else
                    {
                        udt.BUI_MOJI = convertStringAndTrim(row["部位"].ToString());
                    }
                        
                    udt.YUKA_SHUBETSU_KBN = convertStringAndTrim(row["床種別"].ToString());
                    udt.ATSU = convertInt(row["厚"].ToString());
                    udt.SENTAN_ATSU = convertInt(row["厚２"].ToString());
                    udt.KAKARI = convertInt(row["かかり代"].ToString());
                    // SWE is read into a local first so that a null conversion can be replaced by
                    // a default.
                    string swe = convertStringAndTrim(row["ＳＷＥ"].ToString());
                    // When the conversion yields null, SWE_KBN defaults to "B"; otherwise the
                    // converted text is kept as is.
                    if (swe == null)
                    {
                        udt.SWE_KBN = "B";
                    }
                    else
                    {
                        udt.SWE_KBN = swe;
                    }
                    udt.KATA_SHIJI_KBN = convertStringAndTrim(row["片持指示"].ToString());
                    // The short-side block is 30 fields: upper and lower layers, each split into
                    // end, center and column-strip zones. Each zone holds two material-code and
                    // diameter pairs plus one pitch, so 2 × 3 × 5 = 30.
                    udt.TANPEN_UWA_TAN_ZAI_CD_1 = convertStringAndTrim(row["短辺上端部材種１"].ToString());
                    udt.TANPEN_UWA_TAN_KEI_1 = convertInt(row["短辺上端部径１"].ToString());
                    udt.TANPEN_UWA_TAN_ZAI_CD_2 = convertStringAndTrim(row["短辺上端部材種２"].ToString());
                    udt.TANPEN_UWA_TAN_KEI_2 = convertInt(row["短辺上端部径２"].ToString());
                    udt.TANPEN_UWA_TAN_PITCH = convertInt(row["短辺上端部ピッチ"].ToString());
                    udt.TANPEN_UWA_CHUO_ZAI_CD_1 = convertStringAndTrim(row["短辺上中央材種１"].ToString());
                    udt.TANPEN_UWA_CHUO_KEI_1 = convertInt(row["短辺上中央径１"].ToString());
                    udt.TANPEN_UWA_CHUO_ZAI_CD_2 = convertStringAndTrim(row["短辺上中央材種２"].ToString());
                    udt.TANPEN_UWA_CHUO_KEI_2 = convertInt(row["短辺上中央径２"].ToString());
                    udt.TANPEN_UWA_CHUO_PITCH = convertInt(row["短辺上中央ピッチ"].ToString());
                    udt.TANPEN_UWA_CHURETSU_ZAI_CD_1 = convertStringAndTrim(row["短辺上柱列材種１"].ToString());
                    udt.TANPEN_UWA_CHURETSU_KEI_1 = convertInt(row["短辺上柱列径１"].ToString());
                    udt.TANPEN_UWA_CHURETSU_ZAI_CD_2 = convertStringAndTrim(row["短辺上柱列材種２"].ToString());
                    udt.TANPEN_UWA_CHURETSU_KEI_2 = convertInt(row["短辺上柱列径２"].ToString());
                    udt.TANPEN_UWA_CHURETSU_PITCH = convertInt(row["短辺上柱列ピッチ"].ToString());
                    udt.TANPEN_SHITA_TAN_ZAI_CD_1 = convertStringAndTrim(row["短辺下端部材種１"].ToString());
                    udt.TANPEN_SHITA_TAN_KEI_1 = convertInt(row["短辺下端部径１"].ToString());
                    udt.TANPEN_SHITA_TAN_ZAI_CD_2 = convertStringAndTrim(row["短辺下端部材種２"].ToString());
                    udt.TANPEN_SHITA_TAN_KEI_2 = convertInt(row["短辺下端部径２"].ToString());
                    udt.TANPEN_SHITA_TAN_PITCH = convertInt(row["短辺下端部ピッチ"].ToString());
                    udt.TANPEN_SHITA_CHUO_ZAI_CD_1 = convertStringAndTrim(row["短辺下中央材種１"].ToString());
                    udt.TANPEN_SHITA_CHUO_KEI_1 = convertInt(row["短辺下中央径１"].ToString());
                    udt.TANPEN_SHITA_CHUO_ZAI_CD_2 = convertStringAndTrim(row["短辺下中央材種２"].ToString());
                    udt.TANPEN_SHITA_CHUO_KEI_2 = convertInt(row["短辺下中央径２"].ToString());
                    udt.TANPEN_SHITA_CHUO_PITCH = convertInt(row["短辺下中央ピッチ"].ToString());
                    udt.TANPEN_SHITA_CHURETSU_ZAI_CD_1 = convertStringAndTrim(row["短辺下柱列材種１"].ToString());
                    udt.TANPEN_SHITA_CHURETSU_KEI_1 = convertInt(row["短辺下柱列径１"].ToString());
                    udt.TANPEN_SHITA_CHURETSU_ZAI_CD_2 = convertStringAndTrim(row["短辺下柱列材種２"].ToString());
                    udt.TANPEN_SHITA_CHURETSU_KEI_2 = convertInt(row["短辺下柱列径２"].ToString());
                    udt.TANPEN_SHITA_CHURETSU_PITCH = convertInt(row["短辺下柱列ピッチ"].ToString());

                    // The long-side block repeats the short-side layout field for field, reading
                    // the columns prefixed 長辺 instead of 短辺.
                    udt.CHOHEN_UWA_TAN_ZAI_CD_1 = convertStringAndTrim(row["長辺上端部材種１"].ToString());
                    udt.CHOHEN_UWA_TAN_KEI_1 = convertInt(row["長辺上端部径１"].ToString());
                    udt.CHOHEN_UWA_TAN_ZAI_CD_2 = convertStringAndTrim(row["長辺上端部材種２"].ToString());
                    udt.CHOHEN_UWA_TAN_KEI_2 = convertInt(row["長辺上端部径２"].ToString());
                    udt.CHOHEN_UWA_TAN_PITCH = convertInt(row["長辺上端部ピッチ"].ToString());
                    udt.CHOHEN_UWA_CHUO_ZAI_CD_1 = convertStringAndTrim(row["長辺上中央材種１"].ToString());
                    udt.CHOHEN_UWA_CHUO_KEI_1 = convertInt(row["長辺上中央径１"].ToString());
                    udt.CHOHEN_UWA_CHUO_ZAI_CD_2 = convertStringAndTrim(row["長辺上中央材種２"].ToString());
                    udt.CHOHEN_UWA_CHUO_KEI_2 = convertInt(row["長辺上中央径２"].ToString());
                    udt.CHOHEN_UWA_CHUO_PITCH = convertInt(row["長辺上中央ピッチ"].ToString());
                    udt.CHOHEN_UWA_CHURETSU_ZAI_CD_1 = convertStringAndTrim(row["長辺上柱列材種１"].ToString());
                    udt.CHOHEN_UWA_CHURETSU_KEI_1 = convertInt(row["長辺上柱列径１"].ToString());
                    udt.CHOHEN_UWA_CHURETSU_ZAI_CD_2 = convertStringAndTrim(row["長辺上柱列材種２"].ToString());
                    udt.CHOHEN_UWA_CHURETSU_KEI_2 = convertInt(row["長辺上柱列径２"].ToString());
                    udt.CHOHEN_UWA_CHURETSU_PITCH = convertInt(row["長辺上柱列ピッチ"].ToString());
                    udt.CHOHEN_SHITA_TAN_ZAI_CD_1 = convertStringAndTrim(row["長辺下端部材種１"].ToString());
                    udt.CHOHEN_SHITA_TAN_KEI_1 = convertInt(row["長辺下端部径１"].ToString());
                    udt.CHOHEN_SHITA_TAN_ZAI_CD_2 = convertStringAndTrim(row["長辺下端部材種２"].ToString());
                    udt.CHOHEN_SHITA_TAN_KEI_2 = convertInt(row["長辺下端部径２"].ToString());
                    udt.CHOHEN_SHITA_TAN_PITCH = convertInt(row["長辺下端部ピッチ"].ToString());
                    udt.CHOHEN_SHITA_CHUO_ZAI_CD_1 = convertStringAndTrim(row["長辺下中央材種１"].ToString());
                    udt.CHOHEN_SHITA_CHUO_KEI_1 = convertInt(row["長辺下中央径１"].ToString());
                    udt.CHOHEN_SHITA_CHUO_ZAI_CD_2 = convertStringAndTrim(row["長辺下中央材種２"].ToString());
                    udt.CHOHEN_SHITA_CHUO_KEI_2 = convertInt(row["長辺下中央径２"].ToString());
                    udt.CHOHEN_SHITA_CHUO_PITCH = convertInt(row["長辺下中央ピッチ"].ToString());
                    udt.CHOHEN_SHITA_CHURETSU_ZAI_CD_1 = convertStringAndTrim(row["長辺下柱列材種１"].ToString());
                    udt.CHOHEN_SHITA_CHURETSU_KEI_1 = convertInt(row["長辺下柱列径１"].ToString());
                    udt.CHOHEN_SHITA_CHURETSU_ZAI_CD_2 = convertStringAndTrim(row["長辺下柱列材種２"].ToString());
                    udt.CHOHEN_SHITA_CHURETSU_KEI_2 = convertInt(row["長辺下柱列径２"].ToString());
                    udt.CHOHEN_SHITA_CHURETSU_PITCH = convertInt(row["長辺下柱列ピッチ"].ToString());
                    udt.DECK_GEN_ATSU = convertInt(row["減厚分"].ToString());
                    udt.OMNIA_ATSU = convertInt(row["オムニア厚"].ToString());
                    udt.KOZO_DOMA_FLG = convertBool(row["構造土間"].ToString()) ?? false;
                    udt.E_HANI_FLG = convertBool(row["ベンドE範囲"].ToString()) ?? false;
                    // TAN_SUNPO is assigned twice. The second assignment passes the trimmed value
                    // through replaceStoL, so replaceStoL always sees the output of
                    // convertStringAndTrim and never the raw cell text.
                    udt.TAN_SUNPO = convertStringAndTrim(row["端部範囲"].ToString());
                    udt.TAN_SUNPO = replaceStoL(udt.TAN_SUNPO);
                    udt.WIRE_CD = convertStringAndTrim(row["メッシュ材種"].ToString());
                    udt.UKE_UMU_KBN = convertStringAndTrim(row["受筋有無"].ToString());
                    udt.UKE_ZAI_CD = convertStringAndTrim(row["受筋材種"].ToString());
                    udt.UKE_KEI = convertInt(row["受筋径"].ToString());
                    udt.KATA_HOKYO_ZAI_CD = convertStringAndTrim(row["片持補強筋材種"].ToString());
                    udt.KATA_HOKYO_KEI = convertInt(row["片持補強筋径"].ToString());
                    udt.KATA_HOKYO_HON = convertInt(row["片持補強筋本数"].ToString());
                    udt.KATAKIN_FUYO_FLG = convertBool(row["肩筋不要"].ToString()) ?? false;
                    // Same two-step pattern as TAN_SUNPO: trim and convert first, then replaceStoL
                    // on the result.
                    udt.KATA_UWA_TEI_LEN_SHIKI = convertStringAndTrim(row["片持上端定着長さ"].ToString());
                    udt.KATA_UWA_TEI_LEN_SHIKI = replaceStoL(udt.KATA_UWA_TEI_LEN_SHIKI);
                    udt.HABADOME_KBN = convertStringAndTrim(row["巾止筋タイプ"].ToString());
                    udt.HABADOME_ZAI_CD = convertStringAndTrim(row["巾止筋材種"].ToString());
                    udt.HABADOME_KEI = convertInt(row["巾止筋径"].ToString());
                    udt.HABADOME_PITCH = convertInt(row["巾止筋ピッチ"].ToString());
                    // The haunch data for each side is a shape code, a depth and a length, then
                    // two diagonal-bar pairs with a pitch and two tie-bar pairs each with a count.
                    // The long-side block below mirrors this one.
                    udt.TANPEN_HANCHI_KEIJO_KBN = convertStringAndTrim(row["短辺ハンチ形状"].ToString());
                    udt.TANPEN_HANCHI_SEI = convertInt(row["短辺ハンチ成"].ToString());
                    udt.TANPEN_HANCHI_LEN = convertInt(row["短辺ハンチ長さ"].ToString());
                    udt.TANPEN_HANCHI_SHAKIN_ZAI_CD_1 = convertStringAndTrim(row["短辺ハンチ斜め筋材種１"].ToString());
                    udt.TANPEN_HANCHI_SHAKIN_KEI_1 = convertInt(row["短辺ハンチ斜め筋径１"].ToString());
                    udt.TANPEN_HANCHI_SHAKIN_ZAI_CD_2 = convertStringAndTrim(row["短辺ハンチ斜め筋材種２"].ToString());
                    udt.TANPEN_HANCHI_SHAKIN_KEI_2 = convertInt(row["短辺ハンチ斜め筋径２"].ToString());
                    udt.TANPEN_HANCHI_SHAKIN_PITCH = convertInt(row["短辺ハンチ斜め筋ピッチ"].ToString());
                    udt.TANPEN_HANCHI_TSUNAGI_ZAI_CD_1 = convertStringAndTrim(row["短辺ハンチつなぎ筋材種１"].ToString());
                    udt.TANPEN_HANCHI_TSUNAGI_KEI_1 = convertInt(row["短辺ハンチつなぎ筋径１"].ToString());
                    udt.TANPEN_HANCHI_TSUNAGI_HON_1 = convertInt(row["短辺ハンチつなぎ筋本数１"].ToString());
                    udt.TANPEN_HANCHI_TSUNAGI_ZAI_CD_2 = convertStringAndTrim(row["短辺ハンチつなぎ筋材種２"].ToString());
                    udt.TANPEN_HANCHI_TSUNAGI_KEI_2 = convertInt(row["短辺ハンチつなぎ筋径２"].ToString());
                    udt.TANPEN_HANCHI_TSUNAGI_HON_2 = convertInt(row["短辺ハンチつなぎ筋本数２"].ToString());
                    udt.CHOHEN_HANCHI_KEIJO_KBN = convertStringAndTrim(row["長辺ハンチ形状"].ToString());
                    udt.CHOHEN_HANCHI_SEI = convertInt(row["長辺ハンチ成"].ToString());
                    udt.CHOHEN_HANCHI_LEN = convertInt(row["長辺ハンチ長さ"].ToString());
                    udt.CHOHEN_HANCHI_SHAKIN_ZAI_CD_1 = convertStringAndTrim(row["長辺ハンチ斜め筋材種１"].ToString());
                    udt.CHOHEN_HANCHI_SHAKIN_KEI_1 = convertInt(row["長辺ハンチ斜め筋径１"].ToString());
                    udt.CHOHEN_HANCHI_SHAKIN_ZAI_CD_2 = convertStringAndTrim(row["長辺ハンチ斜め筋材種２"].ToString());
                    udt.CHOHEN_HANCHI_SHAKIN_KEI_2 = convertInt(row["長辺ハンチ斜め筋径２"].ToString());
                    udt.CHOHEN_HANCHI_SHAKIN_PITCH = convertInt(row["長辺ハンチ斜め筋ピッチ"].ToString());
                    udt.CHOHEN_HANCHI_TSUNAGI_ZAI_CD_1 = convertStringAndTrim(row["長辺ハンチつなぎ筋材種１"].ToString());
                    udt.CHOHEN_HANCHI_TSUNAGI_KEI_1 = convertInt(row["長辺ハンチつなぎ筋径１"].ToString());
                    udt.CHOHEN_HANCHI_TSUNAGI_HON_1 = convertInt(row["長辺ハンチつなぎ筋本数１"].ToString());
                    udt.CHOHEN_HANCHI_TSUNAGI_ZAI_CD_2 = convertStringAndTrim(row["長辺ハンチつなぎ筋材種２"].ToString());
                    udt.CHOHEN_HANCHI_TSUNAGI_KEI_2 = convertInt(row["長辺ハンチつなぎ筋径２"].ToString());
                    udt.CHOHEN_HANCHI_TSUNAGI_HON_2 = convertInt(row["長辺ハンチつなぎ筋本数２"].ToString());
                    // SEQ has no source column and is left null for every converted row.
                    udt.SEQ = null;
                    // The centre-line and clear dimensions and the side counts are copied as
                    // integers, with no adjustment or derivation between them.
                    udt.TANPEN_SHIN_SUNPO = convertInt(row["芯寸法短辺"].ToString());
                    udt.CHOHEN_SHIN_SUNPO = convertInt(row["芯寸法長辺"].ToString());
                    udt.TANPEN_UCHI_SUNPO = convertInt(row["内法寸法短辺"].ToString());
                    udt.CHOHEN_UCHI_SUNPO = convertInt(row["内法寸法長辺"].ToString());
                    udt.TANPEN_SU = convertInt(row["短辺数"].ToString());
                    udt.CHOHEN_SU = convertInt(row["長辺数"].ToString());

                    // Each record is appended in row order, so list index i matches row i of the
                    // source table.
                    YukaList.Add(udt);
                }
            }
        }
        #endregion

        #region 床汎用リスト
        /// <summary>
        /// Holds the records built by CONVERT_DAT_YUKAHANYO_LIST, in the row order of 床汎用リスト; it is
        /// null until that method has run.
        /// </summary>
        public List<UdtYukaHanyoList> YukaHanyoList { get; private set; }

        /// <summary>
        /// Maps each row of 床汎用リスト to one UdtYukaHanyoList. The area is scaled by 1/1000, the
        /// joint-position value is scaled by 1/10 or kept depending on a trailing space in the raw
        /// text, and "T" part codes are remapped to "FS".
        /// </summary>
        private void CONVERT_DAT_YUKAHANYO_LIST()
        {
            YukaHanyoList = new List<UdtYukaHanyoList>();

            string YUKAHANYO_LIST = "床汎用リスト";
            // Guards against the null that DataTableCollection's indexer returns for a missing
            // table name.
            if (dsOldData.Tables.Contains(YUKAHANYO_LIST))
            {
                foreach (DataRow row in dsOldData.Tables[YUKAHANYO_LIST].Rows)
                {
                    var udt = new UdtYukaHanyoList();

                    udt.UPDATE_CD = "I";
                    udt.KEY = convertInt(row["キー"].ToString());
                    udt.HYOJI_JUN = convertInt(row["キー"].ToString());
                    udt.SEQ = null;
                    udt.BUI_MOJI = convertStringAndTrim(row["部位"].ToString());
                    // Unlike the general list, the remap is applied to the stored value in place:
                    // "T" becomes "FS" and every other value is kept.
                    if (udt.BUI_MOJI == "T")
                    {
                        udt.BUI_MOJI = "FS";
                    }
                    udt.KIGO = convertStringAndTrim(row["記号"].ToString());
                    udt.KAI_CD_S = convertStringAndTrim(row["階１"].ToString());
                    udt.KAI_CD_E = convertStringAndTrim(row["階２"].ToString());
                    udt.CON_KYODO_CD = convertStringAndTrim(row["コンクリート強度"].ToString());
                    udt.KATASHU_CD = convertStringAndTrim(row["型枠種別"].ToString());
                    udt.KATA_SHIJI_KBN = convertStringAndTrim(row["片持指示"].ToString());
                    udt.ATSU = convertInt(row["厚"].ToString());
                    // The area is read as an integer and scaled afterwards, so it passes through
                    // convertInt before any division.
                    var shiryoMensaki = convertInt(row["資料面積"].ToString());
                    // The cast to decimal? happens before the division, so the result is a decimal
                    // quotient and not an integer one. If convertInt gives 12500, the stored area
                    // is 12.5. A null conversion stays null instead of becoming zero.
                    udt.SHIRYO_MENSEKI = shiryoMensaki == null ? null : (decimal?)shiryoMensaki / 1000;
                    udt.KOGUCHI_WAKU_LEN = convertInt(row["小口型枠"].ToString());
                    udt.NM = convertStringAndTrim(row["名称"].ToString());
                    udt.TEKIN_ZAI_CD = convertStringAndTrim(row["材種"].ToString());
                    udt.KEI = convertInt(row["径"].ToString());
                    udt.TEKIN_LEN = convertInt(row["鉄筋長さ"].ToString());
                    udt.TEI_LEN_SHIKI = convertStringAndTrim(row["定着長さ"].ToString());
                    // The anchorage expression and the joint-length expression below are each
                    // trimmed first and then passed through replaceStoL, in that order.
                    udt.TEI_LEN_SHIKI = replaceStoL(udt.TEI_LEN_SHIKI);
                    udt.TGT_LEN_SHIKI = convertStringAndTrim(row["継手長さ"].ToString());
                    udt.TGT_LEN_SHIKI = replaceStoL(udt.TGT_LEN_SHIKI);
                    // The joint-position cell is taken raw, not through convertStringAndTrim,
                    // because a trailing space in the text decides how the value is scaled.
                    string tjk = row["継手箇所"].ToString();
                    // The Length == 0 test short-circuits first. Without it, Substring(-1, 1) on
                    // an empty string would throw ArgumentOutOfRangeException. An empty cell
                    // therefore takes the divide-by-ten branch.
                    if (tjk.Length == 0 || tjk.Substring(tjk.Length - 1, 1) != " ")
                    {
                        // Text with no trailing space is treated as tenths: if convertDecimal
                        // reads "15" as 15, the stored value is 1.5. If convertDecimal gives null,
                        // the result stays null.
                        udt.TGT_KASHO = convertDecimal(tjk) == null ? null : convertDecimal(tjk) / 10;
                    }
                    else
                    {
                        // Text ending in a space is stored exactly as convertDecimal returns it,
                        // with no division.
                        udt.TGT_KASHO = convertDecimal(tjk);
                    }
                    // HON and BAISU are stored as two separate integers; nothing here multiplies
                    // them together.
                    udt.HON = convertInt(row["真数"].ToString());
                    udt.BAISU = convertInt(row["倍数"].ToString());
                    udt.ROW_COLOR = convertInt(row["行色属性"].ToString());
                    // As in the general list, a null from convertBool becomes false.
                    udt.KIGO_PRINT_FLG = convertBool(row["記号印刷"].ToString()) ?? false;
                    udt.SHUKEI_BUI_MOJI = convertStringAndTrim(row["集計部位"].ToString());
                    udt.MEMO = null;

                    // Records keep the source row order.
                    YukaHanyoList.Add(udt);
                }
            }
        }
        #endregion

        #region 床拾い
        /// <summary>
        /// Holds the records built by CONVERT_DAT_YUKASHIRYO_HIROI. Its source table is named
        /// スラブ拾い, which is not the name of the surrounding region.
        /// </summary>
        public List<UdtYukaShiryoHiroi> YukaShiryoHiroi { get; private set; }

        /// <summary>
        /// Maps each row of スラブ拾い to one UdtYukaShiryoHiroi. Every field is a straight
        /// trimmed-string or integer conversion except the fixed UPDATE_CD and INPUT_KBN and the
        /// null SEQ and MEMO.
        /// </summary>
        private void CONVERT_DAT_YUKASHIRYO_HIROI()
        {
            // Reset before the table check, so a missing スラブ拾い table yields an empty list.
            YukaShiryoHiroi = new List<UdtYukaShiryoHiroi>();

            string YUKASHIRYO_HIROI = "スラブ拾い";
            // Without this check, the indexer would return null for a missing table and the
            // foreach would throw.
            if (dsOldData.Tables.Contains(YUKASHIRYO_HIROI))
            {
                foreach (DataRow row in dsOldData.Tables[YUKASHIRYO_HIROI].Rows)
                {
                    var udt = new UdtYukaShiryoHiroi();

                    udt.UPDATE_CD = "I";
                    udt.KEY = convertInt(row["キー"].ToString());
                    udt.HYOJI_JUN = convertInt(row["キー"].ToString());
                    // Every converted row gets INPUT_KBN "1"; no column of the source table
                    // decides it.
                    udt.INPUT_KBN = "1";
                    udt.KIGO = convertStringAndTrim(row["記号"].ToString());
                    // A floor range is kept as separate start and end codes from the 階１ and 階２
                    // columns.
                    udt.KAI_CD_S = convertStringAndTrim(row["階１"].ToString());
                    udt.KAI_CD_E = convertStringAndTrim(row["階２"].ToString());
                    udt.TORI_NM = convertStringAndTrim(row["場所名"].ToString());
                    udt.LEVEL = convertStringAndTrim(row["レベルコード"].ToString());
                    // MINUS_SHIJI is filled from the 符号 column as trimmed text; it is not turned
                    // into a sign or a number here.
                    udt.MINUS_SHIJI = convertStringAndTrim(row["符号"].ToString());
                    udt.X_SUNPO = convertInt(row["Ｘ方向"].ToString());
                    udt.Y_SUNPO = convertInt(row["Ｙ方向"].ToString());
                    udt.KASHO = convertInt(row["個所"].ToString());
                    udt.KAIKO_ZAI_CD = convertStringAndTrim(row["開口材種"].ToString());
                    udt.KAIKO_KEI = convertInt(row["開口径"].ToString());
                    // The opening reinforcement counts are kept per direction: X, Y and diagonal,
                    // each converted separately.
                    udt.KAIKO_HOKYO_HON_X = convertInt(row["開口Ｘ本数"].ToString());
                    udt.KAIKO_HOKYO_HON_Y = convertInt(row["開口Ｙ本数"].ToString());
                    udt.KAIKO_HOKYO_NANA = convertInt(row["開口斜本数"].ToString());
                    udt.ROW_COLOR = convertInt(row["行色属性"].ToString());
                    udt.SHUKEI_KAI_CD = convertStringAndTrim(row["集計階"].ToString());
                    // ID and the body-category code are stored as integers, through convertInt,
                    // even though most code fields in this file stay as text.
                    udt.ID = convertInt(row["ＩＤ"].ToString());
                    udt.KUTAI_KBN_CD = convertInt(row["躯体区分"].ToString());
                    // SEQ and MEMO have no source column and are left null.
                    udt.SEQ = null;
                    udt.MEMO = null;

                    // Records keep the row order of スラブ拾い.
                    YukaShiryoHiroi.Add(udt);
                }
            }
        }
        #endregion

        #region 礎版拾い
        /// <summary>
        /// Holds the records built by CONVERT_DAT_SOBANSHIRYO_HIROI, in the row order of 礎版拾い.
        /// </summary>
        public List<UdtSobanShiryoHiroi> SobanShiryoHiroi { get; private set; }

        /// <summary>
        /// Maps each row of 礎版拾い to one UdtSobanShiryoHiroi, using the same fixed UPDATE_CD,
        /// INPUT_KBN, SEQ and MEMO values as the slab conversion above.
        /// </summary>
        private void CONVERT_DAT_SOBANSHIRYO_HIROI()
        {
            // Reset first, so a missing 礎版拾い table leaves an empty list and not the previous
            // result.
            SobanShiryoHiroi = new List<UdtSobanShiryoHiroi>();

            string SOBANSHIRYO_HIROI = "礎版拾い";
            // Guards against the null that DataTableCollection's indexer returns for a missing
            // table name.
            if (dsOldData.Tables.Contains(SOBANSHIRYO_HIROI))
            {
                foreach (DataRow row in dsOldData.Tables[SOBANSHIRYO_HIROI].Rows)
                {
                    var udt = new UdtSobanShiryoHiroi();

                    udt.UPDATE_CD = "I";
                    udt.KEY = convertInt(row["キー"].ToString());
                    udt.HYOJI_JUN = convertInt(row["キー"].ToString());
                    udt.INPUT_KBN = "1";
                    udt.KIGO = convertStringAndTrim(row["記号"].ToString());
                    // Unlike the slab records, this record takes a single floor code from the 階
                    // column instead of a start and end pair.
                    udt.KAI_CD = convertStringAndTrim(row["階"].ToString());
                    udt.TORI_NM = convertStringAndTrim(row["場所名"].ToString());
                    udt.LEVEL = convertStringAndTrim(row["レベルコード"].ToString());
                    udt.MINUS_SHIJI = convertStringAndTrim(row["符号"].ToString());
                    udt.X_SUNPO = convertInt(row["Ｘ方向"].ToString());
                    udt.Y_SUNPO = convertInt(row["Ｙ方向"].ToString());
                    udt.KASHO = convertInt(row["個所"].ToString());
                    // Two sets of footing dimensions and counts are copied independently, from the
                    // 基礎１ and 基礎２ columns. Neither set is combined with the other or subtracted
                    // from the main X/Y size.
                    udt.KISO_TORIAI_SUNPO_X = convertInt(row["基礎１Ｘ方向"].ToString());
                    udt.KISO_TORIAI_SUNPO_Y = convertInt(row["基礎１Ｙ方向"].ToString());
                    udt.KISO_TORIAI_KASHO = convertInt(row["基礎１個所"].ToString());
                    udt.KISO_TORIAI_2_SUNPO_X = convertInt(row["基礎２Ｘ方向"].ToString());
                    udt.KISO_TORIAI_2_SUNPO_Y = convertInt(row["基礎２Ｙ方向"].ToString());
                    udt.KISO_TORIAI_2_KASHO = convertInt(row["基礎２個所"].ToString());
                    udt.ROW_COLOR = convertInt(row["行色属性"].ToString());
                    udt.SHUKEI_KAI_CD = convertStringAndTrim(row["集計階"].ToString());
                    udt.ID = convertInt(row["ＩＤ"].ToString());
                    udt.KUTAI_KBN_CD = convertInt(row["躯体区分"].ToString());
                    // SEQ and MEMO have no source column and are left null.
                    udt.SEQ = null;
                    udt.MEMO = null;

                    // Records keep the source row order.
                    SobanShiryoHiroi.Add(udt);
                }
            }
        }
        #endregion

        #region 床

        /// <summary>
        /// Declared with a private setter; no method in this file assigns it, so it keeps whatever
        /// other members of the partial class give it.
        /// </summary>
        public List<UdtYukaToriInfo> YukaToriInfo { get; private set; }

        /// <summary>
        /// Like YukaToriInfo, this list is not filled by any conversion in this file.
        /// </summary>
        public List<UdtYukaHiroi> YukaHiroi { get; private set; }

        #endregion

    }
}
