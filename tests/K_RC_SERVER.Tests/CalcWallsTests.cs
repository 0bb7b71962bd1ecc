using System.Collections.Generic;
using System.Linq;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER.Calc;
using Xunit;

namespace K_RC_SERVER.Tests
{
    /// <summary>The wall, wall-type frame, stair, misc-item, misc-material and parapet calculations run directly on members made here.</summary>
    public class CalcWallsTests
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
        public void Misc_item_gives_concrete_and_formwork_of_its_box()
        {
            var buken = Row<UdtBukenGaiyo>();
            buken.CON_KEISOKU_FLG = true;
            buken.WAKU_KEISOKU_FLG = true;
            // A wall-head item, 0.5 m high, 0.2 m wide, 3.0 m long, placed twice; formwork on both
            // faces: width from the height (H), length from the length (L).
            var z = Row<UdtZatsuKeisanData>();
            z.INPUT_KBN = "1"; z.TORI_KEY = 1; z.SEQ = 1; z.KAI_SEQ = 1; z.TORI_NM = "X1"; z.TORI_BAISU = 2;
            z.BUI_MOJI = "W"; z.KIGO = "Z1"; z.CON_KYODO_CD = "21"; z.KATASHU_CD = "K1";
            z.CON_TAKASA_METER = 0.5m; z.CON_HABA_METER = 0.2m; z.CON_LEN_METER = 3.0m; z.CON_KASHO = 1;
            z.WAKU_HABA_SHIKI = "H"; z.WAKU_LEN_SHIKI = "L"; z.WAKU_KASHO = 2;

            // The part letter W maps to part code 10 through the part-name table.
            var bui = Row<UdtBuiNm>();
            bui.BUI_CD = 10; bui.BUI_MOJI = "W";

            var calc = new N010_ZatsuKeisan(Row<UdtKeisanJoken>(), buken, new List<UdtTekinZaishu>(), new List<UdtTeiChakuHyo>(),
                Row<UdtTsusoku>(), new List<UdtKeisanShoTekinNm>(), new List<UdtKeisanShoZatsuTekinNm>(), new[] { bui },
                new[] { z }, new List<UdtKaiKijun>(), new List<UdtTekinKeiBetsuZaishu>());
            Assert.True(calc.CalMain());
            var rows = calc.GetKeisanKeka();

            // Concrete: 0.5 x 0.2 x 3.0 x 1 place x 2.
            var con = Assert.Single(rows, x => x.BUZAI_CD == 1);
            Assert.Equal(0.60m, con.CON_SURYO);
            Assert.Equal(10, con.BUI_CD);
            // Formwork: 0.5 (H) x 3.0 (L) x 2 faces x 2.
            var kata = Assert.Single(rows, x => x.BUZAI_CD == 2);
            Assert.Equal(6.00m, kata.WAKU_SURYO);
            Assert.DoesNotContain(rows, x => x.BUZAI_CD == 3);
        }

        [Fact]
        public void Roof_parapet_gives_concrete_of_its_wall()
        {
            var buken = Row<UdtBukenGaiyo>();
            buken.CON_KEISOKU_FLG = true;
            // A roof parapet (shape B, no eave) PR1: 0.6 m high, 0.15 m thick, 10.0 m long, twice.
            var m = Row<UdtParapetKeisanData>();
            m.INPUT_KBN = "1"; m.SEQ = 1; m.KAI_SEQ = 1; m.BUI_CD = 10; m.KIGO = "PR1"; m.TORI_NM = "X1"; m.TORI_BAISU = 1;
            m.KEIJO_KBN = "B"; m.CON_KYODO_CD = "21"; m.PR_KASHO = 2;
            m.TAKASA_METER = 0.6m; m.ATSU_METER = 0.15m; m.SPAN_METER = 10.0m;

            var calc = new N010_ParapetKeisan(Row<UdtKeisanJoken>(), buken, new List<UdtTekinZaishu>(), new List<UdtTeiChakuHyo>(),
                Row<UdtTsusoku>(), new List<UdtKeisanShoTekinNm>(), new List<UdtKeisanShoZatsuTekinNm>(), new List<UdtBuiNm>(),
                Row<UdtZatsuKijun>(), new[] { m }, new List<UdtParapetListIndex>());
            Assert.True(calc.CalMain());

            // Concrete of the wall part only: 0.6 x 0.15 x 10.0 x 1 place x 2.
            var con = Assert.Single(calc.GetKeisanKeka(), x => x.BUZAI_CD == 1);
            Assert.Equal(1.80m, con.CON_SURYO);
            Assert.Equal(10, con.BUI_CD);
        }
        /// <summary>A property that measures concrete, formwork and rebar.</summary>
        private static UdtBukenGaiyo AllMeasured()
        {
            var buken = Row<UdtBukenGaiyo>();
            buken.CON_KEISOKU_FLG = true; buken.WAKU_KEISOKU_FLG = true; buken.TEKIN_KEISOKU_FLG = true;
            return buken;
        }

