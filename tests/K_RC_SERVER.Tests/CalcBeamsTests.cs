using System.Collections.Generic;
using System.Linq;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER.Calc;
using Xunit;

namespace K_RC_SERVER.Tests
{
    /// <summary>The beam calculation runs directly on a beam made here.</summary>
    public class CalcBeamsTests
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
        public void Girder_gives_concrete_formwork_main_bars_and_stirrups()
        {
            var buken = Row<UdtBukenGaiyo>();
            buken.CON_KEISOKU_FLG = true;
            buken.WAKU_KEISOKU_FLG = true;
            buken.TEKIN_KEISOKU_FLG = true;
            // Girder G1 on the first floor: one span of 6.0 m, 0.4 m wide, 0.8 m deep.
            var tori = Row<UdtHariKeisanToriData>();
            tori.INPUT_KBN = "1"; tori.TORI_KEY = 1; tori.SEQ = 1; tori.KAI_SEQ = 1; tori.TORI_NM = "X1-X2"; tori.TORI_BAISU = 1;
            tori.SPAN_METER = 6.0m;
            var h = Row<UdtHariKeisanHiroiData>();
            h.INPUT_KBN = "1"; h.TORI_KEY = 1; h.SEQ = 1; h.BUI_CD = 11; h.KIGO = "G1"; h.HARI_SU = 1;
            var l = Row<UdtHariListIndex>();
            l.BUI_CD = 11; l.KAI_SEQ = 1; l.KIGO = "G1"; l.HARI_SHUBETSU_KBN = "1"; l.CON_KYODO_CD = "24"; l.KATASHU_CD = "K1";
            l.HARI_HABA_METER = 0.4m; l.HARI_SEI_METER = 0.8m;
            // Main bars: 4-D25 at the top and 3-D25 at the bottom, at both ends and the centre.
            l.SHUKIN_1_ZAI_CD = "SD345"; l.SHUKIN_1_KEI = 25;
            l.SHUKIN_1_GAI_UWA_1DAN_HON = 4; l.SHUKIN_1_CHUO_UWA_1DAN_HON = 4; l.SHUKIN_1_NAI_UWA_1DAN_HON = 4;
            l.SHUKIN_1_GAI_SHITA_1DAN_HON = 3; l.SHUKIN_1_CHUO_SHITA_1DAN_HON = 3; l.SHUKIN_1_NAI_SHITA_1DAN_HON = 3;
            // Stirrups: closed hoops (form 1) of 2 legs, D10 at 200 mm, the same at both ends and the centre.
            l.GAI_GAISHU_ST_ZAI_CD = l.CHUO_GAISHU_ST_ZAI_CD = l.NAI_GAISHU_ST_ZAI_CD = "SD295";
            l.GAI_GAISHU_ST_KEI = l.CHUO_GAISHU_ST_KEI = l.NAI_GAISHU_ST_KEI = 10;
            l.GAI_GAISHU_ST_HON = l.CHUO_GAISHU_ST_HON = l.NAI_GAISHU_ST_HON = 2;
            l.GAI_GAISHU_ST_KEISHIKI_KBN = l.CHUO_GAISHU_ST_KEISHIKI_KBN = l.NAI_GAISHU_ST_KEISHIKI_KBN = "1";
            l.GAI_GAISHU_ST_PITCH_METER = l.CHUO_GAISHU_ST_PITCH_METER = l.NAI_GAISHU_ST_PITCH_METER = 0.2m;

            var calc = Calc(Row<UdtKeisanJoken>(), buken, tori, new[] { h }, new[] { l });
            Assert.True(calc.CalMain());
            var rows = calc.GetKeisanKeka();

            // Concrete: depth x width x span = 0.8 x 0.4 x 6.0.
            var con = Assert.Single(rows, x => x.BUZAI_CD == 1);
            Assert.Equal(1.92m, con.CON_SURYO);
            // Formwork of a girder: two sides and the bottom, 0.8 x 2 + 0.4 = 2.0 m, over 6.0 m.
            var kata = Assert.Single(rows, x => x.BUZAI_CD == 2);
            Assert.Equal(2.0m, kata.WAKU_HABA);
            Assert.Equal(12.00m, kata.WAKU_SURYO);
            // Main bars run the span without anchorage: 4 x 6.0 m at the top, 3 x 6.0 m at the bottom.
            var bars = rows.Where(x => x.BUZAI_CD == 3 && x.TEKIN_KEI == 25).ToList();
            Assert.Equal(new[] { 24.0m, 18.0m }, bars.Select(x => x.TEKIN_SURYO.Value));
            // Stirrups: 6.0 / 0.2 + 1 = 31 hoops of (0.8 + 0.4) x 2 = 2.4 m.
            var st = Assert.Single(rows, x => x.BUZAI_CD == 3 && x.TEKIN_KEI == 10);
            Assert.Equal(31, st.TEKIN_HON);
            Assert.Equal(2.4m, st.TEKIN_LEN);
            Assert.Equal(74.4m, st.TEKIN_SURYO);
        }

