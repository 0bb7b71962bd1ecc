using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A request to copy the fitting list of another property into the selected one.
    /// </summary>
    public class WsFNInputInf : RcWsBase
    {
        public string DbPrefixFn { get; set; }

        public UdtBukenKanri FNBuken { get; set; }

        public DObjDBConnectionInfo FNDBConnectionInfo { get; set; }

        public IEnumerable<UdtTateguList> TateguList { get; set; }
    }
}
