/*
 * Converts rows of tables held in dsOldData into typed lists of condition and standard records.
 * Each CONVERT method first replaces its list with a new empty one, then, if its table exists,
 * maps every row column by column. The convertInt, convertBool, convertBoolForFusezu and
 * convertStringAndTrim helpers return nullable values, and `??` fills in fixed defaults when they
 * return null. CONVERT_DAT_FUSEZU_TORIKOMI_JOKEN reads the fields flg1 and flg2 and writes flg3,
 * so flg1 and flg2 must be set before it runs. The beam method also reads key-0 control rows and
 * pads its list to four entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SYMETEC_SERVER_LIB;
using K_RC_SERVER.OtherDataBase;
using K_RC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using System.Data;

namespace K_RC_SERVER.OtherDataBase
{
    public partial class OtherDataBaseRCV9
    {
        /// <summary>
        /// Yields an empty list rather than null when the table is missing. Most flags default to
        /// false when the helper returns null. Several fields are fixed constants that no row
        /// column affects.
        /// </summary>
        private void CONVERT_DAT_FUSEZU_TORIKOMI_JOKEN()
        {
            // Replacing the list means a repeated call does not append to the results of an
            // earlier call.
            this.FusezuTorikomiJoken = new List<K_RC_COMMON_LIB.DataObject.UserDataType.UdtFusezuTorikomiJoken>();
            string file_name = "オプション";
            K_RC_COMMON_LIB.DataObject.UserDataType.UdtFusezuTorikomiJoken rcFusezu;

            if (dsOldData.Tables.Contains(file_name))
            {
                foreach (DataRow dr in dsOldData.Tables[file_name].Rows)
                {
                    rcFusezu = new K_RC_COMMON_LIB.DataObject.UserDataType.UdtFusezuTorikomiJoken();
                    rcFusezu.KEY = this.convertInt(dr["MainKey"].ToString());
                    rcFusezu.HARI_SHUKIN_TEI_FLG_KISO_KAI = this.convertBoolForFusezu(dr["Flg02"].ToString()) ?? false;
                    rcFusezu.HARI_SHUKIN_TEI_FLG_OKUJO = this.convertBoolForFusezu(dr["Flg03"].ToString()) ?? false;
                    rcFusezu.HARI_SHUKIN_TEI_FLG_PENT_OKUJO = this.convertBoolForFusezu(dr["Flg04"].ToString()) ?? false;
                    // Both flags set here are overwritten near the end of the loop body by flg1
                    // and flg2, so these false values never survive.
                    rcFusezu.SOBAN_SHITA_TEI_HARI_HABA_KASAN_FLG = false;
                    rcFusezu.KATA_SLAB_UE_TEI_HARI_HABA_KASAN_FLG = false;
                    rcFusezu.MASHI_ZATSU_FLG = this.convertBoolForFusezu(dr["Flg05"].ToString()) ?? false;
                    rcFusezu.HARI_OKI_SLAB_KASANARI_HANTEI_FLG = this.convertBoolForFusezu(dr["Flg10"].ToString()) ?? false;
                    // The chained assignment also stores each row's value in flg3. After the loop
                    // flg3 holds the last row's value. With no rows, or no table, it keeps
                    // whatever it held before the call.
                    rcFusezu.KISO_KAI_TORIKOMI_FLG = this.flg3 = this.convertBoolForFusezu(dr["Flg06"].ToString()) ?? false;
                    rcFusezu.HASHIRA_SHIGUCHI_HANI_MIN_FLG = this.convertBoolForFusezu(dr["Flg07"].ToString()) ?? false;
                    rcFusezu.HASHIRA_DAKA_HARI_TENBA_HOSEI_FLG = this.convertBoolForFusezu(dr["Flg08"].ToString()) ?? false;
                    // Unlike the other flags, an unparseable Flg09 defaults to true.
                    rcFusezu.KOBAI_SLAB_TEI_FLG = this.convertBoolForFusezu(dr["Flg09"].ToString()) ?? true;
                    rcFusezu.YUKA_KOBAI_UWA_WAKU_CHIKAN_FLG = false;
                    rcFusezu.YUKA_KOBAI_KEISU_1 = 3;
                    rcFusezu.YUKA_KOBAI_KEISU_2 = 10;
                    rcFusezu.YUKA_KOBAI_UWA_WAKU_SHUBETSU_CD = "1";
                    rcFusezu.HARI_LIST_SHIJI_UCHINAKAUCHI_TORIKOMI_FLG = this.convertBoolForFusezu(dr["Flg11"].ToString()) ?? false;
                    rcFusezu.KEISHA_HARI_DO_KEISHA_HANTEI_FLG = this.convertBoolForFusezu(dr["Flg12"].ToString()) ?? false;
                    // Flg13 and Flg15 are read as integers, not booleans, and default to 2.
                    rcFusezu.KEISHA_HARI_DO_KEISHA_TORIKOMI_TYPE = this.convertInt(dr["Flg13"].ToString()) ?? 2;
                    rcFusezu.KEISHA_HARI_I_KEISHA_HANTEI_FLG = this.convertBoolForFusezu(dr["Flg14"].ToString()) ?? false;
                    rcFusezu.KEISHA_HARI_I_KEISHA_TORIKOMI_TYPE = this.convertInt(dr["Flg15"].ToString()) ?? 2;
                    rcFusezu.ARC_HARI_WAKU_CHIKAN_FLG = this.convertBoolForFusezu(dr["Flg16"].ToString()) ?? false;
                    rcFusezu.ARC_KABE_WAKU_CHIKAN_FLG = this.convertBoolForFusezu(dr["Flg17"].ToString()) ?? false;
                    // The "1" default applies only when convertStringAndTrim returns null.
                    rcFusezu.ARC_HARI_KATASHU_CD = this.convertStringAndTrim(dr["Opt05"].ToString()) ?? "1";
                    rcFusezu.ARC_KABE_KATASHU_CD = this.convertStringAndTrim(dr["Opt06"].ToString()) ?? "1";
                    // The source flag is stored inverted by the next line. For example, Flg01
                    // parsing as true ends as false, and an unparseable Flg01 gives null, then
                    // false, then true.
                    rcFusezu.YUKA_TORIKOMI_SAKI = this.convertBoolForFusezu(dr["Flg01"].ToString()) ?? false;
                    rcFusezu.YUKA_TORIKOMI_SAKI = !rcFusezu.YUKA_TORIKOMI_SAKI;

                    rcFusezu.ARC_PARA_WAKU_CHIKAN_FLG = false;
                    rcFusezu.ARC_PARA_KATASHU_CD = "1";
                    // These take flg1 and flg2 as they stand when this method runs, and every row
                    // gets the same pair of values.
                    rcFusezu.SOBAN_SHITA_TEI_HARI_HABA_KASAN_FLG = this.flg1;
                    rcFusezu.KATA_SLAB_UE_TEI_HARI_HABA_KASAN_FLG = this.flg2;
                    this.FusezuTorikomiJoken.Add(rcFusezu);
                }
            }
        }

        /// <summary>
        /// Public read with a private setter, so only this class replaces the list. It stays null
        /// until the conversion method below runs.
        /// </summary>
        public List<K_RC_COMMON_LIB.DataObject.UserDataType.UdtHashiraMashiuchiKijun> HashiraMashiuchiKijun { get; private set; }
        /// <summary>
        /// Follows the same row-by-row pattern, with no control rows and no padding. KEY takes
        /// convertInt's result with no default, so an unparseable key stays null.
        /// </summary>
        private void CONVERT_DAT_HASHIRA_MASHIUCHI_KIJUN()
        {
            this.HashiraMashiuchiKijun = new List<K_RC_COMMON_LIB.DataObject.UserDataType.UdtHashiraMashiuchiKijun>();
            string file_name = "柱フカシ基準";
            K_RC_COMMON_LIB.DataObject.UserDataType.UdtHashiraMashiuchiKijun rcMashiuchiKijun;

            if (dsOldData.Tables.Contains(file_name))
            {
                foreach (DataRow dr in dsOldData.Tables[file_name].Rows)
                {
                    rcMashiuchiKijun = new K_RC_COMMON_LIB.DataObject.UserDataType.UdtHashiraMashiuchiKijun();
                    rcMashiuchiKijun.KEY = this.convertInt(dr["キー"].ToString());
                    rcMashiuchiKijun.SHUKIN_NM = this.convertStringAndTrim(dr["主筋鉄筋名称"].ToString()) ?? "";
                    rcMashiuchiKijun.SHUKIN_KEI_TYPE = this.convertInt(dr["主筋径タイプ"].ToString()) ?? 0;
                    // Numeric defaults such as 16, 70 and 13 are used only when the column cannot
                    // be converted to an int.
                    rcMashiuchiKijun.SHUKIN_KOTEI_KEI = this.convertInt(dr["主筋固定径"].ToString()) ?? 16;
                    rcMashiuchiKijun.SHUKIN_KEI_MASHI_ATSU = this.convertInt(dr["主筋径増打厚"].ToString()) ?? 70;
                    rcMashiuchiKijun.SHUKIN_KEI_MASHI_SHO = this.convertInt(dr["主筋径増打小"].ToString()) ?? 13;
                    rcMashiuchiKijun.SHUKIN_KEI_MASHI_DAI = this.convertInt(dr["主筋径増打大"].ToString()) ?? 16;
                    // No default is applied here, so whatever convertStringAndTrim returns, null
                    // included, is passed to replaceStoL. The replaceStoL result is what is
                    // stored.
                    rcMashiuchiKijun.SHUKIN_TEI_LEN_SHIKI = this.convertStringAndTrim(dr["主筋定着"].ToString());
                    rcMashiuchiKijun.SHUKIN_TEI_LEN_SHIKI = this.replaceStoL(rcMashiuchiKijun.SHUKIN_TEI_LEN_SHIKI);
                    rcMashiuchiKijun.SHUKIN_TGT_LEN_SHIKI = this.convertStringAndTrim(dr["主筋継手長さ"].ToString());
                    rcMashiuchiKijun.SHUKIN_TGT_LEN_SHIKI = this.replaceStoL(rcMashiuchiKijun.SHUKIN_TGT_LEN_SHIKI);
                    rcMashiuchiKijun.SHUKIN_HON_TYPE = this.convertInt(dr["主筋真数タイプ"].ToString()) ?? 0;
                    rcMashiuchiKijun.SHUKIN_KOTEI_HON = this.convertInt(dr["主筋真数固定本数"].ToString()) ?? 0;
                    rcMashiuchiKijun.SHUKIN_HON_PITCH = this.convertInt(dr["主筋真数ピッチ"].ToString()) ?? 300;
                    rcMashiuchiKijun.SHUKIN_MIN_MASHI_ATSU = this.convertInt(dr["最小フカシ厚"].ToString()) ?? 70;
                    // Full-width column names must match the table's column names exactly, or the
                    // indexer throws for a missing column.
                    rcMashiuchiKijun.HOOP_NM = this.convertStringAndTrim(dr["ＨＰ名称"].ToString()) ?? "";
                    rcMashiuchiKijun.HOOP_KEI_TYPE = this.convertInt(dr["ＨＰ径タイプ"].ToString()) ?? 0;
                    rcMashiuchiKijun.HOOP_KOTEI_KEI = this.convertInt(dr["ＨＰ固定径"].ToString()) ?? 10;
                    rcMashiuchiKijun.HOOP_TEI_LEN_SHIKI = this.convertStringAndTrim(dr["ＨＰ定着"].ToString());
                    rcMashiuchiKijun.HOOP_TEI_LEN_SHIKI = this.replaceStoL(rcMashiuchiKijun.HOOP_TEI_LEN_SHIKI);
                    rcMashiuchiKijun.HOOP_HON_TYPE = this.convertInt(dr["ＨＰ真数タイプ"].ToString()) ?? 0;
                    rcMashiuchiKijun.HOOP_HON_PITCH = this.convertInt(dr["ＨＰ真数ピッチ"].ToString()) ?? 200;
                    // The hoop minimum comes from the second minimum-thickness column, not the one
                    // read for the main bars.
                    rcMashiuchiKijun.HOOP_MIN_MASHI_ATSU = this.convertInt(dr["最小フカシ厚２"].ToString()) ?? 70;
                    this.HashiraMashiuchiKijun.Add(rcMashiuchiKijun);
                }
            }
        }
        /// <summary>
        /// Public read with a private setter. It remains null until
        /// CONVERT_DAT_HARI_MASHIUCHI_KIJUN runs.
        /// </summary>
        public List<K_RC_COMMON_LIB.DataObject.UserDataType.UdtHariMashiuchiKijun> HariMashiuchiKijun  { get; private set; }
        /// <summary>
        /// Rows whose key converts to 0 are control rows, not records. The value in their 主筋名称
        /// column names the key of the record to mark with KIJUNCHI_FLG. The list is then padded
        /// with copies of the KEY 1 record.
        /// </summary>
        private void CONVERT_DAT_HARI_MASHIUCHI_KIJUN()
        {
            this.HariMashiuchiKijun = new List<K_RC_COMMON_LIB.DataObject.UserDataType.UdtHariMashiuchiKijun>();
            string file_name = "梁フカシ基準";
            // Starting at 1 means that, without any key-0 row, the record with KEY 1 is the one
            // flagged.
            int? custom_NO = 1;
            int? key = 0;
            K_RC_COMMON_LIB.DataObject.UserDataType.UdtHariMashiuchiKijun rcMashiuchiKijun;

            if (dsOldData.Tables.Contains(file_name))
            {
                foreach (DataRow dr in dsOldData.Tables[file_name].Rows)
                {
                    // The same key variable feeds both the control-row test and the record's KEY.
                    key = this.convertInt(dr["キー"].ToString());
                    // A null key is not equal to 0, so a row with an unreadable key becomes a
                    // normal record.
                    if (key == 0)
                    {
                        // custom_NO only affects rows that come after this one. Rows read earlier
                        // were compared with the previous value, initially 1.
                        custom_NO = this.convertInt(dr["主筋名称"].ToString());
                        continue;
                    }

                    rcMashiuchiKijun = new K_RC_COMMON_LIB.DataObject.UserDataType.UdtHariMashiuchiKijun();
                    rcMashiuchiKijun.KEY = key;
                    // Lifted nullable equality applies. With custom_NO 3, only rows keyed 3 get
                    // true. If both key and custom_NO are null, they compare equal.
                    if (key == custom_NO)
                    {
                        rcMashiuchiKijun.KIJUNCHI_FLG = true;
                    }
                    else
                    {
                        rcMashiuchiKijun.KIJUNCHI_FLG = false;
                    }
                    rcMashiuchiKijun.SHUKIN_NM = this.convertStringAndTrim(dr["主筋名称"].ToString()) ?? "";
                    rcMashiuchiKijun.SHUKIN_KEI_TYPE = this.convertInt(dr["主筋径タイプ"].ToString()) ?? 0;
                    rcMashiuchiKijun.SHUKIN_KOTEI_KEI = this.convertInt(dr["主筋固定径"].ToString()) ?? 16;
                    rcMashiuchiKijun.SHUKIN_TEI_LEN_SHIKI = this.convertStringAndTrim(dr["主筋定着"].ToString());
                    rcMashiuchiKijun.SHUKIN_TEI_LEN_SHIKI = this.replaceStoL(rcMashiuchiKijun.SHUKIN_TEI_LEN_SHIKI);
                    rcMashiuchiKijun.SHUKIN_TGT_LEN_SHIKI = this.convertStringAndTrim(dr["主筋継手長さ"].ToString());
                    rcMashiuchiKijun.SHUKIN_TGT_LEN_SHIKI = this.replaceStoL(rcMashiuchiKijun.SHUKIN_TGT_LEN_SHIKI);
                    // This uses convertBool rather than convertBoolForFusezu, so the two helpers
                    // may parse the same text differently.
                    rcMashiuchiKijun.SHUKIN_ASETSU_FLG = this.convertBool(dr["主筋継手フラグ"].ToString()) ?? false;
                    rcMashiuchiKijun.SHUKIN_HON_TYPE = this.convertInt(dr["主筋真数タイプ"].ToString()) ?? 0;
                    // The beam defaults differ from the column ones. Here the fixed count is 2 and
                    // the pitch is 200.
                    rcMashiuchiKijun.SHUKIN_KOTEI_HON = this.convertInt(dr["主筋真数固定本数"].ToString()) ?? 2;
                    rcMashiuchiKijun.SHUKIN_HON_HARI_HABA = this.convertInt(dr["主筋真数梁巾"].ToString()) ?? 350;
                    rcMashiuchiKijun.SHUKIN_SHO_HON = this.convertInt(dr["主筋真数小本数"].ToString()) ?? 2;
                    rcMashiuchiKijun.SHUKIN_DAI_HON = this.convertInt(dr["主筋真数大本数"].ToString()) ?? 3;
                    rcMashiuchiKijun.SHUKIN_HON_PITCH = this.convertInt(dr["主筋真数ピッチ"].ToString()) ?? 200;
                    rcMashiuchiKijun.ST_NM = this.convertStringAndTrim(dr["ＳＴ名称"].ToString()) ?? "";
                    rcMashiuchiKijun.ST_KEI_TYPE = this.convertInt(dr["ＳＴ径タイプ"].ToString()) ?? 0;
                    rcMashiuchiKijun.ST_KOTEI_KEI = this.convertInt(dr["ＳＴ固定径"].ToString()) ?? 13;
                    rcMashiuchiKijun.ST_LEN_TYPE = this.convertInt(dr["ＳＴ長さタイプ"].ToString()) ?? 0;
                    rcMashiuchiKijun.ST_LEN_KEISU_1 = this.convertInt(dr["ＳＴ長さ１"].ToString()) ?? 0;
                    rcMashiuchiKijun.ST_LEN_KEISU_2 = this.convertInt(dr["ＳＴ長さ２"].ToString()) ?? 0;
                    rcMashiuchiKijun.ST_TEI_LEN_SHIKI = this.convertStringAndTrim(dr["ＳＴ定着"].ToString());
                    rcMashiuchiKijun.ST_TEI_LEN_SHIKI = this.replaceStoL(rcMashiuchiKijun.ST_TEI_LEN_SHIKI);
                    rcMashiuchiKijun.ST_TGT_LEN_SHIKI = this.convertStringAndTrim(dr["ＳＴ継手長さ"].ToString());
                    rcMashiuchiKijun.ST_TGT_LEN_SHIKI = this.replaceStoL(rcMashiuchiKijun.ST_TGT_LEN_SHIKI);
                    rcMashiuchiKijun.ST_HON_TYPE = this.convertInt(dr["ＳＴ真数タイプ"].ToString()) ?? 0;
                    rcMashiuchiKijun.ST_HON_PITCH = this.convertInt(dr["ＳＴ真数ピッチ"].ToString()) ?? 200;
                    rcMashiuchiKijun.HARA_NM = this.convertStringAndTrim(dr["腹筋名称"].ToString()) ?? "";
                    rcMashiuchiKijun.HARA_KEI_TYPE = this.convertInt(dr["腹筋径タイプ"].ToString()) ?? 0;
                    rcMashiuchiKijun.HARA_KOTEI_KEI = this.convertInt(dr["腹筋固定径"].ToString()) ?? 10;
                    rcMashiuchiKijun.HARA_TEI_LEN_SHIKI = this.convertStringAndTrim(dr["腹筋定着"].ToString());
                    rcMashiuchiKijun.HARA_TEI_LEN_SHIKI = this.replaceStoL(rcMashiuchiKijun.HARA_TEI_LEN_SHIKI);
                    rcMashiuchiKijun.HARA_TGT_LEN_SHIKI = this.convertStringAndTrim(dr["腹筋継手"].ToString());
                    rcMashiuchiKijun.HARA_TGT_LEN_SHIKI = this.replaceStoL(rcMashiuchiKijun.HARA_TGT_LEN_SHIKI);
                    rcMashiuchiKijun.HARA_HON_TYPE = this.convertInt(dr["腹筋真数タイプ"].ToString()) ?? 0;
                    rcMashiuchiKijun.HARA_KOTEI_HON = this.convertInt(dr["腹筋真数固定本数"].ToString()) ?? 0;
                    rcMashiuchiKijun.HARA_HON_PITCH = this.convertInt(dr["腹筋真数ピッチ"].ToString()) ?? 400;
                    // In this table a single minimum-thickness column applies to the whole record.
                    rcMashiuchiKijun.MIN_MASHI_ATSU = this.convertInt(dr["最小フカシ厚"].ToString()) ?? 70;
                    this.HariMashiuchiKijun.Add(rcMashiuchiKijun);
                }

                // Padding happens only inside the table-exists branch, so a missing table leaves
                // the list empty.
                int cnt = this.HariMashiuchiKijun.Count;
                if (cnt < 4)
                {
                    // hasKey1 is evaluated once. If no record has KEY 1, the loop condition is
                    // false from the start and nothing is added.
                    bool hasKey1 = this.HariMashiuchiKijun.Any(x => x.KEY == 1);
                    // The loop adds 4 - cnt entries. For example, with cnt 2 it runs for i = 1 and
                    // 2 and brings the list to four entries.
                    for (int i = 1; hasKey1 && i <= 4 - cnt; i++)
                    {
                        // Each pad is a deep copy of the entry with KEY 1, so editing a pad leaves
                        // the original untouched. No pads are added when no entry has KEY 1,
                        // including when the table held only the key-0 row.
                        rcMashiuchiKijun = CommonUtility.DeepCopy(this.HariMashiuchiKijun.Where(x => x.KEY == 1).First());
                        // Pads are never marked as the flagged entry, even when the copied KEY 1
                        // record was flagged.
                        rcMashiuchiKijun.KIJUNCHI_FLG = false;
                        // Count is read after each Add, so the new keys follow the list length.
                        // With two records present, the pads get KEY 3 and then KEY 4.
                        rcMashiuchiKijun.KEY = this.HariMashiuchiKijun.Count + 1;
                        this.HariMashiuchiKijun.Add(rcMashiuchiKijun);
                    }
                }
            }
        }

        /// <summary>
        /// Public read with a private setter. No method here assigns it.
        /// </summary>
        public List<K_RC_COMMON_LIB.DataObject.UserDataType.UdtYukaMashiuchiKijun> YukaMashiuchiKijun { get; private set; }
    }
}
