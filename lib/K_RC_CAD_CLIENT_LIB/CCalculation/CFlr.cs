/*
 * Describes one slab with no methods: its joins on each of four sides sit in parallel four-slot
 * arrays, alongside an embedded CCons and lists of openings and fittings. It declares its own lID,
 * cSpType, cSpMark and cHfloor instead of deriving from CBase, so it can't be passed where a CBase
 * is expected. The nested static classes give named values for three of its int fields.
 */
using System.Collections.Generic;

namespace K_RC_CAD_CLIENT_LIB.CCalculation
{
    /// <summary>
    /// A drawn slab (floor or foundation slab).
    /// </summary>
    public class CFlr
    {
        public int lID { get; set; }
        /// <summary>
        /// Takes FLR_TYPE values; the default of zero matches none of the named constants.
        /// </summary>
        public int nFloorType { get; set; }
        /// <summary>
        /// Takes FLOORTYPE values, whose 鉄骨 is 2, while FLR_TYPE.鉄骨 for nFloorType is 1, so the two
        /// same-named constants can't be swapped.
        /// </summary>
        public int nSlopeType { get; set; }
        public int nFlrBmType { get; set; }
        public int nFlrAreaX { get; set; }
        public int nFlrAreaY { get; set; }
        public int nLineRev { get; set; }
        public string cSpType { get; set; }
        public string cSpMark { get; set; }
        public string cHfloor { get; set; }
        public string cVfloor { get; set; }
        public string cXname { get; set; }
        public string cYname { get; set; }
        public string cKutaiID { get; set; }
        public string cSumFlr { get; set; }
        public string cFlatval { get; set; }
        public string cDataKubun { get; set; }
        public CCons CCons { get; set; } = new CCons();
        public List<CFOpen> COpen { get; set; } = new List<CFOpen>();
        /// <summary>
        /// COpen and CToriai both start empty, and CToriai entries carry decimal sizes, unlike the
        /// int areas of this class.
        /// </summary>
        public List<CToriai> CToriai { get; set; } = new List<CToriai>();
        public string[] cBsLine { get; set; } = new string[4];
        public string[] cConBm { get; set; } = new string[4];
        public string[] cConBmMark { get; set; } = new string[4];
        public string[] cConFlrMark { get; set; } = new string[4];
        public string[] cConPlus { get; set; } = new string[4];
        public string[] cInputConPlus { get; set; } = new string[4];
        public string[] cFrmCode { get; set; } = new string[4];
        public string[] cInputKousyo { get; set; } = new string[4];
        public string[] cKousyo { get; set; } = new string[4];
        public string[] cPCDekki { get; set; } = new string[4];
        /// <summary>
        /// Has two slots like cTsugite, unlike the four-slot side arrays.
        /// </summary>
        public string[] cSLvalue { get; set; } = new string[2];
        public string[] cTsugite { get; set; } = new string[2];
        /// <summary>
        /// lConAFndID, lConBmID and lConFlrID each have four slots, so one side index from 0 to 3
        /// fits all of them and the four-slot string arrays above.
        /// </summary>
        public int[] lConAFndID { get; set; } = new int[4];
        public int[] lConBmID { get; set; } = new int[4];
        public int[] lConFlrID { get; set; } = new int[4];
        public int[] nConFlrSL { get; set; } = new int[4];
        
        /// <summary>The values of nFloorType.</summary>
        public static class FLR_TYPE
        {
            /// <summary>A steel deck slab.</summary>
            public const int 鉄骨 = 1;
        }
        
        /// <summary>The values of nSlopeType.</summary>
        public static class FLOORTYPE
        {
            /// <summary>A sloped slab.</summary>
            public const int 勾配 = 1;
            /// <summary>A slab on steel.</summary>
            public const int 鉄骨 = 2;
        }
        
        /// <summary>The values of nFlrBmType.</summary>
        public static class FLR_BM_TYPE
        {
            /// <summary>A slab on steel beams.</summary>
            public const int 鉄骨梁 = 1;
        }
    }
}
