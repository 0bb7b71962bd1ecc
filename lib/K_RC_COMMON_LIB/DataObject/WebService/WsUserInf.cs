using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A login user to save.
    /// </summary>
    public class WsUserInf : RcWsBase
    {
        public UdtUserInf UserInf { get; set; }
    }
}
