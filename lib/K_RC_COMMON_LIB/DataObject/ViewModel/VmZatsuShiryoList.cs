using System.Collections.Generic;
using System.Collections.ObjectModel;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;

namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// The miscellaneous material list screen: its rows, its choices and the criteria of the selected row.
    /// </summary>
    public class VmZatsuShiryoList : RcWsBase
    {
        /// <summary>The selected property.</summary>
        public UdtBukenKanri SelectedBuken { get; set; }

        /// <summary>Another property to read from instead, or null.</summary>
        public UdtBukenKanri Tabuken { get; set; }

        /// <summary>The connection of Tabuken.</summary>
        public DObjDBConnectionInfo TabukenDBConnection { get; set; }

        /// <summary>The rows of the list, for editing.</summary>
        public ObservableCollection<UdtZatsuShiryoListDisp> ZatsuShiryoListEdit { get; set; }
    }
}
