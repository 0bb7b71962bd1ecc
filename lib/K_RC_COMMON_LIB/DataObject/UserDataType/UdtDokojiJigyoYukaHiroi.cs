using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the earthwork earthwork slab takeoff.
    /// </summary>
    public class UdtDokojiJigyoYukaHiroi : KUserDataTypeBase
    {
    }
}
