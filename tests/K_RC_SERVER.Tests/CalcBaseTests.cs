using System.Collections.Generic;
using System.Linq;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER.Calc;
using Xunit;

namespace K_RC_SERVER.Tests
{
    /// <summary>The foundation and column calculations run directly on members made here.</summary>
    public class CalcBaseTests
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
        public void Independent_footing_gives_concrete_formwork_and_bars_of_its_box()
        {
            var buken = Row<UdtBukenGaiyo>();
            buken.CON_KEISOKU_FLG = true;
            buken.WAKU_KEISOKU_FLG = true;
            buken.TEKIN_KEISOKU_FLG = true;
            // One footing F1, 2.0 x 2.5 m on plan, 0.8 m high, three of them.
            var kiso = Row<UdtKisoKeisanData>();
            kiso.KAI_SEQ = 1; kiso.KIGO = "F1"; kiso.SEQ = 1; kiso.DAISU = 3;
            var dk = Row<UdtDokuritsuKisoListIndex>();
            dk.KAI_SEQ = 1; dk.KIGO = "F1"; dk.BUI_CD = 1; dk.CON_KYODO_CD = "21"; dk.KATASHU_CD = "K1";
            dk.DANMEN_TANPEN_1_METER = 2.0m; dk.DANMEN_CHOHEN_1_METER = 2.5m; dk.DANMEN_TAKASA_1_METER = 0.8m;
            // Bars D13 along the long side (L), at 200 mm across the short side (S).
            dk.HOKA_1_NM = "B1"; dk.HOKA_1_ZAI_CD = "SD295"; dk.HOKA_1_KEI = 13; dk.HOKA_1_LEN_SHIKI = "L";
            dk.HOKA_1_PITCH_LEN_SHIKI = "S"; dk.HOKA_1_PITCH_METER = 0.2m;

            var calc = new N010_KisoKeisan(Row<UdtKeisanJoken>(), buken, new List<UdtTekinZaishu>(), new List<UdtTeiChakuHyo>(),
                Row<UdtTsusoku>(), new List<UdtKeisanShoTekinNm>(), new List<UdtKeisanShoZatsuTekinNm>(), new List<UdtBuiNm>(),
                new List<UdtFook>(), Row<UdtKisoKijun>(), new[] { kiso }, new[] { dk }, new List<UdtRenzokuKisoListIndex>());
            Assert.True(calc.CalMain());
            var rows = calc.GetKeisanKeka();

            // Concrete: 2.0 x 2.5 x 0.8 x 3 footings.
            var con = Assert.Single(rows, x => x.BUZAI_CD == 1);
            Assert.Equal(12.00m, con.CON_SURYO);
            // Formwork: the four sides (2 x (2.0 + 2.5) = 9.0 m) are one type, 0.8 m high, x 3.
            var kata = Assert.Single(rows, x => x.BUZAI_CD == 2);
            Assert.Equal(9.0m, kata.WAKU_LEN);
            Assert.Equal(21.60m, kata.WAKU_SURYO);
            // Rebar: 2.0 / 0.2 + 1 = 11 bars of 2.5 m, no anchorage or joints, x 3.
            var tetsu = Assert.Single(rows, x => x.BUZAI_CD == 3);
            Assert.Equal(11, tetsu.TEKIN_HON);
            Assert.Equal(82.50m, tetsu.TEKIN_SURYO);
        }

        [Fact]
        public void Footing_narrowed_on_its_long_side_only_gives_the_sloped_formwork_there()
        {
            var buken = Row<UdtBukenGaiyo>();
            buken.WAKU_KEISOKU_FLG = true;
            // Footing F1, 2.0 x 2.5 m, 0.8 m high; over its top 0.3 m the long side narrows to 1.5 m,
            // the short side stays 2.0 m.
            var kiso = Row<UdtKisoKeisanData>();
            kiso.KAI_SEQ = 1; kiso.KIGO = "F1"; kiso.SEQ = 1; kiso.DAISU = 1;
            var dk = Row<UdtDokuritsuKisoListIndex>();
            dk.KAI_SEQ = 1; dk.KIGO = "F1"; dk.BUI_CD = 1; dk.CON_KYODO_CD = "21"; dk.KATASHU_CD = "K1";
            dk.DANMEN_TANPEN_1_METER = 2.0m; dk.DANMEN_CHOHEN_1_METER = 2.5m; dk.DANMEN_TAKASA_1_METER = 0.8m;
            dk.DANMEN_TANPEN_2_METER = 2.0m; dk.DANMEN_CHOHEN_2_METER = 1.5m; dk.DANMEN_TAKASA_2_METER = 0.3m;

            var calc = new N010_KisoKeisan(Row<UdtKeisanJoken>(), buken, new List<UdtTekinZaishu>(), new List<UdtTeiChakuHyo>(),
                Row<UdtTsusoku>(), new List<UdtKeisanShoTekinNm>(), new List<UdtKeisanShoZatsuTekinNm>(), new List<UdtBuiNm>(),
                new List<UdtFook>(), Row<UdtKisoKijun>(), new[] { kiso }, new[] { dk }, new List<UdtRenzokuKisoListIndex>());
            Assert.True(calc.CalMain());

            // The four sides, 0.8 - 0.3 = 0.5 m high, then the two sloped faces of the long side as one
            // member of 2.0 + 2.0 m; the short side has no slope.
            var kata = calc.GetKeisanKeka().Where(x => x.BUZAI_CD == 2).ToList();
            Assert.Equal(new decimal?[] { 9.0m, 4.0m }, kata.Select(x => x.WAKU_LEN));
            Assert.Equal(0.5m, kata[0].WAKU_HABA);
        }

