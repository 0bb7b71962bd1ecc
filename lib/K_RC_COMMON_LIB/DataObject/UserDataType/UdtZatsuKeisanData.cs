using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the miscellaneous calculation data.
    /// </summary>
    public class UdtZatsuKeisanData : KUserDataTypeBase
    {
    }
}
