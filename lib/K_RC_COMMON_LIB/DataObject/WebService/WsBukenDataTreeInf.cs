namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A request for the folder tree of the data folder.
    /// </summary>
    public class WsBukenDataTreeInf : RcWsBase
    {
        /// <summary>The folder to select first.</summary>
        public string InitSelectBukenFolder { get; set; }
    }
}
