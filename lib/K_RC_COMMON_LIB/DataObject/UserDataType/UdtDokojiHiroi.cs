/*
 * Represents one row of the earthwork takeoff, with no logic.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the earthwork takeoff.
    /// </summary>
    public class UdtDokojiHiroi : KUserDataTypeBase
    {
        public int? BUI_CD { get; set; }

        /// <summary>
        /// CALC_KEKA is a decimal? that sits beside the string CALC_SHIKI, but nothing here keeps
        /// the two in step.
        /// </summary>
        public decimal? CALC_KEKA { get; set; }

        public string CALC_SHIKI { get; set; }

        public int? DOKOJI_KEY { get; set; }

        public int? HYOJI_JUN { get; set; }

        public string KAIPAGE_SHIJI { get; set; }

        public bool? KAIPAGE_FLG { get; set; }

        public string KAMOKU_CD { get; set; }

        public string MEMORY_KIGO { get; set; }

        public string NM { get; set; }

        public decimal? ROW_TOTAL { get; set; }

        /// <summary>
        /// SHITA_KEISEN_FLG is the only non-nullable field in the row, so it starts false, while
        /// KAIPAGE_FLG is nullable.
        /// </summary>
        public bool SHITA_KEISEN_FLG { get; set; }

        public string TANI_NM { get; set; }

        public int? TOTAL_SHIJI_E { get; set; }

        public int? TOTAL_SHIJI_S { get; set; }

        public string ZOKUSEI { get; set; }
    }
}
