using K_RC_COMMON_LIB.DataObject.DObject;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The base of every request data object: the database connection.
    /// </summary>
    public class RcWsBase
    {
        public DObjDBConnectionInfo DBConnection { get; set; }
    }
}
