/*
 * Holds one kosho result row as nullable properties declared in alphabetical order, with no logic.
 * SURYO is decimal? and sits beside the string CALC_SHIKI.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// One result row of the small-beam (kosho) formwork items.
    /// </summary>
    public class UdtKosho : KUserDataTypeBase
    {
        public int? BUI_CD { get; set; }
        public int? BUZAI_CD { get; set; }
        public string CALC_SHIKI { get; set; }
        public int? KAI_SEQ { get; set; }
        public string KIGO { get; set; }
        public int? KUTAI_KBN_CD { get; set; }
        public int? RENBAN { get; set; }
        public decimal? SURYO { get; set; }
        public string TORI_NM { get; set; }
        /// <summary>
        /// WAKU_FLG is bool?, so it has three states: true, false and unset.
        /// </summary>
        public bool? WAKU_FLG { get; set; }
    }
}
