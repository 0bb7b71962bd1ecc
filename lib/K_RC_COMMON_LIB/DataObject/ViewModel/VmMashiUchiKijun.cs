using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// The added-thickness conditions of columns, beams, slabs and walls.
    /// </summary>
    public class VmMashiUchiKijun : RcWsBase
    {
        public UdtHashiraMashiuchiKijun HashiraMashiuchiKijun { get; set; }

        public IEnumerable<UdtHariMashiuchiKijun> HariMashiuchiKijunList { get; set; }

        /// <summary>The KEY of the beam added-thickness criteria line in use.</summary>
        public int SelKijunConfNo { get; set; }

        public UdtYukaMashiuchiKijun YukaMashiuchiKijun { get; set; }

        public UdtKabeMashiuchiKijun KabeMashiuchiKijun { get; set; }

        public IEnumerable<VmComboBoxInfo> DicConKyodoCmbItem { get; set; }
    }
}
