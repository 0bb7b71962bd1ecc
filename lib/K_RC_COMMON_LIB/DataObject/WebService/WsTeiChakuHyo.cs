using K_RC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A request to save the rebar anchorage table.
    /// </summary>
    public class WsTeiChakuHyo : RcWsBase
    {
        public IEnumerable<UdtTeiChakuHyo> TeiChakuHyo { get; set; }
    }
}
