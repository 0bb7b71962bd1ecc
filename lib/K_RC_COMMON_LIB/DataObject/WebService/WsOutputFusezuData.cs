/*
 * Bundles thirty-three properties in one object: two single records, six master collections,
 * twelve member lists, ten index collections and three further collections. Each index collection
 * shares a name stem with one of the lists. Nothing is initialized, so any part the sender leaves
 * out arrives as null.
 */
using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Everything of the selected property that a drawing output needs: conditions, outline,
    /// floors, masters, member lists and their placements.
    /// </summary>
    public class WsOutputFusezuData : RcWsBase
    {
        /// <summary>
        /// KeisanJoken and BukenGaiyo are single objects rather than sequences, so a missing one is
        /// a null reference, not an empty list.
        /// </summary>
        public UdtKeisanJoken KeisanJoken { get; set; }

        public UdtBukenGaiyo BukenGaiyo { get; set; }

        public IEnumerable<UdtKaiKijun> KaiKijun { get; set; }

        public IEnumerable<UdtTekinZaishu> TekinZaishu { get; set; }

        public IEnumerable<UdtKatawakuShubetsu> KatawakuShubetsu { get; set; }

        public IEnumerable<UdtConKyodo> ConKyodo { get; set; }

        public IEnumerable<UdtWireZaishu> WireZaishu { get; set; }

        public IEnumerable<UdtKutaiKbnNm> KutaiKbnNm { get; set; }

        public IEnumerable<UdtDokuritsuKisoList> DokuritsuKisoList { get; set; }

        public IEnumerable<UdtRenzokuKisoList> RenzokuKisoList { get; set; }

        public IEnumerable<UdtHashiraList> HashiraList { get; set; }

        public IEnumerable<UdtHariList> HariList { get; set; }

        /// <summary>
        /// SleeveList and TateguList are the only two member lists here with no matching ListIndex
        /// property.
        /// </summary>
        public IEnumerable<UdtSleeveList> SleeveList { get; set; }

        public IEnumerable<UdtYukaList> YukaList { get; set; }

        public IEnumerable<UdtVoidList> VoidList { get; set; }

        public IEnumerable<UdtKabeList> KabeList { get; set; }

        public IEnumerable<UdtChikakabeList> ChikakabeList { get; set; }

        public IEnumerable<UdtTateguList> TateguList { get; set; }

        public IEnumerable<UdtKaidanList> KaidanList { get; set; }

        public IEnumerable<UdtParapetList> ParapetList { get; set; }

        /// <summary>
        /// The ten index properties from here on use the same names and type names as those of
        /// WsProofListOutputInf, so that object's index rows can be copied across one by one.
        /// </summary>
        public IEnumerable<UdtDokuritsuKisoListIndex> DokuritsuKisoListIndex { get; set; }

        public IEnumerable<UdtRenzokuKisoListIndex> RenzokuKisoListIndex { get; set; }

        public IEnumerable<UdtHashiraListIndex> HashiraListIndex { get; set; }

        public IEnumerable<UdtHariListIndex> HariListIndex { get; set; }

        public IEnumerable<UdtYukaListIndex> YukaListIndex { get; set; }

        public IEnumerable<UdtVoidListIndex> VoidListIndex { get; set; }

        public IEnumerable<UdtKabeListIndex> KabeListIndex { get; set; }

        public IEnumerable<UdtChikakabeListIndex> ChikakabeListIndex { get; set; }

        public IEnumerable<UdtKaidanListIndex> KaidanListIndex { get; set; }

        public IEnumerable<UdtParapetListIndex> ParapetListIndex { get; set; }

        public IEnumerable<UdtFksProperty> FksProperty { get; set; }

        /// <summary>
        /// YukaHanyoList stands apart from the twelve member lists and has no index property.
        /// </summary>
        public IEnumerable<UdtYukaHanyoList> YukaHanyoList { get; set; }

        public IEnumerable<UdtFusezuKanri> FusezuKanri { get; set; }
    }
}
