using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The version of a database.
    /// </summary>
    public class WsVersion
    {
        public UdtVersion Version { get; set; }
    }
}
