using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// The list row of a parapet that the calculation reads.
    /// </summary>
    public class UdtParapetListIndex : KUserDataTypeBase
    {
    }
}
