using System;

namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// A database in the trash folder, as the trash list shows it.
    /// </summary>
    public class VmTrashFileInf
    {
        /// <summary>The file name without extension (R110_ and the property name).</summary>
        public string FileName { get; set; }

        public DateTime UpdateDate { get; set; }

        public string BukenName { get; set; }

        public bool IsSelected { get; set; }
    }
}