        [Fact]
        public void Beam_without_its_own_span_takes_the_span_of_its_line()
        {
            var buken = Row<UdtBukenGaiyo>();
            buken.CON_KEISOKU_FLG = true;
            // Girder G1 on a line of 6.0 m; the beam row itself has no span.
            var tori = Row<UdtHariKeisanToriData>();
            tori.INPUT_KBN = "1"; tori.TORI_KEY = 1; tori.SEQ = 1; tori.KAI_SEQ = 1; tori.TORI_NM = "X1-X2"; tori.TORI_BAISU = 1;
            tori.SPAN_METER = 6.0m;
            var h = Row<UdtHariKeisanHiroiData>();
            h.INPUT_KBN = "1"; h.TORI_KEY = 1; h.SEQ = 1; h.BUI_CD = 11; h.KIGO = "G1"; h.HARI_SU = 1;
            h.SPAN_METER = null;
            var l = Row<UdtHariListIndex>();
            l.BUI_CD = 11; l.KAI_SEQ = 1; l.KIGO = "G1"; l.HARI_SHUBETSU_KBN = "1"; l.CON_KYODO_CD = "24"; l.KATASHU_CD = "K1";
            l.HARI_HABA_METER = 0.4m; l.HARI_SEI_METER = 0.8m;

            var calc = Calc(Row<UdtKeisanJoken>(), buken, tori, new[] { h }, new[] { l });
            Assert.True(calc.CalMain());

            // Concrete: 0.8 x 0.4 x 6.0, the span of the line.
            var con = Assert.Single(calc.GetKeisanKeka(), x => x.BUZAI_CD == 1);
            Assert.Equal(1.92m, con.CON_SURYO);
        }

        [Fact]
        public void Step_end_without_its_run_gives_its_end_face()
        {
            var buken = Row<UdtBukenGaiyo>();
            buken.WAKU_KEISOKU_FLG = true;
            var bui = Row<UdtBuiNm>();
            bui.BUI_CD = 11; bui.BUI_MOJI = "G";
            var tori = Row<UdtHariKeisanToriData>();
            tori.INPUT_KBN = "1"; tori.TORI_KEY = 1; tori.SEQ = 1; tori.KAI_SEQ = 1; tori.TORI_NM = "X1-X2"; tori.TORI_BAISU = 1;
            tori.SPAN_METER = 6.0m;
            // Girder G1 whose left end is a step (D) 0.1 m high, its run (I) not entered.
            var h = Row<UdtHariKeisanHiroiData>();
            h.INPUT_KBN = "1"; h.TORI_KEY = 1; h.SEQ = 1; h.BUI_CD = 11; h.KIGO = "G1"; h.HARI_SU = 1;
            h.HIDARI_KBN = "D"; h.HIDARI_H_METER = 0.1m;
            var l = Row<UdtHariListIndex>();
            l.BUI_CD = 11; l.KAI_SEQ = 1; l.KIGO = "G1"; l.HARI_SHUBETSU_KBN = "1"; l.CON_KYODO_CD = "24"; l.KATASHU_CD = "K1";
            l.HARI_HABA_METER = 0.4m; l.HARI_SEI_METER = 0.8m;
            var kai = Row<UdtKaiKijun>();
            kai.KAI_SEQ = 1; kai.SEQ = 1;
            var kiso = Row<UdtKisoKijun>();
            kiso.KOBAI_WAKU_CONF_KEISU_1 = 1; kiso.KOBAI_WAKU_CONF_KEISU_2 = 2;

            var calc = new N010_HariKeisan(Row<UdtKeisanJoken>(), buken, new List<UdtTekinZaishu>(), new List<UdtTeiChakuHyo>(),
                Row<UdtTsusoku>(), new List<UdtKeisanShoTekinNm>(), new List<UdtKeisanShoZatsuTekinNm>(), new[] { bui },
                Row<UdtHariKijun>(), new[] { tori }, new[] { h }, new List<UdtHariKeisanSleeveData>(), new[] { l },
                new[] { kai }, new List<UdtSleeveList>(), kiso, new List<UdtHashiraListIndex>(),
                new List<UdtYukaListIndex>(), new List<UdtVoidListIndex>(), new List<UdtBuiKeiTgtConf>(),
                new List<UdtTekinKeiBetsuZaishu>(), new List<UdtFook>(), new List<UdtTaniJuryo>(), new List<UdtConKyodo>(),
                Row<UdtSJidotanju>(), new List<UdtSZairyo>());
            Assert.True(calc.CalMain());

            // End faces: the step end (0.8 - 0.1) x 0.4 on the left, the plain end 0.8 x 0.4 on the right.
            Assert.Equal(new[] { 0.28m, 0.32m }, calc.GetKoguchiKeka().Select(x => x.CHO_MENSEKI.Value));
        }

