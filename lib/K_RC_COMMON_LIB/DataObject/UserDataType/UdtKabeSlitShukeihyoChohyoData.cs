using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the wall slit summary sheet report.
    /// </summary>
    public class UdtKabeSlitShukeihyoChohyoData : KUserDataTypeBase
    {
    }
}
