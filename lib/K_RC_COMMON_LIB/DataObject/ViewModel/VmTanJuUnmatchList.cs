using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;

namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// The unit weight mismatch list screen: the materials whose unit weight has no match.
    /// </summary>
    public class VmTanJuUnmatchList : RcWsBase
    {
        /// <summary>The rows of the mismatch list.</summary>
        public IEnumerable<UdtTaniJuryoUnmatchList> TaniJuryoUnmatchList { get; set; }
    }
}