        /// <summary>Wall type W18 (ordinary wall, double layer): 0.18 thick, strength 21, D10 SD295 at 0.2 both ways.</summary>
        private static UdtKabeListIndex WallType()
        {
            var kl = Row<UdtKabeListIndex>();
            kl.BUI_CD = 10; kl.SHUKEI_BUI_CD = 10; kl.KAI_SEQ = 1; kl.KIGO = "W18"; kl.KABE_SHUBETSU_KBN = "1"; kl.SWT_KBN = "W";
            kl.ATSU_METER = 0.18m; kl.CON_KYODO_CD = "21"; kl.KATASHU_CD = "1";
            kl.SOTO_TATEKIN_KEI_1 = 10; kl.SOTO_TATEKIN_ZAI_CD_1 = "SD295"; kl.SOTO_TATEKIN_PITCH_METER = 0.2m;
            kl.SOTO_YOKOKIN_KEI_1 = 10; kl.SOTO_YOKOKIN_ZAI_CD_1 = "SD295"; kl.SOTO_YOKOKIN_PITCH_METER = 0.2m;
            return kl;
        }

        [Fact]
        public void Free_standing_wall_gives_concrete_formwork_and_bars_of_both_faces()
        {
            // Wall W18 on floor 1: storey 3.0, inner span 4.0, no joints on any side; end bars 2-D13 at
            // each free end. Inner bars are left blank, so both faces take the outer ones.
            var m = Row<UdtKabeKeisanData>();
            m.INPUT_KBN = "1"; m.SEQ = 1; m.TORI_KEY = 1; m.HIROI_KEY = 1; m.BUI_CD = 10; m.KAI_SEQ = 1; m.SHUKEI_KAI_SEQ = 1;
            m.KIGO = "W18"; m.TORI_NM = "X1"; m.TORI_BAISU = 1; m.KAIDAKA_METER = 3.0m; m.UCHI_SUNPO_METER = 4.0m; m.KASHO = 1;
            var kl = WallType();
            kl.KOSA_CORNER_KEI = 13; kl.KOSA_CORNER_ZAI_CD = "SD295"; kl.KOSA_CORNER_HON = 2;

            var calc = new N010_KabeKeisan(Row<UdtKeisanJoken>(), AllMeasured(), new List<UdtTekinZaishu>(), new List<UdtTeiChakuHyo>(),
                Row<UdtTsusoku>(), new List<UdtKeisanShoTekinNm>(), new List<UdtKeisanShoZatsuTekinNm>(), new List<UdtBuiNm>(), Row<UdtKabeKijun>(),
                new List<UdtKabeKeisanTateguKaikoData>(), new[] { m }, new List<UdtHariListIndex>(), new List<UdtYukaListIndex>(),
                new List<UdtVoidListIndex>(), new List<UdtHashiraListIndex>(), new List<UdtChikakabeListIndex>(), new List<UdtKaiKijun>(), new[] { kl });
            Assert.True(calc.CalMain());
            var rows = calc.GetKeisanKeka();

            // Concrete: 0.18 x 3.0 x 4.0 = 2.16 (no joint strips to deduct).
            Assert.Equal(2.16m, Assert.Single(rows, x => x.BUZAI_CD == 1).CON_SURYO);
            // Formwork: one form type on both faces, so one line of 2 faces: 3.0 x 4.0 x 2 = 24.00.
            var kata = Assert.Single(rows, x => x.BUZAI_CD == 2);
            Assert.Equal(2, kata.WAKU_KASHO);
            Assert.Equal(24.00m, kata.WAKU_SURYO);
            // Bars (count from span / pitch rounded up, less 1 with no side joint; 2 faces):
            // vertical 4.0 / 0.2 - 1 = 19 of 3.0 m -> 114.00; horizontal 3.0 / 0.2 - 1 = 14 of 4.0 m
            // -> 112.00; end bars 2 x (2 free ends) of 3.0 m -> 12.00.
            Assert.Equal(new (int?, decimal?)[] { (19, 114.00m), (14, 112.00m), (2, 12.00m) },
                rows.Where(x => x.BUZAI_CD == 3).Select(x => (x.TEKIN_HON, x.TEKIN_SURYO)));
        }

