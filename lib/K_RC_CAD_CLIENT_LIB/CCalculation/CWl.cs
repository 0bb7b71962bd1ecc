/*
 * Holds one wall as settable properties with no methods, declaring its own lID and mark fields
 * rather than deriving from CBase. Its CPlus and its opening list are created per instance. Most
 * join data sits in four-slot arrays, while lLRID and lUpDownID have two slots each, matching the
 * two values of CAD_CON_LR and CAD_CON_UD.
 */
using System.Collections.Generic;

namespace K_RC_CAD_CLIENT_LIB.CCalculation
{
    /// <summary>
    /// A drawn wall.
    /// </summary>
    public class CWl
    {
        public int lID { get; set; }
        public int nArc { get; set; }
        public int nH { get; set; }
        public int nInLength { get; set; }
        public int nPC { get; set; }
        public int nSlitNaibu { get; set; }
        public int nVerDirect { get; set; }
        public string cSpMark { get; set; }
        public string cVfloor { get; set; }
        public string cXname { get; set; }
        public string cYname { get; set; }
        public string cKutaiID { get; set; }
        public string cSumFlr { get; set; }
        public string cConc { get; set; }
        public string cCalcKousyo { get; set; }
        public string cInputKousyo { get; set; }
        public string cInputH { get; set; }
        public string cHorSlit { get; set; }
        public string cRfCorner { get; set; }
        public string cRfSlit { get; set; }
        public string cInputUdFlrSp { get; set; }
        public string cInputUdFlrSpMark { get; set; }
        public string cInputUpFlr { get; set; }
        public string cInputUpFlrMark { get; set; }
        public string cUpFlrSp { get; set; }
        public string cUpFlrSpMark { get; set; }
        public CPlus CPlus { get; set; } = new CPlus();
        /// <summary>
        /// Starts empty, and each CWOpen added brings its own two-slot size, mesh and welding
        /// arrays.
        /// </summary>
        public List<CWOpen> COpen { get; set; } = new List<CWOpen>();
        public string[] cBsLine { get; set; } = new string[4];
        public string[] cConFrmCode { get; set; } = new string[4];
        public string[] cInConFrmCode { get; set; } = new string[4];
        public string[] cConKutaiID { get; set; } = new string[4];
        public string[] cConPlrPlusLR { get; set; } = new string[2];
        public string[] cConPlrPlusUD { get; set; } = new string[2];
        public string[] cConSp { get; set; } = new string[4];
        public string[] cConSpMark { get; set; } = new string[4];
        public string[] cInputConSp { get; set; } = new string[4];
        public string[] cFrmCode { get; set; } = new string[4];
        public string[] cHVWelding { get; set; } = new string[2];
        public string[] cInputPlusCon { get; set; } = new string[4];
        /// <summary>
        /// cMainFix and nMainFix both have eight slots, so one index from 0 to 7 fits both the
        /// string and the int forms.
        /// </summary>
        public string[] cMainFix { get; set; } = new string[8];
        public int[] nMainFix { get; set; } = new int[8];
        /// <summary>
        /// cSlitLen, nSlitLen, cSlitThick, nSlitCheck, nSlitHo and cSlitProLen have three slots,
        /// but cSlitProThick has only two, so an index of 2 fits the rest and not cSlitProThick.
        /// </summary>
        public string[] cSlitLen { get; set; } = new string[3];
        public int[] nSlitLen { get; set; } = new int[3];
        public string[] cSlitProLen { get; set; } = new string[3];
        public string[] cSlitProThick { get; set; } = new string[2];
        public string[] cSlitThick { get; set; } = new string[3];
        public int[] nSlitCheck { get; set; } = new int[3];
        public int[] nSlitHo { get; set; } = new int[3];
        public string[] cToriaiMark { get; set; } = new string[4];
        public string[] cToriaiSpart { get; set; } = new string[4];
        /// <summary>
        /// Two slots, matching CAD_CON_LR's Left = 0 and Right = 1; both are zero until set.
        /// </summary>
        public int[] lLRID { get; set; } = new int[2];
        /// <summary>
        /// Two slots, matching CAD_CON_UD's Up = 0 and Down = 1.
        /// </summary>
        public int[] lUpDownID { get; set; } = new int[2];
        /// <summary>
        /// nFlrSupport and nFlrWlSupport are four-slot int arrays starting at zero.
        /// </summary>
        public int[] nFlrSupport { get; set; } = new int[4];
        public int[] nFlrWlSupport { get; set; } = new int[4];
    }
}
