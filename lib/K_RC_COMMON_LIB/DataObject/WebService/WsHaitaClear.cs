namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A request to clear locks: the user's, or those of one property.
    /// </summary>
    public class WsHaitaClear : RcWsBase
    {
        public int ShoriKubun { get; set; }

        public string UserName { get; set; }

        public int BukenNo { get; set; }

        public string BukenName { get; set; }
    }
}
