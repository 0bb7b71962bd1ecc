using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The rows of the property management table to write.
    /// </summary>
    public class WsBukenHenshuKey : RcWsBase
    {
        public List<UdtBukenKanri> TargetBukenList { get; set; }
    }
}
