/*
 * Carries one row of calculation conditions as settable properties with no behavior. Nullable
 * int?, decimal? and bool? members read null until assigned. Plain int, decimal and bool members
 * read 0, 0m or false, so for those a missing value and a real zero or false look the same. No
 * single rule decides which kind a member is. Numbered families such as KAKARI_n, GEN_ATSU_n and
 * OMNIA_ATSU_n are split between the two kinds by number, so a caller must check each member's
 * type before reading it.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataTypeSS
{
    /// <summary>
    /// A row of the calculation Joken.
    /// </summary>
    public class UdtKeisanJoken : KUserDataTypeBase
    {
        /// <summary>
        /// KAKARI_2 to _5 are int?, while KAKARI_1, _6 and _7 further down are plain int. An unset
        /// KAKARI_3 therefore reads null, but an unset KAKARI_6 reads 0.
        /// </summary>
        public int? KAKARI_2 { get; set; }

        public int? KAKARI_3 { get; set; }

        public int? KAKARI_4 { get; set; }

        public int? KAKARI_5 { get; set; }

        /// <summary>
        /// Only GEN_ATSU_3, GEN_ATSU_4 and OMNIA_ATSU_5 are nullable. GEN_ATSU_1, 2, 5, 6 and 7 and
        /// OMNIA_ATSU_1 to 4, 6 and 7 are plain int.
        /// </summary>
        public int? GEN_ATSU_3 { get; set; }

        public int? GEN_ATSU_4 { get; set; }

        public int? OMNIA_ATSU_5 { get; set; }

        /// <summary>
        /// There is one decimal? member per number: 6, 9, 10, 13, 16, 19, 22, 25, 28, 29, 32, 35,
        /// 38, 41 and 51. They are declared in text order, with D_10 first and D_6 and D_9 last. No
        /// array or lookup exists, so code that picks a member by number must name it explicitly.
        /// </summary>
        public decimal? D_10_COUPLER_LEN { get; set; }

        public decimal? D_13_COUPLER_LEN { get; set; }

        public decimal? D_16_COUPLER_LEN { get; set; }

        public decimal? D_19_COUPLER_LEN { get; set; }

        public decimal? D_22_COUPLER_LEN { get; set; }

        public decimal? D_25_COUPLER_LEN { get; set; }

        public decimal? D_28_COUPLER_LEN { get; set; }

        public decimal? D_29_COUPLER_LEN { get; set; }

        public decimal? D_32_COUPLER_LEN { get; set; }

        public decimal? D_35_COUPLER_LEN { get; set; }

        public decimal? D_38_COUPLER_LEN { get; set; }

        public decimal? D_41_COUPLER_LEN { get; set; }

        public decimal? D_51_COUPLER_LEN { get; set; }

        public decimal? D_6_COUPLER_LEN { get; set; }

        public decimal? D_9_COUPLER_LEN { get; set; }

        /// <summary>
        /// The flags in this block are bool?, so each can be null, true or false, and a test of ==
        /// true treats null as off.
        /// </summary>
        public bool? HARI_TEI_KASAN_FLG { get; set; }

        public bool? HASHIRA_HALF_PC_KANZASHI_PC_SHUKEI_FLG { get; set; }

        public bool? HASHIRA_HALF_PC_SHIGUCHI_HOOP_PC_SHUKEI_FLG { get; set; }

        public bool? HASHIRA_HOOP_HARI_ST_KIKAISHIKI_TGTB_CHOSEI_FLG { get; set; }

        public bool? HASHIRA_KEICHIGAI_ASETSU_FLG { get; set; }

        public bool? HASHIRA_KIKAISHIKI_TGT_ZAI_CHIKAN_FLG { get; set; }

        public bool? HASHIRA_PLATE_ZAI_CHIKAN_FLG { get; set; }

        public bool? HASHIRA_SAIJO_KANZASHI_CALC_FLG { get; set; }

        /// <summary>
        /// This is an int? setting declared among the HASHIRA_ bool? flags.
        /// </summary>
        public int? HASHIRA_SHUKIN_DOUITSU_KEI_BETSU_ZAI_CALC_TYPE { get; set; }

        public bool? HASHIRA_TEI_PLATE_HOKYO_FLG { get; set; }

        public bool? KISO_GAISHU_YOT_CALC_FLG { get; set; }

        public int? TEIJAKU_CALC_TYPE { get; set; }

        /// <summary>
        /// TEKIN_JICHOU_n and TEKIN_KIZAMI_n run from 1 to 5 and pair by number; all ten are
        /// decimal?.
        /// </summary>
        public decimal? TEKIN_JICHOU_1 { get; set; }

        public decimal? TEKIN_JICHOU_2 { get; set; }

        public decimal? TEKIN_JICHOU_3 { get; set; }

        public decimal? TEKIN_JICHOU_4 { get; set; }

        public decimal? TEKIN_JICHOU_5 { get; set; }

        public decimal? TEKIN_KIZAMI_1 { get; set; }

        public decimal? TEKIN_KIZAMI_2 { get; set; }

        public decimal? TEKIN_KIZAMI_3 { get; set; }

        public decimal? TEKIN_KIZAMI_4 { get; set; }

        public decimal? TEKIN_KIZAMI_5 { get; set; }

        /// <summary>
        /// The T_n_COUPLER_LEN family covers more numbers than the D_ family and is also declared
        /// in text order. Where a number appears in both families, the two values are kept in
        /// separate members.
        /// </summary>
        public decimal? T_10_COUPLER_LEN { get; set; }

        public decimal? T_12_COUPLER_LEN { get; set; }

        public decimal? T_13_COUPLER_LEN { get; set; }

        public decimal? T_14_COUPLER_LEN { get; set; }

        public decimal? T_16_COUPLER_LEN { get; set; }

        public decimal? T_18_COUPLER_LEN { get; set; }

        public decimal? T_19_COUPLER_LEN { get; set; }

        public decimal? T_20_COUPLER_LEN { get; set; }

        public decimal? T_22_COUPLER_LEN { get; set; }

        public decimal? T_25_COUPLER_LEN { get; set; }

        public decimal? T_28_COUPLER_LEN { get; set; }

        public decimal? T_29_COUPLER_LEN { get; set; }

        public decimal? T_30_COUPLER_LEN { get; set; }

        public decimal? T_32_COUPLER_LEN { get; set; }

        public decimal? T_35_COUPLER_LEN { get; set; }

        public decimal? T_36_COUPLER_LEN { get; set; }

        public decimal? T_38_COUPLER_LEN { get; set; }

        public decimal? T_40_COUPLER_LEN { get; set; }

        public decimal? T_41_COUPLER_LEN { get; set; }

        public decimal? T_43_COUPLER_LEN { get; set; }

        public decimal? T_50_COUPLER_LEN { get; set; }

        public decimal? T_51_COUPLER_LEN { get; set; }

        public decimal? T_57_COUPLER_LEN { get; set; }

        public decimal? T_6_COUPLER_LEN { get; set; }

        public decimal? T_8_COUPLER_LEN { get; set; }

        public decimal? T_9_COUPLER_LEN { get; set; }

        /// <summary>
        /// KEY is the same nullable int? key as in the other rows, although here it is declared
        /// partway through the class.
        /// </summary>
        public int? KEY { get; set; }

        public int? YUKA_TEI_SHIJI_YOT { get; set; }

        /// <summary>
        /// SLIT_ATSU_AUTO_CALC_TYPE_SUIHEI is int?, but SLIT_ATSU_AUTO_CALC_TYPE further down is
        /// plain int. Both ATSU partners are int?.
        /// </summary>
        public int? SLIT_ATSU_AUTO_CALC_TYPE_SUIHEI { get; set; }

        public int? SLIT_ATSU_AUTO_CALC_ATSU_SUIHEI { get; set; }

        public bool? HARI_TAN_OKIKAE_FLG { get; set; }

        public int? HARI_TAN_TGT_KASHO_KASAN_TYPE { get; set; }

        /// <summary>
        /// The CHIKAKABE_, KABE_, SOBAN_ and YUKA_ GASATSU settings each pair a plain bool FLG with
        /// a plain int KEI, so both read false and 0 until set.
        /// </summary>
        public bool CHIKAKABE_GASATSU_FLG { get; set; }

        public int CHIKAKABE_GASATSU_KEI { get; set; }

        public bool? CUTOFF_YOT_AUTO_CALC_FLG { get; set; }

        public int GEN_ATSU_1 { get; set; }

        public int GEN_ATSU_2 { get; set; }

        public int GEN_ATSU_5 { get; set; }

        public int GEN_ATSU_6 { get; set; }

        public int GEN_ATSU_7 { get; set; }

        public bool GEN_ATSU_BUN_CON_MIKOURYO_FLG { get; set; }

        /// <summary>
        /// HAKO_HANCHI pairs an int? HON and KEI with a ZAI_CD string.
        /// </summary>
        public int? HAKO_HANCHI_HON { get; set; }

        public int? HAKO_HANCHI_KEI { get; set; }

        public string HAKO_HANCHI_ZAI_CD { get; set; }

        public bool HARI_HALF_PC_NIDANUKE_PC_SHUKEI_FLG { get; set; }

        public bool HARI_HALF_PC_SHUKIN_UWA_PC_SHUKEI_FLG { get; set; }

        public bool HARI_HALF_PC_ST_PC_SHUKEI_FLG { get; set; }

        public int HARI_HIPARI_TEKIN_TEI_TYPE { get; set; }

        public int? HARI_HIPARI_TEKIN_TEI_YOT { get; set; }

        public bool? HARI_KIKAISHIKI_TGT_ZAI_CHIKAN_FLG { get; set; }

        /// <summary>
        /// HENSHU_HANI_E and HENSHU_HANI_S are plain decimal, so a row that sets neither reads as a
        /// range from 0 to 0.
        /// </summary>
        public decimal HENSHU_HANI_E { get; set; }

        public decimal HENSHU_HANI_S { get; set; }

        public bool KABE_GASATSU_FLG { get; set; }

        public int KABE_GASATSU_KEI { get; set; }

        public bool KABE_HABADOME_HON_KASAN_FLG { get; set; }

        public bool KABE_HALF_PC_TEKIN_PC_SHUKEI_FLG { get; set; }

        public bool KABE_KAIKO_YOKOKIN_GEN_TGT_HIKASAN_FLG { get; set; }

        public bool KABE_TOME_CALC_FLG { get; set; }

        public bool KAIKO_CAP_CALC_FLG { get; set; }

        public bool KAIKO_SLIT_HOKYO_CALC_FLG { get; set; }

        public int KAKARI_1 { get; set; }

        public int KAKARI_6 { get; set; }

        public int KAKARI_7 { get; set; }

        /// <summary>
        /// The KANZASHI_ auto-calc settings match the TEKIN_KADAI_ settings member for member: FLG
        /// is bool?, TYPE, DAISU and TAN_SUNPO are int?, and KANKAKU_PITCH is plain int.
        /// </summary>
        public bool? KANZASHI_AUTO_CALC_FLG { get; set; }

        public int? KANZASHI_AUTO_CALC_TYPE { get; set; }

        public int? KANZASHI_DAISU { get; set; }

        public int KANZASHI_KANKAKU_PITCH { get; set; }

        public int? KANZASHI_TAN_SUNPO { get; set; }

        public bool KATA_CORNER_TEI_NON_CALC_FLG { get; set; }

        public int? KBARI_HANCHI_LEN_CALC_TYPE { get; set; }

        public int KOSHO_WAKU_BORDER { get; set; }

        public bool L2_IGAI_HASHIRA_HABA_KASAN_FLG { get; set; }

        public int OMNIA_ATSU_1 { get; set; }

        public int OMNIA_ATSU_2 { get; set; }

        public int OMNIA_ATSU_3 { get; set; }

        public int OMNIA_ATSU_4 { get; set; }

        public int OMNIA_ATSU_6 { get; set; }

        public int OMNIA_ATSU_7 { get; set; }

        public int RBARI_RYOGAWA_TGT_TYPE { get; set; }

        public bool SLEEVE_TATEKIN_MASHI_KASAN_FLG { get; set; }

        public int? SLIT_ATSU_AUTO_CALC_ATSU { get; set; }

        public int SLIT_ATSU_AUTO_CALC_TYPE { get; set; }

        public bool SLIT_HOKYO_AUTO_CALC_FLG { get; set; }

        public bool SLIT_HOKYO_SHUKIN_TEI_MINUS_FLG { get; set; }

        public bool SLIT_M_CALC_KAIKO_JOIN_NASHI_MINUS_FLG { get; set; }

        public bool SLIT_TSUNAGI_FLG { get; set; }

        /// <summary>
        /// SLIT_TSUNAGI_LEN_SHIKI is a string that stays null until set, next to the plain bool
        /// SLIT_TSUNAGI_FLG.
        /// </summary>
        public string SLIT_TSUNAGI_LEN_SHIKI { get; set; }

        public bool SOBAN_GASATSU_FLG { get; set; }

        public int SOBAN_GASATSU_KEI { get; set; }

        public bool TATEKIN_KAIKO_GASATSU_MINUS_FLG { get; set; }

        public int TATEKIN_SHIJI_TTHOKYO_CALC_TYPE { get; set; }

        public bool? TEI_PLATE_ZAI_CHIKAN_FLG { get; set; }

        /// <summary>
        /// TEKIN_CALC_SHOSU_KETA_TYPE is a plain int, so an unassigned value reads 0.
        /// </summary>
        public int TEKIN_CALC_SHOSU_KETA_TYPE { get; set; }

        public bool? TEKIN_KADAI_AUTO_CALC_FLG { get; set; }

        public int? TEKIN_KADAI_AUTO_CALC_TYPE { get; set; }

        public int? TEKIN_KADAI_DAISU { get; set; }

        public int TEKIN_KADAI_KANKAKU_PITCH { get; set; }

        public int? TEKIN_KADAI_TAN_SUNPO { get; set; }

        public int TEKIN_SHUKEI_TANI_TYPE { get; set; }

        /// <summary>
        /// TOPCON_ATSU is a plain int that reads 0 when not set.
        /// </summary>
        public int TOPCON_ATSU { get; set; }

        public bool YOKOKIN_KAIKO_GASATSU_MINUS_FLG { get; set; }

        public bool YUKA_GASATSU_FLG { get; set; }

        public int YUKA_GASATSU_KEI { get; set; }

        /// <summary>
        /// YUKA_HABADOME_HON_KASAN_FLG is a plain bool, like KABE_HABADOME_HON_KASAN_FLG above.
        /// </summary>
        public bool YUKA_HABADOME_HON_KASAN_FLG { get; set; }
    }
}
