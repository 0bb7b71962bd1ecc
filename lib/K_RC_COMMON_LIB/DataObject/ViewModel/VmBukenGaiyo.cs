using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// The property outline screen: the outline, its name lists and the write options.
    /// </summary>
    public class VmBukenGaiyo : RcWsBase
    {
        public UdtBukenGaiyo BukenGaiyo { get; set; }

        public IEnumerable<UdtYoutoNm> YoutoNm { get; set; }

        public IEnumerable<UdtKozoNm> KozoNm { get; set; }

        public IEnumerable<UdtCalcKijunNm> CalcKijunNm { get; set; }

        public int? OptionCd { get; set; }
    }
}
