using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the by-floor comparison report.
    /// </summary>
    public class UdtKaibetsuHikakuChohyoData : KUserDataTypeBase
    {
    }
}
