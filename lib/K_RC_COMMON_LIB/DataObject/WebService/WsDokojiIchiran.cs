using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The earthwork takeoff list: its takeoffs and the structural divisions of the property.
    /// </summary>
    public class WsDokojiIchiran : RcWsBase
    {
        public List<UdtDokojiIchiran> IchiranData { get; set; }

        public List<UdtKutaiKbnNm> KutaiKbnNmList { get; set; }

        /// <summary>The user who has the takeoff open, when it can't be copied.</summary>
        public string LogNm { get; set; }
    }
}