        [Fact]
        public void Half_pc_wall_bottom_stop_form_runs_along_the_span()
        {
            // Wall W18 as half-PC (type "3") on floor 1: 0.25 thick of which 0.10 PC, storey 3.0, inner span
            // 4.0, no joints; stop forms are calculated.
            var m = Row<UdtKabeKeisanData>();
            m.INPUT_KBN = "1"; m.SEQ = 1; m.TORI_KEY = 1; m.HIROI_KEY = 1; m.BUI_CD = 10; m.KAI_SEQ = 1; m.SHUKEI_KAI_SEQ = 1;
            m.KIGO = "W18"; m.TORI_NM = "X1"; m.TORI_BAISU = 1; m.KAIDAKA_METER = 3.0m; m.UCHI_SUNPO_METER = 4.0m; m.KASHO = 1;
            var kl = WallType();
            kl.KABE_SHUBETSU_KBN = "3"; kl.ATSU_METER = 0.25m; kl.HALF_PC_ATSU_METER = 0.10m; kl.HALF_PC_CON_KYODO_CD = "21";
            var joken = Row<UdtKeisanJoken>();
            joken.KABE_TOME_CALC_FLG = true;
            var buken = Row<UdtBukenGaiyo>();
            buken.WAKU_KEISOKU_FLG = true;

            var calc = new N010_KabeKeisan(joken, buken, new List<UdtTekinZaishu>(), new List<UdtTeiChakuHyo>(),
                Row<UdtTsusoku>(), new List<UdtKeisanShoTekinNm>(), new List<UdtKeisanShoZatsuTekinNm>(), new List<UdtBuiNm>(), Row<UdtKabeKijun>(),
                new List<UdtKabeKeisanTateguKaikoData>(), new[] { m }, new List<UdtHariListIndex>(), new List<UdtYukaListIndex>(),
                new List<UdtVoidListIndex>(), new List<UdtHashiraListIndex>(), new List<UdtChikakabeListIndex>(), new List<UdtKaiKijun>(), new[] { kl });
            Assert.True(calc.CalMain());

            // Stop forms of the PC part, 0.10 wide: one at each free end, up the height 3.0, and one at
            // the bottom, along the span 4.0.
            Assert.Equal(new[] { 3.0m, 3.0m, 4.0m }, calc.GetKeisanKeka().Where(x => x.BUZAI_CD == 2 && x.WAKU_HABA == 0.10m)
                .Select(x => x.WAKU_LEN.Value).OrderBy(x => x));
        }

