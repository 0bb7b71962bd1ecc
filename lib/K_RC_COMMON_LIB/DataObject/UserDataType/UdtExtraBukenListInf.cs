using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A property of an external system (FN, COMPASS, ESCORT) in the list of properties to match.
    /// </summary>
    public class UdtExtraBukenListInf : KUserDataTypeBase
    {
    }
}
