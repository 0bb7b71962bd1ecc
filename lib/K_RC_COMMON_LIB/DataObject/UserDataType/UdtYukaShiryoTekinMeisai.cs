using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// One detail row of the rebar of the slab data sheet.
    /// </summary>
    public class UdtYukaShiryoTekinMeisai : KUserDataTypeBase
    {
    }
}
