/*
 * Bundles the earthwork master data: JigyoKijunData and TaniNmnData as read-only sequences, and
 * DokojiTsuikaMeisaiData as an ObservableCollection, which raises change notifications when rows
 * are added or removed.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;

namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// The earthwork master screen: groundwork criteria, units, additional items.
    /// </summary>
    public class VmDokojiMasterInf : RcWsBase
    {
        public IEnumerable<UdtJigyoKijun> JigyoKijunData { get; set; }

        public IEnumerable<UdtTaniNm> TaniNmnData { get; set; }

        public ObservableCollection<UdtDokojiTsuikaMeisai> DokojiTsuikaMeisaiData { get; set; }
    }
}
