using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// What the drawing import (fusezu torikomi) reads of the property: the drawing's folder,
    /// names, floors, conditions, member lists, extra-concrete criteria, and the largest keys of
    /// the takeoff lines that new lines are numbered after.
    /// </summary>
    public class DObjFusezuTorikomi
    {
        public string CadFolder { get; set; }

        /// <summary>The input kind of the rows written ("1": imported from a drawing).</summary>
        public string InputKbn { get; set; }

        public IEnumerable<UdtBuiNm> BuiNm { get; set; }

        public IEnumerable<UdtKaiKijun> KaiKijun { get; set; }

        public UdtFusezuTorikomiJoken FusezuTorikomiJoken { get; set; }

        public IEnumerable<UdtTeiChakuHyo> TeiChakuHyo { get; set; }

        public IEnumerable<UdtTekinKeiBetsuZaishu> TekinKeiBetsuZaishu { get; set; }

        public UdtTsusoku Tsusoku { get; set; }

        public IEnumerable<UdtDokuritsuKisoList> DokuritsuKisoList { get; set; }

        public IEnumerable<UdtRenzokuKisoList> RenzokuKisoList { get; set; }

        public IEnumerable<UdtHashiraList> HashiraList { get; set; }

        public IEnumerable<UdtHariList> HariList { get; set; }

        public IEnumerable<UdtYukaList> YukaList { get; set; }

        public IEnumerable<UdtYukaHanyoList> YukaHanyoList { get; set; }

        public IEnumerable<UdtVoidList> VoidList { get; set; }

        public IEnumerable<UdtKabeList> KabeList { get; set; }

        public IEnumerable<UdtChikakabeList> ChikakabeList { get; set; }

        public UdtBukenGaiyo BukenGaiyo { get; set; }

        public UdtHashiraMashiuchiKijun HashiraMashiuchiKijun { get; set; }

        public UdtKabeMashiuchiKijun KabeMashiuchiKijun { get; set; }

        public UdtYukaMashiuchiKijun YukaMashiuchiKijun { get; set; }

        public IEnumerable<UdtHariMashiuchiKijun> AllHariMashiuchiKijun { get; set; }

        /// <summary>The beam extra-concrete criterion flagged as the reference value.</summary>
        public UdtHariMashiuchiKijun HariMashiuchiKijun { get; set; }

        public UdtHariKijun HariKijun { get; set; }

        public UdtHashiraKijun HashiraKijun { get; set; }

        public UdtMaxValueInfo KisoKeyMax { get; set; }

        public UdtMaxValueInfo HashiraKeyMax { get; set; }

        public UdtMaxValueInfo HariKeyMax { get; set; }

        public UdtMaxValueInfo YukaKeyMax { get; set; }

        public UdtMaxValueInfo KabeKeyMax { get; set; }

        public UdtMaxValueInfo KaidanKeyMax { get; set; }

        public UdtMaxValueInfo ParapetKeyMax { get; set; }

        public UdtMaxValueInfo ZatsuKeyMax { get; set; }

        /// <summary>
        /// Sets every largest key that was not read (or that an empty table left null) to 0, so
        /// that the lines of the import are numbered from 1.
        /// </summary>
        public void SetMaxValue()
        {
            KisoKeyMax = zeroIfNull(KisoKeyMax);
            HashiraKeyMax = zeroIfNull(HashiraKeyMax);
            HariKeyMax = zeroIfNull(HariKeyMax);
            YukaKeyMax = zeroIfNull(YukaKeyMax);
            KabeKeyMax = zeroIfNull(KabeKeyMax);
            KaidanKeyMax = zeroIfNull(KaidanKeyMax);
            ParapetKeyMax = zeroIfNull(ParapetKeyMax);
            ZatsuKeyMax = zeroIfNull(ZatsuKeyMax);
        }

        private static UdtMaxValueInfo zeroIfNull(UdtMaxValueInfo max)
        {
            max = max ?? new UdtMaxValueInfo();
            max.KEY = max.KEY ?? 0;
            max.HYOJI_JUN = max.HYOJI_JUN ?? 0;
            return max;
        }
    }
}
