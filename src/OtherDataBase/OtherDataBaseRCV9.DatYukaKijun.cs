/*
 * Turns each row of the 床基準 table in the old data set into a UdtYukaKijun record and collects the
 * records in this.YukaKijun. CONVERT_DAT_YUKA_KIJUN rebuilds that list from scratch on each call,
 * then maps each row column by column. It uses the class's convertDecimal, convertInt,
 * convertStringAndTrim and related helpers, which return nullable results. Wherever a helper
 * returns null, a fixed default written inline with ?? is used instead. The method reads the
 * shared dsOldData and CalcKijunCd fields as they stand when it runs, and its only output is the
 * YukaKijun field.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER_LIB;
using System;
using System.Collections.Generic;
using System.Data;

namespace K_RC_SERVER.OtherDataBase
{
    public partial class OtherDataBaseRCV9
    {
        #region 床基準

        /// <summary>
        /// Produces one record per row, in the table's row order, and returns nothing.
        /// </summary>
        private void CONVERT_DAT_YUKA_KIJUN()
        {
            // 床基準
            this.YukaKijun = new List<UdtYukaKijun>();
            string tableName = "床基準";
            // When the table is absent the loop is skipped and YukaKijun is left as an empty list,
            // not null, so callers see zero records rather than a list from an earlier call.
            if (this.dsOldData.Tables.Contains(tableName))
            {
                // Columns are looked up by name. The DataRow string indexer throws
                // ArgumentException for an unknown column, so once the table exists it must carry
                // every column named below. A DBNull cell's ToString gives an empty string, and
                // that is what the helpers receive.
                foreach (DataRow row in this.dsOldData.Tables[tableName].Rows)
                {
                    UdtYukaKijun yukaKijun = new UdtYukaKijun();
                    // Every record gets the same code, copied from the instance field at
                    // conversion time.
                    yukaKijun.CALC_KIJUN_CD = this.CalcKijunCd;
                    // The ?? fallback applies only when the helper returns null. For example, if
                    // 継手床長 converts to null, SLAB_TGT_KEISU_2 becomes 4.5. A value that parses to
                    // 0 stays 0, because 0 is not null.
                    yukaKijun.SLAB_TGT_KEISU_1 = convertDecimal(row["継手箇所１"].ToString())        ?? 0.5m;
                    yukaKijun.SLAB_TGT_KEISU_2 = convertDecimal(row["継手床長"].ToString())          ?? 4.5m;
                    yukaKijun.SLAB_TGT_KEISU_3 = convertDecimal(row["継手箇所２"].ToString())        ?? 0.5m;
                    yukaKijun.SOBAN_TGT_KEISU_1 = convertDecimal(row["礎版継手箇所１"].ToString())   ?? 0.5m;
                    yukaKijun.SOBAN_TGT_KEISU_2 = convertDecimal(row["礎版継手床長"].ToString())     ?? 5.0m;
                    yukaKijun.SOBAN_TGT_KEISU_3 = convertDecimal(row["礎版継手箇所２"].ToString())   ?? 0.5m;
                    // These two coefficients are not read from the row, so every record gets 10
                    // and 2 whatever the old data holds.
                    yukaKijun.SOBAN_TGT_KEISU_4 = 10m;
                    yukaKijun.SOBAN_TGT_KEISU_5 = 2m;

                    // Each following group of four reads TYPE, KIGO and KBAI through convertInt
                    // and LEN through convertDecimal. TYPE defaults to 1 and KBAI and LEN to 0.
                    // The KIGO default varies by group: 2 here, but 4 for 片下定着記号.
                    yukaKijun.KATASLB_UWA_TEI_TYPE = convertInt(row["片上定着タイプ"].ToString()) ?? 1;
                    yukaKijun.KATASLB_UWA_TEI_KIGO = convertInt(row["片上定着記号"].ToString()) ?? 2;
                    yukaKijun.KATASLB_UWA_TEI_KBAI = convertInt(row["片上定着径倍"].ToString()) ?? 0;
                    yukaKijun.KATASLB_UWA_TEI_LEN = convertDecimal(row["片上定着長さ"].ToString()) ?? 0;

                    yukaKijun.KATASLB_SHITA_TEI_TYPE = convertInt(row["片下定着タイプ"].ToString()) ?? 1;
                    yukaKijun.KATASLB_SHITA_TEI_KIGO = convertInt(row["片下定着記号"].ToString()) ?? 4;
                    yukaKijun.KATASLB_SHITA_TEI_KBAI = convertInt(row["片下定着径倍"].ToString()) ?? 0;
                    yukaKijun.KATASLB_SHITA_TEI_LEN = convertDecimal(row["片下定着長さ"].ToString()) ?? 0;
                    
                    yukaKijun.KATASLB_HOKYO_TEI_TYPE = convertInt(row["片補強定着タイプ"].ToString()) ?? 1;
                    yukaKijun.KATASLB_HOKYO_TEI_KIGO = convertInt(row["片補強定着記号"].ToString()) ?? 2;
                    yukaKijun.KATASLB_HOKYO_TEI_KBAI = convertInt(row["片補強定着径倍"].ToString()) ?? 0;
                    yukaKijun.KATASLB_HOKYO_TEI_LEN = convertDecimal(row["片補強定着長さ"].ToString()) ?? 0;

                    // 継手 groups follow the same pattern, but their KIGO default is 1 rather than
                    // the 2 or 4 used by the 定着 groups.
                    yukaKijun.KATASLB_HOKYO_TGT_TYPE = convertInt(row["片補強継手タイプ"].ToString()) ?? 1;
                    yukaKijun.KATASLB_HOKYO_TGT_KIGO = convertInt(row["片補強継手記号"].ToString()) ?? 1;
                    yukaKijun.KATASLB_HOKYO_TGT_KBAI = convertInt(row["片補強継手径倍"].ToString()) ?? 0;
                    yukaKijun.KATASLB_HOKYO_TGT_LEN = convertDecimal(row["片補強継手長さ"].ToString()) ?? 0;

                    yukaKijun.SOBAN_HABADOME_TYPE = convertInt(row["巾止タイプ"].ToString()) ?? 0;
                    // The material code is held as a string, so its fallback is the text "3" and
                    // not a number.
                    yukaKijun.SOBAN_HABADOME_ZAI_CD = convertStringAndTrim(row["巾止材種"].ToString()) ?? "3";
                    yukaKijun.SOBAN_HABADOME_KEI = convertInt(row["巾止径"].ToString()) ?? 10;

                    // Pitch goes through its own converter instead of convertInt, so any special
                    // handling for this column lives there. A null result gives 1000.
                    yukaKijun.SOBAN_HABADOME_PITCH = convertIntForSobanHabaDomePitch(row["巾止ピッチ"].ToString()) ?? 1000;
                    
                    yukaKijun.SOBAN_HABADOME_ATSU = convertInt(row["巾止厚"].ToString()) ?? 100;
                    
                    // The ス groups below repeat the 片 pattern for upper and lower sides, each with
                    // 定着, 継手 and two 余長 groups.
                    yukaKijun.SLAB_UWA_TEI_TYPE = convertInt(row["ス上定着タイプ"].ToString()) ?? 1;
                    yukaKijun.SLAB_UWA_TEI_KIGO = convertInt(row["ス上定着記号"].ToString()) ?? 2;
                    yukaKijun.SLAB_UWA_TEI_KBAI = convertInt(row["ス上定着径倍"].ToString()) ?? 0;
                    yukaKijun.SLAB_UWA_TEI_LEN = convertDecimal(row["ス上定着長さ"].ToString()) ?? 0;

                    yukaKijun.SLAB_UWA_TGT_TYPE = convertInt(row["ス上継手タイプ"].ToString()) ?? 1;
                    yukaKijun.SLAB_UWA_TGT_KIGO = convertInt(row["ス上継手記号"].ToString()) ?? 1;
                    yukaKijun.SLAB_UWA_TGT_KBAI = convertInt(row["ス上継手径倍"].ToString()) ?? 0;
                    yukaKijun.SLAB_UWA_TGT_LEN = convertDecimal(row["ス上継手長さ"].ToString()) ?? 0;

                    // 余長 groups have TYPE, KBAI and LEN but no KIGO. They default to TYPE 2 and
                    // KBAI 15, unlike the TYPE 1 and KBAI 0 of the 定着 and 継手 groups.
                    yukaKijun.SLAB_UWA_YOT_DB_TYPE = convertInt(row["ス上余長異タイプ"].ToString()) ?? 2;
                    yukaKijun.SLAB_UWA_YOT_DB_KBAI = convertInt(row["ス上余長異径倍"].ToString()) ?? 15;
                    yukaKijun.SLAB_UWA_YOT_DB_LEN = convertDecimal(row["ス上余長異長さ"].ToString()) ?? 0;

                    yukaKijun.SLAB_UWA_YOT_RB_TYPE = convertInt(row["ス上余長丸タイプ"].ToString()) ?? 2;
                    yukaKijun.SLAB_UWA_YOT_RB_KBAI = convertInt(row["ス上余長丸径倍"].ToString()) ?? 15;
                    yukaKijun.SLAB_UWA_YOT_RB_LEN = convertDecimal(row["ス上余長丸長さ"].ToString()) ?? 0;

                    // Lower-side 定着 KIGO falls back to 4 here, matching the 片下 group.
                    yukaKijun.SLAB_SHITA_TEI_TYPE = convertInt(row["ス下定着タイプ"].ToString()) ?? 1;
                    yukaKijun.SLAB_SHITA_TEI_KIGO = convertInt(row["ス下定着記号"].ToString()) ?? 4;
                    yukaKijun.SLAB_SHITA_TEI_KBAI = convertInt(row["ス下定着径倍"].ToString()) ?? 0;
                    yukaKijun.SLAB_SHITA_TEI_LEN = convertDecimal(row["ス下定着長さ"].ToString()) ?? 0;

                    yukaKijun.SLAB_SHITA_TGT_TYPE = convertInt(row["ス下継手タイプ"].ToString()) ?? 1;
                    yukaKijun.SLAB_SHITA_TGT_KIGO = convertInt(row["ス下継手記号"].ToString()) ?? 1;
                    yukaKijun.SLAB_SHITA_TGT_KBAI = convertInt(row["ス下継手径倍"].ToString()) ?? 0;
                    yukaKijun.SLAB_SHITA_TGT_LEN = convertDecimal(row["ス下継手長さ"].ToString()) ?? 0;

                    yukaKijun.SLAB_SHITA_YOT_DB_TYPE = convertInt(row["ス下余長異タイプ"].ToString()) ?? 2;
                    yukaKijun.SLAB_SHITA_YOT_DB_KBAI = convertInt(row["ス下余長異径倍"].ToString()) ?? 15;
                    yukaKijun.SLAB_SHITA_YOT_DB_LEN = convertDecimal(row["ス下余長異長さ"].ToString()) ?? 0;

                    yukaKijun.SLAB_SHITA_YOT_RB_TYPE = convertInt(row["ス下余長丸タイプ"].ToString()) ?? 2;
                    yukaKijun.SLAB_SHITA_YOT_RB_KBAI = convertInt(row["ス下余長丸径倍"].ToString()) ?? 15;
                    yukaKijun.SLAB_SHITA_YOT_RB_LEN = convertDecimal(row["ス下余長丸長さ"].ToString()) ?? 0;

                    // The 礎 groups mirror the ス groups column for column, with the same defaults
                    // except where noted below.
                    yukaKijun.SOBAN_UWA_TEI_TYPE = convertInt(row["礎上定着タイプ"].ToString()) ?? 1;
                    yukaKijun.SOBAN_UWA_TEI_KIGO = convertInt(row["礎上定着記号"].ToString()) ?? 2;
                    yukaKijun.SOBAN_UWA_TEI_KBAI = convertInt(row["礎上定着径倍"].ToString()) ?? 0;
                    yukaKijun.SOBAN_UWA_TEI_LEN = convertDecimal(row["礎上定着長さ"].ToString()) ?? 0;

                    yukaKijun.SOBAN_UWA_TGT_TYPE = convertInt(row["礎上継手タイプ"].ToString()) ?? 1;
                    yukaKijun.SOBAN_UWA_TGT_KIGO = convertInt(row["礎上継手記号"].ToString()) ?? 1;
                    yukaKijun.SOBAN_UWA_TGT_KBAI = convertInt(row["礎上継手径倍"].ToString()) ?? 0;
                    yukaKijun.SOBAN_UWA_TGT_LEN = convertDecimal(row["礎上継手長さ"].ToString()) ?? 0;

                    yukaKijun.SOBAN_UWA_YOT_DB_TYPE = convertInt(row["礎上余長異タイプ"].ToString()) ?? 2;
                    yukaKijun.SOBAN_UWA_YOT_DB_KBAI = convertInt(row["礎上余長異径倍"].ToString()) ?? 15;
                    yukaKijun.SOBAN_UWA_YOT_DB_LEN = convertDecimal(row["礎上余長異長さ"].ToString()) ?? 0;

                    yukaKijun.SOBAN_UWA_YOT_RB_TYPE = convertInt(row["礎上余長丸タイプ"].ToString()) ?? 2;
                    yukaKijun.SOBAN_UWA_YOT_RB_KBAI = convertInt(row["礎上余長丸径倍"].ToString()) ?? 15;
                    yukaKijun.SOBAN_UWA_YOT_RB_LEN = convertDecimal(row["礎上余長丸長さ"].ToString()) ?? 0;

                    yukaKijun.SOBAN_SHITA_TEI_TYPE = convertInt(row["礎下定着タイプ"].ToString()) ?? 1;
                    // Unlike the ス and 片 lower-side 定着 groups, this lower-side KIGO falls back to
                    // 2, not 4.
                    yukaKijun.SOBAN_SHITA_TEI_KIGO = convertInt(row["礎下定着記号"].ToString()) ?? 2;
                    yukaKijun.SOBAN_SHITA_TEI_KBAI = convertInt(row["礎下定着径倍"].ToString()) ?? 0;
                    yukaKijun.SOBAN_SHITA_TEI_LEN = convertDecimal(row["礎下定着長さ"].ToString()) ?? 0;

                    yukaKijun.SOBAN_SHITA_TGT_TYPE = convertInt(row["礎下継手タイプ"].ToString()) ?? 1;
                    yukaKijun.SOBAN_SHITA_TGT_KIGO = convertInt(row["礎下継手記号"].ToString()) ?? 1;
                    yukaKijun.SOBAN_SHITA_TGT_KBAI = convertInt(row["礎下継手径倍"].ToString()) ?? 0;
                    yukaKijun.SOBAN_SHITA_TGT_LEN = convertDecimal(row["礎下継手長さ"].ToString()) ?? 0;

                    yukaKijun.SOBAN_SHITA_YOT_DB_TYPE = convertInt(row["礎下余長異タイプ"].ToString()) ?? 2;
                    yukaKijun.SOBAN_SHITA_YOT_DB_KBAI = convertInt(row["礎下余長異径倍"].ToString()) ?? 15;
                    yukaKijun.SOBAN_SHITA_YOT_DB_LEN = convertDecimal(row["礎下余長異長さ"].ToString()) ?? 0;

                    yukaKijun.SOBAN_SHITA_YOT_RB_TYPE = convertInt(row["礎下余長丸タイプ"].ToString()) ?? 2;
                    yukaKijun.SOBAN_SHITA_YOT_RB_KBAI = convertInt(row["礎下余長丸径倍"].ToString()) ?? 15;
                    yukaKijun.SOBAN_SHITA_YOT_RB_LEN = convertDecimal(row["礎下余長丸長さ"].ToString()) ?? 0;

                    // The default "L2" is applied before replaceStoL, so the replacement runs on
                    // both read and default values. The second assignment depends on coming after
                    // the first, since it rewrites whatever the first one stored.
                    yukaKijun.SLAB_HANCHI_TEI_LEN_SHIKI = convertStringAndTrim(row["スハンチクロス筋定着"].ToString()) ?? "L2";
                    yukaKijun.SLAB_HANCHI_TEI_LEN_SHIKI = replaceStoL(yukaKijun.SLAB_HANCHI_TEI_LEN_SHIKI);
                    
                    // The 開補強 groups use the same 定着 and 継手 defaults as the groups above.
                    yukaKijun.KAIKO_TEI_TYPE = convertInt(row["開補強定着タイプ"].ToString()) ?? 1;
                    yukaKijun.KAIKO_TEI_KIGO = convertInt(row["開補強定着記号"].ToString()) ?? 2;
                    yukaKijun.KAIKO_TEI_KBAI = convertInt(row["開補強定着径倍"].ToString()) ?? 0;
                    yukaKijun.KAIKO_TEI_LEN = convertDecimal(row["開補強定着長さ"].ToString()) ?? 0;

                    yukaKijun.KAIKO_TGT_TYPE = convertInt(row["開補強継手タイプ"].ToString()) ?? 1;
                    yukaKijun.KAIKO_TGT_KIGO = convertInt(row["開補強継手記号"].ToString()) ?? 1;
                    yukaKijun.KAIKO_TGT_KBAI = convertInt(row["開補強継手径倍"].ToString()) ?? 0;
                    yukaKijun.KAIKO_TGT_LEN = convertDecimal(row["開補強継手長さ"].ToString()) ?? 0;

                    // The CALC_TYPE flags default to 0 and the material code to the string "3".
                    // The diameter fallback differs by group: 13 here and 16 for the 礎版 group.
                    yukaKijun.SLAB_UKE_CALC_TYPE = convertInt(row["受筋計算"].ToString()) ?? 0;
                    yukaKijun.SLAB_UKE_ZAI_CD = convertStringAndTrim(row["受筋材種コード"].ToString()) ?? "3";
                    yukaKijun.SLAB_UKE_KEI = convertInt(row["受筋径"].ToString()) ?? 13;
                    
                    yukaKijun.SOBAN_UKE_CALC_TYPE = convertInt(row["礎版受筋計算"].ToString()) ?? 0;
                    yukaKijun.SOBAN_UKE_ZAI_CD = convertStringAndTrim(row["礎版受筋材種コード"].ToString()) ?? "3";
                    yukaKijun.SOBAN_UKE_KEI = convertInt(row["礎版受筋径"].ToString()) ?? 16;
                    
                    // This flag has its own column and default and is not part of either group
                    // above.
                    yukaKijun.UKE_TEI_CALC_TYPE = convertInt(row["受筋定着タイプ"].ToString()) ?? 0;
                    
                    // A record is added only after all its fields are set. An exception on any
                    // column stops the whole conversion, leaving YukaKijun holding only the rows
                    // converted before it.
                    this.YukaKijun.Add(yukaKijun);
                }
            }
        }
        #endregion 床基準
    }
}
