namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A request that carries the international rebar flag.
    /// </summary>
    public class WsKokusaiTekinFlg : RcWsBase
    {
        public bool? KokusaiTekinFlg { get; set; }
    }
}