        /// <summary>The beam calculation on the given rows, with one floor and the rest empty.</summary>
        private static N010_HariKeisan Calc(UdtKeisanJoken joken, UdtBukenGaiyo buken, UdtHariKeisanToriData tori,
            UdtHariKeisanHiroiData[] h, UdtHariListIndex[] l)
        {
            var bui = Row<UdtBuiNm>();
            bui.BUI_CD = 11; bui.BUI_MOJI = "G";
            var kai = Row<UdtKaiKijun>();
            kai.KAI_SEQ = 1; kai.SEQ = 1;
            return new N010_HariKeisan(joken, buken, new List<UdtTekinZaishu>(), new List<UdtTeiChakuHyo>(),
                Row<UdtTsusoku>(), new List<UdtKeisanShoTekinNm>(), new List<UdtKeisanShoZatsuTekinNm>(), new[] { bui },
                Row<UdtHariKijun>(), new[] { tori }, h, new List<UdtHariKeisanSleeveData>(), l,
                new[] { kai }, new List<UdtSleeveList>(), Row<UdtKisoKijun>(), new List<UdtHashiraListIndex>(),
                new List<UdtYukaListIndex>(), new List<UdtVoidListIndex>(), new List<UdtBuiKeiTgtConf>(),
                new List<UdtTekinKeiBetsuZaishu>(), new List<UdtFook>(), new List<UdtTaniJuryo>(), new List<UdtConKyodo>(),
                Row<UdtSJidotanju>(), new List<UdtSZairyo>());
        }

        [Fact]
        public void Brace_bars_at_even_spacing_with_decimal_rounding_count_both_end_bars()
        {
            // Brace bars by pitch, type 2: 500 mm from each end, then every 1000 mm.
            var joken = Row<UdtKeisanJoken>();
            joken.KANZASHI_AUTO_CALC_FLG = true; joken.KANZASHI_AUTO_CALC_TYPE = 2;
            joken.KANZASHI_TAN_SUNPO = 500; joken.KANZASHI_KANKAKU_PITCH = 1000;
            var tori = Row<UdtHariKeisanToriData>();
            tori.INPUT_KBN = "1"; tori.TORI_KEY = 1; tori.SEQ = 1; tori.KAI_SEQ = 1; tori.TORI_NM = "X1-X2"; tori.TORI_BAISU = 1;
            tori.SPAN_METER = 6.0m;
            var h = Row<UdtHariKeisanHiroiData>();
            h.INPUT_KBN = "1"; h.TORI_KEY = 1; h.SEQ = 1; h.BUI_CD = 11; h.KIGO = "G1"; h.HARI_SU = 1;
            var l = Row<UdtHariListIndex>();
            l.BUI_CD = 11; l.KAI_SEQ = 1; l.KIGO = "G1"; l.HARI_SHUBETSU_KBN = "4"; l.CON_KYODO_CD = "24"; l.KATASHU_CD = "K1";
            l.HARI_HABA_METER = 0.4m; l.HARI_SEI_METER = 0.8m;

            var calc = Calc(joken, Row<UdtBukenGaiyo>(), tori, new[] { h }, new[] { l });
            Assert.True(calc.CalMain());

            // (6.0 - 0.5 x 2) / 1.0 = 5 spaces, plus the bar at each end: 7.
            Assert.Equal(7, Assert.Single(calc.GetKanzashiKeisanKeka()).KOSU);
        }

