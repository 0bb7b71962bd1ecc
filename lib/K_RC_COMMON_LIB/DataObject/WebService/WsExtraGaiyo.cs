namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A request for the outline of a property of an external system.
    /// </summary>
    public class WsExtraGaiyo : RcWsBase
    {
        public int BUKEN_NO { get; set; }

        public string BUKEN_NM { get; set; }

        public string EXTRA_SYSTEM_NAME { get; set; }
    }
}
