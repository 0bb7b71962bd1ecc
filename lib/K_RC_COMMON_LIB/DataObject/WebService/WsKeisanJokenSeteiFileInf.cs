using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The calculation conditions of a saved master file.
    /// </summary>
    public class WsKeisanJokenSeteiFileInf : RcWsBase
    {
        /// <summary>The file comes from the SS product: keep this database's settings that it lacks.</summary>
        public bool ConvertRCSStoRC2_0 { get; set; }

        public IEnumerable<UdtKeisanJoken> KeisanJokenFileInf { get; set; }

        public IEnumerable<UdtKeisanShoTekinNm> KeisanShoTekinNmFileInf { get; set; }

        public IEnumerable<UdtKeisanShoZatsuTekinNm> KeisanShoZatsuTekinNmFileInf { get; set; }

        public IEnumerable<UdtHashiraMashiuchiKijun> HashiraMashiuchiKijunFileInf { get; set; }

        public IEnumerable<UdtHariMashiuchiKijun> HariMashiuchiKijunFileInf { get; set; }

        public IEnumerable<UdtYukaMashiuchiKijun> YukaMashiuchiKijunFileInf { get; set; }

        public IEnumerable<UdtKabeMashiuchiKijun> KabeMashiuchiKijunFileInf { get; set; }
    }
}
