/*
 * Builds the in-memory list of wall reinforcement standards from the older dataset's "壁基準" table.
 * CONVERT_MST_KABE_KIJUN reads this.dsOldData, turns each DataRow into one UdtKabeKijun and
 * appends it to this.KabeKijun, which the method replaces on every call. Every column goes through
 * one of the class's convertInt, convertDecimal or convertStringAndTrim helpers, and most results
 * carry a fixed fallback through ?? so a missing value becomes a constant rather than null. Only
 * the spacing-ties pitch is rescaled on the way in.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.OtherDataBase
{
    public partial class OtherDataBaseRCV9
    {
        /// <summary>
        /// Fills KabeKijun from the older table; a caller reading KabeKijun sees only what the
        /// latest run produced, because the list is rebuilt from scratch each time.
        /// </summary>
        private void CONVERT_MST_KABE_KIJUN()
        {
            // The list is replaced before the table check, so when the table is absent KabeKijun
            // ends up empty rather than null or holding entries from a previous run.
            this.KabeKijun = new List<UdtKabeKijun>();

            string TABLE_NAME = "壁基準";
            // A missing table is not an error: the method simply returns with the empty list
            // created above.
            if (this.dsOldData.Tables.Contains(TABLE_NAME))
            {
                // Rows are added in the DataTable's row order, with one UdtKabeKijun per row and
                // no filtering or de-duplication, so duplicate rows yield duplicate entries.
                foreach (DataRow dr in this.dsOldData.Tables[TABLE_NAME].Rows)
                {
                    // Each row gets a fresh object; nothing is shared between entries, so later
                    // edits to one entry do not affect another.
                    UdtKabeKijun ok = new UdtKabeKijun();

                    // This field has no ?? fallback, unlike the rest, so whatever
                    // convertStringAndTrim returns, null included, is stored as is. A DBNull
                    // cell's ToString() is the empty string, and a column name absent from the
                    // table makes the DataRow indexer throw.
                    ok.CALC_KIJUN_CD = this.convertStringAndTrim(dr["計算基準"].ToString());
                    // When convertDecimal yields null, the fallback is 1 here, whereas the lengths
                    // further down fall back to 0.
                    ok.TGT_KEISU_1 = this.convertDecimal(dr["継手箇所１"].ToString()) ?? 1;
                    ok.TATE_SHUKIN_CALC_TYPE = this.convertInt(dr["縦主筋計算タイプ"].ToString()) ?? 1;
                    // The pattern for each plain-wall setting group: the TYPE and KIGO fields fall
                    // back to 1, and the KBAI (int) and LEN (decimal) fields fall back to 0.
                    ok.FUTSU_SHUKIN_TEI_TYPE = this.convertInt(dr["普通主定着タイプ"].ToString()) ?? 1;
                    ok.FUTSU_SHUKIN_TEI_KIGO = this.convertInt(dr["普通主定着記号"].ToString()) ?? 1;
                    ok.FUTSU_SHUKIN_TEI_KBAI = this.convertInt(dr["普通主定着径倍"].ToString()) ?? 0;
                    ok.FUTSU_SHUKIN_TEI_LEN = this.convertDecimal(dr["普通主定着長さ"].ToString()) ?? 0;
                    // The same four-field group repeats for the joint (TGT) settings, read from
                    // the matching "継手" columns.
                    ok.FUTSU_SHUKIN_TGT_TYPE = this.convertInt(dr["普通主継手タイプ"].ToString()) ?? 1;
                    ok.FUTSU_SHUKIN_TGT_KIGO = this.convertInt(dr["普通主継手記号"].ToString()) ?? 1;
                    ok.FUTSU_SHUKIN_TGT_KBAI = this.convertInt(dr["普通主継手径倍"].ToString()) ?? 0;
                    ok.FUTSU_SHUKIN_TGT_LEN = this.convertDecimal(dr["普通主継手長さ"].ToString()) ?? 0;
                    // The opening settings come as three parallel groups, TATE, YOKO and NANA,
                    // read from the "縦", "横" and "斜" columns. Each follows the same 1/1/0/0
                    // fallbacks.
                    ok.FUTSU_TATE_KAIKO_TEI_TYPE = this.convertInt(dr["普通開定着縦タイプ"].ToString()) ?? 1;
                    ok.FUTSU_TATE_KAIKO_TEI_KIGO = this.convertInt(dr["普通開定着縦記号"].ToString()) ?? 1;
                    ok.FUTSU_TATE_KAIKO_TEI_KBAI = this.convertInt(dr["普通開定着縦径倍"].ToString()) ?? 0;
                    ok.FUTSU_TATE_KAIKO_TEI_LEN = this.convertDecimal(dr["普通開定着縦長さ"].ToString()) ?? 0;
                    ok.FUTSU_YOKO_KAIKO_TEI_TYPE = this.convertInt(dr["普通開定着横タイプ"].ToString()) ?? 1;
                    ok.FUTSU_YOKO_KAIKO_TEI_KIGO = this.convertInt(dr["普通開定着横記号"].ToString()) ?? 1;
                    ok.FUTSU_YOKO_KAIKO_TEI_KBAI = this.convertInt(dr["普通開定着横径倍"].ToString()) ?? 0;
                    ok.FUTSU_YOKO_KAIKO_TEI_LEN = this.convertDecimal(dr["普通開定着横長さ"].ToString()) ?? 0;
                    ok.FUTSU_NANA_KAIKO_TEI_TYPE = this.convertInt(dr["普通開定着斜タイプ"].ToString()) ?? 1;
                    ok.FUTSU_NANA_KAIKO_TEI_KIGO = this.convertInt(dr["普通開定着斜記号"].ToString()) ?? 1;
                    ok.FUTSU_NANA_KAIKO_TEI_KBAI = this.convertInt(dr["普通開定着斜径倍"].ToString()) ?? 0;
                    ok.FUTSU_NANA_KAIKO_TEI_LEN = this.convertDecimal(dr["普通開定着斜長さ"].ToString()) ?? 0;
                    // The HOKYO group reads from the "コナ" columns even though the field names say
                    // HOKYO. The column text, not the field name, decides which value lands where.
                    ok.FUTSU_HOKYO_TEI_TYPE = this.convertInt(dr["普通コナ定着タイプ"].ToString()) ?? 1;
                    ok.FUTSU_HOKYO_TEI_KIGO = this.convertInt(dr["普通コナ定着記号"].ToString()) ?? 1;
                    ok.FUTSU_HOKYO_TEI_KBAI = this.convertInt(dr["普通コナ定着径倍"].ToString()) ?? 0;
                    ok.FUTSU_HOKYO_TEI_LEN = this.convertDecimal(dr["普通コナ定着長さ"].ToString()) ?? 0;

                    // These are the joint counterpart of the group above, with identical
                    // fallbacks.
                    ok.FUTSU_HOKYO_TGT_TYPE = this.convertInt(dr["普通コナ継手タイプ"].ToString()) ?? 1;
                    ok.FUTSU_HOKYO_TGT_KIGO = this.convertInt(dr["普通コナ継手記号"].ToString()) ?? 1;
                    ok.FUTSU_HOKYO_TGT_KBAI = this.convertInt(dr["普通コナ継手径倍"].ToString()) ?? 0;
                    ok.FUTSU_HOKYO_TGT_LEN = this.convertDecimal(dr["普通コナ継手長さ"].ToString()) ?? 0;
                    // The SLIT_HOKYO fields come from the "スリ" columns, first the anchorage and
                    // then the joint set.
                    ok.FUTSU_SLIT_HOKYO_TEI_TYPE = this.convertInt(dr["普通スリ定着タイプ"].ToString()) ?? 1;
                    ok.FUTSU_SLIT_HOKYO_TEI_KIGO = this.convertInt(dr["普通スリ定着記号"].ToString()) ?? 1;
                    ok.FUTSU_SLIT_HOKYO_TEI_KBAI = this.convertInt(dr["普通スリ定着径倍"].ToString()) ?? 0;
                    ok.FUTSU_SLIT_HOKYO_TEI_LEN = this.convertDecimal(dr["普通スリ定着長さ"].ToString()) ?? 0;
                    ok.FUTSU_SLIT_HOKYO_TGT_TYPE = this.convertInt(dr["普通スリ継手タイプ"].ToString()) ?? 1;
                    ok.FUTSU_SLIT_HOKYO_TGT_KIGO = this.convertInt(dr["普通スリ継手記号"].ToString()) ?? 1;
                    ok.FUTSU_SLIT_HOKYO_TGT_KBAI = this.convertInt(dr["普通スリ継手径倍"].ToString()) ?? 0;
                    ok.FUTSU_SLIT_HOKYO_TGT_LEN = this.convertDecimal(dr["普通スリ継手長さ"].ToString()) ?? 0;
                    // From here the whole set of groups repeats for the TAIKB fields, which read
                    // "耐力" columns in place of "普通", in the same order and with the same
                    // fallbacks.
                    ok.TAIKB_SHUKIN_TEI_TYPE = this.convertInt(dr["耐力主定着タイプ"].ToString()) ?? 1;
                    ok.TAIKB_SHUKIN_TEI_KIGO = this.convertInt(dr["耐力主定着記号"].ToString()) ?? 1;
                    ok.TAIKB_SHUKIN_TEI_KBAI = this.convertInt(dr["耐力主定着径倍"].ToString()) ?? 0;
                    ok.TAIKB_SHUKIN_TEI_LEN = this.convertDecimal(dr["耐力主定着長さ"].ToString()) ?? 0;
                    ok.TAIKB_SHUKIN_TGT_TYPE = this.convertInt(dr["耐力主継手タイプ"].ToString()) ?? 1;
                    ok.TAIKB_SHUKIN_TGT_KIGO = this.convertInt(dr["耐力主継手記号"].ToString()) ?? 1;
                    ok.TAIKB_SHUKIN_TGT_KBAI = this.convertInt(dr["耐力主継手径倍"].ToString()) ?? 0;
                    ok.TAIKB_SHUKIN_TGT_LEN = this.convertDecimal(dr["耐力主継手長さ"].ToString()) ?? 0;
                    // These are the TAIKB opening groups, mirroring the FUTSU opening groups above
                    // field for field.
                    ok.TAIKB_TATE_KAIKO_TEI_TYPE = this.convertInt(dr["耐力開定着縦タイプ"].ToString()) ?? 1;
                    ok.TAIKB_TATE_KAIKO_TEI_KIGO = this.convertInt(dr["耐力開定着縦記号"].ToString()) ?? 1;
                    ok.TAIKB_TATE_KAIKO_TEI_KBAI = this.convertInt(dr["耐力開定着縦径倍"].ToString()) ?? 0;
                    ok.TAIKB_TATE_KAIKO_TEI_LEN = this.convertDecimal(dr["耐力開定着縦長さ"].ToString()) ?? 0;
                    ok.TAIKB_YOKO_KAIKO_TEI_TYPE = this.convertInt(dr["耐力開定着横タイプ"].ToString()) ?? 1;
                    ok.TAIKB_YOKO_KAIKO_TEI_KIGO = this.convertInt(dr["耐力開定着横記号"].ToString()) ?? 1;
                    ok.TAIKB_YOKO_KAIKO_TEI_KBAI = this.convertInt(dr["耐力開定着横径倍"].ToString()) ?? 0;
                    ok.TAIKB_YOKO_KAIKO_TEI_LEN = this.convertDecimal(dr["耐力開定着横長さ"].ToString()) ?? 0;
                    ok.TAIKB_NANA_KAIKO_TEI_TYPE = this.convertInt(dr["耐力開定着斜タイプ"].ToString()) ?? 1;
                    ok.TAIKB_NANA_KAIKO_TEI_KIGO = this.convertInt(dr["耐力開定着斜記号"].ToString()) ?? 1;
                    ok.TAIKB_NANA_KAIKO_TEI_KBAI = this.convertInt(dr["耐力開定着斜径倍"].ToString()) ?? 0;
                    ok.TAIKB_NANA_KAIKO_TEI_LEN = this.convertDecimal(dr["耐力開定着斜長さ"].ToString()) ?? 0;



                    // These are the TAIKB HOKYO fields from the "耐力コナ" columns, matching the FUTSU
                    // HOKYO block.
                    ok.TAIKB_HOKYO_TEI_TYPE = this.convertInt(dr["耐力コナ定着タイプ"].ToString()) ?? 1;
                    ok.TAIKB_HOKYO_TEI_KIGO = this.convertInt(dr["耐力コナ定着記号"].ToString()) ?? 1;
                    ok.TAIKB_HOKYO_TEI_KBAI = this.convertInt(dr["耐力コナ定着径倍"].ToString()) ?? 0;
                    ok.TAIKB_HOKYO_TEI_LEN = this.convertDecimal(dr["耐力コナ定着長さ"].ToString()) ?? 0;

                    ok.TAIKB_HOKYO_TGT_TYPE = this.convertInt(dr["耐力コナ継手タイプ"].ToString()) ?? 1;
                    ok.TAIKB_HOKYO_TGT_KIGO = this.convertInt(dr["耐力コナ継手記号"].ToString()) ?? 1;
                    ok.TAIKB_HOKYO_TGT_KBAI = this.convertInt(dr["耐力コナ継手径倍"].ToString()) ?? 0;
                    ok.TAIKB_HOKYO_TGT_LEN = this.convertDecimal(dr["耐力コナ継手長さ"].ToString()) ?? 0;
                    // These are the TAIKB SLIT_HOKYO anchorage and joint fields, the last of the
                    // mirrored groups.
                    ok.TAIKB_SLIT_HOKYO_TEI_TYPE = this.convertInt(dr["耐力スリ定着タイプ"].ToString()) ?? 1;
                    ok.TAIKB_SLIT_HOKYO_TEI_KIGO = this.convertInt(dr["耐力スリ定着記号"].ToString()) ?? 1;
                    ok.TAIKB_SLIT_HOKYO_TEI_KBAI = this.convertInt(dr["耐力スリ定着径倍"].ToString()) ?? 0;
                    ok.TAIKB_SLIT_HOKYO_TEI_LEN = this.convertDecimal(dr["耐力スリ定着長さ"].ToString()) ?? 0;
                    ok.TAIKB_SLIT_HOKYO_TGT_TYPE = this.convertInt(dr["耐力スリ継手タイプ"].ToString()) ?? 1;
                    ok.TAIKB_SLIT_HOKYO_TGT_KIGO = this.convertInt(dr["耐力スリ継手記号"].ToString()) ?? 1;
                    ok.TAIKB_SLIT_HOKYO_TGT_KBAI = this.convertInt(dr["耐力スリ継手径倍"].ToString()) ?? 0;
                    ok.TAIKB_SLIT_HOKYO_TGT_LEN = this.convertDecimal(dr["耐力スリ継手長さ"].ToString()) ?? 0;


                    // The KANZASHI and TTHOKYO_SAIKA type fields fall back to 2 rather than the 1
                    // used by the TYPE fields above, and they have no KIGO field.
                    ok.KANZASHI_TEI_TYPE = this.convertInt(dr["かんざし定着タイプ"].ToString()) ?? 2;
                    ok.KANZASHI_TEI_KBAI = this.convertInt(dr["かんざし定着径倍"].ToString()) ?? 0;
                    ok.KANZASHI_TEI_LEN = this.convertDecimal(dr["かんざし定着長さ"].ToString()) ?? 0;
                    // The "かつ" columns give a second multiplier and length pair for the same
                    // KANZASHI setting. Both fall back to 0.
                    ok.KANZASHI_TEI_AND_KBAI = this.convertInt(dr["かんざし定着かつ径倍"].ToString()) ?? 0;
                    ok.KANZASHI_TEI_AND_LEN = this.convertDecimal(dr["かんざし定着かつ長さ"].ToString()) ?? 0;
                    // This is the bottom-most setting for the vertical reinforcement, with type
                    // fallback 2 and multiplier and length fallback 0.
                    ok.TTHOKYO_SAIKA_TEI_TYPE = this.convertInt(dr["縦補強最下定着タイプ"].ToString()) ?? 2;
                    ok.TTHOKYO_SAIKA_TEI_KBAI = this.convertInt(dr["縦補強最下定着径倍"].ToString()) ?? 0;
                    ok.TTHOKYO_SAIKA_TEI_LEN = this.convertDecimal(dr["縦補強最下定着長さ"].ToString()) ?? 0;
                    // For the opening and corner bar counts, each KEI field falls back to 13 and
                    // each HON field falls back to 2.
                    ok.TATE_KAIKO_KEI = this.convertInt(dr["開口補強縦径"].ToString()) ?? 13;
                    ok.TATE_KAIKO_HON = this.convertInt(dr["開口補強縦本数"].ToString()) ?? 2;
                    ok.YOKO_KAIKO_KEI = this.convertInt(dr["開口補強横径"].ToString()) ?? 13;
                    ok.YOKO_KAIKO_HON = this.convertInt(dr["開口補強横本数"].ToString()) ?? 2;
                    ok.NANA_KAIKO_KEI = this.convertInt(dr["開口補強斜径"].ToString()) ?? 13;
                    ok.NANA_KAIKO_HON = this.convertInt(dr["開口補強斜本数"].ToString()) ?? 2;
                    ok.JOGE_CORNER_KEI = this.convertInt(dr["コ補強上下径"].ToString()) ?? 13;
                    ok.JOGE_CORNER_HON = this.convertInt(dr["コ補強上下本数"].ToString()) ?? 2;
                    ok.TATE_CORNER_KEI = this.convertInt(dr["コ補強縦径"].ToString()) ?? 13;
                    ok.TATE_CORNER_HON = this.convertInt(dr["コ補強縦本数"].ToString()) ?? 2;
                    // HABADOME_KEI falls back to 10, not the 13 used for the opening bars above.
                    ok.HABADOME_KEI = this.convertInt(dr["巾止径"].ToString()) ?? 10;
                    // The multiplication is lifted over int?, so a null conversion stays null and
                    // 1000 is used as is. A parsed value is stored times ten instead, so a cell of
                    // 25 becomes 250. The fallback itself is not multiplied.
                    ok.HABADOME_PITCH = this.convertInt(dr["巾止ピッチ"].ToString()) * 10 ?? 1000;
                    // These calculation-type selectors for the openings, in FUTSU and TAIKB and in
                    // vertical and horizontal, all fall back to 0.
                    ok.FUTSU_TATE_KAIKO_CALC_TYPE = this.convertInt(dr["普通開口縦タイプ"].ToString()) ?? 0;
                    ok.FUTSU_YOKO_KAIKO_CALC_TYPE = this.convertInt(dr["普通開口横タイプ"].ToString()) ?? 0;
                    ok.TAIKB_TATE_KAIKO_CALC_TYPE = this.convertInt(dr["耐力開口縦タイプ"].ToString()) ?? 0;
                    ok.TAIKB_YOKO_KAIKO_CALC_TYPE = this.convertInt(dr["耐力開口横タイプ"].ToString()) ?? 0;
                    // The bar-layout, count-calculation and formwork-measurement selectors below
                    // also all fall back to 0.
                    ok.WARI_HANI_TYPE = this.convertInt(dr["本数割付タイプ"].ToString()) ?? 0;
                    ok.HON_CALC_TYPE = this.convertInt(dr["本数算出タイプ"].ToString()) ?? 0;
                    ok.KAIKO_WAKU_KEISOKU_TYPE = this.convertInt(dr["開口部型枠計測"].ToString()) ?? 0;
                    ok.KOGUCHI_KEISOKU_TYPE = this.convertInt(dr["小口型枠計測"].ToString()) ?? 0;
                    // There are two CRB groups, suffixed _1 and _2, read from the full-width
                    // "ＣＲＢ１" and "ＣＲＢ２" columns. Apart from the suffix, they share the same fields
                    // and fallbacks.
                    ok.YKHOKYO_KEI_TYPE_1 = this.convertInt(dr["ＣＲＢ１タイプ"].ToString()) ?? 0;
                    // The material code is a string, so its fallback is the string "3". That
                    // fallback applies only when convertStringAndTrim returns null, not when it
                    // returns an empty string.
                    ok.YKHOKYO_KEI_ZAI_CD_1 = convertStringAndTrim(dr["ＣＲＢ１材種コード"].ToString()) ?? "3";
                    ok.YKHOKYO_KEI_1 = this.convertInt(dr["ＣＲＢ１径"].ToString()) ?? 13;
                    ok.YKHOKYO_HON_TYPE_1 = this.convertInt(dr["ＣＲＢ１本数"].ToString()) ?? 0;
                    // The W, S and T counts fall back to 2, 1 and 2, while the HON_TYPE field just
                    // above falls back to 0.
                    ok.YKHOKYO_HON_W_1 = this.convertInt(dr["ＣＲＢ１Ｗ"].ToString()) ?? 2;
                    ok.YKHOKYO_HON_S_1 = this.convertInt(dr["ＣＲＢ１Ｓ"].ToString()) ?? 1;
                    ok.YKHOKYO_HON_T_1 = this.convertInt(dr["ＣＲＢ１Ｔ"].ToString()) ?? 2;

                    // The second CRB group uses the same fallbacks as the first: type 0, material
                    // "3", diameter 13, count type 0, then W, S and T at 2, 1 and 2.
                    ok.YKHOKYO_KEI_TYPE_2 = this.convertInt(dr["ＣＲＢ２タイプ"].ToString()) ?? 0;
                    ok.YKHOKYO_KEI_ZAI_CD_2 = convertStringAndTrim(dr["ＣＲＢ２材種コード"].ToString()) ?? "3";
                    ok.YKHOKYO_KEI_2 = this.convertInt(dr["ＣＲＢ２径"].ToString()) ?? 13;
                    ok.YKHOKYO_HON_TYPE_2 = this.convertInt(dr["ＣＲＢ２本数"].ToString()) ?? 0;
                    ok.YKHOKYO_HON_W_2 = this.convertInt(dr["ＣＲＢ２Ｗ"].ToString()) ?? 2;
                    ok.YKHOKYO_HON_S_2 = this.convertInt(dr["ＣＲＢ２Ｓ"].ToString()) ?? 1;
                    ok.YKHOKYO_HON_T_2 = this.convertInt(dr["ＣＲＢ２Ｔ"].ToString()) ?? 2;
                    // Both floor-joint lengths go through convertInt, so unlike the LEN fields
                    // above they are stored as integers. Each falls back to 0.
                    ok.YUKA_JOIN_HOKYO_LEN_1 = this.convertInt(dr["床補強長さ１"].ToString()) ?? 0;
                    ok.YUKA_JOIN_HOKYO_LEN_2 = this.convertInt(dr["床補強長さ２"].ToString()) ?? 0;
                    // As with the CRB material codes, the fallback "3" covers only a null result.
                    ok.YUKA_JOIN_HOKYO_ZAI_CD = convertStringAndTrim(dr["床補強材種コード"].ToString()) ?? "3";
                    ok.YUKA_JOIN_HOKYO_KEI = this.convertInt(dr["床補強径"].ToString()) ?? 10;
                    // This pitch is taken as is, with fallback 100 and no times-ten scaling,
                    // unlike HABADOME_PITCH.
                    ok.YUKA_JOIN_HOKYO_PITCH = this.convertInt(dr["床補強ピッチ"].ToString()) ?? 100;

                    // An entry is appended only after every column has been read, so an exception
                    // on any column stops the loop and leaves out that row and all later rows.
                    this.KabeKijun.Add(ok);
                }
            }
        }
    }
}