        [Fact]
        public void Wall_type_frame_gives_concrete_formwork_and_bars_of_its_span()
        {
            // Frame wall W18 on floor 1: span 3.6 with 0.1 beyond it at each end (length 3.8), storey
            // 2.8, no openings.
            var t = Row<UdtKbshikiKeisanToriData>();
            t.INPUT_KBN = "1"; t.SEQ = 1; t.TORI_KEY = 1; t.KAI_SEQ = 1; t.KIGO = "W18"; t.TORI_NM = "X1"; t.TORI_BAISU = 1;
            t.SPAN_METER = 3.6m; t.KAIDAKA_METER = 2.8m; t.HIDARI_SUNPO_METER = 0.1m; t.MIGI_SUNPO_METER = 0.1m;

            var calc = new N010_KabeshikiKeisan(Row<UdtKeisanJoken>(), AllMeasured(), new List<UdtTekinZaishu>(), new List<UdtTeiChakuHyo>(),
                Row<UdtTsusoku>(), new List<UdtKeisanShoTekinNm>(), new List<UdtKeisanShoZatsuTekinNm>(), new List<UdtBuiNm>(), Row<UdtKabeKijun>(),
                new[] { t }, new List<UdtKbshikiKeisanHiroiData>(), new[] { WallType() }, new List<UdtTateguList>(), new List<UdtYukaListIndex>(),
                new List<UdtVoidListIndex>(), new List<UdtDokuritsuKisoListIndex>(), new List<UdtRenzokuKisoListIndex>(), new List<UdtHariListIndex>(),
                new List<UdtTekinKeiBetsuZaishu>(), new List<UdtKaiKijun>());
            Assert.True(calc.CalMain());
            var rows = calc.GetKeisanKeka();

            // Concrete: 0.18 x 2.8 x 3.8 = 1.9152 -> 1.92.
            Assert.Equal(1.92m, Assert.Single(rows, x => x.BUZAI_CD == 1).CON_SURYO);
            // Formwork: 2 faces of 2.8 (no slab above) = 5.6 wide, 3.8 long -> 21.28.
            Assert.Equal(21.28m, Assert.Single(rows, x => x.BUZAI_CD == 2).WAKU_SURYO);
            // Bars (count from span or storey / pitch rounded up, plus 1 with neither end "F"; one
            // line for 2 faces): vertical 3.6 / 0.2 + 1 = 19 of 2.8 m -> 106.40; horizontal 2.8 / 0.2
            // + 1 = 15 of 3.6 m -> 108.00.
            Assert.Equal(new (int?, decimal?)[] { (19, 106.40m), (15, 108.00m) },
                rows.Where(x => x.BUZAI_CD == 3).Select(x => (x.TEKIN_HON, x.TEKIN_SURYO)));
        }

