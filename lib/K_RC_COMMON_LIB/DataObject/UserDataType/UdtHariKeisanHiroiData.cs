/*
 * Holds one beam takeoff row as nullable settable properties on KUserDataTypeBase, with no logic.
 * Members are declared in ordinal alphabetical order, so HIDARI_KBN falls between HIDARI_J_METER
 * and HIDARI_K_METER, because 'B' sorts before '_'. Many members carry a _METER suffix and are
 * decimal?, where UdtHariHiroi has an int? under the bare name. Code, KBN and KIGO members stay
 * strings, and counts and keys stay int?.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the beam calculation takeoff data.
    /// </summary>
    public class UdtHariKeisanHiroiData : KUserDataTypeBase
    {
        /// <summary>
        /// UdtHariHiroi's UPDATE_CD, HYOJI_JUN, ROW_COLOR, BUI_MOJI, SHUKEI_KAI_CD and MEMO have no
        /// member here, so a copy by name between the two leaves those unset.
        /// </summary>
        public string ANCHOR_KBN { get; set; }
        /// <summary>
        /// BUI_CD is an int? with no plain BUI_MOJI beside it. The other BUI_MOJI members here are
        /// the KOGUCHI_GEN and PC_JOIN_ strings.
        /// </summary>
        public int? BUI_CD { get; set; }
        public string BUI_MOJI_HIDARI_KOGUCHI_GEN { get; set; }
        public string BUI_MOJI_MIGI_KOGUCHI_GEN { get; set; }
        public string CUTOFF_HIDARI_SHITA { get; set; }
        public string CUTOFF_HIDARI_UE { get; set; }
        public string CUTOFF_MIGI_SHITA { get; set; }
        public string CUTOFF_MIGI_UE { get; set; }
        public string CUTOFF_YOT_HIDARI_SHITA { get; set; }
        public string CUTOFF_YOT_HIDARI_UE { get; set; }
        public string CUTOFF_YOT_MIGI_SHITA { get; set; }
        public string CUTOFF_YOT_MIGI_UE { get; set; }
        /// <summary>
        /// Like every _METER member here, this decimal? can hold a fraction such as 0.15, which the
        /// int? FUKASHI_ATSU_ members of UdtHariHiroi cannot.
        /// </summary>
        public decimal? FUKASHI_ATSU_HIDARI_METER { get; set; }
        public decimal? FUKASHI_ATSU_MIGI_METER { get; set; }
        public decimal? FUKASHI_ATSU_SHITA_METER { get; set; }
        public decimal? FUKASHI_ATSU_UE_METER { get; set; }
        public decimal? HARI_MAHASHIRA_HABA_SUNPO_METER { get; set; }
        /// <summary>
        /// HARI_SU stays int? with no _METER suffix, as in UdtHariHiroi.
        /// </summary>
        public int? HARI_SU { get; set; }
        public decimal? HIDARI_H_METER { get; set; }
        public decimal? HIDARI_I_METER { get; set; }
        public decimal? HIDARI_J_METER { get; set; }
        public string HIDARI_KBN { get; set; }
        public decimal? HIDARI_K_METER { get; set; }
        public decimal? HIDARI_SUNPO_METER { get; set; }
        /// <summary>
        /// HIROI_KEY, INPUT_KBN and TORI_KEY match UdtHariKeisanSleeveData by name and type; they
        /// are all the members the two classes share.
        /// </summary>
        public int? HIROI_KEY { get; set; }
        public int? ID { get; set; }
        public string INPUT_KBN { get; set; }
        public decimal? JOINT_HABA_1_METER { get; set; }
        public decimal? JOINT_HABA_2_METER { get; set; }
        public string KATASHU_CD_HIDARI_KOGUCHI_HASHIRA { get; set; }
        public string KATASHU_CD_HIDARI_KOGUCHI_KISO { get; set; }
        public string KATASHU_CD_MIGI_KOGUCHI_HASHIRA { get; set; }
        public string KATASHU_CD_MIGI_KOGUCHI_KISO { get; set; }
        public string KATASHU_CD_SOKO { get; set; }
        public string KATASHU_CD_SOKUMEN_1 { get; set; }
        public string KATASHU_CD_SOKUMEN_2 { get; set; }
        public string KIGO { get; set; }
        /// <summary>
        /// The four KOSHO_BUN_ members sit together here only because of the alphabetical order; in
        /// UdtHariHiroi, two are declared early and two near the end.
        /// </summary>
        public decimal? KOSHO_BUN_SOKUMEN_ATSU_METER { get; set; }
        public decimal? KOSHO_BUN_SOKUMEN_LEN_METER { get; set; }
        public decimal? KOSHO_BUN_TEIMEN_ATSU_METER { get; set; }
        public decimal? KOSHO_BUN_TEIMEN_LEN_METER { get; set; }
        public int? KUTAI_KBN_CD { get; set; }
        public int? KUTAI_KBN_CD_HIDARI_HASHIRA { get; set; }
        public int? KUTAI_KBN_CD_HIDARI_KISO { get; set; }
        public int? KUTAI_KBN_CD_MIGI_HASHIRA { get; set; }
        public int? KUTAI_KBN_CD_MIGI_KISO { get; set; }
        public string LIST_KBN { get; set; }
        public decimal? MASHI_ATSU_HIDARI_JOIN_HASHIRA_METER { get; set; }
        public decimal? MASHI_ATSU_MIGI_JOIN_HASHIRA_METER { get; set; }
        public decimal? MIGI_H_METER { get; set; }
        public decimal? MIGI_I_METER { get; set; }
        public decimal? MIGI_J_METER { get; set; }
        public string MIGI_KBN { get; set; }
        public decimal? MIGI_K_METER { get; set; }
        public decimal? MIGI_SUNPO_METER { get; set; }
        public string PC_JOIN_BUI_MOJI_HIDARI { get; set; }
        public string PC_JOIN_BUI_MOJI_MIGI { get; set; }
        public string PC_JOIN_KIGO_HIDARI { get; set; }
        public string PC_JOIN_KIGO_MIGI { get; set; }
        public string PC_KBN_HIDARI { get; set; }
        public string PC_KBN_MIGI { get; set; }
        public decimal? PC_YUKA_ATSU_HIDARI_METER { get; set; }
        public decimal? PC_YUKA_ATSU_MIGI_METER { get; set; }
        public string PC_YUKA_KIGO_HIDARI { get; set; }
        public string PC_YUKA_KIGO_MIGI { get; set; }
        public decimal? PLATE_HASHIRA_HARI_HABA_HIDARI_METER { get; set; }
        public decimal? PLATE_HASHIRA_HARI_HABA_MIGI_METER { get; set; }
        public string PLATE_SHIJI_HIDARI_SHITA_1 { get; set; }
        public string PLATE_SHIJI_HIDARI_SHITA_2 { get; set; }
        public string PLATE_SHIJI_HIDARI_SHITA_3 { get; set; }
        public string PLATE_SHIJI_HIDARI_UWA_1 { get; set; }
        public string PLATE_SHIJI_HIDARI_UWA_2 { get; set; }
        public string PLATE_SHIJI_HIDARI_UWA_3 { get; set; }
        public string PLATE_SHIJI_MIGI_SHITA_1 { get; set; }
        public string PLATE_SHIJI_MIGI_SHITA_2 { get; set; }
        public string PLATE_SHIJI_MIGI_SHITA_3 { get; set; }
        public string PLATE_SHIJI_MIGI_UWA_1 { get; set; }
        public string PLATE_SHIJI_MIGI_UWA_2 { get; set; }
        public string PLATE_SHIJI_MIGI_UWA_3 { get; set; }
        public int? SEQ { get; set; }
        /// <summary>
        /// SHUKEI_KAI_SEQ is int? and is shared with UdtHariKeisanToriData. UdtHariHiroi carries a
        /// string SHUKEI_KAI_CD and no SHUKEI_KAI_SEQ.
        /// </summary>
        public int? SHUKEI_KAI_SEQ { get; set; }
        public string SLAB_TORIAI_KBN { get; set; }
        public decimal? SOBAN_ATSU_METER { get; set; }
        public string SOBAN_KIGO { get; set; }
        public string SOBAN_TORIAI_KBN { get; set; }
        /// <summary>
        /// SPAN_METER is the decimal? namesake of the int? SPAN in UdtHariHiroi; a value of 5.4
        /// fits here but not in SPAN.
        /// </summary>
        public decimal? SPAN_METER { get; set; }
        public decimal? TOPCON_ATSU_METER { get; set; }
        public int? TORI_KEY { get; set; }
        public decimal? YUKAATSU_METER { get; set; }
        public string YUKA_KIGO { get; set; }
    }
}
