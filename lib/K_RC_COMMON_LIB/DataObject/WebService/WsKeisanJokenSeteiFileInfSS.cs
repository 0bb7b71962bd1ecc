/*
 * Holds the calculation conditions read from an SS master file. It has the same property names as
 * WsKeisanJokenSeteiFileInf but takes its element types from UserDataTypeSS, and it has no
 * ConvertRCSStoRC2_0 flag.
 */
using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataTypeSS;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The calculation conditions of a saved master file (SS).
    /// </summary>
    public class WsKeisanJokenSeteiFileInfSS : RcWsBase
    {
        /// <summary>
        /// The UserDataType namespace is not imported here, so these are not the element types
        /// WsKeisanJokenSeteiFileInf uses.
        /// </summary>
        public IEnumerable<UdtKeisanJoken> KeisanJokenFileInf { get; set; }

        public IEnumerable<UdtKeisanShoTekinNm> KeisanShoTekinNmFileInf { get; set; }

        public IEnumerable<UdtKeisanShoZatsuTekinNm> KeisanShoZatsuTekinNmFileInf { get; set; }

        public IEnumerable<UdtHashiraMashiuchiKijun> HashiraMashiuchiKijunFileInf { get; set; }

        public IEnumerable<UdtHariMashiuchiKijun> HariMashiuchiKijunFileInf { get; set; }

        public IEnumerable<UdtYukaMashiuchiKijun> YukaMashiuchiKijunFileInf { get; set; }

        public IEnumerable<UdtKabeMashiuchiKijun> KabeMashiuchiKijunFileInf { get; set; }
    }
}
