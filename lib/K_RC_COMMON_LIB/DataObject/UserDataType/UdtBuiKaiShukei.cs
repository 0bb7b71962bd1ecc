using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// The totals of a property by part and floor.
    /// </summary>
    public class UdtBuiKaiShukei : KUserDataTypeBase
    {
    }
}