        [Fact]
        public void Column_gives_concrete_formwork_and_hoops_of_its_story()
        {
            var buken = Row<UdtBukenGaiyo>();
            buken.CON_KEISOKU_FLG = true;
            buken.WAKU_KEISOKU_FLG = true;
            buken.TEKIN_KEISOKU_FLG = true;
            var kai = Row<UdtKaiKijun>();
            kai.KAI_SEQ = 1; kai.SEQ = 1; kai.SUICHOKU_KAI_CD = "1";
            // Column C1 on the first floor, placed twice: 0.6 x 0.7 m, story 3.5 m, beams 0.8 m deep,
            // hoops D10 around the perimeter (type A) at 100 mm.
            var tori = Row<UdtHashiraKeisanToriData>();
            tori.INPUT_KBN = "1"; tori.TORI_KEY = 1; tori.SEQ = 1; tori.TORI_NM = "X1-Y1"; tori.TORI_BAISU = 2;
            var h = Row<UdtHashiraKeisanHiroiData>();
            h.INPUT_KBN = "1"; h.TORI_KEY = 1; h.SEQ = 1; h.KAI_SEQ = 1; h.KIGO = "C1"; h.BUI_CD = 6; h.SHUKEI_BUI_CD = null;
            h.HASHIRA_SHUBETSU_KBN = "1"; h.CON_KYODO_CD = "24"; h.KATASHU_CD = "K1";
            h.X_DANMEN_SUNPO_METER = 0.6m; h.Y_DANMEN_SUNPO_METER = 0.7m; h.KAIDAKA_METER = 3.5m; h.HARI_SEI_SUNPO_METER = 0.8m;
            h.HOOP_IPAN_GAISHU_TYPE_KBN = "A"; h.HOOP_IPAN_GAISHU_ZAI_CD = "SD295"; h.HOOP_IPAN_GAISHU_KEI = 10;
            h.HOOP_IPAN_GAISHU_PITCH_METER = 0.1m;

            var calc = new N010_HashiraKeisan(Row<UdtKeisanJoken>(), buken, new List<UdtTekinZaishu>(), new List<UdtTeiChakuHyo>(),
                Row<UdtTsusoku>(), new List<UdtKeisanShoTekinNm>(), new List<UdtKeisanShoZatsuTekinNm>(), new List<UdtBuiNm>(),
                Row<UdtHashiraKijun>(), new[] { tori }, new[] { h }, new[] { kai }, new List<UdtHariListIndex>(),
                new List<UdtBuiKeiTgtConf>(), new List<UdtFook>(), new List<UdtTaniJuryo>(), Row<UdtSJidotanju>(), new List<UdtSZairyo>());
            Assert.True(calc.CalMain());
            var rows = calc.GetKeisanKeka();

            // Concrete: 0.6 x 0.7 x 3.5 (story less foundation height 0) x 2.
            var con = Assert.Single(rows, x => x.BUZAI_CD == 1);
            Assert.Equal(6, con.BUI_CD);
            Assert.Equal(2.94m, con.CON_SURYO);
            // Formwork: perimeter 2 x (0.6 + 0.7) = 2.6 m, 3.5 m high, x 2.
            var kata = Assert.Single(rows, x => x.BUZAI_CD == 2);
            Assert.Equal(18.20m, kata.WAKU_SURYO);
            // Hoops: 2.6 m each; (3.5 - 0.8) / 0.1 = 27 spaces, rounded up, + 1 = 28 hoops; x 2.
            var hoop = Assert.Single(rows, x => x.BUZAI_CD == 3);
            Assert.Equal(2.6m, hoop.TEKIN_LEN);
            Assert.Equal(28, hoop.TEKIN_HON);
            Assert.Equal(145.60m, hoop.TEKIN_SURYO);
        }

