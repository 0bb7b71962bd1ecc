namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A request that carries one string.
    /// </summary>
    public class WsStringData : RcWsBase
    {
        public string data { get; set; }

        public string data2 { get; set; }
    }
}
