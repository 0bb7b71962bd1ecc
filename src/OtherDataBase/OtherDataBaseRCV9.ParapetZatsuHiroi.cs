/*
 * Converts rows from the tables of the legacy DataSet dsOldData into typed record lists, which
 * this class exposes through properties with private setters. Each CONVERT_DAT_ method builds its
 * target lists fresh, leaves them empty when its source table is missing, and fills one record per
 * row with the class's convertInt, convertStringAndTrim, convertBool, convertDecimal and
 * replaceStoL helpers. The parapet and zatsu take-off tables mix header rows and detail rows. A
 * header row opens a group: it writes a ToriInfo record plus its own Hiroi record, and intToriKey
 * links every following detail row to that header until the next header appears. The two zatsu
 * tables are read in turn, and the group keys of the second are shifted by the last group key of
 * the first.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.OtherDataBase
{
    public partial class OtherDataBaseRCV9
    {
        #region ■PARAPET_LIST■
        /// <summary>
        /// Builds ParapetList with one UdtParapetList per row of the パラペットリスト table, mapping each
        /// source column onto a record field. There is no header/detail grouping here, so every row
        /// becomes a record.
        /// </summary>
        private void CONVERT_DAT_PARAPET_LIST()
        {
            // A new list is made on every call before the table check. A missing table therefore
            // yields an empty list, not null, and calling the method again discards earlier
            // results.
            ParapetList = new List<UdtParapetList>();

            string strTable = "パラペットリスト";
            if (dsOldData.Tables.Contains(strTable))
            {
                UdtParapetList oUdt;
                foreach (DataRow dr in dsOldData.Tables[strTable].Rows)
                {
                    oUdt = new UdtParapetList();
                    #region Udtにセット
                    // Every converted record gets the fixed code "I".
                    oUdt.UPDATE_CD = "I";
                    oUdt.KEY = convertInt(dr["キー"].ToString());
                    // The display order is taken from the row key, so records keep the source key
                    // order when sorted by HYOJI_JUN.
                    oUdt.HYOJI_JUN = convertInt(dr["キー"].ToString());
                    oUdt.ROW_COLOR = convertInt(dr["行色属性"].ToString());
                    oUdt.KIGO = convertStringAndTrim(dr["記号"].ToString());
                    oUdt.KAI_CD_S = convertStringAndTrim(dr["階１"].ToString());
                    oUdt.KAI_CD_E = convertStringAndTrim(dr["階２"].ToString());
                    oUdt.MEMO = null;
                    oUdt.CON_KYODO_CD = convertStringAndTrim(dr["コンクリート強度"].ToString());
                    oUdt.KATASHU_CD = convertStringAndTrim(dr["型枠種別"].ToString());
                    oUdt.SHUKEI_BUI_MOJI = convertStringAndTrim(dr["集計部位"].ToString());
                    // convertBool yields a nullable bool, and a null result is stored as false,
                    // because KIGO_PRINT_FLG is assigned a non-null value here.
                    oUdt.KIGO_PRINT_FLG = convertBool(dr["記号印刷"].ToString()) ?? false;
                    oUdt.KEIJO_KBN = convertStringAndTrim(dr["形状コード"].ToString());
                    oUdt.ATSU = convertInt(dr["厚"].ToString());
                    oUdt.TAKASA = convertInt(dr["高さ１"].ToString());
                    oUdt.AGO_HABA_1 = convertInt(dr["アゴ巾１"].ToString());
                    oUdt.AGO_TAKASA_1 = convertInt(dr["アゴ高１"].ToString());
                    oUdt.AGO_HABA_2 = convertInt(dr["アゴ巾２"].ToString());
                    oUdt.AGO_TAKASA_2 = convertInt(dr["アゴ高２"].ToString());
                    oUdt.SWT_KBN = convertStringAndTrim(dr["ＳＷＴ"].ToString());
                    oUdt.SOTO_TATEKIN_ZAI_CD_1 = convertStringAndTrim(dr["縦筋外材種１"].ToString());
                    oUdt.SOTO_TATEKIN_KEI_1 = convertInt(dr["縦筋外径１"].ToString());
                    oUdt.SOTO_TATEKIN_ZAI_CD_2 = convertStringAndTrim(dr["縦筋外材種２"].ToString());
                    oUdt.SOTO_TATEKIN_KEI_2 = convertInt(dr["縦筋外径２"].ToString());
                    oUdt.SOTO_TATEKIN_PITCH = convertInt(dr["縦筋外ピッチ"].ToString());
                    oUdt.TATEKIN_SHIJI_KBN = convertStringAndTrim(dr["縦筋指示"].ToString());
                    oUdt.UCHI_TATEKIN_ZAI_CD_1 = convertStringAndTrim(dr["縦筋内材種１"].ToString());
                    oUdt.UCHI_TATEKIN_KEI_1 = convertInt(dr["縦筋内径１"].ToString());
                    oUdt.UCHI_TATEKIN_ZAI_CD_2 = convertStringAndTrim(dr["縦筋内材種２"].ToString());
                    oUdt.UCHI_TATEKIN_KEI_2 = convertInt(dr["縦筋内径２"].ToString());
                    oUdt.UCHI_TATEKIN_PITCH = convertInt(dr["縦筋内ピッチ"].ToString());
                    oUdt.YOKOKIN_1_ZAI_CD = convertStringAndTrim(dr["横筋１材種"].ToString());
                    oUdt.YOKOKIN_1_KEI = convertInt(dr["横筋１径"].ToString());
                    oUdt.YOKOKIN_1_HON = convertInt(dr["横筋１本数"].ToString());
                    oUdt.YOKOKIN_2_ZAI_CD = convertStringAndTrim(dr["横筋２材種"].ToString());
                    oUdt.YOKOKIN_2_KEI = convertInt(dr["横筋２径"].ToString());
                    oUdt.YOKOKIN_2_HON = convertInt(dr["横筋２本数"].ToString());
                    oUdt.JOBU_YKHOKYO_1_ZAI_CD = convertStringAndTrim(dr["上部１材種"].ToString());
                    oUdt.JOBU_YKHOKYO_1_KEI = convertInt(dr["上部１径"].ToString());
                    oUdt.JOBU_YKHOKYO_1_HON = convertInt(dr["上部１本数"].ToString());
                    oUdt.JOBU_YKHOKYO_2_ZAI_CD = convertStringAndTrim(dr["上部２材種"].ToString());
                    oUdt.JOBU_YKHOKYO_2_KEI = convertInt(dr["上部２径"].ToString());
                    oUdt.JOBU_YKHOKYO_2_HON = convertInt(dr["上部２本数"].ToString());
                    oUdt.KABU_YKHOKYO_1_ZAI_CD = convertStringAndTrim(dr["下部１材種"].ToString());
                    oUdt.KABU_YKHOKYO_1_KEI = convertInt(dr["下部１径"].ToString());
                    oUdt.KABU_YKHOKYO_1_HON = convertInt(dr["下部１本数"].ToString());
                    oUdt.KABU_YKHOKYO_2_ZAI_CD = convertStringAndTrim(dr["下部２材種"].ToString());
                    oUdt.KABU_YKHOKYO_2_KEI = convertInt(dr["下部２径"].ToString());
                    oUdt.KABU_YKHOKYO_2_HON = convertInt(dr["下部２本数"].ToString());
                    oUdt.AGO_TATEKIN_ZAI_CD_1 = convertStringAndTrim(dr["アゴ縦筋材種１"].ToString());
                    oUdt.AGO_TATEKIN_KEI_1 = convertInt(dr["アゴ縦筋径１"].ToString());
                    oUdt.AGO_TATEKIN_ZAI_CD_2 = convertStringAndTrim(dr["アゴ縦筋材種２"].ToString());
                    oUdt.AGO_TATEKIN_KEI_2 = convertInt(dr["アゴ縦筋径２"].ToString());
                    oUdt.AGO_TATEKIN_PITCH = convertInt(dr["アゴ縦筋ピッチ"].ToString());
                    oUdt.AGO_TATEKIN_KBN = convertStringAndTrim(dr["アゴ縦筋タイプ"].ToString());
                    oUdt.AGO_TATEKIN_LEN = convertInt(dr["アゴ縦筋長さ"].ToString());
                    oUdt.AGO_YOKOKIN_1_ZAI_CD = convertStringAndTrim(dr["アゴ横筋１材種"].ToString());
                    oUdt.AGO_YOKOKIN_1_KEI = convertInt(dr["アゴ横筋１径"].ToString());
                    oUdt.AGO_YOKOKIN_1_HON = convertInt(dr["アゴ横筋１本数"].ToString());
                    oUdt.AGO_YOKOKIN_2_ZAI_CD = convertStringAndTrim(dr["アゴ横筋２材種"].ToString());
                    oUdt.AGO_YOKOKIN_2_KEI = convertInt(dr["アゴ横筋２径"].ToString());
                    oUdt.AGO_YOKOKIN_2_HON = convertInt(dr["アゴ横筋２本数"].ToString());
                    oUdt.CORNER_1_ZAI_CD = convertStringAndTrim(dr["コーナー１材種"].ToString());
                    oUdt.CORNER_1_KEI = convertInt(dr["コーナー１径"].ToString());
                    oUdt.CORNER_1_HON = convertInt(dr["コーナー１本数"].ToString());
                    oUdt.CORNER_2_ZAI_CD = convertStringAndTrim(dr["コーナー２材種"].ToString());
                    oUdt.CORNER_2_KEI = convertInt(dr["コーナー２径"].ToString());
                    oUdt.CORNER_2_HON = convertInt(dr["コーナー２本数"].ToString());
                    // 定着縦 holds either a number or a text expression. When convertInt cannot
                    // produce a number, the trimmed text is kept in TATEKIN_TEI_LEN_SHIKI after
                    // replaceStoL, and the numeric field is cleared. Otherwise the text field is
                    // cleared and only the number is kept.
                    if (convertInt(dr["定着縦"].ToString()) == null)
                    {
                        oUdt.TATEKIN_TEI_LEN_SHIKI = convertStringAndTrim(dr["定着縦"].ToString());
                        oUdt.TATEKIN_TEI_LEN_SHIKI = replaceStoL(oUdt.TATEKIN_TEI_LEN_SHIKI);
                        oUdt.TATEKIN_TEI_LEN = null;
                    }
                    else
                    {
                        oUdt.TATEKIN_TEI_LEN_SHIKI = null;
                        // The numeric form is stored multiplied by ten. For example, a source
                        // value of 30 is saved as 300. Exactly one of TATEKIN_TEI_LEN_SHIKI and
                        // TATEKIN_TEI_LEN ends up non-null, or both are null when the cell is
                        // empty and convertStringAndTrim returns null.
                        oUdt.TATEKIN_TEI_LEN = convertInt(dr["定着縦"].ToString()) == null ? null : (convertInt(dr["定着縦"].ToString()) * 10);
                    }
                    // This follows the same split as 定着縦: a non-numeric 定着アゴ縦 is kept as an
                    // expression through replaceStoL, and a numeric one is stored times ten.
                    if (convertInt(dr["定着アゴ縦"].ToString()) == null)
                    {
                        oUdt.AGO_TATEKIN_TEI_LEN_SHIKI = convertStringAndTrim(dr["定着アゴ縦"].ToString());
                        oUdt.AGO_TATEKIN_TEI_LEN_SHIKI = replaceStoL(oUdt.AGO_TATEKIN_TEI_LEN_SHIKI);
                        oUdt.AGO_TATEKIN_TEI_LEN = null;
                    }
                    else
                    {
                        oUdt.AGO_TATEKIN_TEI_LEN_SHIKI = null;
                        // For example, 定着アゴ縦 = 25 becomes AGO_TATEKIN_TEI_LEN = 250, with
                        // AGO_TATEKIN_TEI_LEN_SHIKI set to null.
                        oUdt.AGO_TATEKIN_TEI_LEN = convertInt(dr["定着アゴ縦"].ToString()) == null ? null : (convertInt(dr["定着アゴ縦"].ToString()) * 10);
                    }


                    // SEQ and MEMO are not read from the source and are left null.
                    oUdt.SEQ = null;

                    #endregion

                    //整形したValueを追加
                    ParapetList.Add(oUdt);
                }
            }

        }
        #endregion
        #region ■PARAPET_TORI_INFO■
        /// <summary>
        /// Filled only by CONVERT_DAT_PARAPET_TORI_HIROI. It holds one group record per header row
        /// of the パラペット拾い table.
        /// </summary>
        public List<UdtParapetToriInfo> ParapetToriInfo { get; private set; }
        #endregion

        #region ■PARAPET_HIROI■
        /// <summary>
        /// Filled together with ParapetToriInfo. Each entry's TORI_KEY points to the TORI_KEY of
        /// its group record.
        /// </summary>
        public List<UdtParapetHiroi> ParapetHiroi { get; private set; }
        #endregion
        /// <summary>
        /// Splits the rows of the パラペット拾い table into group records (ParapetToriInfo) and span
        /// records (ParapetHiroi). A row with a non-null 記号 is a header and produces one of each. A
        /// row with a null 記号 is a detail row and produces only a ParapetHiroi that is attached to
        /// the most recent header. The rows must therefore be read in table order for detail rows
        /// to reach the correct group.
        /// </summary>
        private void CONVERT_DAT_PARAPET_TORI_HIROI()
        {
            ParapetToriInfo = new List<UdtParapetToriInfo>();
            ParapetHiroi = new List<UdtParapetHiroi>();

            string strTable = "パラペット拾い";
            if (dsOldData.Tables.Contains(strTable))
            {
                // This variable tracks the key of the current group. It starts at 0, so detail
                // rows that come before any header are dropped by the else-if check below. If a
                // header key fails to convert, the variable becomes null, which is not 0, so the
                // detail rows that follow are kept with a null TORI_KEY.
                int? intToriKey = 0;
                // Holds the current header record so that detail rows can copy its INPUT_KBN. It
                // is replaced for each header.
                UdtParapetToriInfo oToriUdt = new UdtParapetToriInfo();
                foreach (DataRow dr in dsOldData.Tables[strTable].Rows)
                {
                    string kigo = convertStringAndTrim(dr["記号"].ToString());
                    // A 記号 that starts with "**" marks a row that is skipped entirely. The Length
                    // > 1 check keeps Substring(0, 2) from throwing on a one-character value. The
                    // skipped row does not reset intToriKey, so detail rows after it still attach
                    // to the previous header.
                    if (kigo != null && kigo.Length > 1 && kigo.Substring(0, 2) == "**")
                    {
                        continue;
                    }

                    if (kigo != null)
                    {
                        #region 取り情報

                        // The header's key becomes the group key for this row and every detail row
                        // after it.
                        intToriKey = convertInt(dr["キー"].ToString());

                        oToriUdt = new UdtParapetToriInfo();

                        oToriUdt.UPDATE_CD = "I";
                        oToriUdt.TORI_KEY = convertInt(dr["キー"].ToString());
                        oToriUdt.HYOJI_JUN = convertInt(dr["キー"].ToString());
                        oToriUdt.ROW_COLOR = convertInt(dr["行色属性"].ToString());

                        // ROW_COLOR is compared with the class constant Red. A red row gets
                        // INPUT_KBN "2" and any other row gets "1". Detail rows inherit this value
                        // from their header rather than from their own color.
                        if (oToriUdt.ROW_COLOR == Red)
                        {
                            oToriUdt.INPUT_KBN = "2";
                        }
                        else
                        {
                            oToriUdt.INPUT_KBN = "1";
                        }

                        oToriUdt.KUTAI_KBN_CD = convertInt(dr["躯体区分"].ToString());
                        oToriUdt.KIGO = convertStringAndTrim(dr["記号"].ToString());
                        oToriUdt.KAI_CD_S = convertStringAndTrim(dr["階１"].ToString());
                        oToriUdt.KAI_CD_E = convertStringAndTrim(dr["階２"].ToString());
                        oToriUdt.TORI_NM = convertStringAndTrim(dr["通り名"].ToString());
                        oToriUdt.SHUKEI_KAI_CD = convertStringAndTrim(dr["集計階"].ToString());
                        oToriUdt.MEMO = null;
                        oToriUdt.SEQ = null;

                        ParapetToriInfo.Add(oToriUdt);

                        #endregion

                        #region パラ情報

                        // The header row also carries span data, so it adds a ParapetHiroi whose
                        // HIROI_KEY and TORI_KEY are both the header's own key.
                        UdtParapetHiroi oHiroUdt = new UdtParapetHiroi();
                        oHiroUdt.UPDATE_CD = "I";
                        oHiroUdt.TORI_KEY = intToriKey;
                        oHiroUdt.HIROI_KEY = convertInt(dr["キー"].ToString());
                        oHiroUdt.HYOJI_JUN = convertInt(dr["キー"].ToString());
                        oHiroUdt.INPUT_KBN = oToriUdt.INPUT_KBN;
                        oHiroUdt.ROW_COLOR = convertInt(dr["行色属性"].ToString());
                        oHiroUdt.SPAN = convertInt(dr["スパン長"].ToString());
                        // TAKASA and both KATASHU_CD_MEN fields are left null. The source table
                        // has no column for them.
                        oHiroUdt.TAKASA = null; //変換時追加
                        oHiroUdt.KATASHU_CD_MEN_1 = null;   //変換時追加
                        oHiroUdt.KATASHU_CD_MEN_2 = null;   //変換時追加
                        oHiroUdt.JOIN_KIGO_HIDARI = convertStringAndTrim(dr["接続記号左"].ToString());
                        oHiroUdt.JOIN_KIGO_MIGI = convertStringAndTrim(dr["接続記号右"].ToString());
                        oHiroUdt.PR_KASHO = convertInt(dr["パラ個所"].ToString());
                        oHiroUdt.CORNER_KASHO = convertInt(dr["コーナー個所"].ToString());
                        oHiroUdt.AGO_TOME_KASHO = convertInt(dr["止め型枠"].ToString());
                        // ID is copied from the source ＩＤ column and is kept separate from
                        // HIROI_KEY.
                        oHiroUdt.ID = convertInt(dr["ＩＤ"].ToString());
                        oHiroUdt.SEQ = null;

                        ParapetHiroi.Add(oHiroUdt);

                        #endregion

                    }
                    else if (intToriKey != 0)
                    {
                        #region パラ情報

                        // This is a detail row under the current header. The mapping is identical
                        // to the header's own span record, but no group record is created and
                        // TORI_KEY points to the last header's key.
                        UdtParapetHiroi oHiroUdt = new UdtParapetHiroi();
                        oHiroUdt.UPDATE_CD = "I";
                        oHiroUdt.TORI_KEY = intToriKey;
                        oHiroUdt.HIROI_KEY = convertInt(dr["キー"].ToString());
                        oHiroUdt.HYOJI_JUN = convertInt(dr["キー"].ToString());
                        // INPUT_KBN comes from the current header, oToriUdt. A detail row's own
                        // ROW_COLOR is stored but does not change INPUT_KBN.
                        oHiroUdt.INPUT_KBN = oToriUdt.INPUT_KBN;
                        oHiroUdt.ROW_COLOR = convertInt(dr["行色属性"].ToString());
                        oHiroUdt.SPAN = convertInt(dr["スパン長"].ToString());
                        oHiroUdt.TAKASA = null; //変換時追加
                        oHiroUdt.KATASHU_CD_MEN_1 = null;   //変換時追加
                        oHiroUdt.KATASHU_CD_MEN_2 = null;   //変換時追加
                        oHiroUdt.JOIN_KIGO_HIDARI = convertStringAndTrim(dr["接続記号左"].ToString());
                        oHiroUdt.JOIN_KIGO_MIGI = convertStringAndTrim(dr["接続記号右"].ToString());
                        oHiroUdt.PR_KASHO = convertInt(dr["パラ個所"].ToString());
                        oHiroUdt.CORNER_KASHO = convertInt(dr["コーナー個所"].ToString());
                        oHiroUdt.AGO_TOME_KASHO = convertInt(dr["止め型枠"].ToString());
                        oHiroUdt.ID = convertInt(dr["ＩＤ"].ToString());
                        oHiroUdt.SEQ = null;

                        ParapetHiroi.Add(oHiroUdt);

                        #endregion

                    }
                }

            }
        }

        #region ■ZATSU_TORI_INFO■
        /// <summary>
        /// Group records built from both the 雑拾い and 雑拾いＡ tables by CONVERT_DAT_ZATSU_TORI_HIROI.
        /// </summary>
        public List<UdtZatsuToriInfo> ZatsuToriInfo { get; private set; }
        #endregion

        #region ■ZATSU_HIROI■
        /// <summary>
        /// Detail records for the zatsu groups, each linked to its group through TORI_KEY.
        /// </summary>
        public List<UdtZatsuHiroi> ZatsuHiroi { get; private set; }
        #endregion 
        /// <summary>
        /// Reads 雑拾い and then 雑拾いＡ with the same header/detail scheme as the parapet take-off,
        /// using 部位 instead of 記号 to mark headers. To keep the group keys of the two tables apart,
        /// intPcCount carries the last group key of the first table, and that value is added to
        /// every header key of the second table.
        /// </summary>
        private void CONVERT_DAT_ZATSU_TORI_HIROI()
        {
            ZatsuToriInfo = new List<UdtZatsuToriInfo>();
            ZatsuHiroi = new List<UdtZatsuHiroi>();
            //PC拾いからのキーの増分
            int? intPcCount = 0;

            // The order of this list matters: the key offset applies to 雑拾いＡ only because 雑拾い is
            // read first. If 雑拾い is missing, the offset stays 0.
            List<string> lstTableName = new List<string>() { "雑拾い", "雑拾いＡ" };
            foreach (string strTable in lstTableName)
            {
                if (dsOldData.Tables.Contains(strTable))
                {
                    // Reset to 0 for each table, so detail rows at the start of 雑拾いＡ are not
                    // attached to the last group of 雑拾い.
                    int? intToriKey = 0;
                    UdtZatsuToriInfo oToriUdt = new UdtZatsuToriInfo();
                    foreach (DataRow dr in dsOldData.Tables[strTable].Rows)
                    {
                        string strBui = convertStringAndTrim(dr["部位"].ToString());
                        // Unlike the parapet check, only a 部位 that is exactly "**" is skipped. A
                        // value such as "**A" is treated as a header.
                        if (strBui != null && strBui == "**")
                        {
                            continue;
                        }

                        if (strBui != null)
                        {
                            // Example: if the last header in 雑拾い had key 15, then intPcCount is 15
                            // and a 雑拾いＡ header with key 3 gets group key 18. A null key gives a
                            // null sum through nullable arithmetic.
                            intToriKey = convertInt(dr["キー"].ToString()) + intPcCount;

                            oToriUdt = new UdtZatsuToriInfo();
                            oToriUdt.UPDATE_CD = "I";
                            oToriUdt.TORI_KEY = intToriKey;
                            // The display order of a group uses the offset key, but HIROI_KEY and
                            // HYOJI_JUN on the detail records below use the raw row key without
                            // the offset.
                            oToriUdt.HYOJI_JUN = intToriKey;
                            oToriUdt.ROW_COLOR = convertInt(dr["行色属性"].ToString());

                            // Every header from 雑拾い gets INPUT_KBN "2", whatever its color.
                            // Headers from 雑拾いＡ get "2" only when ROW_COLOR equals Red.
                            if (strTable == "雑拾い" || oToriUdt.ROW_COLOR == Red)
                            {
                                oToriUdt.INPUT_KBN = "2";
                            }
                            else
                            {
                                oToriUdt.INPUT_KBN = "1";
                            }

                            oToriUdt.KUTAI_KBN_CD = convertInt(dr["躯体区分"].ToString());
                            oToriUdt.BUI_MOJI = convertStringAndTrim(dr["部位"].ToString());
                            oToriUdt.KIGO = convertStringAndTrim(dr["記号"].ToString());
                            oToriUdt.KAI_CD_S = convertStringAndTrim(dr["階１"].ToString());
                            oToriUdt.KAI_CD_E = convertStringAndTrim(dr["階２"].ToString());
                            oToriUdt.TORI_NM = convertStringAndTrim(dr["場所名"].ToString());
                            oToriUdt.PC_KBN = convertStringAndTrim(dr["PC区分"].ToString());
                            // The group multiplier comes from 倍数. The per-part multipliers
                            // (コンクリート倍数, 型枠倍数) are stored separately on the detail record.
                            oToriUdt.TORI_BAISU = convertInt(dr["倍数"].ToString());
                            oToriUdt.MEMO = null;
                            oToriUdt.SEQ = null;

                            ZatsuToriInfo.Add(oToriUdt);

                            #region 雑拾い情報

                            UdtZatsuHiroi oHiroUdt = new UdtZatsuHiroi();
                            oHiroUdt.UPDATE_CD = "I";
                            oHiroUdt.TORI_KEY = intToriKey;
                            oHiroUdt.HIROI_KEY = convertInt(dr["キー"].ToString());
                            oHiroUdt.HYOJI_JUN = convertInt(dr["キー"].ToString());
                            oHiroUdt.INPUT_KBN = oToriUdt.INPUT_KBN;
                            oHiroUdt.ROW_COLOR = convertInt(dr["行色属性"].ToString());
                            oHiroUdt.MEMO = null;
                            oHiroUdt.CON_KYODO_CD = convertStringAndTrim(dr["コンクリート強度"].ToString());
                            oHiroUdt.CON_MINUS_SHIJI = convertStringAndTrim(dr["コンクリート符号"].ToString());
                            oHiroUdt.CON_TAKASA = convertInt(dr["コンクリートＨ"].ToString());
                            oHiroUdt.CON_HABA = convertInt(dr["コンクリートＷ"].ToString());
                            oHiroUdt.CON_LEN = convertInt(dr["コンクリートＬ"].ToString());
                            oHiroUdt.CON_KASHO = convertInt(dr["コンクリート倍数"].ToString());
                            oHiroUdt.KATASHU_CD = convertStringAndTrim(dr["型枠種別"].ToString());
                            oHiroUdt.WAKU_MINUS_SHIJI = convertStringAndTrim(dr["型枠符号"].ToString());
                            oHiroUdt.WAKU_HABA = convertInt(dr["型枠Ｗ"].ToString());
                            oHiroUdt.WAKU_LEN = convertInt(dr["型枠Ｌ"].ToString());
                            oHiroUdt.WAKU_KASHO = convertInt(dr["型枠倍数"].ToString());
                            oHiroUdt.BUZAI_SHUBETSU_KBN = convertStringAndTrim(dr["部材種別"].ToString());
                            oHiroUdt.TEKIN_NM = convertStringAndTrim(dr["名称"].ToString());
                            oHiroUdt.SPIRAL_KBN = convertStringAndTrim(dr["スパイラル指示"].ToString());
                            oHiroUdt.TEKIN_ZAI_CD = convertStringAndTrim(dr["材種"].ToString());
                            oHiroUdt.TEKIN_KEI_1 = convertInt(dr["径１"].ToString());
                            oHiroUdt.TEKIN_KEI_2 = convertInt(dr["径２"].ToString());
                            oHiroUdt.TEKIN_MINUS_SHIJI = convertStringAndTrim(dr["鉄筋符号"].ToString());
                            oHiroUdt.TEKIN_LEN = convertInt(dr["鉄筋長さ"].ToString());
                            // The anchorage and joint lengths are always kept as text expressions
                            // passed through replaceStoL. Unlike the parapet columns, they are
                            // never split into a numeric field.
                            oHiroUdt.TEI_LEN_SHIKI = convertStringAndTrim(dr["定着長さ"].ToString());
                            oHiroUdt.TEI_LEN_SHIKI = replaceStoL(oHiroUdt.TEI_LEN_SHIKI);

                            oHiroUdt.TGT_LEN_SHIKI = convertStringAndTrim(dr["継手長さ"].ToString());
                            oHiroUdt.TGT_LEN_SHIKI = replaceStoL(oHiroUdt.TGT_LEN_SHIKI);
                            // The raw cell text is read without trimming, because its trailing
                            // character decides how the value is scaled.
                            string strTgtKasho = dr["継手箇所"].ToString();
                            // When the text ends in a character other than a space, the parsed
                            // decimal is divided by ten. For example, "25" becomes 2.5. Text that
                            // ends in a space, or empty text, is taken as convertDecimal returns
                            // it, without scaling.
                            if (strTgtKasho.Length > 0 && strTgtKasho.Substring(strTgtKasho.Length - 1, 1) != " ")
                            {
                                // A null parse result stays null, and the division runs only when
                                // convertDecimal returns a value.
                                oHiroUdt.TGT_KASHO = convertDecimal(strTgtKasho) == null ? null : convertDecimal(strTgtKasho) / 10;
                            }
                            else
                            {
                                oHiroUdt.TGT_KASHO = convertDecimal(strTgtKasho);
                            }
                            oHiroUdt.HON = convertInt(dr["真数"].ToString());
                            oHiroUdt.HON_CALC_LEN = convertInt(dr["真数長さ"].ToString());
                            oHiroUdt.HON_CALC_PITCH = convertInt(dr["真数ピッチ"].ToString());
                            oHiroUdt.KASHO = convertInt(dr["個所"].ToString());
                            oHiroUdt.ID = convertInt(dr["ＩＤ"].ToString());
                            oHiroUdt.SEQ = null;

                            ZatsuHiroi.Add(oHiroUdt);

                            #endregion

                        }
                        else if (intToriKey != 0)
                        {
                            #region 雑拾い情報

                            // This is a detail row in the current zatsu group. The mapping is the
                            // same as for the header's own detail record, including the ten-fold
                            // scaling of 継手箇所. No group record is created.
                            UdtZatsuHiroi oHiroUdt = new UdtZatsuHiroi();
                            oHiroUdt.UPDATE_CD = "I";
                            // intToriKey already includes the table offset, so detail rows of 雑拾いＡ
                            // point to the shifted group key.
                            oHiroUdt.TORI_KEY = intToriKey;
                            oHiroUdt.HIROI_KEY = convertInt(dr["キー"].ToString());
                            oHiroUdt.HYOJI_JUN = convertInt(dr["キー"].ToString());
                            oHiroUdt.INPUT_KBN = oToriUdt.INPUT_KBN;
                            oHiroUdt.ROW_COLOR = convertInt(dr["行色属性"].ToString());
                            oHiroUdt.MEMO = null;
                            oHiroUdt.CON_KYODO_CD = convertStringAndTrim(dr["コンクリート強度"].ToString());
                            oHiroUdt.CON_MINUS_SHIJI = convertStringAndTrim(dr["コンクリート符号"].ToString());
                            oHiroUdt.CON_TAKASA = convertInt(dr["コンクリートＨ"].ToString());
                            oHiroUdt.CON_HABA = convertInt(dr["コンクリートＷ"].ToString());
                            oHiroUdt.CON_LEN = convertInt(dr["コンクリートＬ"].ToString());
                            oHiroUdt.CON_KASHO = convertInt(dr["コンクリート倍数"].ToString());
                            oHiroUdt.KATASHU_CD = convertStringAndTrim(dr["型枠種別"].ToString());
                            oHiroUdt.WAKU_MINUS_SHIJI = convertStringAndTrim(dr["型枠符号"].ToString());
                            oHiroUdt.WAKU_HABA = convertInt(dr["型枠Ｗ"].ToString());
                            oHiroUdt.WAKU_LEN = convertInt(dr["型枠Ｌ"].ToString());
                            oHiroUdt.WAKU_KASHO = convertInt(dr["型枠倍数"].ToString());
                            oHiroUdt.BUZAI_SHUBETSU_KBN = convertStringAndTrim(dr["部材種別"].ToString());
                            oHiroUdt.TEKIN_NM = convertStringAndTrim(dr["名称"].ToString());
                            oHiroUdt.SPIRAL_KBN = convertStringAndTrim(dr["スパイラル指示"].ToString());
                            oHiroUdt.TEKIN_ZAI_CD = convertStringAndTrim(dr["材種"].ToString());
                            oHiroUdt.TEKIN_KEI_1 = convertInt(dr["径１"].ToString());
                            oHiroUdt.TEKIN_KEI_2 = convertInt(dr["径２"].ToString());
                            oHiroUdt.TEKIN_MINUS_SHIJI = convertStringAndTrim(dr["鉄筋符号"].ToString());
                            oHiroUdt.TEKIN_LEN = convertInt(dr["鉄筋長さ"].ToString());
                            oHiroUdt.TEI_LEN_SHIKI = convertStringAndTrim(dr["定着長さ"].ToString());
                            oHiroUdt.TEI_LEN_SHIKI = replaceStoL(oHiroUdt.TEI_LEN_SHIKI);

                            oHiroUdt.TGT_LEN_SHIKI = convertStringAndTrim(dr["継手長さ"].ToString());
                            oHiroUdt.TGT_LEN_SHIKI = replaceStoL(oHiroUdt.TGT_LEN_SHIKI);
                            // The same trailing-space check as for header rows decides whether
                            // 継手箇所 is divided by ten.
                            string strTgtKasho = dr["継手箇所"].ToString();
                            if (strTgtKasho.Length > 0 && strTgtKasho.Substring(strTgtKasho.Length - 1, 1) != " ")
                            {
                                oHiroUdt.TGT_KASHO = convertDecimal(strTgtKasho) == null ? null : convertDecimal(strTgtKasho) / 10;
                            }
                            else
                            {
                                oHiroUdt.TGT_KASHO = convertDecimal(strTgtKasho);
                            }
                            oHiroUdt.HON = convertInt(dr["真数"].ToString());
                            oHiroUdt.HON_CALC_LEN = convertInt(dr["真数長さ"].ToString());
                            oHiroUdt.HON_CALC_PITCH = convertInt(dr["真数ピッチ"].ToString());
                            oHiroUdt.KASHO = convertInt(dr["個所"].ToString());
                            oHiroUdt.ID = convertInt(dr["ＩＤ"].ToString());
                            oHiroUdt.SEQ = null;

                            ZatsuHiroi.Add(oHiroUdt);

                            #endregion

                        }
                    }

                    // The group key of the last header becomes the offset for the next table. A
                    // table with no header rows sets the offset back to 0, and a null key makes
                    // later shifted keys null.
                    intPcCount = intToriKey;
                }
            }
        }
        #region ■HARI_UE_MASHIUCHI_SAKUSEI_KIJUNCHI■
        /// <summary>
        /// Filled by CONVERT_DAT_HARI_UE_MASHIUCHI_SAKUSEI_KIJUNCHI with one entry per row of the
        /// 梁フカシ基準２ table.
        /// </summary>
        public List<UdtHariUeMashiuchiSakuseiKijunchi> HariUeMashiuchiSakuseiKijunchi { get; private set; }
        #endregion 
        /// <summary>
        /// Maps each row of 梁フカシ基準２ straight onto a UdtHariUeMashiuchiSakuseiKijunchi. There is no
        /// grouping, and neither UPDATE_CD nor a display order is set.
        /// </summary>
        private void CONVERT_DAT_HARI_UE_MASHIUCHI_SAKUSEI_KIJUNCHI()
        {
            HariUeMashiuchiSakuseiKijunchi = new List<UdtHariUeMashiuchiSakuseiKijunchi>();


            // If this table is missing, the list stays empty and non-null.
            string strTable = "梁フカシ基準２";
            if (dsOldData.Tables.Contains(strTable))
            {
                UdtHariUeMashiuchiSakuseiKijunchi oUdt;
                foreach (DataRow dr in dsOldData.Tables[strTable].Rows)
                {
                    oUdt = new UdtHariUeMashiuchiSakuseiKijunchi();
                    #region Udtにセット
                    oUdt.KEY = convertInt(dr["キー"].ToString());
                    // The floor, concrete strength and height all come from columns prefixed 総フカシ,
                    // and MASHI_ATSU takes the height value unscaled.
                    oUdt.KAI_CD = convertStringAndTrim(dr["総フカシ階"].ToString());
                    oUdt.CON_KYODO_CD = convertStringAndTrim(dr["総フカシコン強度"].ToString());
                    oUdt.MASHI_ATSU = convertInt(dr["総フカシ高さ"].ToString());
                    #endregion

                    //整形したValueを追加
                    HariUeMashiuchiSakuseiKijunchi.Add(oUdt);
                }
            }
        }
        #region ■BUI_KEI_TGT_CONF_HASHIRA■
        /// <summary>
        /// Entries from 部位径別継手設定 whose 部位コード is 6.
        /// </summary>
        public List<UdtBuiKeiTgtConf> BuiKeiTgtConfHashira { get; private set; }
        #endregion

        #region ■BUI_KEI_TGT_CONF_HARI■
        /// <summary>
        /// Entries from 部位径別継手設定 with any 部位コード other than 6.
        /// </summary>
        public List<UdtBuiKeiTgtConf> BuiKeiTgtConfHari { get; private set; }
        #endregion
        /// <summary>
        /// Sorts each row of the 部位径別継手設定 table into one of two lists by its 部位コード. Both lists
        /// share the record type UdtBuiKeiTgtConf and are stamped with the class's current KijunCd.
        /// </summary>
        private void CONVERT_DAT_BUI_KEI_TGT_CONF()
        {
            BuiKeiTgtConfHashira = new List<UdtBuiKeiTgtConf>();
            BuiKeiTgtConfHari = new List<UdtBuiKeiTgtConf>();

            string strTable = "部位径別継手設定";

            if (dsOldData.Tables.Contains(strTable))
            {
                int? intBuiCd;
                UdtBuiKeiTgtConf oHashiraUdt;
                UdtBuiKeiTgtConf oHariUdt;
                foreach (DataRow dr in dsOldData.Tables[strTable].Rows)
                {
                    intBuiCd = convertInt(dr["部位コード"].ToString());
                    // Only code 6 goes to the Hashira list. Every other code, including a null
                    // from a cell that fails to convert, goes to the Hari list. For example, codes
                    // 6, 7 and null put one row in BuiKeiTgtConfHashira and two rows in
                    // BuiKeiTgtConfHari.
                    if (intBuiCd == 6)
                    {
                        #region 柱
                        oHashiraUdt = new UdtBuiKeiTgtConf();
                        // KIJUN_CD is not read from the row. It comes from class state, so KijunCd
                        // must be set before this method runs.
                        oHashiraUdt.KIJUN_CD = KijunCd;
                        oHashiraUdt.BUI_CD = convertInt(dr["部位コード"].ToString());
                        oHashiraUdt.KEI = convertInt(dr["径"].ToString());
                        // A missing or non-numeric 継手タイプ is stored as 0.
                        oHashiraUdt.TGT_TYPE = convertInt(dr["継手タイプ"].ToString()) ?? 0;

                        BuiKeiTgtConfHashira.Add(oHashiraUdt);
                        #endregion
                    }
                    else
                    {
                        #region 梁
                        oHariUdt = new UdtBuiKeiTgtConf();
                        oHariUdt.KIJUN_CD = KijunCd;
                        oHariUdt.BUI_CD = convertInt(dr["部位コード"].ToString());
                        oHariUdt.KEI = convertInt(dr["径"].ToString());
                        // Same default as the Hashira branch: a null joint type becomes 0.
                        oHariUdt.TGT_TYPE = convertInt(dr["継手タイプ"].ToString()) ?? 0;

                        BuiKeiTgtConfHari.Add(oHariUdt);
                        #endregion
                    }
                }
            }
        }
        #region ■FUSEZU_TORIKOMI_JOKEN■
        /// <summary>
        /// Private setter, so only members of OtherDataBaseRCV9 can replace this list.
        /// </summary>
        public List<UdtFusezuTorikomiJoken> FusezuTorikomiJoken { get; private set; }
        private bool flg3 { get; set; }
        #endregion 
    }
}
