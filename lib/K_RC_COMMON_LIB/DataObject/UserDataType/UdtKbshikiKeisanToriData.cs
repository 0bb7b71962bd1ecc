/*
 * Holds one wall-type frame take row in the form the calculation uses, as plain properties with no
 * logic. It has the UdtKbshikiToriInfo fields, but HIDARI_SUNPO, MIGI_SUNPO, JOIN_SUNPO_UE,
 * JOIN_SUNPO_SHITA, KAIDAKA and SPAN are held as decimal? _METER fields. It has an int? KAI_SEQ
 * and no KAI_CD_S or KAI_CD_E, and it has no UPDATE_CD, HYOJI_JUN, ROW_COLOR or MEMO.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the wall-type frame calculation take data.
    /// </summary>
    public class UdtKbshikiKeisanToriData : KUserDataTypeBase
    {
        public string HIDARI_KBN { get; set; }
        /// <summary>
        /// The _METER sizes are decimal?, so a value such as 2.75 keeps its fraction, which the
        /// int? sizes of UdtKbshikiToriInfo cannot.
        /// </summary>
        public decimal? HIDARI_SUNPO_METER { get; set; }
        public int? ID { get; set; }
        public string INPUT_KBN { get; set; }
        public string JOIN_BUI_MOJI_SHITA { get; set; }
        public string JOIN_BUI_MOJI_UE { get; set; }
        public string JOIN_KATA_SHIJI_UE { get; set; }
        public string JOIN_KBN_UE { get; set; }
        public string JOIN_KIGO_SHITA { get; set; }
        public string JOIN_KIGO_UE { get; set; }
        public int? JOIN_KUTAI_KBN_CD_HIDARI { get; set; }
        public int? JOIN_KUTAI_KBN_CD_MIGI { get; set; }
        public decimal? JOIN_SUNPO_SHITA_METER { get; set; }
        public decimal? JOIN_SUNPO_UE_METER { get; set; }
        public decimal? KAIDAKA_METER { get; set; }
        /// <summary>
        /// KAI_SEQ is the only KAI field here: an int?, not the string pair of the take-information
        /// row.
        /// </summary>
        public int? KAI_SEQ { get; set; }
        public string KATASHU_CD_HIDARI_KOGUCHI { get; set; }
        public string KATASHU_CD_MIGI_KOGUCHI { get; set; }
        public string KIGO { get; set; }
        public int? KUTAI_KBN_CD { get; set; }
        public string MIGI_KBN { get; set; }
        public decimal? MIGI_SUNPO_METER { get; set; }
        public int? SEQ { get; set; }
        public decimal? SPAN_METER { get; set; }
        public int? TORI_BAISU { get; set; }
        public int? TORI_KEY { get; set; }
        public string TORI_NM { get; set; }
        public int? YOSETSU_KASHO_TATE { get; set; }
        public int? YOSETSU_KASHO_YOKO { get; set; }
    }
}
