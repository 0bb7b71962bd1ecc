using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A property of the FKS drawing data of a property.
    /// </summary>
    public class UdtFksProperty : KUserDataTypeBase
    {
    }
}
