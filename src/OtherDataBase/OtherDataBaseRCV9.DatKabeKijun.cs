/*
 * Converts the rows of the 壁基準 table in the old-data DataSet dsOldData into a new list of
 * UdtKabeKijun records, stored in KabeKijun. CONVERT_DAT_KABE_KIJUN first replaces the list. Only
 * when the table exists does it read each row, column by column, using the Japanese column names.
 * It turns each cell's text into an int, a decimal or a trimmed string with convertInt,
 * convertDecimal or convertStringAndTrim, and puts a fixed default in place of any conversion that
 * yields null. Every record also takes the shared CalcKijunCd value, so that field must already be
 * set when this runs; a missing table leaves the list empty.
 */
using System;
using System.Data;
using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.OtherDataBase
{
    // RC-V9用のデータベースマネージャ
    public partial class OtherDataBaseRCV9
    {
        // 壁基準
        private void CONVERT_DAT_KABE_KIJUN()
        {
            // リストを初期化
            this.KabeKijun = new List<UdtKabeKijun>();

            // 仕様テーブル名を設定
            string strTableName = "壁基準";

            // 読み取りデータセットにテーブルがある場合
            if (this.dsOldData.Tables.Contains(strTableName))
            {
                // データ行分ループ
                foreach (DataRow row in this.dsOldData.Tables[strTableName].Rows)
                {
                    // データを取得
                    UdtKabeKijun udtTemp = new UdtKabeKijun();
                    // This field is not read from the row. Every record gets the same CalcKijunCd
                    // held on this instance, so that value must match the intended calculation
                    // standard before this conversion is called.
                    udtTemp.CALC_KIJUN_CD = this.CalcKijunCd;
                    // DataRow's string indexer throws ArgumentException for a column name the
                    // table lacks. So one missing column stops the loop, and KabeKijun keeps only
                    // the rows already added. A DBNull cell becomes an empty string through
                    // ToString before it is converted. This coefficient is the only decimal here
                    // whose fallback is 1 rather than 0.
                    udtTemp.TGT_KEISU_1 = this.convertDecimal(row["継手箇所１"].ToString()) ?? 1M;
                    // The vertical main bar calculation type falls back to 1 when the cell gives
                    // no value.
                    udtTemp.TATE_SHUKIN_CALC_TYPE = this.convertInt(row["縦主筋計算タイプ"].ToString()) ?? 1;
                    // Each 定着 or 継手 group below follows one pattern over four fields: TYPE and
                    // KIGO fall back to 1, KBAI (int) and LEN (decimal) fall back to 0. For
                    // example, 普通主定着径倍 = 40 with a 普通主定着長さ that converts to null gives KBAI 40 and
                    // LEN 0.
                    udtTemp.FUTSU_SHUKIN_TEI_TYPE = this.convertInt(row["普通主定着タイプ"].ToString()) ?? 1;
                    udtTemp.FUTSU_SHUKIN_TEI_KIGO = this.convertInt(row["普通主定着記号"].ToString()) ?? 1;
                    udtTemp.FUTSU_SHUKIN_TEI_KBAI = this.convertInt(row["普通主定着径倍"].ToString()) ?? 0;
                    udtTemp.FUTSU_SHUKIN_TEI_LEN = this.convertDecimal(row["普通主定着長さ"].ToString()) ?? 0;
                    // The splice fields for the main bars use the same fallbacks as the anchorage
                    // fields just above, but they read their own columns.
                    udtTemp.FUTSU_SHUKIN_TGT_TYPE = this.convertInt(row["普通主継手タイプ"].ToString()) ?? 1;
                    udtTemp.FUTSU_SHUKIN_TGT_KIGO = this.convertInt(row["普通主継手記号"].ToString()) ?? 1;
                    udtTemp.FUTSU_SHUKIN_TGT_KBAI = this.convertInt(row["普通主継手径倍"].ToString()) ?? 0;
                    udtTemp.FUTSU_SHUKIN_TGT_LEN = this.convertDecimal(row["普通主継手長さ"].ToString()) ?? 0;
                    // The opening groups come in three directions (縦, 横, 斜) with identical
                    // fallbacks. Changing the default of one direction does not carry over to the
                    // others; each line must be edited on its own.
                    udtTemp.FUTSU_TATE_KAIKO_TEI_TYPE = this.convertInt(row["普通開定着縦タイプ"].ToString()) ?? 1;
                    udtTemp.FUTSU_TATE_KAIKO_TEI_KIGO = this.convertInt(row["普通開定着縦記号"].ToString()) ?? 1;
                    udtTemp.FUTSU_TATE_KAIKO_TEI_KBAI = this.convertInt(row["普通開定着縦径倍"].ToString()) ?? 0;
                    udtTemp.FUTSU_TATE_KAIKO_TEI_LEN = this.convertDecimal(row["普通開定着縦長さ"].ToString()) ?? 0;
                    udtTemp.FUTSU_YOKO_KAIKO_TEI_TYPE = this.convertInt(row["普通開定着横タイプ"].ToString()) ?? 1;
                    udtTemp.FUTSU_YOKO_KAIKO_TEI_KIGO = this.convertInt(row["普通開定着横記号"].ToString()) ?? 1;
                    udtTemp.FUTSU_YOKO_KAIKO_TEI_KBAI = this.convertInt(row["普通開定着横径倍"].ToString()) ?? 0;
                    udtTemp.FUTSU_YOKO_KAIKO_TEI_LEN = this.convertDecimal(row["普通開定着横長さ"].ToString()) ?? 0;
                    udtTemp.FUTSU_NANA_KAIKO_TEI_TYPE = this.convertInt(row["普通開定着斜タイプ"].ToString()) ?? 1;
                    udtTemp.FUTSU_NANA_KAIKO_TEI_KIGO = this.convertInt(row["普通開定着斜記号"].ToString()) ?? 1;
                    udtTemp.FUTSU_NANA_KAIKO_TEI_KBAI = this.convertInt(row["普通開定着斜径倍"].ToString()) ?? 0;
                    udtTemp.FUTSU_NANA_KAIKO_TEI_LEN = this.convertDecimal(row["普通開定着斜長さ"].ToString()) ?? 0;
                    // The コナ group has both 定着 and 継手 fields, like the main bars, while the
                    // opening groups above have 定着 only.
                    udtTemp.FUTSU_HOKYO_TEI_TYPE = this.convertInt(row["普通コナ定着タイプ"].ToString()) ?? 1;
                    udtTemp.FUTSU_HOKYO_TEI_KIGO = this.convertInt(row["普通コナ定着記号"].ToString()) ?? 1;
                    udtTemp.FUTSU_HOKYO_TEI_KBAI = this.convertInt(row["普通コナ定着径倍"].ToString()) ?? 0;
                    udtTemp.FUTSU_HOKYO_TEI_LEN = this.convertDecimal(row["普通コナ定着長さ"].ToString()) ?? 0;
                    udtTemp.FUTSU_HOKYO_TGT_TYPE = this.convertInt(row["普通コナ継手タイプ"].ToString()) ?? 1;
                    udtTemp.FUTSU_HOKYO_TGT_KIGO = this.convertInt(row["普通コナ継手記号"].ToString()) ?? 1;
                    udtTemp.FUTSU_HOKYO_TGT_KBAI = this.convertInt(row["普通コナ継手径倍"].ToString()) ?? 0;
                    udtTemp.FUTSU_HOKYO_TGT_LEN = this.convertDecimal(row["普通コナ継手長さ"].ToString()) ?? 0;
                    // The スリ group repeats the コナ layout field for field, with its own column
                    // names.
                    udtTemp.FUTSU_SLIT_HOKYO_TEI_TYPE = this.convertInt(row["普通スリ定着タイプ"].ToString()) ?? 1;
                    udtTemp.FUTSU_SLIT_HOKYO_TEI_KIGO = this.convertInt(row["普通スリ定着記号"].ToString()) ?? 1;
                    udtTemp.FUTSU_SLIT_HOKYO_TEI_KBAI = this.convertInt(row["普通スリ定着径倍"].ToString()) ?? 0;
                    udtTemp.FUTSU_SLIT_HOKYO_TEI_LEN = this.convertDecimal(row["普通スリ定着長さ"].ToString()) ?? 0;
                    udtTemp.FUTSU_SLIT_HOKYO_TGT_TYPE = this.convertInt(row["普通スリ継手タイプ"].ToString()) ?? 1;
                    udtTemp.FUTSU_SLIT_HOKYO_TGT_KIGO = this.convertInt(row["普通スリ継手記号"].ToString()) ?? 1;
                    udtTemp.FUTSU_SLIT_HOKYO_TGT_KBAI = this.convertInt(row["普通スリ継手径倍"].ToString()) ?? 0;
                    udtTemp.FUTSU_SLIT_HOKYO_TGT_LEN = this.convertDecimal(row["普通スリ継手長さ"].ToString()) ?? 0;
                    // The 耐力 block mirrors the 普通 block field for field and fallback for fallback.
                    // It reads a separate set of columns, so the two blocks can hold different
                    // values in the same row.
                    udtTemp.TAIKB_SHUKIN_TEI_TYPE = this.convertInt(row["耐力主定着タイプ"].ToString()) ?? 1;
                    udtTemp.TAIKB_SHUKIN_TEI_KIGO = this.convertInt(row["耐力主定着記号"].ToString()) ?? 1;
                    udtTemp.TAIKB_SHUKIN_TEI_KBAI = this.convertInt(row["耐力主定着径倍"].ToString()) ?? 0;
                    udtTemp.TAIKB_SHUKIN_TEI_LEN = this.convertDecimal(row["耐力主定着長さ"].ToString()) ?? 0;
                    udtTemp.TAIKB_SHUKIN_TGT_TYPE = this.convertInt(row["耐力主継手タイプ"].ToString()) ?? 1;
                    udtTemp.TAIKB_SHUKIN_TGT_KIGO = this.convertInt(row["耐力主継手記号"].ToString()) ?? 1;
                    udtTemp.TAIKB_SHUKIN_TGT_KBAI = this.convertInt(row["耐力主継手径倍"].ToString()) ?? 0;
                    udtTemp.TAIKB_SHUKIN_TGT_LEN = this.convertDecimal(row["耐力主継手長さ"].ToString()) ?? 0;
                    udtTemp.TAIKB_TATE_KAIKO_TEI_TYPE = this.convertInt(row["耐力開定着縦タイプ"].ToString()) ?? 1;
                    udtTemp.TAIKB_TATE_KAIKO_TEI_KIGO = this.convertInt(row["耐力開定着縦記号"].ToString()) ?? 1;
                    udtTemp.TAIKB_TATE_KAIKO_TEI_KBAI = this.convertInt(row["耐力開定着縦径倍"].ToString()) ?? 0;
                    udtTemp.TAIKB_TATE_KAIKO_TEI_LEN = this.convertDecimal(row["耐力開定着縦長さ"].ToString()) ?? 0;
                    udtTemp.TAIKB_YOKO_KAIKO_TEI_TYPE = this.convertInt(row["耐力開定着横タイプ"].ToString()) ?? 1;
                    udtTemp.TAIKB_YOKO_KAIKO_TEI_KIGO = this.convertInt(row["耐力開定着横記号"].ToString()) ?? 1;
                    udtTemp.TAIKB_YOKO_KAIKO_TEI_KBAI = this.convertInt(row["耐力開定着横径倍"].ToString()) ?? 0;
                    udtTemp.TAIKB_YOKO_KAIKO_TEI_LEN = this.convertDecimal(row["耐力開定着横長さ"].ToString()) ?? 0;
                    udtTemp.TAIKB_NANA_KAIKO_TEI_TYPE = this.convertInt(row["耐力開定着斜タイプ"].ToString()) ?? 1;
                    udtTemp.TAIKB_NANA_KAIKO_TEI_KIGO = this.convertInt(row["耐力開定着斜記号"].ToString()) ?? 1;
                    udtTemp.TAIKB_NANA_KAIKO_TEI_KBAI = this.convertInt(row["耐力開定着斜径倍"].ToString()) ?? 0;
                    udtTemp.TAIKB_NANA_KAIKO_TEI_LEN = this.convertDecimal(row["耐力開定着斜長さ"].ToString()) ?? 0;
                    // The 耐力 コナ fields keep the same TYPE/KIGO = 1 and KBAI/LEN = 0 fallbacks as
                    // their 普通 counterparts.
                    udtTemp.TAIKB_HOKYO_TEI_TYPE = this.convertInt(row["耐力コナ定着タイプ"].ToString()) ?? 1;
                    udtTemp.TAIKB_HOKYO_TEI_KIGO = this.convertInt(row["耐力コナ定着記号"].ToString()) ?? 1;
                    udtTemp.TAIKB_HOKYO_TEI_KBAI = this.convertInt(row["耐力コナ定着径倍"].ToString()) ?? 0;
                    udtTemp.TAIKB_HOKYO_TEI_LEN = this.convertDecimal(row["耐力コナ定着長さ"].ToString()) ?? 0;
                    udtTemp.TAIKB_HOKYO_TGT_TYPE = this.convertInt(row["耐力コナ継手タイプ"].ToString()) ?? 1;
                    udtTemp.TAIKB_HOKYO_TGT_KIGO = this.convertInt(row["耐力コナ継手記号"].ToString()) ?? 1;
                    udtTemp.TAIKB_HOKYO_TGT_KBAI = this.convertInt(row["耐力コナ継手径倍"].ToString()) ?? 0;
                    udtTemp.TAIKB_HOKYO_TGT_LEN = this.convertDecimal(row["耐力コナ継手長さ"].ToString()) ?? 0;
                    udtTemp.TAIKB_SLIT_HOKYO_TEI_TYPE = this.convertInt(row["耐力スリ定着タイプ"].ToString()) ?? 1;
                    udtTemp.TAIKB_SLIT_HOKYO_TEI_KIGO = this.convertInt(row["耐力スリ定着記号"].ToString()) ?? 1;
                    udtTemp.TAIKB_SLIT_HOKYO_TEI_KBAI = this.convertInt(row["耐力スリ定着径倍"].ToString()) ?? 0;
                    udtTemp.TAIKB_SLIT_HOKYO_TEI_LEN = this.convertDecimal(row["耐力スリ定着長さ"].ToString()) ?? 0;
                    udtTemp.TAIKB_SLIT_HOKYO_TGT_TYPE = this.convertInt(row["耐力スリ継手タイプ"].ToString()) ?? 1;
                    udtTemp.TAIKB_SLIT_HOKYO_TGT_KIGO = this.convertInt(row["耐力スリ継手記号"].ToString()) ?? 1;
                    udtTemp.TAIKB_SLIT_HOKYO_TGT_KBAI = this.convertInt(row["耐力スリ継手径倍"].ToString()) ?? 0;
                    udtTemp.TAIKB_SLIT_HOKYO_TGT_LEN = this.convertDecimal(row["耐力スリ継手長さ"].ToString()) ?? 0;
                    // Unlike the groups above, the かんざし type falls back to 2, and this group has
                    // no KIGO field.
                    udtTemp.KANZASHI_TEI_TYPE = this.convertInt(row["かんざし定着タイプ"].ToString()) ?? 2;
                    udtTemp.KANZASHI_TEI_KBAI = this.convertInt(row["かんざし定着径倍"].ToString()) ?? 0;
                    udtTemp.KANZASHI_TEI_LEN = this.convertDecimal(row["かんざし定着長さ"].ToString()) ?? 0;
                    // The かつ pair is a second multiple-and-length kept beside the first かんざし pair;
                    // both fall back to 0.
                    udtTemp.KANZASHI_TEI_AND_KBAI = this.convertInt(row["かんざし定着かつ径倍"].ToString()) ?? 0;
                    udtTemp.KANZASHI_TEI_AND_LEN = this.convertDecimal(row["かんざし定着かつ長さ"].ToString()) ?? 0;
                    // The lowest vertical reinforcement anchorage also falls back to type 2, with
                    // multiple and length at 0.
                    udtTemp.TTHOKYO_SAIKA_TEI_TYPE = this.convertInt(row["縦補強最下定着タイプ"].ToString()) ?? 2;
                    udtTemp.TTHOKYO_SAIKA_TEI_KBAI = this.convertInt(row["縦補強最下定着径倍"].ToString()) ?? 0;
                    udtTemp.TTHOKYO_SAIKA_TEI_LEN = this.convertDecimal(row["縦補強最下定着長さ"].ToString()) ?? 0;
                    // Each diameter and bar-count pair for openings and corners falls back to 13
                    // and 2, in every direction.
                    udtTemp.TATE_KAIKO_KEI = this.convertInt(row["開口補強縦径"].ToString()) ?? 13;
                    udtTemp.TATE_KAIKO_HON = this.convertInt(row["開口補強縦本数"].ToString()) ?? 2;
                    udtTemp.YOKO_KAIKO_KEI = this.convertInt(row["開口補強横径"].ToString()) ?? 13;
                    udtTemp.YOKO_KAIKO_HON = this.convertInt(row["開口補強横本数"].ToString()) ?? 2;
                    udtTemp.NANA_KAIKO_KEI = this.convertInt(row["開口補強斜径"].ToString()) ?? 13;
                    udtTemp.NANA_KAIKO_HON = this.convertInt(row["開口補強斜本数"].ToString()) ?? 2;
                    udtTemp.JOGE_CORNER_KEI = this.convertInt(row["コ補強上下径"].ToString()) ?? 13;
                    udtTemp.JOGE_CORNER_HON = this.convertInt(row["コ補強上下本数"].ToString()) ?? 2;
                    udtTemp.TATE_CORNER_KEI = this.convertInt(row["コ補強縦径"].ToString()) ?? 13;
                    udtTemp.TATE_CORNER_HON = this.convertInt(row["コ補強縦本数"].ToString()) ?? 2;
                    // The tie bar diameter falls back to 10, not the 13 used for the bars above.
                    udtTemp.HABADOME_KEI = this.convertInt(row["巾止径"].ToString()) ?? 10;
                    // Multiplication binds tighter than ??, so this reads as (int? * 10) ?? 1000.
                    // A stored 20 becomes 200. A null conversion stays null through the lifted
                    // multiply, so the result is 1000 with no factor applied.
                    udtTemp.HABADOME_PITCH = this.convertInt(row["巾止ピッチ"].ToString()) * 10 ?? 1000;
                    // The opening calculation types, the bar allocation and count types, and the
                    // formwork measurement types all fall back to 0.
                    udtTemp.FUTSU_TATE_KAIKO_CALC_TYPE = this.convertInt(row["普通開口縦タイプ"].ToString()) ?? 0;
                    udtTemp.FUTSU_YOKO_KAIKO_CALC_TYPE = this.convertInt(row["普通開口横タイプ"].ToString()) ?? 0;
                    udtTemp.TAIKB_TATE_KAIKO_CALC_TYPE = this.convertInt(row["耐力開口縦タイプ"].ToString()) ?? 0;
                    udtTemp.TAIKB_YOKO_KAIKO_CALC_TYPE = this.convertInt(row["耐力開口横タイプ"].ToString()) ?? 0;
                    udtTemp.WARI_HANI_TYPE = this.convertInt(row["本数割付タイプ"].ToString()) ?? 0;
                    udtTemp.HON_CALC_TYPE = this.convertInt(row["本数算出タイプ"].ToString()) ?? 0;
                    // Both formwork measurement selectors are plain ints, with no scaling.
                    udtTemp.KAIKO_WAKU_KEISOKU_TYPE = this.convertInt(row["開口部型枠計測"].ToString()) ?? 0;
                    udtTemp.KOGUCHI_KEISOKU_TYPE = this.convertInt(row["小口型枠計測"].ToString()) ?? 0;
                    // Two CRB sets, 1 and 2, share the same fallbacks: type 0, material code "3",
                    // diameter 13, count type 0, W 2, S 1, T 2.
                    udtTemp.YKHOKYO_KEI_TYPE_1 = this.convertInt(row["ＣＲＢ１タイプ"].ToString()) ?? 0;
                    // The material code stays as trimmed text rather than a number, and falls back
                    // to the string "3".
                    udtTemp.YKHOKYO_KEI_ZAI_CD_1 = this.convertStringAndTrim(row["ＣＲＢ１材種コード"].ToString()) ?? "3";
                    udtTemp.YKHOKYO_KEI_1 = this.convertInt(row["ＣＲＢ１径"].ToString()) ?? 13;
                    udtTemp.YKHOKYO_HON_TYPE_1 = this.convertInt(row["ＣＲＢ１本数"].ToString()) ?? 0;
                    udtTemp.YKHOKYO_HON_W_1 = this.convertInt(row["ＣＲＢ１Ｗ"].ToString()) ?? 2;
                    udtTemp.YKHOKYO_HON_S_1 = this.convertInt(row["ＣＲＢ１Ｓ"].ToString()) ?? 1;
                    udtTemp.YKHOKYO_HON_T_1 = this.convertInt(row["ＣＲＢ１Ｔ"].ToString()) ?? 2;
                    // Set 2 reads its own ＣＲＢ２ columns with fallbacks identical to set 1.
                    udtTemp.YKHOKYO_KEI_TYPE_2 = this.convertInt(row["ＣＲＢ２タイプ"].ToString()) ?? 0;
                    udtTemp.YKHOKYO_KEI_ZAI_CD_2 = this.convertStringAndTrim(row["ＣＲＢ２材種コード"].ToString()) ?? "3";
                    udtTemp.YKHOKYO_KEI_2 = this.convertInt(row["ＣＲＢ２径"].ToString()) ?? 13;
                    udtTemp.YKHOKYO_HON_TYPE_2 = this.convertInt(row["ＣＲＢ２本数"].ToString()) ?? 0;
                    udtTemp.YKHOKYO_HON_W_2 = this.convertInt(row["ＣＲＢ２Ｗ"].ToString()) ?? 2;
                    udtTemp.YKHOKYO_HON_S_2 = this.convertInt(row["ＣＲＢ２Ｓ"].ToString()) ?? 1;
                    udtTemp.YKHOKYO_HON_T_2 = this.convertInt(row["ＣＲＢ２Ｔ"].ToString()) ?? 2;
                    // These floor lengths go through convertInt, unlike the decimal LEN fields
                    // above, so the record holds them as whole numbers and falls back to 0.
                    udtTemp.YUKA_JOIN_HOKYO_LEN_1 = this.convertInt(row["床補強長さ１"].ToString()) ?? 0;
                    udtTemp.YUKA_JOIN_HOKYO_LEN_2 = this.convertInt(row["床補強長さ２"].ToString()) ?? 0;
                    // The floor reinforcement material code is trimmed text with the same "3"
                    // fallback as the CRB sets.
                    udtTemp.YUKA_JOIN_HOKYO_ZAI_CD = this.convertStringAndTrim(row["床補強材種コード"].ToString()) ?? "3";
                    udtTemp.YUKA_JOIN_HOKYO_KEI = this.convertInt(row["床補強径"].ToString()) ?? 10;
                    // The floor pitch is stored as converted, without the factor of 10 applied to
                    // 巾止ピッチ, and falls back to 100.
                    udtTemp.YUKA_JOIN_HOKYO_PITCH = this.convertInt(row["床補強ピッチ"].ToString()) ?? 100;

                    // データをリストに追加
                    this.KabeKijun.Add(udtTemp);
                }
            }
        }
    }
}
