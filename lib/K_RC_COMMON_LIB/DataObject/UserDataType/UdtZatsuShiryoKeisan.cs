using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// One result row of the miscellaneous data sheet.
    /// </summary>
    public class UdtZatsuShiryoKeisan : KUserDataTypeBase
    {
    }
}
