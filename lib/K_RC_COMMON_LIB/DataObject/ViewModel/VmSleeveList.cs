using System.Collections.Generic;
using System.Collections.ObjectModel;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;

namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// The sleeve list screen: its rows, its choices and the criteria of the selected row.
    /// </summary>
    public class VmSleeveList : RcWsBase
    {
        /// <summary>The selected property.</summary>
        public UdtBukenKanri SelectedBuken { get; set; }

        /// <summary>Another property to read from instead, or null.</summary>
        public UdtBukenKanri Tabuken { get; set; }

        /// <summary>The connection of Tabuken.</summary>
        public DObjDBConnectionInfo TabukenDBConnection { get; set; }

        /// <summary>The rows of the list, for editing.</summary>
        public ObservableCollection<UdtSleeveList> SleeveListEdit { get; set; }

        /// <summary>The choices of bar materials.</summary>
        public IEnumerable<VmComboBoxInfo> DicZaishuCmbItem { get; set; }

        /// <summary>The choices of outer perimeter parts.</summary>
        public IEnumerable<VmComboBoxInfo> DicGaikoNmCmbItem { get; set; }
    }
}
