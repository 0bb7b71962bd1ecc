using System.Collections.Generic;
using System.Linq;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER.Calc;
using Xunit;

namespace K_RC_SERVER.Tests
{
    /// <summary>The misc-item and parapet calculations run directly on members made here.</summary>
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
    }
}
