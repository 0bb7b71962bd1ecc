using System.Collections.Generic;
using System.Linq;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER.Calc;
using Xunit;

namespace K_RC_SERVER.Tests
{
    /// <summary>The slab and slab-material calculations run directly on members made here.</summary>
    public class CalcSlabsTests
    {
        /// <summary>A row with every text "", every number 0 and every flag false, as the database gives them.</summary>
        private static T Row<T>() where T : new()
        {
            var row = new T();
            foreach (var p in typeof(T).GetProperties().Where(x => x.CanWrite))
            {
                var t = System.Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                if (t == typeof(string)) p.SetValue(row, "");
                else if (t == typeof(int)) p.SetValue(row, 0);
                else if (t == typeof(decimal)) p.SetValue(row, 0m);
                else if (t == typeof(bool)) p.SetValue(row, false);
            }
            return row;
        }

        [Fact]
        public void Slab_gives_concrete_formwork_and_top_bars_of_its_panels()
        {
            var buken = Row<UdtBukenGaiyo>();
            buken.CON_KEISOKU_FLG = true;
            buken.WAKU_KEISOKU_FLG = true;
            buken.TEKIN_KEISOKU_FLG = true;
            // Slab S1 on the first floor: an ordinary slab (kind "1") 0.15 m thick.
            var tori = Row<UdtYukaKeisanToriData>();
            tori.INPUT_KBN = "1"; tori.SEQ = 1; tori.BUI_CD = 9; tori.KAI_SEQ = 1; tori.KIGO = "S1"; tori.TORI_NM = "X1-X2"; tori.TORI_BAISU = 1;
            var y = Row<UdtYukaListIndex>();
            y.BUI_CD = 9; y.SHUKEI_BUI_CD = 9; y.KAI_SEQ = 1; y.KIGO = "S1"; y.YUKA_SHUBETSU_KBN = "1"; y.CON_KYODO_CD = "24"; y.KATASHU_CD = "K1";
            y.ATSU_METER = 0.15m; y.HEIKIN_ATSU_METER = 0.15m;
            // Top bars D13 at 200 mm across the short span (S route, no cantilever indication).
            y.SWE_KBN = "S"; y.KATA_SHIJI_KBN = "0";
            y.TANPEN_UWA_CHUO_ZAI_CD_1 = "SD295"; y.TANPEN_UWA_CHUO_KEI_1 = 13; y.TANPEN_UWA_CHUO_PITCH_METER = 0.2m;
            // One panel 4.0 x 5.0 m inside the beams, placed twice.
            var h = Row<UdtYukaKeisanHiroiData>();
            h.INPUT_KBN = "1"; h.PROOF_NO = 1; h.SEQ = 1; h.SHUKEI_FLG = "1"; h.ID = 1;
            h.UCHI_SUNPO_X_METER = 4.0m; h.UCHI_SUNPO_Y_METER = 5.0m; h.KASHO = 2;

            // Slab criteria: one joint for every 10 m of bar, so the 4.0 m bars have none.
            var kijun = Row<UdtYukaKijun>();
            kijun.SLAB_TGT_KEISU_2 = 10m; kijun.SLAB_TGT_KEISU_3 = 1m;
            // The foundation criteria's formwork slope ratio (1 : 10) is read for every panel.
            var kiso = Row<UdtKisoKijun>();
            kiso.KOBAI_WAKU_CONF_KEISU_1 = 1; kiso.KOBAI_WAKU_CONF_KEISU_2 = 10;

            var calc = new N010_YukaKeisan(Row<UdtKeisanJoken>(), buken, new List<UdtTekinZaishu>(), new List<UdtTeiChakuHyo>(),
                Row<UdtTsusoku>(), new List<UdtKeisanShoTekinNm>(), new List<UdtKeisanShoZatsuTekinNm>(), new List<UdtBuiNm>(),
                kijun, new[] { tori }, new[] { h }, new[] { y }, new List<UdtVoidListIndex>(), Row<UdtVoidKijun>(),
                new List<UdtHariListIndex>(), kiso, new List<UdtTekinKeiBetsuZaishu>());
            Assert.True(calc.CalMain());
            var rows = calc.GetKeisanKeka();

            // Concrete: 0.15 x 4.0 x 5.0 x 2 panels.
            var con = Assert.Single(rows, x => x.BUZAI_CD == 1);
            Assert.Equal(9, con.BUI_CD);
            Assert.Equal(6.00m, con.CON_SURYO);
            // Formwork: the soffit 4.0 x 5.0 x 2.
            var kata = Assert.Single(rows, x => x.BUZAI_CD == 2);
            Assert.Equal(40.00m, kata.WAKU_SURYO);
            // Top bars along the short span: 4.0 m each, 5.0 / 0.2 = 25 spaces + 1 = 26 bars, no
            // anchorage or joints under zero criteria; 4.0 x 26 x 2 = 208 m.
            var bar = Assert.Single(rows, x => x.BUZAI_CD == 3);
            Assert.Equal(4.0m, bar.TEKIN_LEN);
            Assert.Equal(26, bar.TEKIN_HON);
            Assert.Equal(208.0m, bar.TEKIN_SURYO);
        }

