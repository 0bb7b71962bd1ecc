using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_RC_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// A row of the unit weight mismatch list.
    /// </summary>
    public class UdtTaniJuryoUnmatchList : KUserDataTypeBase
    {
    }
}
