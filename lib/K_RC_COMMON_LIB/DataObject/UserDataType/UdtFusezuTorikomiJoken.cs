/*
 * Keeps one set of drawing import conditions as settable properties with no logic. Most flags are
 * non-nullable bools that start false. Besides the strings, only KEY, KISO_KAI_TORIKOMI_FLG,
 * MASHI_ZATSU_FLG and YUKA_TORIKOMI_SAKI may be null, so a reader must handle null for those
 * alone.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the drawing import conditions.
    /// </summary>
    public class UdtFusezuTorikomiJoken : KUserDataTypeBase
    {
        public int? KEY { get; set; }

        public bool? KISO_KAI_TORIKOMI_FLG { get; set; }

        /// <summary>
        /// ARC_HARI, ARC_KABE and ARC_PARA each pair a KATASHU_CD string with a WAKU_CHIKAN_FLG
        /// bool.
        /// </summary>
        public string ARC_HARI_KATASHU_CD { get; set; }

        public bool ARC_HARI_WAKU_CHIKAN_FLG { get; set; }

        public string ARC_KABE_KATASHU_CD { get; set; }

        public bool ARC_KABE_WAKU_CHIKAN_FLG { get; set; }

        public string ARC_PARA_KATASHU_CD { get; set; }

        public bool ARC_PARA_WAKU_CHIKAN_FLG { get; set; }

        public bool HARI_LIST_SHIJI_UCHINAKAUCHI_TORIKOMI_FLG { get; set; }

        public bool HARI_OKI_SLAB_KASANARI_HANTEI_FLG { get; set; }

        public bool HARI_SHUKIN_TEI_FLG_KISO_KAI { get; set; }

        public bool HARI_SHUKIN_TEI_FLG_OKUJO { get; set; }

        public bool HARI_SHUKIN_TEI_FLG_PENT_OKUJO { get; set; }

        public bool HASHIRA_DAKA_HARI_TENBA_HOSEI_FLG { get; set; }

        public bool HASHIRA_SHIGUCHI_HANI_MIN_FLG { get; set; }

        public bool KATA_SLAB_UE_TEI_HARI_HABA_KASAN_FLG { get; set; }

        public bool KEISHA_HARI_DO_KEISHA_HANTEI_FLG { get; set; }

        /// <summary>
        /// The two TORIKOMI_TYPE fields are plain ints, so they start at 0; this class does not
        /// check which values are valid.
        /// </summary>
        public int KEISHA_HARI_DO_KEISHA_TORIKOMI_TYPE { get; set; }

        public bool KEISHA_HARI_I_KEISHA_HANTEI_FLG { get; set; }

        public int KEISHA_HARI_I_KEISHA_TORIKOMI_TYPE { get; set; }

        public bool KOBAI_SLAB_TEI_FLG { get; set; }

        public bool? MASHI_ZATSU_FLG { get; set; }

        public bool SOBAN_SHITA_TEI_HARI_HABA_KASAN_FLG { get; set; }

        /// <summary>
        /// YUKA_KOBAI_KEISU_1 and YUKA_KOBAI_KEISU_2 are non-nullable ints, so both start at 0
        /// until set.
        /// </summary>
        public int YUKA_KOBAI_KEISU_1 { get; set; }

        public int YUKA_KOBAI_KEISU_2 { get; set; }

        public bool YUKA_KOBAI_UWA_WAKU_CHIKAN_FLG { get; set; }

        public string YUKA_KOBAI_UWA_WAKU_SHUBETSU_CD { get; set; }

        public bool? YUKA_TORIKOMI_SAKI { get; set; }
    }
}
