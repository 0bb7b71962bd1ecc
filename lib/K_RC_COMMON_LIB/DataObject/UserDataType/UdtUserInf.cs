/*
 * Holds one user row as settable properties with no logic. LOGIN_ID is a plain int, as it is on
 * UdtSystemHaita.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A login user.
    /// </summary>
    public class UdtUserInf : KUserDataTypeBase
    {
        public int LOGIN_ID { get; set; }

        public string USER_NM { get; set; }

        public string PASSWORD { get; set; }
    }
}
