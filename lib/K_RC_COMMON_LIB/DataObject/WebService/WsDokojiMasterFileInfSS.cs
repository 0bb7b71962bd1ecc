using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataTypeSS;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The earthwork master of a saved master file (SS).
    /// </summary>
    public class WsDokojiMasterFileInfSS : RcWsBase
    {
        public IEnumerable<UdtJigyoKijun> JigyoKijunFileInf { get; set; }

        public IEnumerable<UdtTaniNm> TaniNmFileInf { get; set; }

        public IEnumerable<UdtDokojiTsuikaMeisai> DokojiTsuikaMeisaiFileInf { get; set; }
    }
}
