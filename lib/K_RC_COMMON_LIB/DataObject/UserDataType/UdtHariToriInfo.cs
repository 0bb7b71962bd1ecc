/*
 * Holds one row as nullable auto-properties with no logic of its own. It opens with UPDATE_CD,
 * TORI_KEY, HYOJI_JUN, INPUT_KBN and ROW_COLOR, which the other row types here also carry with the
 * same types, and it closes with MEMO and SEQ.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the beam take information.
    /// </summary>
    public class UdtHariToriInfo : KUserDataTypeBase
    {
        public string UPDATE_CD { get; set; }

        public int? TORI_KEY { get; set; }

        public int? HYOJI_JUN { get; set; }

        public string INPUT_KBN { get; set; }

        public int? ROW_COLOR { get; set; }

        public int? KUTAI_KBN_CD { get; set; }

        public string TORI_NM { get; set; }

        /// <summary>
        /// Each HIDARI_ property in this type has a MIGI_ counterpart of the same type: SUNPO, H,
        /// I, J and K. Each side keeps its own values, and none is derived from another here.
        /// </summary>
        public int? HIDARI_SUNPO { get; set; }

        public int? MIGI_SUNPO { get; set; }

        /// <summary>
        /// KAI_CD_S, KAI_CD_E and SHUKEI_KAI_CD are strings; nothing here checks their values or
        /// how KAI_CD_S relates to KAI_CD_E.
        /// </summary>
        public string KAI_CD_S { get; set; }

        public string KAI_CD_E { get; set; }

        public string SHUKEI_KAI_CD { get; set; }

        public int? TORI_BAISU { get; set; }

        public int? SPAN { get; set; }

        public int? HIDARI_H { get; set; }

        public int? HARI_MAHASHIRA_HABA_SUNPO { get; set; }

        /// <summary>
        /// SLAB_TORIAI_KBN with YUKA_KIGO and YUKAATSU, and SOBAN_TORIAI_KBN with SOBAN_KIGO and
        /// SOBAN_ATSU, form two parallel sets, each of a string, a string and an int?.
        /// </summary>
        public string SLAB_TORIAI_KBN { get; set; }

        public string YUKA_KIGO { get; set; }

        public int? YUKAATSU { get; set; }

        public string SOBAN_TORIAI_KBN { get; set; }

        public string SOBAN_KIGO { get; set; }

        public int? SOBAN_ATSU { get; set; }

        public int? HIDARI_I { get; set; }

        public int? HIDARI_J { get; set; }

        public int? HIDARI_K { get; set; }

        public int? MIGI_H { get; set; }

        public int? MIGI_I { get; set; }

        public int? MIGI_J { get; set; }

        public int? MIGI_K { get; set; }

        public string SAIJO_PLATE_SHIJI { get; set; }

        public string MEMO { get; set; }

        public int? SEQ { get; set; }
    }
}
