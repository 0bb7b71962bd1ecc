/*
 * Holds one report row as settable properties with no logic.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the anchor plate summary report.
    /// </summary>
    public class UdtTeichakuPlateShukeiChohyoData : KUserDataTypeBase
    {
        /// <summary>
        /// GAIKO_FLG is a bool?, so it has three states: true, false and null, which is the
        /// default.
        /// </summary>
        public bool? GAIKO_FLG { get; set; }

        public int? KUTAI_KBN_CD { get; set; }

        public int? BUI_CD { get; set; }

        public string ZAI_CD { get; set; }

        public int? TEKIN_KEI { get; set; }

        public int? TEKIN_TYPE { get; set; }

        public int? SURYO { get; set; }
    }
}
