/*
 * Gathers five lists of material and construction settings in one object, with the connection,
 * property and user from RcWsBase; every list is a plain auto-property that starts null until set.
 */
using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;

namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// The material and construction settings of a property (names screen).
    /// </summary>
    public class VmZairyoSeteiInf : RcWsBase
    {
        public IEnumerable<UdtTekinZaishu> TekinZaishu { get; set; }

        public IEnumerable<UdtConKyodo> ConKyodo { get; set; }

        public IEnumerable<UdtKatawakuShubetsu> KatawakuShubetsu { get; set; }

        public IEnumerable<UdtWireZaishu> WireZaishu { get; set; }

        public IEnumerable<UdtYosetsuZaishu> YosetsuZaishu { get; set; }
    }
}
