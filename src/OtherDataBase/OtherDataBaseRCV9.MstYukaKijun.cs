/*
 * Converts the legacy floor-standard table (床基準) in dsOldData into the YukaKijun list of
 * UdtYukaKijun records. For each row, the method trims the row's calculation-standard code and
 * takes the first entry in updateYukaKijun with that code. It overwrites that entry's slab,
 * foundation-slab, cantilever, opening and support-bar settings from the row's columns, then
 * appends it to YukaKijun. Each column passes through a shared converter: convertDecimal,
 * convertInt, convertStringAndTrim, or convertIntForSobanHabaDomePitch for the pitch. A null
 * result is replaced by the literal after ??. updateYukaKijun must therefore hold every code the
 * table uses before this method runs.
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
    #region 構造計算プロ以外のデータベースからの変換

        #region "マスタ情報の変換"

        /// <summary>
        /// 床基準のコンバート
        /// </summary>
        private void CONVERT_MST_YUKA_KIJUN()
        {
            // The list is recreated on every call, so entries from an earlier conversion are
            // discarded rather than merged. If dsOldData has no table named 床基準, the check below
            // skips all work and YukaKijun is left as an empty list rather than null, so callers
            // can enumerate it without a null check. Callers that need to tell "no table" apart
            // from "table with no rows" cannot do so from this list alone.
            YukaKijun = new List<UdtYukaKijun>();

            #region "床基準"

            //名称
            string tableName = "床基準";

            //テーブルの存在チェック
            if (this.dsOldData.Tables.Contains(tableName))
            {
                // Declared once outside the loop and reassigned from updateYukaKijun on every row,
                // so it always refers to the entry chosen for the current row. It is never
                // constructed with new here. Every record added to YukaKijun comes from
                // updateYukaKijun, which makes that collection a required input to this
                // conversion.
                UdtYukaKijun udt;

                // Rows are handled in table order, so YukaKijun ends up with one entry per row in
                // the same order. Each column is converted separately, and the ?? literal is used
                // only when the converter returns null. For example, if convertDecimal yields null
                // for 継手床長, SLAB_TGT_KEISU_2 becomes 4.5. If it yields null for 礎版継手床長,
                // SOBAN_TGT_KEISU_2 becomes 5.0. String settings such as the bar material codes
                // fall back to "3" the same way. Every column name read below must exist in the
                // table, because the DataRow string indexer throws ArgumentException for an
                // unknown column.
                foreach (DataRow row in this.dsOldData.Tables[tableName].Rows)
                {
                    // A DBNull value turns into an empty string through ToString, and the trimmed
                    // result is the only key used to find the entry. The lookup below compares it
                    // with == against CALC_KIJUN_CD, which is an exact, case-sensitive string
                    // match. If no entry in updateYukaKijun has this code, First throws
                    // InvalidOperationException and the whole conversion stops at this row. If
                    // several entries share the code, only the first one in the collection is ever
                    // picked. Assigning cd back to CALC_KIJUN_CD below leaves the code unchanged,
                    // since the match already required equality.
                    string cd = convertStringAndTrim(row["計算基準"].ToString());

                    //該当する床基準の取得
                    udt = updateYukaKijun.Where(x => x.CALC_KIJUN_CD == cd).First();

                    //計算基準ｺｰﾄﾞ
                    udt.CALC_KIJUN_CD = cd;

                    //スラブ継手有効長算定式 1
                    udt.SLAB_TGT_KEISU_1 = convertDecimal(row["継手箇所１"].ToString()) ?? (decimal)0.5;

                    //スラブ継手有効長算定式 3
                    udt.SLAB_TGT_KEISU_2 = convertDecimal(row["継手床長"].ToString()) ?? 4.5m;

                    //スラブ継手有効長算定式 5
                    udt.SLAB_TGT_KEISU_3 = convertDecimal(row["継手箇所２"].ToString()) ?? (decimal)0.5;

                    //礎版継手有効長算定式 1
                    udt.SOBAN_TGT_KEISU_1 = convertDecimal(row["礎版継手箇所１"].ToString()) ?? (decimal)0.5;

                    //礎版継手有効長算定式 3
                    udt.SOBAN_TGT_KEISU_2 = convertDecimal(row["礎版継手床長"].ToString()) ?? 5.0m;

                    //礎版継手有効長算定式 5
                    udt.SOBAN_TGT_KEISU_3 = convertDecimal(row["礎版継手箇所２"].ToString()) ?? (decimal)0.5;

                    //片持スラブ上端定着方法
                    udt.KATASLB_UWA_TEI_TYPE = convertInt(row["片上定着タイプ"].ToString()) ?? 1;

                    //片持スラブ上端定着方法 記号
                    udt.KATASLB_UWA_TEI_KIGO = convertInt(row["片上定着記号"].ToString()) ?? 2;

                    //片持スラブ上端定着方法 径倍
                    udt.KATASLB_UWA_TEI_KBAI = convertInt(row["片上定着径倍"].ToString()) ?? 0;

                    //片持スラブ上端定着方法 長さ
                    udt.KATASLB_UWA_TEI_LEN = convertDecimal(row["片上定着長さ"].ToString()) ?? 0;

                    //片持スラブ下端定着方法
                    udt.KATASLB_SHITA_TEI_TYPE = convertInt(row["片下定着タイプ"].ToString()) ?? 1;

                    //片持スラブ下端定着方法 記号
                    udt.KATASLB_SHITA_TEI_KIGO = convertInt(row["片下定着記号"].ToString()) ?? 4;

                    //片持スラブ下端定着方法 径倍
                    udt.KATASLB_SHITA_TEI_KBAI = convertInt(row["片下定着径倍"].ToString()) ?? 0;

                    //片持スラブ下端定着方法 長さ
                    udt.KATASLB_SHITA_TEI_LEN = convertDecimal(row["片下定着長さ"].ToString()) ?? 0;

                    //片持スラブ補強筋定着方法
                    udt.KATASLB_HOKYO_TEI_TYPE = convertInt(row["片補強定着タイプ"].ToString()) ?? 1;

                    //片持スラブ補強筋定着方法 記号
                    udt.KATASLB_HOKYO_TEI_KIGO = convertInt(row["片補強定着記号"].ToString()) ?? 2;

                    //片持スラブ補強筋定着方法 径倍
                    udt.KATASLB_HOKYO_TEI_KBAI = convertInt(row["片補強定着径倍"].ToString()) ?? 0;

                    //片持スラブ補強筋定着方法 長さ
                    udt.KATASLB_HOKYO_TEI_LEN = convertDecimal(row["片補強定着長さ"].ToString()) ?? 0;

                    //片持スラブ補強筋継手方法
                    udt.KATASLB_HOKYO_TGT_TYPE = convertInt(row["片補強継手タイプ"].ToString()) ?? 1;

                    //片持スラブ補強筋継手方法 記号
                    udt.KATASLB_HOKYO_TGT_KIGO = convertInt(row["片補強継手記号"].ToString()) ?? 1;

                    //片持スラブ補強筋継手方法 径倍
                    udt.KATASLB_HOKYO_TGT_KBAI = convertInt(row["片補強継手径倍"].ToString()) ?? 0;

                    //片持スラブ補強筋継手方法 長さ
                    udt.KATASLB_HOKYO_TGT_LEN = convertDecimal(row["片補強継手長さ"].ToString()) ?? 0;

                    //礎版巾止筋配筋
                    udt.SOBAN_HABADOME_TYPE = convertInt(row["巾止タイプ"].ToString()) ?? 0;

                    //礎版巾止筋材質ｺｰﾄﾞ
                    udt.SOBAN_HABADOME_ZAI_CD = convertStringAndTrim(row["巾止材種"].ToString()) ?? "3";

                    //礎版巾止筋径
                    udt.SOBAN_HABADOME_KEI = convertInt(row["巾止径"].ToString()) ?? 10;

                    //礎版巾止筋ピッチ
                    udt.SOBAN_HABADOME_PITCH = convertIntForSobanHabaDomePitch(row["巾止ピッチ"].ToString()) ?? 1000;

                    //礎版巾止筋厚
                    udt.SOBAN_HABADOME_ATSU = convertInt(row["巾止厚"].ToString()) ?? 100;

                    //スラブ上端定着方法
                    udt.SLAB_UWA_TEI_TYPE = convertInt(row["ス上定着タイプ"].ToString()) ?? 1;

                    //スラブ上端定着方法 記号
                    udt.SLAB_UWA_TEI_KIGO = convertInt(row["ス上定着記号"].ToString()) ?? 2;

                    //スラブ上端定着方法 径倍
                    udt.SLAB_UWA_TEI_KBAI = convertInt(row["ス上定着径倍"].ToString()) ?? 0;

                    //スラブ上端定着方法 長さ
                    udt.SLAB_UWA_TEI_LEN = convertDecimal(row["ス上定着長さ"].ToString()) ?? 0;

                    //スラブ上端継手方法
                    udt.SLAB_UWA_TGT_TYPE = convertInt(row["ス上継手タイプ"].ToString()) ?? 1;

                    //スラブ上端継手方法 記号
                    udt.SLAB_UWA_TGT_KIGO = convertInt(row["ス上継手記号"].ToString()) ?? 1;

                    //スラブ上端継手方法 径倍
                    udt.SLAB_UWA_TGT_KBAI = convertInt(row["ス上継手径倍"].ToString()) ?? 0;

                    //スラブ上端継手方法 長さ
                    udt.SLAB_UWA_TGT_LEN = convertDecimal(row["ス上継手長さ"].ToString()) ?? 0;

                    //スラブ上端余長異形場合
                    udt.SLAB_UWA_YOT_DB_TYPE = convertInt(row["ス上余長異タイプ"].ToString()) ?? 2;

                    //スラブ上端余長異形場合 異径倍
                    udt.SLAB_UWA_YOT_DB_KBAI = convertInt(row["ス上余長異径倍"].ToString()) ?? 15;

                    //スラブ上端余長異形場合 長さ
                    udt.SLAB_UWA_YOT_DB_LEN = convertDecimal(row["ス上余長異長さ"].ToString()) ?? 0;

                    //スラブ上端余長丸鋼場合
                    udt.SLAB_UWA_YOT_RB_TYPE = convertInt(row["ス上余長丸タイプ"].ToString()) ?? 2;

                    //スラブ上端余長丸鋼場合 丸鋼径倍
                    udt.SLAB_UWA_YOT_RB_KBAI = convertInt(row["ス上余長丸径倍"].ToString()) ?? 15;

                    //スラブ上端余長丸鋼場合 長さ
                    udt.SLAB_UWA_YOT_RB_LEN = convertDecimal(row["ス上余長丸長さ"].ToString()) ?? 0;

                    //スラブ下端定着方法
                    udt.SLAB_SHITA_TEI_TYPE = convertInt(row["ス下定着タイプ"].ToString()) ?? 1;

                    //スラブ下端定着方法 記号
                    udt.SLAB_SHITA_TEI_KIGO = convertInt(row["ス下定着記号"].ToString()) ?? 4;

                    //スラブ下端定着方法 径倍
                    udt.SLAB_SHITA_TEI_KBAI = convertInt(row["ス下定着径倍"].ToString()) ?? 0;

                    //スラブ下端定着方法 長さ
                    udt.SLAB_SHITA_TEI_LEN = convertDecimal(row["ス下定着長さ"].ToString()) ?? 0;

                    //スラブ下端継手方法
                    udt.SLAB_SHITA_TGT_TYPE = convertInt(row["ス下継手タイプ"].ToString()) ?? 1;

                    //スラブ下端継手方法 記号
                    udt.SLAB_SHITA_TGT_KIGO = convertInt(row["ス下継手記号"].ToString()) ?? 1;

                    //スラブ下端継手方法 径倍
                    udt.SLAB_SHITA_TGT_KBAI = convertInt(row["ス下継手径倍"].ToString()) ?? 0;

                    //スラブ下端継手方法 長さ
                    udt.SLAB_SHITA_TGT_LEN = convertDecimal(row["ス下継手長さ"].ToString()) ?? 0;

                    //スラブ下端余長異形場合
                    udt.SLAB_SHITA_YOT_DB_TYPE = convertInt(row["ス下余長異タイプ"].ToString()) ?? 2;

                    //スラブ下端余長異形場合 異径倍
                    udt.SLAB_SHITA_YOT_DB_KBAI = convertInt(row["ス下余長異径倍"].ToString()) ?? 15;

                    //スラブ下端余長異形場合 長さ
                    udt.SLAB_SHITA_YOT_DB_LEN = convertDecimal(row["ス下余長異長さ"].ToString()) ?? 0;

                    //スラブ下端余長丸鋼場合
                    udt.SLAB_SHITA_YOT_RB_TYPE = convertInt(row["ス下余長丸タイプ"].ToString()) ?? 2;

                    //スラブ下端余長丸鋼場合 丸鋼径倍
                    udt.SLAB_SHITA_YOT_RB_KBAI = convertInt(row["ス下余長丸径倍"].ToString()) ?? 15;

                    //スラブ下端余長丸鋼場合 長さ
                    udt.SLAB_SHITA_YOT_RB_LEN = convertDecimal(row["ス下余長丸長さ"].ToString()) ?? 0;

                    //礎版上端定着方法
                    udt.SOBAN_UWA_TEI_TYPE = convertInt(row["礎上定着タイプ"].ToString()) ?? 1;

                    //礎版上端定着方法 記号
                    udt.SOBAN_UWA_TEI_KIGO = convertInt(row["礎上定着記号"].ToString()) ?? 2;

                    //礎版上端定着方法 径倍
                    udt.SOBAN_UWA_TEI_KBAI = convertInt(row["礎上定着径倍"].ToString()) ?? 0;

                    //礎版上端定着方法 長さ
                    udt.SOBAN_UWA_TEI_LEN = convertDecimal(row["礎上定着長さ"].ToString()) ?? 0;

                    //礎版上端継手方法
                    udt.SOBAN_UWA_TGT_TYPE = convertInt(row["礎上継手タイプ"].ToString()) ?? 1;

                    //礎版上端継手方法 記号
                    udt.SOBAN_UWA_TGT_KIGO = convertInt(row["礎上継手記号"].ToString()) ?? 1;

                    //礎版上端継手方法 径倍
                    udt.SOBAN_UWA_TGT_KBAI = convertInt(row["礎上継手径倍"].ToString()) ?? 0;

                    //礎版上端継手方法 長さ
                    udt.SOBAN_UWA_TGT_LEN = convertDecimal(row["礎上継手長さ"].ToString()) ?? 0;

                    //礎版上端余長異形場合
                    udt.SOBAN_UWA_YOT_DB_TYPE = convertInt(row["礎上余長異タイプ"].ToString()) ?? 2;

                    //礎版上端余長異形場合 異径倍
                    udt.SOBAN_UWA_YOT_DB_KBAI = convertInt(row["礎上余長異径倍"].ToString()) ?? 15;

                    //礎版上端余長異形場合 長さ
                    udt.SOBAN_UWA_YOT_DB_LEN = convertDecimal(row["礎上余長異長さ"].ToString()) ?? 0;

                    //礎版上端余長丸鋼場合
                    udt.SOBAN_UWA_YOT_RB_TYPE = convertInt(row["礎上余長丸タイプ"].ToString()) ?? 2;

                    //礎版上端余長丸鋼場合 丸鋼径倍
                    udt.SOBAN_UWA_YOT_RB_KBAI = convertInt(row["礎上余長丸径倍"].ToString()) ?? 15;

                    //礎版上端余長丸鋼場合 長さ
                    udt.SOBAN_UWA_YOT_RB_LEN = convertDecimal(row["礎上余長丸長さ"].ToString()) ?? 0;

                    //礎版下端定着方法
                    udt.SOBAN_SHITA_TEI_TYPE = convertInt(row["礎下定着タイプ"].ToString()) ?? 1;

                    //礎版下端定着方法 記号
                    udt.SOBAN_SHITA_TEI_KIGO = convertInt(row["礎下定着記号"].ToString()) ?? 2;

                    //礎版下端定着方法 径倍
                    udt.SOBAN_SHITA_TEI_KBAI = convertInt(row["礎下定着径倍"].ToString()) ?? 0;

                    //礎版下端定着方法 長さ
                    udt.SOBAN_SHITA_TEI_LEN = convertDecimal(row["礎下定着長さ"].ToString()) ?? 0;

                    //礎版下端継手方法
                    udt.SOBAN_SHITA_TGT_TYPE = convertInt(row["礎下継手タイプ"].ToString()) ?? 1;

                    //礎版下端継手方法 記号
                    udt.SOBAN_SHITA_TGT_KIGO = convertInt(row["礎下継手記号"].ToString()) ?? 1;

                    //礎版下端継手方法 径倍
                    udt.SOBAN_SHITA_TGT_KBAI = convertInt(row["礎下継手径倍"].ToString()) ?? 0;

                    //礎版下端継手方法 長さ
                    udt.SOBAN_SHITA_TGT_LEN = convertDecimal(row["礎下継手長さ"].ToString()) ?? 0;

                    //礎版下端余長異形場合
                    udt.SOBAN_SHITA_YOT_DB_TYPE = convertInt(row["礎下余長異タイプ"].ToString()) ?? 2;

                    //礎版下端余長異形場合 異径倍
                    udt.SOBAN_SHITA_YOT_DB_KBAI = convertInt(row["礎下余長異径倍"].ToString()) ?? 15;

                    //礎版下端余長異形場合 長さ
                    udt.SOBAN_SHITA_YOT_DB_LEN = convertDecimal(row["礎下余長異長さ"].ToString()) ?? 0;

                    //礎版下端余長丸鋼場合
                    udt.SOBAN_SHITA_YOT_RB_TYPE = convertInt(row["礎下余長丸タイプ"].ToString()) ?? 2;

                    //礎版下端余長丸鋼場合 丸鋼径倍
                    udt.SOBAN_SHITA_YOT_RB_KBAI = convertInt(row["礎下余長丸径倍"].ToString()) ?? 15;

                    //礎版下端余長丸鋼場合 長さ
                    udt.SOBAN_SHITA_YOT_RB_LEN = convertDecimal(row["礎下余長丸長さ"].ToString()) ?? 0;

                    //スラブハンチクロス筋定着長の基本算定式
                    udt.SLAB_HANCHI_TEI_LEN_SHIKI = convertStringAndTrim(row["スハンチクロス筋定着"].ToString()) ?? "L2";
                    // The base formula for the slab haunch cross-bar anchorage length is passed
                    // through replaceStoL after the null fallback has been applied. The stored
                    // value is always replaceStoL's output, whether it came from the スハンチクロス筋定着
                    // column or from the default "L2". Changing the order of these two statements
                    // would store the raw column text without that step. It would also let a null
                    // from replaceStoL slip past the ?? default.
                    udt.SLAB_HANCHI_TEI_LEN_SHIKI = this.replaceStoL(udt.SLAB_HANCHI_TEI_LEN_SHIKI);

                    //開口周補強筋定着方法
                    udt.KAIKO_TEI_TYPE = convertInt(row["開補強定着タイプ"].ToString()) ?? 1;

                    //開口周補強筋定着方法 記号
                    udt.KAIKO_TEI_KIGO = convertInt(row["開補強定着記号"].ToString()) ?? 2;

                    //開口周補強筋定着方法 径倍
                    udt.KAIKO_TEI_KBAI = convertInt(row["開補強定着径倍"].ToString()) ?? 0;

                    //開口周補強筋定着方法 長さ
                    udt.KAIKO_TEI_LEN = convertDecimal(row["開補強定着長さ"].ToString()) ?? 0;

                    //開口周補強筋継手方法
                    udt.KAIKO_TGT_TYPE = convertInt(row["開補強継手タイプ"].ToString()) ?? 1;

                    //開口周補強筋継手方法 記号
                    udt.KAIKO_TGT_KIGO = convertInt(row["開補強継手記号"].ToString()) ?? 1;

                    //開口周補強筋継手方法 径倍
                    udt.KAIKO_TGT_KBAI = convertInt(row["開補強継手径倍"].ToString()) ?? 0;

                    //開口周補強筋継手方法 長さ
                    udt.KAIKO_TGT_LEN = convertDecimal(row["開補強継手長さ"].ToString()) ?? 0;

                    //ｽﾗﾌﾞ受筋計算
                    udt.SLAB_UKE_CALC_TYPE = convertInt(row["受筋計算"].ToString()) ?? 0;

                    //ｽﾗﾌﾞ受筋 材質ｺｰﾄﾞ
                    udt.SLAB_UKE_ZAI_CD = convertStringAndTrim(row["受筋材種コード"].ToString()) ?? "3";

                    //ｽﾗﾌﾞ受筋径
                    udt.SLAB_UKE_KEI = convertInt(row["受筋径"].ToString()) ?? 13;

                    //礎版受筋計算
                    udt.SOBAN_UKE_CALC_TYPE = convertInt(row["礎版受筋計算"].ToString()) ?? 0;

                    //礎版受筋 材質ｺｰﾄﾞ
                    udt.SOBAN_UKE_ZAI_CD = convertStringAndTrim(row["礎版受筋材種コード"].ToString()) ?? "3";

                    //礎版受筋径
                    udt.SOBAN_UKE_KEI = convertInt(row["礎版受筋径"].ToString()) ?? 16;

                    //受筋定着タイプ
                    udt.UKE_TEI_CALC_TYPE = convertInt(row["受筋定着タイプ"].ToString()) ?? 0;

                    //追加
                    YukaKijun.Add(udt);
                }
            }

            #endregion

        }

    #endregion

    #endregion
    }
}
