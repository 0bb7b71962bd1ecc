/*
 * Holds one footing entry as nullable properties with no logic, declared in alphabetical order. It
 * shares DAISU, INPUT_KBN, ID, SEQ, the KATASHU_CD fields and the HIDARI_/MIGI_ fields with
 * UdtKisoHiroi, and adds KIGO, KAI_SEQ, KUTAI_KBN_CD and TORI_NM. Each of the eight int? size
 * fields of UdtKisoHiroi appears here as a decimal? with a _METER suffix, and nothing in this
 * class converts one into the other.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// One footing entry that the foundation calculation reads.
    /// </summary>
    public class UdtKisoKeisanData : KUserDataTypeBase
    {
        public int? DAISU { get; set; }
        /// <summary>
        /// The _METER fields are decimal?, so they can hold fractional values that the int? fields
        /// of the takeoff rows cannot.
        /// </summary>
        public decimal? HIDARI_HARI_HABA_METER { get; set; }
        public string HIDARI_KBN { get; set; }
        public string HIDARI_KIGO { get; set; }
        public decimal? HIDARI_SUNPO_METER { get; set; }
        public int? ID { get; set; }
        public string INPUT_KBN { get; set; }
        /// <summary>
        /// KAI_SEQ is an int? here, where UdtKisoHiroiAll and UdtKisoToriInfo carry a string KAI_CD
        /// instead.
        /// </summary>
        public int? KAI_SEQ { get; set; }
        public string KATASHU_CD_1 { get; set; }
        public string KATASHU_CD_2 { get; set; }
        public string KATASHU_CD_3 { get; set; }
        public string KATASHU_CD_4 { get; set; }
        public string KATASHU_CD_5 { get; set; }
        public string KATASHU_CD_6 { get; set; }
        public string KATASHU_CD_7 { get; set; }
        public string KATASHU_CD_8 { get; set; }
        public string KATASHU_CD_HIDARI_KOGUCHI { get; set; }
        public string KATASHU_CD_MIGI_KOGUCHI { get; set; }
        public string KIGO { get; set; }
        public decimal? KOBAI_KISO_CHOHEN_METER { get; set; }
        public decimal? KOBAI_KISO_TANPEN_METER { get; set; }
        public int? KUTAI_KBN_CD { get; set; }
        public int? KUTAI_KBN_CD_HIDARI { get; set; }
        public int? KUTAI_KBN_CD_MIGI { get; set; }
        public decimal? MIGI_HARI_HABA_METER { get; set; }
        public string MIGI_KBN { get; set; }
        public string MIGI_KIGO { get; set; }
        public decimal? MIGI_SUNPO_METER { get; set; }
        public decimal? RENKISO_HARI_HABA_METER { get; set; }
        public int? SEQ { get; set; }
        public decimal? SHIN_SUNPO_METER { get; set; }
        public string TORI_NM { get; set; }
    }
}
