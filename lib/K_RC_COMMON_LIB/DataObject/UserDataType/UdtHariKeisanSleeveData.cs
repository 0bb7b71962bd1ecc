using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the beam calculation sleeve data.
    /// </summary>
    public class UdtHariKeisanSleeveData : KUserDataTypeBase
    {
    }
}
