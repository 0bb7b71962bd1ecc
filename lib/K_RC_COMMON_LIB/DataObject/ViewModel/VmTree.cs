using System.Collections.Generic;

namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// A node of a tree view: its item, its children, and whether it is expanded and selected.
    /// </summary>
    public class VmTree<T>
    {
        public T Tree { get; set; }

        public IList<VmTree<T>> Children { get; set; }

        public bool IsExpanded { get; set; }

        public bool IsSelected { get; set; }
    }
}