        [Fact]
        public void Straight_stair_gives_slab_and_steps_formwork_and_main_bars()
        {
            // Stair K1: run 2.4, rise 1.8 (slope 3.0), width 1.2, slab 0.15, 10 steps (tread 0.24,
            // riser 0.18), no landing, no side joint; top main bars D13 at 0.2.
            var q = Row<UdtKaidanKeisanData>();
            q.INPUT_KBN = "1"; q.SEQ = 1; q.KAI_SEQ = 1; q.BUI_CD = 14; q.SHUKEI_BUI_CD = 14; q.KIGO = "K1"; q.TORI_NM = "X1"; q.TORI_BAISU = 1;
            q.CON_KYODO_CD = "21"; q.KATASHU_CD = "1";
            q.DAN_LEN_METER = 2.4m; q.DAN_TAKASA_METER = 1.8m; q.DAN_HABA_METER = 1.2m; q.ATSU_METER = 0.15m; q.DAN_DANSU = 10;
            q.TOSHI_UWA_KEI = 13; q.TOSHI_UWA_ZAI_CD = "SD295"; q.TOSHI_UWA_PITCH_METER = 0.2m;
            // Anchorage of the main bars at both ends: 40 d (type 2).
            var kijun = Row<UdtKaidanKijun>();
            kijun.NIHEN_UWA_TOSHI_TEI_TYPE = 2; kijun.NIHEN_UWA_TOSHI_TEI_KBAI = 40;

            var calc = new N010_KaidanKeisan(Row<UdtKeisanJoken>(), AllMeasured(), new List<UdtTekinZaishu>(), new List<UdtTeiChakuHyo>(),
                Row<UdtTsusoku>(), new List<UdtKeisanShoTekinNm>(), new List<UdtKeisanShoZatsuTekinNm>(), new List<UdtBuiNm>(), kijun, new[] { q });
            Assert.True(calc.CalMain());
            var rows = calc.GetKeisanKeka();

            // Concrete A, the slab: 0.15 x 1.2 x 3.0 (slope) = 0.54; B, the steps: tread 0.24 x 1.2 x
            // rise / 2 0.9 = 0.2592 -> 0.26.
            Assert.Equal(new[] { 0.54m, 0.26m }, rows.Where(x => x.BUZAI_CD == 1).Select(x => x.CON_SURYO.Value));
            // Formwork: soffit 1.2 x 3.0 = 3.60; risers 1.2 x 1.8 = 2.16 (no sides without a joint code).
            Assert.Equal(new[] { 3.60m, 2.16m }, rows.Where(x => x.BUZAI_CD == 2).Select(x => x.WAKU_SURYO.Value));
            // Main bars: 3.0 + 2 x 0.52 (13 x 40 / 1000) = 4.04 m, 1.2 / 0.2 + 1 = 7 bars: 28.28 m.
            var bar = Assert.Single(rows, x => x.BUZAI_CD == 3);
            Assert.Equal("MAIN", bar.MEMO);
            Assert.Equal(4.04m, bar.TEKIN_TOTAL_LEN);
            Assert.Equal(7, bar.TEKIN_HON);
            Assert.Equal(28.28m, bar.TEKIN_SURYO);
        }

        [Fact]
        public void Misc_material_per_metre_gives_quantities_of_its_picked_length()
        {
            // Material M1 on wall part W, floor 1F: per 2.0 m (unit "1") 0.4 m3 of concrete, 3.0 m2
            // of formwork and a bar line D13 SD295, 1.5 m x 4 bars = 6.0 m.
            var m = new UdtZatsuShiryoList
            {
                HYOJI_JUN = 1, BUI_MOJI = "W", KIGO = "M1", KAI_CD_S = "1F", KAI_CD_E = "1F", TANI_SHIJI_KBN = "1",
                KIJUN_SUNPO_LEN_1 = 2.0m, CON_KYODO_CD = "21", CON_SURYO = 0.4m, KATASHU_CD = "1", WAKU_SURYO = 3.0m,
                BUZAI_SHUBETSU_KBN = "", TEKIN_ZAI_CD = "SD295", KEI_1 = 13, TEKIN_LEN = 1.5m, HON = 4, KASHO = 1, BAISU = 1,
            };
            // Picked up once: 10.0 m, 1 place, twice -> 20.0 m.
            var t = new UdtZatsuShiryoToriInfo { TORI_KEY = 1, INPUT_KBN = "1", SEQ = 1, BUI_MOJI = "W", KIGO = "M1", KAI_CD_S = "1F", TORI_NM = "X1" };
            var h = new UdtZatsuShiryoHiroi { TORI_KEY = 1, INPUT_KBN = "1", HIROI_KEY = 1, HYOJI_JUN = 1, LEN_1 = 10.0m, KASHO = 1, BAISU = 2 };
            var kai = Row<UdtKaiKijun>();
            kai.KAI_SEQ = 1; kai.SUICHOKU_KAI_CD = "1F"; kai.SUIHEI_KAI_CD = "1F";
            var bui = Row<UdtBuiNm>();
            bui.BUI_CD = 10; bui.BUI_MOJI = "W";

            var calc = new N010_ZatsuShiryoKeisan(Row<UdtKeisanJoken>(), AllMeasured(), new List<UdtTekinZaishu>(), new List<UdtTeiChakuHyo>(),
                Row<UdtTsusoku>(), new List<UdtKeisanShoTekinNm>(), new List<UdtKeisanShoZatsuTekinNm>(), new[] { bui },
                new[] { kai }, new List<UdtTekinKeiBetsuZaishu>(), new[] { m }, new[] { t }, new[] { h });
            Assert.True(calc.CalMain());
            var rows = calc.GetKeisanKeka();

            // Concrete: 0.4 / 2.0 = 0.2 a metre x 20.0 = 4.00; formwork: 3.0 / 2.0 = 1.5 x 20.0 = 30.00.
            var con = Assert.Single(rows, x => x.BUZAI_CD == 1);
            Assert.Equal(4.00m, con.CON_SURYO);
            Assert.Equal(2, con.TORI_BAISU);
            Assert.Equal(30.00m, Assert.Single(rows, x => x.BUZAI_CD == 2).WAKU_SURYO);
            // Rebar: 6.0 / 2.0 = 3.0 m a metre x 20.0 = 60.00.
            var bar = Assert.Single(rows, x => x.BUZAI_CD == 3);
            Assert.Equal(3.0m, bar.TEKIN_TOTAL_LEN);
            Assert.Equal(60.00m, bar.TEKIN_SURYO);
            Assert.Equal("SD295", bar.ZAI_CD);
        }

