using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the wall calculation data.
    /// </summary>
    public class UdtKabeKeisanData : KUserDataTypeBase
    {
    }
}
