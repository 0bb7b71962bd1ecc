using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A user logged in to the system, and the property that the user has open.
    /// </summary>
    public class UdtSystemLoginData : KUserDataTypeBase
    {
        public string USER_NM { get; set; }

        public string BUKEN_NM { get; set; }
    }
}
