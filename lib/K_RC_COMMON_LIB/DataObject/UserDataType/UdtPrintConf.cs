/*
 * Holds one row of print settings as a flat set of properties on KUserDataTypeBase, with no logic.
 * Most members are bool flags, which are not nullable and so read false when unset, while codes,
 * sequences, date parts and page defaults are int? and stay null until given. Several groups share
 * one layout: a HANI_SHITEI_FLG, a pair of _1/_2 code fields and, for most of them, a KAI_SEQ
 * _S/_E pair for each code.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// The print settings of a property (one row).
    /// </summary>
    public class UdtPrintConf : KUserDataTypeBase
    {
        /// <summary>
        /// CALCSHEET_BUI_CD_1 and _2 are paired by name with KAI_SEQ_1_S/_1_E and KAI_SEQ_2_S/_2_E;
        /// the class itself does not check that a start is at most its end.
        /// </summary>
        public int? CALCSHEET_BUI_CD_1 { get; set; }

        public int? CALCSHEET_BUI_CD_2 { get; set; }

        public bool CALCSHEET_HANI_SHITEI_FLG { get; set; }

        /// <summary>
        /// Either bound can be null, and nothing in the class rejects a null bound paired with a
        /// set one.
        /// </summary>
        public int? CALCSHEET_KAI_SEQ_1_E { get; set; }

        public int? CALCSHEET_KAI_SEQ_1_S { get; set; }

        public int? CALCSHEET_KAI_SEQ_2_E { get; set; }

        public int? CALCSHEET_KAI_SEQ_2_S { get; set; }

        public bool CALCSHEET_KUTAI_KBN_BETSU_PRINT_FLG { get; set; }

        /// <summary>
        /// The GAIKO_CALCSHEET group repeats the CALCSHEET range layout with GAIKO_CD_1 and _2 in
        /// place of BUI_CD_1 and _2.
        /// </summary>
        public int? GAIKO_CALCSHEET_GAIKO_CD_1 { get; set; }

        public int? GAIKO_CALCSHEET_GAIKO_CD_2 { get; set; }

        public bool GAIKO_CALCSHEET_HANI_SHITEI_FLG { get; set; }

        public int? GAIKO_CALCSHEET_KAI_SEQ_1_E { get; set; }

        public int? GAIKO_CALCSHEET_KAI_SEQ_1_S { get; set; }

        public int? GAIKO_CALCSHEET_KAI_SEQ_2_E { get; set; }

        public int? GAIKO_CALCSHEET_KAI_SEQ_2_S { get; set; }

        /// <summary>
        /// GAIKO_KUTAI_KBN_CD_S and _E are a separate int? pair with their own HANI_SHITEI_FLG, in
        /// the same form as KUTAI_KBN_CD_S and _E further down.
        /// </summary>
        public int? GAIKO_KUTAI_KBN_CD_E { get; set; }

        public int? GAIKO_KUTAI_KBN_CD_S { get; set; }

        public bool GAIKO_KUTAI_KBN_HANI_SHITEI_FLG { get; set; }

        /// <summary>
        /// The KAIKIGO_SUMMARY group again follows the BUI_CD_1/_2 plus four KAI_SEQ layout.
        /// </summary>
        public bool KAIKIGO_DOUITSU_KIGO_SHUKEI_FLG { get; set; }

        public int? KAIKIGO_SUMMARY_BUI_CD_1 { get; set; }

        public int? KAIKIGO_SUMMARY_BUI_CD_2 { get; set; }

        public bool KAIKIGO_SUMMARY_HANI_SHITEI_FLG { get; set; }

        public int? KAIKIGO_SUMMARY_KAI_SEQ_1_E { get; set; }

        public int? KAIKIGO_SUMMARY_KAI_SEQ_1_S { get; set; }

        public int? KAIKIGO_SUMMARY_KAI_SEQ_2_E { get; set; }

        public int? KAIKIGO_SUMMARY_KAI_SEQ_2_S { get; set; }

        public bool KAI_BUI_RC_PC_KONZAI_FLG { get; set; }

        /// <summary>
        /// KIGOKAI_SUMMARY has only the two BUI_CD members and its flag, with no KAI_SEQ pairs,
        /// unlike the other ranged groups.
        /// </summary>
        public int? KIGOKAI_SUMMARY_BUI_CD_1 { get; set; }

        public int? KIGOKAI_SUMMARY_BUI_CD_2 { get; set; }

        public bool KIGOKAI_SUMMARY_HANI_SHITEI_FLG { get; set; }

        public int? KUTAI_KBN_CD_E { get; set; }

        public int? KUTAI_KBN_CD_S { get; set; }

        public bool KUTAI_KBN_HANI_SHITEI_FLG { get; set; }

        public bool KUTAI_KBN_TOTAL_PRINT_FLG { get; set; }

        public bool KUTAI_ZAIRYO_CHIKA_CHIJO_BETSU_FLG { get; set; }

        /// <summary>
        /// The four TEIJAKU_SUMMARY switches are independent bools; nothing here stops several of
        /// them being true at once.
        /// </summary>
        public bool TEIJAKU_SUMMARY_BUI_FLG { get; set; }

        public bool TEIJAKU_SUMMARY_DAISHUKEI_FLG { get; set; }

        public bool TEIJAKU_SUMMARY_HANI_SHITEI_FLG { get; set; }

        public bool TEIJAKU_SUMMARY_KAI_FLG { get; set; }

        /// <summary>
        /// From here the members are mostly single bool switches, each false on a new instance.
        /// </summary>
        public bool BUI_HIKAKU_HYO_FLG { get; set; }

        public bool BUI_KIJUN_LIST_FLG { get; set; }

        public bool BUI_SUMMARY_FLG { get; set; }

        public bool BUIKAI_SUMMARY_FLG { get; set; }

        public bool BUKEN_GAIYO_FLG { get; set; }

        public bool CALCSHEET_BUGAKARI_PRINT_FLG { get; set; }

        public bool CALCSHEET_BUGAKARI_PRINT_FLG_2 { get; set; }

        public bool CALCSHEET_FLG { get; set; }

        public bool CALCSHEET_ID_PRINT_FLG { get; set; }

        /// <summary>
        /// The same DEFALUT spelling is used by the GAIKO_CALCSHEET, KAIKIGO_SUMMARY and
        /// KIGOKAI_SUMMARY page members, so searches for these need that spelling.
        /// </summary>
        public int? CALCSHEET_PAGE_DEFALUT { get; set; }

        public bool CALCSHEET_TEKIN_KEISANSHIKI_PRINT_FLG { get; set; }

        public bool DANMEN_LIST_FLG { get; set; }

        /// <summary>
        /// The date is held as three int? parts plus a DT_FORMAT string and DT_PRINT_FLG; the class
        /// does not check that the parts form a real date, so DT_MONTH 13 is stored as given.
        /// </summary>
        public int? DT_DAY { get; set; }

        public string DT_FORMAT { get; set; }

        public int? DT_MONTH { get; set; }

        public bool DT_PRINT_FLG { get; set; }

        public int? DT_YEAR { get; set; }

        public bool ERROR_LIST_FLG { get; set; }

        public bool FILE_NM_PRINT_FLG { get; set; }

        public bool GAIKO_CALCSHEET_FLG { get; set; }

        public int? GAIKO_CALCSHEET_PAGE_DEFALUT { get; set; }

        public bool GAIKO_SUMMARY_FLG { get; set; }

        public bool GROUT_FLG { get; set; }

        public bool HIKAKU_HYO_YOSEKI_RATIO_PRINT_FLG { get; set; }

        public bool KABE_SLIT_CALCSHEET_FLG { get; set; }

        public bool KABE_SLIT_SUMMARY_FLG { get; set; }

        public bool KAI_BUI_KEISEN_PRINT_FLG { get; set; }

        public bool KAI_HIKAKU_HYO_FLG { get; set; }

        public bool KAI_SOGO_KOZO_RATIO_HYO_FLG { get; set; }

        public bool KAI_SUMMARY_FLG { get; set; }

        public bool KAIBUI_SUMMARY_FLG { get; set; }

        public bool KAIKIGO_SUMMARY_FLG { get; set; }

        public int? KAIKIGO_SUMMARY_PAGE_DEFALUT { get; set; }

        public bool KEISANSHO_TATEGU_KIGO_HYOZI_FLG { get; set; }

        /// <summary>
        /// KEY is an int? that stays null until set; the class adds nothing to enforce its
        /// uniqueness.
        /// </summary>
        public int? KEY { get; set; }

        public bool KIGO_CHECK_LIST_FLG { get; set; }

        public bool KIGOKAI_SUMMARY_FLG { get; set; }

        public int? KIGOKAI_SUMMARY_PAGE_DEFALUT { get; set; }

        public bool KOGUCHI_SUMMARY_FLG { get; set; }

        public bool KOSHO_WAKU_SUMMARY_FLG { get; set; }

        public bool PC_BUGAKARI_SOGO_KOZO_RATIO_HYO_FLG { get; set; }

        public bool PC_HASHIRA_UCHI_TEI_TEKIN_FLG { get; set; }

        public bool PC_SUMMARY_FLG { get; set; }

        public bool RC_KUTAI_ZAIRYO_SUMMARY_FLG { get; set; }

        public bool RELAY_JOINT_FLG { get; set; }

        public bool S_HASHIRA_HARI_DAISU_FLG { get; set; }

        public bool SLEEVE_DAISU_FLG { get; set; }

        public bool SOGO_KOZO_RATIO_HYO_FLG { get; set; }

        public bool SRC_KANZASHI_CALCSHEET_FLG { get; set; }

        public bool SRC_KANZASHI_SUMMARY_FLG { get; set; }

        public bool TEI_PLATE_CALCSHEET_FLG { get; set; }

        public bool TEI_PLATE_SUMMARY_FLG { get; set; }

        public bool TEIJAKU_BUI_SUMMARY_FLG { get; set; }

        public bool TEIJAKU_BUIKAI_SUMMARY_FLG { get; set; }

        public bool TEIJAKU_KAI_SUMMARY_FLG { get; set; }

        public bool TEIJAKU_SUMMARY_FLG { get; set; }

        public bool TEKIN_KADAI_CALCSHEET_FLG { get; set; }

        public bool TEKIN_KADAI_SUMMARY_FLG { get; set; }

        public bool TEKOTSU_BUI_SUMMARY_FLG { get; set; }

        public bool TEKOTSU_CALCSHEET_FLG { get; set; }

        /// <summary>
        /// TEKOTSU_KOZAI_TANI is a plain int, not int?, so an unset value reads 0 rather than null,
        /// unlike every other numeric setting here.
        /// </summary>
        public int TEKOTSU_KOZAI_TANI { get; set; }

        public bool TEKOTSU_ROSS_FLG { get; set; }

        public bool TEKOTSU_SUMMARY_DAISHUKEI_FLG { get; set; }

        public bool TOME_FLG { get; set; }

        public bool YUKA_SHIRYO_LIST_FLG { get; set; }

        public bool ZATSU_SHIRYO_LIST_FLG { get; set; }
    }
}
