namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// What the system menu shows first: the version of the server.
    /// </summary>
    public class RcWsSystemShoriMenuInit
    {
        public string ServerVersion { get; set; }
    }
}
