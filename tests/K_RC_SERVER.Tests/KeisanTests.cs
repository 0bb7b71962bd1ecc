using System;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace K_RC_SERVER.Tests
{
    /// <summary>
    /// The calculation service (N010), the error list (N030) and the unit weight mismatch list (N040), on
    /// properties whose outline, floors, lists and takeoff were written through the program.
    /// </summary>
    [Collection("services")]
    public class KeisanTests
    {
        private static readonly XNamespace W = ServiceFixture.WebServiceNs;
        private static readonly XNamespace U = ServiceFixture.UserDataTypeNs;
        private static readonly XNamespace V = "http://schemas.datacontract.org/2004/07/K_RC_COMMON_LIB.DataObject.ViewModel";
        private static readonly XNamespace Nil = "http://www.w3.org/2001/XMLSchema-instance";
        private readonly ServiceFixture fixture;

        public KeisanTests(ServiceFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// A request on a property: the connection, the selected property, then the members (of the request's namespace) in DataContract
        /// order; a request type that declares SelectedBuken itself (own) takes it among its members.
        /// </summary>
        private static XElement Req(string type, string buken, params XElement[] members)
        {
            bool own = type.EndsWith("ListInf");
            XNamespace ns = type.StartsWith("Vm") ? V : W;
            XElement selected = new XElement((own ? ns : W) + "SelectedBuken", new XElement(U + "BUKEN_NM", buken));
            return new XElement(ns + type, ServiceFixture.Connection(), own ? null : selected,
                members.Select(m => new XElement(ns + m.Name.LocalName, m.Attributes(), m.Nodes())).Concat(own ? new[] { selected } : new XElement[0])
                    .OrderBy(e => e.Name.LocalName, StringComparer.Ordinal));
        }

        /// <summary>A row of a user data type from "NAME=value" pairs.</summary>
        private static XElement Row(string type, params string[] fields)
        {
            return new XElement(U + type, fields.Select(f => new XElement(U + f.Split('=')[0], f.Substring(f.IndexOf('=') + 1)))
                .OrderBy(e => e.Name.LocalName, StringComparer.Ordinal));
        }

        private static XElement M(string member, params object[] content)
        {
            return new XElement(member, content);
        }

        /// <summary>Posts and checks the status (0: OK).</summary>
        private XElement Call(string service, string operation, XElement body, string status = "0")
        {
            ServiceFixture.Answer answer = fixture.Post(service, operation, body);
            Assert.True(status == answer.Status, service + "/" + operation + " gave status " + answer.Status);
            return answer.Body;
        }

        /// <summary>Runs a job of N010 on the property.</summary>
        private void Job(string buken, string operation, string status = "0")
        {
            Call("N010_Keisan", operation, Req("WsStringData", buken), status);
        }

        private static string[] Col(XElement body, string rowType, string field)
        {
            return body.Descendants(U + rowType).Select(r => r.Element(U + field)).Select(e => e == null || (string)e.Attribute(Nil + "nil") == "true" ? null : e.Value).ToArray();
        }

        /// <summary>The value of a query on the property's database, as text.</summary>
        private string Sql(string buken, string sql)
        {
            return Convert.ToString(fixture.Execute("R110_" + buken, sql), System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A property (made through Z010 CreateBukenDB) with its outline (concrete and formwork measured, and bars where bars is true; standard J1), its calculation
        /// conditions (bars in stock lengths, of no stock tiers), general rules, part names and the criteria of every part of J1, one floor "1" of 3.5 m and the unit weight of SD295 D13.
        /// </summary>
        private void Property(string buken, bool bars = true)
        {
            fixture.CreateBuken(buken);
            string[] letters = { "F", "FS", "FG", "FB", "BW", "C", "G", "B", "S", "W", "K", "Z", "D", "P", "ZZ" };
            Call("H010_BukenGaiyo", "WriteBuiNm", Req("WsBuiNm", buken, M("BuiNm",
                letters.Select((x, i) => Row("UdtBuiNm", "SEQ=" + (i + 1), "BUI_CD=" + (i + 1), "BUI_MOJI=" + x)))));
            Call("G010_KeisanJokenConf", "WriteKeisanJoken", Req("VmKeisanJokenConfDefault", buken, M("KeisanJoken", Row("UdtKeisanJoken", "TEIJAKU_CALC_TYPE=1").Elements())));
            Call("H010_BukenGaiyo", "WriteTsusoku", Req("WsTsusoku", buken, M("Tsusoku", Row("UdtTsusoku", "KEY=1").Elements())));
            foreach (string bui in new[] { "Kiso", "Hashira", "Hari", "Yuka", "Kabe", "Kaidan", "Zatsu" })
            {
                // The slope formwork of the foundation criteria: as its plan (1 / 1).
                string[] kijun = bui == "Kiso" ? new[] { "CALC_KIJUN_CD=J1", "KOBAI_WAKU_CONF_KEISU_1=1", "KOBAI_WAKU_CONF_KEISU_2=1" } : new[] { "CALC_KIJUN_CD=J1" };
                Call("E020_CalcKijunBetsu", "Write" + bui + "Kijun", Req("Vm" + bui + "Kijun", buken, M("CalcKijunCd", "J1"), M(bui + "Kijun", Row("Udt" + bui + "Kijun", kijun))));
            }
            Call("H010_BukenGaiyo", "WriteBukenGaiyo", Req("VmBukenGaiyo", buken,
                M("BukenGaiyo", Row("UdtBukenGaiyo", "CON_KEISOKU_FLG=true", "WAKU_KEISOKU_FLG=true", "TEKIN_KEISOKU_FLG=" + (bars ? "true" : "false"), "CALC_KIJUN_CD=J1").Elements())));
            Call("H020_KaiKijun", "WriteKaiKijun", Req("WsKaiKijun", buken, M("KaiKijun",
                Row("UdtKaiKijun", "KAI_SEQ=1", "SEQ=1", "SUICHOKU_KAI_CD=1", "SUIHEI_KAI_CD=1", "KAIDAKA=3500"))));
            Call("E020_CalcKijunBetsu", "WriteTaniJuryo", Req("WsTaniJuryoInf", buken, M("TaniJuryodata",
                Row("UdtTaniJuryo", "KIJUN_CD=J1", "ZAI_CD=SD295", "KEI=13", "JURYO=0.995"))));
        }

        /// <summary>Saves one row of a list (K0xx Write{list}, member {list}, rows Udt{list}).</summary>
        private void List(string buken, string service, string list, params string[] fields)
        {
            Call(service, "Write" + list, Req("Ws" + list + "Inf", buken, M("ListDispNum"), M(list, Row("Udt" + list, new[] { "UPDATE_CD=I" }.Concat(fields).ToArray()))));
        }

        /// <summary>Saves one takeoff line (tori) and one row under it (hiroi) of input kind 1 through the takeoff service (M0xx).</summary>
        private void Takeoff(string buken, string service, string operation, string ws, string fam, string toriMember, string[] tori, params string[] hiroi)
        {
            Call(service, operation, Req(ws, buken, M("InputInf", "1"),
                M(toriMember, Row("Udt" + fam + "ToriInfo", new[] { "UPDATE_CD=I", "INPUT_KBN=1", "TORI_KEY=1", "HYOJI_JUN=1" }.Concat(tori).ToArray())),
                M(fam + "Hiroi", Row("Udt" + fam + "Hiroi", new[] { "UPDATE_CD=I", "INPUT_KBN=1", "TORI_KEY=1", "HIROI_KEY=1", "HYOJI_JUN=1" }.Concat(hiroi).ToArray()))));
        }

        /// <summary>Footing F1 of floor 1 (2.0 x 2.5 m on plan, 0.8 m high, base bars of the grade and diameter given at 200 mm) and a line of three of them.</summary>
        private void Footing(string buken, string zai, string kei)
        {
            List(buken, "K010_DokuritsuKisoList", "DokuritsuKisoList", "KIGO=F1", "KAI_CD_S=1", "CON_KYODO_CD=21", "KATASHU_CD=K1",
                "DANMEN_TANPEN_1=2000", "DANMEN_CHOHEN_1=2500", "DANMEN_TAKASA_1=800", "TANPEN_BASE_1_ZAI_CD_1=" + zai, "TANPEN_BASE_1_KEI_1=" + kei, "TANPEN_BASE_1_PITCH=200");
            Takeoff(buken, "M010_KisoHiroi", "WriteKisoData", "WsKisoToriHiroi", "Kiso", "KisoToriInf", new[] { "KIGO=F1", "KAI_CD=1", "TORI_NM=X1" }, "DAISU=3");
        }

        [Fact]
        public void A_footing_is_calculated_from_its_list_and_takeoff_then_summed_and_checked()
        {
            const string b = "KSKiso";
            Property(b);
            Footing(b, "SD295", "13");
            Job(b, "TruncateCalData");
            Job(b, "CreateListIndex");
            Assert.Equal("2.5", Sql(b, "SELECT DANMEN_CHOHEN_1_METER FROM DokuritsuKisoListIndex WHERE KIGO = 'F1' AND KAI_SEQ = 1"));
            Job(b, "CalKiso");
            // Concrete 2.0 x 2.5 x 0.8 x 3; formwork 2 x (2.0 + 2.5) x 0.8 x 3; bars: 2.5 / 0.2 + 1 = 14 bars of 2.0 m, x 3.
            Assert.Equal("12|21.6|84", Sql(b, "SELECT SUM(CON_SURYO) || '|' || SUM(WAKU_SURYO) || '|' || SUM(TEKIN_SURYO) FROM Keisan WHERE BUI_CD = 1"));

            foreach (string job in new[] { "SumBuiKaiBetsu", "SumBuiBetsu", "SumKaiBetsu", "SumBuzaiBetsu", "SumKutaiZairyoBetsu", "SumSogoKozoHiritsu", "CreateKigoBetsuCheckList" })
            {
                Job(b, job);
            }
            // The bars weigh 84 m x 0.995 kg/m = 0.084 t; each total gives concrete, formwork and bars.
            const string bars = "SELECT group_concat(SURYO, '|') FROM (SELECT SURYO FROM {0} ORDER BY BUZAI_CD)";
            foreach (string t in new[] { "BuiKaiShukei", "BuiShukei", "KaiShukei", "KutaiZairyoShukei", "BuiKaiKigoShukei" })
            {
                Assert.Equal("12|21.6|0.084", Sql(b, string.Format(bars, t)));
            }
            Assert.Equal("F Fc21 12|F SD295 D13 0.084", Sql(b, "SELECT group_concat(BUI_MOJI || ' ' || ZAIRYO_NM || ' ' || SURYO, '|') FROM BuzaiShukei WHERE TANI_NM <> 'm2'"));
            Assert.Equal("1.8|0.007", Sql(b, "SELECT WAKU_RATIO || '|' || TEKIN_RATIO FROM SogoKozoRatioShukei WHERE KAI_SEQ = 0"));

            // The conditions count bars in stock lengths (TEIJAKU_CALC_TYPE 1), so these are totalled too: 84 m of 2.0 m bars.
            Job(b, "SumTeijaku");
            Assert.Equal("84|0.084", Sql(b, "SELECT TEIJAKU_LEN || '|' || SURYO FROM TeijakuShukei"));
            Assert.Equal("0.084", Sql(b, "SELECT SURYO FROM BuiKaiShukei WHERE TEIJAKU_FLG = 1 AND BUZAI_CD = 3"));

            // Nothing is below zero and every bar has its unit weight: the checks find nothing (NO_DATA 4).
            Job(b, "CheckMinusSuryo", "4");
            Job(b, "CheckMinusSuryoGaiko", "4");
            Job(b, "CheckTanjuUnMatch", "4");

            Job(b, "TruncateCalData");
            Assert.Equal("0|0", Sql(b, "SELECT (SELECT COUNT(*) FROM Keisan) || '|' || (SELECT COUNT(*) FROM BuiKaiShukei)"));
        }

        [Fact]
        public void The_input_check_lists_the_rows_it_refuses_and_the_checks_find_bars_without_unit_weight()
        {
            const string b = "KSCheck";
            Property(b);
            // F1 has bars of SD345 D16, which have no unit weight; F9 stands on floor 9, which the property lacks.
            Footing(b, "SD345", "16");
            List(b, "K010_DokuritsuKisoList", "DokuritsuKisoList", "KIGO=F9", "KAI_CD_S=9", "DANMEN_TANPEN_1=1000", "DANMEN_CHOHEN_1=1000", "DANMEN_TAKASA_1=500");
            Call("N010_Keisan", "UpdateCheckKeisanKbn", Req("WsIntData", b, M("data", "2")));
            Assert.Equal("2", Call("W070_Version", "ReadVersion", Req("WsStringData", b)).Descendants(U + "CHECK_KEISAN_KBN").Single().Value);

            // The refused row is a warning (WARNING 3), and the error list shows it.
            Job(b, "CheckInputData", "3");
            XElement errors = Call("N030_ErrorList", "ReadErrorList", Req("VmErrorList", b));
            Assert.Equal(new[] { "F9" }, Col(errors, "UdtErrorList", "KIGO"));
            Assert.Equal(new[] { "The floor 9 is not a floor of the property." }, Col(errors, "UdtErrorList", "ERROR_NAIYO"));
            Assert.Equal(new[] { "true" }, Col(errors, "UdtErrorList", "ERROR_LIST_TAISHO_FLG"));
            // The client saves the list with the row taken off it.
            Call("N030_ErrorList", "WriteErrorList", Req("VmErrorList", b, M("ErrorList",
                Row("UdtErrorList", "SEQ_NO=1", "LIST_NM=DokuritsuKisoList", "KIGO=F9", "ERROR_LEVEL=WARNING", "ERROR_LIST_TAISHO_FLG=false"))));
            Assert.Equal(new[] { "false" }, Col(Call("N030_ErrorList", "ReadErrorList", Req("VmErrorList", b)), "UdtErrorList", "ERROR_LIST_TAISHO_FLG"));

            Job(b, "CreateListIndex");
            Job(b, "CalKiso");
            // The bars of F1 (84 m of SD345 D16) have no unit weight (EXIST_DATA 5).
            Job(b, "CheckTanjuUnMatch", "5");
            XElement unmatch = Call("N040_TanJuUnmatchList", "ReadTaniJuryoUnmatchList", Req("VmTanJuUnmatchList", b));
            Assert.Equal(new[] { "SD345 16 84" }, unmatch.Descendants(U + "UdtTaniJuryoUnmatchList")
                .Select(r => r.Element(U + "ZAI_CD").Value + " " + r.Element(U + "TEKIN_KEI").Value + " " + decimal.Parse(r.Element(U + "TEKIN_SURYO").Value).ToString("0.##")));
        }

        [Fact]
        public void Members_of_every_kind_are_calculated_from_their_lists_and_takeoff()
        {
            const string b = "KSMembers";
            Property(b, false);
            // Column C1, 0.6 x 0.7 m, story 3.5 m, on a line of two.
            List(b, "K020_HashiraList", "HashiraList", "KIGO=C1", "KAI_CD_S=1", "HASHIRA_SHUBETSU_KBN=1", "CON_KYODO_CD=24", "KATASHU_CD=K1",
                "X_DANMEN_SUNPO=600", "Y_DANMEN_SUNPO=700");
            Takeoff(b, "M020_HashiraHiroi", "WriteHashiraData", "WsHashiraToriHiroi", "Hashira", "HashiraToriInf", new[] { "TORI_NM=X1-Y1", "TORI_BAISU=2" },
                "KIGO=C1", "KAI_CD_S=1", "HARI_SEI_SUNPO=800");
            // Girder G1, 0.4 x 0.8 m, one span of 6.0 m.
            List(b, "K030_HariList", "HariList", "KIGO=G1", "BUI_MOJI=G", "KAI_CD_S=1", "HARI_SHUBETSU_KBN=1", "CON_KYODO_CD=24", "KATASHU_CD=K1",
                "HARI_HABA=400", "HARI_SEI=800");
            Call("M030_HariHiroi", "WriteHariData", Req("WsHariToriHiroiSleeve", b, M("InputInf", "1"),
                M("HariToriInf", Row("UdtHariToriInfo", "UPDATE_CD=I", "INPUT_KBN=1", "TORI_KEY=1", "HYOJI_JUN=1", "TORI_NM=X1-X2", "KAI_CD_S=1", "SPAN=6000", "TORI_BAISU=1")),
                M("HariHiroi", Row("UdtHariHiroi", "UPDATE_CD=I", "INPUT_KBN=1", "TORI_KEY=1", "HIROI_KEY=1", "HYOJI_JUN=1", "KIGO=G1", "BUI_MOJI=G", "HARI_SU=1"))));
            // Slab S1, 0.15 m, 6.0 x 4.0 m inside; its slab materials.
            List(b, "K040_YukaList", "YukaList", "KIGO=S1", "BUI_MOJI=S", "KAI_CD_S=1", "CON_KYODO_CD=21", "KATASHU_CD=K1", "ATSU=150");
            Takeoff(b, "M040_YukaHiroi", "WriteYukaData", "WsYukaToriHiroi", "Yuka", "YukaToriInf", new[] { "KIGO=S1", "BUI_MOJI=S", "KAI_CD_S=1", "TORI_NM=A" },
                "UCHI_SUNPO_X=6000", "UCHI_SUNPO_Y=4000", "KASHO=1");
            Call("M130_YukaShiryoHiroi", "WriteYukaShiryoDataAll", Req("WsYukaShiryoHiroi", b, M("InputInf", "1"),
                M("YukaShiryoHiroi", Row("UdtYukaShiryoHiroi", "KIGO=S1", "KAI_CD_S=1", "X_SUNPO=6000", "Y_SUNPO=4000", "KASHO=1"))));
            // Wall W1, 0.2 m, 5.0 m between its joins, the story high; a wall-type frame on it of a 4.0 m span.
            List(b, "K070_KabeList", "KabeList", "KIGO=W1", "KAI_CD_S=1", "KABE_SHUBETSU_KBN=1", "CON_KYODO_CD=21", "KATASHU_CD=K1", "ATSU=200");
            Takeoff(b, "M050_KabeHiroi", "WriteKabeData", "WsKabeToriHiroiTategu", "Kabe", "KabeToriInf", new[] { "KIGO=W1", "BUI_MOJI=W", "KAI_CD_S=1", "TORI_NM=Y1" },
                "UCHI_SUNPO=5000", "KASHO=1");
            Takeoff(b, "M060_KbshikiHiroi", "WriteKbshikiData", "WsKbshikiToriHiroi", "Kbshiki", "KbshikiToriInfo", new[] { "KIGO=W1", "KAI_CD_S=1", "TORI_NM=X2", "SPAN=4000" },
                "KAIKO_HABA=900", "KAIKO_TAKASA=2000", "TATEGU_KASHO=1");
            // Stairs K1: a flight of ten steps, 3.0 m long, 1.75 m high, 1.2 m wide.
            List(b, "K100_KaidanList", "KaidanList", "KIGO=K1", "KAI_CD_S=1", "CON_KYODO_CD=21", "KATASHU_CD=K1", "ATSU=150", "FUMIZURA=250", "KEAGE=175");
            Takeoff(b, "M070_KaidanHiroi", "WriteKaidanHiroi", "WsKaidanToriHiroi", "Kaidan", "KaidanToriInf", new[] { "KIGO=K1", "KAI_CD_S=1", "TORI_NM=K" },
                "DAN_LEN=3000", "DAN_TAKASA=1750", "DAN_HABA=1200", "DAN_DANSU=10", "DAN_KASHO=1");
            // Misc item Z1 on a wall: 0.5 x 0.2 x 3.0 m, formwork on both faces, twice.
            Takeoff(b, "M090_ZatsuHiroi", "WriteZatsuData", "WsZatsuToriHiroi", "Zatsu", "ZatsuToriInf", new[] { "KIGO=Z1", "BUI_MOJI=W", "KAI_CD_S=1", "TORI_NM=X1", "TORI_BAISU=2" },
                "CON_KYODO_CD=21", "KATASHU_CD=K1", "CON_TAKASA=500", "CON_HABA=200", "CON_LEN=3000", "CON_KASHO=1", "WAKU_HABA_SHIKI=H", "WAKU_LEN_SHIKI=L", "WAKU_KASHO=2");
            // Parapet PR1, 0.6 m high, 0.15 m thick, 10.0 m long, twice.
            List(b, "K120_ParapetList", "ParapetList", "KIGO=PR1", "KAI_CD_S=1", "KEIJO_KBN=B", "CON_KYODO_CD=21", "TAKASA=600", "ATSU=150");
            Takeoff(b, "M110_ParapetHiroi", "WriteParapetData", "WsParapetToriHiroi", "Parapet", "ParapetToriInf", new[] { "KIGO=PR1", "KAI_CD_S=1", "TORI_NM=X1" },
                "SPAN=10000", "PR_KASHO=2");
            // Misc material M1: 0.4 m3 of concrete for each 1.5 m, on a line 3.0 m long.
            Call("K110_ZatsuShiryoList", "WriteZatsuShiryoList", Req("WsZatsuShiryoListInf", b, M("ListDispNum"), M("ZatsuShiryoListDisp",
                Row("UdtZatsuShiryoListDisp", "UPDATE_CD=I", "BUI_MOJI=Z", "KIGO=M1", "KAI_CD_S=1", "KIJUN_SUNPO_LEN_1=1500", "CON_KYODO_CD=21", "CON_SURYO=0.4"))));
            Call("M080_ZatsuShiryoHiroi", "WriteZatsuShiryoDataAll", Req("WsZatsuShiryoToriHiroi", b, M("InputInf", "1"),
                M("ZatsuShiryoHiroiAll", Row("UdtZatsuShiryoHiroiAll", "TORI_NM=X1", "BUI_MOJI=Z", "KIGO=M1", "KAI_CD_S=1", "LEN_1=3000", "KASHO=1"))));

            Job(b, "CreateListIndex");
            const string con = "SELECT SUM(CON_SURYO) FROM Keisan WHERE KIGO = '{0}'";
            // Concrete of each member: column 0.6 x 0.7 x 3.5 x 2, girder 0.8 x 0.4 x 6.0, slab 6.0 x 4.0 x 0.15, wall 5.0 x 3.5 x 0.2,
            // its wall-type frame 4.0 x 3.5 x 0.2 more, misc 0.5 x 0.2 x 3.0 x 2, parapet 0.6 x 0.15 x 10.0 x 2.
            foreach (var step in new[] { Tuple.Create("CalHashira", "C1", "2.94"), Tuple.Create("CalHari", "G1", "1.92"), Tuple.Create("CalYuka", "S1", "3.6"),
                Tuple.Create("CalKabe", "W1", "3.5"), Tuple.Create("CalKabeShiki", "W1", "6.3"), Tuple.Create("CalKaidan", "K1", "0.94"),
                Tuple.Create("CalZatsu", "Z1", "0.6"), Tuple.Create("CalParapet", "PR1", "1.8") })
            {
                Job(b, step.Item1);
                Assert.Equal(step.Item3, Sql(b, string.Format(con, step.Item2)));
            }
            Job(b, "CalYukaShiryo");
            Assert.Equal("S1 0.15", Sql(b, "SELECT KIGO || ' ' || CON_ATSU FROM YukaShiryoKeisan"));
            Job(b, "CalZatsuShiryo");
            Assert.Equal("0.267", Sql(b, "SELECT CON_SHIRYO FROM ZatsuShiryoKeisan WHERE KIGO = 'M1' AND BUZAI_CD = 1"));

            // The end formwork of the girder (its two ends, 0.8 x 0.4 m each) is counted on the column.
            Job(b, "SumKoguchi");
            Assert.Equal("6 0.64", Sql(b, "SELECT BUI_CD || ' ' || SURYO FROM KoguchiKatawakuShukei"));
        }

        [Fact]
        public void Plates_supports_kanzashi_and_steel_are_totalled_from_their_rows()
        {
            const string b = "KSTotals";
            fixture.CreateBuken(b);
            fixture.Execute("R110_" + b, "INSERT INTO TeichakuPlateKeisan (BUI_CD, KAI_SEQ, ZAI_CD, TEKIN_KEI, TEKIN_TYPE, TOTAL_KOSU) VALUES (7, 1, 'SD345', 25, 1, 8), (7, 1, 'SD345', 25, 1, 4);"
                + " INSERT INTO TekinKadaiKeisan (BUI_CD, KAI_SEQ, HARI_HABA, HARI_SEI, KOSU) VALUES (7, 1, 400, 800, 6), (7, 1, 400, 800, 5);"
                + " INSERT INTO KanzashiKeisan (BUI_CD, KAI_SEQ, HARI_HABA, HARI_SEI, KOSU) VALUES (7, 2, 500, 900, 3);"
                + " INSERT INTO SZaishitsu (ZAISHITSU_CD, ZAISHITSU_NM) VALUES ('1', 'SS400');"
                + " INSERT INTO SCalc (BUI_CD, KAI_CD, ZAISHU_CD, ZAISHITSU_TGT_CD, C1_BUBUN_NM, SURYO) VALUES (6, 1, 'H', '1', 'Column', 1.25), (7, 1, 'H', '1', 'Girder', 0.5)");
            foreach (string job in new[] { "SumTeichakuPlate", "SumTekinKadai", "SumKanzashiKin", "SumTekkotsuDai", "SumTekkotsuBuibetsu", "SumTekkotsuBuzaibetsu" })
            {
                Job(b, job);
            }
            Assert.Equal("12", Sql(b, "SELECT SURYO FROM TeichakuPlateShukei"));
            Assert.Equal("11 3", Sql(b, "SELECT (SELECT SURYO FROM TekinKadaiShukei) || ' ' || (SELECT SURYO FROM KanzashiShukei)"));
            Assert.Equal("H SS400 1.75", Sql(b, "SELECT ZAISHU_NM || ' ' || ZAISHITSU_NM || ' ' || SURYO FROM SDaiShukei"));
            Assert.Equal("6 1.25|7 0.5", Sql(b, "SELECT group_concat(BUI_CD || ' ' || SURYO, '|') FROM SBuiShukei"));
            Assert.Equal("Column 1.25|Girder 0.5", Sql(b, "SELECT group_concat(BUZAI_NM || ' ' || SURYO, '|') FROM SBuzaiShukei"));
        }
    }
}
