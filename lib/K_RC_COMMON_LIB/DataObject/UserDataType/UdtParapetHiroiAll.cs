/*
 * Holds one row of the combined parapet takeoff as nullable properties without logic. Next to the
 * fields of UdtParapetHiroi it has KUTAI_KBN_CD, KIGO, TORI_NM and the strings KAI_CD_S, KAI_CD_E
 * and SHUKEI_KAI_CD. It drops UPDATE_CD, TORI_KEY, HIROI_KEY, HYOJI_JUN and INPUT_KBN.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the parapet takeoff (all rows).
    /// </summary>
    public class UdtParapetHiroiAll : KUserDataTypeBase
    {
        public int? ROW_COLOR { get; set; }

        public int? KUTAI_KBN_CD { get; set; }

        public string KIGO { get; set; }

        public string TORI_NM { get; set; }

        public int? ID { get; set; }

        /// <summary>
        /// ROW_COLOR_H, MEMO_H and SEQ_H form a second set beside ROW_COLOR, MEMO and SEQ, as in
        /// UdtKisoHiroiAll, and each is set on its own.
        /// </summary>
        public int? ROW_COLOR_H { get; set; }

        /// <summary>
        /// KAI_CD_S and KAI_CD_E are string fields with the same names as in UdtParapetList.
        /// </summary>
        public string KAI_CD_S { get; set; }

        public string KAI_CD_E { get; set; }

        public string SHUKEI_KAI_CD { get; set; }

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

        public string MEMO_H { get; set; }

        public int? SEQ { get; set; }

        public int? SEQ_H { get; set; }
    }
}
