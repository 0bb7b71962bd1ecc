/*
 * Holds one steel material row: four decimal? sizes, a ZAISHU_CD string and a decimal? TANI_JURYO,
 * with no behaviour.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// One material row of the steel-structure data.
    /// </summary>
    public class UdtSZairyo : KUserDataTypeBase
    {
        public decimal? SIZE_A { get; set; }
        public decimal? SIZE_B { get; set; }
        public decimal? SIZE_C { get; set; }
        public decimal? SIZE_D { get; set; }
        public string ZAISHU_CD { get; set; }

        /// <summary>
        /// TANI_JURYO is set on its own; the class does not compute it from the sizes.
        /// </summary>
        public decimal? TANI_JURYO { get; set; }
    }
}
