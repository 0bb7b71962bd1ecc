/*
 * Holds one parapet takeoff row as nullable properties without logic. TORI_KEY and HIROI_KEY are
 * both int? as in UdtKisoHiroi, which also has the same UPDATE_CD, HYOJI_JUN, INPUT_KBN,
 * ROW_COLOR, ID, MEMO and SEQ fields.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the parapet takeoff.
    /// </summary>
    public class UdtParapetHiroi : KUserDataTypeBase
    {
        public string UPDATE_CD { get; set; }

        public int? TORI_KEY { get; set; }

        public int? HIROI_KEY { get; set; }

        public int? HYOJI_JUN { get; set; }

        public string INPUT_KBN { get; set; }

        public int? ROW_COLOR { get; set; }

        public int? ID { get; set; }

        /// <summary>
        /// JOIN_KIGO_HIDARI and JOIN_KIGO_MIGI are strings, while CORNER_KASHO, AGO_TOME_KASHO,
        /// PR_KASHO, SPAN and TAKASA are all int?.
        /// </summary>
        public string JOIN_KIGO_HIDARI { get; set; }

        public string JOIN_KIGO_MIGI { get; set; }

        public string KATASHU_CD_MEN_1 { get; set; }

        public string KATASHU_CD_MEN_2 { get; set; }

        public int? CORNER_KASHO { get; set; }

        public int? SPAN { get; set; }

        public int? AGO_TOME_KASHO { get; set; }

        public int? PR_KASHO { get; set; }

        public int? TAKASA { get; set; }

        public string MEMO { get; set; }

        public int? SEQ { get; set; }
    }
}