        [Fact]
        public void Slab_material_gives_quantities_per_square_metre_of_its_list_entry()
        {
            var buken = Row<UdtBukenGaiyo>();
            buken.CON_KEISOKU_FLG = true;
            buken.WAKU_KEISOKU_FLG = true;
            buken.TEKIN_KEISOKU_FLG = true;
            var bui = Row<UdtBuiNm>();
            bui.BUI_CD = 9; bui.BUI_MOJI = "S";
            var kai = Row<UdtKaiKijun>();
            kai.KAI_SEQ = 1; kai.SEQ = 1; kai.SUIHEI_KAI_CD = "1";
            // List entry S1 on floor "1", a 4.0 x 5.0 m inner panel (4.4 x 5.4 m on centre lines) whose
            // thickness tapers from 0.15 m to 0.10 m at the tip, with the same top bars.
            var yl = Row<UdtYukaList>();
            yl.SEQ = 1; yl.KIGO = "S1"; yl.BUI_MOJI = "S"; yl.KAI_CD_S = "1";
            var y = Row<UdtYukaListIndex>();
            y.BUI_CD = 9; y.SHUKEI_BUI_CD = 9; y.KAI_SEQ = 1; y.KIGO = "S1"; y.YUKA_SHUBETSU_KBN = "1"; y.CON_KYODO_CD = "24"; y.KATASHU_CD = "K1";
            y.ATSU_METER = 0.15m; y.SENTAN_ATSU_METER = 0.10m;
            y.TANPEN_SHIN_SUNPO_METER = 4.4m; y.TANPEN_UCHI_SUNPO_METER = 4.0m; y.TANPEN_SU = 1;
            y.CHOHEN_SHIN_SUNPO_METER = 5.4m; y.CHOHEN_UCHI_SUNPO_METER = 5.0m; y.CHOHEN_SU = 1;
            y.SWE_KBN = "S"; y.KATA_SHIJI_KBN = "0";
            y.TANPEN_UWA_CHUO_ZAI_CD_1 = "SD295"; y.TANPEN_UWA_CHUO_KEI_1 = 13; y.TANPEN_UWA_CHUO_PITCH_METER = 0.2m;
            var kijun = Row<UdtYukaKijun>();
            kijun.SLAB_TGT_KEISU_2 = 10m; kijun.SLAB_TGT_KEISU_3 = 1m;
            var kiso = Row<UdtKisoKijun>();
            kiso.KOBAI_WAKU_CONF_KEISU_1 = 1; kiso.KOBAI_WAKU_CONF_KEISU_2 = 10;

            var calc = new N010_YukaShiryoKeisan(Row<UdtKeisanJoken>(), buken, new List<UdtTekinZaishu>(), new List<UdtTeiChakuHyo>(),
                Row<UdtTsusoku>(), new List<UdtKeisanShoTekinNm>(), new List<UdtKeisanShoZatsuTekinNm>(), new[] { bui },
                kijun, new[] { yl }, new[] { y }, Row<UdtFusezuTorikomiJoken>(), kiso, new List<UdtYukaHanyoList>(),
                new List<UdtYukaShiryoHiroi>(), new List<UdtSobanShiryoHiroi>(), new[] { kai }, new List<UdtTekinKeiBetsuZaishu>());
            Assert.True(calc.CalMain());

            var ys = Assert.Single(calc.GetYukaShiryoKeisan());
            // Inner area 4.0 x 5.0 x 1 x 1, centre-line area 4.4 x 5.4.
            Assert.Equal(20.00m, ys.UCHI_MENSEKI);
            Assert.Equal(23.76m, ys.SHIN_MENSEKI);
            // Concrete per m2: the mean of the 0.15 m root and the 0.10 m tip.
            Assert.Equal(0.125m, ys.CON_MENSEKI_RATIO);
            // Formwork (type K1, no cantilever indication): the soffit, 1 m2 per m2.
            Assert.Equal(1m, ys.YUKA_WAKU_MENSEKI_RATIO);
            // Bars D13: 26 bars of 4.0 m = 104 m over the panel, 104 / 20 = 5.2 m per m2.
            Assert.Equal("SD295", ys.TEKIN_ZAI_CD_1);
            Assert.Equal(13, ys.TEKIN_KEI_1);
            Assert.Equal(104.0m, ys.TEKIN_TOTAL_LEN_1);
            Assert.Equal(5.2m, ys.TEKIN_SHIRYO_1);
        }

