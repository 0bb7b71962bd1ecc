/*
 * Rebuilds the ZatsuKijun list from the old-format DataSet in dsOldData, turning each row of the
 * 雑基準 table into one UdtZatsuKijun. Every column is read as text via ToString and passed through
 * convertStringAndTrim, convertInt or convertDecimal. Whenever a numeric helper yields null, the
 * fixed default after ?? is stored instead. dsOldData must already be filled before
 * CONVERT_MST_ZATSU_KIJUN runs, and each call replaces the list left by an earlier one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.OtherDataBase
{
    /// <summary>
    /// RCV9相当のデータベースオブジェクト
    /// </summary>
    public partial class OtherDataBaseRCV9
    {
        /// <summary>
        /// 雑基準 のコンバートを行います。
        /// </summary>
        private void CONVERT_MST_ZATSU_KIJUN()
        {
            // A fresh list is assigned first, so a missing table leaves an empty list rather than
            // null or stale data from a previous conversion.
            this.ZatsuKijun = new List<UdtZatsuKijun>();
            // The same name feeds both the Contains check and the Tables indexer, so changing one
            // without the other would skip the conversion.
            string tableName = "雑基準";

            // Without this guard, indexing Tables by a missing name would return null and the
            // foreach would throw.
            if (this.dsOldData.Tables.Contains(tableName))
            {
                UdtZatsuKijun outData;
                // Rows are appended in table order, so list index matches row position. No keys
                // are checked, so duplicate 計算基準 values each produce a separate entry.
                foreach (DataRow dr in this.dsOldData.Tables[tableName].Rows)
                {
                    /*Command Order : 以下、雑基準から取得したインスタンス変数   */
                    outData = new UdtZatsuKijun();
                    // ToString on a DBNull cell yields an empty string. A missing column name
                    // throws ArgumentException from the DataRow indexer, so every column named
                    // here must exist in the source table.
                    outData.CALC_KIJUN_CD = this.convertStringAndTrim(dr["計算基準"].ToString());
                    // Each 定着 group of four fields (type, symbol, diameter multiple, length) falls
                    // back to type 1, symbol 2, multiple 0 and length 0. For example, a row whose
                    // 縦筋定着記号 converts to null stores 2.
                    outData.TATEKIN_TEI_TYPE = this.convertInt(dr["縦筋定着タイプ"].ToString()) ?? 1;
                    outData.TATEKIN_TEI_KIGO = this.convertInt(dr["縦筋定着記号"].ToString()) ?? 2;
                    outData.TATEKIN_TEI_KBAI = this.convertInt(dr["縦筋定着径倍"].ToString()) ?? 0;
                    // Lengths go through convertDecimal, so fractional values survive, while the
                    // multiples go through convertInt.
                    outData.TATEKIN_TEI_LEN_METER = this.convertDecimal(dr["縦筋定着長さ"].ToString())  ?? 0;
                    // The 継手 groups fall back to symbol 1 instead of the 2 used for most 定着
                    // groups.
                    outData.TATEKIN_TGT_TYPE = this.convertInt(dr["縦筋継手タイプ"].ToString()) ?? 1;
                    outData.TATEKIN_TGT_KIGO = this.convertInt(dr["縦筋継手記号"].ToString()) ?? 1;
                    outData.TATEKIN_TGT_KBAI = this.convertInt(dr["縦筋継手径倍"].ToString()) ?? 0;
                    outData.TATEKIN_TGT_LEN = this.convertDecimal(dr["縦筋継手長さ"].ToString()) ?? 0;
                    outData.YOKOKIN_TEI_TYPE = this.convertInt(dr["横筋定着タイプ"].ToString()) ?? 1;
                    outData.YOKOKIN_TEI_KIGO = this.convertInt(dr["横筋定着記号"].ToString()) ?? 2;
                    outData.YOKOKIN_TEI_KBAI = this.convertInt(dr["横筋定着径倍"].ToString()) ?? 0;
                    outData.YOKOKIN_TEI_LEN = this.convertDecimal(dr["横筋定着長さ"].ToString()) ?? 0;
                    outData.YOKOKIN_TGT_TYPE = this.convertInt(dr["横筋継手タイプ"].ToString()) ?? 1;
                    outData.YOKOKIN_TGT_KIGO = this.convertInt(dr["横筋継手記号"].ToString()) ?? 1;
                    outData.YOKOKIN_TGT_KBAI = this.convertInt(dr["横筋継手径倍"].ToString()) ?? 0;
                    outData.YOKOKIN_TGT_LEN = this.convertDecimal(dr["横筋継手長さ"].ToString()) ?? 0;
                    outData.JOBU_YOKO_HOKYO_TEI_TYPE = this.convertInt(dr["上部定着タイプ"].ToString()) ?? 1;
                    outData.JOBU_YOKO_HOKYO_TEI_KIGO = this.convertInt(dr["上部定着記号"].ToString()) ?? 2;
                    outData.JOBU_YOKO_HOKYO_TEI_KBAI = this.convertInt(dr["上部定着径倍"].ToString()) ?? 0;
                    outData.JOBU_YOKO_HOKYO_TEI_LEN = this.convertDecimal(dr["上部定着長さ"].ToString()) ?? 0;
                    outData.JOBU_YOKO_HOKYO_TGT_TYPE = this.convertInt(dr["上部継手タイプ"].ToString()) ?? 1;
                    outData.JOBU_YOKO_HOKYO_TGT_KIGO = this.convertInt(dr["上部継手記号"].ToString()) ?? 1;
                    outData.JOBU_YOKO_HOKYO_TGT_KBAI = this.convertInt(dr["上部継手径倍"].ToString()) ?? 0;
                    outData.JOBU_YOKO_HOKYO_TGT_LEN = this.convertDecimal(dr["上部継手長さ"].ToString()) ?? 0;
                    outData.KABU_YOKO_HOKYO_TEI_TYPE = this.convertInt(dr["下部定着タイプ"].ToString()) ?? 1;
                    outData.KABU_YOKO_HOKYO_TEI_KIGO = this.convertInt(dr["下部定着記号"].ToString()) ?? 2;
                    outData.KABU_YOKO_HOKYO_TEI_KBAI = this.convertInt(dr["下部定着径倍"].ToString()) ?? 0;
                    outData.KABU_YOKO_HOKYO_TEI_LEN = this.convertDecimal(dr["下部定着長さ"].ToString()) ?? 0;
                    outData.KABU_YOKO_HOKYO_TGT_TYPE = this.convertInt(dr["下部継手タイプ"].ToString()) ?? 1;
                    outData.KABU_YOKO_HOKYO_TGT_KIGO = this.convertInt(dr["下部継手記号"].ToString()) ?? 1;
                    outData.KABU_YOKO_HOKYO_TGT_KBAI = this.convertInt(dr["下部継手径倍"].ToString()) ?? 0;
                    outData.KABU_YOKO_HOKYO_TGT_LEN = this.convertDecimal(dr["下部継手長さ"].ToString()) ?? 0;
                    outData.AGO_TATEKIN_TEI_TYPE = this.convertInt(dr["アゴ縦定着タイプ"].ToString()) ?? 1;
                    outData.AGO_TATEKIN_TEI_KIGO = this.convertInt(dr["アゴ縦定着記号"].ToString()) ?? 2;
                    outData.AGO_TATEKIN_TEI_KBAI = this.convertInt(dr["アゴ縦定着径倍"].ToString()) ?? 0;
                    outData.AGO_TATEKIN_TEI_LEN = this.convertDecimal(dr["アゴ縦定着長さ"].ToString()) ?? 0;
                    outData.AGO_TATEKIN_TGT_TYPE = this.convertInt(dr["アゴ縦継手タイプ"].ToString()) ?? 1;
                    outData.AGO_TATEKIN_TGT_KIGO = this.convertInt(dr["アゴ縦継手記号"].ToString()) ?? 1;
                    outData.AGO_TATEKIN_TGT_KBAI = this.convertInt(dr["アゴ縦継手径倍"].ToString()) ?? 0;
                    outData.AGO_TATEKIN_TGT_LEN = this.convertDecimal(dr["アゴ縦継手長さ"].ToString()) ?? 0;
                    outData.AGO_YOKO_TEI_TYPE = this.convertInt(dr["アゴ横定着タイプ"].ToString()) ?? 1;
                    outData.AGO_YOKO_TEI_KIGO = this.convertInt(dr["アゴ横定着記号"].ToString()) ?? 2;
                    outData.AGO_YOKO_TEI_KBAI = this.convertInt(dr["アゴ横定着径倍"].ToString()) ?? 0;
                    outData.AGO_YOKO_TEI_LEN = this.convertDecimal(dr["アゴ横定着長さ"].ToString()) ?? 0;
                    outData.AGO_YOKO_TGT_TYPE = this.convertInt(dr["アゴ横継手タイプ"].ToString()) ?? 1;
                    outData.AGO_YOKO_TGT_KIGO = this.convertInt(dr["アゴ横継手記号"].ToString()) ?? 1;
                    outData.AGO_YOKO_TGT_KBAI = this.convertInt(dr["アゴ横継手径倍"].ToString()) ?? 0;
                    outData.AGO_YOKO_TGT_LEN = this.convertDecimal(dr["アゴ横継手長さ"].ToString()) ?? 0;
                    outData.CORNER_TEI_TYPE = this.convertInt(dr["コナ定着タイプ"].ToString()) ?? 1;
                    // Unlike the other 定着 groups, the corner anchorage symbol falls back to 1, not
                    // 2.
                    outData.CORNER_TEI_KIGO = this.convertInt(dr["コナ定着記号"].ToString()) ?? 1;
                    outData.CORNER_TEI_KBAI = this.convertInt(dr["コナ定着径倍"].ToString()) ?? 0;
                    outData.CORNER_TEI_LEN_METER = this.convertDecimal(dr["コナ定着長さ"].ToString()) ?? 0;
                    outData.CORNER_TGT_TYPE = this.convertInt(dr["コナ継手タイプ"].ToString()) ?? 1;
                    outData.CORNER_TGT_KIGO = this.convertInt(dr["コナ継手記号"].ToString()) ?? 1;
                    outData.CORNER_TGT_KBAI = this.convertInt(dr["コナ継手径倍"].ToString()) ?? 0;
                    outData.CORNER_TGT_LEN = this.convertDecimal(dr["コナ継手長さ"].ToString()) ?? 0;
                    // From here on, the fields are single flags with individual defaults, so each
                    // ?? value must be checked on its own when editing.
                    outData.KOSA_CALC_TYPE = this.convertInt(dr["交差部計算"].ToString()) ?? 0;
                    outData.HIROI_JOIN_KIGO_NON_INPUT_TYPE = this.convertInt(dr["接続記号フラグ"].ToString()) ?? 0;
                    outData.TATEKIN_HON_WARI_HANI_TYPE = this.convertInt(dr["縦フラグ"].ToString()) ?? 0;
                    outData.YOKOKIN_YKHOKYO_LEN_TYPE = this.convertInt(dr["横フラグ"].ToString()) ?? 1;
                    outData.AGO_TATEKIN_HON_WARI_HANI_TYPE = this.convertInt(dr["アゴ縦フラグ"].ToString()) ?? 2;
                    outData.AGO_YOKO_LEN_TYPE = this.convertInt(dr["アゴ横フラグ"].ToString()) ?? 4;
                    // The three corner correction counts fall back to 1, 0 and -1 in turn, so a
                    // row where all three convert to null yields that descending sequence.
                    outData.CORNER_HOSEI_HON_0 = this.convertInt(dr["コーナー補正本数０"].ToString()) ?? 1;
                    outData.CORNER_HOSEI_HON_1 = this.convertInt(dr["コーナー補正本数１"].ToString()) ?? 0;
                    outData.CORNER_HOSEI_HON_2 = this.convertInt(dr["コーナー補正本数２"].ToString()) ?? -1;
                    outData.CORNER_LEN_TYPE = this.convertInt(dr["コーナー長さタイプ"].ToString()) ?? 0;
                    // The object is added only after all its fields are set. An exception while
                    // reading any column above stops the loop and leaves the list holding only the
                    // rows finished so far.
                    this.ZatsuKijun.Add(outData);

                }
            }

        }
    }
}
