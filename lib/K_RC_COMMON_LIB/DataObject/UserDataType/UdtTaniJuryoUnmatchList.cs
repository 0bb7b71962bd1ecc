using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the unit weight mismatch list: a bar grade and diameter of the calculation that has
    /// no unit weight.
    /// </summary>
    public class UdtTaniJuryoUnmatchList : KUserDataTypeBase
    {
        /// <summary>The bar grade.</summary>
        public string ZAI_CD { get; set; }

        /// <summary>The bar diameter.</summary>
        public int? TEKIN_KEI { get; set; }

        /// <summary>The length of such bars that the calculation gives (m).</summary>
        public decimal? TEKIN_SURYO { get; set; }
    }
}
