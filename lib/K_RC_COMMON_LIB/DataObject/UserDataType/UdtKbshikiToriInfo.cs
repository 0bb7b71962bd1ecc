/*
 * Holds one wall-type frame take-information row as plain properties with no logic. Its sizes are
 * int? values. UdtKbshikiKeisanToriData carries the same sizes as decimal? _METER fields.
 * UdtKbshikiHiroiAll repeats every field here except UPDATE_CD, TORI_KEY, HYOJI_JUN and INPUT_KBN.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the wall-type frame take information.
    /// </summary>
    public class UdtKbshikiToriInfo : KUserDataTypeBase
    {
        public string UPDATE_CD { get; set; }

        public int? TORI_KEY { get; set; }

        public int? HYOJI_JUN { get; set; }

        public string INPUT_KBN { get; set; }

        public int? ROW_COLOR { get; set; }

        public int? KUTAI_KBN_CD { get; set; }

        public string KIGO { get; set; }

        public string TORI_NM { get; set; }

        /// <summary>
        /// HIDARI_KBN/HIDARI_SUNPO and MIGI_KBN/MIGI_SUNPO mirror each other as a string plus an
        /// int? size. The two KATASHU_CD koguchi strings below pair up in the same way.
        /// </summary>
        public string HIDARI_KBN { get; set; }

        public int? HIDARI_SUNPO { get; set; }

        public string MIGI_KBN { get; set; }

        public int? MIGI_SUNPO { get; set; }

        public string KATASHU_CD_HIDARI_KOGUCHI { get; set; }

        public string KATASHU_CD_MIGI_KOGUCHI { get; set; }

        public int? ID { get; set; }

        public string KAI_CD_S { get; set; }

        public string KAI_CD_E { get; set; }

        public int? KAIDAKA { get; set; }

        /// <summary>
        /// The JOIN fields come in UE and SHITA sets of two strings and an int? size, plus one int?
        /// KUTAI_KBN_CD each for HIDARI and MIGI. JOIN_KBN_UE and JOIN_KATA_SHIJI_UE have no SHITA
        /// counterpart.
        /// </summary>
        public string JOIN_BUI_MOJI_UE { get; set; }

        public string JOIN_KIGO_UE { get; set; }

        public int? JOIN_SUNPO_UE { get; set; }

        public string JOIN_BUI_MOJI_SHITA { get; set; }

        public string JOIN_KIGO_SHITA { get; set; }

        public int? JOIN_SUNPO_SHITA { get; set; }

        public int? JOIN_KUTAI_KBN_CD_HIDARI { get; set; }

        public int? JOIN_KUTAI_KBN_CD_MIGI { get; set; }

        public int? YOSETSU_KASHO_TATE { get; set; }

        public int? YOSETSU_KASHO_YOKO { get; set; }

        /// <summary>
        /// TORI_BAISU and SPAN are int? like the other sizes, so both are null, not 0, when no
        /// value was given.
        /// </summary>
        public int? TORI_BAISU { get; set; }

        public int? SPAN { get; set; }

        public string JOIN_KBN_UE { get; set; }

        public string JOIN_KATA_SHIJI_UE { get; set; }

        public string MEMO { get; set; }

        public int? SEQ { get; set; }
    }
}
