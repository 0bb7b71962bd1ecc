using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// A request for the section list report: every member list of the property.
    /// </summary>
    public class WsDanmenListChohyoData : RcWsBase
    {
        /// <summary>The isolated footings.</summary>
        public IEnumerable<UdtDokuritsuKisoList> dokuritsuKisoListDataIchiran { get; set; }

        /// <summary>The continuous footings.</summary>
        public IEnumerable<UdtRenzokuKisoList> renzokuKisoListDataIchiran { get; set; }

        /// <summary>The columns.</summary>
        public IEnumerable<UdtHashiraList> hashiraListDataIchiran { get; set; }

        /// <summary>The beams.</summary>
        public IEnumerable<UdtHariList> hariListDataIchiran { get; set; }

        /// <summary>The sleeves.</summary>
        public IEnumerable<UdtSleeveList> sleeveListDataIchiran { get; set; }

        /// <summary>The slabs.</summary>
        public IEnumerable<UdtYukaList> yukaListDataIchiran { get; set; }

        /// <summary>The openings.</summary>
        public IEnumerable<UdtVoidList> voidListDataIchiran { get; set; }

        /// <summary>The walls.</summary>
        public IEnumerable<UdtKabeList> kabeListDataIchiran { get; set; }

        /// <summary>The basement walls.</summary>
        public IEnumerable<UdtChikakabeList> chikakabeListDataIchiran { get; set; }

        /// <summary>The fittings.</summary>
        public IEnumerable<UdtTateguList> tateguListDataIchiran { get; set; }

        /// <summary>The stairs.</summary>
        public IEnumerable<UdtKaidanList> kaidanListDataIchiran { get; set; }

        /// <summary>The parapets.</summary>
        public IEnumerable<UdtParapetList> parapetListDataIchiran { get; set; }
    }
}
