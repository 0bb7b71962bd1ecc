using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the anchor plate calculation sheet report.
    /// </summary>
    public class UdtTeichakuPlateKeisanshoChohyoData : KUserDataTypeBase
    {
    }
}
