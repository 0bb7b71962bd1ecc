using SYMETEC_SERVER_LIB.Constant;

namespace K_RC_SERVER.Constant
{
    /// <summary>
    /// The server's constants.
    /// </summary>
    public static class KRcConstant
    {
        /// <summary>The return codes of the stored procedures.</summary>
        public static class RETURN_VALUE
        {
            public const SqlServerConstant.RETURN_VALUE NORMAL = SqlServerConstant.RETURN_VALUE.OK;
        }
    }
}
