// Stand-in for the maker's GARLATIX database value constants, which can't be had: the codes of
// the structural parts that the earthwork calculation compares (by name with BUI_MOJI, by value
// with BUI_CD).
namespace GARLATIX_COMMON_LIB.Constant
{
    /// <summary>The values that the database stores for codes.</summary>
    public static class RcDBValueConstant
    {
        /// <summary>The code of a structural part: its letters (the name) and its number (BUI_CD).</summary>
        public enum BUI_CD
        {
            /// <summary>A foundation.</summary>
            F = 1,
            /// <summary>A foundation girder.</summary>
            FG = 3,
            /// <summary>A foundation beam.</summary>
            FB = 4,
            /// <summary>A girder.</summary>
            G = 7,
            /// <summary>A beam.</summary>
            B = 8,
        }
    }
}
