/*
 * Only bundles inputs, with no logic, so each set stays null until the caller fills it. Unlike
 * DObjDokojiFusezuDBData, which holds one UdtDokojiOption, this type holds a sequence of them.
 */
using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// What the groundwork takeoff is computed from: the screen's options and criteria, and the
    /// property's floors, lists and takeoffs.
    /// </summary>
    public class DobjDokojiRCJigyoDBData
    {
        public IEnumerable<UdtJigyoBuiSlab> JigyoBuiSlab { get; set; }

        public IEnumerable<UdtDokojiOption> DokojiOption { get; set; }

        public IEnumerable<UdtJigyoKijun> JigyoKijun { get; set; }

        public IEnumerable<UdtKaiKijun> KaiKijun { get; set; }

        /// <summary>
        /// The Sakuin sets hold the same index types as the ListIndex sets of
        /// DObjDokojiFusezuDBData, but only for footings, beams and slabs; there is no column, wall
        /// or basement wall index.
        /// </summary>
        public IEnumerable<UdtDokuritsuKisoListIndex> DokuritsuKisoListSakuin { get; set; }

        public IEnumerable<UdtRenzokuKisoListIndex> RenzokuKisoListSakuin { get; set; }

        public IEnumerable<UdtHariListIndex> HariListSakuin { get; set; }

        public IEnumerable<UdtYukaListIndex> YukaListSakuin { get; set; }

        public IEnumerable<UdtDokojiJigyoKisoHiroi> JigyoKisoHiroi { get; set; }

        public IEnumerable<UdtDokojiJigyoHariHiroi> JigyoHariHiroi { get; set; }

        public IEnumerable<UdtDokojiJigyoYukaHiroi> JigyoYukaHiroi { get; set; }

        public IEnumerable<UdtDokojiJigyoZatsuHiroi> JigyoZatsuHiroi { get; set; }

        public IEnumerable<UdtDokojiTsuikaMeisai> DokojiTsuikaMeisai { get; set; }
    }
}
