/*
 * Groups the per-side added thicknesses and opening reinforcement of a member into ten four-slot
 * arrays created per instance. cPlusThick is indexed by EArrayPlusthickDirection as 0 left, 1
 * right, 2 bottom and 3 top, and every other array here has the same four slots.
 */
namespace K_RC_CAD_CLIENT_LIB.CCalculation
{
    /// <summary>
    /// The added thicknesses (fukashi) of a drawn member and its opening reinforcement.
    /// </summary>
    public class CPlus
    {
        public string[] cPlusThick { get; set; } = new string[4];
        public string[] cPlusLeng { get; set; } = new string[4];
        public string[] cPlusDist { get; set; } = new string[4];
        /// <summary>
        /// nRfUse and nPlusLRflg are int arrays starting at zero; the rest start null.
        /// </summary>
        public int[] nRfUse { get; set; } = new int[4];
        public string[] cRfRadi { get; set; } = new string[4];
        public string[] cRfNum { get; set; } = new string[4];
        public string[] cRfFix { get; set; } = new string[4];
        public string[] cRfPitch { get; set; } = new string[4];
        public string[] cRfTypCode { get; set; } = new string[4];
        public int[] nPlusLRflg { get; set; } = new int[4];
    }
}
