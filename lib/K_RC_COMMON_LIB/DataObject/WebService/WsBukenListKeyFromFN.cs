namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Another system's request for the list of properties.
    /// </summary>
    public class WsBukenListKeyFromFN : RcWsBase
    {
    }
}
