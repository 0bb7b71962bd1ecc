using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the wall-type frame calculation takeoff data.
    /// </summary>
    public class UdtKbshikiKeisanHiroiData : KUserDataTypeBase
    {
    }
}
