/*
 * Holds one row of settable values on a KUserDataTypeBase subclass with no logic, declared in name
 * order up to UCHI_SUNPO_Y_METER and then INPUT_KBN, PROOF_NO and SHUKEI_FLG. It takes most of
 * UdtYukaHiroi's members, but the SUNPO, ATSU and LEN members that are int? there appear here as
 * decimal? with a _METER suffix, so they can hold fractions and any conversion from the int values
 * is done by whoever sets them.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the slab calculation takeoff data.
    /// </summary>
    public class UdtYukaKeisanHiroiData : KUserDataTypeBase
    {
        public int? ID { get; set; }
        public string JOIN_BUI_MOJI_X_1 { get; set; }
        public string JOIN_BUI_MOJI_X_2 { get; set; }
        public string JOIN_BUI_MOJI_Y_1 { get; set; }
        public string JOIN_BUI_MOJI_Y_2 { get; set; }
        public string JOIN_KIGO_X_1 { get; set; }
        public string JOIN_KIGO_X_2 { get; set; }
        public string JOIN_KIGO_Y_1 { get; set; }
        public string JOIN_KIGO_Y_2 { get; set; }
        /// <summary>
        /// The four JOIN_MASHI_ATSU and four JOIN_SUNPO _METER members keep the X_1, X_2, Y_1, Y_2
        /// pattern of UdtYukaHiroi, now as decimal?.
        /// </summary>
        public decimal? JOIN_MASHI_ATSU_X_1_METER { get; set; }
        public decimal? JOIN_MASHI_ATSU_X_2_METER { get; set; }
        public decimal? JOIN_MASHI_ATSU_Y_1_METER { get; set; }
        public decimal? JOIN_MASHI_ATSU_Y_2_METER { get; set; }
        public decimal? JOIN_SUNPO_X_1_METER { get; set; }
        public decimal? JOIN_SUNPO_X_2_METER { get; set; }
        public decimal? JOIN_SUNPO_Y_1_METER { get; set; }
        public decimal? JOIN_SUNPO_Y_2_METER { get; set; }
        public int? KAIKO_HOKYO_HON_X { get; set; }
        public int? KAIKO_HOKYO_HON_Y { get; set; }
        public int? KAIKO_HOKYO_NANA { get; set; }
        /// <summary>
        /// KAIKO_KEI, the KAIKO_HOKYO counts, KASHO and KISO_TORIAI_KASHO stay int? as in
        /// UdtYukaHiroi; only the _METER members changed type.
        /// </summary>
        public int? KAIKO_KEI { get; set; }
        public string KAIKO_ZAI_CD { get; set; }
        public int? KASHO { get; set; }
        public string KATASHU_CD_SOKO { get; set; }
        public string KATASHU_CD_SOKUMEN { get; set; }
        public string KATASHU_CD_UE { get; set; }
        public int? KISO_TORIAI_KASHO { get; set; }
        public decimal? KISO_TORIAI_SUNPO_X_METER { get; set; }
        public decimal? KISO_TORIAI_SUNPO_Y_METER { get; set; }
        public decimal? KOSHO_BUN_SOKO_SUNPO_X_METER { get; set; }
        public decimal? KOSHO_BUN_SOKO_SUNPO_Y_METER { get; set; }
        public decimal? KOSHO_BUN_SOKUMEN_ATSU_METER { get; set; }
        public decimal? KOSHO_BUN_TEIMEN_LEN_METER { get; set; }
        public string MINUS_SHIJI { get; set; }
        public string RINSETSU_YUKA_SHIJI_X_1 { get; set; }
        public string RINSETSU_YUKA_SHIJI_X_2 { get; set; }
        public string RINSETSU_YUKA_SHIJI_Y_1 { get; set; }
        public string RINSETSU_YUKA_SHIJI_Y_2 { get; set; }
        public int? SEQ { get; set; }
        public string TANCHO_GYAKU_SHIJI { get; set; }
        public string TEI_KBN_X_1 { get; set; }
        public string TEI_KBN_X_2 { get; set; }
        public string TEI_KBN_Y_1 { get; set; }
        public string TEI_KBN_Y_2 { get; set; }
        public string TGT_SHIJI_X { get; set; }
        public string TGT_SHIJI_Y { get; set; }
        public decimal? UCHI_SUNPO_X_METER { get; set; }
        public decimal? UCHI_SUNPO_Y_METER { get; set; }
        public string INPUT_KBN { get; set; }
        public int? PROOF_NO { get; set; }
        /// <summary>
        /// SHUKEI_FLG is a string, not a bool, so any flag meaning depends on the text the caller
        /// stores and compares.
        /// </summary>
        public string SHUKEI_FLG { get; set; }
    }
}
