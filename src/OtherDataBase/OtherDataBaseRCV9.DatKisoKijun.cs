/*
 * Builds a new list of UdtKisoKijun records from the old data set's "基礎基準" table, one record per
 * row, and stores it in KisoKijun. Each cell is read as text and parsed with convertInt,
 * convertDecimal or convertStringAndTrim. When a parser yields null, a fixed default for that
 * field is used instead. Every record carries the instance's current CalcKijunCd.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using K_RC_COMMON_LIB;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.OtherDataBase
{
    public partial class OtherDataBaseRCV9
    {
        /// <summary>
        /// Replaces KisoKijun with the records built from the old table, or with an empty list if
        /// that table is absent.
        /// </summary>
        private void CONVERT_DAT_KISO_KIJUN()
        {
            // The list is created before the table check, so a data set without the table leaves
            // an empty list rather than an earlier result.
            this.KisoKijun = new List<UdtKisoKijun>();

            string kisoKijun = "基礎基準";

            //基礎基準
            if (dsOldData.Tables.Contains(kisoKijun))
            {
                UdtKisoKijun temp;
                foreach (DataRow row in dsOldData.Tables[kisoKijun].Rows)
                {
                    temp = new UdtKisoKijun();
                    // All rows get the same code, so CalcKijunCd must be set before this method
                    // runs.
                    temp.CALC_KIJUN_CD = CalcKijunCd;

                    // Each field follows one pattern. If the parser returns null for the cell, the
                    // literal after ?? is used, so this type becomes 1.
                    temp.BASE_TGT_TYPE = convertInt(row["ベース継手タイプ"].ToString()) ?? 1;
                    temp.BASE_TGT_KIGO = convertInt(row["ベース継手記号"].ToString()) ?? 1;
                    temp.BASE_TGT_KBAI = convertInt(row["ベース継手径倍"].ToString()) ?? 0;
                    temp.BASE_TGT_LEN = convertDecimal(row["ベース継手長さ"].ToString()) ?? 0;
                    temp.BASE_HARISHITA_TEI_TYPE = convertInt(row["ベース梁下定着タイプ"].ToString()) ?? 1;
                    temp.BASE_HARISHITA_TEI_KIGO = convertInt(row["ベース梁下定着記号"].ToString()) ?? 2;
                    temp.BASE_HARISHITA_TEI_KBAI = convertInt(row["ベース梁下定着径倍"].ToString()) ?? 0;
                    temp.BASE_HARISHITA_TEI_LEN = convertDecimal(row["ベース梁下定着長さ"].ToString()) ?? 0;
                    temp.HAKAMA_TGT_TYPE = convertInt(row["ハカマ継手タイプ"].ToString()) ?? 1;
                    temp.HAKAMA_TGT_KIGO = convertInt(row["ハカマ継手記号"].ToString()) ?? 1;
                    temp.HAKAMA_TGT_KBAI = convertInt(row["ハカマ継手径倍"].ToString()) ?? 0;
                    temp.HAKAMA_TGT_LEN = convertDecimal(row["ハカマ継手長さ"].ToString()) ?? 0;
                    temp.KBARI_UWA_TEI_TYPE = convertInt(row["地中梁上定着タイプ"].ToString()) ?? 1;
                    temp.KBARI_UWA_TEI_KIGO = convertInt(row["地中梁上定着記号"].ToString()) ?? 2;
                    temp.KBARI_UWA_TEI_KBAI = convertInt(row["地中梁上定着径倍"].ToString()) ?? 0;
                    temp.KBARI_UWA_TEI_LEN = convertDecimal(row["地中梁上定着長さ"].ToString()) ?? 0;
                    temp.KBARI_UWA_TGT_TYPE = convertInt(row["地中梁上継手タイプ"].ToString()) ?? 1;
                    temp.KBARI_UWA_TGT_KIGO = convertInt(row["地中梁上継手記号"].ToString()) ?? 1;
                    temp.KBARI_UWA_TGT_KBAI = convertInt(row["地中梁上継手径倍"].ToString()) ?? 0;
                    temp.KBARI_UWA_TGT_LEN = convertDecimal(row["地中梁上継手長さ"].ToString()) ?? 0;
                    // The beam web bar types default to 3, while the other joint and anchorage
                    // types default to 1.
                    temp.HARI_HARA_TEI_TYPE = convertInt(row["梁腹筋定着タイプ"].ToString()) ?? 3;
                    temp.HARI_HARA_TEI_KIGO = convertInt(row["梁腹筋定着記号"].ToString()) ?? 2;
                    temp.HARI_HARA_TEI_KBAI = convertInt(row["梁腹筋定着径倍"].ToString()) ?? 0;
                    temp.HARI_HARA_TEI_LEN = convertDecimal(row["梁腹筋定着長さ"].ToString()) ?? 0;
                    temp.HARI_HARA_TGT_TYPE = convertInt(row["梁腹筋継手タイプ"].ToString()) ?? 3;
                    temp.HARI_HARA_TGT_KIGO = convertInt(row["梁腹筋継手記号"].ToString()) ?? 1;
                    temp.HARI_HARA_TGT_KBAI = convertInt(row["梁腹筋継手径倍"].ToString()) ?? 0;
                    temp.HARI_HARA_TGT_LEN = convertDecimal(row["梁腹筋継手長さ"].ToString()) ?? 0;
                    temp.HABADOME_TGT_TYPE = convertInt(row["巾止継手タイプ"].ToString()) ?? 1;
                    temp.HABADOME_TGT_KIGO = convertInt(row["巾止継手記号"].ToString()) ?? 1;
                    temp.HABADOME_TGT_KBAI = convertInt(row["巾止継手径倍"].ToString()) ?? 0;
                    temp.HABADOME_TGT_LEN = convertDecimal(row["巾止継手長さ"].ToString()) ?? 0;
                    // The expression text defaults to "L2" when the trimmed string helper returns
                    // null.
                    temp.CORNER_TEI_LEN_SHIKI = convertStringAndTrim(row["コーナー定着１"].ToString()) ?? "L2";
                    // replaceStoL runs after the default is applied, so it rewrites both a read
                    // value and the "L2" fallback.
                    temp.CORNER_TEI_LEN_SHIKI = this.replaceStoL(temp.CORNER_TEI_LEN_SHIKI);
                    // Unlike the other lengths, which use convertDecimal, the corner length is
                    // parsed as an int.
                    temp.CORNER_TEI_LEN = convertInt(row["コーナー定着２"].ToString()) ?? 0;
                    temp.BASE_FOOK_CONF_TYPE_1 = convertInt(row["ベースフックタイプ"].ToString()) ?? 1;
                    temp.BASE_FOOK_CONF_TYPE_2 = convertInt(row["ベースフック立上り"].ToString()) ?? 2;
                    temp.HAKAMA_HOKYO_CONF_TYPE = convertInt(row["ハカマ補強タイプ"].ToString()) ?? 1;
                    // The two slope coefficients default to 3 and 10, which gives a slope of 3 to
                    // 10 when both cells are missing.
                    temp.KOBAI_WAKU_CONF_KEISU_1 = convertInt(row["勾配１"].ToString()) ?? 3;
                    temp.KOBAI_WAKU_CONF_KEISU_2 = convertInt(row["勾配２"].ToString()) ?? 10;

                    this.KisoKijun.Add(temp);
                }
            }
        }
        /// <summary>
        /// Because the setter is private, only this class can assign the list; callers can still
        /// change the list's contents.
        /// </summary>
        public List<K_RC_COMMON_LIB.DataObject.UserDataType.UdtDokuritsuKisoList> DokuritsuKisoList { get; private set; }

        /// <summary>
        /// This has the same private setter as DokuritsuKisoList, but holds continuous footing
        /// entries.
        /// </summary>
        public List<K_RC_COMMON_LIB.DataObject.UserDataType.UdtRenzokuKisoList> RenzokuKisoList { get; private set; }
    }
}
