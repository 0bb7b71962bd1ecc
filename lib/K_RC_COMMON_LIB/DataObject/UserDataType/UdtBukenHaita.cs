using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A lock on a property: the user and the screen that hold it.
    /// </summary>
    public class UdtBukenHaita : KUserDataTypeBase
    {
        public int LOGIN_ID { get; set; }

        public string USER_NM { get; set; }

        public string FUNCTION_ID { get; set; }

        public string FUNCTION_NM { get; set; }
    }
}
