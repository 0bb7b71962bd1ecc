/*
 * Holds twelve master-file collections whose element type names come through the UserDataTypeSS
 * import, not UserDataType. No property has an initializer, so each stays null until set and must
 * be checked before it is enumerated.
 */
using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataTypeSS;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// The per-standard criteria of a saved master file (SS).
    /// </summary>
    public class WsKeisanKijunBetsuMasterFileInfSS : RcWsBase
    {
        public IEnumerable<UdtKisoKijun> KisoKijunFileInf { get; set; }

        public IEnumerable<UdtHashiraKijun> HashiraKijunFileInf { get; set; }

        public IEnumerable<UdtHariKijun> HariKijunFileInf { get; set; }

        public IEnumerable<UdtYukaKijun> YukaKijunFileInf { get; set; }

        public IEnumerable<UdtVoidKijun> VoidKijunFileInf { get; set; }

        public IEnumerable<UdtKabeKijun> KabeKijunFileInf { get; set; }

        public IEnumerable<UdtKaidanKijun> KaidanKijunFileInf { get; set; }

        public IEnumerable<UdtZatsuKijun> ZatsuKijunFileInf { get; set; }

        /// <summary>
        /// WsKokusaiMasterFileInfSS declares this same property with the same type name under the
        /// same import, as it does TaniJuryoFileInf and FookFileInf.
        /// </summary>
        public IEnumerable<UdtBuiKeiTgtConf> BuiKeiTgtConfFileInf { get; set; }

        public IEnumerable<UdtTeiChakuHyo> TeiChakuHyoFileInf { get; set; }

        public IEnumerable<UdtTaniJuryo> TaniJuryoFileInf { get; set; }

        public IEnumerable<UdtFook> FookFileInf { get; set; }
    }
}
