using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the steel by-part summary.
    /// </summary>
    public class UdtSBuiShukei : KUserDataTypeBase
    {
    }
}