        [Fact]
        public void Slab_column_strip_bars_without_pitch_give_no_bars()
        {
            var buken = Row<UdtBukenGaiyo>();
            buken.TEKIN_KEISOKU_FLG = true;
            var tori = Row<UdtYukaKeisanToriData>();
            tori.INPUT_KBN = "1"; tori.SEQ = 1; tori.BUI_CD = 9; tori.KAI_SEQ = 1; tori.KIGO = "S1"; tori.TORI_NM = "X1-X2"; tori.TORI_BAISU = 1;
            // Slab S1 of kind "E": top bars D13 at 200 mm, and column-strip top bars D10 whose pitch is
            // not entered.
            var y = Row<UdtYukaListIndex>();
            y.BUI_CD = 9; y.SHUKEI_BUI_CD = 9; y.KAI_SEQ = 1; y.KIGO = "S1"; y.YUKA_SHUBETSU_KBN = "1"; y.CON_KYODO_CD = "24"; y.KATASHU_CD = "K1";
            y.ATSU_METER = 0.15m; y.HEIKIN_ATSU_METER = 0.15m;
            y.SWE_KBN = "E"; y.KATA_SHIJI_KBN = "0";
            y.TANPEN_UWA_CHUO_ZAI_CD_1 = "SD295"; y.TANPEN_UWA_CHUO_KEI_1 = 13; y.TANPEN_UWA_CHUO_PITCH_METER = 0.2m;
            y.TANPEN_UWA_CHURETSU_ZAI_CD_1 = "SD295"; y.TANPEN_UWA_CHURETSU_KEI_1 = 10;
            var h = Row<UdtYukaKeisanHiroiData>();
            h.INPUT_KBN = "1"; h.PROOF_NO = 1; h.SEQ = 1; h.SHUKEI_FLG = "1"; h.ID = 1;
            h.UCHI_SUNPO_X_METER = 4.0m; h.UCHI_SUNPO_Y_METER = 5.0m; h.KASHO = 2;
            var kijun = Row<UdtYukaKijun>();
            kijun.SLAB_TGT_KEISU_2 = 10m; kijun.SLAB_TGT_KEISU_3 = 1m;
            var kiso = Row<UdtKisoKijun>();
            kiso.KOBAI_WAKU_CONF_KEISU_1 = 1; kiso.KOBAI_WAKU_CONF_KEISU_2 = 10;

            var calc = new N010_YukaKeisan(Row<UdtKeisanJoken>(), buken, new List<UdtTekinZaishu>(), new List<UdtTeiChakuHyo>(),
                Row<UdtTsusoku>(), new List<UdtKeisanShoTekinNm>(), new List<UdtKeisanShoZatsuTekinNm>(), new List<UdtBuiNm>(),
                kijun, new[] { tori }, new[] { h }, new[] { y }, new List<UdtVoidListIndex>(), Row<UdtVoidKijun>(),
                new List<UdtHariListIndex>(), kiso, new List<UdtTekinKeiBetsuZaishu>());
            Assert.True(calc.CalMain());

            // No pitch, no column-strip bars; the D13 bars are still there.
            var rows = calc.GetKeisanKeka().Where(x => x.BUZAI_CD == 3).ToList();
            Assert.DoesNotContain(rows, x => x.TEKIN_KEI == 10);
            Assert.Contains(rows, x => x.TEKIN_KEI == 13);
        }

