namespace K_RC_COMMON_LIB.DataObject.WebService
{
    public class WsFusezuTorikomi : RcWsBase
    {
    }
}
