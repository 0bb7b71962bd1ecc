using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;

namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// The earthwork drawing import screen: the options, the slab symbols chosen for the ground
    /// floor work, the drawings of the property, the drawing chosen and the name of the takeoff.
    /// </summary>
    public class VmDokojiFusezu : RcWsBase
    {
        public UdtDokojiOption DokojiOption { get; set; }

        public IEnumerable<UdtJigyoBuiSlab> JigyoDomaKigoSel { get; set; }

        public IEnumerable<UdtFusezuKanri> FusezuIchiran { get; set; }

        public UdtFusezuKanri SelectedFusezu { get; set; }

        public string HiroiNm { get; set; }
    }
}
