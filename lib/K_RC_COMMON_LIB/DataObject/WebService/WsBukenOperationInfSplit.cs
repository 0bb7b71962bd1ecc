namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A file sent or fetched in parts of at most ASHUKU_DATA_MAX_BYTE bytes.
    /// </summary>
    public class WsBukenOperationInfSplit : RcWsBase
    {
        public string BukenNM { get; set; }

        /// <summary>The path of the file being sent in parts.</summary>
        public string BukenFolderpath { get; set; }

        /// <summary>This part's bytes.</summary>
        public byte[] CompressionFile { get; set; }

        /// <summary>The number of this part, from 0.</summary>
        public int? SplitCount { get; set; }

        /// <summary>Set when the last part was sent.</summary>
        public bool FunctionFlg { get; set; }
    }
}
