using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Rows to add to the member lists of the selected property (a list left null is not touched).
    /// </summary>
    public class WsAddList : RcWsBase
    {
        public List<UdtDokuritsuKisoList> DokuritsuKisoList { get; set; }

        public List<UdtHashiraList> HashiraList { get; set; }

        public List<UdtHariList> HariList { get; set; }

        public List<UdtYukaList> YukaList { get; set; }

        public List<UdtKabeList> KabeList { get; set; }

        public List<UdtTateguList> TateguList { get; set; }
    }
}
