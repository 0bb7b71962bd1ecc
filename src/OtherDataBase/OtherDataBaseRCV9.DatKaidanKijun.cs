/*
 * Rebuilds the KaidanKijun list from the old-version table named "階段基準" in dsOldData, turning each
 * of its rows into one UdtKaidanKijun record. Each record is stamped with the current CalcKijunCd.
 * Its numeric fields are read by column name and parsed with convertInt or convertDecimal;
 * whenever the parse gives null, a fixed default written beside that field is used instead. The
 * method keeps no state of its own beyond the KaidanKijun list it replaces. It reads CalcKijunCd
 * and dsOldData, so both need to hold the intended values before it is called.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;


namespace K_RC_SERVER.OtherDataBase {
    public partial class OtherDataBaseRCV9 {

        /// <summary>
        /// 【RCV9_階段基準DAT】
        /// </summary>
        private void CONVERT_DAT_KAIDAN_KIJUN() {
            // The list is replaced rather than cleared or appended to, so calling the method again
            // discards records from an earlier call instead of adding duplicates. Because the new
            // list is assigned before the table check, KaidanKijun is an empty list, not null,
            // when the old data has no such table. Code that reads KaidanKijun can therefore
            // iterate it without a null check once this method has run.
            this.KaidanKijun = new List<K_RC_COMMON_LIB.DataObject.UserDataType.UdtKaidanKijun>(); //新しいリストを作成

            //--旧バージョンのテーブル名
            var dt = "階段基準";
            // DataTableCollection.Contains looks the table up by name, so an old data set without
            // this table is skipped quietly and leaves the list empty. No exception is raised in
            // that case. Within a table that does exist, each named column must be present. The
            // DataRow indexer throws ArgumentException for an unknown column name, which ends the
            // loop with only the earlier rows already added.
            if (this.dsOldData.Tables.Contains(dt)) {
                // Each old row produces exactly one record, in the order the rows appear in the
                // table; rows are neither merged nor filtered. Every field is filled the same way:
                // the cell is turned into text with ToString, that text goes to convertInt or
                // convertDecimal, and a null result falls back through ?? to the literal default.
                // That operator only applies to a nullable result, so a value that parses is kept
                // even when it is zero. The defaults differ by group. The 片 through-bar and
                // lightning groups fall back to type 2 with a multiple of 25, while most 二 and
                // stair groups use type 1 with multiple 0. For example, a row whose 片通上定着径倍 cell
                // gives null gets KATA_UWA_TOSHI_TEI_KBAI = 25. A row whose 二イナ定着長さ cell gives
                // null gets NIHEN_INAZUMA_TEI_LEN = 0.15M, while a parsed 0 stays 0. The two count
                // fields, 二イナ定着数 and 片イナ定着数, default to 2, and 上蓋型枠タイプ defaults to 1.
                foreach (System.Data.DataRow drOld in this.dsOldData.Tables[dt].Rows) {
                    //--リストに追加するレコードを作成
                    K_RC_COMMON_LIB.DataObject.UserDataType.UdtKaidanKijun drNew = new K_RC_COMMON_LIB.DataObject.UserDataType.UdtKaidanKijun {
                        CALC_KIJUN_CD = CalcKijunCd,
                        NIHEN_UWA_TOSHI_TEI_TYPE = convertInt( drOld["二通上定着タイプ"].ToString()) ?? 1,
                        NIHEN_UWA_TOSHI_TEI_KIGO = convertInt(drOld["二通上定着記号"].ToString()) ?? 2,
                        NIHEN_UWA_TOSHI_TEI_KBAI = convertInt(drOld["二通上定着径倍"].ToString()) ?? 0,
                        NIHEN_UWA_TOSHI_TEI_LEN = convertDecimal(drOld["二通上定着長さ"].ToString()) ?? 0,
                        NIHEN_UWA_TOSHI_TGT_TYPE = convertInt(drOld["二通上継手タイプ"].ToString()) ?? 1,
                        NIHEN_UWA_TOSHI_TGT_KIGO = convertInt(drOld["二通上継手記号"].ToString()) ?? 1,
                        NIHEN_UWA_TOSHI_TGT_KBAI = convertInt(drOld["二通上継手径倍"].ToString()) ?? 0,
                        NIHEN_UWA_TOSHI_TGT_LEN = convertDecimal(drOld["二通上継手長さ"].ToString()) ?? 0,
                        NIHEN_SHITA_TOSHI_TEI_TYPE = convertInt(drOld["二通下定着タイプ"].ToString()) ?? 1,
                        NIHEN_SHITA_TOSHI_TEI_KIGO = convertInt(drOld["二通下定着記号"].ToString()) ?? 4,
                        NIHEN_SHITA_TOSHI_TEI_KBAI = convertInt(drOld["二通下定着径倍"].ToString()) ?? 0,
                        NIHEN_SHITA_TOSHI_TEI_LEN = convertDecimal(drOld["二通下定着長さ"].ToString()) ?? 0,
                        NIHEN_SHITA_TOSHI_TGT_TYPE = convertInt(drOld["二通下継手タイプ"].ToString()) ?? 1,
                        NIHEN_SHITA_TOSHI_TGT_KIGO = convertInt(drOld["二通下継手記号"].ToString()) ?? 1,
                        NIHEN_SHITA_TOSHI_TGT_KBAI = convertInt(drOld["二通下継手径倍"].ToString()) ?? 0,
                        NIHEN_SHITA_TOSHI_TGT_LEN = convertDecimal(drOld["二通下継手長さ"].ToString()) ?? 0,
                        NIHEN_INAZUMA_TEI_TYPE = convertInt(drOld["二イナ定着タイプ"].ToString()) ?? 3,
                        NIHEN_INAZUMA_TEI_KIGO = convertInt(drOld["二イナ定着記号"].ToString()) ?? 2,
                        NIHEN_INAZUMA_TEI_KBAI = convertInt(drOld["二イナ定着径倍"].ToString()) ?? 0,
                        NIHEN_INAZUMA_TEI_LEN = convertDecimal(drOld["二イナ定着長さ"].ToString()) ?? 0.15M,
                        NIHEN_INAZUMA_TGT_TYPE = convertInt(drOld["二イナ継手タイプ"].ToString()) ?? 1,
                        NIHEN_INAZUMA_TGT_KIGO = convertInt(drOld["二イナ継手記号"].ToString()) ?? 1,
                        NIHEN_INAZUMA_TGT_KBAI = convertInt(drOld["二イナ継手径倍"].ToString()) ?? 0,
                        NIHEN_INAZUMA_TGT_LEN = convertDecimal(drOld["二イナ継手長さ"].ToString()) ?? 0,
                        NIHEN_UWA_DANKIN_TEI_TYPE = convertInt(drOld["二段上定着タイプ"].ToString()) ?? 1,
                        NIHEN_UWA_DANKIN_TEI_KIGO = convertInt(drOld["二段上定着記号"].ToString()) ?? 2,
                        NIHEN_UWA_DANKIN_TEI_KBAI = convertInt(drOld["二段上定着径倍"].ToString()) ?? 0,
                        NIHEN_UWA_DANKIN_TEI_LEN = convertDecimal(drOld["二段上定着長さ"].ToString()) ?? 0,
                        NIHEN_UWA_DANKIN_TGT_TYPE = convertInt(drOld["二段上継手タイプ"].ToString()) ?? 1,
                        NIHEN_UWA_DANKIN_TGT_KIGO = convertInt(drOld["二段上継手記号"].ToString()) ?? 1,
                        NIHEN_UWA_DANKIN_TGT_KBAI = convertInt(drOld["二段上継手径倍"].ToString()) ?? 0,
                        NIHEN_UWA_DANKIN_TGT_LEN = convertDecimal(drOld["二段上継手長さ"].ToString()) ?? 0,
                        NIHEN_SHITA_DANKIN_TEI_TYPE = convertInt(drOld["二段下定着タイプ"].ToString()) ?? 1,
                        NIHEN_SHITA_DANKIN_TEI_KIGO = convertInt(drOld["二段下定着記号"].ToString()) ?? 4,
                        NIHEN_SHITA_DANKIN_TEI_KBAI = convertInt(drOld["二段下定着径倍"].ToString()) ?? 0,
                        NIHEN_SHITA_DANKIN_TEI_LEN = convertDecimal(drOld["二段下定着長さ"].ToString()) ?? 0,
                        NIHEN_SHITA_DANKIN_TGT_TYPE = convertInt(drOld["二段下継手タイプ"].ToString()) ?? 1,
                        NIHEN_SHITA_DANKIN_TGT_KIGO = convertInt(drOld["二段下継手記号"].ToString()) ?? 1,
                        NIHEN_SHITA_DANKIN_TGT_KBAI = convertInt(drOld["二段下継手径倍"].ToString()) ?? 0,
                        NIHEN_SHITA_DANKIN_TGT_LEN = convertDecimal(drOld["二段下継手長さ"].ToString()) ?? 0,
                        KATA_UWA_TOSHI_TEI_TYPE = convertInt(drOld["片通上定着タイプ"].ToString()) ?? 2,
                        KATA_UWA_TOSHI_TEI_KIGO = convertInt(drOld["片通上定着記号"].ToString()) ?? 2,
                        KATA_UWA_TOSHI_TEI_KBAI = convertInt(drOld["片通上定着径倍"].ToString()) ?? 25,
                        KATA_UWA_TOSHI_TEI_LEN = convertDecimal(drOld["片通上定着長さ"].ToString()) ?? 0,
                        KATA_UWA_TOSHI_TGT_TYPE = convertInt(drOld["片通上継手タイプ"].ToString()) ?? 2,
                        KATA_UWA_TOSHI_TGT_KIGO = convertInt(drOld["片通上継手記号"].ToString()) ?? 1,
                        KATA_UWA_TOSHI_TGT_KBAI = convertInt(drOld["片通上継手径倍"].ToString()) ?? 25,
                        KATA_UWA_TOSHI_TGT_LEN = convertDecimal(drOld["片通上継手長さ"].ToString()) ?? 0,
                        KATA_SHITA_TOSHI_TEI_TYPE = convertInt(drOld["片通下定着タイプ"].ToString()) ?? 2,
                        KATA_SHITA_TOSHI_TEI_KIGO = convertInt(drOld["片通下定着記号"].ToString()) ?? 2,
                        KATA_SHITA_TOSHI_TEI_KBAI = convertInt(drOld["片通下定着径倍"].ToString()) ?? 25,
                        KATA_SHITA_TOSHI_TEI_LEN = convertDecimal(drOld["片通下定着長さ"].ToString()) ?? 0,
                        KATA_SHITA_TOSHI_TGT_TYPE = convertInt(drOld["片通下継手タイプ"].ToString()) ?? 2,
                        KATA_SHITA_TOSHI_TGT_KIGO = convertInt(drOld["片通下継手記号"].ToString()) ?? 1,
                        KATA_SHITA_TOSHI_TGT_KBAI = convertInt(drOld["片通下継手径倍"].ToString()) ?? 25,
                        KATA_SHITA_TOSHI_TGT_LEN = convertDecimal(drOld["片通下継手長さ"].ToString()) ?? 0,
                        KATA_INAZUMA_TEI_TYPE = convertInt(drOld["片イナ定着タイプ"].ToString()) ?? 2,
                        KATA_INAZUMA_TEI_KIGO = convertInt(drOld["片イナ定着記号"].ToString()) ?? 2,
                        KATA_INAZUMA_TEI_KBAI = convertInt(drOld["片イナ定着径倍"].ToString()) ?? 25,
                        KATA_INAZUMA_TEI_LEN = convertDecimal(drOld["片イナ定着長さ"].ToString()) ?? 0,
                        KATA_INAZUMA_TGT_TYPE = convertInt(drOld["片イナ継手タイプ"].ToString()) ?? 2,
                        KATA_INAZUMA_TGT_KIGO = convertInt(drOld["片イナ継手記号"].ToString()) ?? 1,
                        KATA_INAZUMA_TGT_KBAI = convertInt(drOld["片イナ継手径倍"].ToString()) ?? 25,
                        KATA_INAZUMA_TGT_LEN = convertDecimal(drOld["片イナ継手長さ"].ToString()) ?? 0,
                        KATA_UWA_DANKIN_TEI_TYPE = convertInt(drOld["片段上定着タイプ"].ToString()) ?? 1,
                        KATA_UWA_DANKIN_TEI_KIGO = convertInt(drOld["片段上定着記号"].ToString()) ?? 1,
                        KATA_UWA_DANKIN_TEI_KBAI = convertInt(drOld["片段上定着径倍"].ToString()) ?? 0,
                        KATA_UWA_DANKIN_TEI_LEN = convertDecimal(drOld["片段上定着長さ"].ToString()) ?? 0,
                        KATA_UWA_DANKIN_TGT_TYPE = convertInt(drOld["片段上継手タイプ"].ToString()) ?? 1,
                        KATA_UWA_DANKIN_TGT_KIGO = convertInt(drOld["片段上継手記号"].ToString()) ?? 1,
                        KATA_UWA_DANKIN_TGT_KBAI = convertInt(drOld["片段上継手径倍"].ToString()) ?? 0,
                        KATA_UWA_DANKIN_TGT_LEN = convertDecimal(drOld["片段上継手長さ"].ToString()) ?? 0,
                        KATA_SHITA_DANKIN_TEI_TYPE = convertInt(drOld["片段下定着タイプ"].ToString()) ?? 1,
                        KATA_SHITA_DANKIN_TEI_KIGO = convertInt(drOld["片段下定着記号"].ToString()) ?? 2,
                        KATA_SHITA_DANKIN_TEI_KBAI = convertInt(drOld["片段下定着径倍"].ToString()) ?? 0,
                        KATA_SHITA_DANKIN_TEI_LEN = convertDecimal(drOld["片段下定着長さ"].ToString()) ?? 0,
                        KATA_SHITA_DANKIN_TGT_TYPE = convertInt(drOld["片段下継手タイプ"].ToString()) ?? 1,
                        KATA_SHITA_DANKIN_TGT_KIGO = convertInt(drOld["片段下継手記号"].ToString()) ?? 1,
                        KATA_SHITA_DANKIN_TGT_KBAI = convertInt(drOld["片段下継手径倍"].ToString()) ?? 0,
                        KATA_SHITA_DANKIN_TGT_LEN = convertDecimal(drOld["片段下継手長さ"].ToString()) ?? 0,
                        ODORI_UWA_TEI_TYPE = convertInt(drOld["踊通上定着タイプ"].ToString()) ?? 1,
                        ODORI_UWA_TEI_KIGO = convertInt(drOld["踊通上定着記号"].ToString()) ?? 2,
                        ODORI_UWA_TEI_KBAI = convertInt(drOld["踊通上定着径倍"].ToString()) ?? 0,
                        ODORI_UWA_TEI_LEN = convertDecimal(drOld["踊通上定着長さ"].ToString()) ?? 0,
                        ODORI_SHITA_TEI_TYPE = convertInt(drOld["踊通下定着タイプ"].ToString()) ?? 1,
                        ODORI_SHITA_TEI_KIGO = convertInt(drOld["踊通下定着記号"].ToString()) ?? 4,
                        ODORI_SHITA_TEI_KBAI = convertInt(drOld["踊通下定着径倍"].ToString()) ?? 0,
                        ODORI_SHITA_TEI_LEN = convertDecimal(drOld["踊通下定着長さ"].ToString()) ?? 0,
                        ODORI_UWA_TGT_TYPE = convertInt(drOld["踊通上継手タイプ"].ToString()) ?? 1,
                        ODORI_UWA_TGT_KIGO = convertInt(drOld["踊通上継手記号"].ToString()) ?? 1,
                        ODORI_UWA_TGT_KBAI = convertInt(drOld["踊通上継手径倍"].ToString()) ?? 0,
                        ODORI_UWA_TGT_LEN = convertDecimal(drOld["踊通上継手長さ"].ToString()) ?? 0,
                        ODORI_SHITA_TGT_TYPE = convertInt(drOld["踊通下継手タイプ"].ToString()) ?? 1,
                        ODORI_SHITA_TGT_KIGO = convertInt(drOld["踊通下継手記号"].ToString()) ?? 1,
                        ODORI_SHITA_TGT_KBAI = convertInt(drOld["踊通下継手径倍"].ToString()) ?? 0,
                        ODORI_SHITA_TGT_LEN = convertDecimal(drOld["踊通下継手長さ"].ToString()) ?? 0,
                        DAN_NANA_HOKYO_TEI_TYPE = convertInt(drOld["段斜補強定着タイプ"].ToString()) ?? 1,
                        DAN_NANA_HOKYO_TEI_KIGO = convertInt(drOld["段斜補強定着記号"].ToString()) ?? 1,
                        DAN_NANA_HOKYO_TEI_KBAI = convertInt(drOld["段斜補強定着径倍"].ToString()) ?? 0,
                        DAN_NANA_HOKYO_TEI_LEN = convertDecimal(drOld["段斜補強定着長さ"].ToString()) ?? 0,
                        DAN_NANA_HOKYO_TGT_TYPE = convertInt(drOld["段斜補強継手タイプ"].ToString()) ?? 1,
                        DAN_NANA_HOKYO_TGT_KIGO = convertInt(drOld["段斜補強継手記号"].ToString()) ?? 1,
                        DAN_NANA_HOKYO_TGT_KBAI = convertInt(drOld["段斜補強継手径倍"].ToString()) ?? 0,
                        DAN_NANA_HOKYO_TGT_LEN = convertDecimal(drOld["段斜補強継手長さ"].ToString()) ?? 0,
                        DAN_TAN_HOKYO_TEI_TYPE = convertInt(drOld["段端補強定着タイプ"].ToString()) ?? 1,
                        DAN_TAN_HOKYO_TEI_KIGO = convertInt(drOld["段端補強定着記号"].ToString()) ?? 1,
                        DAN_TAN_HOKYO_TEI_KBAI = convertInt(drOld["段端補強定着径倍"].ToString()) ?? 0,
                        DAN_TAN_HOKYO_TEI_LEN = convertDecimal(drOld["段端補強定着長さ"].ToString()) ?? 0,
                        DAN_TAN_HOKYO_TGT_TYPE = convertInt(drOld["段端補強継手タイプ"].ToString()) ?? 1,
                        DAN_TAN_HOKYO_TGT_KIGO = convertInt(drOld["段端補強継手記号"].ToString()) ?? 1,
                        DAN_TAN_HOKYO_TGT_KBAI = convertInt(drOld["段端補強継手径倍"].ToString()) ?? 0,
                        DAN_TAN_HOKYO_TGT_LEN = convertDecimal(drOld["段端補強継手長さ"].ToString()) ?? 0,
                        ODORI_TAN_HOKYO_TEI_TYPE = convertInt(drOld["踊端補強定着タイプ"].ToString()) ?? 1,
                        ODORI_TAN_HOKYO_TEI_KIGO = convertInt(drOld["踊端補強定着記号"].ToString()) ?? 1,
                        ODORI_TAN_HOKYO_TEI_KBAI = convertInt(drOld["踊端補強定着径倍"].ToString()) ?? 0,
                        ODORI_TAN_HOKYO_TEI_LEN = convertDecimal(drOld["踊端補強定着長さ"].ToString()) ?? 0,
                        ODORI_TAN_HOKYO_TGT_TYPE = convertInt(drOld["踊端補強継手タイプ"].ToString()) ?? 1,
                        ODORI_TAN_HOKYO_TGT_KIGO = convertInt(drOld["踊端補強継手記号"].ToString()) ?? 1,
                        ODORI_TAN_HOKYO_TGT_KBAI = convertInt(drOld["踊端補強継手径倍"].ToString()) ?? 0,
                        ODORI_TAN_HOKYO_TGT_LEN = convertDecimal(drOld["踊端補強継手長さ"].ToString()) ?? 0,
                        NIHEN_INAZUMA_TEI_SU_TYPE = convertInt(drOld["二イナ定着数"].ToString()) ?? 2,
                        KATA_INAZUMA_TEI_SU_TYPE = convertInt(drOld["片イナ定着数"].ToString()) ?? 2,
                        UWA_WAKU_CALC_TYPE = convertInt(drOld["上蓋型枠タイプ"].ToString()) ?? 1
                    }; //end of newRow
                    // Records are appended one per old row with no check for duplicates, so the
                    // list ends up with the same length and order as the old table's rows. If a
                    // later row throws while its record is being built, the records added before
                    // it remain in KaidanKijun.
                    this.KaidanKijun.Add(drNew);
                } //end of oldTableの繰り返し
            }
        } //CONVERT_DAT_KAIDAN_KIJUN
    } //end of class{}
} //end of namespace{}