        [Fact]
        public void Column_restraint_bars_without_pitch_give_no_bars()
        {
            var buken = Row<UdtBukenGaiyo>();
            buken.TEKIN_KEISOKU_FLG = true;
            var kai = Row<UdtKaiKijun>();
            kai.KAI_SEQ = 1; kai.SEQ = 1; kai.SUICHOKU_KAI_CD = "1";
            var tori = Row<UdtHashiraKeisanToriData>();
            tori.INPUT_KBN = "1"; tori.TORI_KEY = 1; tori.SEQ = 1; tori.TORI_NM = "X1-Y1"; tori.TORI_BAISU = 1;
            // Column C1 with restraint bars D10 of 0.5 m, two places, whose pitch is not entered.
            var h = Row<UdtHashiraKeisanHiroiData>();
            h.INPUT_KBN = "1"; h.TORI_KEY = 1; h.SEQ = 1; h.KAI_SEQ = 1; h.KIGO = "C1"; h.BUI_CD = 6; h.SHUKEI_BUI_CD = null;
            h.HASHIRA_SHUBETSU_KBN = "1"; h.CON_KYODO_CD = "24"; h.KATASHU_CD = "K1";
            h.X_DANMEN_SUNPO_METER = 0.6m; h.Y_DANMEN_SUNPO_METER = 0.7m; h.KAIDAKA_METER = 3.5m; h.HARI_SEI_SUNPO_METER = 0.8m;
            h.KOSOKU_ZAI_CD = "SD295"; h.KOSOKU_KEI = 10; h.KOSOKU_LEN_METER = 0.5m; h.KOSOKU_HON = 2; h.KOSOKU_PITCH_METER = null;

            var calc = new N010_HashiraKeisan(Row<UdtKeisanJoken>(), buken, new List<UdtTekinZaishu>(), new List<UdtTeiChakuHyo>(),
                Row<UdtTsusoku>(), new List<UdtKeisanShoTekinNm>(), new List<UdtKeisanShoZatsuTekinNm>(), new List<UdtBuiNm>(),
                Row<UdtHashiraKijun>(), new[] { tori }, new[] { h }, new[] { kai }, new List<UdtHariListIndex>(),
                new List<UdtBuiKeiTgtConf>(), new List<UdtFook>(), new List<UdtTaniJuryo>(), Row<UdtSJidotanju>(), new List<UdtSZairyo>());
            Assert.True(calc.CalMain());

            // No pitch, no restraint bars along the story.
            var kosoku = Assert.Single(calc.GetKeisanKeka(), x => x.BUZAI_CD == 3 && x.TEKIN_KEI == 10);
            Assert.Equal(0, kosoku.TEKIN_HON);
        }

        [Fact]
        public void Column_of_class_P_without_splice_storey_height_gives_no_splices()
        {
            var buken = Row<UdtBukenGaiyo>();
            buken.TEKIN_KEISOKU_FLG = true;
            var kai = Row<UdtKaiKijun>();
            kai.KAI_SEQ = 1; kai.SEQ = 1; kai.SUICHOKU_KAI_CD = "1";
            // Column C1 of class "P", one storey, main bars 12-D22 at head and foot.
            var tori = Row<UdtHashiraKeisanToriData>();
            tori.INPUT_KBN = "1"; tori.TORI_KEY = 1; tori.SEQ = 1; tori.TORI_NM = "X1-Y1"; tori.TORI_BAISU = 1; tori.MAHASHIRA_KBN = "P";
            var h = Row<UdtHashiraKeisanHiroiData>();
            h.INPUT_KBN = "1"; h.TORI_KEY = 1; h.SEQ = 1; h.KAI_SEQ = 1; h.KIGO = "C1"; h.BUI_CD = 6; h.SHUKEI_BUI_CD = null;
            h.HASHIRA_SHUBETSU_KBN = "1"; h.CON_KYODO_CD = "24"; h.KATASHU_CD = "K1";
            h.X_DANMEN_SUNPO_METER = 0.6m; h.Y_DANMEN_SUNPO_METER = 0.7m; h.KAIDAKA_METER = 3.5m; h.HARI_SEI_SUNPO_METER = 0.8m;
            h.CHUTO_SHUKIN_1_ZAI_CD = "SD345"; h.CHUTO_SHUKIN_1_KEI = 22; h.CHUTO_SHUKIN_1_HON = 12;
            h.CHUKYAKU_SHUKIN_1_ZAI_CD = "SD345"; h.CHUKYAKU_SHUKIN_1_KEI = 22; h.CHUKYAKU_SHUKIN_1_HON = 12;

            // The column criteria are all 0, so the splice storey height (TGT_KEISU_2) is 0.
            var calc = new N010_HashiraKeisan(Row<UdtKeisanJoken>(), buken, new List<UdtTekinZaishu>(), new List<UdtTeiChakuHyo>(),
                Row<UdtTsusoku>(), new List<UdtKeisanShoTekinNm>(), new List<UdtKeisanShoZatsuTekinNm>(), new List<UdtBuiNm>(),
                Row<UdtHashiraKijun>(), new[] { tori }, new[] { h }, new[] { kai }, new List<UdtHariListIndex>(),
                new List<UdtBuiKeiTgtConf>(), new List<UdtFook>(), new List<UdtTaniJuryo>(), Row<UdtSJidotanju>(), new List<UdtSZairyo>());
            Assert.True(calc.CalMain());

            var shukin = Assert.Single(calc.GetKeisanKeka(), x => x.BUZAI_CD == 3 && x.TEKIN_KEI == 22);
            Assert.Equal(12, shukin.TEKIN_HON);
            Assert.Equal(0m, shukin.TGT_KASHO);
        }

