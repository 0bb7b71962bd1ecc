/*
 * Rebuilds the HashiraKijun list from the rows of the old-data table "柱基準" in dsOldData, one
 * UdtHashiraKijun per row. Each column is read as text and passed through the shared helpers
 * convertStringAndTrim, convertInt, convertDecimal or convertBool; whenever a helper yields null,
 * the field takes a fixed default instead. One column, "最下階一般定着", is split by its content into
 * four related SAIKA_TEI_IPAN fields rather than copied. Rows are added in table order, and the
 * list is replaced first, so earlier contents never carry over.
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
        /// <summary>
        /// Takes no arguments and returns nothing; its only output is the HashiraKijun list, read
        /// from dsOldData.
        /// </summary>
        private void CONVERT_MST_HASHIRA_KIJUN()
        {
            // The list is replaced before the table check, so when the table is missing
            // HashiraKijun ends up empty rather than null or holding a previous run's rows.
            HashiraKijun = new List<UdtHashiraKijun>();

            // The same name drives both the existence check and the row lookup, so both must
            // change together.
            string str = "柱基準";

            // テーブルが存在するならば
            if (dsOldData.Tables.Contains(str))
            {
                // Each row yields exactly one record; duplicates in the source are kept as
                // separate entries.
                foreach (DataRow row in dsOldData.Tables[str].Rows)
                {
                    UdtHashiraKijun udt = new UdtHashiraKijun();

                    #region フィールドマッピング

                    // No default here: if convertStringAndTrim returns null, CALC_KIJUN_CD is
                    // stored as null, unlike most fields below.
                    udt.CALC_KIJUN_CD = convertStringAndTrim(row["計算基準"].ToString());
                    // Pattern for the rest of the block: the number after ?? is the value used
                    // when the conversion returns null, e.g. 1 here and 7 for TGT_KEISU_2.
                    udt.TGT_KEISU_1 = convertDecimal(row["継手個所１"].ToString()) ?? 1;
                    udt.TGT_KEISU_2 = convertDecimal(row["継手階高"].ToString()) ?? 7;
                    udt.TGT_KEISU_3 = convertDecimal(row["継手個所２"].ToString()) ?? 1;
                    udt.TGT_KEISU_4 = convertDecimal(row["基礎柱継手"].ToString()) ?? 3;
                    udt.IPAN_TEI_TYPE = convertInt(row["定着タイプ"].ToString()) ?? 1;
                    udt.IPAN_TEI_KIGO = convertInt(row["定着記号"].ToString()) ?? 1;
                    udt.IPAN_TEI_KBAI = convertInt(row["定着径倍"].ToString()) ?? 0;
                    udt.IPAN_TEI_LEN = convertDecimal(row["定着長さ"].ToString()) ?? 0;
                    udt.SAIKA_TEI_DB_TYPE = convertInt(row["最下異タイプ"].ToString()) ?? 1;
                    udt.SAIKA_TEI_DB_KIGO = convertInt(row["最下異記号"].ToString()) ?? 1;
                    udt.SAIKA_TEI_DB_KBAI = convertInt(row["最下異径倍"].ToString()) ?? 0;
                    udt.SAIKA_TEI_DB_LEN = convertDecimal(row["最下異長さ"].ToString()) ?? 0;
                    udt.SAIKA_TEI_RB_TYPE = convertInt(row["最下丸タイプ"].ToString()) ?? 1;
                    udt.SAIKA_TEI_RB_KIGO = convertInt(row["最下丸記号"].ToString()) ?? 1;
                    udt.SAIKA_TEI_RB_KBAI = convertInt(row["最下丸径倍"].ToString()) ?? 0;
                    udt.SAIKA_TEI_RB_LEN = convertDecimal(row["最下丸長さ"].ToString()) ?? 0;
                    // Falling back to string.Empty keeps the Contains calls below from running on
                    // null.
                    string str2 = convertStringAndTrim(row["最下階一般定着"].ToString()) ?? string.Empty;
                    // "S" is tested before "D", so text holding both letters takes this branch;
                    // the remaining text, e.g. "S3", gives KIGO 3 if convertInt parses "3", else
                    // 1.
                    if (str2.Contains("S"))
                    {
                        udt.SAIKA_TEI_IPAN_TYPE = 1;
                        udt.SAIKA_TEI_IPAN_KIGO = convertInt(str2.Replace("S", string.Empty)) ?? 1;
                        udt.SAIKA_TEI_IPAN_KBAI = 0;
                        udt.SAIKA_TEI_IPAN_LEN = 0;
                    }
                    else if (str2.Contains("D"))
                    {
                        // For text like "D25" the letter is stripped and KBAI becomes 25 when
                        // convertInt parses it, otherwise 0.
                        udt.SAIKA_TEI_IPAN_TYPE = 2;
                        udt.SAIKA_TEI_IPAN_KIGO = 1;
                        udt.SAIKA_TEI_IPAN_KBAI = convertInt(str2.Replace("D", string.Empty)) ?? 0;
                        udt.SAIKA_TEI_IPAN_LEN = 0;
                    }
                    else
                    {
                        // Anything without S or D, including empty text, is treated as a plain
                        // length.
                        udt.SAIKA_TEI_IPAN_TYPE = 3;
                        udt.SAIKA_TEI_IPAN_KIGO = 1;
                        udt.SAIKA_TEI_IPAN_KBAI = 0;
                        // The length is divided by 1000 and rounded to two decimals: "1234"
                        // becomes 1.234, then 1.23; a null conversion gives 0.
                        udt.SAIKA_TEI_IPAN_LEN = Math.Round((convertDecimal(str2) ?? 0) / 1000, 2);
                    }
                    udt.TGT_TYPE = convertInt(row["継手タイプ"].ToString()) ?? 1;
                    udt.TGT_KIGO = convertInt(row["継手記号"].ToString()) ?? 1;
                    udt.TGT_KBAI = convertInt(row["継手径倍"].ToString()) ?? 0;
                    udt.TGT_LEN = convertDecimal(row["継手長さ"].ToString()) ?? 0;
                    // The default is a decimal literal, 0.7, unlike the whole-number defaults
                    // around it.
                    udt.TGT_ICHI = convertDecimal(row["継手位置長さ"].ToString()) ?? 0.7M;
                    udt.YOT_DB_TYPE = convertInt(row["余長異タイプ"].ToString()) ?? 2;
                    udt.YOT_DB_KBAI = convertInt(row["余長異径倍"].ToString()) ?? 0;
                    udt.YOT_DB_LEN = convertDecimal(row["余長異長さ"].ToString()) ?? 0;
                    udt.YOT_RB_TYPE = convertInt(row["余長丸タイプ"].ToString()) ?? 2;
                    udt.YOT_RB_KBAI = convertInt(row["余長丸径倍"].ToString()) ?? 0;
                    udt.YOT_RB_LEN = convertDecimal(row["余長丸長さ"].ToString()) ?? 0;
                    udt.CHUTO_CHUKYAKU_HOKYO_TYPE = convertInt(row["柱頭柱脚タイプ"].ToString()) ?? 1;
                    udt.SAIKA_CHUKYAKU_TYPE = convertInt(row["最下階柱脚タイプ"].ToString()) ?? 1;
                    udt.SAIKA_CHUKYAKU_KEISU_1 = convertInt(row["最下階柱脚１"].ToString()) ?? 1;
                    udt.SAIKA_CHUKYAKU_KEISU_2 = convertInt(row["最下階柱脚２"].ToString()) ?? 2;
                    udt.SAIKA_CHUKYAKU_KEISU_3 = convertInt(row["最下階柱脚３"].ToString()) ?? 15;
                    udt.SAIKA_CHUKYAKU_KEISU_4 = convertDecimal(row["最下階柱脚４"].ToString()) ?? 0;
                    udt.CHUKAN_TEI_TYPE = convertInt(row["中間階定着タイプ"].ToString()) ?? 1;
                    udt.CHUKAN_TEI_LEN = convertDecimal(row["中間階定着長さ"].ToString()) ?? 0;
                    // Hoop and diamond type codes stay strings, with "A" when the conversion
                    // returns null.
                    udt.IPAN_HOOP_TYPE_KBN = convertStringAndTrim(row["フープ一般タイプ"].ToString()) ?? "A";
                    udt.IPAN_HOOP_KEI = convertInt(row["フープ一般径"].ToString()) ?? 10;
                    udt.IPAN_HOOP_PITCH = convertInt(row["フープ一般ピッチ"].ToString()) ?? 100;
                    udt.SHIGUCHI_HOOP_TYPE_KBN = convertStringAndTrim(row["フープ仕口タイプ"].ToString()) ?? "A";
                    udt.SHIGUCHI_HOOP_KEI = convertInt(row["フープ仕口径"].ToString()) ?? 10;
                    udt.SHIGUCHI_HOOP_PITCH = convertInt(row["フープ仕口ピッチ"].ToString()) ?? 150;
                    udt.SHIGUCHI_HOOP_HOKYO_CALC_TYPE = convertInt(row["フープ補強タイプ"].ToString()) ?? 0;
                    udt.DAIYA_TYPE_KBN = convertStringAndTrim(row["ダイヤタイプ"].ToString()) ?? "A";
                    udt.DAIYA_KEI = convertInt(row["ダイヤ径"].ToString()) ?? 10;
                    udt.DAIYA_PITCH = convertInt(row["ダイヤピッチ"].ToString()) ?? 500;
                    udt.SPIRAL_TGT_TYPE = convertInt(row["スパイラル継手タイプ"].ToString()) ?? 1;
                    udt.SPIRAL_TGT_KEISU_1 = convertInt(row["スパイラル重量"].ToString()) ?? 40;
                    udt.SPIRAL_TGT_KEISU_2 = convertInt(row["スパイラル継手"].ToString()) ?? 50;
                    udt.SPIRAL_TGT_KEISU_3 = convertInt(row["スパイラル継手２"].ToString()) ?? 50;
                    udt.SAIKA_TGT_KEISOKU_TYPE = convertInt(row["最下階継手計測"].ToString()) ?? 1;
                    udt.PLATE_TEI_HASHIRA_SAIJO_KEISU_1 = convertInt(row["プレ柱最上係数１"].ToString()) ?? 12;
                    udt.PLATE_TEI_HASHIRA_SAIJO_KEISU_2 = convertInt(row["プレ柱最上係数２"].ToString()) ?? 3;
                    udt.PLATE_TEI_HASHIRA_SAIJO_KEISU_3 = convertInt(row["プレ柱最上係数３"].ToString()) ?? 4;
                    udt.PLATE_TEI_HASHIRA_CHUKAN_KEISU_1 = convertInt(row["プレ柱中間係数１"].ToString()) ?? 10;
                    // The only boolean field; it falls back to false.
                    udt.KANZASHI_CALC_FLG = convertBool(row["かんざし計算タイプ"].ToString()) ?? false;
                    udt.KANZASHI_ZAI_CD = convertStringAndTrim(row["かんざし材種"].ToString()) ?? "3";
                    udt.KANZASHI_KEI = convertInt(row["かんざし径"].ToString()) ?? 16;
                    udt.KANZASHI_PITCH = convertDecimal(row["かんざしピッチ"].ToString()) ?? 100;
                    // Stored first as trimmed text, or "0" when null, so the next line always
                    // receives a value.
                    udt.KANZASHI_TEI_LEN_SHIKI = convertStringAndTrim(row["かんざし定着"].ToString()) ?? "0";
                    // The stored string is overwritten with the result of replaceStoL applied to
                    // it.
                    udt.KANZASHI_TEI_LEN_SHIKI = this.replaceStoL(udt.KANZASHI_TEI_LEN_SHIKI);
                    udt.SAIJO_FOOK_TYPE = convertInt(row["最上階フックタイプ"].ToString()) ?? 1;

                    #endregion

                    // Records are appended in the order the table's Rows enumerates them.
                    this.HashiraKijun.Add(udt);
                }
            }
        }
    }
}
