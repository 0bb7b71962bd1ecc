using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.DObject;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A request for the proof lists: which member lists to read, and their index rows.
    /// </summary>
    public class WsProofListOutputInf : RcWsBase
    {
        /// <summary>The lists to read.</summary>
        public DObjSelectProofList SelectProofList { get; set; }

        /// <summary>The isolated footing index.</summary>
        public IEnumerable<UdtDokuritsuKisoListIndex> DokuritsuKisoListIndex { get; set; }

        /// <summary>The continuous footing index.</summary>
        public IEnumerable<UdtRenzokuKisoListIndex> RenzokuKisoListIndex { get; set; }

        /// <summary>The column index.</summary>
        public IEnumerable<UdtHashiraListIndex> HashiraListIndex { get; set; }

        /// <summary>The beam index.</summary>
        public IEnumerable<UdtHariListIndex> HariListIndex { get; set; }

        /// <summary>The slab index.</summary>
        public IEnumerable<UdtYukaListIndex> YukaListIndex { get; set; }

        /// <summary>The opening index.</summary>
        public IEnumerable<UdtVoidListIndex> VoidListIndex { get; set; }

        /// <summary>The wall index.</summary>
        public IEnumerable<UdtKabeListIndex> KabeListIndex { get; set; }

        /// <summary>The basement wall index.</summary>
        public IEnumerable<UdtChikakabeListIndex> ChikakabeListIndex { get; set; }

        /// <summary>The stair index.</summary>
        public IEnumerable<UdtKaidanListIndex> KaidanListIndex { get; set; }

        /// <summary>The parapet index.</summary>
        public IEnumerable<UdtParapetListIndex> ParapetListIndex { get; set; }
    }
}
