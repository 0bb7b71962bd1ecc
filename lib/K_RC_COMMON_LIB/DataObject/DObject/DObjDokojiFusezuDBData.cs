using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// What the earthwork drawing import reads of the property: criteria, floors, member list
    /// indexes, calculation conditions, additional items, and the options of the request.
    /// </summary>
    public class DObjDokojiFusezuDBData
    {
        public IEnumerable<UdtJigyoKijun> JigyoKijun { get; set; }

        public IEnumerable<UdtKaiKijun> KaiKijun { get; set; }

        public IEnumerable<UdtDokuritsuKisoListIndex> DokuritsuKisoListIndex { get; set; }

        public IEnumerable<UdtRenzokuKisoListIndex> RenzokuKisoListIndex { get; set; }

        public IEnumerable<UdtHashiraListIndex> HashiraListIndex { get; set; }

        public IEnumerable<UdtHariListIndex> HariListIndex { get; set; }

        public IEnumerable<UdtYukaListIndex> YukaListIndex { get; set; }

        public IEnumerable<UdtKabeListIndex> KabeListIndex { get; set; }

        public IEnumerable<UdtChikakabeListIndex> ChikakabeListIndex { get; set; }

        public UdtKeisanJoken KeisanJoken { get; set; }

        public IEnumerable<UdtDokojiTsuikaMeisai> DokojiTsuikaMeisai { get; set; }

        public UdtDokojiOption DokojiOption { get; set; }

        public IEnumerable<UdtJigyoBuiSlab> JigyoBuiSlab { get; set; }
    }
}
