using System.Collections.Generic;
using System.Collections.ObjectModel;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;

namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// The earthwork takeoff sheet: its rows, the takeoff it belongs to, and the choices of part,
    /// subject and unit.
    /// </summary>
    public class VmDokojiHiroi : RcWsBase
    {
        public ObservableCollection<UdtDokojiHiroi> HiroiData { get; set; }

        public UdtDokojiIchiran DokojiIchiran { get; set; }

        public IEnumerable<UdtBuiNm> BuiCmbItem { get; set; }

        public IEnumerable<UdtDokojiKamoku> KamokuCmbItem { get; set; }

        public IEnumerable<UdtTaniNm> TaniCmbItem { get; set; }
    }
}
