namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A user's login request.
    /// </summary>
    public class WsQueryUser : RcWsBase
    {
        public string UserName { get; set; }

        public string Password { get; set; }

        /// <summary>The string that identifies the terminal.</summary>
        public string MacAddress { get; set; }
    }
}
