using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the slab calculation take data.
    /// </summary>
    public class UdtYukaKeisanToriData : KUserDataTypeBase
    {
    }
}
