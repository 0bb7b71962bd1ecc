/*
 * Carries one row of the by-part comparison report; every field is nullable, so a missing quantity
 * or ratio stays null instead of reading as zero.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the by-part comparison report.
    /// </summary>
    public class UdtBuibetsuHikakuChohyoData : KUserDataTypeBase
    {
        public int? KUTAI_KBN_CD { get; set; }

        public int? BUI_CD { get; set; }

        public decimal? CON_SURYO { get; set; }

        public decimal? WAKU_SURYO { get; set; }

        public decimal? TEKIN_SURYO { get; set; }

        public decimal? WAKU_CON_RT { get; set; }

        public decimal? TEKIN_CON_RT { get; set; }
    }
}
