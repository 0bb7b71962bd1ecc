/*
 * Holds one beam takeoff row as a flat set of settable properties on KUserDataTypeBase, with no
 * logic or validation. Every member is an int? or a string, so any unset value reads null rather
 * than 0. Most names recur with the same types in UdtHariHiroiAll. Many int? members here share a
 * name, less the _METER suffix, with a decimal? member of UdtHariKeisanHiroiData. A rename or type
 * change here is not carried to those classes automatically.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the beam takeoff.
    /// </summary>
    public class UdtHariHiroi : KUserDataTypeBase
    {
        /// <summary>
        /// UPDATE_CD, TORI_KEY, HIROI_KEY, HYOJI_JUN and INPUT_KBN open the class and are the five
        /// members UdtHariHiroiAll does not declare. TORI_KEY, HIROI_KEY and INPUT_KBN recur with
        /// the same types in UdtHariKeisanHiroiData and UdtHariKeisanSleeveData.
        /// </summary>
        public string UPDATE_CD { get; set; }

        public int? TORI_KEY { get; set; }

        public int? HIROI_KEY { get; set; }

        public int? HYOJI_JUN { get; set; }

        public string INPUT_KBN { get; set; }

        /// <summary>
        /// ROW_COLOR is an int? here and in UdtHariHiroiAll, while UdtHariKeisanHiroiData declares
        /// no such member.
        /// </summary>
        public int? ROW_COLOR { get; set; }

        public int? KUTAI_KBN_CD { get; set; }

        public string KIGO { get; set; }

        public string HIDARI_KBN { get; set; }

        public int? HIDARI_SUNPO { get; set; }

        public string MIGI_KBN { get; set; }

        public int? MIGI_SUNPO { get; set; }

        public int? ID { get; set; }

        public string BUI_MOJI { get; set; }

        /// <summary>
        /// SHUKEI_KAI_CD is a string here, while UdtHariKeisanHiroiData and UdtHariKeisanToriData
        /// carry an int? SHUKEI_KAI_SEQ and no SHUKEI_KAI_CD.
        /// </summary>
        public string SHUKEI_KAI_CD { get; set; }

        public string KATASHU_CD_SOKO { get; set; }

        /// <summary>
        /// KOSHO_BUN_SOKUMEN_ATSU and KOSHO_BUN_TEIMEN_LEN are declared here, but their
        /// counterparts KOSHO_BUN_SOKUMEN_LEN and KOSHO_BUN_TEIMEN_ATSU come near the end of the
        /// class. All four are int?.
        /// </summary>
        public int? KOSHO_BUN_SOKUMEN_ATSU { get; set; }

        public int? KOSHO_BUN_TEIMEN_LEN { get; set; }

        public int? SPAN { get; set; }

        /// <summary>
        /// HIDARI_H is declared apart from HIDARI_I, HIDARI_J and HIDARI_K further down, while
        /// MIGI_H sits with MIGI_I to MIGI_K.
        /// </summary>
        public int? HIDARI_H { get; set; }

        public int? HARI_SU { get; set; }

        public string BUI_MOJI_HIDARI_KOGUCHI_GEN { get; set; }

        public int? KUTAI_KBN_CD_HIDARI_KISO { get; set; }

        public int? KUTAI_KBN_CD_HIDARI_HASHIRA { get; set; }

        public int? HARI_MAHASHIRA_HABA_SUNPO { get; set; }

        public string SLAB_TORIAI_KBN { get; set; }

        public string YUKA_KIGO { get; set; }

        public int? YUKAATSU { get; set; }

        public string SOBAN_TORIAI_KBN { get; set; }

        public string SOBAN_KIGO { get; set; }

        public int? SOBAN_ATSU { get; set; }

        public string LIST_KBN { get; set; }

        public string ANCHOR_KBN { get; set; }

        public int? HIDARI_I { get; set; }

        public int? HIDARI_J { get; set; }

        public int? HIDARI_K { get; set; }

        public int? MIGI_H { get; set; }

        public int? MIGI_I { get; set; }

        public int? MIGI_J { get; set; }

        public int? MIGI_K { get; set; }

        public string KATASHU_CD_SOKUMEN_1 { get; set; }

        public string KATASHU_CD_SOKUMEN_2 { get; set; }

        public string KATASHU_CD_HIDARI_KOGUCHI_KISO { get; set; }

        public string KATASHU_CD_HIDARI_KOGUCHI_HASHIRA { get; set; }

        public string PC_KBN_HIDARI { get; set; }

        public string KATASHU_CD_MIGI_KOGUCHI_KISO { get; set; }

        public string KATASHU_CD_MIGI_KOGUCHI_HASHIRA { get; set; }

        public string BUI_MOJI_MIGI_KOGUCHI_GEN { get; set; }

        public int? KUTAI_KBN_CD_MIGI_KISO { get; set; }

        public int? KUTAI_KBN_CD_MIGI_HASHIRA { get; set; }

        public string PC_KBN_MIGI { get; set; }

        /// <summary>
        /// Each CUTOFF_ member is followed by a CUTOFF_YOT_ member for the same HIDARI/MIGI and
        /// UE/SHITA combination, giving eight strings in four pairs.
        /// </summary>
        public string CUTOFF_HIDARI_UE { get; set; }

        public string CUTOFF_YOT_HIDARI_UE { get; set; }

        public string CUTOFF_HIDARI_SHITA { get; set; }

        public string CUTOFF_YOT_HIDARI_SHITA { get; set; }

        public string CUTOFF_MIGI_UE { get; set; }

        public string CUTOFF_YOT_MIGI_UE { get; set; }

        public string CUTOFF_MIGI_SHITA { get; set; }

        public string CUTOFF_YOT_MIGI_SHITA { get; set; }

        /// <summary>
        /// The twelve PLATE_SHIJI_ strings run UWA_1 to UWA_3 and then SHITA_3 down to SHITA_1 for
        /// HIDARI, and the same for MIGI. Declaration order therefore does not follow the numbers.
        /// </summary>
        public string PLATE_SHIJI_HIDARI_UWA_1 { get; set; }

        public string PLATE_SHIJI_HIDARI_UWA_2 { get; set; }

        public string PLATE_SHIJI_HIDARI_UWA_3 { get; set; }

        public string PLATE_SHIJI_HIDARI_SHITA_3 { get; set; }

        public string PLATE_SHIJI_HIDARI_SHITA_2 { get; set; }

        public string PLATE_SHIJI_HIDARI_SHITA_1 { get; set; }

        public string PLATE_SHIJI_MIGI_UWA_1 { get; set; }

        public string PLATE_SHIJI_MIGI_UWA_2 { get; set; }

        public string PLATE_SHIJI_MIGI_UWA_3 { get; set; }

        public string PLATE_SHIJI_MIGI_SHITA_3 { get; set; }

        public string PLATE_SHIJI_MIGI_SHITA_2 { get; set; }

        public string PLATE_SHIJI_MIGI_SHITA_1 { get; set; }

        public int? PLATE_HASHIRA_HARI_HABA_HIDARI { get; set; }

        public int? PLATE_HASHIRA_HARI_HABA_MIGI { get; set; }

        public int? MASHI_ATSU_HIDARI_JOIN_HASHIRA { get; set; }

        public int? MASHI_ATSU_MIGI_JOIN_HASHIRA { get; set; }

        public int? TOPCON_ATSU { get; set; }

        public int? JOINT_HABA_1 { get; set; }

        public int? JOINT_HABA_2 { get; set; }

        public string PC_YUKA_KIGO_HIDARI { get; set; }

        public int? PC_YUKA_ATSU_HIDARI { get; set; }

        public string PC_YUKA_KIGO_MIGI { get; set; }

        public int? PC_YUKA_ATSU_MIGI { get; set; }

        public string PC_JOIN_BUI_MOJI_HIDARI { get; set; }

        public string PC_JOIN_KIGO_HIDARI { get; set; }

        public string PC_JOIN_BUI_MOJI_MIGI { get; set; }

        public string PC_JOIN_KIGO_MIGI { get; set; }

        public int? KOSHO_BUN_SOKUMEN_LEN { get; set; }

        public int? KOSHO_BUN_TEIMEN_ATSU { get; set; }

        public int? FUKASHI_ATSU_UE { get; set; }

        public int? FUKASHI_ATSU_SHITA { get; set; }

        public int? FUKASHI_ATSU_HIDARI { get; set; }

        public int? FUKASHI_ATSU_MIGI { get; set; }

        public string MEMO { get; set; }

        /// <summary>
        /// SEQ is int?, so a row built in code has no SEQ until one is assigned.
        /// </summary>
        public int? SEQ { get; set; }
    }
}
