using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A request to save the general rules.
    /// </summary>
    public class WsTsusoku : RcWsBase
    {
        public UdtTsusoku Tsusoku { get; set; }
    }
}