        /// <summary>The slab-material calculation of S1 (a 4.0 x 5.0 m panel, 0.15 m, D13 @ 200 top bars across the short span).</summary>
        private static N010_YukaShiryoKeisan SlabMaterial(string swe, string kataShiji, params UdtYukaShiryoHiroi[] hiroi)
        {
            var buken = Row<UdtBukenGaiyo>();
            buken.CON_KEISOKU_FLG = true; buken.WAKU_KEISOKU_FLG = true; buken.TEKIN_KEISOKU_FLG = true;
            var bui = Row<UdtBuiNm>();
            bui.BUI_CD = 9; bui.BUI_MOJI = "S";
            var kai = Row<UdtKaiKijun>();
            kai.KAI_SEQ = 1; kai.SEQ = 1; kai.SUIHEI_KAI_CD = "1";
            var yl = Row<UdtYukaList>();
            yl.SEQ = 1; yl.KIGO = "S1"; yl.BUI_MOJI = "S"; yl.KAI_CD_S = "1";
            var y = Row<UdtYukaListIndex>();
            y.BUI_CD = 9; y.SHUKEI_BUI_CD = 9; y.KAI_SEQ = 1; y.KIGO = "S1"; y.YUKA_SHUBETSU_KBN = "1"; y.CON_KYODO_CD = "24"; y.KATASHU_CD = "K1";
            y.ATSU_METER = 0.15m; y.SENTAN_ATSU_METER = 0.10m;
            y.TANPEN_SHIN_SUNPO_METER = 4.4m; y.TANPEN_UCHI_SUNPO_METER = 4.0m; y.TANPEN_SU = 1;
            y.CHOHEN_SHIN_SUNPO_METER = 5.4m; y.CHOHEN_UCHI_SUNPO_METER = 5.0m; y.CHOHEN_SU = 1;
            y.SWE_KBN = swe; y.KATA_SHIJI_KBN = kataShiji;
            y.TANPEN_UWA_CHUO_ZAI_CD_1 = "SD295"; y.TANPEN_UWA_CHUO_KEI_1 = 13; y.TANPEN_UWA_CHUO_PITCH_METER = 0.2m;
            var kijun = Row<UdtYukaKijun>();
            kijun.SLAB_TGT_KEISU_2 = 10m; kijun.SLAB_TGT_KEISU_3 = 1m;
            var kiso = Row<UdtKisoKijun>();
            kiso.KOBAI_WAKU_CONF_KEISU_1 = 1; kiso.KOBAI_WAKU_CONF_KEISU_2 = 10;
            return new N010_YukaShiryoKeisan(Row<UdtKeisanJoken>(), buken, new List<UdtTekinZaishu>(), new List<UdtTeiChakuHyo>(),
                Row<UdtTsusoku>(), new List<UdtKeisanShoTekinNm>(), new List<UdtKeisanShoZatsuTekinNm>(), new[] { bui },
                kijun, new[] { yl }, new[] { y }, Row<UdtFusezuTorikomiJoken>(), kiso, new List<UdtYukaHanyoList>(),
                hiroi, new List<UdtSobanShiryoHiroi>(), new[] { kai }, new List<UdtTekinKeiBetsuZaishu>());
        }

        [Fact]
        public void Slab_material_of_a_double_layer_without_bottom_bars_gives_its_top_bars()
        {
            // Double layer ("W") with one supported edge ("1"): the bottom and long-side layers have
            // no bars and no pitch, so they add no bars.
            var calc = SlabMaterial("W", "1");
            Assert.True(calc.CalMain());
            // Top bars 4.0 m long across the short span: 5.0 / 0.2 = 25, less one for the edge.
            var bar = Assert.Single(calc.GetYukaShiryoTekinMeisai(), x => x.TEKIN_LEN == 4.0m);
            Assert.Equal(24, bar.TEKIN_HON);
        }

        [Fact]
        public void Slab_material_area_deducts_each_child_entry_once()
        {
            // Floor area of S1: 10 x 5 m, with two child entries of 2 x 2 m and 3 x 1 m (sizes in mm).
            UdtYukaShiryoHiroi Area(int seq, string level, int x, int y)
            {
                var m = Row<UdtYukaShiryoHiroi>();
                m.SEQ = seq; m.LEVEL = level; m.KIGO = "S1"; m.KAI_CD_S = "1"; m.X_SUNPO = x; m.Y_SUNPO = y; m.KASHO = 1; m.SHUKEI_BUI_CD = 9;
                return m;
            }
            var calc = SlabMaterial("S", "0", Area(1, "1", 10000, 5000), Area(2, "2", 2000, 2000), Area(3, "2", 3000, 1000));
            Assert.True(calc.CalMain());
            // Formwork (1 m2 per m2): the main area 50 - 4 - 3 = 43, then each child its own 4 and 3.
            var waku = calc.GetKeisanKeka().Where(x => x.BUZAI_CD == 2).Select(x => x.WAKU_SURYO).ToArray();
            Assert.Equal(new decimal?[] { 43m, 4m, 3m }, waku);
        }
    }
}
