/*
 * Describes one beam span as a set of settable properties that inherit CBase's ID, part letters,
 * mark and floor, with no methods. Its nested parts, namely the CPlus, the two CCons slab joins,
 * the two CHaunch entries and the opening list, are created per instance, so two beams never share
 * them unless a caller assigns the same object to both. The array properties start with fixed
 * lengths, but their setters accept any array, so code that indexes them relies on callers keeping
 * those lengths.
 */
using System.Collections.Generic;

namespace K_RC_CAD_CLIENT_LIB.CCalculation
{
    /// <summary>
    /// A drawn beam (one span of a beam group).
    /// </summary>
    public class CBm : CBase
    {
        public string cKutaiID { get; set; }
        public string cVfloor { get; set; }
        public string cSumFlr { get; set; }
        public string cConc { get; set; }
        public string cConAFnd { get; set; }
        public string cPlsCalSp { get; set; }
        public string cTkCalcPtn { get; set; }
        public string cTopConThick { get; set; }
        public int nGroupNo { get; set; }
        public int nGroupSubNo { get; set; }
        public int nSpan { get; set; }
        public int nAnchor { get; set; }
        public int nArc { get; set; }
        public int nConAFndThick { get; set; }
        public int nLRsideflg { get; set; }
        public int nListDir { get; set; }
        public int nPC { get; set; }
        public int nPlateTop { get; set; }
        public int nConAFndID { get; set; }
        /// <summary>
        /// This beam's own CPlus, whose cPlusThick slots follow EArrayPlusthickDirection.
        /// </summary>
        public CPlus CPlus { get; set; } = new CPlus();
        /// <summary>
        /// CFlrCons and CBFlrCons are separate CCons objects, so filling one leaves the other at
        /// its defaults of zeros and nulls.
        /// </summary>
        public CCons CFlrCons { get; set; } = new CCons();
        public CCons CBFlrCons { get; set; } = new CCons();
        /// <summary>
        /// Unlike the other properties that hold objects, this array is filled with two ready
        /// CHaunch objects, so both elements can be read without a null check.
        /// </summary>
        public CHaunch[] CHaunch { get; set; } = new CHaunch[] { new CHaunch(), new CHaunch() };
        public List<CBOpen> COpen { get; set; } = new List<CBOpen>();
        /// <summary>
        /// Has four slots, and EArrayLineTypeIndex names indices 0 to 2.
        /// </summary>
        public string[] cBsLine { get; set; } = new string[4];
        public string[] cConBFlr { get; set; } = new string[2];
        public string[] cConFlr { get; set; } = new string[2];
        public string[] cConFndMark { get; set; } = new string[2];
        public string[] cConID { get; set; } = new string[2];
        public string[] cConKubunL { get; set; } = new string[3];
        public string[] cConKubunR { get; set; } = new string[3];
        public string[] cConPlus { get; set; } = new string[4];
        public string[] cInputConPlus { get; set; } = new string[4];
        public string[] cConSp { get; set; } = new string[2];
        public string[] cConSpMark { get; set; } = new string[2];
        public string[] cCutOff { get; set; } = new string[4];
        public string[] cCutOffLen { get; set; } = new string[4];
        /// <summary>
        /// Has eight slots, unlike the four-slot cFrmCode on CFlr, CPara, CPlr and CWl, so code
        /// shared across member types can't assume one length.
        /// </summary>
        public string[] cFrmCode { get; set; } = new string[8];
        public string[] cHPCMark { get; set; } = new string[2];
        public string[] cInputKousyo { get; set; } = new string[4];
        public string[] cJointW { get; set; } = new string[2];
        public string[] cPbmVal { get; set; } = new string[2];
        public string[] cPlrEstSet { get; set; } = new string[2];
        public string[] cSL { get; set; } = new string[2];
        public int[] nConBFlrID { get; set; } = new int[2];
        public int[] nConBFlrLen { get; set; } = new int[2];
        public int[] nConBFlrThick { get; set; } = new int[2];
        /// <summary>
        /// A string array despite its n prefix, with the same six slots as the int array
        /// nConSpFrmCode.
        /// </summary>
        public string[] nConFCode { get; set; } = new string[6];
        public int[] nConFlrID { get; set; } = new int[2];
        public int[] nConFlrThick { get; set; } = new int[2];
        public int[] nConFnd { get; set; } = new int[2];
        public int[] nConFndID { get; set; } = new int[2];
        public int[] nConSpDim { get; set; } = new int[2];
        public int[] nConSpFrmCode { get; set; } = new int[6];
        public int[] nH { get; set; } = new int[2];
        public int[] nI { get; set; } = new int[2];
        public int[] nJ { get; set; } = new int[2];
        public int[] nK { get; set; } = new int[2];
        public int[] nKousyoLenT { get; set; } = new int[4];
        public int[] nOffsetVal { get; set; } = new int[2];
        public int[] nPointType { get; set; } = new int[2];
        public int[] nSpanOff { get; set; } = new int[2];
        /// <summary>
        /// Has twelve int slots, the longest array on this type, and all of them start at zero.
        /// </summary>
        public int[] nTPlate { get; set; } = new int[12];
    }
}
