namespace K_RC_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// The database connection that the client sends with each request.
    /// </summary>
    public class DObjDBConnectionInfo
    {
        /// <summary>The SQL Server instance.</summary>
        public string InstanceName { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        /// <summary>The client reads a server's data without changing it.</summary>
        public bool IsReferenceModeServer { get; set; }
    }
}
