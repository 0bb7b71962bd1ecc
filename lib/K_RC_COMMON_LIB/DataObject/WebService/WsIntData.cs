namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A request that carries one number.
    /// </summary>
    public class WsIntData : RcWsBase
    {
        public int data { get; set; }
    }
}
