using System.Collections.ObjectModel;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;

namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// The steel master: kinds, materials, grades and automatic unit weights.
    /// </summary>
    public class VmTekotsuMaster : RcWsBase
    {
        /// <summary>Reference use: grades and unit weights are not read.</summary>
        public bool tekotsuSanshoFlg { get; set; }

        public ObservableCollection<UdtSZaishu> vmSZaishu { get; set; }

        public ObservableCollection<UdtSZairyo> vmSZairyo { get; set; }

        public ObservableCollection<UdtSZaishitsu> vmSZaishitsu { get; set; }

        public UdtSJidotanju vmSJidotanju { get; set; }
    }
}
