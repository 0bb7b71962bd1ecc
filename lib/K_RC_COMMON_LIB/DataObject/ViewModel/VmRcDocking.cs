/*
 * Carries one docking request as auto-properties only: 48 group flags plus NotImportListChofuku,
 * and 70 moto members for the groups' rows. No member has an initializer, so every flag starts
 * false and every moto member null, and the class neither links a flag to its members nor checks
 * that a true flag has data.
 */
using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;

namespace K_RC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// Docking: copying the data of another property (TabukenInf) into the selected one. Each flag
    /// selects one group of data; the moto* members carry that group's rows, as read from the other
    /// property and as written to the selected one.
    /// </summary>
    public class VmRcDocking : RcWsBase
    {
        /// <summary>The other property, read from, and its connection.</summary>
        public WsTabukenInf TabukenInf { get; set; }

        /// <summary>Leaves out the list rows whose KIGO and floors the selected property has already.</summary>
        public bool NotImportListChofuku { get; set; }

        // The groups selected for docking.
        public bool BukenGaiyo { get; set; }
        /// <summary>
        /// BukenGaiyo through ZatsuShiryoList are switches: names like BukenGaiyo, KeisanJoken and
        /// HariKijun hold data in other view models but only a bool here, with the data in moto
        /// members.
        /// </summary>
        public bool ChikakabeList { get; set; }
        /// <summary>
        /// The flags run in alphabetical order, not the order of the moto members, so position
        /// shows nothing about pairing.
        /// </summary>
        public bool DokuritsuKisoList { get; set; }
        /// <summary>
        /// Each part's HiroiFusezu and HiroiTantai are separate flags and can be chosen apart;
        /// KabeshikiHiroiTantai has no Fusezu partner, and ZatsuHiroi has A, B and Fusezu.
        /// </summary>
        public bool HariHiroiFusezu { get; set; }
        public bool HariHiroiTantai { get; set; }
        public bool HariKijun { get; set; }
        public bool HariList { get; set; }
        public bool HashiraHiroiFusezu { get; set; }
        public bool HashiraHiroiTantai { get; set; }
        public bool HashiraKijun { get; set; }
        public bool HashiraList { get; set; }
        public bool KabeHiroiFusezu { get; set; }
        public bool KabeHiroiTantai { get; set; }
        public bool KabeKijun { get; set; }
        public bool KabeList { get; set; }
        /// <summary>
        /// The moto members sharing this part's name are spelt motoKbshikiToriInfo and
        /// motoKbshikiHiroi, and TateguKaikoList's is motoTateguList, so a search on a flag's full
        /// name misses them.
        /// </summary>
        public bool KabeshikiHiroiTantai { get; set; }
        public bool KaiKijun { get; set; }
        public bool KaidanHiroiFusezu { get; set; }
        public bool KaidanHiroiTantai { get; set; }
        public bool KaidanKijun { get; set; }
        public bool KaidanList { get; set; }
        public bool KeisanJoken { get; set; }
        public bool KisoHiroiFusezu { get; set; }
        public bool KisoHiroiTantai { get; set; }
        public bool KisoKijun { get; set; }
        public bool ParapetHiroiFusezu { get; set; }
        public bool ParapetHiroiTantai { get; set; }
        public bool ParapetList { get; set; }
        public bool RenzokuKisoList { get; set; }
        public bool SleeveList { get; set; }
        public bool SobanShiryoHiroiFusezu { get; set; }
        public bool SobanShiryoHiroiTantai { get; set; }
        public bool TateguKaikoList { get; set; }
        /// <summary>
        /// The only flag ending in Master; VmMasterHozonYomikomi has a flag of the same name.
        /// </summary>
        public bool TekotsuMaster { get; set; }
        public bool VoidList { get; set; }
        public bool YukaHanyoList { get; set; }
        public bool YukaHiroiFusezu { get; set; }
        public bool YukaHiroiTantai { get; set; }
        public bool YukaKijun { get; set; }
        public bool YukaList { get; set; }
        public bool YukaShiryoHiroiFusezu { get; set; }
        public bool YukaShiryoHiroiTantai { get; set; }
        /// <summary>
        /// ZatsuHiroiA and ZatsuHiroiB are separate flags, yet one motoZatsuToriInfo and one
        /// motoZatsuHiroi sequence appear below, so this class keeps no A and B rows apart.
        /// </summary>
        public bool ZatsuHiroiA { get; set; }
        public bool ZatsuHiroiB { get; set; }
        public bool ZatsuHiroiFusezu { get; set; }
        public bool ZatsuKijun { get; set; }
        public bool ZatsuShiryoHiroi { get; set; }
        public bool ZatsuShiryoList { get; set; }

        // The data of the groups.
        public UdtBukenGaiyo motoBukengaiyo { get; set; }
        /// <summary>
        /// The first four moto members hold one object each and the rest hold sequences;
        /// motoBukengaiyo above has a lowercase g, unlike the BukenGaiyo flag.
        /// </summary>
        public UdtTsusoku motoTsusoku { get; set; }
        public UdtKeisanJoken motoKeisanJoken { get; set; }
        /// <summary>
        /// motoJidoTanju is typed UdtSJidotanju, spelt differently from the member, so a search on
        /// one name misses the other.
        /// </summary>
        public UdtSJidotanju motoJidoTanju { get; set; }
        /// <summary>
        /// Each sequence is an IEnumerable, which offers no Add, so rows change by assigning a
        /// whole new sequence; null and an empty sequence stay distinct values.
        /// </summary>
        public IEnumerable<UdtKaiKijun> motoKaiKijun { get; set; }
        public IEnumerable<UdtKisoKijun> motoKisoKijun { get; set; }
        public IEnumerable<UdtBuiKeiTgtConf> motoBuiKeiTgtConf { get; set; }
        public IEnumerable<UdtHashiraKijun> motoHashiraKijun { get; set; }
        public IEnumerable<UdtHariKijun> motoHariKijun { get; set; }
        public IEnumerable<UdtVoidKijun> motoVoidKijun { get; set; }
        public IEnumerable<UdtYukaKijun> motoYukaKijun { get; set; }
        public IEnumerable<UdtKabeKijun> motoKabeKijun { get; set; }
        public IEnumerable<UdtKaidanKijun> motoKaidanKijun { get; set; }
        public IEnumerable<UdtZatsuKijun> motoZatsuKijun { get; set; }
        /// <summary>
        /// motoTekinZaishu through motoKeisanShoZatsuTekinNm, like motoTsusoku and
        /// motoBuiKeiTgtConf, have no flag of the same name above.
        /// </summary>
        public IEnumerable<UdtTekinZaishu> motoTekinZaishu { get; set; }
        public IEnumerable<UdtLossRt> motoLossRt { get; set; }
        public IEnumerable<UdtFook> motoFook { get; set; }
        public IEnumerable<UdtTaniJuryo> motoTaniJuryo { get; set; }
        public IEnumerable<UdtConKyodo> motoConKyodo { get; set; }
        public IEnumerable<UdtKatawakuShubetsu> motoKatawakuShubetsu { get; set; }
        public IEnumerable<UdtWireZaishu> motoWireZaishu { get; set; }
        public IEnumerable<UdtYosetsuZaishu> motoYosetsuZaishu { get; set; }
        public IEnumerable<UdtKutaiKbnNm> motoKutaiKbnNm { get; set; }
        public IEnumerable<UdtGaikoNm> motoGaikoNm { get; set; }
        public IEnumerable<UdtBuiNm> motoBuiNm { get; set; }
        public IEnumerable<UdtTeiChakuHyo> motoTeiChakuHyo { get; set; }
        public IEnumerable<UdtTekinKeiBetsuZaishu> motoTekinKeiBetsuZaishu { get; set; }
        public IEnumerable<UdtKeisanShoTekinNm> motoKeisanShoTekinNm { get; set; }
        public IEnumerable<UdtKeisanShoZatsuTekinNm> motoKeisanShoZatsuTekinNm { get; set; }
        /// <summary>
        /// motoDokuritsuKisoList through motoYukaHanyoList each match a List flag by name, save
        /// motoTateguList.
        /// </summary>
        public IEnumerable<UdtDokuritsuKisoList> motoDokuritsuKisoList { get; set; }
        public IEnumerable<UdtRenzokuKisoList> motoRenzokuKisoList { get; set; }
        public IEnumerable<UdtHashiraList> motoHashiraList { get; set; }
        public IEnumerable<UdtHariList> motoHariList { get; set; }
        public IEnumerable<UdtYukaList> motoYukaList { get; set; }
        public IEnumerable<UdtVoidList> motoVoidList { get; set; }
        public IEnumerable<UdtKabeList> motoKabeList { get; set; }
        public IEnumerable<UdtChikakabeList> motoChikakabeList { get; set; }
        public IEnumerable<UdtTateguList> motoTateguList { get; set; }
        public IEnumerable<UdtKaidanList> motoKaidanList { get; set; }
        public IEnumerable<UdtParapetList> motoParapetList { get; set; }
        public IEnumerable<UdtSleeveList> motoSleeveList { get; set; }
        public IEnumerable<UdtZatsuShiryoList> motoZatsuShiryoList { get; set; }
        public IEnumerable<UdtYukaHanyoList> motoYukaHanyoList { get; set; }
        /// <summary>
        /// Down to motoZatsuHiroi each part has a ToriInfo and a Hiroi sequence, with extras such
        /// as motoHariSleeve and motoKabeTategu; none is split into Fusezu and Tantai as the flags
        /// are.
        /// </summary>
        public IEnumerable<UdtKisoToriInfo> motoKisoToriInfo { get; set; }
        public IEnumerable<UdtKisoHiroi> motoKisoHiroi { get; set; }
        public IEnumerable<UdtHashiraToriInfo> motoHashiraToriInfo { get; set; }
        public IEnumerable<UdtHashiraHiroi> motoHashiraHiroi { get; set; }
        public IEnumerable<UdtHariToriInfo> motoHariToriInfo { get; set; }
        public IEnumerable<UdtHariHiroi> motoHariHiroi { get; set; }
        public IEnumerable<UdtHariSleeve> motoHariSleeve { get; set; }
        public IEnumerable<UdtYukaToriInfo> motoYukaToriInfo { get; set; }
        public IEnumerable<UdtYukaHiroi> motoYukaHiroi { get; set; }
        public IEnumerable<UdtKabeToriInfo> motoKabeToriInfo { get; set; }
        public IEnumerable<UdtKabeHiroi> motoKabeHiroi { get; set; }
        public IEnumerable<UdtKabeTategu> motoKabeTategu { get; set; }
        public IEnumerable<UdtKbshikiToriInfo> motoKbshikiToriInfo { get; set; }
        public IEnumerable<UdtKbshikiHiroi> motoKbshikiHiroi { get; set; }
        public IEnumerable<UdtKaidanToriInfo> motoKaidanToriInfo { get; set; }
        public IEnumerable<UdtKaidanHiroi> motoKaidanHiroi { get; set; }
        public IEnumerable<UdtParapetToriInfo> motoParapetToriInfo { get; set; }
        public IEnumerable<UdtParapetHiroi> motoParapetHiroi { get; set; }
        public IEnumerable<UdtZatsuShiryoToriInfo> motoZatsuShiryoToriInfo { get; set; }
        public IEnumerable<UdtZatsuShiryoHiroi> motoZatsuShiryoHiroi { get; set; }
        public IEnumerable<UdtZatsuToriInfo> motoZatsuToriInfo { get; set; }
        public IEnumerable<UdtZatsuHiroi> motoZatsuHiroi { get; set; }
        /// <summary>
        /// motoSobanShiryoHiroi and motoYukaShiryoHiroi have no ToriInfo partner, unlike the parts
        /// above.
        /// </summary>
        public IEnumerable<UdtSobanShiryoHiroi> motoSobanShiryoHiroi { get; set; }
        public IEnumerable<UdtYukaShiryoHiroi> motoYukaShiryoHiroi { get; set; }
        /// <summary>
        /// The last three members use UdtS types, and two of them add Buken to the member name
        /// where the type name has none.
        /// </summary>
        public IEnumerable<UdtSZaishitsu> motoZaishitsu { get; set; }
        public IEnumerable<UdtSZaishu> motoBukenZaishu { get; set; }
        public IEnumerable<UdtSZairyo> motoBukenZairyo { get; set; }
    }
}
