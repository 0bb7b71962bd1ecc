using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType.UdtService
{
    /// <summary>
    /// The cloud mode's one-time password of a user.
    /// </summary>
    public class UdtUserOneTimePasswordCloud : KUserDataTypeBase
    {
        public string LOGIN_ID { get; set; }

        public string ONETIME_PASSWORD { get; set; }
    }
}
