namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Another system's request about one property.
    /// </summary>
    public class WsQueryBukenBase : RcWsBase
    {
        public string BukenName { get; set; }
    }
}
