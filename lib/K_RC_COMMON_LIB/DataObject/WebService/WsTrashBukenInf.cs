using System.Collections.ObjectModel;
using K_RC_COMMON_LIB.DataObject.ViewModel;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The databases in the trash folder, and the ones selected to delete.
    /// </summary>
    public class WsTrashBukenInf : RcWsBase
    {
        public ObservableCollection<VmTrashFileInf> TrashBukenList { get; set; }

        public string TrashFolderPath { get; set; }
    }
}
