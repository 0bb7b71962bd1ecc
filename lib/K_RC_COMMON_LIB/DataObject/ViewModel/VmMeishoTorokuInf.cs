/*
 * Groups seven name lists for one registration screen, each a separate sequence of its own Udt
 * type that stays null until set.
 */
using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;

namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// The name registration screen: usage, structure, exterior, standard, part names.
    /// </summary>
    public class VmMeishoTorokuInf : RcWsBase
    {
        public IEnumerable<UdtYoutoNm> YoutoNm { get; set; }

        public IEnumerable<UdtKozoNm> KozoNm { get; set; }

        public IEnumerable<UdtGaikoNm> GaikoNm { get; set; }

        public IEnumerable<UdtCalcKijunNm> CalcKijunNm { get; set; }

        /// <summary>
        /// KuniKijunNm and CalcKijunNm are separate lists with separate types; this class keeps no
        /// link between their entries.
        /// </summary>
        public IEnumerable<UdtKuniKijunNm> KuniKijunNm { get; set; }

        public IEnumerable<UdtKutaiKbnNm> KutaiKbnNm { get; set; }

        public IEnumerable<UdtBuiNm> BuiNm { get; set; }
    }
}
