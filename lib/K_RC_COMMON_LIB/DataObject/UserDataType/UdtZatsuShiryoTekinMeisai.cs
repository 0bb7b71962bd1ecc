using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// One detail row of the rebar of the miscellaneous data sheet.
    /// </summary>
    public class UdtZatsuShiryoTekinMeisai : KUserDataTypeBase
    {
    }
}
