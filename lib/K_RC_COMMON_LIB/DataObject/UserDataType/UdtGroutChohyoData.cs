/*
 * Holds one grout report row as nullable settable properties on KUserDataTypeBase, in a
 * non-alphabetical order that starts with KUTAI_KBN_CD. Each of its twelve properties has the same
 * name and type in UdtGrout, which adds BUZAI_CD and ID.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the grout report.
    /// </summary>
    public class UdtGroutChohyoData : KUserDataTypeBase
    {
        public int? KUTAI_KBN_CD { get; set; }

        public int? RENBAN { get; set; }

        public int? BUI_CD { get; set; }

        public int? KAI_SEQ { get; set; }

        public string KIGO { get; set; }

        public string TORI_NM { get; set; }

        public decimal? X_SUNPO { get; set; }

        public decimal? Y_SUNPO { get; set; }

        public decimal? GROUT_ATSU { get; set; }

        public int? KASHO { get; set; }

        public decimal? MENSEKI { get; set; }

        public decimal? SURYO { get; set; }
    }
}