        [Fact]
        public void Misc_material_without_reference_length_takes_it_per_one_metre()
        {
            // Material M1 as above, per metre (unit "1") with no reference length: 0.4 m3 of concrete
            // and a bar line D13 SD295, 1.5 m x 4 bars = 6.0 m, each for 1 m.
            var m = new UdtZatsuShiryoList
            {
                HYOJI_JUN = 1, BUI_MOJI = "W", KIGO = "M1", KAI_CD_S = "1F", KAI_CD_E = "1F", TANI_SHIJI_KBN = "1",
                CON_KYODO_CD = "21", CON_SURYO = 0.4m, BUZAI_SHUBETSU_KBN = "", TEKIN_ZAI_CD = "SD295", KEI_1 = 13,
                TEKIN_LEN = 1.5m, HON = 4, KASHO = 1, BAISU = 1,
            };
            // Picked up once: 10.0 m, 1 place, twice -> 20.0 m.
            var t = new UdtZatsuShiryoToriInfo { TORI_KEY = 1, INPUT_KBN = "1", SEQ = 1, BUI_MOJI = "W", KIGO = "M1", KAI_CD_S = "1F", TORI_NM = "X1" };
            var h = new UdtZatsuShiryoHiroi { TORI_KEY = 1, INPUT_KBN = "1", HIROI_KEY = 1, HYOJI_JUN = 1, LEN_1 = 10.0m, KASHO = 1, BAISU = 2 };
            var kai = Row<UdtKaiKijun>();
            kai.KAI_SEQ = 1; kai.SUICHOKU_KAI_CD = "1F"; kai.SUIHEI_KAI_CD = "1F";
            var bui = Row<UdtBuiNm>();
            bui.BUI_CD = 10; bui.BUI_MOJI = "W";

            var calc = new N010_ZatsuShiryoKeisan(Row<UdtKeisanJoken>(), AllMeasured(), new List<UdtTekinZaishu>(), new List<UdtTeiChakuHyo>(),
                Row<UdtTsusoku>(), new List<UdtKeisanShoTekinNm>(), new List<UdtKeisanShoZatsuTekinNm>(), new[] { bui },
                new[] { kai }, new List<UdtTekinKeiBetsuZaishu>(), new[] { m }, new[] { t }, new[] { h });
            Assert.True(calc.CalMain());
            var rows = calc.GetKeisanKeka();

            // Concrete: 0.4 a metre x 20.0 = 8.00; rebar: 6.0 m a metre x 20.0 = 120.00.
            Assert.Equal(8.00m, Assert.Single(rows, x => x.BUZAI_CD == 1).CON_SURYO);
            Assert.Equal(120.00m, Assert.Single(rows, x => x.BUZAI_CD == 3).TEKIN_SURYO);
        }
    }
}
