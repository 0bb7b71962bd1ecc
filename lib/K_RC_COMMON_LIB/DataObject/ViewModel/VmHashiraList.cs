using System.Collections.Generic;
using System.Collections.ObjectModel;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;

namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// The column list screen: its rows, its choices and the criteria of the selected row.
    /// </summary>
    public class VmHashiraList : RcWsBase
    {
        /// <summary>The selected property.</summary>
        public UdtBukenKanri SelectedBuken { get; set; }

        /// <summary>Another property to read from instead, or null.</summary>
        public UdtBukenKanri Tabuken { get; set; }

        /// <summary>The connection of Tabuken.</summary>
        public DObjDBConnectionInfo TabukenDBConnection { get; set; }

        /// <summary>The rows of the list, for editing.</summary>
        public ObservableCollection<UdtHashiraList> HashiraListEdit { get; set; }

        /// <summary>The selected row, whose criteria are read.</summary>
        public UdtHashiraList SelectHashiraList { get; set; }

        /// <summary>The default values that the criteria read gives for the selected row.</summary>
        public UdtHashiraList KijunHashiraList { get; set; }

        /// <summary>The choices of concrete strengths.</summary>
        public IEnumerable<VmComboBoxInfo> DicConKyodoCmbItem { get; set; }

        /// <summary>The choices of formwork kinds.</summary>
        public IEnumerable<VmComboBoxInfo> DicKatawakuCmbItem { get; set; }

        /// <summary>The choices of part names.</summary>
        public IEnumerable<VmComboBoxInfo> DicBuiCmbItem { get; set; }

        /// <summary>The choices of floors.</summary>
        public IEnumerable<VmComboBoxInfo> DicKaiCmbItem { get; set; }

        /// <summary>The choices of bar materials.</summary>
        public IEnumerable<VmComboBoxInfo> DicZaishuCmbItem { get; set; }

        /// <summary>The choices of steel grades.</summary>
        public IEnumerable<VmComboBoxInfo> DicTekotsuZaishitsuCmbItem { get; set; }

        /// <summary>The choices of steel materials.</summary>
        public IEnumerable<VmComboBoxInfo> DicTekotsuZaishuCmbItem { get; set; }

        /// <summary>The bar materials by diameter that the criteria read returns.</summary>
        public IEnumerable<UdtTekinKeiBetsuZaishu> TekinKeiBetsuZaishu { get; set; }
    }
}
