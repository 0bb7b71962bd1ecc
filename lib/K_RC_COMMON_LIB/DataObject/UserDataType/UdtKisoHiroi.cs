/*
 * Holds one foundation takeoff row as mutable nullable properties with no logic of its own. Sizes
 * and counts are int? and codes and text are strings, and nothing checks or links the values.
 * TORI_KEY is a property name UdtKisoToriInfo also has, and most of the other fields reappear in
 * UdtKisoHiroiAll and UdtKisoKeisanData.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the foundation takeoff.
    /// </summary>
    public class UdtKisoHiroi : KUserDataTypeBase
    {
        public string UPDATE_CD { get; set; }

        public int? TORI_KEY { get; set; }

        public int? HIROI_KEY { get; set; }

        public int? HYOJI_JUN { get; set; }

        public string INPUT_KBN { get; set; }

        public int? ROW_COLOR { get; set; }

        public int? DAISU { get; set; }

        /// <summary>
        /// KATASHU_CD_1 through KATASHU_CD_8 are eight separate properties rather than a
        /// collection, so code that walks them must name each one.
        /// </summary>
        public string KATASHU_CD_1 { get; set; }

        public string KATASHU_CD_2 { get; set; }

        public string KATASHU_CD_3 { get; set; }

        public string KATASHU_CD_4 { get; set; }

        public string KATASHU_CD_5 { get; set; }

        public string KATASHU_CD_6 { get; set; }

        public string KATASHU_CD_7 { get; set; }

        public string KATASHU_CD_8 { get; set; }

        public int? KOBAI_KISO_TANPEN { get; set; }

        public int? KOBAI_KISO_CHOHEN { get; set; }

        public int? SHIN_SUNPO { get; set; }

        /// <summary>
        /// The HIDARI_ and MIGI_ fields form mirrored sets of KBN, KIGO, SUNPO, HARI_HABA,
        /// KUTAI_KBN_CD_ and KATASHU_CD_..._KOGUCHI, with the same type on both sides.
        /// </summary>
        public string HIDARI_KBN { get; set; }

        public string HIDARI_KIGO { get; set; }

        public int? HIDARI_SUNPO { get; set; }

        public string MIGI_KBN { get; set; }

        public string MIGI_KIGO { get; set; }

        public int? MIGI_SUNPO { get; set; }

        public int? RENKISO_HARI_HABA { get; set; }

        public int? HIDARI_HARI_HABA { get; set; }

        public int? MIGI_HARI_HABA { get; set; }

        public int? KUTAI_KBN_CD_HIDARI { get; set; }

        public int? KUTAI_KBN_CD_MIGI { get; set; }

        public string KATASHU_CD_HIDARI_KOGUCHI { get; set; }

        public string KATASHU_CD_MIGI_KOGUCHI { get; set; }

        public int? ID { get; set; }

        public string MEMO { get; set; }

        public int? SEQ { get; set; }
    }
}
