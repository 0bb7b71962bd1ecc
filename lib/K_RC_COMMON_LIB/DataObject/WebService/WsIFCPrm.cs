/*
 * Bundles the six master lists an IFC import looks up as independent sequences on an RcWsBase
 * message; the class fills none of them, so an unset list stays null.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The master lists that an IFC import needs.
    /// </summary>
    public class WsIFCPrm : RcWsBase
    {
        public IEnumerable<UdtYoutoNm> YoutoNmList { get; set; }

        public IEnumerable<UdtKozoNm> KozoNmList { get; set; }

        public IEnumerable<UdtConKyodo> ConKyodoList { get; set; }

        public IEnumerable<UdtKatawakuShubetsu> KatawakuShubetsuList { get; set; }

        public IEnumerable<UdtTekinZaishu> TekinZaishuList { get; set; }

        /// <summary>
        /// Same element type as SZaishitsuList in WsIFCRegist.
        /// </summary>
        public IEnumerable<UdtSZaishitsu> TekotsuZaishitsuList { get; set; }
    }
}
