namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// A folder of the folder tree: its name, its path from the drive, and the drive.
    /// </summary>
    public class VmTreeData
    {
        public string Name { get; set; }

        public string FolderPath { get; set; }

        public string Drive { get; set; }
    }
}
