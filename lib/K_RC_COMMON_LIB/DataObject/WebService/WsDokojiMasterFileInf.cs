using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The earthwork master of a saved master file.
    /// </summary>
    public class WsDokojiMasterFileInf : RcWsBase
    {
        public IEnumerable<UdtJigyoKijun> JigyoKijunFileInf { get; set; }

        public IEnumerable<UdtTaniNm> TaniNmFileInf { get; set; }

        public IEnumerable<UdtDokojiTsuikaMeisai> DokojiTsuikaMeisaiFileInf { get; set; }
    }
}
