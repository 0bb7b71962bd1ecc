/*
 * Rebuilds VoidList from the ボイドリスト table in dsOldData, turning each DataRow into one UdtVoidList
 * record. CONVERT_DAT_VOID_LIST first replaces VoidList with an empty list. Then, only when the
 * table exists, it reads every row's cells by column name and turns each cell into text with
 * ToString. That text passes through the shared converters convertInt, convertStringAndTrim and
 * convertBool, and 341 property assignments fill each record before it is appended. The method
 * only reads dsOldData and only writes VoidList, so dsOldData must already be loaded when it runs.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace K_RC_SERVER.OtherDataBase
{
    public partial class OtherDataBaseRCV9
    {

        #region ボイド
        /// <summary>
        /// データセットからボイドのTable内容を変換
        /// </summary>
        private void CONVERT_DAT_VOID_LIST()
        {
            // VoidList is replaced, not cleared, on every call, so records from an earlier
            // conversion never carry into the new list, and any other reference to the old list
            // keeps its old contents. The assignment comes before the table check. A DataSet
            // without a ボイドリスト table therefore leaves VoidList as an empty list rather than null
            // or stale.
            VoidList = new List<K_RC_COMMON_LIB.DataObject.UserDataType.UdtVoidList>();
            // The table name is held once in this local and used for both the existence check and
            // the Tables indexer below, so the two lookups always name the same DataTable.
            string _TBL = "ボイドリスト";
            // This guard makes the void table optional. When the name is missing, the Tables
            // indexer returns null, and the Rows access below would then throw. dsOldData itself
            // must be non-null here, or this line throws before VoidList receives any rows.
            if(dsOldData.Tables.Contains(_TBL) == true)
            {
                // One variable is reused across iterations, but each pass assigns it a fresh
                // instance first. Every list entry is therefore a distinct object, and changing
                // one record later does not touch another.
                K_RC_COMMON_LIB.DataObject.UserDataType.UdtVoidList _NEW_USER_TYPE;
                // Rows are visited in the table's stored order, so VoidList keeps the same order
                // as the source rows, and an empty table leaves the list empty. Each column below
                // is read through the DataRow string indexer, which throws ArgumentException when
                // the table lacks that column name. Every listed column must therefore exist in
                // the ボイドリスト table.
                foreach (DataRow _ROW in dsOldData.Tables[_TBL].Rows)
                {
                    // Creating the record inside the loop keeps entries independent. If this moved
                    // above the loop, every list slot would point at one object holding only the
                    // last row's values.
                    _NEW_USER_TYPE = new K_RC_COMMON_LIB.DataObject.UserDataType.UdtVoidList();
                    // Every converted record gets the update code "I", whatever the row contains;
                    // no row in this method receives any other code.
                    _NEW_USER_TYPE.UPDATE_CD = "I";
                    // Each cell is turned into text with ToString before conversion. A DBNull cell
                    // therefore reaches the converter as an empty string rather than null, and the
                    // converters only ever see strings.
                    _NEW_USER_TYPE.KEY = convertInt(_ROW["キー"].ToString());
                    // HYOJI_JUN reads the same キー column as KEY, not a separate order column, so
                    // both always hold the same converted value. A row whose キー cell holds 12 gets
                    // identical KEY and HYOJI_JUN values, so HYOJI_JUN follows the key rather than
                    // the row's position in the table.
                    _NEW_USER_TYPE.HYOJI_JUN = convertInt(_ROW["キー"].ToString());
                    // This sets the pattern for the whole method. Code and label columns such as
                    // 記号 and every 材種 go through convertStringAndTrim, while diameter, count,
                    // pitch, thickness and length columns go through convertInt.
                    _NEW_USER_TYPE.KIGO = convertStringAndTrim(_ROW["記号"].ToString());
                    // 階１ feeds KAI_CD_S and 階２ feeds KAI_CD_E. The pairing rests only on these two
                    // lines, so swapping them would swap the values without any error.
                    _NEW_USER_TYPE.KAI_CD_S = convertStringAndTrim(_ROW["階１"].ToString());
                    _NEW_USER_TYPE.KAI_CD_E = convertStringAndTrim(_ROW["階２"].ToString());
                    // MEMO has no source column in this table, so every record gets an explicit
                    // null instead of a value read from the row.
                    _NEW_USER_TYPE.MEMO = null;
                    // コンクリート強度, 型枠種別 and 集計部位 are carried over as trimmed strings. No lookup
                    // against other tables happens here, so whatever text the old data held is
                    // what the record keeps.
                    _NEW_USER_TYPE.CON_KYODO_CD = convertStringAndTrim(_ROW["コンクリート強度"].ToString());
                    _NEW_USER_TYPE.KATASHU_CD = convertStringAndTrim(_ROW["型枠種別"].ToString());
                    _NEW_USER_TYPE.SHUKEI_BUI_MOJI = convertStringAndTrim(_ROW["集計部位"].ToString());
                    // 記号印刷 is the only column converted with convertBool. Its result is nullable,
                    // and the ?? false fallback means that whenever convertBool returns null,
                    // KIGO_PRINT_FLG ends up false rather than null. That includes a DBNull cell,
                    // which arrives as an empty string, if convertBool yields null for it.
                    _NEW_USER_TYPE.KIGO_PRINT_FLG = convertBool(_ROW["記号印刷"].ToString()) ?? false;
                    // The property names and column names differ for both thickness values:
                    // SLAB_ATSU is read from ボイド厚 and HEIKIN_ATSU from 平均厚. Searching by one name
                    // will not find the other.
                    _NEW_USER_TYPE.SLAB_ATSU = convertInt(_ROW["ボイド厚"].ToString());
                    _NEW_USER_TYPE.HEIKIN_ATSU = convertInt(_ROW["平均厚"].ToString());
                    // From here the bar layout repeats a fixed block of seven columns per
                    // position: 材種１, 径１, 本数１, 材種２, 径２, 本数２ and ピッチ. Positions run A through I,
                    // giving 63 assignments for each of the four groups 短辺上端, 短辺下端, 長辺上端 and 長辺下端,
                    // 252 in all. Each line pairs a column suffix with a property suffix by hand,
                    // so the two must stay aligned when lines are added or moved.
                    _NEW_USER_TYPE.TANPEN_UWA_A_ZAI_CD_1 = convertStringAndTrim(_ROW["短辺上端Ａ材種１"].ToString());
                    // The 径 and 本数 columns go through convertInt, while the 材種 column beside them
                    // stays a trimmed string. The numeric and text members of one set are
                    // therefore converted independently.
                    _NEW_USER_TYPE.TANPEN_UWA_A_KEI_1 = convertInt(_ROW["短辺上端Ａ径１"].ToString());
                    // Set 1 and set 2 of each position carry their own count. The set-2 columns
                    // are read even when set 1 is empty, because no line here checks another's
                    // result or skips an unused position.
                    _NEW_USER_TYPE.TANPEN_UWA_A_HON_1 = convertInt(_ROW["短辺上端Ａ本数１"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_A_ZAI_CD_2 = convertStringAndTrim(_ROW["短辺上端Ａ材種２"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_A_KEI_2 = convertInt(_ROW["短辺上端Ａ径２"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_A_HON_2 = convertInt(_ROW["短辺上端Ａ本数２"].ToString());
                    // Each position has one ピッチ column next to two material sets, so there is no
                    // separate pitch for set 1 and set 2 to read.
                    _NEW_USER_TYPE.TANPEN_UWA_A_PITCH = convertInt(_ROW["短辺上端Ａピッチ"].ToString());
                    // The column names use full-width letters and digits, such as Ｂ and １, while
                    // the property names use ASCII B and 1. A column name retyped with ASCII
                    // characters is a different string from the one used here.
                    _NEW_USER_TYPE.TANPEN_UWA_B_ZAI_CD_1 = convertStringAndTrim(_ROW["短辺上端Ｂ材種１"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_B_KEI_1 = convertInt(_ROW["短辺上端Ｂ径１"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_B_HON_1 = convertInt(_ROW["短辺上端Ｂ本数１"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_B_ZAI_CD_2 = convertStringAndTrim(_ROW["短辺上端Ｂ材種２"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_B_KEI_2 = convertInt(_ROW["短辺上端Ｂ径２"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_B_HON_2 = convertInt(_ROW["短辺上端Ｂ本数２"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_B_PITCH = convertInt(_ROW["短辺上端Ｂピッチ"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_C_ZAI_CD_1 = convertStringAndTrim(_ROW["短辺上端Ｃ材種１"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_C_KEI_1 = convertInt(_ROW["短辺上端Ｃ径１"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_C_HON_1 = convertInt(_ROW["短辺上端Ｃ本数１"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_C_ZAI_CD_2 = convertStringAndTrim(_ROW["短辺上端Ｃ材種２"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_C_KEI_2 = convertInt(_ROW["短辺上端Ｃ径２"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_C_HON_2 = convertInt(_ROW["短辺上端Ｃ本数２"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_C_PITCH = convertInt(_ROW["短辺上端Ｃピッチ"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_D_ZAI_CD_1 = convertStringAndTrim(_ROW["短辺上端Ｄ材種１"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_D_KEI_1 = convertInt(_ROW["短辺上端Ｄ径１"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_D_HON_1 = convertInt(_ROW["短辺上端Ｄ本数１"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_D_ZAI_CD_2 = convertStringAndTrim(_ROW["短辺上端Ｄ材種２"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_D_KEI_2 = convertInt(_ROW["短辺上端Ｄ径２"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_D_HON_2 = convertInt(_ROW["短辺上端Ｄ本数２"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_D_PITCH = convertInt(_ROW["短辺上端Ｄピッチ"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_E_ZAI_CD_1 = convertStringAndTrim(_ROW["短辺上端Ｅ材種１"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_E_KEI_1 = convertInt(_ROW["短辺上端Ｅ径１"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_E_HON_1 = convertInt(_ROW["短辺上端Ｅ本数１"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_E_ZAI_CD_2 = convertStringAndTrim(_ROW["短辺上端Ｅ材種２"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_E_KEI_2 = convertInt(_ROW["短辺上端Ｅ径２"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_E_HON_2 = convertInt(_ROW["短辺上端Ｅ本数２"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_E_PITCH = convertInt(_ROW["短辺上端Ｅピッチ"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_F_ZAI_CD_1 = convertStringAndTrim(_ROW["短辺上端Ｆ材種１"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_F_KEI_1 = convertInt(_ROW["短辺上端Ｆ径１"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_F_HON_1 = convertInt(_ROW["短辺上端Ｆ本数１"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_F_ZAI_CD_2 = convertStringAndTrim(_ROW["短辺上端Ｆ材種２"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_F_KEI_2 = convertInt(_ROW["短辺上端Ｆ径２"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_F_HON_2 = convertInt(_ROW["短辺上端Ｆ本数２"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_F_PITCH = convertInt(_ROW["短辺上端Ｆピッチ"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_G_ZAI_CD_1 = convertStringAndTrim(_ROW["短辺上端Ｇ材種１"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_G_KEI_1 = convertInt(_ROW["短辺上端Ｇ径１"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_G_HON_1 = convertInt(_ROW["短辺上端Ｇ本数１"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_G_ZAI_CD_2 = convertStringAndTrim(_ROW["短辺上端Ｇ材種２"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_G_KEI_2 = convertInt(_ROW["短辺上端Ｇ径２"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_G_HON_2 = convertInt(_ROW["短辺上端Ｇ本数２"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_G_PITCH = convertInt(_ROW["短辺上端Ｇピッチ"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_H_ZAI_CD_1 = convertStringAndTrim(_ROW["短辺上端Ｈ材種１"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_H_KEI_1 = convertInt(_ROW["短辺上端Ｈ径１"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_H_HON_1 = convertInt(_ROW["短辺上端Ｈ本数１"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_H_ZAI_CD_2 = convertStringAndTrim(_ROW["短辺上端Ｈ材種２"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_H_KEI_2 = convertInt(_ROW["短辺上端Ｈ径２"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_H_HON_2 = convertInt(_ROW["短辺上端Ｈ本数２"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_H_PITCH = convertInt(_ROW["短辺上端Ｈピッチ"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_I_ZAI_CD_1 = convertStringAndTrim(_ROW["短辺上端Ｉ材種１"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_I_KEI_1 = convertInt(_ROW["短辺上端Ｉ径１"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_I_HON_1 = convertInt(_ROW["短辺上端Ｉ本数１"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_I_ZAI_CD_2 = convertStringAndTrim(_ROW["短辺上端Ｉ材種２"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_I_KEI_2 = convertInt(_ROW["短辺上端Ｉ径２"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_I_HON_2 = convertInt(_ROW["短辺上端Ｉ本数２"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_I_PITCH = convertInt(_ROW["短辺上端Ｉピッチ"].ToString());
                    // The 短辺下端 block mirrors the 短辺上端 block field for field, switching the
                    // property prefix to TANPEN_SHITA and the column prefix to 短辺下端. Each of its
                    // 63 columns is read regardless of what the top-face block contained.
                    _NEW_USER_TYPE.TANPEN_SHITA_A_ZAI_CD_1 = convertStringAndTrim(_ROW["短辺下端Ａ材種１"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_A_KEI_1 = convertInt(_ROW["短辺下端Ａ径１"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_A_HON_1 = convertInt(_ROW["短辺下端Ａ本数１"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_A_ZAI_CD_2 = convertStringAndTrim(_ROW["短辺下端Ａ材種２"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_A_KEI_2 = convertInt(_ROW["短辺下端Ａ径２"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_A_HON_2 = convertInt(_ROW["短辺下端Ａ本数２"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_A_PITCH = convertInt(_ROW["短辺下端Ａピッチ"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_B_ZAI_CD_1 = convertStringAndTrim(_ROW["短辺下端Ｂ材種１"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_B_KEI_1 = convertInt(_ROW["短辺下端Ｂ径１"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_B_HON_1 = convertInt(_ROW["短辺下端Ｂ本数１"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_B_ZAI_CD_2 = convertStringAndTrim(_ROW["短辺下端Ｂ材種２"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_B_KEI_2 = convertInt(_ROW["短辺下端Ｂ径２"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_B_HON_2 = convertInt(_ROW["短辺下端Ｂ本数２"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_B_PITCH = convertInt(_ROW["短辺下端Ｂピッチ"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_C_ZAI_CD_1 = convertStringAndTrim(_ROW["短辺下端Ｃ材種１"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_C_KEI_1 = convertInt(_ROW["短辺下端Ｃ径１"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_C_HON_1 = convertInt(_ROW["短辺下端Ｃ本数１"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_C_ZAI_CD_2 = convertStringAndTrim(_ROW["短辺下端Ｃ材種２"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_C_KEI_2 = convertInt(_ROW["短辺下端Ｃ径２"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_C_HON_2 = convertInt(_ROW["短辺下端Ｃ本数２"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_C_PITCH = convertInt(_ROW["短辺下端Ｃピッチ"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_D_ZAI_CD_1 = convertStringAndTrim(_ROW["短辺下端Ｄ材種１"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_D_KEI_1 = convertInt(_ROW["短辺下端Ｄ径１"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_D_HON_1 = convertInt(_ROW["短辺下端Ｄ本数１"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_D_ZAI_CD_2 = convertStringAndTrim(_ROW["短辺下端Ｄ材種２"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_D_KEI_2 = convertInt(_ROW["短辺下端Ｄ径２"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_D_HON_2 = convertInt(_ROW["短辺下端Ｄ本数２"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_D_PITCH = convertInt(_ROW["短辺下端Ｄピッチ"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_E_ZAI_CD_1 = convertStringAndTrim(_ROW["短辺下端Ｅ材種１"].ToString());
                    // A blank or DBNull cell in any of these columns still reaches its converter
                    // as text, so the stored value for an unused position is whatever the
                    // converter returns for an empty string.
                    _NEW_USER_TYPE.TANPEN_SHITA_E_KEI_1 = convertInt(_ROW["短辺下端Ｅ径１"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_E_HON_1 = convertInt(_ROW["短辺下端Ｅ本数１"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_E_ZAI_CD_2 = convertStringAndTrim(_ROW["短辺下端Ｅ材種２"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_E_KEI_2 = convertInt(_ROW["短辺下端Ｅ径２"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_E_HON_2 = convertInt(_ROW["短辺下端Ｅ本数２"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_E_PITCH = convertInt(_ROW["短辺下端Ｅピッチ"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_F_ZAI_CD_1 = convertStringAndTrim(_ROW["短辺下端Ｆ材種１"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_F_KEI_1 = convertInt(_ROW["短辺下端Ｆ径１"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_F_HON_1 = convertInt(_ROW["短辺下端Ｆ本数１"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_F_ZAI_CD_2 = convertStringAndTrim(_ROW["短辺下端Ｆ材種２"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_F_KEI_2 = convertInt(_ROW["短辺下端Ｆ径２"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_F_HON_2 = convertInt(_ROW["短辺下端Ｆ本数２"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_F_PITCH = convertInt(_ROW["短辺下端Ｆピッチ"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_G_ZAI_CD_1 = convertStringAndTrim(_ROW["短辺下端Ｇ材種１"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_G_KEI_1 = convertInt(_ROW["短辺下端Ｇ径１"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_G_HON_1 = convertInt(_ROW["短辺下端Ｇ本数１"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_G_ZAI_CD_2 = convertStringAndTrim(_ROW["短辺下端Ｇ材種２"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_G_KEI_2 = convertInt(_ROW["短辺下端Ｇ径２"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_G_HON_2 = convertInt(_ROW["短辺下端Ｇ本数２"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_G_PITCH = convertInt(_ROW["短辺下端Ｇピッチ"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_H_ZAI_CD_1 = convertStringAndTrim(_ROW["短辺下端Ｈ材種１"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_H_KEI_1 = convertInt(_ROW["短辺下端Ｈ径１"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_H_HON_1 = convertInt(_ROW["短辺下端Ｈ本数１"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_H_ZAI_CD_2 = convertStringAndTrim(_ROW["短辺下端Ｈ材種２"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_H_KEI_2 = convertInt(_ROW["短辺下端Ｈ径２"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_H_HON_2 = convertInt(_ROW["短辺下端Ｈ本数２"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_H_PITCH = convertInt(_ROW["短辺下端Ｈピッチ"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_I_ZAI_CD_1 = convertStringAndTrim(_ROW["短辺下端Ｉ材種１"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_I_KEI_1 = convertInt(_ROW["短辺下端Ｉ径１"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_I_HON_1 = convertInt(_ROW["短辺下端Ｉ本数１"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_I_ZAI_CD_2 = convertStringAndTrim(_ROW["短辺下端Ｉ材種２"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_I_KEI_2 = convertInt(_ROW["短辺下端Ｉ径２"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_I_HON_2 = convertInt(_ROW["短辺下端Ｉ本数２"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_I_PITCH = convertInt(_ROW["短辺下端Ｉピッチ"].ToString());
                    // The 長辺上端 block uses the same nine positions and seven columns, now written
                    // to the CHOHEN_UWA properties.
                    _NEW_USER_TYPE.CHOHEN_UWA_A_ZAI_CD_1 = convertStringAndTrim(_ROW["長辺上端Ａ材種１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_A_KEI_1 = convertInt(_ROW["長辺上端Ａ径１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_A_HON_1 = convertInt(_ROW["長辺上端Ａ本数１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_A_ZAI_CD_2 = convertStringAndTrim(_ROW["長辺上端Ａ材種２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_A_KEI_2 = convertInt(_ROW["長辺上端Ａ径２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_A_HON_2 = convertInt(_ROW["長辺上端Ａ本数２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_A_PITCH = convertInt(_ROW["長辺上端Ａピッチ"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_B_ZAI_CD_1 = convertStringAndTrim(_ROW["長辺上端Ｂ材種１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_B_KEI_1 = convertInt(_ROW["長辺上端Ｂ径１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_B_HON_1 = convertInt(_ROW["長辺上端Ｂ本数１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_B_ZAI_CD_2 = convertStringAndTrim(_ROW["長辺上端Ｂ材種２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_B_KEI_2 = convertInt(_ROW["長辺上端Ｂ径２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_B_HON_2 = convertInt(_ROW["長辺上端Ｂ本数２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_B_PITCH = convertInt(_ROW["長辺上端Ｂピッチ"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_C_ZAI_CD_1 = convertStringAndTrim(_ROW["長辺上端Ｃ材種１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_C_KEI_1 = convertInt(_ROW["長辺上端Ｃ径１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_C_HON_1 = convertInt(_ROW["長辺上端Ｃ本数１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_C_ZAI_CD_2 = convertStringAndTrim(_ROW["長辺上端Ｃ材種２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_C_KEI_2 = convertInt(_ROW["長辺上端Ｃ径２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_C_HON_2 = convertInt(_ROW["長辺上端Ｃ本数２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_C_PITCH = convertInt(_ROW["長辺上端Ｃピッチ"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_D_ZAI_CD_1 = convertStringAndTrim(_ROW["長辺上端Ｄ材種１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_D_KEI_1 = convertInt(_ROW["長辺上端Ｄ径１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_D_HON_1 = convertInt(_ROW["長辺上端Ｄ本数１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_D_ZAI_CD_2 = convertStringAndTrim(_ROW["長辺上端Ｄ材種２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_D_KEI_2 = convertInt(_ROW["長辺上端Ｄ径２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_D_HON_2 = convertInt(_ROW["長辺上端Ｄ本数２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_D_PITCH = convertInt(_ROW["長辺上端Ｄピッチ"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_E_ZAI_CD_1 = convertStringAndTrim(_ROW["長辺上端Ｅ材種１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_E_KEI_1 = convertInt(_ROW["長辺上端Ｅ径１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_E_HON_1 = convertInt(_ROW["長辺上端Ｅ本数１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_E_ZAI_CD_2 = convertStringAndTrim(_ROW["長辺上端Ｅ材種２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_E_KEI_2 = convertInt(_ROW["長辺上端Ｅ径２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_E_HON_2 = convertInt(_ROW["長辺上端Ｅ本数２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_E_PITCH = convertInt(_ROW["長辺上端Ｅピッチ"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_F_ZAI_CD_1 = convertStringAndTrim(_ROW["長辺上端Ｆ材種１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_F_KEI_1 = convertInt(_ROW["長辺上端Ｆ径１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_F_HON_1 = convertInt(_ROW["長辺上端Ｆ本数１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_F_ZAI_CD_2 = convertStringAndTrim(_ROW["長辺上端Ｆ材種２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_F_KEI_2 = convertInt(_ROW["長辺上端Ｆ径２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_F_HON_2 = convertInt(_ROW["長辺上端Ｆ本数２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_F_PITCH = convertInt(_ROW["長辺上端Ｆピッチ"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_G_ZAI_CD_1 = convertStringAndTrim(_ROW["長辺上端Ｇ材種１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_G_KEI_1 = convertInt(_ROW["長辺上端Ｇ径１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_G_HON_1 = convertInt(_ROW["長辺上端Ｇ本数１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_G_ZAI_CD_2 = convertStringAndTrim(_ROW["長辺上端Ｇ材種２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_G_KEI_2 = convertInt(_ROW["長辺上端Ｇ径２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_G_HON_2 = convertInt(_ROW["長辺上端Ｇ本数２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_G_PITCH = convertInt(_ROW["長辺上端Ｇピッチ"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_H_ZAI_CD_1 = convertStringAndTrim(_ROW["長辺上端Ｈ材種１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_H_KEI_1 = convertInt(_ROW["長辺上端Ｈ径１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_H_HON_1 = convertInt(_ROW["長辺上端Ｈ本数１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_H_ZAI_CD_2 = convertStringAndTrim(_ROW["長辺上端Ｈ材種２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_H_KEI_2 = convertInt(_ROW["長辺上端Ｈ径２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_H_HON_2 = convertInt(_ROW["長辺上端Ｈ本数２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_H_PITCH = convertInt(_ROW["長辺上端Ｈピッチ"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_I_ZAI_CD_1 = convertStringAndTrim(_ROW["長辺上端Ｉ材種１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_I_KEI_1 = convertInt(_ROW["長辺上端Ｉ径１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_I_HON_1 = convertInt(_ROW["長辺上端Ｉ本数１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_I_ZAI_CD_2 = convertStringAndTrim(_ROW["長辺上端Ｉ材種２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_I_KEI_2 = convertInt(_ROW["長辺上端Ｉ径２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_I_HON_2 = convertInt(_ROW["長辺上端Ｉ本数２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_I_PITCH = convertInt(_ROW["長辺上端Ｉピッチ"].ToString());
                    // The 長辺下端 block is the last of the four bar groups and is written to the
                    // CHOHEN_SHITA properties. Like the others, it reads all 63 columns whether or
                    // not earlier positions were filled.
                    _NEW_USER_TYPE.CHOHEN_SHITA_A_ZAI_CD_1 = convertStringAndTrim(_ROW["長辺下端Ａ材種１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_A_KEI_1 = convertInt(_ROW["長辺下端Ａ径１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_A_HON_1 = convertInt(_ROW["長辺下端Ａ本数１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_A_ZAI_CD_2 = convertStringAndTrim(_ROW["長辺下端Ａ材種２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_A_KEI_2 = convertInt(_ROW["長辺下端Ａ径２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_A_HON_2 = convertInt(_ROW["長辺下端Ａ本数２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_A_PITCH = convertInt(_ROW["長辺下端Ａピッチ"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_B_ZAI_CD_1 = convertStringAndTrim(_ROW["長辺下端Ｂ材種１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_B_KEI_1 = convertInt(_ROW["長辺下端Ｂ径１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_B_HON_1 = convertInt(_ROW["長辺下端Ｂ本数１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_B_ZAI_CD_2 = convertStringAndTrim(_ROW["長辺下端Ｂ材種２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_B_KEI_2 = convertInt(_ROW["長辺下端Ｂ径２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_B_HON_2 = convertInt(_ROW["長辺下端Ｂ本数２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_B_PITCH = convertInt(_ROW["長辺下端Ｂピッチ"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_C_ZAI_CD_1 = convertStringAndTrim(_ROW["長辺下端Ｃ材種１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_C_KEI_1 = convertInt(_ROW["長辺下端Ｃ径１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_C_HON_1 = convertInt(_ROW["長辺下端Ｃ本数１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_C_ZAI_CD_2 = convertStringAndTrim(_ROW["長辺下端Ｃ材種２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_C_KEI_2 = convertInt(_ROW["長辺下端Ｃ径２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_C_HON_2 = convertInt(_ROW["長辺下端Ｃ本数２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_C_PITCH = convertInt(_ROW["長辺下端Ｃピッチ"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_D_ZAI_CD_1 = convertStringAndTrim(_ROW["長辺下端Ｄ材種１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_D_KEI_1 = convertInt(_ROW["長辺下端Ｄ径１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_D_HON_1 = convertInt(_ROW["長辺下端Ｄ本数１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_D_ZAI_CD_2 = convertStringAndTrim(_ROW["長辺下端Ｄ材種２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_D_KEI_2 = convertInt(_ROW["長辺下端Ｄ径２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_D_HON_2 = convertInt(_ROW["長辺下端Ｄ本数２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_D_PITCH = convertInt(_ROW["長辺下端Ｄピッチ"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_E_ZAI_CD_1 = convertStringAndTrim(_ROW["長辺下端Ｅ材種１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_E_KEI_1 = convertInt(_ROW["長辺下端Ｅ径１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_E_HON_1 = convertInt(_ROW["長辺下端Ｅ本数１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_E_ZAI_CD_2 = convertStringAndTrim(_ROW["長辺下端Ｅ材種２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_E_KEI_2 = convertInt(_ROW["長辺下端Ｅ径２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_E_HON_2 = convertInt(_ROW["長辺下端Ｅ本数２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_E_PITCH = convertInt(_ROW["長辺下端Ｅピッチ"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_F_ZAI_CD_1 = convertStringAndTrim(_ROW["長辺下端Ｆ材種１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_F_KEI_1 = convertInt(_ROW["長辺下端Ｆ径１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_F_HON_1 = convertInt(_ROW["長辺下端Ｆ本数１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_F_ZAI_CD_2 = convertStringAndTrim(_ROW["長辺下端Ｆ材種２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_F_KEI_2 = convertInt(_ROW["長辺下端Ｆ径２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_F_HON_2 = convertInt(_ROW["長辺下端Ｆ本数２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_F_PITCH = convertInt(_ROW["長辺下端Ｆピッチ"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_G_ZAI_CD_1 = convertStringAndTrim(_ROW["長辺下端Ｇ材種１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_G_KEI_1 = convertInt(_ROW["長辺下端Ｇ径１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_G_HON_1 = convertInt(_ROW["長辺下端Ｇ本数１"].ToString());
                    // The final positions of the 長辺下端 group end the seven-column pattern.
                    // Everything after this block uses different column shapes.
                    _NEW_USER_TYPE.CHOHEN_SHITA_G_ZAI_CD_2 = convertStringAndTrim(_ROW["長辺下端Ｇ材種２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_G_KEI_2 = convertInt(_ROW["長辺下端Ｇ径２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_G_HON_2 = convertInt(_ROW["長辺下端Ｇ本数２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_G_PITCH = convertInt(_ROW["長辺下端Ｇピッチ"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_H_ZAI_CD_1 = convertStringAndTrim(_ROW["長辺下端Ｈ材種１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_H_KEI_1 = convertInt(_ROW["長辺下端Ｈ径１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_H_HON_1 = convertInt(_ROW["長辺下端Ｈ本数１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_H_ZAI_CD_2 = convertStringAndTrim(_ROW["長辺下端Ｈ材種２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_H_KEI_2 = convertInt(_ROW["長辺下端Ｈ径２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_H_HON_2 = convertInt(_ROW["長辺下端Ｈ本数２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_H_PITCH = convertInt(_ROW["長辺下端Ｈピッチ"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_I_ZAI_CD_1 = convertStringAndTrim(_ROW["長辺下端Ｉ材種１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_I_KEI_1 = convertInt(_ROW["長辺下端Ｉ径１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_I_HON_1 = convertInt(_ROW["長辺下端Ｉ本数１"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_I_ZAI_CD_2 = convertStringAndTrim(_ROW["長辺下端Ｉ材種２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_I_KEI_2 = convertInt(_ROW["長辺下端Ｉ径２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_I_HON_2 = convertInt(_ROW["長辺下端Ｉ本数２"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_I_PITCH = convertInt(_ROW["長辺下端Ｉピッチ"].ToString());
                    // The 巾止 columns use a shorter three-column pattern per position, 材種, 径 and
                    // ピッチ, with no 本数 and no second material set. Nine short-side positions give
                    // 27 assignments. The column names put 巾止 before the side (巾止短辺Ａ…), while the
                    // properties put the side first (TANPEN_HABADOME_A_…), so the two word orders
                    // have to be matched by eye.
                    _NEW_USER_TYPE.TANPEN_HABADOME_A_ZAI_CD = convertStringAndTrim(_ROW["巾止短辺Ａ材種"].ToString());
                    _NEW_USER_TYPE.TANPEN_HABADOME_A_KEI = convertInt(_ROW["巾止短辺Ａ径"].ToString());
                    _NEW_USER_TYPE.TANPEN_HABADOME_A_PITCH = convertInt(_ROW["巾止短辺Ａピッチ"].ToString());
                    _NEW_USER_TYPE.TANPEN_HABADOME_B_ZAI_CD = convertStringAndTrim(_ROW["巾止短辺Ｂ材種"].ToString());
                    _NEW_USER_TYPE.TANPEN_HABADOME_B_KEI = convertInt(_ROW["巾止短辺Ｂ径"].ToString());
                    _NEW_USER_TYPE.TANPEN_HABADOME_B_PITCH = convertInt(_ROW["巾止短辺Ｂピッチ"].ToString());
                    // Each 巾止 position is still read in full even if its 材種 cell is empty, just as
                    // in the bar blocks above.
                    _NEW_USER_TYPE.TANPEN_HABADOME_C_ZAI_CD = convertStringAndTrim(_ROW["巾止短辺Ｃ材種"].ToString());
                    _NEW_USER_TYPE.TANPEN_HABADOME_C_KEI = convertInt(_ROW["巾止短辺Ｃ径"].ToString());
                    _NEW_USER_TYPE.TANPEN_HABADOME_C_PITCH = convertInt(_ROW["巾止短辺Ｃピッチ"].ToString());
                    _NEW_USER_TYPE.TANPEN_HABADOME_D_ZAI_CD = convertStringAndTrim(_ROW["巾止短辺Ｄ材種"].ToString());
                    _NEW_USER_TYPE.TANPEN_HABADOME_D_KEI = convertInt(_ROW["巾止短辺Ｄ径"].ToString());
                    _NEW_USER_TYPE.TANPEN_HABADOME_D_PITCH = convertInt(_ROW["巾止短辺Ｄピッチ"].ToString());
                    _NEW_USER_TYPE.TANPEN_HABADOME_E_ZAI_CD = convertStringAndTrim(_ROW["巾止短辺Ｅ材種"].ToString());
                    _NEW_USER_TYPE.TANPEN_HABADOME_E_KEI = convertInt(_ROW["巾止短辺Ｅ径"].ToString());
                    _NEW_USER_TYPE.TANPEN_HABADOME_E_PITCH = convertInt(_ROW["巾止短辺Ｅピッチ"].ToString());
                    _NEW_USER_TYPE.TANPEN_HABADOME_F_ZAI_CD = convertStringAndTrim(_ROW["巾止短辺Ｆ材種"].ToString());
                    _NEW_USER_TYPE.TANPEN_HABADOME_F_KEI = convertInt(_ROW["巾止短辺Ｆ径"].ToString());
                    _NEW_USER_TYPE.TANPEN_HABADOME_F_PITCH = convertInt(_ROW["巾止短辺Ｆピッチ"].ToString());
                    _NEW_USER_TYPE.TANPEN_HABADOME_G_ZAI_CD = convertStringAndTrim(_ROW["巾止短辺Ｇ材種"].ToString());
                    _NEW_USER_TYPE.TANPEN_HABADOME_G_KEI = convertInt(_ROW["巾止短辺Ｇ径"].ToString());
                    _NEW_USER_TYPE.TANPEN_HABADOME_G_PITCH = convertInt(_ROW["巾止短辺Ｇピッチ"].ToString());
                    _NEW_USER_TYPE.TANPEN_HABADOME_H_ZAI_CD = convertStringAndTrim(_ROW["巾止短辺Ｈ材種"].ToString());
                    _NEW_USER_TYPE.TANPEN_HABADOME_H_KEI = convertInt(_ROW["巾止短辺Ｈ径"].ToString());
                    _NEW_USER_TYPE.TANPEN_HABADOME_H_PITCH = convertInt(_ROW["巾止短辺Ｈピッチ"].ToString());
                    _NEW_USER_TYPE.TANPEN_HABADOME_I_ZAI_CD = convertStringAndTrim(_ROW["巾止短辺Ｉ材種"].ToString());
                    _NEW_USER_TYPE.TANPEN_HABADOME_I_KEI = convertInt(_ROW["巾止短辺Ｉ径"].ToString());
                    _NEW_USER_TYPE.TANPEN_HABADOME_I_PITCH = convertInt(_ROW["巾止短辺Ｉピッチ"].ToString());
                    // The long-side 巾止長辺 columns fill the CHOHEN_HABADOME properties with the same
                    // three-column pattern, another 27 assignments, for 54 巾止 values per row.
                    _NEW_USER_TYPE.CHOHEN_HABADOME_A_ZAI_CD = convertStringAndTrim(_ROW["巾止長辺Ａ材種"].ToString());
                    _NEW_USER_TYPE.CHOHEN_HABADOME_A_KEI = convertInt(_ROW["巾止長辺Ａ径"].ToString());
                    _NEW_USER_TYPE.CHOHEN_HABADOME_A_PITCH = convertInt(_ROW["巾止長辺Ａピッチ"].ToString());
                    _NEW_USER_TYPE.CHOHEN_HABADOME_B_ZAI_CD = convertStringAndTrim(_ROW["巾止長辺Ｂ材種"].ToString());
                    _NEW_USER_TYPE.CHOHEN_HABADOME_B_KEI = convertInt(_ROW["巾止長辺Ｂ径"].ToString());
                    _NEW_USER_TYPE.CHOHEN_HABADOME_B_PITCH = convertInt(_ROW["巾止長辺Ｂピッチ"].ToString());
                    _NEW_USER_TYPE.CHOHEN_HABADOME_C_ZAI_CD = convertStringAndTrim(_ROW["巾止長辺Ｃ材種"].ToString());
                    _NEW_USER_TYPE.CHOHEN_HABADOME_C_KEI = convertInt(_ROW["巾止長辺Ｃ径"].ToString());
                    _NEW_USER_TYPE.CHOHEN_HABADOME_C_PITCH = convertInt(_ROW["巾止長辺Ｃピッチ"].ToString());
                    _NEW_USER_TYPE.CHOHEN_HABADOME_D_ZAI_CD = convertStringAndTrim(_ROW["巾止長辺Ｄ材種"].ToString());
                    _NEW_USER_TYPE.CHOHEN_HABADOME_D_KEI = convertInt(_ROW["巾止長辺Ｄ径"].ToString());
                    _NEW_USER_TYPE.CHOHEN_HABADOME_D_PITCH = convertInt(_ROW["巾止長辺Ｄピッチ"].ToString());
                    _NEW_USER_TYPE.CHOHEN_HABADOME_E_ZAI_CD = convertStringAndTrim(_ROW["巾止長辺Ｅ材種"].ToString());
                    _NEW_USER_TYPE.CHOHEN_HABADOME_E_KEI = convertInt(_ROW["巾止長辺Ｅ径"].ToString());
                    _NEW_USER_TYPE.CHOHEN_HABADOME_E_PITCH = convertInt(_ROW["巾止長辺Ｅピッチ"].ToString());
                    _NEW_USER_TYPE.CHOHEN_HABADOME_F_ZAI_CD = convertStringAndTrim(_ROW["巾止長辺Ｆ材種"].ToString());
                    _NEW_USER_TYPE.CHOHEN_HABADOME_F_KEI = convertInt(_ROW["巾止長辺Ｆ径"].ToString());
                    _NEW_USER_TYPE.CHOHEN_HABADOME_F_PITCH = convertInt(_ROW["巾止長辺Ｆピッチ"].ToString());
                    _NEW_USER_TYPE.CHOHEN_HABADOME_G_ZAI_CD = convertStringAndTrim(_ROW["巾止長辺Ｇ材種"].ToString());
                    _NEW_USER_TYPE.CHOHEN_HABADOME_G_KEI = convertInt(_ROW["巾止長辺Ｇ径"].ToString());
                    _NEW_USER_TYPE.CHOHEN_HABADOME_G_PITCH = convertInt(_ROW["巾止長辺Ｇピッチ"].ToString());
                    _NEW_USER_TYPE.CHOHEN_HABADOME_H_ZAI_CD = convertStringAndTrim(_ROW["巾止長辺Ｈ材種"].ToString());
                    _NEW_USER_TYPE.CHOHEN_HABADOME_H_KEI = convertInt(_ROW["巾止長辺Ｈ径"].ToString());
                    _NEW_USER_TYPE.CHOHEN_HABADOME_H_PITCH = convertInt(_ROW["巾止長辺Ｈピッチ"].ToString());
                    _NEW_USER_TYPE.CHOHEN_HABADOME_I_ZAI_CD = convertStringAndTrim(_ROW["巾止長辺Ｉ材種"].ToString());
                    _NEW_USER_TYPE.CHOHEN_HABADOME_I_KEI = convertInt(_ROW["巾止長辺Ｉ径"].ToString());
                    _NEW_USER_TYPE.CHOHEN_HABADOME_I_PITCH = convertInt(_ROW["巾止長辺Ｉピッチ"].ToString());
                    // The Ｌ１ to Ｌ４ dimension columns stay trimmed strings through
                    // convertStringAndTrim rather than convertInt, unlike the diameters and
                    // pitches. The record keeps their text, minus surrounding whitespace, instead
                    // of a number.
                    _NEW_USER_TYPE.L1_UWA_TAN_SUNPO = convertStringAndTrim(_ROW["Ｌ１上端"].ToString());
                    _NEW_USER_TYPE.L2_UWA_TAN_SUNPO = convertStringAndTrim(_ROW["Ｌ２上端"].ToString());
                    _NEW_USER_TYPE.L3_UWA_TAN_SUNPO = convertStringAndTrim(_ROW["Ｌ３上端"].ToString());
                    _NEW_USER_TYPE.L4_UWA_TAN_SUNPO = convertStringAndTrim(_ROW["Ｌ４上端"].ToString());
                    // The bottom dimensions Ｌ１下端 to Ｌ４下端 get the same string handling as the top
                    // ones and go to the *_SHITA_TAN_SUNPO properties, eight dimension values per
                    // row in total.
                    _NEW_USER_TYPE.L1_SHITA_TAN_SUNPO = convertStringAndTrim(_ROW["Ｌ１下端"].ToString());
                    _NEW_USER_TYPE.L2_SHITA_TAN_SUNPO = convertStringAndTrim(_ROW["Ｌ２下端"].ToString());
                    _NEW_USER_TYPE.L3_SHITA_TAN_SUNPO = convertStringAndTrim(_ROW["Ｌ３下端"].ToString());
                    _NEW_USER_TYPE.L4_SHITA_TAN_SUNPO = convertStringAndTrim(_ROW["Ｌ４下端"].ToString());
                    // The おさえ columns give four single sets, one for each combination of side and
                    // face: 短辺上端, 短辺下端, 長辺上端 and 長辺下端. Each has only 材種, 径 and ピッチ. They fill the
                    // *_HOKYO_* properties, whose names do not contain the おさえ prefix used by the
                    // columns.
                    _NEW_USER_TYPE.TANPEN_UWA_HOKYO_ZAI_CD = convertStringAndTrim(_ROW["おさえ短辺上端材種"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_HOKYO_KEI = convertInt(_ROW["おさえ短辺上端径"].ToString());
                    _NEW_USER_TYPE.TANPEN_UWA_HOKYO_PITCH = convertInt(_ROW["おさえ短辺上端ピッチ"].ToString());
                    // Each side's bottom-face set follows directly after its top-face set, short
                    // side first and then long side, so the 12 おさえ assignments run in four groups
                    // of three.
                    _NEW_USER_TYPE.TANPEN_SHITA_HOKYO_ZAI_CD = convertStringAndTrim(_ROW["おさえ短辺下端材種"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_HOKYO_KEI = convertInt(_ROW["おさえ短辺下端径"].ToString());
                    _NEW_USER_TYPE.TANPEN_SHITA_HOKYO_PITCH = convertInt(_ROW["おさえ短辺下端ピッチ"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_HOKYO_ZAI_CD = convertStringAndTrim(_ROW["おさえ長辺上端材種"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_HOKYO_KEI = convertInt(_ROW["おさえ長辺上端径"].ToString());
                    _NEW_USER_TYPE.CHOHEN_UWA_HOKYO_PITCH = convertInt(_ROW["おさえ長辺上端ピッチ"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_HOKYO_ZAI_CD = convertStringAndTrim(_ROW["おさえ長辺下端材種"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_HOKYO_KEI = convertInt(_ROW["おさえ長辺下端径"].ToString());
                    _NEW_USER_TYPE.CHOHEN_SHITA_HOKYO_PITCH = convertInt(_ROW["おさえ長辺下端ピッチ"].ToString());
                    // 巾止筋長さ is one length per row, not one per position, and fills HABADOME_LEN
                    // through convertInt. It is the last value read from the row.
                    _NEW_USER_TYPE.HABADOME_LEN = convertInt(_ROW["巾止筋長さ"].ToString());
                    // SEQ has no source column and stays null for every record, the same as MEMO.
                    _NEW_USER_TYPE.SEQ = null;
                    // The record is appended only after all its fields are set. If a column lookup
                    // throws partway through a row, that row is left out of VoidList, while rows
                    // appended earlier stay in the list created at the start of the method.
                    VoidList.Add(_NEW_USER_TYPE);
                }
            }
        }

        #endregion
    }
}
