namespace K_RC_SERVER.Resource
{
    /// <summary>
    /// The texts of the server that the client shows (the server's display resource).
    /// </summary>
    public static class Display
    {
        /// <summary>The name of a new folder.</summary>
        public static string TXT_CREATE_SUB_FOLDER => "新しいフォルダー";
    }
}
