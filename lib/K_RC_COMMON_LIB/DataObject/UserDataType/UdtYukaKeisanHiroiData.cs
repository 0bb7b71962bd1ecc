using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the slab calculation takeoff data.
    /// </summary>
    public class UdtYukaKeisanHiroiData : KUserDataTypeBase
    {
    }
}
