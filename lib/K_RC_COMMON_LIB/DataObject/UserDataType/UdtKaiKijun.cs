/*
 * Holds one row as nullable auto-properties on KUserDataTypeBase. It pairs a SUICHOKU_ and a
 * SUIHEI_ set of KAI_CD, CON_KYODO_CD and KAI_NM strings with int? numbers.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A floor of a property and its levels.
    /// </summary>
    public class UdtKaiKijun : KUserDataTypeBase
    {
        public string SUICHOKU_KAI_CD { get; set; }

        public string SUICHOKU_KAI_CON_KYODO_CD { get; set; }

        public string SUIHEI_KAI_CD { get; set; }

        public string SUIHEI_KAI_CON_KYODO_CD { get; set; }

        /// <summary>
        /// KAI_SEQ is int?, the same type as the KAI_SEQ in the report row classes, so values
        /// compare without conversion.
        /// </summary>
        public int? KAI_SEQ { get; set; }

        public int? SEQ { get; set; }

        /// <summary>
        /// KAIDAKA, G_SUNPO, B_SUNPO, MENSEKI and SLAB_ATSU are all int?, so none of them can hold
        /// a fraction.
        /// </summary>
        public int? KAIDAKA { get; set; }
        public int? G_SUNPO { get; set; }

        public int? B_SUNPO { get; set; }

        public int? MENSEKI { get; set; }

        public int? SLAB_ATSU { get; set; }

        public string SUICHOKU_KAI_NM { get; set; }

        public string SUIHEI_KAI_NM { get; set; }
    }
}
