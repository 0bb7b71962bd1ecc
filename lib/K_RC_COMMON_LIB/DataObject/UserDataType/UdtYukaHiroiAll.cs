/*
 * Holds one row on a KUserDataTypeBase subclass with no logic, joining the direction-and-side
 * members of UdtYukaHiroi with KIGO, TORI_NM, KUTAI_KBN_CD and KOZO_DOMA_SHIJI, which
 * UdtYukaKeisanToriData also declares. Members sharing a name with either of those classes have
 * the same type there, so values can be assigned across without conversion.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the slab takeoff (all rows).
    /// </summary>
    public class UdtYukaHiroiAll : KUserDataTypeBase
    {
        /// <summary>
        /// ROW_COLOR, MEMO and SEQ each have an _H twin of the same type, so one row carries two
        /// independent values of each; nothing here ties a member to its twin.
        /// </summary>
        public int? ROW_COLOR { get; set; }

        public int? KUTAI_KBN_CD { get; set; }

        public string KIGO { get; set; }

        public string TORI_NM { get; set; }

        /// <summary>
        /// Unlike UdtYukaHiroi, this row has no UPDATE_CD, TORI_KEY, HIROI_KEY, HYOJI_JUN or
        /// INPUT_KBN, so a row built from this type has none of those values to hand on.
        /// </summary>
        public int? ID { get; set; }

        public int? ROW_COLOR_H { get; set; }

        public string BUI_MOJI { get; set; }

        /// <summary>
        /// KAI_CD_S, KAI_CD_E and SHUKEI_KAI_CD are strings, while UdtYukaKeisanToriData holds
        /// KAI_SEQ and SHUKEI_KAI_SEQ as int?, so these members cannot be assigned to those
        /// directly.
        /// </summary>
        public string KAI_CD_S { get; set; }

        public string KAI_CD_E { get; set; }

        public string SHUKEI_KAI_CD { get; set; }

        public string KOZO_DOMA_SHIJI { get; set; }

        public string MINUS_SHIJI { get; set; }

        public int? UCHI_SUNPO_X { get; set; }

        public int? UCHI_SUNPO_Y { get; set; }

        public int? KASHO { get; set; }

        public string TEI_KBN_X_1 { get; set; }

        public string JOIN_BUI_MOJI_X_1 { get; set; }

        public string JOIN_KIGO_X_1 { get; set; }

        public int? JOIN_SUNPO_X_1 { get; set; }

        public string TEI_KBN_X_2 { get; set; }

        public string JOIN_BUI_MOJI_X_2 { get; set; }

        public string JOIN_KIGO_X_2 { get; set; }

        public int? JOIN_SUNPO_X_2 { get; set; }

        public string TEI_KBN_Y_1 { get; set; }

        public string JOIN_BUI_MOJI_Y_1 { get; set; }

        public string JOIN_KIGO_Y_1 { get; set; }

        public int? JOIN_SUNPO_Y_1 { get; set; }

        public string TEI_KBN_Y_2 { get; set; }

        public string JOIN_BUI_MOJI_Y_2 { get; set; }

        public string JOIN_KIGO_Y_2 { get; set; }

        public int? JOIN_SUNPO_Y_2 { get; set; }

        public string TGT_SHIJI_X { get; set; }

        public string TGT_SHIJI_Y { get; set; }

        public int? KISO_TORIAI_SUNPO_X { get; set; }

        public int? KISO_TORIAI_SUNPO_Y { get; set; }

        public int? KISO_TORIAI_KASHO { get; set; }

        public string KATASHU_CD_SOKO { get; set; }

        public string KATASHU_CD_UE { get; set; }

        public string KATASHU_CD_SOKUMEN { get; set; }

        public string RINSETSU_YUKA_SHIJI_X_1 { get; set; }

        public string RINSETSU_YUKA_SHIJI_X_2 { get; set; }

        public string RINSETSU_YUKA_SHIJI_Y_1 { get; set; }

        public string RINSETSU_YUKA_SHIJI_Y_2 { get; set; }

        public string TANCHO_GYAKU_SHIJI { get; set; }

        public int? JOIN_MASHI_ATSU_X_1 { get; set; }

        public int? JOIN_MASHI_ATSU_X_2 { get; set; }

        public int? JOIN_MASHI_ATSU_Y_1 { get; set; }

        public int? JOIN_MASHI_ATSU_Y_2 { get; set; }

        public int? KOSHO_BUN_SOKO_SUNPO_X { get; set; }

        public int? KOSHO_BUN_SOKO_SUNPO_Y { get; set; }

        public int? KOSHO_BUN_SOKUMEN_ATSU { get; set; }

        public int? KOSHO_BUN_TEIMEN_LEN { get; set; }

        public string KAIKO_ZAI_CD { get; set; }

        public int? KAIKO_KEI { get; set; }

        public int? KAIKO_HOKYO_HON_X { get; set; }

        public int? KAIKO_HOKYO_HON_Y { get; set; }

        public int? KAIKO_HOKYO_NANA { get; set; }

        public string MEMO { get; set; }

        public string MEMO_H { get; set; }

        public int? SEQ { get; set; }

        public int? SEQ_H { get; set; }
    }
}
