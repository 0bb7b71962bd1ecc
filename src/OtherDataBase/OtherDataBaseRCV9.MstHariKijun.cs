/*
 * Builds the HariKijun list of UdtHariKijun records from two tables of the old data set, 梁基準 and
 * 梁基準２, by pairing their rows on the 計算基準 value. For each pair it takes the record with that code
 * from updateHariKijun and overwrites nearly every field. Each value is parsed from one of the two
 * rows, or is a literal default when the converter yields null. It then appends the record to
 * HariKijun. Several field groups are copied from groups set earlier in the same pass, so the
 * order of assignments matters. The method reads dsOldData and updateHariKijun and writes only
 * HariKijun.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.OtherDataBase
{
    public partial class OtherDataBaseRCV9
    {

        #region 各マスタ変換

        /// <summary>
        /// 梁基準変換処理
        /// </summary>
        private void CONVERT_MST_HARI_KIJUN()
        {
            // Both names feed the existence test and the row enumeration below, so renaming a
            // table here changes both places together.
            string oldTableName = "梁基準";
            // The second table supplies a distinct set of columns: joint factors 4 and 5,
            // cantilever length factors, plate anchorage groups, haunch settings and the vertical
            // and horizontal reinforcement settings. Almost everything else is read from the first
            // table's row.
            string oldTable2Name = "梁基準２";

            // The list is replaced before the existence test, so even on an early return HariKijun
            // is an empty list. Records left from any earlier call are dropped, not merged.
            HariKijun = new List<UdtHariKijun>();

            // Both tables must exist or nothing is converted and HariKijun stays empty. Only table
            // presence is checked. If a column named in the indexers below is missing from its
            // table, the DataRow string indexer throws ArgumentException, which this method does
            // not catch.
            if (!dsOldData.Tables.Contains(oldTableName) ||
                !dsOldData.Tables.Contains(oldTable2Name))
                return;

            // Every 梁基準 row is compared against every 梁基準２ row, so the cost is the product of the
            // two row counts. For example, 20 and 30 rows give 600 comparisons, and the body runs
            // only on matches. A 梁基準 row with no partner in 梁基準２ produces no record at all.
            foreach (DataRow dr in dsOldData.Tables[oldTableName].Rows)
            {
                // Both codes go through the same convertStringAndTrim call, so any normalisation
                // it applies is applied equally to the outer and inner values. After that, string
                // == compares them ordinally and case-sensitively.
                string calcKijunCode = convertStringAndTrim(dr["計算基準"].ToString());

                // The inner loop does not stop at the first match. Every 梁基準２ row carrying the
                // same code runs the whole body and appends again. One outer row paired with two
                // inner rows therefore makes two Add calls for that code, and the later pairing's
                // values are the ones written last.
                foreach (DataRow dr2 in dsOldData.Tables[oldTable2Name].Rows)
                {
                    if (calcKijunCode == convertStringAndTrim(dr2["計算基準"].ToString()))
                    {
                        // First() throws InvalidOperationException when no element of
                        // updateHariKijun has this CALC_KIJUN_CD. updateHariKijun must therefore
                        // already hold an entry for every code present in both tables before this
                        // method runs. When several entries share the code, only the first in list
                        // order is used.
                        var rec = updateHariKijun.Where(x => x.CALC_KIJUN_CD == calcKijunCode).First();
                        rec.CALC_KIJUN_CD = calcKijunCode;
                        // Each beam kind has five joint factors. Factors 1 to 3 and the 梁長タイプ
                        // value come from the 梁基準 row (dr); factors 4 and 5 come from the 梁基準２ row
                        // (dr2). The text after ?? is the fallback used when convertDecimal
                        // returns null. For this group the fallbacks are 0.1, 5, 0.1, 10 and 2,
                        // and "0" for the type.
                        rec.FG_TGT_KEISU_1 = convertDecimal(dr["継手箇所１"].ToString()) ?? 0.1m;
                        rec.FG_TGT_KEISU_2 = convertDecimal(dr["継手梁長"].ToString()) ?? 5;
                        rec.FG_TGT_KEISU_3 = convertDecimal(dr["継手箇所２"].ToString()) ?? 0.1m;
                        rec.FG_TGT_KEISU_4 = convertDecimal(dr2["継手梁長２"].ToString()) ?? 10;
                        rec.FG_TGT_KEISU_5 = convertDecimal(dr2["継手箇所３"].ToString()) ?? 2;
                        // The type is stored as a string, not an int, so its fallback is the
                        // string "0" and no numeric parsing happens.
                        rec.FG_TGT_HARICHO_KBN = convertStringAndTrim(dr["継手梁長タイプ"].ToString()) ?? "0";

                        // Same layout and fallbacks as the FG group, read from the 基礎小梁 columns.
                        // Each group has its own literals, so changing a default in one group
                        // leaves the other three unchanged.
                        rec.FB_TGT_KEISU_1 = convertDecimal(dr["基礎小梁継手箇所１"].ToString()) ?? 0.1m;
                        rec.FB_TGT_KEISU_2 = convertDecimal(dr["基礎小梁継手梁長"].ToString()) ?? 5;
                        rec.FB_TGT_KEISU_3 = convertDecimal(dr["基礎小梁継手箇所２"].ToString()) ?? 0.1m;
                        rec.FB_TGT_KEISU_4 = convertDecimal(dr2["基礎小梁継手梁長２"].ToString()) ?? 10;
                        rec.FB_TGT_KEISU_5 = convertDecimal(dr2["基礎小梁継手箇所３"].ToString()) ?? 2;
                        rec.FB_TGT_HARICHO_KBN = convertStringAndTrim(dr["基礎小梁継手梁長タイプ"].ToString()) ?? "0";

                        // The G group reads the 大梁 columns. Its fallbacks match the FG and FB
                        // groups.
                        rec.G_TGT_KEISU_1 = convertDecimal(dr["大梁継手箇所１"].ToString()) ?? 0.1m;
                        rec.G_TGT_KEISU_2 = convertDecimal(dr["大梁継手梁長"].ToString()) ?? 5;
                        rec.G_TGT_KEISU_3 = convertDecimal(dr["大梁継手箇所２"].ToString()) ?? 0.1m;
                        rec.G_TGT_KEISU_4 = convertDecimal(dr2["大梁継手梁長２"].ToString()) ?? 10;
                        rec.G_TGT_KEISU_5 = convertDecimal(dr2["大梁継手箇所３"].ToString()) ?? 2;
                        rec.G_TGT_HARICHO_KBN = convertStringAndTrim(dr["大梁継手梁長タイプ"].ToString()) ?? "0";

                        // The B group reads the 小梁 columns, again with fallbacks 0.1, 5, 0.1, 10,
                        // 2 and "0".
                        rec.B_TGT_KEISU_1 = convertDecimal(dr["小梁継手箇所１"].ToString()) ?? 0.1m;
                        rec.B_TGT_KEISU_2 = convertDecimal(dr["小梁継手梁長"].ToString()) ?? 5;
                        rec.B_TGT_KEISU_3 = convertDecimal(dr["小梁継手箇所２"].ToString()) ?? 0.1m;
                        rec.B_TGT_KEISU_4 = convertDecimal(dr2["小梁継手梁長２"].ToString()) ?? 10;
                        rec.B_TGT_KEISU_5 = convertDecimal(dr2["小梁継手箇所３"].ToString()) ?? 2;
                        rec.B_TGT_HARICHO_KBN = convertStringAndTrim(dr["小梁継手梁長タイプ"].ToString()) ?? "0";

                        //一般筋割付関連
                        rec.G_SHU_UWA_TEI_TYPE = convertInt(dr["大上定着終タイプ"].ToString()) ?? 1;
                        // Each anchorage entry is a quadruple: TYPE, KIGO and KBAI go through
                        // convertInt, while LEN goes through convertDecimal and can keep a
                        // fraction. For the G upper 終 anchorage the fallbacks are 1, 2, 0 and 0.
                        rec.G_SHU_UWA_TEI_KIGO = convertInt(dr["大上定着終記号"].ToString()) ?? 2;
                        rec.G_SHU_UWA_TEI_KBAI = convertInt(dr["大上定着終径倍"].ToString()) ?? 0;
                        rec.G_SHU_UWA_TEI_LEN = convertDecimal(dr["大上定着終長さ"].ToString()) ?? 0;

                        // The 水 variant mirrors the 終 variant with identical fallbacks; only the
                        // column names differ, so both must exist in 梁基準.
                        rec.G_SUI_UWA_TEI_TYPE = convertInt(dr["大上定着水タイプ"].ToString()) ?? 1;
                        rec.G_SUI_UWA_TEI_KIGO = convertInt(dr["大上定着水記号"].ToString()) ?? 2;
                        rec.G_SUI_UWA_TEI_KBAI = convertInt(dr["大上定着水径倍"].ToString()) ?? 0;
                        rec.G_SUI_UWA_TEI_LEN = convertDecimal(dr["大上定着水長さ"].ToString()) ?? 0;

                        // The lower G anchorages repeat the upper pattern with the same fallbacks
                        // 1, 2, 0 and 0.
                        rec.G_SHU_SHITA_TEI_TYPE = convertInt(dr["大下定着終タイプ"].ToString()) ?? 1;
                        rec.G_SHU_SHITA_TEI_KIGO = convertInt(dr["大下定着終記号"].ToString()) ?? 2;
                        rec.G_SHU_SHITA_TEI_KBAI = convertInt(dr["大下定着終径倍"].ToString()) ?? 0;
                        rec.G_SHU_SHITA_TEI_LEN = convertDecimal(dr["大下定着終長さ"].ToString()) ?? 0;

                        rec.G_SUI_SHITA_TEI_TYPE = convertInt(dr["大下定着水タイプ"].ToString()) ?? 1;
                        rec.G_SUI_SHITA_TEI_KIGO = convertInt(dr["大下定着水記号"].ToString()) ?? 2;
                        rec.G_SUI_SHITA_TEI_KBAI = convertInt(dr["大下定着水径倍"].ToString()) ?? 0;
                        rec.G_SUI_SHITA_TEI_LEN = convertDecimal(dr["大下定着水長さ"].ToString()) ?? 0;

                        // Joint entries fall back to KIGO 1, not the 2 used by anchorages. The
                        // upper G joint quadruple is later copied into FG and into all six stirrup
                        // joint groups. It must be assigned before those copies, or they would
                        // pick up whatever rec held before.
                        rec.G_UWA_TGT_TYPE = convertInt(dr["大上継手タイプ"].ToString()) ?? 1;
                        rec.G_UWA_TGT_KIGO = convertInt(dr["大上継手記号"].ToString()) ?? 1;
                        rec.G_UWA_TGT_KBAI = convertInt(dr["大上継手径倍"].ToString()) ?? 0;
                        rec.G_UWA_TGT_LEN = convertDecimal(dr["大上継手長さ"].ToString()) ?? 0;

                        // The lower G joint is copied only into the FG lower joint further down,
                        // never into the stirrup groups.
                        rec.G_SHITA_TGT_TYPE = convertInt(dr["大下継手タイプ"].ToString()) ?? 1;
                        rec.G_SHITA_TGT_KIGO = convertInt(dr["大下継手記号"].ToString()) ?? 1;
                        rec.G_SHITA_TGT_KBAI = convertInt(dr["大下継手径倍"].ToString()) ?? 0;
                        rec.G_SHITA_TGT_LEN = convertDecimal(dr["大下継手長さ"].ToString()) ?? 0;

                        // Extra-length (余長) entries have TYPE, KBAI and LEN but no KIGO, with
                        // fallbacks 2, 15 and 0. Upper and lower each get four of them: 1段 and 2段,
                        // each in a 異 (DB) and a 丸 (RB) column variant.
                        rec.G_UWA_1DAN_YOT_DB_TYPE = convertInt(dr["大上余長１異タイプ"].ToString()) ?? 2;
                        rec.G_UWA_1DAN_YOT_DB_KBAI = convertInt(dr["大上余長１異径倍"].ToString()) ?? 15;
                        rec.G_UWA_1DAN_YOT_DB_LEN = convertDecimal(dr["大上余長１異長さ"].ToString()) ?? 0;

                        rec.G_UWA_1DAN_YOT_RB_TYPE = convertInt(dr["大上余長１丸タイプ"].ToString()) ?? 2;
                        rec.G_UWA_1DAN_YOT_RB_KBAI = convertInt(dr["大上余長１丸径倍"].ToString()) ?? 15;
                        rec.G_UWA_1DAN_YOT_RB_LEN = convertDecimal(dr["大上余長１丸長さ"].ToString()) ?? 0;

                        // The 2段 entries use the same three fallbacks as the 1段 entries; only the
                        // column names change.
                        rec.G_UWA_2DAN_YOT_DB_TYPE = convertInt(dr["大上余長２異タイプ"].ToString()) ?? 2;
                        rec.G_UWA_2DAN_YOT_DB_KBAI = convertInt(dr["大上余長２異径倍"].ToString()) ?? 15;
                        rec.G_UWA_2DAN_YOT_DB_LEN = convertDecimal(dr["大上余長２異長さ"].ToString()) ?? 0;

                        rec.G_UWA_2DAN_YOT_RB_TYPE = convertInt(dr["大上余長２丸タイプ"].ToString()) ?? 2;
                        rec.G_UWA_2DAN_YOT_RB_KBAI = convertInt(dr["大上余長２丸径倍"].ToString()) ?? 15;
                        rec.G_UWA_2DAN_YOT_RB_LEN = convertDecimal(dr["大上余長２丸長さ"].ToString()) ?? 0;

                        // The lower extra lengths mirror the upper ones exactly, including
                        // fallbacks.
                        rec.G_SHITA_1DAN_YOT_DB_TYPE = convertInt(dr["大下余長１異タイプ"].ToString()) ?? 2;
                        rec.G_SHITA_1DAN_YOT_DB_KBAI = convertInt(dr["大下余長１異径倍"].ToString()) ?? 15;
                        rec.G_SHITA_1DAN_YOT_DB_LEN = convertDecimal(dr["大下余長１異長さ"].ToString()) ?? 0;

                        rec.G_SHITA_1DAN_YOT_RB_TYPE = convertInt(dr["大下余長１丸タイプ"].ToString()) ?? 2;
                        rec.G_SHITA_1DAN_YOT_RB_KBAI = convertInt(dr["大下余長１丸径倍"].ToString()) ?? 15;
                        rec.G_SHITA_1DAN_YOT_RB_LEN = convertDecimal(dr["大下余長１丸長さ"].ToString()) ?? 0;

                        rec.G_SHITA_2DAN_YOT_DB_TYPE = convertInt(dr["大下余長２異タイプ"].ToString()) ?? 2;
                        rec.G_SHITA_2DAN_YOT_DB_KBAI = convertInt(dr["大下余長２異径倍"].ToString()) ?? 15;
                        rec.G_SHITA_2DAN_YOT_DB_LEN = convertDecimal(dr["大下余長２異長さ"].ToString()) ?? 0;

                        rec.G_SHITA_2DAN_YOT_RB_TYPE = convertInt(dr["大下余長２丸タイプ"].ToString()) ?? 2;
                        rec.G_SHITA_2DAN_YOT_RB_KBAI = convertInt(dr["大下余長２丸径倍"].ToString()) ?? 15;
                        rec.G_SHITA_2DAN_YOT_RB_LEN = convertDecimal(dr["大下余長２丸長さ"].ToString()) ?? 0;

                        // The centre (セ) extra length adds a KIGO, so it has four fields, with
                        // fallbacks 2, 1, 15 and 0.
                        rec.G_UWA_CENTER_YOT_TYPE = convertInt(dr["大上余長セタイプ"].ToString()) ?? 2;
                        rec.G_UWA_CENTER_YOT_KIGO = convertInt(dr["大上余長セ記号"].ToString()) ?? 1;
                        rec.G_UWA_CENTER_YOT_KBAI = convertInt(dr["大上余長セ径倍"].ToString()) ?? 15;
                        rec.G_UWA_CENTER_YOT_LEN = convertDecimal(dr["大上余長セ長さ"].ToString()) ?? 0;

                        // The lower G centre entry uses the same fallbacks as the upper, KIGO 1
                        // included.
                        rec.G_SHITA_CENTER_YOT_TYPE = convertInt(dr["大下余長セタイプ"].ToString()) ?? 2;
                        rec.G_SHITA_CENTER_YOT_KIGO = convertInt(dr["大下余長セ記号"].ToString()) ?? 1;
                        rec.G_SHITA_CENTER_YOT_KBAI = convertInt(dr["大下余長セ径倍"].ToString()) ?? 15;
                        rec.G_SHITA_CENTER_YOT_LEN = convertDecimal(dr["大下余長セ長さ"].ToString()) ?? 0;

                        // B anchorages read the 定着般 columns. Upper 終 and 水 fall back to 1, 2, 0
                        // and 0, matching the G anchorages.
                        rec.B_SHU_UWA_TEI_TYPE = convertInt(dr["小上定着般終タイプ"].ToString()) ?? 1;
                        rec.B_SHU_UWA_TEI_KIGO = convertInt(dr["小上定着般終記号"].ToString()) ?? 2;
                        rec.B_SHU_UWA_TEI_KBAI = convertInt(dr["小上定着般終径倍"].ToString()) ?? 0;
                        rec.B_SHU_UWA_TEI_LEN = convertDecimal(dr["小上定着般終長さ"].ToString()) ?? 0;

                        rec.B_SUI_UWA_TEI_TYPE = convertInt(dr["小上定着般水タイプ"].ToString()) ?? 1;
                        rec.B_SUI_UWA_TEI_KIGO = convertInt(dr["小上定着般水記号"].ToString()) ?? 2;
                        rec.B_SUI_UWA_TEI_KBAI = convertInt(dr["小上定着般水径倍"].ToString()) ?? 0;
                        rec.B_SUI_UWA_TEI_LEN = convertDecimal(dr["小上定着般水長さ"].ToString()) ?? 0;

                        rec.B_SHU_SHITA_TEI_TYPE = convertInt(dr["小下定着般終タイプ"].ToString()) ?? 1;
                        // The lower B anchorages fall back to KIGO 3, unlike the 2 used for the
                        // upper B anchorages and for every G anchorage.
                        rec.B_SHU_SHITA_TEI_KIGO = convertInt(dr["小下定着般終記号"].ToString()) ?? 3;
                        rec.B_SHU_SHITA_TEI_KBAI = convertInt(dr["小下定着般終径倍"].ToString()) ?? 0;
                        rec.B_SHU_SHITA_TEI_LEN = convertDecimal(dr["小下定着般終長さ"].ToString()) ?? 0;

                        rec.B_SUI_SHITA_TEI_TYPE = convertInt(dr["小下定着般水タイプ"].ToString()) ?? 1;
                        rec.B_SUI_SHITA_TEI_KIGO = convertInt(dr["小下定着般水記号"].ToString()) ?? 3;
                        rec.B_SUI_SHITA_TEI_KBAI = convertInt(dr["小下定着般水径倍"].ToString()) ?? 0;
                        rec.B_SUI_SHITA_TEI_LEN = convertDecimal(dr["小下定着般水長さ"].ToString()) ?? 0;

                        // B joints follow the G joint pattern with KIGO fallback 1. They become
                        // the source for the FB joint copies below, so they must be set first.
                        rec.B_UWA_TGT_TYPE = convertInt(dr["小上継手タイプ"].ToString()) ?? 1;
                        rec.B_UWA_TGT_KIGO = convertInt(dr["小上継手記号"].ToString()) ?? 1;
                        rec.B_UWA_TGT_KBAI = convertInt(dr["小上継手径倍"].ToString()) ?? 0;
                        rec.B_UWA_TGT_LEN = convertDecimal(dr["小上継手長さ"].ToString()) ?? 0;

                        rec.B_SHITA_TGT_TYPE = convertInt(dr["小下継手タイプ"].ToString()) ?? 1;
                        rec.B_SHITA_TGT_KIGO = convertInt(dr["小下継手記号"].ToString()) ?? 1;
                        rec.B_SHITA_TGT_KBAI = convertInt(dr["小下継手径倍"].ToString()) ?? 0;
                        rec.B_SHITA_TGT_LEN = convertDecimal(dr["小下継手長さ"].ToString()) ?? 0;

                        // The B extra lengths repeat the G layout: TYPE, KBAI and LEN, with
                        // fallbacks 2, 15 and 0.
                        rec.B_UWA_1DAN_YOT_DB_TYPE = convertInt(dr["小上余長１異タイプ"].ToString()) ?? 2;
                        rec.B_UWA_1DAN_YOT_DB_KBAI = convertInt(dr["小上余長１異径倍"].ToString()) ?? 15;
                        rec.B_UWA_1DAN_YOT_DB_LEN = convertDecimal(dr["小上余長１異長さ"].ToString()) ?? 0;

                        rec.B_UWA_1DAN_YOT_RB_TYPE = convertInt(dr["小上余長１丸タイプ"].ToString()) ?? 2;
                        rec.B_UWA_1DAN_YOT_RB_KBAI = convertInt(dr["小上余長１丸径倍"].ToString()) ?? 15;
                        rec.B_UWA_1DAN_YOT_RB_LEN = convertDecimal(dr["小上余長１丸長さ"].ToString()) ?? 0;

                        rec.B_UWA_2DAN_YOT_DB_TYPE = convertInt(dr["小上余長２異タイプ"].ToString()) ?? 2;
                        rec.B_UWA_2DAN_YOT_DB_KBAI = convertInt(dr["小上余長２異径倍"].ToString()) ?? 15;
                        rec.B_UWA_2DAN_YOT_DB_LEN = convertDecimal(dr["小上余長２異長さ"].ToString()) ?? 0;

                        rec.B_UWA_2DAN_YOT_RB_TYPE = convertInt(dr["小上余長２丸タイプ"].ToString()) ?? 2;
                        rec.B_UWA_2DAN_YOT_RB_KBAI = convertInt(dr["小上余長２丸径倍"].ToString()) ?? 15;
                        rec.B_UWA_2DAN_YOT_RB_LEN = convertDecimal(dr["小上余長２丸長さ"].ToString()) ?? 0;

                        rec.B_SHITA_1DAN_YOT_DB_TYPE = convertInt(dr["小下余長１異タイプ"].ToString()) ?? 2;
                        rec.B_SHITA_1DAN_YOT_DB_KBAI = convertInt(dr["小下余長１異径倍"].ToString()) ?? 15;
                        rec.B_SHITA_1DAN_YOT_DB_LEN = convertDecimal(dr["小下余長１異長さ"].ToString()) ?? 0;

                        rec.B_SHITA_1DAN_YOT_RB_TYPE = convertInt(dr["小下余長１丸タイプ"].ToString()) ?? 2;
                        rec.B_SHITA_1DAN_YOT_RB_KBAI = convertInt(dr["小下余長１丸径倍"].ToString()) ?? 15;
                        rec.B_SHITA_1DAN_YOT_RB_LEN = convertDecimal(dr["小下余長１丸長さ"].ToString()) ?? 0;

                        rec.B_SHITA_2DAN_YOT_DB_TYPE = convertInt(dr["小下余長２異タイプ"].ToString()) ?? 2;
                        rec.B_SHITA_2DAN_YOT_DB_KBAI = convertInt(dr["小下余長２異径倍"].ToString()) ?? 15;
                        rec.B_SHITA_2DAN_YOT_DB_LEN = convertDecimal(dr["小下余長２異長さ"].ToString()) ?? 0;

                        rec.B_SHITA_2DAN_YOT_RB_TYPE = convertInt(dr["小下余長２丸タイプ"].ToString()) ?? 2;
                        rec.B_SHITA_2DAN_YOT_RB_KBAI = convertInt(dr["小下余長２丸径倍"].ToString()) ?? 15;
                        rec.B_SHITA_2DAN_YOT_RB_LEN = convertDecimal(dr["小下余長２丸長さ"].ToString()) ?? 0;

                        // The upper B centre entry falls back to 2, 1, 15 and 0, like the G centre
                        // entries.
                        rec.B_UWA_CENTER_YOT_TYPE = convertInt(dr["小上余長セタイプ"].ToString()) ?? 2;
                        rec.B_UWA_CENTER_YOT_KIGO = convertInt(dr["小上余長セ記号"].ToString()) ?? 1;
                        rec.B_UWA_CENTER_YOT_KBAI = convertInt(dr["小上余長セ径倍"].ToString()) ?? 15;
                        rec.B_UWA_CENTER_YOT_LEN = convertDecimal(dr["小上余長セ長さ"].ToString()) ?? 0;

                        rec.B_SHITA_CENTER_YOT_TYPE = convertInt(dr["小下余長セタイプ"].ToString()) ?? 2;
                        // The lower B centre entry falls back to KIGO 2, while the upper B entry
                        // and both G centre entries fall back to 1.
                        rec.B_SHITA_CENTER_YOT_KIGO = convertInt(dr["小下余長セ記号"].ToString()) ?? 2;
                        rec.B_SHITA_CENTER_YOT_KBAI = convertInt(dr["小下余長セ径倍"].ToString()) ?? 15;
                        rec.B_SHITA_CENTER_YOT_LEN = convertDecimal(dr["小下余長セ長さ"].ToString()) ?? 0;

                        // FG anchorage, joint, extra-length and centre fields are never read from
                        // the tables. Each one is copied from its G counterpart assigned above, so
                        // after this method these FG fields equal the G fields. Moving the copies
                        // above the G assignments would copy stale values.
                        rec.FG_SHU_UWA_TEI_TYPE = rec.G_SHU_UWA_TEI_TYPE;
                        rec.FG_SHU_UWA_TEI_KIGO = rec.G_SHU_UWA_TEI_KIGO;
                        rec.FG_SHU_UWA_TEI_KBAI = rec.G_SHU_UWA_TEI_KBAI;
                        rec.FG_SHU_UWA_TEI_LEN = rec.G_SHU_UWA_TEI_LEN;

                        rec.FG_SUI_UWA_TEI_TYPE = rec.G_SUI_UWA_TEI_TYPE;
                        rec.FG_SUI_UWA_TEI_KIGO = rec.G_SUI_UWA_TEI_KIGO;
                        rec.FG_SUI_UWA_TEI_KBAI = rec.G_SUI_UWA_TEI_KBAI;
                        rec.FG_SUI_UWA_TEI_LEN = rec.G_SUI_UWA_TEI_LEN;

                        rec.FG_SHU_SHITA_TEI_TYPE = rec.G_SHU_SHITA_TEI_TYPE;
                        rec.FG_SHU_SHITA_TEI_KIGO = rec.G_SHU_SHITA_TEI_KIGO;
                        rec.FG_SHU_SHITA_TEI_KBAI = rec.G_SHU_SHITA_TEI_KBAI;
                        rec.FG_SHU_SHITA_TEI_LEN = rec.G_SHU_SHITA_TEI_LEN;

                        rec.FG_SUI_SHITA_TEI_TYPE = rec.G_SUI_SHITA_TEI_TYPE;
                        rec.FG_SUI_SHITA_TEI_KIGO = rec.G_SUI_SHITA_TEI_KIGO;
                        rec.FG_SUI_SHITA_TEI_KBAI = rec.G_SUI_SHITA_TEI_KBAI;
                        rec.FG_SUI_SHITA_TEI_LEN = rec.G_SUI_SHITA_TEI_LEN;

                        rec.FG_UWA_TGT_TYPE = rec.G_UWA_TGT_TYPE;
                        rec.FG_UWA_TGT_KIGO = rec.G_UWA_TGT_KIGO;
                        rec.FG_UWA_TGT_KBAI = rec.G_UWA_TGT_KBAI;
                        rec.FG_UWA_TGT_LEN = rec.G_UWA_TGT_LEN;

                        rec.FG_SHITA_TGT_TYPE = rec.G_SHITA_TGT_TYPE;
                        rec.FG_SHITA_TGT_KIGO = rec.G_SHITA_TGT_KIGO;
                        rec.FG_SHITA_TGT_KBAI = rec.G_SHITA_TGT_KBAI;
                        rec.FG_SHITA_TGT_LEN = rec.G_SHITA_TGT_LEN;

                        // The extra-length copies carry no KIGO, matching the three-field G
                        // extra-length groups they come from.
                        rec.FG_UWA_1DAN_YOT_DB_TYPE = rec.G_UWA_1DAN_YOT_DB_TYPE;
                        rec.FG_UWA_1DAN_YOT_DB_KBAI = rec.G_UWA_1DAN_YOT_DB_KBAI;
                        rec.FG_UWA_1DAN_YOT_DB_LEN = rec.G_UWA_1DAN_YOT_DB_LEN;

                        rec.FG_UWA_1DAN_YOT_RB_TYPE = rec.G_UWA_1DAN_YOT_RB_TYPE;
                        rec.FG_UWA_1DAN_YOT_RB_KBAI = rec.G_UWA_1DAN_YOT_RB_KBAI;
                        rec.FG_UWA_1DAN_YOT_RB_LEN = rec.G_UWA_1DAN_YOT_RB_LEN;

                        rec.FG_UWA_2DAN_YOT_DB_TYPE = rec.G_UWA_2DAN_YOT_DB_TYPE;
                        rec.FG_UWA_2DAN_YOT_DB_KBAI = rec.G_UWA_2DAN_YOT_DB_KBAI;
                        rec.FG_UWA_2DAN_YOT_DB_LEN = rec.G_UWA_2DAN_YOT_DB_LEN;

                        rec.FG_UWA_2DAN_YOT_RB_TYPE = rec.G_UWA_2DAN_YOT_RB_TYPE;
                        rec.FG_UWA_2DAN_YOT_RB_KBAI = rec.G_UWA_2DAN_YOT_RB_KBAI;
                        rec.FG_UWA_2DAN_YOT_RB_LEN = rec.G_UWA_2DAN_YOT_RB_LEN;

                        rec.FG_SHITA_1DAN_YOT_DB_TYPE = rec.G_SHITA_1DAN_YOT_DB_TYPE;
                        rec.FG_SHITA_1DAN_YOT_DB_KBAI = rec.G_SHITA_1DAN_YOT_DB_KBAI;
                        rec.FG_SHITA_1DAN_YOT_DB_LEN = rec.G_SHITA_1DAN_YOT_DB_LEN;

                        rec.FG_SHITA_1DAN_YOT_RB_TYPE = rec.G_SHITA_1DAN_YOT_RB_TYPE;
                        rec.FG_SHITA_1DAN_YOT_RB_KBAI = rec.G_SHITA_1DAN_YOT_RB_KBAI;
                        rec.FG_SHITA_1DAN_YOT_RB_LEN = rec.G_SHITA_1DAN_YOT_RB_LEN;

                        rec.FG_SHITA_2DAN_YOT_DB_TYPE = rec.G_SHITA_2DAN_YOT_DB_TYPE;
                        rec.FG_SHITA_2DAN_YOT_DB_KBAI = rec.G_SHITA_2DAN_YOT_DB_KBAI;
                        rec.FG_SHITA_2DAN_YOT_DB_LEN = rec.G_SHITA_2DAN_YOT_DB_LEN;

                        rec.FG_SHITA_2DAN_YOT_RB_TYPE = rec.G_SHITA_2DAN_YOT_RB_TYPE;
                        rec.FG_SHITA_2DAN_YOT_RB_KBAI = rec.G_SHITA_2DAN_YOT_RB_KBAI;
                        rec.FG_SHITA_2DAN_YOT_RB_LEN = rec.G_SHITA_2DAN_YOT_RB_LEN;

                        // The centre copies include KIGO because the G centre groups have one.
                        rec.FG_UWA_CENTER_YOT_TYPE = rec.G_UWA_CENTER_YOT_TYPE;
                        rec.FG_UWA_CENTER_YOT_KIGO = rec.G_UWA_CENTER_YOT_KIGO;
                        rec.FG_UWA_CENTER_YOT_KBAI = rec.G_UWA_CENTER_YOT_KBAI;
                        rec.FG_UWA_CENTER_YOT_LEN = rec.G_UWA_CENTER_YOT_LEN;

                        rec.FG_SHITA_CENTER_YOT_TYPE = rec.G_SHITA_CENTER_YOT_TYPE;
                        rec.FG_SHITA_CENTER_YOT_KIGO = rec.G_SHITA_CENTER_YOT_KIGO;
                        rec.FG_SHITA_CENTER_YOT_KBAI = rec.G_SHITA_CENTER_YOT_KBAI;
                        rec.FG_SHITA_CENTER_YOT_LEN = rec.G_SHITA_CENTER_YOT_LEN;

                        // Unlike FG, the FB anchorages are read from their own 定着地 columns, with
                        // fallbacks 1, 2, 0 and 0. They can therefore differ from the B
                        // anchorages. Only the FB joint, extra-length and centre groups are copied
                        // from B.
                        rec.FB_SHU_UWA_TEI_TYPE = convertInt(dr["小上定着地終タイプ"].ToString()) ?? 1;
                        rec.FB_SHU_UWA_TEI_KIGO = convertInt(dr["小上定着地終記号"].ToString()) ?? 2;
                        rec.FB_SHU_UWA_TEI_KBAI = convertInt(dr["小上定着地終径倍"].ToString()) ?? 0;
                        rec.FB_SHU_UWA_TEI_LEN = convertDecimal(dr["小上定着地終長さ"].ToString()) ?? 0;

                        rec.FB_SUI_UWA_TEI_TYPE = convertInt(dr["小上定着地水タイプ"].ToString()) ?? 1;
                        rec.FB_SUI_UWA_TEI_KIGO = convertInt(dr["小上定着地水記号"].ToString()) ?? 2;
                        rec.FB_SUI_UWA_TEI_KBAI = convertInt(dr["小上定着地水径倍"].ToString()) ?? 0;
                        rec.FB_SUI_UWA_TEI_LEN = convertDecimal(dr["小上定着地水長さ"].ToString()) ?? 0;

                        // The lower FB anchorages fall back to KIGO 2, whereas the lower B
                        // anchorages fall back to 3. Leaving a column empty therefore gives
                        // different results for the two kinds.
                        rec.FB_SHU_SHITA_TEI_TYPE = convertInt(dr["小下定着地終タイプ"].ToString()) ?? 1;
                        rec.FB_SHU_SHITA_TEI_KIGO = convertInt(dr["小下定着地終記号"].ToString()) ?? 2;
                        rec.FB_SHU_SHITA_TEI_KBAI = convertInt(dr["小下定着地終径倍"].ToString()) ?? 0;
                        rec.FB_SHU_SHITA_TEI_LEN = convertDecimal(dr["小下定着地終長さ"].ToString()) ?? 0;

                        rec.FB_SUI_SHITA_TEI_TYPE = convertInt(dr["小下定着地水タイプ"].ToString()) ?? 1;
                        rec.FB_SUI_SHITA_TEI_KIGO = convertInt(dr["小下定着地水記号"].ToString()) ?? 2;
                        rec.FB_SUI_SHITA_TEI_KBAI = convertInt(dr["小下定着地水径倍"].ToString()) ?? 0;
                        rec.FB_SUI_SHITA_TEI_LEN = convertDecimal(dr["小下定着地水長さ"].ToString()) ?? 0;

                        // From here the FB joint, extra-length and centre fields are copied from
                        // the B values. This relies on the B assignments above having run first
                        // within the same pass.
                        rec.FB_UWA_TGT_TYPE = rec.B_UWA_TGT_TYPE;
                        rec.FB_UWA_TGT_KIGO = rec.B_UWA_TGT_KIGO;
                        rec.FB_UWA_TGT_KBAI = rec.B_UWA_TGT_KBAI;
                        rec.FB_UWA_TGT_LEN = rec.B_UWA_TGT_LEN;

                        rec.FB_SHITA_TGT_TYPE = rec.B_SHITA_TGT_TYPE;
                        rec.FB_SHITA_TGT_KIGO = rec.B_SHITA_TGT_KIGO;
                        rec.FB_SHITA_TGT_KBAI = rec.B_SHITA_TGT_KBAI;
                        rec.FB_SHITA_TGT_LEN = rec.B_SHITA_TGT_LEN;

                        rec.FB_UWA_1DAN_YOT_DB_TYPE = rec.B_UWA_1DAN_YOT_DB_TYPE;
                        rec.FB_UWA_1DAN_YOT_DB_KBAI = rec.B_UWA_1DAN_YOT_DB_KBAI;
                        rec.FB_UWA_1DAN_YOT_DB_LEN = rec.B_UWA_1DAN_YOT_DB_LEN;

                        rec.FB_UWA_1DAN_YOT_RB_TYPE = rec.B_UWA_1DAN_YOT_RB_TYPE;
                        rec.FB_UWA_1DAN_YOT_RB_KBAI = rec.B_UWA_1DAN_YOT_RB_KBAI;
                        rec.FB_UWA_1DAN_YOT_RB_LEN = rec.B_UWA_1DAN_YOT_RB_LEN;

                        rec.FB_UWA_2DAN_YOT_DB_TYPE = rec.B_UWA_2DAN_YOT_DB_TYPE;
                        rec.FB_UWA_2DAN_YOT_DB_KBAI = rec.B_UWA_2DAN_YOT_DB_KBAI;
                        rec.FB_UWA_2DAN_YOT_DB_LEN = rec.B_UWA_2DAN_YOT_DB_LEN;

                        rec.FB_UWA_2DAN_YOT_RB_TYPE = rec.B_UWA_2DAN_YOT_RB_TYPE;
                        rec.FB_UWA_2DAN_YOT_RB_KBAI = rec.B_UWA_2DAN_YOT_RB_KBAI;
                        rec.FB_UWA_2DAN_YOT_RB_LEN = rec.B_UWA_2DAN_YOT_RB_LEN;

                        rec.FB_SHITA_1DAN_YOT_DB_TYPE = rec.B_SHITA_1DAN_YOT_DB_TYPE;
                        rec.FB_SHITA_1DAN_YOT_DB_KBAI = rec.B_SHITA_1DAN_YOT_DB_KBAI;
                        rec.FB_SHITA_1DAN_YOT_DB_LEN = rec.B_SHITA_1DAN_YOT_DB_LEN;

                        rec.FB_SHITA_1DAN_YOT_RB_TYPE = rec.B_SHITA_1DAN_YOT_RB_TYPE;
                        rec.FB_SHITA_1DAN_YOT_RB_KBAI = rec.B_SHITA_1DAN_YOT_RB_KBAI;
                        rec.FB_SHITA_1DAN_YOT_RB_LEN = rec.B_SHITA_1DAN_YOT_RB_LEN;

                        rec.FB_SHITA_2DAN_YOT_DB_TYPE = rec.B_SHITA_2DAN_YOT_DB_TYPE;
                        rec.FB_SHITA_2DAN_YOT_DB_KBAI = rec.B_SHITA_2DAN_YOT_DB_KBAI;
                        rec.FB_SHITA_2DAN_YOT_DB_LEN = rec.B_SHITA_2DAN_YOT_DB_LEN;

                        rec.FB_SHITA_2DAN_YOT_RB_TYPE = rec.B_SHITA_2DAN_YOT_RB_TYPE;
                        rec.FB_SHITA_2DAN_YOT_RB_KBAI = rec.B_SHITA_2DAN_YOT_RB_KBAI;
                        rec.FB_SHITA_2DAN_YOT_RB_LEN = rec.B_SHITA_2DAN_YOT_RB_LEN;

                        rec.FB_UWA_CENTER_YOT_TYPE = rec.B_UWA_CENTER_YOT_TYPE;
                        rec.FB_UWA_CENTER_YOT_KIGO = rec.B_UWA_CENTER_YOT_KIGO;
                        rec.FB_UWA_CENTER_YOT_KBAI = rec.B_UWA_CENTER_YOT_KBAI;
                        rec.FB_UWA_CENTER_YOT_LEN = rec.B_UWA_CENTER_YOT_LEN;

                        rec.FB_SHITA_CENTER_YOT_TYPE = rec.B_SHITA_CENTER_YOT_TYPE;
                        rec.FB_SHITA_CENTER_YOT_KIGO = rec.B_SHITA_CENTER_YOT_KIGO;
                        rec.FB_SHITA_CENTER_YOT_KBAI = rec.B_SHITA_CENTER_YOT_KBAI;
                        rec.FB_SHITA_CENTER_YOT_LEN = rec.B_SHITA_CENTER_YOT_LEN;

                        // One-sided (片) anchorages for the upper and lower faces come from the 梁基準
                        // row, with fallbacks 1, 2, 0 and 0. This method copies them nowhere else.
                        rec.KATA_HARI_UWA_TEI_TYPE = convertInt(dr["片上定着タイプ"].ToString()) ?? 1;
                        rec.KATA_HARI_UWA_TEI_KIGO = convertInt(dr["片上定着記号"].ToString()) ?? 2;
                        rec.KATA_HARI_UWA_TEI_KBAI = convertInt(dr["片上定着径倍"].ToString()) ?? 0;
                        rec.KATA_HARI_UWA_TEI_LEN = convertDecimal(dr["片上定着長さ"].ToString()) ?? 0;

                        rec.KATA_HARI_SHITA_TEI_TYPE = convertInt(dr["片下定着タイプ"].ToString()) ?? 1;
                        rec.KATA_HARI_SHITA_TEI_KIGO = convertInt(dr["片下定着記号"].ToString()) ?? 2;
                        rec.KATA_HARI_SHITA_TEI_KBAI = convertInt(dr["片下定着径倍"].ToString()) ?? 0;
                        rec.KATA_HARI_SHITA_TEI_LEN = convertDecimal(dr["片下定着長さ"].ToString()) ?? 0;

                        // Cantilever length factors come from the 梁基準２ row as integer pairs. There
                        // are eight pairs: FG, FB, G and B, each for upper and lower. Every pair
                        // falls back to 2 and 3.
                        rec.KATA_FG_UWA_TOP_LEN_KEISU_1 = convertInt(dr2["片持基礎大梁上端鉄筋長１"].ToString()) ?? 2;
                        rec.KATA_FG_UWA_TOP_LEN_KEISU_2 = convertInt(dr2["片持基礎大梁上端鉄筋長２"].ToString()) ?? 3;

                        rec.KATA_FG_SHITA_TOP_LEN_KEISU_1 = convertInt(dr2["片持基礎大梁下端鉄筋長１"].ToString()) ?? 2;
                        rec.KATA_FG_SHITA_TOP_LEN_KEISU_2 = convertInt(dr2["片持基礎大梁下端鉄筋長２"].ToString()) ?? 3;

                        rec.KATA_FB_UWA_TOP_LEN_KEISU_1 = convertInt(dr2["片持基礎小梁上端鉄筋長１"].ToString()) ?? 2;
                        rec.KATA_FB_UWA_TOP_LEN_KEISU_2 = convertInt(dr2["片持基礎小梁上端鉄筋長２"].ToString()) ?? 3;

                        rec.KATA_FB_SHITA_TOP_LEN_KEISU_1 = convertInt(dr2["片持基礎小梁下端鉄筋長１"].ToString()) ?? 2;
                        rec.KATA_FB_SHITA_TOP_LEN_KEISU_2 = convertInt(dr2["片持基礎小梁下端鉄筋長２"].ToString()) ?? 3;

                        rec.KATA_G_UWA_TOP_LEN_KEISU_1 = convertInt(dr2["片持大梁上端鉄筋長１"].ToString()) ?? 2;
                        rec.KATA_G_UWA_TOP_LEN_KEISU_2 = convertInt(dr2["片持大梁上端鉄筋長２"].ToString()) ?? 3;

                        rec.KATA_G_SHITA_TOP_LEN_KEISU_1 = convertInt(dr2["片持大梁下端鉄筋長１"].ToString()) ?? 2;
                        rec.KATA_G_SHITA_TOP_LEN_KEISU_2 = convertInt(dr2["片持大梁下端鉄筋長２"].ToString()) ?? 3;

                        rec.KATA_B_UWA_TOP_LEN_KEISU_1 = convertInt(dr2["片持小梁上端鉄筋長１"].ToString()) ?? 2;
                        rec.KATA_B_UWA_TOP_LEN_KEISU_2 = convertInt(dr2["片持小梁上端鉄筋長２"].ToString()) ?? 3;

                        rec.KATA_B_SHITA_TOP_LEN_KEISU_1 = convertInt(dr2["片持小梁下端鉄筋長１"].ToString()) ?? 2;
                        rec.KATA_B_SHITA_TOP_LEN_KEISU_2 = convertInt(dr2["片持小梁下端鉄筋長２"].ToString()) ?? 3;

                        // Plate anchorage groups are read entirely from the 梁基準２ row. Each has
                        // TYPE, KIGO, KBAI, a decimal LEN and eleven integer KEISU values. The
                        // fallbacks are 4, 2, 35, 0, then 12, 3, 4, 12, 3, 4, 40, 12, 3, 4 and 1.
                        rec.IPAN_SHU_UWA_PLATE_TEI_TYPE = convertInt(dr2["プレ一般終上タイプ"].ToString()) ?? 4;
                        rec.IPAN_SHU_UWA_PLATE_TEI_KIGO = convertInt(dr2["プレ一般終上記号"].ToString()) ?? 2;
                        rec.IPAN_SHU_UWA_PLATE_TEI_KBAI = convertInt(dr2["プレ一般終上径倍"].ToString()) ?? 35;
                        rec.IPAN_SHU_UWA_PLATE_TEI_LEN = convertDecimal(dr2["プレ一般終上長さ"].ToString()) ?? 0;
                        rec.IPAN_SHU_UWA_PLATE_TEI_KEISU_1 = convertInt(dr2["プレ一般終上係数１"].ToString()) ?? 12;
                        rec.IPAN_SHU_UWA_PLATE_TEI_KEISU_2 = convertInt(dr2["プレ一般終上係数２"].ToString()) ?? 3;
                        rec.IPAN_SHU_UWA_PLATE_TEI_KEISU_3 = convertInt(dr2["プレ一般終上係数３"].ToString()) ?? 4;
                        rec.IPAN_SHU_UWA_PLATE_TEI_KEISU_4 = convertInt(dr2["プレ一般終上係数４"].ToString()) ?? 12;
                        rec.IPAN_SHU_UWA_PLATE_TEI_KEISU_5 = convertInt(dr2["プレ一般終上係数５"].ToString()) ?? 3;
                        rec.IPAN_SHU_UWA_PLATE_TEI_KEISU_6 = convertInt(dr2["プレ一般終上係数６"].ToString()) ?? 4;
                        rec.IPAN_SHU_UWA_PLATE_TEI_KEISU_7 = convertInt(dr2["プレ一般終上係数７"].ToString()) ?? 40;
                        rec.IPAN_SHU_UWA_PLATE_TEI_KEISU_8 = convertInt(dr2["プレ一般終上係数８"].ToString()) ?? 12;
                        rec.IPAN_SHU_UWA_PLATE_TEI_KEISU_9 = convertInt(dr2["プレ一般終上係数９"].ToString()) ?? 3;
                        rec.IPAN_SHU_UWA_PLATE_TEI_KEISU_10 = convertInt(dr2["プレ一般終上係数１０"].ToString()) ?? 4;
                        rec.IPAN_SHU_UWA_PLATE_TEI_KEISU_11 = convertInt(dr2["プレ一般終上係数１１"].ToString()) ?? 1;

                        // The lower general 終 plate group uses exactly the same fallbacks as the
                        // upper one.
                        rec.IPAN_SHU_SHITA_PLATE_TEI_TYPE = convertInt(dr2["プレ一般終下タイプ"].ToString()) ?? 4;
                        rec.IPAN_SHU_SHITA_PLATE_TEI_KIGO = convertInt(dr2["プレ一般終下記号"].ToString()) ?? 2;
                        rec.IPAN_SHU_SHITA_PLATE_TEI_KBAI = convertInt(dr2["プレ一般終下径倍"].ToString()) ?? 35;
                        rec.IPAN_SHU_SHITA_PLATE_TEI_LEN = convertDecimal(dr2["プレ一般終下長さ"].ToString()) ?? 0;
                        rec.IPAN_SHU_SHITA_PLATE_TEI_KEISU_1 = convertInt(dr2["プレ一般終下係数１"].ToString()) ?? 12;
                        rec.IPAN_SHU_SHITA_PLATE_TEI_KEISU_2 = convertInt(dr2["プレ一般終下係数２"].ToString()) ?? 3;
                        rec.IPAN_SHU_SHITA_PLATE_TEI_KEISU_3 = convertInt(dr2["プレ一般終下係数３"].ToString()) ?? 4;
                        rec.IPAN_SHU_SHITA_PLATE_TEI_KEISU_4 = convertInt(dr2["プレ一般終下係数４"].ToString()) ?? 12;
                        rec.IPAN_SHU_SHITA_PLATE_TEI_KEISU_5 = convertInt(dr2["プレ一般終下係数５"].ToString()) ?? 3;
                        rec.IPAN_SHU_SHITA_PLATE_TEI_KEISU_6 = convertInt(dr2["プレ一般終下係数６"].ToString()) ?? 4;
                        rec.IPAN_SHU_SHITA_PLATE_TEI_KEISU_7 = convertInt(dr2["プレ一般終下係数７"].ToString()) ?? 40;
                        rec.IPAN_SHU_SHITA_PLATE_TEI_KEISU_8 = convertInt(dr2["プレ一般終下係数８"].ToString()) ?? 12;
                        rec.IPAN_SHU_SHITA_PLATE_TEI_KEISU_9 = convertInt(dr2["プレ一般終下係数９"].ToString()) ?? 3;
                        rec.IPAN_SHU_SHITA_PLATE_TEI_KEISU_10 = convertInt(dr2["プレ一般終下係数１０"].ToString()) ?? 4;
                        rec.IPAN_SHU_SHITA_PLATE_TEI_KEISU_11 = convertInt(dr2["プレ一般終下係数１１"].ToString()) ?? 1;

                        // The 水 plate groups follow the same fifteen-field layout and fallbacks as
                        // the 終 groups.
                        rec.IPAN_SUI_UWA_PLATE_TEI_TYPE = convertInt(dr2["プレ一般水上タイプ"].ToString()) ?? 4;
                        rec.IPAN_SUI_UWA_PLATE_TEI_KIGO = convertInt(dr2["プレ一般水上記号"].ToString()) ?? 2;
                        rec.IPAN_SUI_UWA_PLATE_TEI_KBAI = convertInt(dr2["プレ一般水上径倍"].ToString()) ?? 35;
                        rec.IPAN_SUI_UWA_PLATE_TEI_LEN = convertDecimal(dr2["プレ一般水上長さ"].ToString()) ?? 0;
                        rec.IPAN_SUI_UWA_PLATE_TEI_KEISU_1 = convertInt(dr2["プレ一般水上係数１"].ToString()) ?? 12;
                        rec.IPAN_SUI_UWA_PLATE_TEI_KEISU_2 = convertInt(dr2["プレ一般水上係数２"].ToString()) ?? 3;
                        rec.IPAN_SUI_UWA_PLATE_TEI_KEISU_3 = convertInt(dr2["プレ一般水上係数３"].ToString()) ?? 4;
                        rec.IPAN_SUI_UWA_PLATE_TEI_KEISU_4 = convertInt(dr2["プレ一般水上係数４"].ToString()) ?? 12;
                        rec.IPAN_SUI_UWA_PLATE_TEI_KEISU_5 = convertInt(dr2["プレ一般水上係数５"].ToString()) ?? 3;
                        rec.IPAN_SUI_UWA_PLATE_TEI_KEISU_6 = convertInt(dr2["プレ一般水上係数６"].ToString()) ?? 4;
                        rec.IPAN_SUI_UWA_PLATE_TEI_KEISU_7 = convertInt(dr2["プレ一般水上係数７"].ToString()) ?? 40;
                        rec.IPAN_SUI_UWA_PLATE_TEI_KEISU_8 = convertInt(dr2["プレ一般水上係数８"].ToString()) ?? 12;
                        rec.IPAN_SUI_UWA_PLATE_TEI_KEISU_9 = convertInt(dr2["プレ一般水上係数９"].ToString()) ?? 3;
                        rec.IPAN_SUI_UWA_PLATE_TEI_KEISU_10 = convertInt(dr2["プレ一般水上係数１０"].ToString()) ?? 4;
                        rec.IPAN_SUI_UWA_PLATE_TEI_KEISU_11 = convertInt(dr2["プレ一般水上係数１１"].ToString()) ?? 1;


                        // The lower general 水 plate group completes the four general groups, all
                        // with TYPE fallback 4.
                        rec.IPAN_SUI_SHITA_PLATE_TEI_TYPE = convertInt(dr2["プレ一般水下タイプ"].ToString()) ?? 4;
                        rec.IPAN_SUI_SHITA_PLATE_TEI_KIGO = convertInt(dr2["プレ一般水下記号"].ToString()) ?? 2;
                        rec.IPAN_SUI_SHITA_PLATE_TEI_KBAI = convertInt(dr2["プレ一般水下径倍"].ToString()) ?? 35;
                        rec.IPAN_SUI_SHITA_PLATE_TEI_LEN = convertDecimal(dr2["プレ一般水下長さ"].ToString()) ?? 0;
                        rec.IPAN_SUI_SHITA_PLATE_TEI_KEISU_1 = convertInt(dr2["プレ一般水下係数１"].ToString()) ?? 12;
                        rec.IPAN_SUI_SHITA_PLATE_TEI_KEISU_2 = convertInt(dr2["プレ一般水下係数２"].ToString()) ?? 3;
                        rec.IPAN_SUI_SHITA_PLATE_TEI_KEISU_3 = convertInt(dr2["プレ一般水下係数３"].ToString()) ?? 4;
                        rec.IPAN_SUI_SHITA_PLATE_TEI_KEISU_4 = convertInt(dr2["プレ一般水下係数４"].ToString()) ?? 12;
                        rec.IPAN_SUI_SHITA_PLATE_TEI_KEISU_5 = convertInt(dr2["プレ一般水下係数５"].ToString()) ?? 3;
                        rec.IPAN_SUI_SHITA_PLATE_TEI_KEISU_6 = convertInt(dr2["プレ一般水下係数６"].ToString()) ?? 4;
                        rec.IPAN_SUI_SHITA_PLATE_TEI_KEISU_7 = convertInt(dr2["プレ一般水下係数７"].ToString()) ?? 40;
                        rec.IPAN_SUI_SHITA_PLATE_TEI_KEISU_8 = convertInt(dr2["プレ一般水下係数８"].ToString()) ?? 12;
                        rec.IPAN_SUI_SHITA_PLATE_TEI_KEISU_9 = convertInt(dr2["プレ一般水下係数９"].ToString()) ?? 3;
                        rec.IPAN_SUI_SHITA_PLATE_TEI_KEISU_10 = convertInt(dr2["プレ一般水下係数１０"].ToString()) ?? 4;
                        rec.IPAN_SUI_SHITA_PLATE_TEI_KEISU_11 = convertInt(dr2["プレ一般水下係数１１"].ToString()) ?? 1;

                        // Of the eight plate groups, only this upper 最上 終 group falls back to TYPE
                        // 6. The other seven fall back to 4; the KEISU fallbacks are identical
                        // across all of them.
                        rec.SAIJO_SHU_UWA_PLATE_TEI_TYPE = convertInt(dr2["プレ最上終上タイプ"].ToString()) ?? 6;
                        rec.SAIJO_SHU_UWA_PLATE_TEI_KIGO = convertInt(dr2["プレ最上終上記号"].ToString()) ?? 2;
                        rec.SAIJO_SHU_UWA_PLATE_TEI_KBAI = convertInt(dr2["プレ最上終上径倍"].ToString()) ?? 35;
                        rec.SAIJO_SHU_UWA_PLATE_TEI_LEN = convertDecimal(dr2["プレ最上終上長さ"].ToString()) ?? 0;
                        rec.SAIJO_SHU_UWA_PLATE_TEI_KEISU_1 = convertInt(dr2["プレ最上終上係数１"].ToString()) ?? 12;
                        rec.SAIJO_SHU_UWA_PLATE_TEI_KEISU_2 = convertInt(dr2["プレ最上終上係数２"].ToString()) ?? 3;
                        rec.SAIJO_SHU_UWA_PLATE_TEI_KEISU_3 = convertInt(dr2["プレ最上終上係数３"].ToString()) ?? 4;
                        rec.SAIJO_SHU_UWA_PLATE_TEI_KEISU_4 = convertInt(dr2["プレ最上終上係数４"].ToString()) ?? 12;
                        rec.SAIJO_SHU_UWA_PLATE_TEI_KEISU_5 = convertInt(dr2["プレ最上終上係数５"].ToString()) ?? 3;
                        rec.SAIJO_SHU_UWA_PLATE_TEI_KEISU_6 = convertInt(dr2["プレ最上終上係数６"].ToString()) ?? 4;
                        rec.SAIJO_SHU_UWA_PLATE_TEI_KEISU_7 = convertInt(dr2["プレ最上終上係数７"].ToString()) ?? 40;
                        rec.SAIJO_SHU_UWA_PLATE_TEI_KEISU_8 = convertInt(dr2["プレ最上終上係数８"].ToString()) ?? 12;
                        rec.SAIJO_SHU_UWA_PLATE_TEI_KEISU_9 = convertInt(dr2["プレ最上終上係数９"].ToString()) ?? 3;
                        rec.SAIJO_SHU_UWA_PLATE_TEI_KEISU_10 = convertInt(dr2["プレ最上終上係数１０"].ToString()) ?? 4;
                        rec.SAIJO_SHU_UWA_PLATE_TEI_KEISU_11 = convertInt(dr2["プレ最上終上係数１１"].ToString()) ?? 1;

                        // The lower 最上 終 group returns to TYPE fallback 4.
                        rec.SAIJO_SHU_SHITA_PLATE_TEI_TYPE = convertInt(dr2["プレ最上終下タイプ"].ToString()) ?? 4;
                        rec.SAIJO_SHU_SHITA_PLATE_TEI_KIGO = convertInt(dr2["プレ最上終下記号"].ToString()) ?? 2;
                        rec.SAIJO_SHU_SHITA_PLATE_TEI_KBAI = convertInt(dr2["プレ最上終下径倍"].ToString()) ?? 35;
                        rec.SAIJO_SHU_SHITA_PLATE_TEI_LEN = convertDecimal(dr2["プレ最上終下長さ"].ToString()) ?? 0;
                        rec.SAIJO_SHU_SHITA_PLATE_TEI_KEISU_1 = convertInt(dr2["プレ最上終下係数１"].ToString()) ?? 12;
                        rec.SAIJO_SHU_SHITA_PLATE_TEI_KEISU_2 = convertInt(dr2["プレ最上終下係数２"].ToString()) ?? 3;
                        rec.SAIJO_SHU_SHITA_PLATE_TEI_KEISU_3 = convertInt(dr2["プレ最上終下係数３"].ToString()) ?? 4;
                        rec.SAIJO_SHU_SHITA_PLATE_TEI_KEISU_4 = convertInt(dr2["プレ最上終下係数４"].ToString()) ?? 12;
                        rec.SAIJO_SHU_SHITA_PLATE_TEI_KEISU_5 = convertInt(dr2["プレ最上終下係数５"].ToString()) ?? 3;
                        rec.SAIJO_SHU_SHITA_PLATE_TEI_KEISU_6 = convertInt(dr2["プレ最上終下係数６"].ToString()) ?? 4;
                        rec.SAIJO_SHU_SHITA_PLATE_TEI_KEISU_7 = convertInt(dr2["プレ最上終下係数７"].ToString()) ?? 40;
                        rec.SAIJO_SHU_SHITA_PLATE_TEI_KEISU_8 = convertInt(dr2["プレ最上終下係数８"].ToString()) ?? 12;
                        rec.SAIJO_SHU_SHITA_PLATE_TEI_KEISU_9 = convertInt(dr2["プレ最上終下係数９"].ToString()) ?? 3;
                        rec.SAIJO_SHU_SHITA_PLATE_TEI_KEISU_10 = convertInt(dr2["プレ最上終下係数１０"].ToString()) ?? 4;
                        rec.SAIJO_SHU_SHITA_PLATE_TEI_KEISU_11 = convertInt(dr2["プレ最上終下係数１１"].ToString()) ?? 1;

                        // The 最上 水 groups use the general fallbacks, TYPE 4 included.
                        rec.SAIJO_SUI_UWA_PLATE_TEI_TYPE = convertInt(dr2["プレ最上水上タイプ"].ToString()) ?? 4;
                        rec.SAIJO_SUI_UWA_PLATE_TEI_KIGO = convertInt(dr2["プレ最上水上記号"].ToString()) ?? 2;
                        rec.SAIJO_SUI_UWA_PLATE_TEI_KBAI = convertInt(dr2["プレ最上水上径倍"].ToString()) ?? 35;
                        rec.SAIJO_SUI_UWA_PLATE_TEI_LEN = convertDecimal(dr2["プレ最上水上長さ"].ToString()) ?? 0;
                        rec.SAIJO_SUI_UWA_PLATE_TEI_KEISU_1 = convertInt(dr2["プレ最上水上係数１"].ToString()) ?? 12;
                        rec.SAIJO_SUI_UWA_PLATE_TEI_KEISU_2 = convertInt(dr2["プレ最上水上係数２"].ToString()) ?? 3;
                        rec.SAIJO_SUI_UWA_PLATE_TEI_KEISU_3 = convertInt(dr2["プレ最上水上係数３"].ToString()) ?? 4;
                        rec.SAIJO_SUI_UWA_PLATE_TEI_KEISU_4 = convertInt(dr2["プレ最上水上係数４"].ToString()) ?? 12;
                        rec.SAIJO_SUI_UWA_PLATE_TEI_KEISU_5 = convertInt(dr2["プレ最上水上係数５"].ToString()) ?? 3;
                        rec.SAIJO_SUI_UWA_PLATE_TEI_KEISU_6 = convertInt(dr2["プレ最上水上係数６"].ToString()) ?? 4;
                        rec.SAIJO_SUI_UWA_PLATE_TEI_KEISU_7 = convertInt(dr2["プレ最上水上係数７"].ToString()) ?? 40;
                        rec.SAIJO_SUI_UWA_PLATE_TEI_KEISU_8 = convertInt(dr2["プレ最上水上係数８"].ToString()) ?? 12;
                        rec.SAIJO_SUI_UWA_PLATE_TEI_KEISU_9 = convertInt(dr2["プレ最上水上係数９"].ToString()) ?? 3;
                        rec.SAIJO_SUI_UWA_PLATE_TEI_KEISU_10 = convertInt(dr2["プレ最上水上係数１０"].ToString()) ?? 4;
                        rec.SAIJO_SUI_UWA_PLATE_TEI_KEISU_11 = convertInt(dr2["プレ最上水上係数１１"].ToString()) ?? 1;
                                                                                                            
                        // This is the last plate group; like the others, it reads every field from
                        // dr2.
                        rec.SAIJO_SUI_SHITA_PLATE_TEI_TYPE = convertInt(dr2["プレ最上水下タイプ"].ToString()) ?? 4;
                        rec.SAIJO_SUI_SHITA_PLATE_TEI_KIGO = convertInt(dr2["プレ最上水下記号"].ToString()) ?? 2;
                        rec.SAIJO_SUI_SHITA_PLATE_TEI_KBAI = convertInt(dr2["プレ最上水下径倍"].ToString()) ?? 35;
                        rec.SAIJO_SUI_SHITA_PLATE_TEI_LEN = convertDecimal(dr2["プレ最上水下長さ"].ToString()) ?? 0;
                        rec.SAIJO_SUI_SHITA_PLATE_TEI_KEISU_1 = convertInt(dr2["プレ最上水下係数１"].ToString()) ?? 12;
                        rec.SAIJO_SUI_SHITA_PLATE_TEI_KEISU_2 = convertInt(dr2["プレ最上水下係数２"].ToString()) ?? 3;
                        rec.SAIJO_SUI_SHITA_PLATE_TEI_KEISU_3 = convertInt(dr2["プレ最上水下係数３"].ToString()) ?? 4;
                        rec.SAIJO_SUI_SHITA_PLATE_TEI_KEISU_4 = convertInt(dr2["プレ最上水下係数４"].ToString()) ?? 12;
                        rec.SAIJO_SUI_SHITA_PLATE_TEI_KEISU_5 = convertInt(dr2["プレ最上水下係数５"].ToString()) ?? 3;
                        rec.SAIJO_SUI_SHITA_PLATE_TEI_KEISU_6 = convertInt(dr2["プレ最上水下係数６"].ToString()) ?? 4;
                        rec.SAIJO_SUI_SHITA_PLATE_TEI_KEISU_7 = convertInt(dr2["プレ最上水下係数７"].ToString()) ?? 40;
                        rec.SAIJO_SUI_SHITA_PLATE_TEI_KEISU_8 = convertInt(dr2["プレ最上水下係数８"].ToString()) ?? 12;
                        rec.SAIJO_SUI_SHITA_PLATE_TEI_KEISU_9 = convertInt(dr2["プレ最上水下係数９"].ToString()) ?? 3;
                        rec.SAIJO_SUI_SHITA_PLATE_TEI_KEISU_10 = convertInt(dr2["プレ最上水下係数１０"].ToString()) ?? 4;
                        rec.SAIJO_SUI_SHITA_PLATE_TEI_KEISU_11 = convertInt(dr2["プレ最上水下係数１１"].ToString()) ?? 1;
                                                                                                            
                        // Lower end-bar factors for B beams come from dr as integer pairs. They
                        // cover the continuous beam at the outer, middle and inner positions, and
                        // the single beam at the end and centre. Each first value falls back to 1.
                        // The second falls back to 4 for outer, inner and single end, and to 2 for
                        // the two centre positions.
                        rec.B_RBARI_GAI_SHITA_END_KEISU_1 = convertInt(dr["連続端部外１"].ToString()) ?? 1; ;
                        rec.B_RBARI_GAI_SHITA_END_KEISU_2 = convertInt(dr["連続端部外２"].ToString()) ?? 4;
                        rec.B_RBARI_CHUO_SHITA_END_KEISU_1 = convertInt(dr["連続端部中１"].ToString()) ?? 1;
                        rec.B_RBARI_CHUO_SHITA_END_KEISU_2 = convertInt(dr["連続端部中２"].ToString()) ?? 2;
                        rec.B_RBARI_NAI_SHITA_END_KEISU_1 = convertInt(dr["連続端部内１"].ToString()) ?? 1;
                        rec.B_RBARI_NAI_SHITA_END_KEISU_2 = convertInt(dr["連続端部内２"].ToString()) ?? 4;
                        rec.B_TBARI_TAN_SHITA_END_KEISU_1 = convertInt(dr["単独端部１"].ToString()) ?? 1;
                        rec.B_TBARI_TAN_SHITA_END_KEISU_2 = convertInt(dr["単独端部２"].ToString()) ?? 4;
                        rec.B_TBARI_CHUO_SHITA_END_KEISU_1 = convertInt(dr["単独中央１"].ToString()) ?? 1;
                        rec.B_TBARI_CHUO_SHITA_END_KEISU_2 = convertInt(dr["単独中央２"].ToString()) ?? 2;

                        // The end-bar application type falls back to 2 when the converter gives
                        // null.
                        rec.B_SHITA_END_TEKIYO_TYPE = convertInt(dr["エンド筋適用タイプ"].ToString()) ?? 2;

                        // Side bars (腹) come in two sets, 般 (IBARI) and 地 (KBARI). Each has an
                        // anchorage and a joint quadruple with TYPE fallback 3, then a 成長さ value
                        // falling back to 600, a diameter and a count falling back to 2.
                        rec.IBARI_HARA_TEI_TYPE = convertInt(dr["腹般定着タイプ"].ToString()) ?? 3;
                        rec.IBARI_HARA_TEI_KIGO = convertInt(dr["腹般定着記号"].ToString()) ?? 2;
                        rec.IBARI_HARA_TEI_KBAI = convertInt(dr["腹般定着径倍"].ToString()) ?? 0;
                        rec.IBARI_HARA_TEI_LEN = convertDecimal(dr["腹般定着長さ"].ToString()) ?? 0;

                        rec.IBARI_HARA_TGT_TYPE = convertInt(dr["腹般継手タイプ"].ToString()) ?? 3;
                        rec.IBARI_HARA_TGT_KIGO = convertInt(dr["腹般継手記号"].ToString()) ?? 1;
                        rec.IBARI_HARA_TGT_KBAI = convertInt(dr["腹般継手径倍"].ToString()) ?? 0;
                        rec.IBARI_HARA_TGT_LEN = convertDecimal(dr["腹般継手長さ"].ToString()) ?? 0;

                        rec.IBARI_HARA_HARI_SEI = convertInt(dr["腹般成長さ"].ToString()) ?? 600;
                        // The IBARI diameter falls back to 10, while the KBARI diameter falls back
                        // to 13.
                        rec.IBARI_HARA_KEI = convertInt(dr["腹般径"].ToString()) ?? 10;
                        rec.IBARI_HARA_HON = convertInt(dr["腹般本数"].ToString()) ?? 2;

                        rec.KBARI_HARA_TEI_TYPE = convertInt(dr["腹地定着タイプ"].ToString()) ?? 3;
                        rec.KBARI_HARA_TEI_KIGO = convertInt(dr["腹地定着記号"].ToString()) ?? 2;
                        rec.KBARI_HARA_TEI_KBAI = convertInt(dr["腹地定着径倍"].ToString()) ?? 0;
                        rec.KBARI_HARA_TEI_LEN = convertDecimal(dr["腹地定着長さ"].ToString()) ?? 0;

                        rec.KBARI_HARA_TGT_TYPE = convertInt(dr["腹地継手タイプ"].ToString()) ?? 3;
                        rec.KBARI_HARA_TGT_KIGO = convertInt(dr["腹地継手記号"].ToString()) ?? 1;
                        rec.KBARI_HARA_TGT_KBAI = convertInt(dr["腹地継手径倍"].ToString()) ?? 0;
                        rec.KBARI_HARA_TGT_LEN = convertDecimal(dr["腹地継手長さ"].ToString()) ?? 0;

                        rec.KBARI_HARA_HARI_SEI = convertInt(dr["腹地成長さ"].ToString()) ?? 600;
                        rec.KBARI_HARA_KEI = convertInt(dr["腹地径"].ToString()) ?? 13;
                        rec.KBARI_HARA_HON = convertInt(dr["腹地本数"].ToString()) ?? 2;
                        // Unlike its neighbours, this continuous-joint type is read from the 梁基準２
                        // row; it falls back to 0.
                        rec.HARA_RBARI_TGT_KASHO_KEISOKU_TYPE = convertInt(dr2["腹筋継手連続タイプ"].ToString()) ?? 0;

                        // Both width-stopper (巾止) sets fall back to diameter 10 and pitch 999.
                        rec.IBARI_HABADOME_KEI = convertInt(dr["巾止般径"].ToString()) ?? 10;
                        rec.IBARI_HABADOME_PITCH = convertInt(dr["巾止般ピッチ"].ToString()) ?? 999;
                        rec.KBARI_HABADOME_KEI = convertInt(dr["巾止地径"].ToString()) ?? 10;
                        rec.KBARI_HABADOME_PITCH = convertInt(dr["巾止地ピッチ"].ToString()) ?? 999;

                        // There are six stirrup groups: IBARI and KBARI, each at outer, middle and
                        // inner. Each reads a form string (fallback "1"), diameter, pitch 200,
                        // count 2 and weld count 1. Their joint quadruple is not read at all but
                        // copied from the upper G joint, so all six share those settings.
                        rec.IBARI_GAI_ST_KEISHIKI_KBN = convertStringAndTrim(dr["ＳＴ般外形式"].ToString()) ?? "1";
                        rec.IBARI_GAI_ST_KEI = convertInt(dr["ＳＴ般外径"].ToString()) ?? 10;
                        rec.IBARI_GAI_ST_PITCH = convertInt(dr["ＳＴ般外ピッチ"].ToString()) ?? 200;
                        rec.IBARI_GAI_ST_HON = convertInt(dr["ＳＴ般外１本数"].ToString()) ?? 2;
                        rec.IBARI_GAI_ST_YOSETSU_KASHO = convertInt(dr["ＳＴ般外５溶接"].ToString()) ?? 1;
                        // These copies depend on the upper G joint being assigned earlier in the
                        // pass.
                        rec.IBARI_GAI_ST_TGT_TYPE = rec.G_UWA_TGT_TYPE;
                        rec.IBARI_GAI_ST_TGT_KIGO = rec.G_UWA_TGT_KIGO;
                        rec.IBARI_GAI_ST_TGT_KBAI = rec.G_UWA_TGT_KBAI;
                        rec.IBARI_GAI_ST_TGT_LEN = rec.G_UWA_TGT_LEN;

                        rec.IBARI_CHUO_ST_KEISHIKI_KBN = convertStringAndTrim(dr["ＳＴ般中形式"].ToString()) ?? "1";
                        rec.IBARI_CHUO_ST_KEI = convertInt(dr["ＳＴ般中径"].ToString()) ?? 10;
                        rec.IBARI_CHUO_ST_PITCH = convertInt(dr["ＳＴ般中ピッチ"].ToString()) ?? 200;
                        rec.IBARI_CHUO_ST_HON = convertInt(dr["ＳＴ般中１本数"].ToString()) ?? 2;
                        rec.IBARI_CHUO_ST_YOSETSU_KASHO = convertInt(dr["ＳＴ般中５溶接"].ToString()) ?? 1;
                        rec.IBARI_CHUO_ST_TGT_TYPE = rec.G_UWA_TGT_TYPE;
                        rec.IBARI_CHUO_ST_TGT_KIGO = rec.G_UWA_TGT_KIGO;
                        rec.IBARI_CHUO_ST_TGT_KBAI = rec.G_UWA_TGT_KBAI;
                        rec.IBARI_CHUO_ST_TGT_LEN = rec.G_UWA_TGT_LEN;

                        rec.IBARI_NAI_ST_KEISHIKI_KBN = convertStringAndTrim(dr["ＳＴ般内形式"].ToString()) ?? "1";
                        rec.IBARI_NAI_ST_KEI = convertInt(dr["ＳＴ般内径"].ToString()) ?? 10;
                        rec.IBARI_NAI_ST_PITCH = convertInt(dr["ＳＴ般内ピッチ"].ToString()) ?? 200;
                        rec.IBARI_NAI_ST_HON = convertInt(dr["ＳＴ般内１本数"].ToString()) ?? 2;
                        rec.IBARI_NAI_ST_YOSETSU_KASHO = convertInt(dr["ＳＴ般内５溶接"].ToString()) ?? 1;
                        rec.IBARI_NAI_ST_TGT_TYPE = rec.G_UWA_TGT_TYPE;
                        rec.IBARI_NAI_ST_TGT_KIGO = rec.G_UWA_TGT_KIGO;
                        rec.IBARI_NAI_ST_TGT_KBAI = rec.G_UWA_TGT_KBAI;
                        rec.IBARI_NAI_ST_TGT_LEN = rec.G_UWA_TGT_LEN; ;

                        rec.KBARI_GAI_ST_KEISHIKI_KBN = convertStringAndTrim(dr["ＳＴ地外形式"].ToString()) ?? "1";
                        // KBARI stirrup diameters fall back to 13, while IBARI stirrup diameters
                        // fall back to 10.
                        rec.KBARI_GAI_ST_KEI = convertInt(dr["ＳＴ地外径"].ToString()) ?? 13;
                        rec.KBARI_GAI_ST_PITCH = convertInt(dr["ＳＴ地外ピッチ"].ToString()) ?? 200;
                        rec.KBARI_GAI_ST_HON = convertInt(dr["ＳＴ地外１本数"].ToString()) ?? 2;
                        rec.KBARI_GAI_ST_YOSETSU_KASHO = convertInt(dr["ＳＴ地外５溶接"].ToString()) ?? 1;
                        rec.KBARI_GAI_ST_TGT_TYPE = rec.G_UWA_TGT_TYPE;
                        rec.KBARI_GAI_ST_TGT_KIGO = rec.G_UWA_TGT_KIGO;
                        rec.KBARI_GAI_ST_TGT_KBAI = rec.G_UWA_TGT_KBAI;
                        rec.KBARI_GAI_ST_TGT_LEN = rec.G_UWA_TGT_LEN;

                        rec.KBARI_CHUO_ST_KEISHIKI_KBN = convertStringAndTrim(dr["ＳＴ地中形式"].ToString()) ?? "1";
                        rec.KBARI_CHUO_ST_KEI = convertInt(dr["ＳＴ地中径"].ToString()) ?? 13;
                        rec.KBARI_CHUO_ST_PITCH = convertInt(dr["ＳＴ地中ピッチ"].ToString()) ?? 200;
                        rec.KBARI_CHUO_ST_HON = convertInt(dr["ＳＴ地中１本数"].ToString()) ?? 2;
                        rec.KBARI_CHUO_ST_YOSETSU_KASHO = convertInt(dr["ＳＴ地中５溶接"].ToString()) ?? 1;
                        rec.KBARI_CHUO_ST_TGT_TYPE = rec.G_UWA_TGT_TYPE;
                        rec.KBARI_CHUO_ST_TGT_KIGO = rec.G_UWA_TGT_KIGO;
                        rec.KBARI_CHUO_ST_TGT_KBAI = rec.G_UWA_TGT_KBAI;
                        rec.KBARI_CHUO_ST_TGT_LEN = rec.G_UWA_TGT_LEN;

                        rec.KBARI_NAI_ST_KEISHIKI_KBN = convertStringAndTrim(dr["ＳＴ地内形式"].ToString()) ?? "1";
                        rec.KBARI_NAI_ST_KEI = convertInt(dr["ＳＴ地内径"].ToString()) ?? 13;
                        rec.KBARI_NAI_ST_PITCH = convertInt(dr["ＳＴ地内ピッチ"].ToString()) ?? 200;
                        rec.KBARI_NAI_ST_HON = convertInt(dr["ＳＴ地内１本数"].ToString()) ?? 2;
                        rec.KBARI_NAI_ST_YOSETSU_KASHO = convertInt(dr["ＳＴ地内５溶接"].ToString()) ?? 1;
                        rec.KBARI_NAI_ST_TGT_TYPE = rec.G_UWA_TGT_TYPE;
                        rec.KBARI_NAI_ST_TGT_KIGO = rec.G_UWA_TGT_KIGO;
                        rec.KBARI_NAI_ST_TGT_KBAI = rec.G_UWA_TGT_KBAI;
                        rec.KBARI_NAI_ST_TGT_LEN = rec.G_UWA_TGT_LEN;

                        // The stirrup layout range falls back to 0.
                        rec.ST_WARI_HANI = convertInt(dr["スターラップ割付範囲"].ToString()) ?? 0;
                        rec.IBARI_NIDANUKE_KEI = convertInt(dr["二受般径"].ToString()) ?? 10;
                        // Multiplication binds tighter than ??, so a parsed pitch is multiplied by
                        // 10: a column value of 25 stores 250. When convertInt yields null, null *
                        // 10 is still null under lifted int? arithmetic, so 0 is stored and the
                        // factor never touches the fallback.
                        rec.IBARI_NIDANUKE_PITCH = convertInt(dr["二受般ピッチ"].ToString()) * 10 ?? 0;
                        rec.KBARI_NIDANUKE_KEI = convertInt(dr["二受地径"].ToString()) ?? 10;
                        // The ground-side pitch gets the same treatment: parsed value times 10, or
                        // 0 when null. Both diameters fall back to 10.
                        rec.KBARI_NIDANUKE_PITCH = convertInt(dr["二受地ピッチ"].ToString()) * 10 ?? 0;
                        // The bar count for this setting falls back to 3.
                        rec.NIDANUKE_HON = convertInt(dr["二段受本数"].ToString()) ?? 3;


                        // Both 柱巾 types fall back to 2, and the three types that follow fall back
                        // to 1.
                        rec.HASHIRA_HABA_SAIJO_G_TYPE = convertInt(dr["柱巾Ｇ"].ToString()) ?? 2;
                        rec.HASHIRA_HABA_FG_TYPE = convertInt(dr["柱巾ＦＧ"].ToString()) ?? 2;

                        rec.HASHIRA_HABA_SAIJO_G_RENTAN_TYPE = convertInt(dr["最上階水平定着タイプ"].ToString()) ?? 1;
                        rec.HASHIRA_HABA_G_KAIBAI_HIROI_TYPE = convertInt(dr["大梁階倍タイプ"].ToString()) ?? 1; ;
                        rec.HASHIRA_HABA_FG_SOKOSA_TYPE = convertInt(dr["柱巾底差"].ToString()) ?? 1;; ;

                        // The top-floor upper anchorage type falls back to 1.
                        rec.SAIJO_UWA_TEI_TYPE = convertInt(dr["最上定着終タイプ"].ToString()) ?? 1;

                        // The haunch type is kept as a string with fallback "1". The lift type is
                        // an int falling back to 3.
                        rec.HANCHI_TYPE_KBN = convertStringAndTrim(dr["ハンチタイプ"].ToString()) ?? "1";
                        rec.TSURI_TYPE = convertInt(dr["吊上げタイプ"].ToString()) ?? 3;

                        // Each haunch anchorage formula is read from dr2 as a string, with
                        // fallback "L1", and then replaced by the result of replaceStoL on itself.
                        // The fallback passes through replaceStoL as well. The length that follows
                        // is an integer falling back to 0.
                        rec.FG_HANCHI_TEI_LEN_SHIKI = convertStringAndTrim(dr2["基礎大梁ハンチ定着１"].ToString()) ?? "L1";
                        rec.FG_HANCHI_TEI_LEN_SHIKI = replaceStoL(rec.FG_HANCHI_TEI_LEN_SHIKI);
                        rec.FG_HANCHI_TEI_LEN = convertInt(dr2["基礎大梁ハンチ定着２"].ToString()) ?? 0;
                        // The FB formula follows the same read-then-replaceStoL order; swapping
                        // the two lines would store the unconverted text.
                        rec.FB_HANCHI_TEI_LEN_SHIKI = convertStringAndTrim(dr2["基礎小梁ハンチ定着１"].ToString()) ?? "L1";
                        rec.FB_HANCHI_TEI_LEN_SHIKI = replaceStoL(rec.FB_HANCHI_TEI_LEN_SHIKI);
                        rec.FB_HANCHI_TEI_LEN = convertInt(dr2["基礎小梁ハンチ定着２"].ToString()) ?? 0;

                        // The G and B haunch formulas repeat the pattern, each with fallback "L1"
                        // and length 0.
                        rec.G_HANCHI_TEI_LEN_SHIKI = convertStringAndTrim(dr2["大梁ハンチ定着１"].ToString()) ?? "L1";
                        rec.G_HANCHI_TEI_LEN_SHIKI = replaceStoL(rec.G_HANCHI_TEI_LEN_SHIKI);
                        rec.G_HANCHI_TEI_LEN = convertInt(dr2["大梁ハンチ定着２"].ToString()) ?? 0;
                        rec.B_HANCHI_TEI_LEN_SHIKI = convertStringAndTrim(dr2["小梁ハンチ定着１"].ToString()) ?? "L1";
                        rec.B_HANCHI_TEI_LEN_SHIKI = replaceStoL(rec.B_HANCHI_TEI_LEN_SHIKI);
                        rec.B_HANCHI_TEI_LEN = convertInt(dr2["小梁ハンチ定着２"].ToString()) ?? 0;

                        // The spiral joint settings come from dr, with type fallback 3 and factor
                        // fallbacks 40, 50 and 50.
                        rec.SPIRAL_TGT_TYPE = convertInt(dr["スパイラル継手タイプ"].ToString()) ?? 3;
                        rec.SPIRAL_TGT_KEISU_1 = convertInt(dr["スパイラル重量"].ToString()) ?? 40;
                        rec.SPIRAL_TGT_KEISU_2 = convertInt(dr["スパイラル継手"].ToString()) ?? 50;
                        rec.SPIRAL_TGT_KEISU_3 = convertInt(dr["スパイラル継手２"].ToString()) ?? 50;

                        // The vertical (縦補強) 1 and 2 and horizontal (横補強) reinforcement come from
                        // dr2. The judgment start and end values are decimals with fallbacks 0 and
                        // 1, except the horizontal start, which falls back to 0.2. Material codes
                        // are strings with fallback "3".
                        rec.TTHOKYO_1_HANDAN_KIJUN_S = convertDecimal(dr2["縦補強１判断基準S"].ToString()) ?? 0;
                        rec.TTHOKYO_1_HANDAN_KIJUN_E = convertDecimal(dr2["縦補強１判断基準E"].ToString()) ?? 1;
                        rec.TTHOKYO_1_ZAI_CD = convertStringAndTrim(dr2["縦補強１鉄筋材種"].ToString()) ?? "3";
                        // Only 縦補強１ has a count (fallback 3). Its diameter falls back to 16 and
                        // its pitch to 0, while 縦補強２ and 横補強 fall back to diameter 10 and pitch
                        // 250.
                        rec.TTHOKYO_1_KEI = convertInt(dr2["縦補強１鉄筋径"].ToString()) ?? 16;
                        rec.TTHOKYO_1_HON = convertInt(dr2["縦補強１本数"].ToString()) ?? 3;
                        rec.TTHOKYO_1_PITCH = convertInt(dr2["縦補強１ピッチ"].ToString()) ?? 0;
                        rec.TTHOKYO_2_HANDAN_KIJUN_S = convertDecimal(dr2["縦補強２判断基準S"].ToString()) ?? 0;
                        rec.TTHOKYO_2_HANDAN_KIJUN_E = convertDecimal(dr2["縦補強２判断基準E"].ToString()) ?? 1;
                        rec.TTHOKYO_2_ZAI_CD = convertStringAndTrim(dr2["縦補強２鉄筋材種"].ToString()) ?? "3";
                        rec.TTHOKYO_2_KEI = convertInt(dr2["縦補強２鉄筋径"].ToString()) ?? 10;
                        rec.TTHOKYO_2_PITCH = convertInt(dr2["縦補強２ピッチ"].ToString()) ?? 250;
                        // The ST flags go through convertBool and fall back to false. 縦補強１ has no
                        // such flag.
                        rec.TTHOKYO_2_ST_FLG = convertBool(dr2["縦補強２ＳＴＰフラグ"].ToString()) ?? false;
                        rec.YKHOKYO_HANDAN_KIJUN_S = convertDecimal(dr2["横補強判断基準S"].ToString()) ?? 0.2m;
                        rec.YKHOKYO_HANDAN_KIJUN_E = convertDecimal(dr2["横補強判断基準E"].ToString()) ?? 1;
                        rec.YKHOKYO_ZAI_CD = convertStringAndTrim(dr2["横補強鉄筋材種"].ToString()) ?? "3";
                        rec.YKHOKYO_KEI = convertInt(dr2["横補強鉄筋径"].ToString()) ?? 10;
                        rec.YKHOKYO_PITCH = convertInt(dr2["横補強ピッチ"].ToString()) ?? 250;
                        rec.YKHOKYO_ST_FLG = convertBool(dr2["横補強ＳＴＰフラグ"].ToString()) ?? false;

                        // Reinforcement anchorage formulas fall back to "L2" and then pass through
                        // replaceStoL like the haunch formulas. Only 縦補強１ falls back to a length
                        // of 150; the other lengths here fall back to 0.
                        rec.TTHOKYO_1_TEI_LEN_SHIKI = convertStringAndTrim(dr2["縦補強１定着１"].ToString()) ?? "L2";
                        rec.TTHOKYO_1_TEI_LEN_SHIKI = replaceStoL(rec.TTHOKYO_1_TEI_LEN_SHIKI);
                        rec.TTHOKYO_1_TEI_LEN = convertInt(dr2["縦補強１定着２"].ToString()) ?? 150;
                        rec.TTHOKYO_2_TEI_LEN_SHIKI = convertStringAndTrim(dr2["縦補強２定着１"].ToString()) ?? "L2";
                        rec.TTHOKYO_2_TEI_LEN_SHIKI = replaceStoL(rec.TTHOKYO_2_TEI_LEN_SHIKI);
                        rec.TTHOKYO_2_TEI_LEN = convertInt(dr2["縦補強２定着２"].ToString()) ?? 0;

                        rec.YKHOKYO_TEI_LEN_SHIKI = convertStringAndTrim(dr2["横補強定着１"].ToString()) ?? "L2";
                        rec.YKHOKYO_TEI_LEN_SHIKI = replaceStoL(rec.YKHOKYO_TEI_LEN_SHIKI);
                        rec.YKHOKYO_TEI_LEN = convertInt(dr2["横補強定着２"].ToString()) ?? 0;

                        // Joint formulas fall back to "L1", not the "L2" used for anchorage, and
                        // are also passed through replaceStoL before being stored.
                        rec.TTHOKYO_1_TGT_LEN_SHIKI = convertStringAndTrim(dr2["縦補強１継手１"].ToString()) ?? "L1";
                        rec.TTHOKYO_1_TGT_LEN_SHIKI = replaceStoL(rec.TTHOKYO_1_TGT_LEN_SHIKI);
                        rec.TTHOKYO_1_TGT_LEN = convertInt(dr2["縦補強１継手２"].ToString()) ?? 0;
                        rec.TTHOKYO_2_TGT_LEN_SHIKI = convertStringAndTrim(dr2["縦補強２継手１"].ToString()) ?? "L1";
                        rec.TTHOKYO_2_TGT_LEN_SHIKI = replaceStoL(rec.TTHOKYO_2_TGT_LEN_SHIKI);
                        rec.TTHOKYO_2_TGT_LEN = convertInt(dr2["縦補強２継手２"].ToString()) ?? 0;

                        // The horizontal joint formula and length follow the vertical ones:
                        // fallback "L1", then replaceStoL, then length 0.
                        rec.YKHOKYO_TGT_LEN_SHIKI = convertStringAndTrim(dr2["横補強継手１"].ToString()) ?? "L1";
                        rec.YKHOKYO_TGT_LEN_SHIKI = replaceStoL(rec.YKHOKYO_TGT_LEN_SHIKI);
                        rec.YKHOKYO_TGT_LEN = convertInt(dr2["横補強継手２"].ToString()) ?? 0;

                        // The Add sits inside the match branch, so it runs once for each matching
                        // pair of rows. It appends the rec obtained from updateHariKijun for this
                        // code.
                        HariKijun.Add(rec);
                    }
                }
            }

            // Results are left only in HariKijun. The method returns nothing telling the caller
            // how many codes were converted or how many 梁基準 rows found no partner.
            return;
        }
        #endregion マスタ変換

    }
}
