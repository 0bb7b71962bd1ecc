/*
 * Converts the beam-standard data held in the dsOldData DataSet into UdtHariKijun records and
 * collects them in the HariKijun list. CONVERT_DAT_HARI_KIJUN reads two tables and pairs one row
 * from each into a single record. Most column groups come from the first table, and the
 * second-length joint, cantilever, plate anchorage, haunch and reinforcement columns come from the
 * second. Each cell is turned into text and passed to a typed converter (convertDecimal,
 * convertInt, convertStringAndTrim, convertBool), and when that converter yields null the literal
 * written beside it is used instead. Several groups of fields have no columns and are copied from
 * other fields of the same record, so their assignments must stay below the fields they copy.
 * dsOldData and CalcKijunCd must be populated before the method runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using K_RC_COMMON_LIB;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER_LIB;

namespace K_RC_SERVER.OtherDataBase
{
    public partial class OtherDataBaseRCV9
    {
        /// <summary>
        /// 梁基準転送
        /// </summary>
        private void CONVERT_DAT_HARI_KIJUN()
        {
            // The list is replaced on every call, so running the conversion twice does not append
            // duplicates. When either source table is missing or empty, this empty list, not null,
            // is what later code sees.
            this.HariKijun = new List<UdtHariKijun>();

            // hd names the primary source table and sd the secondary one. Most groups are read
            // from the hd row. The second-length joint values, cantilever coefficients, plate
            // anchorage, haunch anchorage, reinforcement settings and one web-joint setting come
            // from the sd row.
            string hd, sd;

            // These names must match the table names in dsOldData character for character,
            // including the full-width digit in the second name, or the presence check below fails
            // and nothing is converted.
            hd = "梁基準";  // 梁基準
            sd = "梁基準２";// 梁基準２

            // Both tables must be present, and if either is absent the method returns with an
            // empty list and no exception. Columns are still looked up by name inside the loops.
            // DataRow's string indexer throws ArgumentException for a column the table lacks, so a
            // table that exists but misses any column read below stops the whole conversion.
            if (this.dsOldData.Tables.Contains(hd) && this.dsOldData.Tables.Contains(sd))
            {
                // Although written as nested loops, at most one record is produced, because the
                // breaks at the end of the inner and outer bodies stop after the first row of each
                // table. With rows A1 and A2 in hd and B1 and B2 in sd, the result is the single
                // record built from A1 and B1. If sd has no rows the inner body never runs, the
                // outer break still fires, and HariKijun stays empty.
                foreach (DataRow drKijun in dsOldData.Tables[hd].Rows)
                {
                    // drKijunHR is the first row of sd and supplies the columns that the primary
                    // table does not carry.
                    foreach (DataRow drKijunHR in dsOldData.Tables[sd].Rows)
                    {
                        // A fresh record is built for the pairing, and any field not assigned
                        // below keeps whatever UdtHariKijun gives it on construction.
                        UdtHariKijun dat_hari_kijun = new UdtHariKijun();
                        // The record's code comes from the instance's CalcKijunCd, not from either
                        // table, so that value must already hold the intended code when this
                        // method runs.
                        dat_hari_kijun.CALC_KIJUN_CD = this.CalcKijunCd;

                        // Every value follows the same path. ToString turns the cell into text,
                        // and a DBNull cell gives an empty string. The text is then converted, and
                        // when the converter returns null the literal after ?? is stored. For this
                        // joint group, positions 1 to 3 come from the primary row and positions 4
                        // and 5 from the secondary row, with defaults 0.5, 5, 0.5, 10 and 2, all
                        // held as decimals.
                        dat_hari_kijun.FG_TGT_KEISU_1 = this.convertDecimal(drKijun["継手箇所１"].ToString()) ?? 0.5m;
                        dat_hari_kijun.FG_TGT_KEISU_2 = this.convertDecimal(drKijun["継手梁長"].ToString()) ?? 5;
                        dat_hari_kijun.FG_TGT_KEISU_3 = this.convertDecimal(drKijun["継手箇所２"].ToString()) ?? 0.5m;
                        // From here the fourth and fifth coefficients switch to drKijunHR. The
                        // same split, three values from the primary row and two from the
                        // secondary, repeats for the FB, G and B joint groups below, each with the
                        // same five defaults.
                        dat_hari_kijun.FG_TGT_KEISU_4 = this.convertDecimal(drKijunHR["継手梁長２"].ToString()) ?? 10;
                        dat_hari_kijun.FG_TGT_KEISU_5 = this.convertDecimal(drKijunHR["継手箇所３"].ToString()) ?? 2;
                        // The length-type code stays as trimmed text rather than a number and
                        // falls back to the string "0" only when convertStringAndTrim returns
                        // null.
                        dat_hari_kijun.FG_TGT_HARICHO_KBN = this.convertStringAndTrim(drKijun["継手梁長タイプ"].ToString()) ?? "0";
                        // FB joint group: same five-value layout, row split and defaults as the FG
                        // group above, with its own columns.
                        dat_hari_kijun.FB_TGT_KEISU_1 = this.convertDecimal(drKijun["基礎小梁継手箇所１"].ToString()) ?? 0.5m;
                        dat_hari_kijun.FB_TGT_KEISU_2 = this.convertDecimal(drKijun["基礎小梁継手梁長"].ToString()) ?? 5;
                        dat_hari_kijun.FB_TGT_KEISU_3 = this.convertDecimal(drKijun["基礎小梁継手箇所２"].ToString()) ?? 0.5m;
                        dat_hari_kijun.FB_TGT_KEISU_4 = this.convertDecimal(drKijunHR["基礎小梁継手梁長２"].ToString()) ?? 10;
                        dat_hari_kijun.FB_TGT_KEISU_5 = this.convertDecimal(drKijunHR["基礎小梁継手箇所３"].ToString()) ?? 2;
                        dat_hari_kijun.FB_TGT_HARICHO_KBN = this.convertStringAndTrim(drKijun["基礎小梁継手梁長タイプ"].ToString()) ?? "0";
                        // G joint group, same layout again. These G_TGT values are not copied
                        // anywhere, unlike the G anchorage, joint and extension fields read next.
                        dat_hari_kijun.G_TGT_KEISU_1 = this.convertDecimal(drKijun["大梁継手箇所１"].ToString()) ?? 0.5m;
                        dat_hari_kijun.G_TGT_KEISU_2 = this.convertDecimal(drKijun["大梁継手梁長"].ToString()) ?? 5;
                        dat_hari_kijun.G_TGT_KEISU_3 = this.convertDecimal(drKijun["大梁継手箇所２"].ToString()) ?? 0.5m;
                        dat_hari_kijun.G_TGT_KEISU_4 = this.convertDecimal(drKijunHR["大梁継手梁長２"].ToString()) ?? 10;
                        dat_hari_kijun.G_TGT_KEISU_5 = this.convertDecimal(drKijunHR["大梁継手箇所３"].ToString()) ?? 2;
                        dat_hari_kijun.G_TGT_HARICHO_KBN = this.convertStringAndTrim(drKijun["大梁継手梁長タイプ"].ToString()) ?? "0";
                        // B joint group, the last of the four. Its length-type code also defaults
                        // to "0".
                        dat_hari_kijun.B_TGT_KEISU_1 = this.convertDecimal(drKijun["小梁継手箇所１"].ToString()) ?? 0.5m;
                        dat_hari_kijun.B_TGT_KEISU_2 = this.convertDecimal(drKijun["小梁継手梁長"].ToString()) ?? 5;
                        dat_hari_kijun.B_TGT_KEISU_3 = this.convertDecimal(drKijun["小梁継手箇所２"].ToString()) ?? 0.5m;
                        dat_hari_kijun.B_TGT_KEISU_4 = this.convertDecimal(drKijunHR["小梁継手梁長２"].ToString()) ?? 10;
                        dat_hari_kijun.B_TGT_KEISU_5 = this.convertDecimal(drKijunHR["小梁継手箇所３"].ToString()) ?? 2;
                        dat_hari_kijun.B_TGT_HARICHO_KBN = this.convertStringAndTrim(drKijun["小梁継手梁長タイプ"].ToString()) ?? "0";
                        // The G anchorage, joint and extension fields read from here to the
                        // centre-extension values are the source for the FG fields copied further
                        // down. The G top joint also feeds every stirrup joint field, so changing
                        // a column or default here changes those copies as well. Most items are a
                        // quartet of type, symbol code, diameter multiple and length. Anchorage
                        // quartets default to type 1, symbol 2, multiple 0 and length 0.
                        dat_hari_kijun.G_SHU_UWA_TEI_TYPE = this.convertInt(drKijun["大上定着終タイプ"].ToString()) ?? 1;
                        dat_hari_kijun.G_SHU_UWA_TEI_KIGO = this.convertInt(drKijun["大上定着終記号"].ToString()) ?? 2;
                        dat_hari_kijun.G_SHU_UWA_TEI_KBAI = this.convertInt(drKijun["大上定着終径倍"].ToString()) ?? 0;
                        // Lengths go through convertDecimal so fractional source values are kept,
                        // while type, symbol and multiple go through convertInt.
                        dat_hari_kijun.G_SHU_UWA_TEI_LEN = this.convertDecimal(drKijun["大上定着終長さ"].ToString()) ?? 0;
                        // The 水 variant of the top anchorage uses exactly the same defaults as the
                        // 終 variant above.
                        dat_hari_kijun.G_SUI_UWA_TEI_TYPE = this.convertInt(drKijun["大上定着水タイプ"].ToString()) ?? 1;
                        dat_hari_kijun.G_SUI_UWA_TEI_KIGO = this.convertInt(drKijun["大上定着水記号"].ToString()) ?? 2;
                        dat_hari_kijun.G_SUI_UWA_TEI_KBAI = this.convertInt(drKijun["大上定着水径倍"].ToString()) ?? 0;
                        dat_hari_kijun.G_SUI_UWA_TEI_LEN = this.convertDecimal(drKijun["大上定着水長さ"].ToString()) ?? 0;
                        // Bottom-face anchorages of G keep the symbol default of 2, the same as
                        // the top face.
                        dat_hari_kijun.G_SHU_SHITA_TEI_TYPE = this.convertInt(drKijun["大下定着終タイプ"].ToString()) ?? 1;
                        dat_hari_kijun.G_SHU_SHITA_TEI_KIGO = this.convertInt(drKijun["大下定着終記号"].ToString()) ?? 2;
                        dat_hari_kijun.G_SHU_SHITA_TEI_KBAI = this.convertInt(drKijun["大下定着終径倍"].ToString()) ?? 0;
                        dat_hari_kijun.G_SHU_SHITA_TEI_LEN = this.convertDecimal(drKijun["大下定着終長さ"].ToString()) ?? 0;
                        dat_hari_kijun.G_SUI_SHITA_TEI_TYPE = this.convertInt(drKijun["大下定着水タイプ"].ToString()) ?? 1;
                        dat_hari_kijun.G_SUI_SHITA_TEI_KIGO = this.convertInt(drKijun["大下定着水記号"].ToString()) ?? 2;
                        dat_hari_kijun.G_SUI_SHITA_TEI_KBAI = this.convertInt(drKijun["大下定着水径倍"].ToString()) ?? 0;
                        dat_hari_kijun.G_SUI_SHITA_TEI_LEN = this.convertDecimal(drKijun["大下定着水長さ"].ToString()) ?? 0;
                        // Joint quartets default to type 1 and symbol 1, not the anchorage symbol
                        // 2. G_UWA_TGT_* assigned here are later copied into FG and into all six
                        // stirrup joint groups.
                        dat_hari_kijun.G_UWA_TGT_TYPE = this.convertInt(drKijun["大上継手タイプ"].ToString()) ?? 1;
                        dat_hari_kijun.G_UWA_TGT_KIGO = this.convertInt(drKijun["大上継手記号"].ToString()) ?? 1;
                        dat_hari_kijun.G_UWA_TGT_KBAI = this.convertInt(drKijun["大上継手径倍"].ToString()) ?? 0;
                        dat_hari_kijun.G_UWA_TGT_LEN = this.convertDecimal(drKijun["大上継手長さ"].ToString()) ?? 0;
                        // The G bottom joint quartet is copied only into FG further down, never
                        // into the stirrup fields.
                        dat_hari_kijun.G_SHITA_TGT_TYPE = this.convertInt(drKijun["大下継手タイプ"].ToString()) ?? 1;
                        dat_hari_kijun.G_SHITA_TGT_KIGO = this.convertInt(drKijun["大下継手記号"].ToString()) ?? 1;
                        dat_hari_kijun.G_SHITA_TGT_KBAI = this.convertInt(drKijun["大下継手径倍"].ToString()) ?? 0;
                        dat_hari_kijun.G_SHITA_TGT_LEN = this.convertDecimal(drKijun["大下継手長さ"].ToString()) ?? 0;
                        // Extension groups for the first and second layers are split into DB and
                        // RB columns (異 and 丸). They carry only type, multiple and length,
                        // defaulting to 2, 15 and 0, with no symbol code.
                        dat_hari_kijun.G_UWA_1DAN_YOT_DB_TYPE = this.convertInt(drKijun["大上余長１異タイプ"].ToString()) ?? 2;
                        dat_hari_kijun.G_UWA_1DAN_YOT_DB_KBAI = this.convertInt(drKijun["大上余長１異径倍"].ToString()) ?? 15;
                        dat_hari_kijun.G_UWA_1DAN_YOT_DB_LEN = this.convertDecimal(drKijun["大上余長１異長さ"].ToString()) ?? 0;
                        dat_hari_kijun.G_UWA_1DAN_YOT_RB_TYPE = this.convertInt(drKijun["大上余長１丸タイプ"].ToString()) ?? 2;
                        dat_hari_kijun.G_UWA_1DAN_YOT_RB_KBAI = this.convertInt(drKijun["大上余長１丸径倍"].ToString()) ?? 15;
                        dat_hari_kijun.G_UWA_1DAN_YOT_RB_LEN = this.convertDecimal(drKijun["大上余長１丸長さ"].ToString()) ?? 0;
                        dat_hari_kijun.G_UWA_2DAN_YOT_DB_TYPE = this.convertInt(drKijun["大上余長２異タイプ"].ToString()) ?? 2;
                        dat_hari_kijun.G_UWA_2DAN_YOT_DB_KBAI = this.convertInt(drKijun["大上余長２異径倍"].ToString()) ?? 15;
                        dat_hari_kijun.G_UWA_2DAN_YOT_DB_LEN = this.convertDecimal(drKijun["大上余長２異長さ"].ToString()) ?? 0;
                        dat_hari_kijun.G_UWA_2DAN_YOT_RB_TYPE = this.convertInt(drKijun["大上余長２丸タイプ"].ToString()) ?? 2;
                        dat_hari_kijun.G_UWA_2DAN_YOT_RB_KBAI = this.convertInt(drKijun["大上余長２丸径倍"].ToString()) ?? 15;
                        dat_hari_kijun.G_UWA_2DAN_YOT_RB_LEN = this.convertDecimal(drKijun["大上余長２丸長さ"].ToString()) ?? 0;
                        dat_hari_kijun.G_SHITA_1DAN_YOT_DB_TYPE = this.convertInt(drKijun["大下余長１異タイプ"].ToString()) ?? 2;
                        dat_hari_kijun.G_SHITA_1DAN_YOT_DB_KBAI = this.convertInt(drKijun["大下余長１異径倍"].ToString()) ?? 15;
                        dat_hari_kijun.G_SHITA_1DAN_YOT_DB_LEN = this.convertDecimal(drKijun["大下余長１異長さ"].ToString()) ?? 0;
                        dat_hari_kijun.G_SHITA_1DAN_YOT_RB_TYPE = this.convertInt(drKijun["大下余長１丸タイプ"].ToString()) ?? 2;
                        dat_hari_kijun.G_SHITA_1DAN_YOT_RB_KBAI = this.convertInt(drKijun["大下余長１丸径倍"].ToString()) ?? 15;
                        dat_hari_kijun.G_SHITA_1DAN_YOT_RB_LEN = this.convertDecimal(drKijun["大下余長１丸長さ"].ToString()) ?? 0;
                        dat_hari_kijun.G_SHITA_2DAN_YOT_DB_TYPE = this.convertInt(drKijun["大下余長２異タイプ"].ToString()) ?? 2;
                        dat_hari_kijun.G_SHITA_2DAN_YOT_DB_KBAI = this.convertInt(drKijun["大下余長２異径倍"].ToString()) ?? 15;
                        dat_hari_kijun.G_SHITA_2DAN_YOT_DB_LEN = this.convertDecimal(drKijun["大下余長２異長さ"].ToString()) ?? 0;
                        dat_hari_kijun.G_SHITA_2DAN_YOT_RB_TYPE = this.convertInt(drKijun["大下余長２丸タイプ"].ToString()) ?? 2;
                        dat_hari_kijun.G_SHITA_2DAN_YOT_RB_KBAI = this.convertInt(drKijun["大下余長２丸径倍"].ToString()) ?? 15;
                        dat_hari_kijun.G_SHITA_2DAN_YOT_RB_LEN = this.convertDecimal(drKijun["大下余長２丸長さ"].ToString()) ?? 0;
                        // Centre extensions add a symbol code defaulting to 1 to the usual type 2
                        // and multiple 15 defaults.
                        dat_hari_kijun.G_UWA_CENTER_YOT_TYPE = this.convertInt(drKijun["大上余長セタイプ"].ToString()) ?? 2;
                        dat_hari_kijun.G_UWA_CENTER_YOT_KIGO = this.convertInt(drKijun["大上余長セ記号"].ToString()) ?? 1;
                        dat_hari_kijun.G_UWA_CENTER_YOT_KBAI = this.convertInt(drKijun["大上余長セ径倍"].ToString()) ?? 15;
                        dat_hari_kijun.G_UWA_CENTER_YOT_LEN = this.convertDecimal(drKijun["大上余長セ長さ"].ToString()) ?? 0;
                        dat_hari_kijun.G_SHITA_CENTER_YOT_TYPE = this.convertInt(drKijun["大下余長セタイプ"].ToString()) ?? 2;
                        dat_hari_kijun.G_SHITA_CENTER_YOT_KIGO = this.convertInt(drKijun["大下余長セ記号"].ToString()) ?? 1;
                        dat_hari_kijun.G_SHITA_CENTER_YOT_KBAI = this.convertInt(drKijun["大下余長セ径倍"].ToString()) ?? 15;
                        dat_hari_kijun.G_SHITA_CENTER_YOT_LEN = this.convertDecimal(drKijun["大下余長セ長さ"].ToString()) ?? 0;
                        // The B anchorage group reads the 般 columns. The matching 地 columns are
                        // read separately for FB further down rather than being copied from B.
                        dat_hari_kijun.B_SHU_UWA_TEI_TYPE = this.convertInt(drKijun["小上定着般終タイプ"].ToString()) ?? 1;
                        dat_hari_kijun.B_SHU_UWA_TEI_KIGO = this.convertInt(drKijun["小上定着般終記号"].ToString()) ?? 2;
                        dat_hari_kijun.B_SHU_UWA_TEI_KBAI = this.convertInt(drKijun["小上定着般終径倍"].ToString()) ?? 0;
                        dat_hari_kijun.B_SHU_UWA_TEI_LEN = this.convertDecimal(drKijun["小上定着般終長さ"].ToString()) ?? 0;
                        dat_hari_kijun.B_SUI_UWA_TEI_TYPE = this.convertInt(drKijun["小上定着般水タイプ"].ToString()) ?? 1;
                        dat_hari_kijun.B_SUI_UWA_TEI_KIGO = this.convertInt(drKijun["小上定着般水記号"].ToString()) ?? 2;
                        dat_hari_kijun.B_SUI_UWA_TEI_KBAI = this.convertInt(drKijun["小上定着般水径倍"].ToString()) ?? 0;
                        dat_hari_kijun.B_SUI_UWA_TEI_LEN = this.convertDecimal(drKijun["小上定着般水長さ"].ToString()) ?? 0;
                        dat_hari_kijun.B_SHU_SHITA_TEI_TYPE = this.convertInt(drKijun["小下定着般終タイプ"].ToString()) ?? 1;
                        // B bottom anchorage symbols default to 3, on this line and on the 水
                        // variant below, whereas every top anchorage and every G anchorage
                        // defaults to 2.
                        dat_hari_kijun.B_SHU_SHITA_TEI_KIGO = this.convertInt(drKijun["小下定着般終記号"].ToString()) ?? 3;
                        dat_hari_kijun.B_SHU_SHITA_TEI_KBAI = this.convertInt(drKijun["小下定着般終径倍"].ToString()) ?? 0;
                        dat_hari_kijun.B_SHU_SHITA_TEI_LEN = this.convertDecimal(drKijun["小下定着般終長さ"].ToString()) ?? 0;
                        dat_hari_kijun.B_SUI_SHITA_TEI_TYPE = this.convertInt(drKijun["小下定着般水タイプ"].ToString()) ?? 1;
                        dat_hari_kijun.B_SUI_SHITA_TEI_KIGO = this.convertInt(drKijun["小下定着般水記号"].ToString()) ?? 3;
                        dat_hari_kijun.B_SUI_SHITA_TEI_KBAI = this.convertInt(drKijun["小下定着般水径倍"].ToString()) ?? 0;
                        dat_hari_kijun.B_SUI_SHITA_TEI_LEN = this.convertDecimal(drKijun["小下定着般水長さ"].ToString()) ?? 0;
                        // B joint and extension values from here to the end of this block are
                        // copied into the FB fields further down, so they must be assigned before
                        // those copies.
                        dat_hari_kijun.B_UWA_TGT_TYPE = this.convertInt(drKijun["小上継手タイプ"].ToString()) ?? 1;
                        dat_hari_kijun.B_UWA_TGT_KIGO = this.convertInt(drKijun["小上継手記号"].ToString()) ?? 1;
                        dat_hari_kijun.B_UWA_TGT_KBAI = this.convertInt(drKijun["小上継手径倍"].ToString()) ?? 0;
                        dat_hari_kijun.B_UWA_TGT_LEN = this.convertDecimal(drKijun["小上継手長さ"].ToString()) ?? 0;
                        dat_hari_kijun.B_SHITA_TGT_TYPE = this.convertInt(drKijun["小下継手タイプ"].ToString()) ?? 1;
                        dat_hari_kijun.B_SHITA_TGT_KIGO = this.convertInt(drKijun["小下継手記号"].ToString()) ?? 1;
                        dat_hari_kijun.B_SHITA_TGT_KBAI = this.convertInt(drKijun["小下継手径倍"].ToString()) ?? 0;
                        dat_hari_kijun.B_SHITA_TGT_LEN = this.convertDecimal(drKijun["小下継手長さ"].ToString()) ?? 0;
                        // B extension defaults mirror the G extension defaults exactly: type 2,
                        // multiple 15, length 0.
                        dat_hari_kijun.B_UWA_1DAN_YOT_DB_TYPE = this.convertInt(drKijun["小上余長１異タイプ"].ToString()) ?? 2;
                        dat_hari_kijun.B_UWA_1DAN_YOT_DB_KBAI = this.convertInt(drKijun["小上余長１異径倍"].ToString()) ?? 15;
                        dat_hari_kijun.B_UWA_1DAN_YOT_DB_LEN = this.convertDecimal(drKijun["小上余長１異長さ"].ToString()) ?? 0;
                        dat_hari_kijun.B_UWA_1DAN_YOT_RB_TYPE = this.convertInt(drKijun["小上余長１丸タイプ"].ToString()) ?? 2;
                        dat_hari_kijun.B_UWA_1DAN_YOT_RB_KBAI = this.convertInt(drKijun["小上余長１丸径倍"].ToString()) ?? 15;
                        dat_hari_kijun.B_UWA_1DAN_YOT_RB_LEN = this.convertDecimal(drKijun["小上余長１丸長さ"].ToString()) ?? 0;
                        dat_hari_kijun.B_UWA_2DAN_YOT_DB_TYPE = this.convertInt(drKijun["小上余長２異タイプ"].ToString()) ?? 2;
                        dat_hari_kijun.B_UWA_2DAN_YOT_DB_KBAI = this.convertInt(drKijun["小上余長２異径倍"].ToString()) ?? 15;
                        dat_hari_kijun.B_UWA_2DAN_YOT_DB_LEN = this.convertDecimal(drKijun["小上余長２異長さ"].ToString()) ?? 0;
                        dat_hari_kijun.B_UWA_2DAN_YOT_RB_TYPE = this.convertInt(drKijun["小上余長２丸タイプ"].ToString()) ?? 2;
                        dat_hari_kijun.B_UWA_2DAN_YOT_RB_KBAI = this.convertInt(drKijun["小上余長２丸径倍"].ToString()) ?? 15;
                        dat_hari_kijun.B_UWA_2DAN_YOT_RB_LEN = this.convertDecimal(drKijun["小上余長２丸長さ"].ToString()) ?? 0;
                        dat_hari_kijun.B_SHITA_1DAN_YOT_DB_TYPE = this.convertInt(drKijun["小下余長１異タイプ"].ToString()) ?? 2;
                        dat_hari_kijun.B_SHITA_1DAN_YOT_DB_KBAI = this.convertInt(drKijun["小下余長１異径倍"].ToString()) ?? 15;
                        dat_hari_kijun.B_SHITA_1DAN_YOT_DB_LEN = this.convertDecimal(drKijun["小下余長１異長さ"].ToString()) ?? 0;
                        dat_hari_kijun.B_SHITA_1DAN_YOT_RB_TYPE = this.convertInt(drKijun["小下余長１丸タイプ"].ToString()) ?? 2;
                        dat_hari_kijun.B_SHITA_1DAN_YOT_RB_KBAI = this.convertInt(drKijun["小下余長１丸径倍"].ToString()) ?? 15;
                        dat_hari_kijun.B_SHITA_1DAN_YOT_RB_LEN = this.convertDecimal(drKijun["小下余長１丸長さ"].ToString()) ?? 0;
                        dat_hari_kijun.B_SHITA_2DAN_YOT_DB_TYPE = this.convertInt(drKijun["小下余長２異タイプ"].ToString()) ?? 2;
                        dat_hari_kijun.B_SHITA_2DAN_YOT_DB_KBAI = this.convertInt(drKijun["小下余長２異径倍"].ToString()) ?? 15;
                        dat_hari_kijun.B_SHITA_2DAN_YOT_DB_LEN = this.convertDecimal(drKijun["小下余長２異長さ"].ToString()) ?? 0;
                        dat_hari_kijun.B_SHITA_2DAN_YOT_RB_TYPE = this.convertInt(drKijun["小下余長２丸タイプ"].ToString()) ?? 2;
                        dat_hari_kijun.B_SHITA_2DAN_YOT_RB_KBAI = this.convertInt(drKijun["小下余長２丸径倍"].ToString()) ?? 15;
                        dat_hari_kijun.B_SHITA_2DAN_YOT_RB_LEN = this.convertDecimal(drKijun["小下余長２丸長さ"].ToString()) ?? 0;
                        // The B top centre-extension symbol defaults to 1, while the bottom one a
                        // few lines down defaults to 2, unlike G where both default to 1.
                        dat_hari_kijun.B_UWA_CENTER_YOT_TYPE = this.convertInt(drKijun["小上余長セタイプ"].ToString()) ?? 2;
                        dat_hari_kijun.B_UWA_CENTER_YOT_KIGO = this.convertInt(drKijun["小上余長セ記号"].ToString()) ?? 1;
                        dat_hari_kijun.B_UWA_CENTER_YOT_KBAI = this.convertInt(drKijun["小上余長セ径倍"].ToString()) ?? 15;
                        dat_hari_kijun.B_UWA_CENTER_YOT_LEN = this.convertDecimal(drKijun["小上余長セ長さ"].ToString()) ?? 0;
                        dat_hari_kijun.B_SHITA_CENTER_YOT_TYPE = this.convertInt(drKijun["小下余長セタイプ"].ToString()) ?? 2;
                        dat_hari_kijun.B_SHITA_CENTER_YOT_KIGO = this.convertInt(drKijun["小下余長セ記号"].ToString()) ?? 2;
                        dat_hari_kijun.B_SHITA_CENTER_YOT_KBAI = this.convertInt(drKijun["小下余長セ径倍"].ToString()) ?? 15;
                        dat_hari_kijun.B_SHITA_CENTER_YOT_LEN = this.convertDecimal(drKijun["小下余長セ長さ"].ToString()) ?? 0;

                        //基礎大梁定着
                        dat_hari_kijun.FG_SHU_UWA_TEI_TYPE = dat_hari_kijun.G_SHU_UWA_TEI_TYPE;
                        // Together with the assignment just above, these lines give the FG fields
                        // the G values already converted in this iteration, including any defaults
                        // substituted there. FG has no columns of its own for these groups. Moving
                        // this block above the G reads would copy the G fields' initial values
                        // instead.
                        dat_hari_kijun.FG_SHU_UWA_TEI_KIGO = dat_hari_kijun.G_SHU_UWA_TEI_KIGO;
                        dat_hari_kijun.FG_SHU_UWA_TEI_KBAI = dat_hari_kijun.G_SHU_UWA_TEI_KBAI;
                        dat_hari_kijun.FG_SHU_UWA_TEI_LEN = dat_hari_kijun.G_SHU_UWA_TEI_LEN;
                        dat_hari_kijun.FG_SUI_UWA_TEI_TYPE = dat_hari_kijun.G_SUI_UWA_TEI_TYPE;
                        dat_hari_kijun.FG_SUI_UWA_TEI_KIGO = dat_hari_kijun.G_SUI_UWA_TEI_KIGO;
                        dat_hari_kijun.FG_SUI_UWA_TEI_KBAI = dat_hari_kijun.G_SUI_UWA_TEI_KBAI;
                        dat_hari_kijun.FG_SUI_UWA_TEI_LEN = dat_hari_kijun.G_SUI_UWA_TEI_LEN;
                        dat_hari_kijun.FG_SHU_SHITA_TEI_TYPE = dat_hari_kijun.G_SHU_SHITA_TEI_TYPE;
                        dat_hari_kijun.FG_SHU_SHITA_TEI_KIGO = dat_hari_kijun.G_SHU_SHITA_TEI_KIGO;
                        dat_hari_kijun.FG_SHU_SHITA_TEI_KBAI = dat_hari_kijun.G_SHU_SHITA_TEI_KBAI;
                        dat_hari_kijun.FG_SHU_SHITA_TEI_LEN = dat_hari_kijun.G_SHU_SHITA_TEI_LEN;
                        dat_hari_kijun.FG_SUI_SHITA_TEI_TYPE = dat_hari_kijun.G_SUI_SHITA_TEI_TYPE;
                        dat_hari_kijun.FG_SUI_SHITA_TEI_KIGO = dat_hari_kijun.G_SUI_SHITA_TEI_KIGO;
                        dat_hari_kijun.FG_SUI_SHITA_TEI_KBAI = dat_hari_kijun.G_SUI_SHITA_TEI_KBAI;
                        dat_hari_kijun.FG_SUI_SHITA_TEI_LEN = dat_hari_kijun.G_SUI_SHITA_TEI_LEN;
                        // FG joint quartets copy both G joints, so FG and the stirrup fields end
                        // up sharing the G top joint values.
                        dat_hari_kijun.FG_UWA_TGT_TYPE = dat_hari_kijun.G_UWA_TGT_TYPE;
                        dat_hari_kijun.FG_UWA_TGT_KIGO = dat_hari_kijun.G_UWA_TGT_KIGO;
                        dat_hari_kijun.FG_UWA_TGT_KBAI = dat_hari_kijun.G_UWA_TGT_KBAI;
                        dat_hari_kijun.FG_UWA_TGT_LEN = dat_hari_kijun.G_UWA_TGT_LEN;
                        dat_hari_kijun.FG_SHITA_TGT_TYPE = dat_hari_kijun.G_SHITA_TGT_TYPE;
                        dat_hari_kijun.FG_SHITA_TGT_KIGO = dat_hari_kijun.G_SHITA_TGT_KIGO;
                        dat_hari_kijun.FG_SHITA_TGT_KBAI = dat_hari_kijun.G_SHITA_TGT_KBAI;
                        dat_hari_kijun.FG_SHITA_TGT_LEN = dat_hari_kijun.G_SHITA_TGT_LEN;
                        // Extension copies keep the G layout: three fields per DB and RB layer
                        // group and four per centre extension.
                        dat_hari_kijun.FG_UWA_1DAN_YOT_DB_TYPE = dat_hari_kijun.G_UWA_1DAN_YOT_DB_TYPE;
                        dat_hari_kijun.FG_UWA_1DAN_YOT_DB_KBAI = dat_hari_kijun.G_UWA_1DAN_YOT_DB_KBAI;
                        dat_hari_kijun.FG_UWA_1DAN_YOT_DB_LEN = dat_hari_kijun.G_UWA_1DAN_YOT_DB_LEN;
                        dat_hari_kijun.FG_UWA_1DAN_YOT_RB_TYPE = dat_hari_kijun.G_UWA_1DAN_YOT_RB_TYPE;
                        dat_hari_kijun.FG_UWA_1DAN_YOT_RB_KBAI = dat_hari_kijun.G_UWA_1DAN_YOT_RB_KBAI;
                        dat_hari_kijun.FG_UWA_1DAN_YOT_RB_LEN = dat_hari_kijun.G_UWA_1DAN_YOT_RB_LEN;
                        dat_hari_kijun.FG_UWA_2DAN_YOT_DB_TYPE = dat_hari_kijun.G_UWA_2DAN_YOT_DB_TYPE;
                        dat_hari_kijun.FG_UWA_2DAN_YOT_DB_KBAI = dat_hari_kijun.G_UWA_2DAN_YOT_DB_KBAI;
                        dat_hari_kijun.FG_UWA_2DAN_YOT_DB_LEN = dat_hari_kijun.G_UWA_2DAN_YOT_DB_LEN;
                        dat_hari_kijun.FG_UWA_2DAN_YOT_RB_TYPE = dat_hari_kijun.G_UWA_2DAN_YOT_RB_TYPE;
                        dat_hari_kijun.FG_UWA_2DAN_YOT_RB_KBAI = dat_hari_kijun.G_UWA_2DAN_YOT_RB_KBAI;
                        dat_hari_kijun.FG_UWA_2DAN_YOT_RB_LEN = dat_hari_kijun.G_UWA_2DAN_YOT_RB_LEN;
                        dat_hari_kijun.FG_SHITA_1DAN_YOT_DB_TYPE = dat_hari_kijun.G_SHITA_1DAN_YOT_DB_TYPE;
                        dat_hari_kijun.FG_SHITA_1DAN_YOT_DB_KBAI = dat_hari_kijun.G_SHITA_1DAN_YOT_DB_KBAI;
                        dat_hari_kijun.FG_SHITA_1DAN_YOT_DB_LEN = dat_hari_kijun.G_SHITA_1DAN_YOT_DB_LEN;
                        dat_hari_kijun.FG_SHITA_1DAN_YOT_RB_TYPE = dat_hari_kijun.G_SHITA_1DAN_YOT_RB_TYPE;
                        dat_hari_kijun.FG_SHITA_1DAN_YOT_RB_KBAI = dat_hari_kijun.G_SHITA_1DAN_YOT_RB_KBAI;
                        dat_hari_kijun.FG_SHITA_1DAN_YOT_RB_LEN = dat_hari_kijun.G_SHITA_1DAN_YOT_RB_LEN;
                        dat_hari_kijun.FG_SHITA_2DAN_YOT_DB_TYPE = dat_hari_kijun.G_SHITA_2DAN_YOT_DB_TYPE;
                        dat_hari_kijun.FG_SHITA_2DAN_YOT_DB_KBAI = dat_hari_kijun.G_SHITA_2DAN_YOT_DB_KBAI;
                        dat_hari_kijun.FG_SHITA_2DAN_YOT_DB_LEN = dat_hari_kijun.G_SHITA_2DAN_YOT_DB_LEN;
                        dat_hari_kijun.FG_SHITA_2DAN_YOT_RB_TYPE = dat_hari_kijun.G_SHITA_2DAN_YOT_RB_TYPE;
                        dat_hari_kijun.FG_SHITA_2DAN_YOT_RB_KBAI = dat_hari_kijun.G_SHITA_2DAN_YOT_RB_KBAI;
                        dat_hari_kijun.FG_SHITA_2DAN_YOT_RB_LEN = dat_hari_kijun.G_SHITA_2DAN_YOT_RB_LEN;
                        dat_hari_kijun.FG_UWA_CENTER_YOT_TYPE = dat_hari_kijun.G_UWA_CENTER_YOT_TYPE;
                        dat_hari_kijun.FG_UWA_CENTER_YOT_KIGO = dat_hari_kijun.G_UWA_CENTER_YOT_KIGO;
                        dat_hari_kijun.FG_UWA_CENTER_YOT_KBAI = dat_hari_kijun.G_UWA_CENTER_YOT_KBAI;
                        dat_hari_kijun.FG_UWA_CENTER_YOT_LEN = dat_hari_kijun.G_UWA_CENTER_YOT_LEN;
                        dat_hari_kijun.FG_SHITA_CENTER_YOT_TYPE = dat_hari_kijun.G_SHITA_CENTER_YOT_TYPE;
                        dat_hari_kijun.FG_SHITA_CENTER_YOT_KIGO = dat_hari_kijun.G_SHITA_CENTER_YOT_KIGO;
                        dat_hari_kijun.FG_SHITA_CENTER_YOT_KBAI = dat_hari_kijun.G_SHITA_CENTER_YOT_KBAI;
                        dat_hari_kijun.FG_SHITA_CENTER_YOT_LEN = dat_hari_kijun.G_SHITA_CENTER_YOT_LEN;



                        // FB anchorages are read from their own 地 columns rather than copied. They
                        // use symbol 2 on both faces, unlike the B bottom anchorage defaults of 3,
                        // so an empty source can give FB and B different symbols.
                        dat_hari_kijun.FB_SHU_UWA_TEI_TYPE = this.convertInt(drKijun["小上定着地終タイプ"].ToString()) ?? 1;
                        dat_hari_kijun.FB_SHU_UWA_TEI_KIGO = this.convertInt(drKijun["小上定着地終記号"].ToString()) ?? 2;
                        dat_hari_kijun.FB_SHU_UWA_TEI_KBAI = this.convertInt(drKijun["小上定着地終径倍"].ToString()) ?? 0;
                        dat_hari_kijun.FB_SHU_UWA_TEI_LEN = this.convertDecimal(drKijun["小上定着地終長さ"].ToString()) ?? 0;
                        dat_hari_kijun.FB_SUI_UWA_TEI_TYPE = this.convertInt(drKijun["小上定着地水タイプ"].ToString()) ?? 1;
                        dat_hari_kijun.FB_SUI_UWA_TEI_KIGO = this.convertInt(drKijun["小上定着地水記号"].ToString()) ?? 2;
                        dat_hari_kijun.FB_SUI_UWA_TEI_KBAI = this.convertInt(drKijun["小上定着地水径倍"].ToString()) ?? 0;
                        dat_hari_kijun.FB_SUI_UWA_TEI_LEN = this.convertDecimal(drKijun["小上定着地水長さ"].ToString()) ?? 0;
                        dat_hari_kijun.FB_SHU_SHITA_TEI_TYPE = this.convertInt(drKijun["小下定着地終タイプ"].ToString()) ?? 1;
                        dat_hari_kijun.FB_SHU_SHITA_TEI_KIGO = this.convertInt(drKijun["小下定着地終記号"].ToString()) ?? 2;
                        dat_hari_kijun.FB_SHU_SHITA_TEI_KBAI = this.convertInt(drKijun["小下定着地終径倍"].ToString()) ?? 0;
                        dat_hari_kijun.FB_SHU_SHITA_TEI_LEN = this.convertDecimal(drKijun["小下定着地終長さ"].ToString()) ?? 0;
                        dat_hari_kijun.FB_SUI_SHITA_TEI_TYPE = this.convertInt(drKijun["小下定着地水タイプ"].ToString()) ?? 1;
                        dat_hari_kijun.FB_SUI_SHITA_TEI_KIGO = this.convertInt(drKijun["小下定着地水記号"].ToString()) ?? 2;
                        dat_hari_kijun.FB_SUI_SHITA_TEI_KBAI = this.convertInt(drKijun["小下定着地水径倍"].ToString()) ?? 0;
                        dat_hari_kijun.FB_SUI_SHITA_TEI_LEN = this.convertDecimal(drKijun["小下定着地水長さ"].ToString()) ?? 0;

                        //基礎小梁定着
                        dat_hari_kijun.FB_UWA_TGT_TYPE = dat_hari_kijun.B_UWA_TGT_TYPE;
                        // With the assignment just above, the FB joint and extension fields take
                        // the B values converted earlier in this iteration. Only the FB anchorage
                        // has dedicated columns.
                        dat_hari_kijun.FB_UWA_TGT_KIGO = dat_hari_kijun.B_UWA_TGT_KIGO;
                        dat_hari_kijun.FB_UWA_TGT_KBAI = dat_hari_kijun.B_UWA_TGT_KBAI;
                        dat_hari_kijun.FB_UWA_TGT_LEN = dat_hari_kijun.B_UWA_TGT_LEN;
                        dat_hari_kijun.FB_SHITA_TGT_TYPE = dat_hari_kijun.B_SHITA_TGT_TYPE;
                        dat_hari_kijun.FB_SHITA_TGT_KIGO = dat_hari_kijun.B_SHITA_TGT_KIGO;
                        dat_hari_kijun.FB_SHITA_TGT_KBAI = dat_hari_kijun.B_SHITA_TGT_KBAI;
                        dat_hari_kijun.FB_SHITA_TGT_LEN = dat_hari_kijun.B_SHITA_TGT_LEN;
                        dat_hari_kijun.FB_UWA_1DAN_YOT_DB_TYPE = dat_hari_kijun.B_UWA_1DAN_YOT_DB_TYPE;
                        dat_hari_kijun.FB_UWA_1DAN_YOT_DB_KBAI = dat_hari_kijun.B_UWA_1DAN_YOT_DB_KBAI;
                        dat_hari_kijun.FB_UWA_1DAN_YOT_DB_LEN = dat_hari_kijun.B_UWA_1DAN_YOT_DB_LEN;
                        dat_hari_kijun.FB_UWA_1DAN_YOT_RB_TYPE = dat_hari_kijun.B_UWA_1DAN_YOT_RB_TYPE;
                        dat_hari_kijun.FB_UWA_1DAN_YOT_RB_KBAI = dat_hari_kijun.B_UWA_1DAN_YOT_RB_KBAI;
                        dat_hari_kijun.FB_UWA_1DAN_YOT_RB_LEN = dat_hari_kijun.B_UWA_1DAN_YOT_RB_LEN;
                        dat_hari_kijun.FB_UWA_2DAN_YOT_DB_TYPE = dat_hari_kijun.B_UWA_2DAN_YOT_DB_TYPE;
                        dat_hari_kijun.FB_UWA_2DAN_YOT_DB_KBAI = dat_hari_kijun.B_UWA_2DAN_YOT_DB_KBAI;
                        dat_hari_kijun.FB_UWA_2DAN_YOT_DB_LEN = dat_hari_kijun.B_UWA_2DAN_YOT_DB_LEN;
                        dat_hari_kijun.FB_UWA_2DAN_YOT_RB_TYPE = dat_hari_kijun.B_UWA_2DAN_YOT_RB_TYPE;
                        dat_hari_kijun.FB_UWA_2DAN_YOT_RB_KBAI = dat_hari_kijun.B_UWA_2DAN_YOT_RB_KBAI;
                        dat_hari_kijun.FB_UWA_2DAN_YOT_RB_LEN = dat_hari_kijun.B_UWA_2DAN_YOT_RB_LEN;
                        dat_hari_kijun.FB_SHITA_1DAN_YOT_DB_TYPE = dat_hari_kijun.B_SHITA_1DAN_YOT_DB_TYPE;
                        dat_hari_kijun.FB_SHITA_1DAN_YOT_DB_KBAI = dat_hari_kijun.B_SHITA_1DAN_YOT_DB_KBAI;
                        dat_hari_kijun.FB_SHITA_1DAN_YOT_DB_LEN = dat_hari_kijun.B_SHITA_1DAN_YOT_DB_LEN;
                        dat_hari_kijun.FB_SHITA_1DAN_YOT_RB_TYPE = dat_hari_kijun.B_SHITA_1DAN_YOT_RB_TYPE;
                        dat_hari_kijun.FB_SHITA_1DAN_YOT_RB_KBAI = dat_hari_kijun.B_SHITA_1DAN_YOT_RB_KBAI;
                        dat_hari_kijun.FB_SHITA_1DAN_YOT_RB_LEN = dat_hari_kijun.B_SHITA_1DAN_YOT_RB_LEN;
                        dat_hari_kijun.FB_SHITA_2DAN_YOT_DB_TYPE = dat_hari_kijun.B_SHITA_2DAN_YOT_DB_TYPE;
                        dat_hari_kijun.FB_SHITA_2DAN_YOT_DB_KBAI = dat_hari_kijun.B_SHITA_2DAN_YOT_DB_KBAI;
                        dat_hari_kijun.FB_SHITA_2DAN_YOT_DB_LEN = dat_hari_kijun.B_SHITA_2DAN_YOT_DB_LEN;
                        dat_hari_kijun.FB_SHITA_2DAN_YOT_RB_TYPE = dat_hari_kijun.B_SHITA_2DAN_YOT_RB_TYPE;
                        dat_hari_kijun.FB_SHITA_2DAN_YOT_RB_KBAI = dat_hari_kijun.B_SHITA_2DAN_YOT_RB_KBAI;
                        dat_hari_kijun.FB_SHITA_2DAN_YOT_RB_LEN = dat_hari_kijun.B_SHITA_2DAN_YOT_RB_LEN;
                        // FB centre-extension fields inherit the B symbol defaults, 1 on top and 2
                        // at the bottom, whenever the B cells convert to null.
                        dat_hari_kijun.FB_UWA_CENTER_YOT_TYPE = dat_hari_kijun.B_UWA_CENTER_YOT_TYPE;
                        dat_hari_kijun.FB_UWA_CENTER_YOT_KIGO = dat_hari_kijun.B_UWA_CENTER_YOT_KIGO;
                        dat_hari_kijun.FB_UWA_CENTER_YOT_KBAI = dat_hari_kijun.B_UWA_CENTER_YOT_KBAI;
                        dat_hari_kijun.FB_UWA_CENTER_YOT_LEN = dat_hari_kijun.B_UWA_CENTER_YOT_LEN;
                        dat_hari_kijun.FB_SHITA_CENTER_YOT_TYPE = dat_hari_kijun.B_SHITA_CENTER_YOT_TYPE;
                        dat_hari_kijun.FB_SHITA_CENTER_YOT_KIGO = dat_hari_kijun.B_SHITA_CENTER_YOT_KIGO;
                        dat_hari_kijun.FB_SHITA_CENTER_YOT_KBAI = dat_hari_kijun.B_SHITA_CENTER_YOT_KBAI;
                        dat_hari_kijun.FB_SHITA_CENTER_YOT_LEN = dat_hari_kijun.B_SHITA_CENTER_YOT_LEN;



                        // Top and bottom anchorage quartets for the KATA_HARI fields use the same
                        // defaults as the G anchorages: type 1, symbol 2, multiple 0, length 0.
                        dat_hari_kijun.KATA_HARI_UWA_TEI_TYPE = this.convertInt(drKijun["片上定着タイプ"].ToString()) ?? 1;
                        dat_hari_kijun.KATA_HARI_UWA_TEI_KIGO = this.convertInt(drKijun["片上定着記号"].ToString()) ?? 2;
                        dat_hari_kijun.KATA_HARI_UWA_TEI_KBAI = this.convertInt(drKijun["片上定着径倍"].ToString()) ?? 0;
                        dat_hari_kijun.KATA_HARI_UWA_TEI_LEN = this.convertDecimal(drKijun["片上定着長さ"].ToString()) ?? 0;
                        dat_hari_kijun.KATA_HARI_SHITA_TEI_TYPE = this.convertInt(drKijun["片下定着タイプ"].ToString()) ?? 1;
                        dat_hari_kijun.KATA_HARI_SHITA_TEI_KIGO = this.convertInt(drKijun["片下定着記号"].ToString()) ?? 2;
                        dat_hari_kijun.KATA_HARI_SHITA_TEI_KBAI = this.convertInt(drKijun["片下定着径倍"].ToString()) ?? 0;
                        dat_hari_kijun.KATA_HARI_SHITA_TEI_LEN = this.convertDecimal(drKijun["片下定着長さ"].ToString()) ?? 0;

                        // The KATA length coefficients come from the secondary row as integers in
                        // pairs per beam kind and face, defaulting to 2 and 3. There are eight
                        // independent pairs, sixteen values in all, and none is derived from
                        // another field.
                        dat_hari_kijun.KATA_FG_UWA_TOP_LEN_KEISU_1 = this.convertInt(drKijunHR["片持基礎大梁上端鉄筋長１"].ToString()) ?? 2;
                        dat_hari_kijun.KATA_FG_UWA_TOP_LEN_KEISU_2 = this.convertInt(drKijunHR["片持基礎大梁上端鉄筋長２"].ToString()) ?? 3;
                        dat_hari_kijun.KATA_FG_SHITA_TOP_LEN_KEISU_1 = this.convertInt(drKijunHR["片持基礎大梁下端鉄筋長１"].ToString()) ?? 2;
                        dat_hari_kijun.KATA_FG_SHITA_TOP_LEN_KEISU_2 = this.convertInt(drKijunHR["片持基礎大梁下端鉄筋長２"].ToString()) ?? 3;

                        dat_hari_kijun.KATA_FB_UWA_TOP_LEN_KEISU_1 = this.convertInt(drKijunHR["片持基礎小梁上端鉄筋長１"].ToString()) ?? 2;
                        dat_hari_kijun.KATA_FB_UWA_TOP_LEN_KEISU_2 = this.convertInt(drKijunHR["片持基礎小梁上端鉄筋長２"].ToString()) ?? 3;
                        dat_hari_kijun.KATA_FB_SHITA_TOP_LEN_KEISU_1 = this.convertInt(drKijunHR["片持基礎小梁下端鉄筋長１"].ToString()) ?? 2;
                        dat_hari_kijun.KATA_FB_SHITA_TOP_LEN_KEISU_2 = this.convertInt(drKijunHR["片持基礎小梁下端鉄筋長２"].ToString()) ?? 3;
                        dat_hari_kijun.KATA_G_UWA_TOP_LEN_KEISU_1 = this.convertInt(drKijunHR["片持大梁上端鉄筋長１"].ToString()) ?? 2;
                        dat_hari_kijun.KATA_G_UWA_TOP_LEN_KEISU_2 = this.convertInt(drKijunHR["片持大梁上端鉄筋長２"].ToString()) ?? 3;
                        dat_hari_kijun.KATA_G_SHITA_TOP_LEN_KEISU_1 = this.convertInt(drKijunHR["片持大梁下端鉄筋長１"].ToString()) ?? 2;
                        dat_hari_kijun.KATA_G_SHITA_TOP_LEN_KEISU_2 = this.convertInt(drKijunHR["片持大梁下端鉄筋長２"].ToString()) ?? 3;
                        dat_hari_kijun.KATA_B_UWA_TOP_LEN_KEISU_1 = this.convertInt(drKijunHR["片持小梁上端鉄筋長１"].ToString()) ?? 2;
                        dat_hari_kijun.KATA_B_UWA_TOP_LEN_KEISU_2 = this.convertInt(drKijunHR["片持小梁上端鉄筋長２"].ToString()) ?? 3;
                        dat_hari_kijun.KATA_B_SHITA_TOP_LEN_KEISU_1 = this.convertInt(drKijunHR["片持小梁下端鉄筋長１"].ToString()) ?? 2;
                        dat_hari_kijun.KATA_B_SHITA_TOP_LEN_KEISU_2 = this.convertInt(drKijunHR["片持小梁下端鉄筋長２"].ToString()) ?? 3;


                        // Plate anchorage settings, all from the secondary row, come in eight
                        // blocks: IPAN and SAIJO, each for the 終 and 水 columns and for top and
                        // bottom faces. Each block holds a type, a symbol defaulting to 2, a
                        // multiple defaulting to 35, a decimal length defaulting to 0, and eleven
                        // integer coefficients. The coefficients default to 12, 3, 4, 12, 3, 4,
                        // 40, 12, 3, 4, 1.
                        dat_hari_kijun.IPAN_SHU_UWA_PLATE_TEI_TYPE = this.convertInt(drKijunHR["プレ一般終上タイプ"].ToString()) ?? 4;
                        dat_hari_kijun.IPAN_SHU_UWA_PLATE_TEI_KIGO = this.convertInt(drKijunHR["プレ一般終上記号"].ToString()) ?? 2;
                        dat_hari_kijun.IPAN_SHU_UWA_PLATE_TEI_KBAI = this.convertInt(drKijunHR["プレ一般終上径倍"].ToString()) ?? 35;
                        dat_hari_kijun.IPAN_SHU_UWA_PLATE_TEI_LEN = this.convertDecimal(drKijunHR["プレ一般終上長さ"].ToString()) ?? 0;
                        // The eleven coefficients are stored field by field. Their column names
                        // end in full-width numerals up to １１, so a name must match exactly or the
                        // row lookup throws.
                        dat_hari_kijun.IPAN_SHU_UWA_PLATE_TEI_KEISU_1 = this.convertInt(drKijunHR["プレ一般終上係数１"].ToString()) ?? 12;
                        dat_hari_kijun.IPAN_SHU_UWA_PLATE_TEI_KEISU_2 = this.convertInt(drKijunHR["プレ一般終上係数２"].ToString()) ?? 3;
                        dat_hari_kijun.IPAN_SHU_UWA_PLATE_TEI_KEISU_3 = this.convertInt(drKijunHR["プレ一般終上係数３"].ToString()) ?? 4;
                        dat_hari_kijun.IPAN_SHU_UWA_PLATE_TEI_KEISU_4 = this.convertInt(drKijunHR["プレ一般終上係数４"].ToString()) ?? 12;
                        dat_hari_kijun.IPAN_SHU_UWA_PLATE_TEI_KEISU_5 = this.convertInt(drKijunHR["プレ一般終上係数５"].ToString()) ?? 3;
                        dat_hari_kijun.IPAN_SHU_UWA_PLATE_TEI_KEISU_6 = this.convertInt(drKijunHR["プレ一般終上係数６"].ToString()) ?? 4;
                        dat_hari_kijun.IPAN_SHU_UWA_PLATE_TEI_KEISU_7 = this.convertInt(drKijunHR["プレ一般終上係数７"].ToString()) ?? 40;
                        dat_hari_kijun.IPAN_SHU_UWA_PLATE_TEI_KEISU_8 = this.convertInt(drKijunHR["プレ一般終上係数８"].ToString()) ?? 12;
                        dat_hari_kijun.IPAN_SHU_UWA_PLATE_TEI_KEISU_9 = this.convertInt(drKijunHR["プレ一般終上係数９"].ToString()) ?? 3;
                        dat_hari_kijun.IPAN_SHU_UWA_PLATE_TEI_KEISU_10 = this.convertInt(drKijunHR["プレ一般終上係数１０"].ToString()) ?? 4;
                        dat_hari_kijun.IPAN_SHU_UWA_PLATE_TEI_KEISU_11 = this.convertInt(drKijunHR["プレ一般終上係数１１"].ToString()) ?? 1;
                        // Bottom-face IPAN 終 block, with defaults identical to the top-face block
                        // above.
                        dat_hari_kijun.IPAN_SHU_SHITA_PLATE_TEI_TYPE = this.convertInt(drKijunHR["プレ一般終下タイプ"].ToString()) ?? 4;
                        dat_hari_kijun.IPAN_SHU_SHITA_PLATE_TEI_KIGO = this.convertInt(drKijunHR["プレ一般終下記号"].ToString()) ?? 2;
                        dat_hari_kijun.IPAN_SHU_SHITA_PLATE_TEI_KBAI = this.convertInt(drKijunHR["プレ一般終下径倍"].ToString()) ?? 35;
                        dat_hari_kijun.IPAN_SHU_SHITA_PLATE_TEI_LEN = this.convertDecimal(drKijunHR["プレ一般終下長さ"].ToString()) ?? 0;
                        dat_hari_kijun.IPAN_SHU_SHITA_PLATE_TEI_KEISU_1 = this.convertInt(drKijunHR["プレ一般終下係数１"].ToString()) ?? 12;
                        dat_hari_kijun.IPAN_SHU_SHITA_PLATE_TEI_KEISU_2 = this.convertInt(drKijunHR["プレ一般終下係数２"].ToString()) ?? 3;
                        dat_hari_kijun.IPAN_SHU_SHITA_PLATE_TEI_KEISU_3 = this.convertInt(drKijunHR["プレ一般終下係数３"].ToString()) ?? 4;
                        dat_hari_kijun.IPAN_SHU_SHITA_PLATE_TEI_KEISU_4 = this.convertInt(drKijunHR["プレ一般終下係数４"].ToString()) ?? 12;
                        dat_hari_kijun.IPAN_SHU_SHITA_PLATE_TEI_KEISU_5 = this.convertInt(drKijunHR["プレ一般終下係数５"].ToString()) ?? 3;
                        dat_hari_kijun.IPAN_SHU_SHITA_PLATE_TEI_KEISU_6 = this.convertInt(drKijunHR["プレ一般終下係数６"].ToString()) ?? 4;
                        dat_hari_kijun.IPAN_SHU_SHITA_PLATE_TEI_KEISU_7 = this.convertInt(drKijunHR["プレ一般終下係数７"].ToString()) ?? 40;
                        dat_hari_kijun.IPAN_SHU_SHITA_PLATE_TEI_KEISU_8 = this.convertInt(drKijunHR["プレ一般終下係数８"].ToString()) ?? 12;
                        dat_hari_kijun.IPAN_SHU_SHITA_PLATE_TEI_KEISU_9 = this.convertInt(drKijunHR["プレ一般終下係数９"].ToString()) ?? 3;
                        dat_hari_kijun.IPAN_SHU_SHITA_PLATE_TEI_KEISU_10 = this.convertInt(drKijunHR["プレ一般終下係数１０"].ToString()) ?? 4;
                        dat_hari_kijun.IPAN_SHU_SHITA_PLATE_TEI_KEISU_11 = this.convertInt(drKijunHR["プレ一般終下係数１１"].ToString()) ?? 1;

                        // IPAN 水 blocks, top then bottom, again default to type 4 with the same
                        // coefficient defaults.
                        dat_hari_kijun.IPAN_SUI_UWA_PLATE_TEI_TYPE = this.convertInt(drKijunHR["プレ一般水上タイプ"].ToString()) ?? 4;
                        dat_hari_kijun.IPAN_SUI_UWA_PLATE_TEI_KIGO = this.convertInt(drKijunHR["プレ一般水上記号"].ToString()) ?? 2;
                        dat_hari_kijun.IPAN_SUI_UWA_PLATE_TEI_KBAI = this.convertInt(drKijunHR["プレ一般水上径倍"].ToString()) ?? 35;
                        dat_hari_kijun.IPAN_SUI_UWA_PLATE_TEI_LEN = this.convertDecimal(drKijunHR["プレ一般水上長さ"].ToString()) ?? 0;
                        dat_hari_kijun.IPAN_SUI_UWA_PLATE_TEI_KEISU_1 = this.convertInt(drKijunHR["プレ一般水上係数１"].ToString()) ?? 12;
                        dat_hari_kijun.IPAN_SUI_UWA_PLATE_TEI_KEISU_2 = this.convertInt(drKijunHR["プレ一般水上係数２"].ToString()) ?? 3;
                        dat_hari_kijun.IPAN_SUI_UWA_PLATE_TEI_KEISU_3 = this.convertInt(drKijunHR["プレ一般水上係数３"].ToString()) ?? 4;
                        dat_hari_kijun.IPAN_SUI_UWA_PLATE_TEI_KEISU_4 = this.convertInt(drKijunHR["プレ一般水上係数４"].ToString()) ?? 12;
                        dat_hari_kijun.IPAN_SUI_UWA_PLATE_TEI_KEISU_5 = this.convertInt(drKijunHR["プレ一般水上係数５"].ToString()) ?? 3;
                        dat_hari_kijun.IPAN_SUI_UWA_PLATE_TEI_KEISU_6 = this.convertInt(drKijunHR["プレ一般水上係数６"].ToString()) ?? 4;
                        dat_hari_kijun.IPAN_SUI_UWA_PLATE_TEI_KEISU_7 = this.convertInt(drKijunHR["プレ一般水上係数７"].ToString()) ?? 40;
                        dat_hari_kijun.IPAN_SUI_UWA_PLATE_TEI_KEISU_8 = this.convertInt(drKijunHR["プレ一般水上係数８"].ToString()) ?? 12;
                        dat_hari_kijun.IPAN_SUI_UWA_PLATE_TEI_KEISU_9 = this.convertInt(drKijunHR["プレ一般水上係数９"].ToString()) ?? 3;
                        dat_hari_kijun.IPAN_SUI_UWA_PLATE_TEI_KEISU_10 = this.convertInt(drKijunHR["プレ一般水上係数１０"].ToString()) ?? 4;
                        dat_hari_kijun.IPAN_SUI_UWA_PLATE_TEI_KEISU_11 = this.convertInt(drKijunHR["プレ一般水上係数１１"].ToString()) ?? 1;
                        dat_hari_kijun.IPAN_SUI_SHITA_PLATE_TEI_TYPE = this.convertInt(drKijunHR["プレ一般水下タイプ"].ToString()) ?? 4;
                        dat_hari_kijun.IPAN_SUI_SHITA_PLATE_TEI_KIGO = this.convertInt(drKijunHR["プレ一般水下記号"].ToString()) ?? 2;
                        dat_hari_kijun.IPAN_SUI_SHITA_PLATE_TEI_KBAI = this.convertInt(drKijunHR["プレ一般水下径倍"].ToString()) ?? 35;
                        dat_hari_kijun.IPAN_SUI_SHITA_PLATE_TEI_LEN = this.convertDecimal(drKijunHR["プレ一般水下長さ"].ToString()) ?? 0;
                        dat_hari_kijun.IPAN_SUI_SHITA_PLATE_TEI_KEISU_1 = this.convertInt(drKijunHR["プレ一般水下係数１"].ToString()) ?? 12;
                        dat_hari_kijun.IPAN_SUI_SHITA_PLATE_TEI_KEISU_2 = this.convertInt(drKijunHR["プレ一般水下係数２"].ToString()) ?? 3;
                        dat_hari_kijun.IPAN_SUI_SHITA_PLATE_TEI_KEISU_3 = this.convertInt(drKijunHR["プレ一般水下係数３"].ToString()) ?? 4;
                        dat_hari_kijun.IPAN_SUI_SHITA_PLATE_TEI_KEISU_4 = this.convertInt(drKijunHR["プレ一般水下係数４"].ToString()) ?? 12;
                        dat_hari_kijun.IPAN_SUI_SHITA_PLATE_TEI_KEISU_5 = this.convertInt(drKijunHR["プレ一般水下係数５"].ToString()) ?? 3;
                        dat_hari_kijun.IPAN_SUI_SHITA_PLATE_TEI_KEISU_6 = this.convertInt(drKijunHR["プレ一般水下係数６"].ToString()) ?? 4;
                        dat_hari_kijun.IPAN_SUI_SHITA_PLATE_TEI_KEISU_7 = this.convertInt(drKijunHR["プレ一般水下係数７"].ToString()) ?? 40;
                        dat_hari_kijun.IPAN_SUI_SHITA_PLATE_TEI_KEISU_8 = this.convertInt(drKijunHR["プレ一般水下係数８"].ToString()) ?? 12;
                        dat_hari_kijun.IPAN_SUI_SHITA_PLATE_TEI_KEISU_9 = this.convertInt(drKijunHR["プレ一般水下係数９"].ToString()) ?? 3;
                        dat_hari_kijun.IPAN_SUI_SHITA_PLATE_TEI_KEISU_10 = this.convertInt(drKijunHR["プレ一般水下係数１０"].ToString()) ?? 4;
                        dat_hari_kijun.IPAN_SUI_SHITA_PLATE_TEI_KEISU_11 = this.convertInt(drKijunHR["プレ一般水下係数１１"].ToString()) ?? 1;
                        // This SAIJO top-face 終 block is the only plate block whose type defaults
                        // to 6. The other seven default to 4.
                        dat_hari_kijun.SAIJO_SHU_UWA_PLATE_TEI_TYPE = this.convertInt(drKijunHR["プレ最上終上タイプ"].ToString()) ?? 6;
                        dat_hari_kijun.SAIJO_SHU_UWA_PLATE_TEI_KIGO = this.convertInt(drKijunHR["プレ最上終上記号"].ToString()) ?? 2;
                        dat_hari_kijun.SAIJO_SHU_UWA_PLATE_TEI_KBAI = this.convertInt(drKijunHR["プレ最上終上径倍"].ToString()) ?? 35;
                        dat_hari_kijun.SAIJO_SHU_UWA_PLATE_TEI_LEN = this.convertDecimal(drKijunHR["プレ最上終上長さ"].ToString()) ?? 0;
                        dat_hari_kijun.SAIJO_SHU_UWA_PLATE_TEI_KEISU_1 = this.convertInt(drKijunHR["プレ最上終上係数１"].ToString()) ?? 12;
                        dat_hari_kijun.SAIJO_SHU_UWA_PLATE_TEI_KEISU_2 = this.convertInt(drKijunHR["プレ最上終上係数２"].ToString()) ?? 3;
                        dat_hari_kijun.SAIJO_SHU_UWA_PLATE_TEI_KEISU_3 = this.convertInt(drKijunHR["プレ最上終上係数３"].ToString()) ?? 4;
                        dat_hari_kijun.SAIJO_SHU_UWA_PLATE_TEI_KEISU_4 = this.convertInt(drKijunHR["プレ最上終上係数４"].ToString()) ?? 12;
                        dat_hari_kijun.SAIJO_SHU_UWA_PLATE_TEI_KEISU_5 = this.convertInt(drKijunHR["プレ最上終上係数５"].ToString()) ?? 3;
                        dat_hari_kijun.SAIJO_SHU_UWA_PLATE_TEI_KEISU_6 = this.convertInt(drKijunHR["プレ最上終上係数６"].ToString()) ?? 4;
                        dat_hari_kijun.SAIJO_SHU_UWA_PLATE_TEI_KEISU_7 = this.convertInt(drKijunHR["プレ最上終上係数７"].ToString()) ?? 40;
                        dat_hari_kijun.SAIJO_SHU_UWA_PLATE_TEI_KEISU_8 = this.convertInt(drKijunHR["プレ最上終上係数８"].ToString()) ?? 12;
                        dat_hari_kijun.SAIJO_SHU_UWA_PLATE_TEI_KEISU_9 = this.convertInt(drKijunHR["プレ最上終上係数９"].ToString()) ?? 3;
                        dat_hari_kijun.SAIJO_SHU_UWA_PLATE_TEI_KEISU_10 = this.convertInt(drKijunHR["プレ最上終上係数１０"].ToString()) ?? 4;
                        dat_hari_kijun.SAIJO_SHU_UWA_PLATE_TEI_KEISU_11 = this.convertInt(drKijunHR["プレ最上終上係数１１"].ToString()) ?? 1;
                        // The remaining SAIJO blocks return to type 4, so only SAIJO_SHU_UWA
                        // differs in its type default.
                        dat_hari_kijun.SAIJO_SHU_SHITA_PLATE_TEI_TYPE = this.convertInt(drKijunHR["プレ最上終下タイプ"].ToString()) ?? 4;
                        dat_hari_kijun.SAIJO_SHU_SHITA_PLATE_TEI_KIGO = this.convertInt(drKijunHR["プレ最上終下記号"].ToString()) ?? 2;
                        dat_hari_kijun.SAIJO_SHU_SHITA_PLATE_TEI_KBAI = this.convertInt(drKijunHR["プレ最上終下径倍"].ToString()) ?? 35;
                        dat_hari_kijun.SAIJO_SHU_SHITA_PLATE_TEI_LEN = this.convertDecimal(drKijunHR["プレ最上終下長さ"].ToString()) ?? 0;
                        dat_hari_kijun.SAIJO_SHU_SHITA_PLATE_TEI_KEISU_1 = this.convertInt(drKijunHR["プレ最上終下係数１"].ToString()) ?? 12;
                        dat_hari_kijun.SAIJO_SHU_SHITA_PLATE_TEI_KEISU_2 = this.convertInt(drKijunHR["プレ最上終下係数２"].ToString()) ?? 3;
                        dat_hari_kijun.SAIJO_SHU_SHITA_PLATE_TEI_KEISU_3 = this.convertInt(drKijunHR["プレ最上終下係数３"].ToString()) ?? 4;
                        dat_hari_kijun.SAIJO_SHU_SHITA_PLATE_TEI_KEISU_4 = this.convertInt(drKijunHR["プレ最上終下係数４"].ToString()) ?? 12;
                        dat_hari_kijun.SAIJO_SHU_SHITA_PLATE_TEI_KEISU_5 = this.convertInt(drKijunHR["プレ最上終下係数５"].ToString()) ?? 3;
                        dat_hari_kijun.SAIJO_SHU_SHITA_PLATE_TEI_KEISU_6 = this.convertInt(drKijunHR["プレ最上終下係数６"].ToString()) ?? 4;
                        dat_hari_kijun.SAIJO_SHU_SHITA_PLATE_TEI_KEISU_7 = this.convertInt(drKijunHR["プレ最上終下係数７"].ToString()) ?? 40;
                        dat_hari_kijun.SAIJO_SHU_SHITA_PLATE_TEI_KEISU_8 = this.convertInt(drKijunHR["プレ最上終下係数８"].ToString()) ?? 12;
                        dat_hari_kijun.SAIJO_SHU_SHITA_PLATE_TEI_KEISU_9 = this.convertInt(drKijunHR["プレ最上終下係数９"].ToString()) ?? 3;
                        dat_hari_kijun.SAIJO_SHU_SHITA_PLATE_TEI_KEISU_10 = this.convertInt(drKijunHR["プレ最上終下係数１０"].ToString()) ?? 4;
                        dat_hari_kijun.SAIJO_SHU_SHITA_PLATE_TEI_KEISU_11 = this.convertInt(drKijunHR["プレ最上終下係数１１"].ToString()) ?? 1;
                        dat_hari_kijun.SAIJO_SUI_UWA_PLATE_TEI_TYPE = this.convertInt(drKijunHR["プレ最上水上タイプ"].ToString()) ?? 4;
                        dat_hari_kijun.SAIJO_SUI_UWA_PLATE_TEI_KIGO = this.convertInt(drKijunHR["プレ最上水上記号"].ToString()) ?? 2;
                        dat_hari_kijun.SAIJO_SUI_UWA_PLATE_TEI_KBAI = this.convertInt(drKijunHR["プレ最上水上径倍"].ToString()) ?? 35;
                        dat_hari_kijun.SAIJO_SUI_UWA_PLATE_TEI_LEN = this.convertDecimal(drKijunHR["プレ最上水上長さ"].ToString()) ?? 0;
                        dat_hari_kijun.SAIJO_SUI_UWA_PLATE_TEI_KEISU_1 = this.convertInt(drKijunHR["プレ最上水上係数１"].ToString()) ?? 12;
                        dat_hari_kijun.SAIJO_SUI_UWA_PLATE_TEI_KEISU_2 = this.convertInt(drKijunHR["プレ最上水上係数２"].ToString()) ?? 3;
                        dat_hari_kijun.SAIJO_SUI_UWA_PLATE_TEI_KEISU_3 = this.convertInt(drKijunHR["プレ最上水上係数３"].ToString()) ?? 4;
                        dat_hari_kijun.SAIJO_SUI_UWA_PLATE_TEI_KEISU_4 = this.convertInt(drKijunHR["プレ最上水上係数４"].ToString()) ?? 12;
                        dat_hari_kijun.SAIJO_SUI_UWA_PLATE_TEI_KEISU_5 = this.convertInt(drKijunHR["プレ最上水上係数５"].ToString()) ?? 3;
                        dat_hari_kijun.SAIJO_SUI_UWA_PLATE_TEI_KEISU_6 = this.convertInt(drKijunHR["プレ最上水上係数６"].ToString()) ?? 4;
                        dat_hari_kijun.SAIJO_SUI_UWA_PLATE_TEI_KEISU_7 = this.convertInt(drKijunHR["プレ最上水上係数７"].ToString()) ?? 40;
                        dat_hari_kijun.SAIJO_SUI_UWA_PLATE_TEI_KEISU_8 = this.convertInt(drKijunHR["プレ最上水上係数８"].ToString()) ?? 12;
                        dat_hari_kijun.SAIJO_SUI_UWA_PLATE_TEI_KEISU_9 = this.convertInt(drKijunHR["プレ最上水上係数９"].ToString()) ?? 3;
                        dat_hari_kijun.SAIJO_SUI_UWA_PLATE_TEI_KEISU_10 = this.convertInt(drKijunHR["プレ最上水上係数１０"].ToString()) ?? 4;
                        dat_hari_kijun.SAIJO_SUI_UWA_PLATE_TEI_KEISU_11 = this.convertInt(drKijunHR["プレ最上水上係数１１"].ToString()) ?? 1;
                        dat_hari_kijun.SAIJO_SUI_SHITA_PLATE_TEI_TYPE = this.convertInt(drKijunHR["プレ最上水下タイプ"].ToString()) ?? 4;
                        dat_hari_kijun.SAIJO_SUI_SHITA_PLATE_TEI_KIGO = this.convertInt(drKijunHR["プレ最上水下記号"].ToString()) ?? 2;
                        dat_hari_kijun.SAIJO_SUI_SHITA_PLATE_TEI_KBAI = this.convertInt(drKijunHR["プレ最上水下径倍"].ToString()) ?? 35;
                        dat_hari_kijun.SAIJO_SUI_SHITA_PLATE_TEI_LEN = this.convertDecimal(drKijunHR["プレ最上水下長さ"].ToString()) ?? 0;
                        dat_hari_kijun.SAIJO_SUI_SHITA_PLATE_TEI_KEISU_1 = this.convertInt(drKijunHR["プレ最上水下係数１"].ToString()) ?? 12;
                        dat_hari_kijun.SAIJO_SUI_SHITA_PLATE_TEI_KEISU_2 = this.convertInt(drKijunHR["プレ最上水下係数２"].ToString()) ?? 3;
                        dat_hari_kijun.SAIJO_SUI_SHITA_PLATE_TEI_KEISU_3 = this.convertInt(drKijunHR["プレ最上水下係数３"].ToString()) ?? 4;
                        dat_hari_kijun.SAIJO_SUI_SHITA_PLATE_TEI_KEISU_4 = this.convertInt(drKijunHR["プレ最上水下係数４"].ToString()) ?? 12;
                        dat_hari_kijun.SAIJO_SUI_SHITA_PLATE_TEI_KEISU_5 = this.convertInt(drKijunHR["プレ最上水下係数５"].ToString()) ?? 3;
                        dat_hari_kijun.SAIJO_SUI_SHITA_PLATE_TEI_KEISU_6 = this.convertInt(drKijunHR["プレ最上水下係数６"].ToString()) ?? 4;
                        dat_hari_kijun.SAIJO_SUI_SHITA_PLATE_TEI_KEISU_7 = this.convertInt(drKijunHR["プレ最上水下係数７"].ToString()) ?? 40;
                        dat_hari_kijun.SAIJO_SUI_SHITA_PLATE_TEI_KEISU_8 = this.convertInt(drKijunHR["プレ最上水下係数８"].ToString()) ?? 12;
                        dat_hari_kijun.SAIJO_SUI_SHITA_PLATE_TEI_KEISU_9 = this.convertInt(drKijunHR["プレ最上水下係数９"].ToString()) ?? 3;
                        dat_hari_kijun.SAIJO_SUI_SHITA_PLATE_TEI_KEISU_10 = this.convertInt(drKijunHR["プレ最上水下係数１０"].ToString()) ?? 4;
                        dat_hari_kijun.SAIJO_SUI_SHITA_PLATE_TEI_KEISU_11 = this.convertInt(drKijunHR["プレ最上水下係数１１"].ToString()) ?? 1;
                        // End-bar coefficient pairs come from the primary row. For continuous
                        // beams there are outer, centre and inner positions, defaulting to 1 and
                        // 4, 1 and 2, and 1 and 4.
                        dat_hari_kijun.B_RBARI_GAI_SHITA_END_KEISU_1 = this.convertInt(drKijun["連続端部外１"].ToString()) ?? 1;
                        dat_hari_kijun.B_RBARI_GAI_SHITA_END_KEISU_2 = this.convertInt(drKijun["連続端部外２"].ToString()) ?? 4;
                        dat_hari_kijun.B_RBARI_CHUO_SHITA_END_KEISU_1 = this.convertInt(drKijun["連続端部中１"].ToString()) ?? 1;
                        dat_hari_kijun.B_RBARI_CHUO_SHITA_END_KEISU_2 = this.convertInt(drKijun["連続端部中２"].ToString()) ?? 2;
                        dat_hari_kijun.B_RBARI_NAI_SHITA_END_KEISU_1 = this.convertInt(drKijun["連続端部内１"].ToString()) ?? 1;
                        dat_hari_kijun.B_RBARI_NAI_SHITA_END_KEISU_2 = this.convertInt(drKijun["連続端部内２"].ToString()) ?? 4;
                        // Single-beam pairs have only end and centre positions, defaulting to 1
                        // and 4 and 1 and 2.
                        dat_hari_kijun.B_TBARI_TAN_SHITA_END_KEISU_1 = this.convertInt(drKijun["単独端部１"].ToString()) ?? 1;
                        dat_hari_kijun.B_TBARI_TAN_SHITA_END_KEISU_2 = this.convertInt(drKijun["単独端部２"].ToString()) ?? 4;
                        dat_hari_kijun.B_TBARI_CHUO_SHITA_END_KEISU_1 = this.convertInt(drKijun["単独中央１"].ToString()) ?? 1;
                        dat_hari_kijun.B_TBARI_CHUO_SHITA_END_KEISU_2 = this.convertInt(drKijun["単独中央２"].ToString()) ?? 2;
                        // The application type for the end bars defaults to 2.
                        dat_hari_kijun.B_SHITA_END_TEKIYO_TYPE = this.convertInt(drKijun["エンド筋適用タイプ"].ToString()) ?? 2;
                        // Web-bar settings for IBARI and KBARI each start with an anchorage
                        // quartet (type 3, symbol 2) and a joint quartet (type 3, symbol 1), both
                        // with multiple and length defaulting to 0.
                        dat_hari_kijun.IBARI_HARA_TEI_TYPE = this.convertInt(drKijun["腹般定着タイプ"].ToString()) ?? 3;
                        dat_hari_kijun.IBARI_HARA_TEI_KIGO = this.convertInt(drKijun["腹般定着記号"].ToString()) ?? 2;
                        dat_hari_kijun.IBARI_HARA_TEI_KBAI = this.convertInt(drKijun["腹般定着径倍"].ToString()) ?? 0;
                        dat_hari_kijun.IBARI_HARA_TEI_LEN = this.convertDecimal(drKijun["腹般定着長さ"].ToString()) ?? 0;
                        dat_hari_kijun.IBARI_HARA_TGT_TYPE = this.convertInt(drKijun["腹般継手タイプ"].ToString()) ?? 3;
                        dat_hari_kijun.IBARI_HARA_TGT_KIGO = this.convertInt(drKijun["腹般継手記号"].ToString()) ?? 1;
                        dat_hari_kijun.IBARI_HARA_TGT_KBAI = this.convertInt(drKijun["腹般継手径倍"].ToString()) ?? 0;
                        dat_hari_kijun.IBARI_HARA_TGT_LEN = this.convertDecimal(drKijun["腹般継手長さ"].ToString()) ?? 0;
                        // Depth, diameter and count are integers. Depth defaults to 600 and count
                        // to 2 in both web cases, while the diameter defaults to 10 here and 13
                        // for KBARI.
                        dat_hari_kijun.IBARI_HARA_HARI_SEI = this.convertInt(drKijun["腹般成長さ"].ToString()) ?? 600;
                        dat_hari_kijun.IBARI_HARA_KEI = this.convertInt(drKijun["腹般径"].ToString()) ?? 10;
                        dat_hari_kijun.IBARI_HARA_HON = this.convertInt(drKijun["腹般本数"].ToString()) ?? 2;
                        // KBARI web anchorage and joint quartets repeat the IBARI defaults.
                        dat_hari_kijun.KBARI_HARA_TEI_TYPE = this.convertInt(drKijun["腹地定着タイプ"].ToString()) ?? 3;
                        dat_hari_kijun.KBARI_HARA_TEI_KIGO = this.convertInt(drKijun["腹地定着記号"].ToString()) ?? 2;
                        dat_hari_kijun.KBARI_HARA_TEI_KBAI = this.convertInt(drKijun["腹地定着径倍"].ToString()) ?? 0;
                        dat_hari_kijun.KBARI_HARA_TEI_LEN = this.convertDecimal(drKijun["腹地定着長さ"].ToString()) ?? 0;
                        dat_hari_kijun.KBARI_HARA_TGT_TYPE = this.convertInt(drKijun["腹地継手タイプ"].ToString()) ?? 3;
                        dat_hari_kijun.KBARI_HARA_TGT_KIGO = this.convertInt(drKijun["腹地継手記号"].ToString()) ?? 1;
                        dat_hari_kijun.KBARI_HARA_TGT_KBAI = this.convertInt(drKijun["腹地継手径倍"].ToString()) ?? 0;
                        dat_hari_kijun.KBARI_HARA_TGT_LEN = this.convertDecimal(drKijun["腹地継手長さ"].ToString()) ?? 0;
                        dat_hari_kijun.KBARI_HARA_HARI_SEI = this.convertInt(drKijun["腹地成長さ"].ToString()) ?? 600;
                        dat_hari_kijun.KBARI_HARA_KEI = this.convertInt(drKijun["腹地径"].ToString()) ?? 13;
                        dat_hari_kijun.KBARI_HARA_HON = this.convertInt(drKijun["腹地本数"].ToString()) ?? 2;
                        // This single web-joint setting is the only web field read from the
                        // secondary row. It defaults to 0.
                        dat_hari_kijun.HARA_RBARI_TGT_KASHO_KEISOKU_TYPE = this.convertInt(drKijunHR["腹筋継手連続タイプ"].ToString()) ?? 0;
                        // Width-stop diameters default to 10 and pitches to 999 whenever the cell
                        // does not convert.
                        dat_hari_kijun.IBARI_HABADOME_KEI = this.convertInt(drKijun["巾止般径"].ToString()) ?? 10;
                        dat_hari_kijun.IBARI_HABADOME_PITCH = this.convertInt(drKijun["巾止般ピッチ"].ToString()) ?? 999;
                        dat_hari_kijun.KBARI_HABADOME_KEI = this.convertInt(drKijun["巾止地径"].ToString()) ?? 10;
                        dat_hari_kijun.KBARI_HABADOME_PITCH = this.convertInt(drKijun["巾止地ピッチ"].ToString()) ?? 999;
                        // Each of the six stirrup groups reads a form code, diameter, pitch, count
                        // and weld setting from the primary row. The form code stays a trimmed
                        // string defaulting to "1". Pitch defaults to 200, count to 2 and weld
                        // setting to 1.
                        dat_hari_kijun.IBARI_GAI_ST_KEISHIKI_KBN = this.convertStringAndTrim(drKijun["ＳＴ般外形式"].ToString()) ?? "1";
                        dat_hari_kijun.IBARI_GAI_ST_KEI = this.convertInt(drKijun["ＳＴ般外径"].ToString()) ?? 10;
                        dat_hari_kijun.IBARI_GAI_ST_PITCH = this.convertInt(drKijun["ＳＴ般外ピッチ"].ToString()) ?? 200;
                        dat_hari_kijun.IBARI_GAI_ST_HON = this.convertInt(drKijun["ＳＴ般外１本数"].ToString()) ?? 2;
                        dat_hari_kijun.IBARI_GAI_ST_YOSETSU_KASHO = this.convertInt(drKijun["ＳＴ般外５溶接"].ToString()) ?? 1;
                        // Stirrup joint fields have no columns. All six stirrup groups copy the G
                        // top joint quartet converted earlier, so these lines must stay below that
                        // read.
                        dat_hari_kijun.IBARI_GAI_ST_TGT_TYPE = dat_hari_kijun.G_UWA_TGT_TYPE;
                        dat_hari_kijun.IBARI_GAI_ST_TGT_KIGO = dat_hari_kijun.G_UWA_TGT_KIGO;
                        dat_hari_kijun.IBARI_GAI_ST_TGT_KBAI = dat_hari_kijun.G_UWA_TGT_KBAI;
                        dat_hari_kijun.IBARI_GAI_ST_TGT_LEN = dat_hari_kijun.G_UWA_TGT_LEN;
                        dat_hari_kijun.IBARI_CHUO_ST_KEISHIKI_KBN = this.convertStringAndTrim(drKijun["ＳＴ般中形式"].ToString()) ?? "1";
                        dat_hari_kijun.IBARI_CHUO_ST_KEI = this.convertInt(drKijun["ＳＴ般中径"].ToString()) ?? 10;
                        dat_hari_kijun.IBARI_CHUO_ST_PITCH = this.convertInt(drKijun["ＳＴ般中ピッチ"].ToString()) ?? 200;
                        dat_hari_kijun.IBARI_CHUO_ST_HON = this.convertInt(drKijun["ＳＴ般中１本数"].ToString()) ?? 2;
                        dat_hari_kijun.IBARI_CHUO_ST_YOSETSU_KASHO = this.convertInt(drKijun["ＳＴ般中５溶接"].ToString()) ?? 1;
                        dat_hari_kijun.IBARI_CHUO_ST_TGT_TYPE = dat_hari_kijun.G_UWA_TGT_TYPE;
                        dat_hari_kijun.IBARI_CHUO_ST_TGT_KIGO = dat_hari_kijun.G_UWA_TGT_KIGO;
                        dat_hari_kijun.IBARI_CHUO_ST_TGT_KBAI = dat_hari_kijun.G_UWA_TGT_KBAI;
                        dat_hari_kijun.IBARI_CHUO_ST_TGT_LEN = dat_hari_kijun.G_UWA_TGT_LEN;
                        dat_hari_kijun.IBARI_NAI_ST_KEISHIKI_KBN = this.convertStringAndTrim(drKijun["ＳＴ般内形式"].ToString()) ?? "1";
                        dat_hari_kijun.IBARI_NAI_ST_KEI = this.convertInt(drKijun["ＳＴ般内径"].ToString()) ?? 10;
                        dat_hari_kijun.IBARI_NAI_ST_PITCH = this.convertInt(drKijun["ＳＴ般内ピッチ"].ToString()) ?? 200;
                        dat_hari_kijun.IBARI_NAI_ST_HON = this.convertInt(drKijun["ＳＴ般内１本数"].ToString()) ?? 2;
                        dat_hari_kijun.IBARI_NAI_ST_YOSETSU_KASHO = this.convertInt(drKijun["ＳＴ般内５溶接"].ToString()) ?? 1;
                        dat_hari_kijun.IBARI_NAI_ST_TGT_TYPE = dat_hari_kijun.G_UWA_TGT_TYPE;
                        dat_hari_kijun.IBARI_NAI_ST_TGT_KIGO = dat_hari_kijun.G_UWA_TGT_KIGO;
                        dat_hari_kijun.IBARI_NAI_ST_TGT_KBAI = dat_hari_kijun.G_UWA_TGT_KBAI;
                        dat_hari_kijun.IBARI_NAI_ST_TGT_LEN = dat_hari_kijun.G_UWA_TGT_LEN;
                        // KBARI stirrup groups differ from the IBARI ones only in the diameter
                        // default, which is 13 instead of 10.
                        dat_hari_kijun.KBARI_GAI_ST_KEISHIKI_KBN = this.convertStringAndTrim(drKijun["ＳＴ地外形式"].ToString()) ?? "1";
                        dat_hari_kijun.KBARI_GAI_ST_KEI = this.convertInt(drKijun["ＳＴ地外径"].ToString()) ?? 13;
                        dat_hari_kijun.KBARI_GAI_ST_PITCH = this.convertInt(drKijun["ＳＴ地外ピッチ"].ToString()) ?? 200;
                        dat_hari_kijun.KBARI_GAI_ST_HON = this.convertInt(drKijun["ＳＴ地外１本数"].ToString()) ?? 2;
                        dat_hari_kijun.KBARI_GAI_ST_YOSETSU_KASHO = this.convertInt(drKijun["ＳＴ地外５溶接"].ToString()) ?? 1;
                        dat_hari_kijun.KBARI_GAI_ST_TGT_TYPE = dat_hari_kijun.G_UWA_TGT_TYPE;
                        dat_hari_kijun.KBARI_GAI_ST_TGT_KIGO = dat_hari_kijun.G_UWA_TGT_KIGO;
                        dat_hari_kijun.KBARI_GAI_ST_TGT_KBAI = dat_hari_kijun.G_UWA_TGT_KBAI;
                        dat_hari_kijun.KBARI_GAI_ST_TGT_LEN = dat_hari_kijun.G_UWA_TGT_LEN;
                        dat_hari_kijun.KBARI_CHUO_ST_KEISHIKI_KBN = this.convertStringAndTrim(drKijun["ＳＴ地中形式"].ToString()) ?? "1";
                        dat_hari_kijun.KBARI_CHUO_ST_KEI = this.convertInt(drKijun["ＳＴ地中径"].ToString()) ?? 13;
                        dat_hari_kijun.KBARI_CHUO_ST_PITCH = this.convertInt(drKijun["ＳＴ地中ピッチ"].ToString()) ?? 200;
                        dat_hari_kijun.KBARI_CHUO_ST_HON = this.convertInt(drKijun["ＳＴ地中１本数"].ToString()) ?? 2;
                        dat_hari_kijun.KBARI_CHUO_ST_YOSETSU_KASHO = this.convertInt(drKijun["ＳＴ地中５溶接"].ToString()) ?? 1;
                        dat_hari_kijun.KBARI_CHUO_ST_TGT_TYPE = dat_hari_kijun.G_UWA_TGT_TYPE;
                        dat_hari_kijun.KBARI_CHUO_ST_TGT_KIGO = dat_hari_kijun.G_UWA_TGT_KIGO;
                        dat_hari_kijun.KBARI_CHUO_ST_TGT_KBAI = dat_hari_kijun.G_UWA_TGT_KBAI;
                        dat_hari_kijun.KBARI_CHUO_ST_TGT_LEN = dat_hari_kijun.G_UWA_TGT_LEN;
                        dat_hari_kijun.KBARI_NAI_ST_KEISHIKI_KBN = this.convertStringAndTrim(drKijun["ＳＴ地内形式"].ToString()) ?? "1";
                        dat_hari_kijun.KBARI_NAI_ST_KEI = this.convertInt(drKijun["ＳＴ地内径"].ToString()) ?? 13;
                        dat_hari_kijun.KBARI_NAI_ST_PITCH = this.convertInt(drKijun["ＳＴ地内ピッチ"].ToString()) ?? 200;
                        dat_hari_kijun.KBARI_NAI_ST_HON = this.convertInt(drKijun["ＳＴ地内１本数"].ToString()) ?? 2;
                        dat_hari_kijun.KBARI_NAI_ST_YOSETSU_KASHO = this.convertInt(drKijun["ＳＴ地内５溶接"].ToString()) ?? 1;
                        dat_hari_kijun.KBARI_NAI_ST_TGT_TYPE = dat_hari_kijun.G_UWA_TGT_TYPE;
                        dat_hari_kijun.KBARI_NAI_ST_TGT_KIGO = dat_hari_kijun.G_UWA_TGT_KIGO;
                        dat_hari_kijun.KBARI_NAI_ST_TGT_KBAI = dat_hari_kijun.G_UWA_TGT_KBAI;
                        dat_hari_kijun.KBARI_NAI_ST_TGT_LEN = dat_hari_kijun.G_UWA_TGT_LEN;
                        // The stirrup allocation range defaults to 0.
                        dat_hari_kijun.ST_WARI_HANI = this.convertInt(drKijun["スターラップ割付範囲"].ToString()) ?? 0;
                        dat_hari_kijun.IBARI_NIDANUKE_KEI = this.convertInt(drKijun["二受般径"].ToString()) ?? 10;
                        // The multiplication applies to the nullable result before ??, because *
                        // binds tighter. A converted 25 gives 250, while a null stays null through
                        // the lifted multiply and then falls back to 0. The stored pitch is
                        // therefore ten times the source value, and the default itself is not
                        // scaled.
                        dat_hari_kijun.IBARI_NIDANUKE_PITCH = this.convertInt(drKijun["二受般ピッチ"].ToString()) * 10 ?? 0;
                        dat_hari_kijun.KBARI_NIDANUKE_KEI = this.convertInt(drKijun["二受地径"].ToString()) ?? 10;
                        // The same tenfold scaling applies to the KBARI pitch. The count on the
                        // next line is stored as converted, with default 3.
                        dat_hari_kijun.KBARI_NIDANUKE_PITCH = this.convertInt(drKijun["二受地ピッチ"].ToString()) * 10 ?? 0;
                        dat_hari_kijun.NIDANUKE_HON = this.convertInt(drKijun["二段受本数"].ToString()) ?? 3;
                        // Column-width type codes are stored as integers defaulting to 2 for both
                        // G and FG. Nothing here checks them against other fields.
                        dat_hari_kijun.HASHIRA_HABA_SAIJO_G_TYPE = this.convertInt(drKijun["柱巾Ｇ"].ToString()) ?? 2;
                        dat_hari_kijun.HASHIRA_HABA_FG_TYPE = this.convertInt(drKijun["柱巾ＦＧ"].ToString()) ?? 2;
                        // These three type codes each default to 1, like SAIJO_UWA_TEI_TYPE below.
                        // That field is separate from the SAIJO plate blocks above.
                        dat_hari_kijun.HASHIRA_HABA_SAIJO_G_RENTAN_TYPE = this.convertInt(drKijun["最上階水平定着タイプ"].ToString()) ?? 1;
                        dat_hari_kijun.HASHIRA_HABA_G_KAIBAI_HIROI_TYPE = this.convertInt(drKijun["大梁階倍タイプ"].ToString()) ?? 1;
                        dat_hari_kijun.HASHIRA_HABA_FG_SOKOSA_TYPE = this.convertInt(drKijun["柱巾底差"].ToString()) ?? 1;
                        dat_hari_kijun.SAIJO_UWA_TEI_TYPE = this.convertInt(drKijun["最上定着終タイプ"].ToString()) ?? 1;
                        // The haunch type code is kept as trimmed text with default "1", while the
                        // lifting type is an integer defaulting to 3.
                        dat_hari_kijun.HANCHI_TYPE_KBN = this.convertStringAndTrim(drKijun["ハンチタイプ"].ToString()) ?? "1";
                        dat_hari_kijun.TSURI_TYPE = this.convertInt(drKijun["吊上げタイプ"].ToString()) ?? 3;



                        // Each haunch anchorage is an expression string plus an integer length.
                        // The trimmed text, or "L1" when conversion yields null, is passed through
                        // replaceStoL, and the field is overwritten with the result. The default
                        // therefore goes through the same rewrite as source text.
                        dat_hari_kijun.FG_HANCHI_TEI_LEN_SHIKI = this.convertStringAndTrim(drKijunHR["基礎大梁ハンチ定着１"].ToString()) ?? "L1";
                        // replaceStoL runs on the value after the fallback, never on the raw cell
                        // text.
                        dat_hari_kijun.FG_HANCHI_TEI_LEN_SHIKI = this.replaceStoL(dat_hari_kijun.FG_HANCHI_TEI_LEN_SHIKI);
                        // The length half of each haunch pair defaults to 0.
                        dat_hari_kijun.FG_HANCHI_TEI_LEN = this.convertInt(drKijunHR["基礎大梁ハンチ定着２"].ToString()) ?? 0;

                        // FB, G and B haunch pairs repeat the FG pattern: "L1" default,
                        // replaceStoL rewrite, then an integer length defaulting to 0.
                        dat_hari_kijun.FB_HANCHI_TEI_LEN_SHIKI = this.convertStringAndTrim(drKijunHR["基礎小梁ハンチ定着１"].ToString()) ?? "L1";
                        dat_hari_kijun.FB_HANCHI_TEI_LEN_SHIKI = this.replaceStoL(dat_hari_kijun.FB_HANCHI_TEI_LEN_SHIKI);
                        dat_hari_kijun.FB_HANCHI_TEI_LEN = this.convertInt(drKijunHR["基礎小梁ハンチ定着２"].ToString()) ?? 0;

                        dat_hari_kijun.G_HANCHI_TEI_LEN_SHIKI = this.convertStringAndTrim(drKijunHR["大梁ハンチ定着１"].ToString()) ?? "L1";
                        dat_hari_kijun.G_HANCHI_TEI_LEN_SHIKI = this.replaceStoL(dat_hari_kijun.G_HANCHI_TEI_LEN_SHIKI);
                        dat_hari_kijun.G_HANCHI_TEI_LEN = this.convertInt(drKijunHR["大梁ハンチ定着２"].ToString()) ?? 0;

                        dat_hari_kijun.B_HANCHI_TEI_LEN_SHIKI = this.convertStringAndTrim(drKijunHR["小梁ハンチ定着１"].ToString()) ?? "L1";
                        dat_hari_kijun.B_HANCHI_TEI_LEN_SHIKI = this.replaceStoL(dat_hari_kijun.B_HANCHI_TEI_LEN_SHIKI);
                        dat_hari_kijun.B_HANCHI_TEI_LEN = this.convertInt(drKijunHR["小梁ハンチ定着２"].ToString()) ?? 0;


                        // The spiral joint type defaults to 3, and its three integer coefficients
                        // default to 40, 50 and 50. All four come from the primary row.
                        dat_hari_kijun.SPIRAL_TGT_TYPE = this.convertInt(drKijun["スパイラル継手タイプ"].ToString()) ?? 3;
                        dat_hari_kijun.SPIRAL_TGT_KEISU_1 = this.convertInt(drKijun["スパイラル重量"].ToString()) ?? 40;
                        dat_hari_kijun.SPIRAL_TGT_KEISU_2 = this.convertInt(drKijun["スパイラル継手"].ToString()) ?? 50;
                        dat_hari_kijun.SPIRAL_TGT_KEISU_3 = this.convertInt(drKijun["スパイラル継手２"].ToString()) ?? 50;

                        // Settings for the two TTHOKYO sets and the YKHOKYO set come from the
                        // secondary row. The S and E thresholds are decimals, defaulting to 0 and
                        // 1 for both TTHOKYO sets. Material codes stay as trimmed strings
                        // defaulting to "3".
                        dat_hari_kijun.TTHOKYO_1_HANDAN_KIJUN_S = this.convertDecimal(drKijunHR["縦補強１判断基準S"].ToString()) ?? 0;
                        dat_hari_kijun.TTHOKYO_1_HANDAN_KIJUN_E = this.convertDecimal(drKijunHR["縦補強１判断基準E"].ToString()) ?? 1;
                        dat_hari_kijun.TTHOKYO_1_ZAI_CD = this.convertStringAndTrim(drKijunHR["縦補強１鉄筋材種"].ToString()) ?? "3";
                        // The first TTHOKYO set stores a diameter (default 16), a count (default
                        // 3) and a pitch (default 0). It has no convertBool flag.
                        dat_hari_kijun.TTHOKYO_1_KEI = this.convertInt(drKijunHR["縦補強１鉄筋径"].ToString()) ?? 16;
                        dat_hari_kijun.TTHOKYO_1_HON = this.convertInt(drKijunHR["縦補強１本数"].ToString()) ?? 3;
                        dat_hari_kijun.TTHOKYO_1_PITCH = this.convertInt(drKijunHR["縦補強１ピッチ"].ToString()) ?? 0;
                        // The second TTHOKYO set uses the same 0 and 1 threshold defaults. Its
                        // diameter defaults to 10, and it stores a pitch of 250 and a flag instead
                        // of a count.
                        dat_hari_kijun.TTHOKYO_2_HANDAN_KIJUN_S = this.convertDecimal(drKijunHR["縦補強２判断基準S"].ToString()) ?? 0;
                        dat_hari_kijun.TTHOKYO_2_HANDAN_KIJUN_E = this.convertDecimal(drKijunHR["縦補強２判断基準E"].ToString()) ?? 1;
                        dat_hari_kijun.TTHOKYO_2_ZAI_CD = this.convertStringAndTrim(drKijunHR["縦補強２鉄筋材種"].ToString()) ?? "3";
                        dat_hari_kijun.TTHOKYO_2_KEI = this.convertInt(drKijunHR["縦補強２鉄筋径"].ToString()) ?? 10;
                        dat_hari_kijun.TTHOKYO_2_PITCH = this.convertInt(drKijunHR["縦補強２ピッチ"].ToString()) ?? 250;
                        // convertBool also returns a nullable value, and a null falls back to
                        // false.
                        dat_hari_kijun.TTHOKYO_2_ST_FLG = this.convertBool(drKijunHR["縦補強２ＳＴＰフラグ"].ToString()) ?? false;
                        // The YKHOKYO lower threshold defaults to 0.2, the only nonzero
                        // lower-threshold default here. Its diameter, pitch and flag defaults
                        // match the second TTHOKYO set.
                        dat_hari_kijun.YKHOKYO_HANDAN_KIJUN_S = this.convertDecimal(drKijunHR["横補強判断基準S"].ToString()) ?? 0.2m;
                        dat_hari_kijun.YKHOKYO_HANDAN_KIJUN_E = this.convertDecimal(drKijunHR["横補強判断基準E"].ToString()) ?? 1;
                        dat_hari_kijun.YKHOKYO_ZAI_CD = this.convertStringAndTrim(drKijunHR["横補強鉄筋材種"].ToString()) ?? "3";
                        dat_hari_kijun.YKHOKYO_KEI = this.convertInt(drKijunHR["横補強鉄筋径"].ToString()) ?? 10;
                        dat_hari_kijun.YKHOKYO_PITCH = this.convertInt(drKijunHR["横補強ピッチ"].ToString()) ?? 250;
                        dat_hari_kijun.YKHOKYO_ST_FLG = this.convertBool(drKijunHR["横補強ＳＴＰフラグ"].ToString()) ?? false;

                        // Anchorage and joint expressions for the three reinforcement sets follow
                        // the haunch pattern: trimmed string or default, then replaceStoL, then a
                        // separate integer length. Anchorage expressions default to "L2" and joint
                        // expressions to "L1".
                        dat_hari_kijun.TTHOKYO_1_TEI_LEN_SHIKI = this.convertStringAndTrim(drKijunHR["縦補強１定着１"].ToString()) ?? "L2";
                        dat_hari_kijun.TTHOKYO_1_TEI_LEN_SHIKI = this.replaceStoL(dat_hari_kijun.TTHOKYO_1_TEI_LEN_SHIKI);
                        // Only this first-set anchorage length defaults to 150. Every other
                        // reinforcement anchorage and joint length defaults to 0.
                        dat_hari_kijun.TTHOKYO_1_TEI_LEN = this.convertInt(drKijunHR["縦補強１定着２"].ToString()) ?? 150;
                        dat_hari_kijun.TTHOKYO_2_TEI_LEN_SHIKI = this.convertStringAndTrim(drKijunHR["縦補強２定着１"].ToString()) ?? "L2";
                        dat_hari_kijun.TTHOKYO_2_TEI_LEN_SHIKI = this.replaceStoL(dat_hari_kijun.TTHOKYO_2_TEI_LEN_SHIKI);
                        dat_hari_kijun.TTHOKYO_2_TEI_LEN = this.convertInt(drKijunHR["縦補強２定着２"].ToString()) ?? 0;
                        dat_hari_kijun.YKHOKYO_TEI_LEN_SHIKI = this.convertStringAndTrim(drKijunHR["横補強定着１"].ToString()) ?? "L2";
                        dat_hari_kijun.YKHOKYO_TEI_LEN_SHIKI = this.replaceStoL(dat_hari_kijun.YKHOKYO_TEI_LEN_SHIKI);
                        dat_hari_kijun.YKHOKYO_TEI_LEN = this.convertInt(drKijunHR["横補強定着２"].ToString()) ?? 0;
                        // The joint expressions start here and use the "L1" default, the same as
                        // the haunch expressions.
                        dat_hari_kijun.TTHOKYO_1_TGT_LEN_SHIKI = this.convertStringAndTrim(drKijunHR["縦補強１継手１"].ToString()) ?? "L1";
                        dat_hari_kijun.TTHOKYO_1_TGT_LEN_SHIKI = this.replaceStoL(dat_hari_kijun.TTHOKYO_1_TGT_LEN_SHIKI);
                        dat_hari_kijun.TTHOKYO_1_TGT_LEN = this.convertInt(drKijunHR["縦補強１継手２"].ToString()) ?? 0;
                        dat_hari_kijun.TTHOKYO_2_TGT_LEN_SHIKI = this.convertStringAndTrim(drKijunHR["縦補強２継手１"].ToString()) ?? "L1";
                        dat_hari_kijun.TTHOKYO_2_TGT_LEN_SHIKI = this.replaceStoL(dat_hari_kijun.TTHOKYO_2_TGT_LEN_SHIKI);
                        dat_hari_kijun.TTHOKYO_2_TGT_LEN = this.convertInt(drKijunHR["縦補強２継手２"].ToString()) ?? 0;
                        dat_hari_kijun.YKHOKYO_TGT_LEN_SHIKI = this.convertStringAndTrim(drKijunHR["横補強継手１"].ToString()) ?? "L1";
                        dat_hari_kijun.YKHOKYO_TGT_LEN_SHIKI = this.replaceStoL(dat_hari_kijun.YKHOKYO_TGT_LEN_SHIKI);
                        dat_hari_kijun.YKHOKYO_TGT_LEN = this.convertInt(drKijunHR["横補強継手２"].ToString()) ?? 0;

                        // The record is added only after every field is set. If any column lookup
                        // above throws, nothing is added and the exception leaves the method.
                        this.HariKijun.Add(dat_hari_kijun);

                        // Leaves the inner loop after the first secondary row, so further sd rows
                        // are never read.
                        break;
                    }

                    // Leaves the outer loop after the first primary row. It is reached even when
                    // sd has no rows, and in that case no record was added.
                    break;

                }
            }
        }
    }
}