        [Fact]
        public void Top_bars_of_both_groups_run_on_into_a_shallower_next_span_alike()
        {
            var buken = Row<UdtBukenGaiyo>();
            buken.TEKIN_KEISOKU_FLG = true;
            var tori = Row<UdtHariKeisanToriData>();
            tori.INPUT_KBN = "1"; tori.TORI_KEY = 1; tori.SEQ = 1; tori.KAI_SEQ = 1; tori.TORI_NM = "X1-X3"; tori.TORI_BAISU = 1;
            tori.SPAN_METER = 6.0m;
            // Two spans on one line: G1 0.8 m deep, then G2 0.6 m deep (list type 1) past a 0.6 m column.
            var h1 = Row<UdtHariKeisanHiroiData>();
            h1.INPUT_KBN = "1"; h1.TORI_KEY = 1; h1.SEQ = 1; h1.BUI_CD = 11; h1.KIGO = "G1"; h1.HARI_SU = 1;
            h1.HARI_MAHASHIRA_HABA_SUNPO_METER = 0.6m;
            var h2 = Row<UdtHariKeisanHiroiData>();
            h2.INPUT_KBN = "1"; h2.TORI_KEY = 1; h2.SEQ = 2; h2.BUI_CD = 11; h2.KIGO = "G2"; h2.HARI_SU = 1; h2.LIST_KBN = "1";
            var l1 = Row<UdtHariListIndex>();
            l1.BUI_CD = 11; l1.KAI_SEQ = 1; l1.KIGO = "G1"; l1.HARI_SHUBETSU_KBN = "1"; l1.CON_KYODO_CD = "24"; l1.KATASHU_CD = "K1";
            l1.HARI_HABA_METER = 0.4m; l1.HARI_SEI_METER = 0.8m;
            var l2 = Row<UdtHariListIndex>();
            l2.BUI_CD = 11; l2.KAI_SEQ = 1; l2.KIGO = "G2"; l2.HARI_SHUBETSU_KBN = "1"; l2.CON_KYODO_CD = "24"; l2.KATASHU_CD = "K1";
            l2.HARI_HABA_METER = 0.4m; l2.HARI_SEI_METER = 0.6m;
            // Top bars 2-D25 in group 1 and 2-D22 in group 2; G2 has none at its outer end.
            l1.SHUKIN_1_ZAI_CD = l2.SHUKIN_1_ZAI_CD = "SD345"; l1.SHUKIN_1_KEI = l2.SHUKIN_1_KEI = 25;
            l1.SHUKIN_2_ZAI_CD = l2.SHUKIN_2_ZAI_CD = "SD345"; l1.SHUKIN_2_KEI = l2.SHUKIN_2_KEI = 22;
            l1.SHUKIN_1_GAI_UWA_1DAN_HON = l1.SHUKIN_1_CHUO_UWA_1DAN_HON = l1.SHUKIN_1_NAI_UWA_1DAN_HON = 2;
            l1.SHUKIN_2_GAI_UWA_1DAN_HON = l1.SHUKIN_2_CHUO_UWA_1DAN_HON = l1.SHUKIN_2_NAI_UWA_1DAN_HON = 2;
            l2.SHUKIN_1_CHUO_UWA_1DAN_HON = l2.SHUKIN_1_NAI_UWA_1DAN_HON = 2;
            l2.SHUKIN_2_CHUO_UWA_1DAN_HON = l2.SHUKIN_2_NAI_UWA_1DAN_HON = 2;

            var calc = Calc(Row<UdtKeisanJoken>(), buken, tori, new[] { h1, h2 }, new[] { l1, l2 });
            Assert.True(calc.CalMain());

            // The top bars of G1 meet G2's inner bars, so both groups run into the column by half its width.
            var g1 = calc.GetKeisanKeka().Where(x => x.KIGO == "G1" && x.BUZAI_CD == 3).ToList();
            Assert.Equal(new[] { 25, 22 }, g1.Select(x => x.TEKIN_KEI.Value));
            Assert.All(g1, x => Assert.Equal(0.3m, x.MIGI_TEI_LEN));
        }
    }
}
