namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A folder of the data: the folder chosen on the client (BeforeFolderName) and the new name.
    /// </summary>
    public class WsFolderName : RcWsBase
    {
        public string BeforeFolderName { get; set; }

        public string NewFolderName { get; set; }
    }
}
