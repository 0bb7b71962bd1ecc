using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;

namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// The earthwork subject screen.
    /// </summary>
    public class VmDokojiKamokuInf : RcWsBase
    {
        /// <summary>Maintaining the master: the takeoff rows are not read.</summary>
        public bool MasterFlg { get; set; }

        public IEnumerable<UdtDokojiKamoku> DokojiKamokuData { get; set; }

        public IEnumerable<UdtDokojiHiroi> DokojiHiroiData { get; set; }
    }
}
