// Stand-in for the maker's HTTP header constants (SYMETEC_COMMON_LIB), which can't be had.
namespace SYMETEC_COMMON_LIB.Constant
{
    public static class HttpHeaderConstant
    {
        /// <summary>The cloud mode's one-time password was refused.</summary>
        public static class ONE_TIME_PASS_ERROR
        {
            public const int CODE = 901;
        }
    }
}
