/*
 * Converts rows from the tables of the dsOldData DataSet into typed lists: CONVERT_MST_KISO_KIJUN
 * fills KisoKijun from 基礎基準, and CONVERT_MST_BUI_KEI_TGT_CONF merges 部位径別継手設定 and 国際部位径別継手設定 into
 * BuiKeiTgtConf. Each method replaces its list on every call, so a missing table leaves an empty
 * list rather than null. dsOldData must be loaded before either method runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using K_RC_SERVER.OtherDataBase;
using K_RC_COMMON_LIB.DataObject.UserDataType;
namespace K_RC_SERVER.OtherDataBase
{
    public partial class OtherDataBaseRCV9
    {
        private void CONVERT_MST_KISO_KIJUN()
        {
            // A new list is assigned before the table check, so calling this again discards
            // earlier results instead of appending to them.
            KisoKijun = new List<UdtKisoKijun>();
            string ACCESS_TBL_NAME = "基礎基準";
            // When the table is absent, no rows are read and KisoKijun stays empty.
            if (dsOldData.Tables.Contains(ACCESS_TBL_NAME))
            {
                UdtKisoKijun data;
                foreach (DataRow row in dsOldData.Tables[ACCESS_TBL_NAME].Rows)
                {
                    // Each row gets its own object, so no two list entries share state.
                    data = new UdtKisoKijun();
                    // The code value has no fallback; whatever convertStringAndTrim returns is
                    // stored.
                    data.CALC_KIJUN_CD = convertStringAndTrim(row["計算基準"].ToString());
                    // convertInt and convertDecimal return nullable values, and ?? supplies a
                    // default when they yield null. Type fields here default to 1, 記号 fields to 1
                    // or 2, and 径倍 and length fields to 0.
                    data.BASE_TGT_TYPE = convertInt(row["ベース継手タイプ"].ToString()) ?? 1;
                    data.BASE_TGT_KIGO = convertInt(row["ベース継手記号"].ToString()) ?? 1;
                    data.BASE_TGT_KBAI = convertInt(row["ベース継手径倍"].ToString()) ?? 0;
                    data.BASE_TGT_LEN = convertDecimal(row["ベース継手長さ"].ToString()) ?? 0;
                    data.BASE_HARISHITA_TEI_TYPE = convertInt(row["ベース梁下定着タイプ"].ToString()) ?? 1;
                    data.BASE_HARISHITA_TEI_KIGO = convertInt(row["ベース梁下定着記号"].ToString()) ?? 2;
                    data.BASE_HARISHITA_TEI_KBAI = convertInt(row["ベース梁下定着径倍"].ToString()) ?? 0;
                    data.BASE_HARISHITA_TEI_LEN = convertDecimal(row["ベース梁下定着長さ"].ToString()) ?? 0;
                    data.HAKAMA_TGT_TYPE = convertInt(row["ハカマ継手タイプ"].ToString()) ?? 1;
                    data.HAKAMA_TGT_KIGO = convertInt(row["ハカマ継手記号"].ToString()) ?? 1;
                    data.HAKAMA_TGT_KBAI = convertInt(row["ハカマ継手径倍"].ToString()) ?? 0;
                    data.HAKAMA_TGT_LEN = convertDecimal(row["ハカマ継手長さ"].ToString()) ?? 0;
                    data.KBARI_UWA_TEI_TYPE = convertInt(row["地中梁上定着タイプ"].ToString()) ?? 1;
                    data.KBARI_UWA_TEI_KIGO = convertInt(row["地中梁上定着記号"].ToString()) ?? 2;
                    data.KBARI_UWA_TEI_KBAI = convertInt(row["地中梁上定着径倍"].ToString()) ?? 0;
                    data.KBARI_UWA_TEI_LEN = convertDecimal(row["地中梁上定着長さ"].ToString()) ?? 0;
                    data.KBARI_UWA_TGT_TYPE = convertInt(row["地中梁上継手タイプ"].ToString()) ?? 1;
                    data.KBARI_UWA_TGT_KIGO = convertInt(row["地中梁上継手記号"].ToString()) ?? 1;
                    data.KBARI_UWA_TGT_KBAI = convertInt(row["地中梁上継手径倍"].ToString()) ?? 0;
                    data.KBARI_UWA_TGT_LEN = convertDecimal(row["地中梁上継手長さ"].ToString()) ?? 0;
                    // Both 梁腹筋 type fields default to 3, not the 1 used by the other groups.
                    data.HARI_HARA_TEI_TYPE = convertInt(row["梁腹筋定着タイプ"].ToString()) ?? 3;
                    data.HARI_HARA_TEI_KIGO = convertInt(row["梁腹筋定着記号"].ToString()) ?? 2;
                    data.HARI_HARA_TEI_KBAI = convertInt(row["梁腹筋定着径倍"].ToString()) ?? 0;
                    data.HARI_HARA_TEI_LEN = convertDecimal(row["梁腹筋定着長さ"].ToString()) ?? 0;
                    data.HARI_HARA_TGT_TYPE = convertInt(row["梁腹筋継手タイプ"].ToString()) ?? 3;
                    data.HARI_HARA_TGT_KIGO = convertInt(row["梁腹筋継手記号"].ToString()) ?? 1;
                    data.HARI_HARA_TGT_KBAI = convertInt(row["梁腹筋継手径倍"].ToString()) ?? 0;
                    data.HARI_HARA_TGT_LEN = convertDecimal(row["梁腹筋継手長さ"].ToString()) ?? 0;
                    data.HABADOME_TGT_TYPE = convertInt(row["巾止継手タイプ"].ToString()) ?? 1;
                    data.HABADOME_TGT_KIGO = convertInt(row["巾止継手記号"].ToString()) ?? 1;
                    data.HABADOME_TGT_KBAI = convertInt(row["巾止継手径倍"].ToString()) ?? 0;
                    data.HABADOME_TGT_LEN = convertDecimal(row["巾止継手長さ"].ToString()) ?? 0;
                    data.CORNER_TEI_LEN_SHIKI = convertStringAndTrim(row["コーナー定着１"].ToString()) ?? "L2";
                    // replaceStoL also runs on the "L2" fallback, so the stored value is always
                    // its output.
                    data.CORNER_TEI_LEN_SHIKI = replaceStoL(data.CORNER_TEI_LEN_SHIKI);
                    // Unlike the other length fields, this one is read with convertInt rather than
                    // convertDecimal.
                    data.CORNER_TEI_LEN = convertInt(row["コーナー定着２"].ToString()) ?? 0;
                    data.BASE_FOOK_CONF_TYPE_1 = convertInt(row["ベースフックタイプ"].ToString()) ?? 1;
                    data.BASE_FOOK_CONF_TYPE_2 = convertInt(row["ベースフック立上り"].ToString()) ?? 2;
                    data.HAKAMA_HOKYO_CONF_TYPE = convertInt(row["ハカマ補強タイプ"].ToString()) ?? 1;
                    // The two 勾配 values default to 3 and 10 respectively.
                    data.KOBAI_WAKU_CONF_KEISU_1 = convertInt(row["勾配１"].ToString()) ?? 3;
                    data.KOBAI_WAKU_CONF_KEISU_2 = convertInt(row["勾配２"].ToString()) ?? 10;
                    KisoKijun.Add(data);
                }
            }
        }
        /// <summary>
        /// Only this class can set the list, and CONVERT_MST_BUI_KEI_TGT_CONF replaces it on every
        /// call.
        /// </summary>
        public List<UdtBuiKeiTgtConf> BuiKeiTgtConf { get; private set; }
        private void CONVERT_MST_BUI_KEI_TGT_CONF()
        {
            // Rows from both source tables are added to this single list, first-table rows first.
            // Either table may be missing on its own.
            BuiKeiTgtConf = new List<UdtBuiKeiTgtConf>();
            string ACCESS_TBL_NAME = "部位径別継手設定";
            if (dsOldData.Tables.Contains(ACCESS_TBL_NAME))
            {
                UdtBuiKeiTgtConf data;
                foreach (DataRow row in dsOldData.Tables[ACCESS_TBL_NAME].Rows)
                {
                    data = new UdtBuiKeiTgtConf();
                    data.KIJUN_CD = convertStringAndTrim(row["計算基準"].ToString());
                    // BUI_CD and KEI have no ?? default, so a null from convertInt is stored as it
                    // is. Only TGT_TYPE falls back, to 0.
                    data.BUI_CD = convertInt(row["部位コード"].ToString());
                    data.KEI = convertInt(row["径"].ToString());
                    data.TGT_TYPE = convertInt(row["継手タイプ"].ToString()) ?? 0;
                    BuiKeiTgtConf.Add(data);
                }
            }
            // The name variable is reused so the same loop shape reads the second table, and its
            // rows are appended after the first table's.
            ACCESS_TBL_NAME = "国際部位径別継手設定";
            if (dsOldData.Tables.Contains(ACCESS_TBL_NAME))
            {
                UdtBuiKeiTgtConf data;

                foreach (DataRow row in dsOldData.Tables[ACCESS_TBL_NAME].Rows)
                {
                    data = new UdtBuiKeiTgtConf();
                    // KIJUN_CD is taken from the 国コード column through convertKuniCd, so both
                    // sources fill the same key field.
                    data.KIJUN_CD = convertKuniCd(convertStringAndTrim(row["国コード"].ToString()));
                    data.BUI_CD = convertInt(row["部位コード"].ToString());
                    data.KEI = convertInt(row["径"].ToString());
                    data.TGT_TYPE = convertInt(row["継手タイプ"].ToString()) ?? 0;
                    BuiKeiTgtConf.Add(data);
                }
            }
        }
    }
}
