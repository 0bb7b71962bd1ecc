using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The lock on a property that the check found: who holds it, on which screen.
    /// </summary>
    public class WsHaitaStatus
    {
        public UdtBukenHaita HaitaStatsus { get; set; }
    }
}
