using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the rebar cradle summary sheet report.
    /// </summary>
    public class UdtTekinKadaiShukeihyoChohyoData : KUserDataTypeBase
    {
    }
}
