using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The added concrete on beams and foundations (total added data): the criteria and beam takeoff it is made from, and the miscellaneous lines and rows made.
    /// </summary>
    public class WsKisoHariUeMashiUchiSakusei : RcWsBase
    {
        public string InputInf { get; set; }

        public bool? KokusaiTekinFlg { get; set; }

        public IEnumerable<UdtTeiChakuHyo> TeiChakuHyo { get; set; }

        public IEnumerable<UdtTekinKeiBetsuZaishu> TekinKei { get; set; }

        public UdtTsusoku Tsusoku { get; set; }

        public IEnumerable<UdtKaiKijun> KaiKijun { get; set; }

        public IEnumerable<UdtHariMashiuchiKijun> HariMashiuchiKijun { get; set; }

        public UdtHariUeMashiuchiSakuseiKijunchi HariUeMashiuchiSakuseiKijunchi { get; set; }

        public IEnumerable<UdtHariListIndex> UdtHariListIndex { get; set; }

        public IEnumerable<UdtHariToriInfo> HariToriInfo { get; set; }

        public IEnumerable<UdtHariHiroi> HariHiroi { get; set; }

        public IEnumerable<UdtZatsuToriInfo> ZatsuToriInf { get; set; }

        public IEnumerable<UdtZatsuHiroi> ZatsuHiroi { get; set; }
    }
}
