/*
 * Carries the anchorage table rows together with the material and strength lists in one object;
 * all members are plain auto-properties, so nothing is validated or defaulted.
 */
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// The rebar anchorage table screen.
    /// </summary>
    public class VmTeiChakuHyo : RcWsBase
    {
        public string CalcKijunCd { get; set; }

        public IEnumerable<UdtTeiChakuHyo> TeiChakuHyo { get; set; }

        public IEnumerable<UdtTekinZaishu> TekinZaishu { get; set; }

        public IEnumerable<UdtConKyodo> ConKyodo { get; set; }
    }
}
