// Stand-in for the maker's GARLATIX common utility, which can't be had: the rounding and blank
// checks that the calculation code calls by full name; they do what K_RC_COMMON_LIB's do.
namespace GARLATIX_COMMON_LIB.Utility
{
    /// <summary>Rounding and text helpers of the calculation code.</summary>
    public static class CommonUtility
    {
        /// <summary>Rounds half up to <paramref name="digits"/> decimal places.</summary>
        public static decimal MRound(decimal value, int digits)
        {
            return K_RC_COMMON_LIB.Utility.CommonUtility.MRound(value, digits);
        }

        /// <summary>Rounds half up to 2 decimal places; a missing value counts as 0.</summary>
        public static decimal MRnd20(decimal? value)
        {
            return K_RC_COMMON_LIB.Utility.CommonUtility.MRnd20(value);
        }

        /// <summary>The text, or "" when it is null or only blanks.</summary>
        public static string IsNullSpace(string value)
        {
            return K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(value);
        }
    }
}
