/*
 * Holds one row as auto-properties with no logic of its own. After the row-level UPDATE_CD, KEY,
 * HYOJI_JUN, ROW_COLOR, KIGO and MEMO come repeated groups, each of a string ZAI_CD with an int?
 * KEI plus counts, pitches or lengths. These groups cover CHUKYAKU_SHUKIN_1/2, CHUTO_SHUKIN_1/2,
 * SHIN_TEKIN, KEICHIGAI_1/2, HOKYO_1/2, the four HOOP_ sets, DAIYA, SP_SUB and KOSOKU. Almost
 * every property is nullable. KIGO_PRINT_FLG and CHUTO_CHUKYAKU_FLG are plain bool and start as
 * false, so for these two a missing value can't be told from false.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the column list.
    /// </summary>
    public class UdtHashiraList : KUserDataTypeBase
    {
        public string UPDATE_CD { get; set; }

        public int? KEY { get; set; }

        public int? HYOJI_JUN { get; set; }

        public int? ROW_COLOR { get; set; }

        public string KIGO { get; set; }

        public string KAI_CD_S { get; set; }

        public string KAI_CD_E { get; set; }

        public string MEMO { get; set; }

        /// <summary>
        /// CON_KYODO_CD and HALF_PC_CON_KYODO_CD are separate string codes; nothing here sets one
        /// from the other.
        /// </summary>
        public string CON_KYODO_CD { get; set; }

        public string HALF_PC_CON_KYODO_CD { get; set; }

        public string KATASHU_CD { get; set; }

        public string SHUKEI_BUI_MOJI { get; set; }

        /// <summary>
        /// Plain bool, not bool?: a new instance reads false, and null can't be stored.
        /// </summary>
        public bool KIGO_PRINT_FLG { get; set; }

        public string HASHIRA_SHUBETSU_KBN { get; set; }

        public string HASHIRA_KEIJO_KBN { get; set; }

        /// <summary>
        /// X_DANMEN_SUNPO and Y_DANMEN_SUNPO are int? here, while UdtHashiraListIndex carries
        /// decimal? X_DANMEN_SUNPO_METER and Y_DANMEN_SUNPO_METER.
        /// </summary>
        public int? X_DANMEN_SUNPO { get; set; }

        public int? Y_DANMEN_SUNPO { get; set; }

        /// <summary>
        /// Also a plain bool that defaults to false, like KIGO_PRINT_FLG.
        /// </summary>
        public bool CHUTO_CHUKYAKU_FLG { get; set; }

        public string CHUKYAKU_SHUKIN_1_ZAI_CD { get; set; }

        public int? CHUKYAKU_SHUKIN_1_KEI { get; set; }

        public int? CHUKYAKU_SHUKIN_1_HON { get; set; }

        public string CHUKYAKU_SHUKIN_2_ZAI_CD { get; set; }

        public int? CHUKYAKU_SHUKIN_2_KEI { get; set; }

        public int? CHUKYAKU_SHUKIN_2_HON { get; set; }

        public string CHUTO_SHUKIN_1_ZAI_CD { get; set; }

        public int? CHUTO_SHUKIN_1_KEI { get; set; }

        public int? CHUTO_SHUKIN_1_HON { get; set; }

        public string CHUTO_SHUKIN_2_ZAI_CD { get; set; }

        public int? CHUTO_SHUKIN_2_KEI { get; set; }

        public int? CHUTO_SHUKIN_2_HON { get; set; }

        public string SHIN_TEKIN_ZAI_CD { get; set; }

        public int? SHIN_TEKIN_KEI { get; set; }

        public int? SHIN_TEKIN_HON { get; set; }

        /// <summary>
        /// Each KEICHIGAI_ group has two ZAI_CD/KEI pairs, SHITA_ and UE_, but only one HON shared
        /// by both.
        /// </summary>
        public string KEICHIGAI_1_SHITA_ZAI_CD { get; set; }

        public int? KEICHIGAI_1_SHITA_KEI { get; set; }

        public string KEICHIGAI_1_UE_ZAI_CD { get; set; }

        public int? KEICHIGAI_1_UE_KEI { get; set; }

        public int? KEICHIGAI_1_HON { get; set; }

        public string KEICHIGAI_2_SHITA_ZAI_CD { get; set; }

        public int? KEICHIGAI_2_SHITA_KEI { get; set; }

        public string KEICHIGAI_2_UE_ZAI_CD { get; set; }

        public int? KEICHIGAI_2_UE_KEI { get; set; }

        public int? KEICHIGAI_2_HON { get; set; }

        /// <summary>
        /// HOKYO_1 and HOKYO_2 each add a string KBN and an int? LEN to the ZAI_CD, KEI and HON
        /// seen in the SHUKIN groups.
        /// </summary>
        public string HOKYO_1_KBN { get; set; }

        public string HOKYO_1_ZAI_CD { get; set; }

        public int? HOKYO_1_KEI { get; set; }

        public int? HOKYO_1_LEN { get; set; }

        public int? HOKYO_1_HON { get; set; }

        public string HOKYO_2_KBN { get; set; }

        public string HOKYO_2_ZAI_CD { get; set; }

        public int? HOKYO_2_KEI { get; set; }

        public int? HOKYO_2_LEN { get; set; }

        public int? HOKYO_2_HON { get; set; }

        /// <summary>
        /// Only the GAISHU sets carry PITCH, TYPE_KBN and YOSETSU_KASHO; the NAKAGO sets have just
        /// ZAI_CD, KEI, X_HON, Y_HON and LEN. HOOP_IPAN_GAISHU_KEI, _PITCH and _TYPE_KBN have the
        /// same types as IPAN_HOOP_KEI, IPAN_HOOP_PITCH and IPAN_HOOP_TYPE_KBN on UdtHashiraKijun.
        /// </summary>
        public string HOOP_IPAN_GAISHU_ZAI_CD { get; set; }

        public int? HOOP_IPAN_GAISHU_KEI { get; set; }

        public int? HOOP_IPAN_GAISHU_PITCH { get; set; }

        public string HOOP_IPAN_GAISHU_TYPE_KBN { get; set; }

        public int? HOOP_IPAN_GAISHU_X_HON { get; set; }

        public int? HOOP_IPAN_GAISHU_Y_HON { get; set; }

        public int? HOOP_IPAN_GAISHU_LEN { get; set; }

        public int? HOOP_IPAN_GAISHU_YOSETSU_KASHO { get; set; }

        public string HOOP_IPAN_NAKAGO_ZAI_CD { get; set; }

        public int? HOOP_IPAN_NAKAGO_KEI { get; set; }

        public int? HOOP_IPAN_NAKAGO_X_HON { get; set; }

        public int? HOOP_IPAN_NAKAGO_Y_HON { get; set; }

        public int? HOOP_IPAN_NAKAGO_LEN { get; set; }

        /// <summary>
        /// The SHIGUCHI sets repeat the IPAN sets property for property, with the same types.
        /// </summary>
        public string HOOP_SHIGUCHI_GAISHU_ZAI_CD { get; set; }

        public int? HOOP_SHIGUCHI_GAISHU_KEI { get; set; }

        public int? HOOP_SHIGUCHI_GAISHU_PITCH { get; set; }

        public string HOOP_SHIGUCHI_GAISHU_TYPE_KBN { get; set; }

        public int? HOOP_SHIGUCHI_GAISHU_X_HON { get; set; }

        public int? HOOP_SHIGUCHI_GAISHU_Y_HON { get; set; }

        public int? HOOP_SHIGUCHI_GAISHU_LEN { get; set; }

        public int? HOOP_SHIGUCHI_GAISHU_YOSETSU_KASHO { get; set; }

        public string HOOP_SHIGUCHI_NAKAGO_ZAI_CD { get; set; }

        public int? HOOP_SHIGUCHI_NAKAGO_KEI { get; set; }

        public int? HOOP_SHIGUCHI_NAKAGO_X_HON { get; set; }

        public int? HOOP_SHIGUCHI_NAKAGO_Y_HON { get; set; }

        public int? HOOP_SHIGUCHI_NAKAGO_LEN { get; set; }

        /// <summary>
        /// DAIYA and SP_SUB share one layout of ZAI_CD, KEI, PITCH, TYPE_KBN and LEN; KOSOKU has
        /// HON in place of TYPE_KBN.
        /// </summary>
        public string DAIYA_ZAI_CD { get; set; }

        public int? DAIYA_KEI { get; set; }

        public int? DAIYA_PITCH { get; set; }

        public string DAIYA_TYPE_KBN { get; set; }

        public int? DAIYA_LEN { get; set; }

        public string SP_SUB_ZAI_CD { get; set; }

        public int? SP_SUB_KEI { get; set; }

        public int? SP_SUB_PITCH { get; set; }

        public string SP_SUB_TYPE_KBN { get; set; }

        public int? SP_SUB_LEN { get; set; }

        public string KOSOKU_ZAI_CD { get; set; }

        public int? KOSOKU_KEI { get; set; }

        public int? KOSOKU_PITCH { get; set; }

        public int? KOSOKU_LEN { get; set; }

        public int? KOSOKU_HON { get; set; }

        /// <summary>
        /// SEQ is separate from KEY and HYOJI_JUN, and nothing here keeps the three in step.
        /// </summary>
        public int? SEQ { get; set; }
    }
}
