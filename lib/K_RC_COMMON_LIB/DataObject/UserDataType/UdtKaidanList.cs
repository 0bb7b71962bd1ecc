/*
 * Holds one stair list row as plain get/set properties with no logic. Most numeric fields are int?
 * and stay null until set, so readers must handle null; KIGO_PRINT_FLG is the one plain bool and
 * defaults to false. The bar settings repeat one shape per group: a material code string (ZAI_CD)
 * followed by int? KEI, HON, LEN or PITCH values, with the group named by its prefix.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the stair list.
    /// </summary>
    public class UdtKaidanList : KUserDataTypeBase
    {
        /// <summary>
        /// UPDATE_CD, HYOJI_JUN, ROW_COLOR and SEQ have the same names and types as on the
        /// take-information and takeoff rows in this namespace. This row uses KEY where those rows
        /// use TORI_KEY.
        /// </summary>
        public string UPDATE_CD { get; set; }

        public int? KEY { get; set; }

        public int? HYOJI_JUN { get; set; }

        public int? ROW_COLOR { get; set; }

        public string KIGO { get; set; }

        /// <summary>
        /// KAI_CD_S and KAI_CD_E are a pair kept as strings, not numbers, so nothing here orders or
        /// range-checks them.
        /// </summary>
        public string KAI_CD_S { get; set; }

        public string KAI_CD_E { get; set; }

        public string MEMO { get; set; }

        public string CON_KYODO_CD { get; set; }

        public string KATASHU_CD { get; set; }

        public string SHUKEI_BUI_MOJI { get; set; }

        /// <summary>
        /// A plain bool, unlike the bool? KIGO_PRINT_FLG on UdtKeisan, so an unset value cannot be
        /// told apart from false.
        /// </summary>
        public bool KIGO_PRINT_FLG { get; set; }

        public string KEIJO_KBN { get; set; }

        /// <summary>
        /// FUMIZURA, KEAGE and ATSU are int?, so a missing value is null and stays distinct from an
        /// entered 0.
        /// </summary>
        public int? FUMIZURA { get; set; }

        public int? KEAGE { get; set; }

        public int? ATSU { get; set; }

        public string TOSHI_SHIJI_KBN { get; set; }

        public string TOSHI_UWA_ZAI_CD { get; set; }

        public int? TOSHI_UWA_KEI { get; set; }

        public int? TOSHI_UWA_PITCH { get; set; }

        public string TOSHI_SHITA_ZAI_CD { get; set; }

        public int? TOSHI_SHITA_KEI { get; set; }

        public int? TOSHI_SHITA_PITCH { get; set; }

        public string INAZUMA_1_ZAI_CD { get; set; }

        public int? INAZUMA_1_KEI { get; set; }

        public int? INAZUMA_1_PITCH { get; set; }

        public string INAZUMA_2_ZAI_CD { get; set; }

        public int? INAZUMA_2_KEI { get; set; }

        public int? INAZUMA_2_PITCH { get; set; }

        /// <summary>
        /// The DANKIN groups are not symmetric: on each side the first material pairs with a HON
        /// count and the second with a PITCH. A change to one side's layout should keep that split
        /// on the other.
        /// </summary>
        public string DANKIN_UWA_ZAI_CD_1 { get; set; }

        public int? DANKIN_UWA_KEI_1 { get; set; }

        public int? DANKIN_UWA_HON { get; set; }

        public string DANKIN_UWA_ZAI_CD_2 { get; set; }

        public int? DANKIN_UWA_KEI_2 { get; set; }

        public int? DANKIN_UWA_PITCH { get; set; }

        public string DANKIN_SHITA_ZAI_CD_1 { get; set; }

        public int? DANKIN_SHITA_KEI_1 { get; set; }

        public int? DANKIN_SHITA_HON { get; set; }

        public string DANKIN_SHITA_ZAI_CD_2 { get; set; }

        public int? DANKIN_SHITA_KEI_2 { get; set; }

        public int? DANKIN_SHITA_PITCH { get; set; }

        /// <summary>
        /// Each TTHOKYO group carries a LEN and a HON besides material and KEI. The NANA_HOKYO
        /// groups below carry only KEI and HON.
        /// </summary>
        public string TTHOKYO_1_ZAI_CD { get; set; }

        public int? TTHOKYO_1_KEI { get; set; }

        public int? TTHOKYO_1_LEN { get; set; }

        public int? TTHOKYO_1_HON { get; set; }

        public string TTHOKYO_2_ZAI_CD { get; set; }

        public int? TTHOKYO_2_KEI { get; set; }

        public int? TTHOKYO_2_LEN { get; set; }

        public int? TTHOKYO_2_HON { get; set; }

        public string NANA_HOKYO_1_ZAI_CD { get; set; }

        public int? NANA_HOKYO_1_KEI { get; set; }

        public int? NANA_HOKYO_1_HON { get; set; }

        public string NANA_HOKYO_2_ZAI_CD { get; set; }

        public int? NANA_HOKYO_2_KEI { get; set; }

        public int? NANA_HOKYO_2_HON { get; set; }

        /// <summary>
        /// The ODORI block holds four groups, TANPEN and CHOHEN each split into UWA and SHITA. Each
        /// group has two material/KEI pairs that share one PITCH.
        /// </summary>
        public int? ODORI_ATSU { get; set; }

        public string ODORI_SHIJI_KBN { get; set; }

        public string ODORI_TANPEN_UWA_ZAI_CD_1 { get; set; }

        public int? ODORI_TANPEN_UWA_KEI_1 { get; set; }

        public string ODORI_TANPEN_UWA_ZAI_CD_2 { get; set; }

        public int? ODORI_TANPEN_UWA_KEI_2 { get; set; }

        public int? ODORI_TANPEN_UWA_PITCH { get; set; }

        public string ODORI_TANPEN_SHITA_ZAI_CD_1 { get; set; }

        public int? ODORI_TANPEN_SHITA_KEI_1 { get; set; }

        public string ODORI_TANPEN_SHITA_ZAI_CD_2 { get; set; }

        public int? ODORI_TANPEN_SHITA_KEI_2 { get; set; }

        public int? ODORI_TANPEN_SHITA_PITCH { get; set; }

        public string ODORI_CHOHEN_UWA_ZAI_CD_1 { get; set; }

        public int? ODORI_CHOHEN_UWA_KEI_1 { get; set; }

        public string ODORI_CHOHEN_UWA_ZAI_CD_2 { get; set; }

        public int? ODORI_CHOHEN_UWA_KEI_2 { get; set; }

        public int? ODORI_CHOHEN_UWA_PITCH { get; set; }

        public string ODORI_CHOHEN_SHITA_ZAI_CD_1 { get; set; }

        public int? ODORI_CHOHEN_SHITA_KEI_1 { get; set; }

        public string ODORI_CHOHEN_SHITA_ZAI_CD_2 { get; set; }

        public int? ODORI_CHOHEN_SHITA_KEI_2 { get; set; }

        public int? ODORI_CHOHEN_SHITA_PITCH { get; set; }

        public int? SEQ { get; set; }
    }
}
