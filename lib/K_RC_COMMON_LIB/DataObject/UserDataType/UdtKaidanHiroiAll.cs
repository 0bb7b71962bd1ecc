/*
 * Holds one row as nullable auto-properties on KUserDataTypeBase. It joins the JOIN_KBN, DAN_ and
 * ODORI_ columns of UdtKaidanHiroi with header columns such as KUTAI_KBN_CD, KIGO, TORI_NM,
 * KAI_CD_S and KAI_CD_E.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the stairs takeoff (all rows).
    /// </summary>
    public class UdtKaidanHiroiAll : KUserDataTypeBase
    {
        public int? ROW_COLOR { get; set; }

        public int? KUTAI_KBN_CD { get; set; }

        public string KIGO { get; set; }

        public string TORI_NM { get; set; }

        public int? ID { get; set; }

        /// <summary>
        /// ROW_COLOR_H, MEMO_H and SEQ_H are separate from ROW_COLOR, MEMO and SEQ, so a row
        /// carries two of each. The class does not tie the two together.
        /// </summary>
        public int? ROW_COLOR_H { get; set; }

        public string KAI_CD_S { get; set; }

        public string KAI_CD_E { get; set; }

        /// <summary>
        /// The JOIN_KBN, DAN_ and ODORI_ members match UdtKaidanHiroi name for name and type for
        /// type, so values copy across without conversion.
        /// </summary>
        public string JOIN_KBN { get; set; }

        public int? DAN_LEN { get; set; }

        public int? DAN_TAKASA { get; set; }

        public int? DAN_HABA { get; set; }

        public int? DAN_KABE_ATSU_HIDARI { get; set; }

        public int? DAN_KABE_ATSU_MIGI { get; set; }

        public int? DAN_DANSU { get; set; }

        public int? DAN_KASHO { get; set; }

        public string ODORI_TANPEN_JOIN_KBN { get; set; }

        public int? ODORI_TANPEN_LEN { get; set; }

        public string ODORI_CHOHEN_JOIN_KBN { get; set; }

        public int? ODORI_CHOHEN_LEN { get; set; }

        public int? ODORI_TOME_LEN { get; set; }

        public int? ODORI_KASHO { get; set; }

        public string MEMO { get; set; }

        public string MEMO_H { get; set; }

        public int? SEQ { get; set; }

        public int? SEQ_H { get; set; }
    }
}
