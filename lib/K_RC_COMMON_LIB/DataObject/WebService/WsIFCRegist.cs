/*
 * Carries a whole IFC import to save as a new property: the property record, its outline, the
 * floor criteria and one sequence per member list, using the same row types as the section list
 * request. It is a plain RcWsBase message with no logic, and the lists are independent, so an
 * unset one stays null.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// An IFC import to save into a new property.
    /// </summary>
    public class WsIFCRegist : RcWsBase
    {
        /// <summary>
        /// Unlike the list save requests, which carry a SelectedBuken, this names the property to
        /// be created.
        /// </summary>
        public UdtBukenKanri NewBukenKanri { get; set; }

        public UdtBukenGaiyo BukenGaiyo { get; set; }

        public IEnumerable<UdtKaiKijun> KaiKijun { get; set; }

        public IEnumerable<UdtDokuritsuKisoList> DokuritsuKisoList { get; set; }

        public IEnumerable<UdtRenzokuKisoList> RenzokuKisoList { get; set; }

        public IEnumerable<UdtHashiraList> HashiraList { get; set; }

        public IEnumerable<UdtHariList> HariList { get; set; }

        public IEnumerable<UdtYukaList> YukaList { get; set; }

        public IEnumerable<UdtKabeList> KabeList { get; set; }

        public IEnumerable<UdtChikakabeList> ChikakabeList { get; set; }

        public IEnumerable<UdtKaidanList> KaidanList { get; set; }

        public IEnumerable<UdtParapetList> ParapetList { get; set; }

        public IEnumerable<UdtTateguList> TateguList { get; set; }

        public IEnumerable<UdtKuiHiroi> KuiHiroi { get; set; }

        public IEnumerable<UdtKuiList> KuiList { get; set; }

        public IEnumerable<UdtSleeveList> SleeveList { get; set; }

        public IEnumerable<UdtSZaishitsu> SZaishitsuList { get; set; }
    }
}
