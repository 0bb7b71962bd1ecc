using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A request to save the beam list.
    /// </summary>
    public class WsHariListInf : RcWsBase
    {
        /// <summary>The selected property.</summary>
        public UdtBukenKanri SelectedBuken { get; set; }

        /// <summary>The rows to save; the stored rows after the save.</summary>
        public IEnumerable<UdtHariList> HariList { get; set; }

        /// <summary>The display numbers of the list.</summary>
        public IEnumerable<UdtListDispNum> ListDispNum { get; set; }
    }
}
