using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A request to take (0), release (1), force-release (2) a lock of a work on a property, or to
    /// clear a user's use (3); Haita answers who holds the lock.
    /// </summary>
    public class WsExclusionInfo : RcWsBase
    {
        public int ExclusionType { get; set; }

        public int FunctionID { get; set; }

        /// <summary>Only check the lock, take none.</summary>
        public bool ChkOnlyFlg { get; set; }

        public UdtBukenKanri BukenKanri { get; set; }

        public UdtUserInf UserInf { get; set; }

        public IEnumerable<UdtSystemHaita> Haita { get; set; }
    }
}
