namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A request for the property list of an external system.
    /// </summary>
    public class WsReadExtraBukenList : RcWsBase
    {
        public string EXTRA_SYSTEM_NAME { get; set; }
    }
}
