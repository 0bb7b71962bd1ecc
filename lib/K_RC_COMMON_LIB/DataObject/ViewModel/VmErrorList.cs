using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;

namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// The error list screen: the rows that the input check found.
    /// </summary>
    public class VmErrorList : RcWsBase
    {
        /// <summary>The rows of the error list.</summary>
        public IEnumerable<UdtErrorList> ErrorList { get; set; }
    }
}
