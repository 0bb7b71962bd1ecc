using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The added concrete (mashiuchi) of miscellaneous members: the criteria it is made from, and the miscellaneous lines and rows it adds to.
    /// </summary>
    public class WsZatsuMashiuchi : RcWsBase
    {
        public bool? KokusaiTekinFlg { get; set; }

        public IEnumerable<UdtTeiChakuHyo> TeiChakuHyo { get; set; }

        public IEnumerable<UdtTekinKeiBetsuZaishu> TekinKei { get; set; }

        public UdtTsusoku Tsusoku { get; set; }

        public IEnumerable<UdtKaiKijun> KaiKijun { get; set; }

        public IEnumerable<UdtHariMashiuchiKijun> HariMashiuchiKijun { get; set; }

        public IEnumerable<UdtHariListIndex> UdtHariListIndex { get; set; }

        public List<UdtZatsuToriInfo> ZatsuToriInf { get; set; }

        public List<UdtZatsuHiroi> ZatsuHiroi { get; set; }
    }
}