        [Fact]
        public void Column_bars_stopping_below_the_floor_above_shorter_than_the_splice_step_have_no_splice()
        {
            var buken = Row<UdtBukenGaiyo>();
            buken.TEKIN_KEISOKU_FLG = true;
            var kai1 = Row<UdtKaiKijun>();
            kai1.KAI_SEQ = 1; kai1.SEQ = 1; kai1.SUICHOKU_KAI_CD = "1";
            var kai2 = Row<UdtKaiKijun>();
            kai2.KAI_SEQ = 2; kai2.SEQ = 2; kai2.SUICHOKU_KAI_CD = "2";
            var tori = Row<UdtHashiraKeisanToriData>();
            tori.INPUT_KBN = "1"; tori.TORI_KEY = 1; tori.SEQ = 1; tori.TORI_NM = "X1-Y1"; tori.TORI_BAISU = 1;
            // Column C1 of 12-D22 on the first floor (storey 5.98 m) and 8-D22 on the second: four bars stop.
            var h = new[] { 12, 8 }.Select((hon, i) =>
            {
                var r = Row<UdtHashiraKeisanHiroiData>();
                r.INPUT_KBN = "1"; r.TORI_KEY = 1; r.SEQ = i + 1; r.KAI_SEQ = i + 1; r.KIGO = "C1"; r.BUI_CD = 6; r.SHUKEI_BUI_CD = null;
                r.HASHIRA_SHUBETSU_KBN = "1"; r.CON_KYODO_CD = "24"; r.KATASHU_CD = "K1";
                r.X_DANMEN_SUNPO_METER = 0.6m; r.Y_DANMEN_SUNPO_METER = 0.7m; r.KAIDAKA_METER = 5.98m; r.HARI_SEI_SUNPO_METER = 0.8m;
                r.CHUTO_SHUKIN_1_ZAI_CD = "SD345"; r.CHUTO_SHUKIN_1_KEI = 22; r.CHUTO_SHUKIN_1_HON = hon;
                r.CHUKYAKU_SHUKIN_1_ZAI_CD = "SD345"; r.CHUKYAKU_SHUKIN_1_KEI = 22; r.CHUKYAKU_SHUKIN_1_HON = hon;
                return r;
            }).ToArray();
            // Bars over D16 are spliced every 6 m; below 7 m the whole length is stepped.
            var tsusoku = Row<UdtTsusoku>();
            tsusoku.TEKIN_TGT_CONF_KEISU_1 = 16; tsusoku.TEKIN_TGT_CONF_KEISU_4 = 6m;
            var kijun = Row<UdtHashiraKijun>();
            kijun.TGT_KEISU_4 = 7m;

            var calc = new N010_HashiraKeisan(Row<UdtKeisanJoken>(), buken, new List<UdtTekinZaishu>(), new List<UdtTeiChakuHyo>(),
                tsusoku, new List<UdtKeisanShoTekinNm>(), new List<UdtKeisanShoZatsuTekinNm>(), new List<UdtBuiNm>(),
                kijun, new[] { tori }, h, new[] { kai1, kai2 }, new List<UdtHariListIndex>(),
                new List<UdtBuiKeiTgtConf>(), new List<UdtFook>(), new List<UdtTaniJuryo>(), Row<UdtSJidotanju>(), new List<UdtSZairyo>());
            Assert.True(calc.CalMain());

            // The four stopping bars are 5.98 m long: 5.98 / 6, rounded down, is no splice.
            var stop = Assert.Single(calc.GetKeisanKeka(), x => x.BUZAI_CD == 3 && x.KAI_SEQ == 1 && x.MEMO == "2");
            Assert.Equal(4, stop.TEKIN_HON);
            Assert.Equal(5.98m, stop.TEKIN_LEN);
            Assert.Equal(0m, stop.TGT_KASHO);
        }
    }
}
