namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Another system's request for the basic information.
    /// </summary>
    public class WsQueryKihon : RcWsBase
    {
    }
}
