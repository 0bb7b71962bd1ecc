/*
 * Fills the KaidanKijun list from the 階段基準 table of dsOldData, creating one UdtKaidanKijun for
 * each data row. The list is first replaced with a new empty one, so entries from an earlier call
 * are dropped. If dsOldData has no table of that name, the list stays empty rather than null. Each
 * column is read by name, turned into a string and passed through convertStringAndTrim, convertInt
 * or convertDecimal; wherever a numeric converter gives null, a fixed per-field default is stored
 * instead. dsOldData must already hold the old data before this runs, and entries are added in the
 * table's row order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using K_RC_COMMON_LIB;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB;
using SYMETEC_SERVER_LIB;
using SYMETEC_SERVER_LIB.DataBase;

namespace K_RC_SERVER.OtherDataBase
{
    public partial class OtherDataBaseRCV9
    {
        #region 階段基準
        /// <summary>
        /// 「階段基準」CONVERT処理
        /// </summary>
        private void CONVERT_MST_KAIDAN_KIJUN()
        {
            //管理リストのクリア
            KaidanKijun = new List<UdtKaidanKijun>();
            //テーブルの設定
            string SECTION_NAME = "階段基準";
            //階段基準データテーブルがある場合
            if (dsOldData.Tables.Contains(SECTION_NAME))
            {
                //データの追加
                foreach (System.Data.DataRow row in dsOldData.Tables[SECTION_NAME].Rows)
                {
                    // A fresh object is made for each row, so no two entries in KaidanKijun share
                    // state; any property of UdtKaidanKijun not assigned below keeps the value the
                    // type itself starts with.
                    UdtKaidanKijun temp = new UdtKaidanKijun();
                    // This is the only text field and the only one with no fallback: whatever
                    // convertStringAndTrim returns is stored as is. Indexing the row by a column
                    // name the table lacks throws an ArgumentException, which ends the loop with
                    // the list holding only the rows converted so far.
                    temp.CALC_KIJUN_CD = convertStringAndTrim(row["計算基準"].ToString());
                    // Each setting is a block of four columns. タイプ, 記号 and 径倍 go through
                    // convertInt and 長さ through convertDecimal, and the ?? default is used
                    // whenever the converter gives null. A DBNull cell reaches the converter as an
                    // empty string, because DBNull.ToString() returns one.
                    temp.NIHEN_UWA_TOSHI_TEI_TYPE = convertInt(row["二通上定着タイプ"].ToString()) ?? 1;
                    temp.NIHEN_UWA_TOSHI_TEI_KIGO = convertInt(row["二通上定着記号"].ToString()) ?? 2;
                    temp.NIHEN_UWA_TOSHI_TEI_KBAI = convertInt(row["二通上定着径倍"].ToString()) ?? 0;
                    // Lengths are decimal and default to 0 in nearly every block; for example, a
                    // 二通上定着長さ cell the converter cannot turn into a number is stored as 0M.
                    temp.NIHEN_UWA_TOSHI_TEI_LEN = convertDecimal(row["二通上定着長さ"].ToString()) ?? 0;
                    temp.NIHEN_UWA_TOSHI_TGT_TYPE = convertInt(row["二通上継手タイプ"].ToString()) ?? 1;
                    temp.NIHEN_UWA_TOSHI_TGT_KIGO = convertInt(row["二通上継手記号"].ToString()) ?? 1;
                    temp.NIHEN_UWA_TOSHI_TGT_KBAI = convertInt(row["二通上継手径倍"].ToString()) ?? 0;
                    temp.NIHEN_UWA_TOSHI_TGT_LEN = convertDecimal(row["二通上継手長さ"].ToString()) ?? 0;
                    // Here the lower (下) 定着 block differs from the matching upper one only in its
                    // 記号 default, which is 4 instead of the 2 used for 二通上定着.
                    temp.NIHEN_SHITA_TOSHI_TEI_TYPE = convertInt(row["二通下定着タイプ"].ToString()) ?? 1;
                    temp.NIHEN_SHITA_TOSHI_TEI_KIGO = convertInt(row["二通下定着記号"].ToString()) ?? 4;
                    temp.NIHEN_SHITA_TOSHI_TEI_KBAI = convertInt(row["二通下定着径倍"].ToString()) ?? 0;
                    temp.NIHEN_SHITA_TOSHI_TEI_LEN = convertDecimal(row["二通下定着長さ"].ToString()) ?? 0;
                    temp.NIHEN_SHITA_TOSHI_TGT_TYPE = convertInt(row["二通下継手タイプ"].ToString()) ?? 1;
                    temp.NIHEN_SHITA_TOSHI_TGT_KIGO = convertInt(row["二通下継手記号"].ToString()) ?? 1;
                    temp.NIHEN_SHITA_TOSHI_TGT_KBAI = convertInt(row["二通下継手径倍"].ToString()) ?? 0;
                    temp.NIHEN_SHITA_TOSHI_TGT_LEN = convertDecimal(row["二通下継手長さ"].ToString()) ?? 0;
                    // The 二イナ block breaks the pattern of the other 二 blocks: its 定着タイプ defaults
                    // to 3 instead of 1.
                    temp.NIHEN_INAZUMA_TEI_TYPE = convertInt(row["二イナ定着タイプ"].ToString()) ?? 3;
                    temp.NIHEN_INAZUMA_TEI_KIGO = convertInt(row["二イナ定着記号"].ToString()) ?? 2;
                    temp.NIHEN_INAZUMA_TEI_KBAI = convertInt(row["二イナ定着径倍"].ToString()) ?? 0;
                    // This is the only non-zero length default in the method. A 二イナ定着長さ that
                    // converts to null becomes 0.15M, while every other 長さ column falls back to 0.
                    temp.NIHEN_INAZUMA_TEI_LEN = convertDecimal(row["二イナ定着長さ"].ToString()) ?? 0.15M;
                    temp.NIHEN_INAZUMA_TGT_TYPE = convertInt(row["二イナ継手タイプ"].ToString()) ?? 1;
                    temp.NIHEN_INAZUMA_TGT_KIGO = convertInt(row["二イナ継手記号"].ToString()) ?? 1;
                    temp.NIHEN_INAZUMA_TGT_KBAI = convertInt(row["二イナ継手径倍"].ToString()) ?? 0;
                    temp.NIHEN_INAZUMA_TGT_LEN = convertDecimal(row["二イナ継手長さ"].ToString()) ?? 0;
                    // The 二段 blocks repeat the 二通 defaults field for field: 1, 2, 0, 0 for upper
                    // 定着, 1, 4, 0, 0 for lower 定着, and 1, 1, 0, 0 for both 継手 blocks.
                    temp.NIHEN_UWA_DANKIN_TEI_TYPE = convertInt(row["二段上定着タイプ"].ToString()) ?? 1;
                    temp.NIHEN_UWA_DANKIN_TEI_KIGO = convertInt(row["二段上定着記号"].ToString()) ?? 2;
                    temp.NIHEN_UWA_DANKIN_TEI_KBAI = convertInt(row["二段上定着径倍"].ToString()) ?? 0;
                    temp.NIHEN_UWA_DANKIN_TEI_LEN = convertDecimal(row["二段上定着長さ"].ToString()) ?? 0;
                    temp.NIHEN_UWA_DANKIN_TGT_TYPE = convertInt(row["二段上継手タイプ"].ToString()) ?? 1;
                    temp.NIHEN_UWA_DANKIN_TGT_KIGO = convertInt(row["二段上継手記号"].ToString()) ?? 1;
                    temp.NIHEN_UWA_DANKIN_TGT_KBAI = convertInt(row["二段上継手径倍"].ToString()) ?? 0;
                    temp.NIHEN_UWA_DANKIN_TGT_LEN = convertDecimal(row["二段上継手長さ"].ToString()) ?? 0;
                    temp.NIHEN_SHITA_DANKIN_TEI_TYPE = convertInt(row["二段下定着タイプ"].ToString()) ?? 1;
                    temp.NIHEN_SHITA_DANKIN_TEI_KIGO = convertInt(row["二段下定着記号"].ToString()) ?? 4;
                    temp.NIHEN_SHITA_DANKIN_TEI_KBAI = convertInt(row["二段下定着径倍"].ToString()) ?? 0;
                    temp.NIHEN_SHITA_DANKIN_TEI_LEN = convertDecimal(row["二段下定着長さ"].ToString()) ?? 0;
                    temp.NIHEN_SHITA_DANKIN_TGT_TYPE = convertInt(row["二段下継手タイプ"].ToString()) ?? 1;
                    temp.NIHEN_SHITA_DANKIN_TGT_KIGO = convertInt(row["二段下継手記号"].ToString()) ?? 1;
                    temp.NIHEN_SHITA_DANKIN_TGT_KBAI = convertInt(row["二段下継手径倍"].ToString()) ?? 0;
                    temp.NIHEN_SHITA_DANKIN_TGT_LEN = convertDecimal(row["二段下継手長さ"].ToString()) ?? 0;
                    // The 片通 and 片イナ blocks use a different set of defaults: タイプ 2, 定着記号 2, 継手記号 1
                    // and 径倍 25. A row whose 径倍 cells all convert to null therefore stores 25 in
                    // each of those fields rather than 0.
                    temp.KATA_UWA_TOSHI_TEI_TYPE = convertInt(row["片通上定着タイプ"].ToString()) ?? 2;
                    temp.KATA_UWA_TOSHI_TEI_KIGO = convertInt(row["片通上定着記号"].ToString()) ?? 2;
                    temp.KATA_UWA_TOSHI_TEI_KBAI = convertInt(row["片通上定着径倍"].ToString()) ?? 25;
                    temp.KATA_UWA_TOSHI_TEI_LEN = convertDecimal(row["片通上定着長さ"].ToString()) ?? 0;
                    temp.KATA_UWA_TOSHI_TGT_TYPE = convertInt(row["片通上継手タイプ"].ToString()) ?? 2;
                    temp.KATA_UWA_TOSHI_TGT_KIGO = convertInt(row["片通上継手記号"].ToString()) ?? 1;
                    temp.KATA_UWA_TOSHI_TGT_KBAI = convertInt(row["片通上継手径倍"].ToString()) ?? 25;
                    temp.KATA_UWA_TOSHI_TGT_LEN = convertDecimal(row["片通上継手長さ"].ToString()) ?? 0;
                    temp.KATA_SHITA_TOSHI_TEI_TYPE = convertInt(row["片通下定着タイプ"].ToString()) ?? 2;
                    temp.KATA_SHITA_TOSHI_TEI_KIGO = convertInt(row["片通下定着記号"].ToString()) ?? 2;
                    temp.KATA_SHITA_TOSHI_TEI_KBAI = convertInt(row["片通下定着径倍"].ToString()) ?? 25;
                    temp.KATA_SHITA_TOSHI_TEI_LEN = convertDecimal(row["片通下定着長さ"].ToString()) ?? 0;
                    temp.KATA_SHITA_TOSHI_TGT_TYPE = convertInt(row["片通下継手タイプ"].ToString()) ?? 2;
                    temp.KATA_SHITA_TOSHI_TGT_KIGO = convertInt(row["片通下継手記号"].ToString()) ?? 1;
                    temp.KATA_SHITA_TOSHI_TGT_KBAI = convertInt(row["片通下継手径倍"].ToString()) ?? 25;
                    temp.KATA_SHITA_TOSHI_TGT_LEN = convertDecimal(row["片通下継手長さ"].ToString()) ?? 0;
                    // The 片イナ block shares every default with 片通, unlike 二イナ, which departs from
                    // 二通 in its タイプ and 長さ defaults.
                    temp.KATA_INAZUMA_TEI_TYPE = convertInt(row["片イナ定着タイプ"].ToString()) ?? 2;
                    temp.KATA_INAZUMA_TEI_KIGO = convertInt(row["片イナ定着記号"].ToString()) ?? 2;
                    temp.KATA_INAZUMA_TEI_KBAI = convertInt(row["片イナ定着径倍"].ToString()) ?? 25;
                    temp.KATA_INAZUMA_TEI_LEN = convertDecimal(row["片イナ定着長さ"].ToString()) ?? 0;
                    temp.KATA_INAZUMA_TGT_TYPE = convertInt(row["片イナ継手タイプ"].ToString()) ?? 2;
                    temp.KATA_INAZUMA_TGT_KIGO = convertInt(row["片イナ継手記号"].ToString()) ?? 1;
                    temp.KATA_INAZUMA_TGT_KBAI = convertInt(row["片イナ継手径倍"].ToString()) ?? 25;
                    temp.KATA_INAZUMA_TGT_LEN = convertDecimal(row["片イナ継手長さ"].ToString()) ?? 0;
                    // The 片段 blocks go back to タイプ 1 and 径倍 0. Their 定着記号 defaults are 1 for upper
                    // and 2 for lower, not the 2 and 4 used by 二段.
                    temp.KATA_UWA_DANKIN_TEI_TYPE = convertInt(row["片段上定着タイプ"].ToString()) ?? 1;
                    temp.KATA_UWA_DANKIN_TEI_KIGO = convertInt(row["片段上定着記号"].ToString()) ?? 1;
                    temp.KATA_UWA_DANKIN_TEI_KBAI = convertInt(row["片段上定着径倍"].ToString()) ?? 0;
                    temp.KATA_UWA_DANKIN_TEI_LEN = convertDecimal(row["片段上定着長さ"].ToString()) ?? 0;
                    temp.KATA_UWA_DANKIN_TGT_TYPE = convertInt(row["片段上継手タイプ"].ToString()) ?? 1;
                    temp.KATA_UWA_DANKIN_TGT_KIGO = convertInt(row["片段上継手記号"].ToString()) ?? 1;
                    temp.KATA_UWA_DANKIN_TGT_KBAI = convertInt(row["片段上継手径倍"].ToString()) ?? 0;
                    temp.KATA_UWA_DANKIN_TGT_LEN = convertDecimal(row["片段上継手長さ"].ToString()) ?? 0;
                    temp.KATA_SHITA_DANKIN_TEI_TYPE = convertInt(row["片段下定着タイプ"].ToString()) ?? 1;
                    temp.KATA_SHITA_DANKIN_TEI_KIGO = convertInt(row["片段下定着記号"].ToString()) ?? 2;
                    temp.KATA_SHITA_DANKIN_TEI_KBAI = convertInt(row["片段下定着径倍"].ToString()) ?? 0;
                    temp.KATA_SHITA_DANKIN_TEI_LEN = convertDecimal(row["片段下定着長さ"].ToString()) ?? 0;
                    temp.KATA_SHITA_DANKIN_TGT_TYPE = convertInt(row["片段下継手タイプ"].ToString()) ?? 1;
                    temp.KATA_SHITA_DANKIN_TGT_KIGO = convertInt(row["片段下継手記号"].ToString()) ?? 1;
                    temp.KATA_SHITA_DANKIN_TGT_KBAI = convertInt(row["片段下継手径倍"].ToString()) ?? 0;
                    temp.KATA_SHITA_DANKIN_TGT_LEN = convertDecimal(row["片段下継手長さ"].ToString()) ?? 0;
                    // The 踊通 fields are read with 定着 first for both upper and lower, then 継手,
                    // which is a different order from the blocks above. Each assignment is
                    // independent, so the order has no effect on the result.
                    temp.ODORI_UWA_TEI_TYPE = convertInt(row["踊通上定着タイプ"].ToString()) ?? 1;
                    temp.ODORI_UWA_TEI_KIGO = convertInt(row["踊通上定着記号"].ToString()) ?? 2;
                    temp.ODORI_UWA_TEI_KBAI = convertInt(row["踊通上定着径倍"].ToString()) ?? 0;
                    temp.ODORI_UWA_TEI_LEN = convertDecimal(row["踊通上定着長さ"].ToString()) ?? 0;
                    temp.ODORI_SHITA_TEI_TYPE = convertInt(row["踊通下定着タイプ"].ToString()) ?? 1;
                    temp.ODORI_SHITA_TEI_KIGO = convertInt(row["踊通下定着記号"].ToString()) ?? 4;
                    temp.ODORI_SHITA_TEI_KBAI = convertInt(row["踊通下定着径倍"].ToString()) ?? 0;
                    temp.ODORI_SHITA_TEI_LEN = convertDecimal(row["踊通下定着長さ"].ToString()) ?? 0;
                    temp.ODORI_UWA_TGT_TYPE = convertInt(row["踊通上継手タイプ"].ToString()) ?? 1;
                    temp.ODORI_UWA_TGT_KIGO = convertInt(row["踊通上継手記号"].ToString()) ?? 1;
                    temp.ODORI_UWA_TGT_KBAI = convertInt(row["踊通上継手径倍"].ToString()) ?? 0;
                    temp.ODORI_UWA_TGT_LEN = convertDecimal(row["踊通上継手長さ"].ToString()) ?? 0;
                    temp.ODORI_SHITA_TGT_TYPE = convertInt(row["踊通下継手タイプ"].ToString()) ?? 1;
                    temp.ODORI_SHITA_TGT_KIGO = convertInt(row["踊通下継手記号"].ToString()) ?? 1;
                    temp.ODORI_SHITA_TGT_KBAI = convertInt(row["踊通下継手径倍"].ToString()) ?? 0;
                    temp.ODORI_SHITA_TGT_LEN = convertDecimal(row["踊通下継手長さ"].ToString()) ?? 0;
                    // The three 補強 groups (段斜, 段端 and 踊端) default every タイプ and 記号 to 1 and every
                    // 径倍 and 長さ to 0.
                    temp.DAN_NANA_HOKYO_TEI_TYPE = convertInt(row["段斜補強定着タイプ"].ToString()) ?? 1;
                    temp.DAN_NANA_HOKYO_TEI_KIGO = convertInt(row["段斜補強定着記号"].ToString()) ?? 1;
                    temp.DAN_NANA_HOKYO_TEI_KBAI = convertInt(row["段斜補強定着径倍"].ToString()) ?? 0;
                    temp.DAN_NANA_HOKYO_TEI_LEN = convertDecimal(row["段斜補強定着長さ"].ToString()) ?? 0;
                    temp.DAN_NANA_HOKYO_TGT_TYPE = convertInt(row["段斜補強継手タイプ"].ToString()) ?? 1;
                    temp.DAN_NANA_HOKYO_TGT_KIGO = convertInt(row["段斜補強継手記号"].ToString()) ?? 1;
                    temp.DAN_NANA_HOKYO_TGT_KBAI = convertInt(row["段斜補強継手径倍"].ToString()) ?? 0;
                    temp.DAN_NANA_HOKYO_TGT_LEN = convertDecimal(row["段斜補強継手長さ"].ToString()) ?? 0;
                    temp.DAN_TAN_HOKYO_TEI_TYPE = convertInt(row["段端補強定着タイプ"].ToString()) ?? 1;
                    temp.DAN_TAN_HOKYO_TEI_KIGO = convertInt(row["段端補強定着記号"].ToString()) ?? 1;
                    temp.DAN_TAN_HOKYO_TEI_KBAI = convertInt(row["段端補強定着径倍"].ToString()) ?? 0;
                    temp.DAN_TAN_HOKYO_TEI_LEN = convertDecimal(row["段端補強定着長さ"].ToString()) ?? 0;
                    temp.DAN_TAN_HOKYO_TGT_TYPE = convertInt(row["段端補強継手タイプ"].ToString()) ?? 1;
                    temp.DAN_TAN_HOKYO_TGT_KIGO = convertInt(row["段端補強継手記号"].ToString()) ?? 1;
                    temp.DAN_TAN_HOKYO_TGT_KBAI = convertInt(row["段端補強継手径倍"].ToString()) ?? 0;
                    temp.DAN_TAN_HOKYO_TGT_LEN = convertDecimal(row["段端補強継手長さ"].ToString()) ?? 0;
                    temp.ODORI_TAN_HOKYO_TEI_TYPE = convertInt(row["踊端補強定着タイプ"].ToString()) ?? 1;
                    temp.ODORI_TAN_HOKYO_TEI_KIGO = convertInt(row["踊端補強定着記号"].ToString()) ?? 1;
                    temp.ODORI_TAN_HOKYO_TEI_KBAI = convertInt(row["踊端補強定着径倍"].ToString()) ?? 0;
                    temp.ODORI_TAN_HOKYO_TEI_LEN = convertDecimal(row["踊端補強定着長さ"].ToString()) ?? 0;
                    temp.ODORI_TAN_HOKYO_TGT_TYPE = convertInt(row["踊端補強継手タイプ"].ToString()) ?? 1;
                    temp.ODORI_TAN_HOKYO_TGT_KIGO = convertInt(row["踊端補強継手記号"].ToString()) ?? 1;
                    temp.ODORI_TAN_HOKYO_TGT_KBAI = convertInt(row["踊端補強継手径倍"].ToString()) ?? 0;
                    temp.ODORI_TAN_HOKYO_TGT_LEN = convertDecimal(row["踊端補強継手長さ"].ToString()) ?? 0;
                    // These two integer columns stand outside the four-column pattern, and each
                    // 定着数 defaults to 2 when its converter gives null.
                    temp.NIHEN_INAZUMA_TEI_SU_TYPE = convertInt(row["二イナ定着数"].ToString()) ?? 2;
                    temp.KATA_INAZUMA_TEI_SU_TYPE = convertInt(row["片イナ定着数"].ToString()) ?? 2;
                    // This is the last column read from the row; 上蓋型枠タイプ falls back to 1.
                    temp.UWA_WAKU_CALC_TYPE = convertInt(row["上蓋型枠タイプ"].ToString()) ?? 1;
                    // The entry is added only after every field is set, so an exception from a
                    // column above leaves no half-filled entry in KaidanKijun.
                    KaidanKijun.Add(temp);
                }
            }
        }
        #endregion
    }
}
