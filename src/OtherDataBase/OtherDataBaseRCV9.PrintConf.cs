/*
 * Turns each row of one table in the old dataset into a print-settings object and collects them in
 * PrintConf. CONVERT_DAT_PRINT_CONF reads from dsOldData and builds one UdtPrintConf per row.
 * Flags go through convertBool, with a default for when it returns null. Numbers go through
 * convertInt. A date-type code becomes a format string, and stored part sequence numbers are
 * swapped for part codes from BuiNm. dsOldData, and BuiNm if part codes are wanted, must be filled
 * before this runs; otherwise the part fields keep their raw sequence numbers.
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
        /// Rebuilds PrintConf from the "印刷情報" table; it takes no arguments and reports nothing back
        /// beyond the list it fills.
        /// </summary>
        private void CONVERT_DAT_PRINT_CONF()
        {
            // The list is replaced before the table check. A second call discards earlier results,
            // and a missing table leaves PrintConf empty rather than null.
            this.PrintConf = new List<UdtPrintConf>();
            string tableName = "印刷情報";
            // Without this table the method ends quietly with an empty list instead of throwing.
            if (this.dsOldData.Tables.Contains(tableName) == true)
            {
                // One item is made per row, in table order. Nothing merges rows that share the
                // same key, so duplicates stay as separate entries.
                foreach (DataRow row in this.dsOldData.Tables[tableName].Rows)
                {
                    UdtPrintConf item = new UdtPrintConf();

                    // Every column named in this loop must exist in the table. DataRow's string
                    // indexer throws for an unknown column, which stops the whole conversion at
                    // that row.
                    item.KEY = convertInt(row["キー"].ToString());
                    // Any value convertBool cannot turn into true or false comes back as null, and
                    // "?? false" turns that flag off.
                    item.DT_PRINT_FLG = convertBool(row["日付有無"].ToString()) ?? false;
                    // The code is trimmed before comparison, so padded text such as " 2" still
                    // matches the case for "2".
                    string DT_TYPE = convertStringAndTrim(row["日付タイプ"].ToString());
                    // Only "2" and "3" are recognised; every other value, including empty input,
                    // falls through to the dotted format.
                    if (DT_TYPE == "2")
                    {
                        // The format keeps three positional placeholders for the day parts stored
                        // below.
                        item.DT_FORMAT = "{0}/{1}/{2}";
                    }
                    else if (DT_TYPE == "3")
                    {
                        item.DT_FORMAT = "{0}年{1}月{2}日";
                    }
                    else
                    {
                        // This is the fallback for any unrecognised date type.
                        item.DT_FORMAT = "{0}.{1}.{2}";
                    }

                    // The three date parts are kept as separate nullable integers from convertInt.
                    // No range check is made here, so a month of 13 passes through unchanged.
                    item.DT_YEAR = convertInt(row["日付年"].ToString());
                    item.DT_MONTH = convertInt(row["日付月"].ToString());
                    item.DT_DAY = convertInt(row["日付日"].ToString());
                    item.CALCSHEET_TEKIN_KEISANSHIKI_PRINT_FLG =
                        convertBool(row["鉄筋明細式"].ToString()) ?? false;
                    item.CALCSHEET_BUGAKARI_PRINT_FLG = convertBool(row["歩掛印刷"].ToString()) ?? false;
                    item.CALCSHEET_BUGAKARI_PRINT_FLG_2 = convertBool(row["歩掛印刷２"].ToString()) ?? false;
                    item.KAIKIGO_DOUITSU_KIGO_SHUKEI_FLG = convertBool(row["階記号集計タイプ"].ToString()) ?? false;
                    item.FILE_NM_PRINT_FLG = convertBool(row["予備数字４"].ToString()) ?? false;
                    item.KAI_BUI_KEISEN_PRINT_FLG = convertBool(row["予備数字５"].ToString()) ?? false;
                    item.KAI_BUI_RC_PC_KONZAI_FLG = convertBool(row["ＰＣオプション"].ToString()) ?? false;
                    item.CALCSHEET_ID_PRINT_FLG = convertBool(row["計算書ＩＤ"].ToString()) ?? false;
                    item.CALCSHEET_KUTAI_KBN_BETSU_PRINT_FLG = convertBool(row["躯体区分別"].ToString()) ?? false;
                    item.KUTAI_KBN_TOTAL_PRINT_FLG = convertBool(row["躯体区分合計"].ToString()) ?? false;
                    item.KUTAI_ZAIRYO_CHIKA_CHIJO_BETSU_FLG = convertBool(row["地上地下基礎別"].ToString()) ?? false;
                    // This is the only flag that defaults to on. A value convertBool cannot read
                    // sets HIKAKU_HYO_YOSEKI_RATIO_PRINT_FLG to true.
                    item.HIKAKU_HYO_YOSEKI_RATIO_PRINT_FLG = convertBool(row["予備数字１０"].ToString()) ?? true;
                    item.BUKEN_GAIYO_FLG = convertBool(row["物件概要"].ToString()) ?? false;
                    item.BUI_KIJUN_LIST_FLG = convertBool(row["部位別基準"].ToString()) ?? false;
                    item.KIGO_CHECK_LIST_FLG = convertBool(row["予備数字９"].ToString()) ?? false;
                    item.ERROR_LIST_FLG = convertBool(row["エラーリスト"].ToString()) ?? false;
                    item.BUI_SUMMARY_FLG = convertBool(row["部位別集計表"].ToString()) ?? false;
                    item.BUI_HIKAKU_HYO_FLG = convertBool(row["部位別比較表"].ToString()) ?? false;
                    item.KAI_SUMMARY_FLG = convertBool(row["階別集計表"].ToString()) ?? false;
                    item.KAI_HIKAKU_HYO_FLG = convertBool(row["階別比較表"].ToString()) ?? false;
                    item.KAIKIGO_SUMMARY_FLG = convertBool(row["階記号別集計表"].ToString()) ?? false;
                    item.KAIKIGO_SUMMARY_HANI_SHITEI_FLG = convertBool(row["階記号範囲"].ToString()) ?? false;
                    // The column holds a sequence number into BuiNm, not a part code; the block
                    // below swaps it.
                    item.KAIKIGO_SUMMARY_BUI_CD_1 = convertInt(row["階記号１部位"].ToString());
                    // The lookup runs only when there is a value and BuiNm has entries. With BuiNm
                    // null or empty, the raw sequence number is kept as the part code.
                    if (item.KAIKIGO_SUMMARY_BUI_CD_1 != null && BuiNm != null && BuiNm.Count != 0)
                    {
                        // The first BuiNm entry whose SEQ equals the stored number supplies
                        // BUI_CD. For example, stored 3 and an entry {SEQ 3, BUI_CD 105} gives
                        // 105. If no entry matches, FirstOrDefault yields the default value of
                        // BUI_CD's type, so an unknown number does not survive.
                        item.KAIKIGO_SUMMARY_BUI_CD_1 = BuiNm.Where(item1 =>
                            item1.SEQ == item.KAIKIGO_SUMMARY_BUI_CD_1).Select(item1 => item1.BUI_CD).FirstOrDefault();
                    }

                    // The floor start and end values are copied as read and are not translated
                    // through any lookup. Only the part fields are mapped.
                    item.KAIKIGO_SUMMARY_KAI_SEQ_1_S = convertInt(row["階記号１階Ｓ"].ToString());
                    item.KAIKIGO_SUMMARY_KAI_SEQ_1_E = convertInt(row["階記号１階Ｅ"].ToString());
                    item.KAIKIGO_SUMMARY_BUI_CD_2 = convertInt(row["階記号２部位"].ToString());
                    // This is the same SEQ-to-BUI_CD swap as the first part field, with the same
                    // fallback rules.
                    if (item.KAIKIGO_SUMMARY_BUI_CD_2 != null && BuiNm != null && BuiNm.Count != 0)
                    {
                        item.KAIKIGO_SUMMARY_BUI_CD_2 = BuiNm.Where(item1 =>
                            item1.SEQ == item.KAIKIGO_SUMMARY_BUI_CD_2).Select(item1 => item1.BUI_CD).FirstOrDefault();
                    }

                    item.KAIKIGO_SUMMARY_KAI_SEQ_2_S = convertInt(row["階記号２階Ｓ"].ToString());
                    item.KAIKIGO_SUMMARY_KAI_SEQ_2_E = convertInt(row["階記号２階Ｅ"].ToString());
                    // The page start value is stored as read; convertInt decides what an
                    // unreadable entry becomes.
                    item.KAIKIGO_SUMMARY_PAGE_DEFALUT = convertInt(row["階記号Ｐ初期値"].ToString());
                    item.BUIKAI_SUMMARY_FLG = convertBool(row["部位階別集計表"].ToString()) ?? false;
                    item.KAIBUI_SUMMARY_FLG = convertBool(row["階別部位別集計表"].ToString()) ?? false;
                    item.CALCSHEET_FLG = convertBool(row["計算書"].ToString()) ?? false;
                    item.CALCSHEET_HANI_SHITEI_FLG = convertBool(row["計算書範囲"].ToString()) ?? false;
                    item.CALCSHEET_BUI_CD_1 = convertInt(row["計算書１部位"].ToString());
                    // This is the same sequence-number-to-part-code swap, applied to the first
                    // calculation-sheet part.
                    if (item.CALCSHEET_BUI_CD_1 != null && BuiNm != null && BuiNm.Count != 0)
                    {
                        item.CALCSHEET_BUI_CD_1 = BuiNm.Where(item1 =>
                            item1.SEQ == item.CALCSHEET_BUI_CD_1).Select(item1 => item1.BUI_CD).FirstOrDefault();
                    }

                    item.CALCSHEET_KAI_SEQ_1_S = convertInt(row["計算書１階Ｓ"].ToString());
                    item.CALCSHEET_KAI_SEQ_1_E = convertInt(row["計算書１階Ｅ"].ToString());
                    item.CALCSHEET_BUI_CD_2 = convertInt(row["計算書２部位"].ToString());
                    // This is the same swap for the second calculation-sheet part.
                    if (item.CALCSHEET_BUI_CD_2 != null && BuiNm != null && BuiNm.Count != 0)
                    {
                        item.CALCSHEET_BUI_CD_2 = BuiNm.Where(item1 =>
                            item1.SEQ == item.CALCSHEET_BUI_CD_2).Select(item1 => item1.BUI_CD).FirstOrDefault();
                    }

                    item.CALCSHEET_KAI_SEQ_2_S = convertInt(row["計算書２階Ｓ"].ToString());
                    item.CALCSHEET_KAI_SEQ_2_E = convertInt(row["計算書２階Ｅ"].ToString());
                    item.CALCSHEET_PAGE_DEFALUT = convertInt(row["計算書Ｐ初期値"].ToString());
                    item.KIGOKAI_SUMMARY_FLG = convertBool(row["記号別階別集計表"].ToString()) ?? false;
                    item.KIGOKAI_SUMMARY_HANI_SHITEI_FLG = convertBool(row["記号別階別範囲"].ToString()) ?? false;
                    item.KIGOKAI_SUMMARY_BUI_CD_1 = convertInt(row["記号別階別１部位"].ToString());
                    // This is the same swap for the two part fields of the 記号別階別 summary. This
                    // section has no floor range columns.
                    if (item.KIGOKAI_SUMMARY_BUI_CD_1 != null && BuiNm != null && BuiNm.Count != 0)
                    {
                        item.KIGOKAI_SUMMARY_BUI_CD_1 = BuiNm.Where(item1 =>
                            item1.SEQ == item.KIGOKAI_SUMMARY_BUI_CD_1).Select(item1 => item1.BUI_CD).FirstOrDefault();
                    }

                    item.KIGOKAI_SUMMARY_BUI_CD_2 = convertInt(row["記号別階別２部位"].ToString());
                    // This is the second part of the same summary, mapped the same way.
                    if (item.KIGOKAI_SUMMARY_BUI_CD_2 != null && BuiNm != null && BuiNm.Count != 0)
                    {
                        item.KIGOKAI_SUMMARY_BUI_CD_2 = BuiNm.Where(item1 =>
                            item1.SEQ == item.KIGOKAI_SUMMARY_BUI_CD_2).Select(item1 => item1.BUI_CD).FirstOrDefault();
                    }

                    item.KIGOKAI_SUMMARY_PAGE_DEFALUT = convertInt(row["記号別階別Ｐ初期値"].ToString());
                    item.SOGO_KOZO_RATIO_HYO_FLG = convertBool(row["総合構造比率表"].ToString()) ?? false;
                    item.KAI_SOGO_KOZO_RATIO_HYO_FLG = convertBool(row["階別総合構造比率表"].ToString()) ?? false;
                    item.PC_BUGAKARI_SOGO_KOZO_RATIO_HYO_FLG = convertBool(row["ＰＣ歩掛総合構造比率表"].ToString()) ?? false;
                    item.RC_KUTAI_ZAIRYO_SUMMARY_FLG = convertBool(row["躯体材料別集計表"].ToString()) ?? false;
                    item.KOGUCHI_SUMMARY_FLG = convertBool(row["小口型枠集計表"].ToString()) ?? false;
                    item.KABE_SLIT_CALCSHEET_FLG = convertBool(row["予備数字２"].ToString()) ?? false;
                    item.KABE_SLIT_SUMMARY_FLG = convertBool(row["予備数字３"].ToString()) ?? false;
                    item.TEI_PLATE_CALCSHEET_FLG = convertBool(row["予備文字１"].ToString()) ?? false;
                    item.TEI_PLATE_SUMMARY_FLG = convertBool(row["予備文字２"].ToString()) ?? false;
                    item.PC_SUMMARY_FLG = convertBool(row["ＰＣ集計表"].ToString()) ?? false;
                    item.SRC_KANZASHI_CALCSHEET_FLG = convertBool(row["かんざし筋計算書"].ToString()) ?? false;
                    item.SRC_KANZASHI_SUMMARY_FLG = convertBool(row["かんざし筋集計表"].ToString()) ?? false;
                    item.TEKIN_KADAI_CALCSHEET_FLG = convertBool(row["鉄筋架台計算書"].ToString()) ?? false;
                    item.TEKIN_KADAI_SUMMARY_FLG = convertBool(row["鉄筋架台集計表"].ToString()) ?? false;
                    item.KOSHO_WAKU_SUMMARY_FLG = convertBool(row["高所型枠集計表"].ToString()) ?? false;
                    item.ZATSU_SHIRYO_LIST_FLG = convertBool(row["雑資料リスト"].ToString()) ?? false;
                    item.TEIJAKU_BUI_SUMMARY_FLG = convertBool(row["予備数字１"].ToString()) ?? false;
                    item.TEIJAKU_KAI_SUMMARY_FLG = convertBool(row["予備数字６"].ToString()) ?? false;
                    item.TEIJAKU_BUIKAI_SUMMARY_FLG = convertBool(row["予備数字７"].ToString()) ?? false;
                    item.TEIJAKU_SUMMARY_FLG = convertBool(row["定尺集計表"].ToString()) ?? false;
                    // These four flags have no source column and are always written as false.
                    item.TEIJAKU_SUMMARY_HANI_SHITEI_FLG = false;
                    item.TEIJAKU_SUMMARY_DAISHUKEI_FLG = false;
                    item.TEIJAKU_SUMMARY_BUI_FLG = false;
                    item.TEIJAKU_SUMMARY_KAI_FLG = false;
                    // The structural class range is two plain integer codes. Nothing checks that
                    // the start is not greater than the end.
                    item.KUTAI_KBN_HANI_SHITEI_FLG = convertBool(row["躯体区分範囲"].ToString()) ?? false;
                    item.KUTAI_KBN_CD_S = convertInt(row["躯体区分Ｓ"].ToString());
                    item.KUTAI_KBN_CD_E = convertInt(row["躯体区分Ｅ"].ToString());
                    item.GAIKO_SUMMARY_FLG = convertBool(row["外構集計表"].ToString()) ?? false;
                    item.GAIKO_CALCSHEET_FLG = convertBool(row["外構計算書"].ToString()) ?? false;
                    item.GAIKO_CALCSHEET_HANI_SHITEI_FLG = convertBool(row["外構計算書範囲"].ToString()) ?? false;
                    // Unlike the other part fields, these two codes are stored as read with no
                    // BuiNm lookup.
                    item.GAIKO_CALCSHEET_GAIKO_CD_1 = convertInt(row["外構計算書１部位"].ToString());
                    item.GAIKO_CALCSHEET_KAI_SEQ_1_S = convertInt(row["外構計算書１階Ｓ"].ToString());
                    item.GAIKO_CALCSHEET_KAI_SEQ_1_E = convertInt(row["外構計算書１階Ｅ"].ToString());
                    item.GAIKO_CALCSHEET_GAIKO_CD_2 = convertInt(row["外構計算書２部位"].ToString());
                    item.GAIKO_CALCSHEET_KAI_SEQ_2_S = convertInt(row["外構計算書２階Ｓ"].ToString());
                    item.GAIKO_CALCSHEET_KAI_SEQ_2_E = convertInt(row["外構計算書２階Ｅ"].ToString());
                    item.GAIKO_CALCSHEET_PAGE_DEFALUT = convertInt(row["外構計算書Ｐ初期値"].ToString());
                    // This is a separate class range kept for the exterior-works output, parallel
                    // to the one at 148–149.
                    item.GAIKO_KUTAI_KBN_HANI_SHITEI_FLG = convertBool(row["外構躯体区分範囲"].ToString()) ?? false;
                    item.GAIKO_KUTAI_KBN_CD_S = convertInt(row["外構躯体区分Ｓ"].ToString());
                    item.GAIKO_KUTAI_KBN_CD_E = convertInt(row["外構躯体区分Ｅ"].ToString());
                    // Every setting from here to the end, except the one read from 床資料リスト, has no
                    // column in this table. Each is set to false, or to 0 for TEKOTSU_KOZAI_TANI.
                    item.S_HASHIRA_HARI_DAISU_FLG = false;
                    item.SLEEVE_DAISU_FLG = false;
                    item.GROUT_FLG = false;
                    item.RELAY_JOINT_FLG = false;
                    item.TOME_FLG = false;
                    item.PC_HASHIRA_UCHI_TEI_TEKIN_FLG = false;
                    // This is the one value in this closing block that is read from the table.
                    item.YUKA_SHIRYO_LIST_FLG = convertBool(row["床資料リスト"].ToString()) ?? false;
                    item.DANMEN_LIST_FLG = false;
                    item.KEISANSHO_TATEGU_KIGO_HYOZI_FLG = false;
                    item.TEKOTSU_SUMMARY_DAISHUKEI_FLG = false;
                    item.TEKOTSU_BUI_SUMMARY_FLG = false;
                    item.TEKOTSU_ROSS_FLG = false;
                    // This is a numeric field, unlike its neighbours; it is fixed at 0.
                    item.TEKOTSU_KOZAI_TANI = 0;
                    item.TEKOTSU_CALCSHEET_FLG = false;

                    // The item is added only after every field is assigned. An exception partway
                    // through a row leaves PrintConf holding only the rows finished before it.
                    this.PrintConf.Add(item);
                }
            }
        }
    }
}
