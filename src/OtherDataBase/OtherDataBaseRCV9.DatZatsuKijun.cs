/*
 * Converts every row of the old dataset's "雑基準" table into a UdtZatsuKijun record and collects
 * them in ZatsuKijun. Each column is read as text, parsed by convertInt or convertDecimal, and
 * replaced by a fixed default wherever the parse yields null. Every record is stamped with the
 * instance's CalcKijunCd rather than a value from the row. The same partial class also declares
 * the ParapetList property, which this code only declares and never fills.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.Data;

namespace K_RC_SERVER.OtherDataBase
{
    public partial class OtherDataBaseRCV9
    {
        #region 雑基準
        /// <summary>
        /// Reads dsOldData and CalcKijunCd from the instance, so both must be set before this runs.
        /// It replaces ZatsuKijun outright rather than appending, so calling it twice leaves only
        /// the second result.
        /// </summary>
        private void CONVERT_DAT_ZATSU_KIJUN()
        {
            // The list is created before the table check, so when the table is missing ZatsuKijun
            // is an empty list rather than null.
            this.ZatsuKijun = new List<UdtZatsuKijun>();
            string tblName = "雑基準";
            // If the table is absent, the method returns with the empty list and raises no error.
            if (this.dsOldData.Tables.Contains(tblName))
            {
                // Each row becomes exactly one record, in row order, and duplicate rows are not
                // merged. A DataRow string indexer throws when a column name is not in the table,
                // so every column read below must exist.
                foreach (DataRow dr in this.dsOldData.Tables[tblName].Rows)
                {
                    UdtZatsuKijun udtZK = new UdtZatsuKijun();

                    // The code comes from the instance, so all records from one run share the same
                    // value.
                    udtZK.CALC_KIJUN_CD = this.CalcKijunCd;
                    // Each field follows the same pattern: the cell is turned into text, that text
                    // is parsed, and the default after ?? applies when parsing gives null. A
                    // DBNull cell becomes an empty string through ToString. For anchorage (定着)
                    // fields the defaults are TYPE 1, KIGO 2 and KBAI 0. If the cell yields null,
                    // TATEKIN_TEI_TYPE is 1 and TATEKIN_TEI_KIGO is 2.
                    udtZK.TATEKIN_TEI_TYPE = convertInt(dr["縦筋定着タイプ"].ToString()) ?? 1;
                    udtZK.TATEKIN_TEI_KIGO = convertInt(dr["縦筋定着記号"].ToString()) ?? 2;
                    udtZK.TATEKIN_TEI_KBAI = convertInt(dr["縦筋定着径倍"].ToString()) ?? 0;
                    // Lengths go through convertDecimal and default to 0. This target is LEN_METER
                    // while the splice length below maps to TGT_LEN.
                    udtZK.TATEKIN_TEI_LEN_METER = convertDecimal(dr["縦筋定着長さ"].ToString()) ?? 0;
                    // For splice (継手) fields the KIGO default is 1, not the 2 used for anchorage.
                    udtZK.TATEKIN_TGT_TYPE = convertInt(dr["縦筋継手タイプ"].ToString()) ?? 1;
                    udtZK.TATEKIN_TGT_KIGO = convertInt(dr["縦筋継手記号"].ToString()) ?? 1;
                    udtZK.TATEKIN_TGT_KBAI = convertInt(dr["縦筋継手径倍"].ToString()) ?? 0;
                    udtZK.TATEKIN_TGT_LEN = convertDecimal(dr["縦筋継手長さ"].ToString()) ?? 0;
                    udtZK.YOKOKIN_TEI_TYPE = convertInt(dr["横筋定着タイプ"].ToString()) ?? 1;
                    udtZK.YOKOKIN_TEI_KIGO = convertInt(dr["横筋定着記号"].ToString()) ?? 2;
                    udtZK.YOKOKIN_TEI_KBAI = convertInt(dr["横筋定着径倍"].ToString()) ?? 0;
                    udtZK.YOKOKIN_TEI_LEN = convertDecimal(dr["横筋定着長さ"].ToString()) ?? 0;
                    udtZK.YOKOKIN_TGT_TYPE = convertInt(dr["横筋継手タイプ"].ToString()) ?? 1;
                    udtZK.YOKOKIN_TGT_KIGO = convertInt(dr["横筋継手記号"].ToString()) ?? 1;
                    udtZK.YOKOKIN_TGT_KBAI = convertInt(dr["横筋継手径倍"].ToString()) ?? 0;
                    udtZK.YOKOKIN_TGT_LEN = convertDecimal(dr["横筋継手長さ"].ToString()) ?? 0;
                    udtZK.JOBU_YOKO_HOKYO_TEI_TYPE = convertInt(dr["上部定着タイプ"].ToString()) ?? 1;
                    udtZK.JOBU_YOKO_HOKYO_TEI_KIGO = convertInt(dr["上部定着記号"].ToString()) ?? 2;
                    udtZK.JOBU_YOKO_HOKYO_TEI_KBAI = convertInt(dr["上部定着径倍"].ToString()) ?? 0;
                    udtZK.JOBU_YOKO_HOKYO_TEI_LEN = convertDecimal(dr["上部定着長さ"].ToString()) ?? 0;
                    udtZK.JOBU_YOKO_HOKYO_TGT_TYPE = convertInt(dr["上部継手タイプ"].ToString()) ?? 1;
                    udtZK.JOBU_YOKO_HOKYO_TGT_KIGO = convertInt(dr["上部継手記号"].ToString()) ?? 1;
                    udtZK.JOBU_YOKO_HOKYO_TGT_KBAI = convertInt(dr["上部継手径倍"].ToString()) ?? 0;
                    udtZK.JOBU_YOKO_HOKYO_TGT_LEN = convertDecimal(dr["上部継手長さ"].ToString()) ?? 0;
                    udtZK.KABU_YOKO_HOKYO_TEI_TYPE = convertInt(dr["下部定着タイプ"].ToString()) ?? 1;
                    udtZK.KABU_YOKO_HOKYO_TEI_KIGO = convertInt(dr["下部定着記号"].ToString()) ?? 2;
                    udtZK.KABU_YOKO_HOKYO_TEI_KBAI = convertInt(dr["下部定着径倍"].ToString()) ?? 0;
                    udtZK.KABU_YOKO_HOKYO_TEI_LEN = convertDecimal(dr["下部定着長さ"].ToString()) ?? 0;
                    udtZK.KABU_YOKO_HOKYO_TGT_TYPE = convertInt(dr["下部継手タイプ"].ToString()) ?? 1;
                    udtZK.KABU_YOKO_HOKYO_TGT_KIGO = convertInt(dr["下部継手記号"].ToString()) ?? 1;
                    udtZK.KABU_YOKO_HOKYO_TGT_KBAI = convertInt(dr["下部継手径倍"].ToString()) ?? 0;
                    udtZK.KABU_YOKO_HOKYO_TGT_LEN = convertDecimal(dr["下部継手長さ"].ToString()) ?? 0;
                    udtZK.AGO_TATEKIN_TEI_TYPE = convertInt(dr["アゴ縦定着タイプ"].ToString()) ?? 1;
                    udtZK.AGO_TATEKIN_TEI_KIGO = convertInt(dr["アゴ縦定着記号"].ToString()) ?? 2;
                    udtZK.AGO_TATEKIN_TEI_KBAI = convertInt(dr["アゴ縦定着径倍"].ToString()) ?? 0;
                    udtZK.AGO_TATEKIN_TEI_LEN = convertDecimal(dr["アゴ縦定着長さ"].ToString()) ?? 0;
                    udtZK.AGO_TATEKIN_TGT_TYPE = convertInt(dr["アゴ縦継手タイプ"].ToString()) ?? 1;
                    udtZK.AGO_TATEKIN_TGT_KIGO = convertInt(dr["アゴ縦継手記号"].ToString()) ?? 1;
                    udtZK.AGO_TATEKIN_TGT_KBAI = convertInt(dr["アゴ縦継手径倍"].ToString()) ?? 0;
                    udtZK.AGO_TATEKIN_TGT_LEN = convertDecimal(dr["アゴ縦継手長さ"].ToString()) ?? 0;
                    udtZK.AGO_YOKO_TEI_TYPE = convertInt(dr["アゴ横定着タイプ"].ToString()) ?? 1;
                    udtZK.AGO_YOKO_TEI_KIGO = convertInt(dr["アゴ横定着記号"].ToString()) ?? 2;
                    udtZK.AGO_YOKO_TEI_KBAI = convertInt(dr["アゴ横定着径倍"].ToString()) ?? 0;
                    udtZK.AGO_YOKO_TEI_LEN = convertDecimal(dr["アゴ横定着長さ"].ToString()) ?? 0;
                    udtZK.AGO_YOKO_TGT_TYPE = convertInt(dr["アゴ横継手タイプ"].ToString()) ?? 1;
                    udtZK.AGO_YOKO_TGT_KIGO = convertInt(dr["アゴ横継手記号"].ToString()) ?? 1;
                    udtZK.AGO_YOKO_TGT_KBAI = convertInt(dr["アゴ横継手径倍"].ToString()) ?? 0;
                    udtZK.AGO_YOKO_TGT_LEN = convertDecimal(dr["アゴ横継手長さ"].ToString()) ?? 0;
                    // The corner anchorage KIGO defaults to 1, unlike the other anchorage groups,
                    // which use 2.
                    udtZK.CORNER_TEI_TYPE = convertInt(dr["コナ定着タイプ"].ToString()) ?? 1;
                    udtZK.CORNER_TEI_KIGO = convertInt(dr["コナ定着記号"].ToString()) ?? 1;
                    udtZK.CORNER_TEI_KBAI = convertInt(dr["コナ定着径倍"].ToString()) ?? 0;
                    // The corner anchorage length is stored in CORNER_TEI_LEN_METER, matching the
                    // vertical bar's naming rather than the other groups.
                    udtZK.CORNER_TEI_LEN_METER = convertDecimal(dr["コナ定着長さ"].ToString()) ?? 0;
                    udtZK.CORNER_TGT_TYPE = convertInt(dr["コナ継手タイプ"].ToString()) ?? 1;
                    udtZK.CORNER_TGT_KIGO = convertInt(dr["コナ継手記号"].ToString()) ?? 1;
                    udtZK.CORNER_TGT_KBAI = convertInt(dr["コナ継手径倍"].ToString()) ?? 0;
                    udtZK.CORNER_TGT_LEN = convertDecimal(dr["コナ継手長さ"].ToString()) ?? 0;
                    // The flag-style fields that follow each take a default of their own. For
                    // example, 交差部計算 falls back to 0 and アゴ横フラグ falls back to 4.
                    udtZK.KOSA_CALC_TYPE = convertInt(dr["交差部計算"].ToString()) ?? 0;
                    udtZK.HIROI_JOIN_KIGO_NON_INPUT_TYPE = convertInt(dr["接続記号フラグ"].ToString()) ?? 0;
                    udtZK.TATEKIN_HON_WARI_HANI_TYPE = convertInt(dr["縦フラグ"].ToString()) ?? 0;
                    udtZK.YOKOKIN_YKHOKYO_LEN_TYPE = convertInt(dr["横フラグ"].ToString()) ?? 1;
                    udtZK.AGO_TATEKIN_HON_WARI_HANI_TYPE = convertInt(dr["アゴ縦フラグ"].ToString()) ?? 2;
                    udtZK.AGO_YOKO_LEN_TYPE = convertInt(dr["アゴ横フラグ"].ToString()) ?? 4;
                    // The three corner correction counts default to 1, 0 and -1 in that order, so
                    // a negative value is a valid result here.
                    udtZK.CORNER_HOSEI_HON_0 = convertInt(dr["コーナー補正本数０"].ToString()) ?? 1;
                    udtZK.CORNER_HOSEI_HON_1 = convertInt(dr["コーナー補正本数１"].ToString()) ?? 0;
                    udtZK.CORNER_HOSEI_HON_2 = convertInt(dr["コーナー補正本数２"].ToString()) ?? -1;
                    udtZK.CORNER_LEN_TYPE = convertInt(dr["コーナー長さタイプ"].ToString()) ?? 0;

                    // Records are appended in the order they were read, so list index n matches
                    // table row n.
                    this.ZatsuKijun.Add(udtZK);
                }
            }
        }

        #endregion

        #region パラペット
        /// <summary>
        /// The private setter limits assignment to this partial class, and nothing in this file
        /// assigns it, so it stays null until other members of the class set it.
        /// </summary>
        public List<UdtParapetList> ParapetList { get; private set; }
        #endregion
    }
}
