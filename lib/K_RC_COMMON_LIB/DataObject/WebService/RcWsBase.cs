using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The base of every request data object: the database connection.
    /// </summary>
    public class RcWsBase
    {
        public DObjDBConnectionInfo DBConnection { get; set; }

        /// <summary>The property that the client has open.</summary>
        public UdtBukenKanri SelectedBuken { get; set; }

        /// <summary>The user logged in on the client.</summary>
        public UdtUserInf SelectUserInfo { get; set; }
    }
}
