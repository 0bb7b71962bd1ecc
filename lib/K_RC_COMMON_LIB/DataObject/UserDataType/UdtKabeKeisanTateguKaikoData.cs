using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the wall calculation fitting opening Data.
    /// </summary>
    public class UdtKabeKeisanTateguKaikoData : KUserDataTypeBase
    {
    }
}
