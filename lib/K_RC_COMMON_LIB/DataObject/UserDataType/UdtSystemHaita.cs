using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A lock of the system: the user, the work (SHORI_NO 2: property editing) and the property.
    /// </summary>
    public class UdtSystemHaita : KUserDataTypeBase
    {
        public int SHORI_NO { get; set; }

        public int LOGIN_ID { get; set; }

        public string USER_NM { get; set; }
    }
}
