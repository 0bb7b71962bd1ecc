/*
 * Holds one editable row as nullable auto-properties on KUserDataTypeBase, with no logic. It has
 * the TORI_KEY, HIROI_KEY, UPDATE_CD, HYOJI_JUN and INPUT_KBN members shared with the wall rows,
 * plus DAN_ and ODORI_ fields.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the stairs takeoff.
    /// </summary>
    public class UdtKaidanHiroi : KUserDataTypeBase
    {
        public string UPDATE_CD { get; set; }

        public int? TORI_KEY { get; set; }

        public int? HIROI_KEY { get; set; }

        public int? HYOJI_JUN { get; set; }

        public string INPUT_KBN { get; set; }

        public int? ROW_COLOR { get; set; }

        /// <summary>
        /// ID and the JOIN_KBN, DAN_ and ODORI_ members have the same names and types as in
        /// UdtKaidanHiroiAll.
        /// </summary>
        public int? ID { get; set; }

        public string JOIN_KBN { get; set; }

        /// <summary>
        /// All DAN_ measures and counts are int?, so they hold whole numbers only and null when
        /// unset.
        /// </summary>
        public int? DAN_LEN { get; set; }

        public int? DAN_TAKASA { get; set; }

        public int? DAN_HABA { get; set; }

        public int? DAN_KABE_ATSU_HIDARI { get; set; }

        public int? DAN_KABE_ATSU_MIGI { get; set; }

        public int? DAN_DANSU { get; set; }

        public int? DAN_KASHO { get; set; }

        /// <summary>
        /// Each ODORI_ side pairs a JOIN_KBN string with an int? LEN. ODORI_TOME_LEN and
        /// ODORI_KASHO stand alone.
        /// </summary>
        public string ODORI_TANPEN_JOIN_KBN { get; set; }

        public int? ODORI_TANPEN_LEN { get; set; }

        public string ODORI_CHOHEN_JOIN_KBN { get; set; }

        public int? ODORI_CHOHEN_LEN { get; set; }

        public int? ODORI_TOME_LEN { get; set; }

        public int? ODORI_KASHO { get; set; }

        public string MEMO { get; set; }

        public int? SEQ { get; set; }
    }
}
