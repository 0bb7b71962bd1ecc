/*
 * Checks the docking service W040_RcDocking end to end through the shared ServiceFixture. Each
 * test creates a property database under its own name, seeds rows with SQL on the R110_ connection
 * and posts one Write operation whose members carry the incoming data. It then reads the result
 * back through ReadRCDockingData, a list service or a takeoff service and compares columns. Row
 * and M build member elements that Req re-qualifies into the request namespace and sorts by local
 * name, while rows nested inside a member keep the user data type namespace. Col and Val pull
 * values out of the answer body in document order.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace K_RC_SERVER.Tests
{
    /// <summary>Docking (W040): each Write* stores the data of another property in the selected one, where the lists, the takeoffs and ReadRCDockingData read it back.</summary>
    [Collection("services")]
    public class DockingTests
    {
        private static readonly XNamespace W = ServiceFixture.WebServiceNs;
        private static readonly XNamespace U = ServiceFixture.UserDataTypeNs;
        /// <summary>
        /// Namespace of the view-model contracts such as VmRcDocking and the list requests; W and U
        /// come from the fixture.
        /// </summary>
        private static readonly XNamespace V = "http://schemas.datacontract.org/2004/07/K_RC_COMMON_LIB.DataObject.ViewModel";
        /// <summary>
        /// Shared by every test of the "services" collection; each test in this class works on a
        /// property name that no other test here uses.
        /// </summary>
        private readonly ServiceFixture fixture;

        public DockingTests(ServiceFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Only the local name and the content matter: Req rebuilds each top-level member in the
        /// request namespace, so this unqualified name is never sent as it is.
        /// </summary>
        private static XElement M(string member, params object[] content)
        {
            return new XElement(member, content);
        }

        /// <summary>A row (or a single object, named member) of user data type fields from "NAME=value" pairs.</summary>
        private static XElement Row(XName name, params string[] fields)
        {
            // Each "NAME=value" pair becomes a child in the user data type namespace, the value
            // being the text between the first and second '='. Children are sorted ordinally by
            // local name, so "KOJI_NM=X", "KAI_KOSEI_IPAN=5" come out as KAI_KOSEI_IPAN then
            // KOJI_NM in whatever order they are passed.
            return new XElement(name, fields.Select(f => new XElement(U + f.Split('=')[0], f.Split('=')[1])).OrderBy(e => e.Name.LocalName, StringComparer.Ordinal));
        }

        private ServiceFixture.Answer Call(string service, string operation, XElement body, string status = "0")
        {
            // The status is asserted before the body is used; a test that expects a failure passes
            // "1".
            ServiceFixture.Answer answer = fixture.Post(service, operation, body);
            Assert.Equal(status, answer.Status);
            return answer;
        }

        /// <summary>A request of type (namespace ns): the connection, the property (in buken's namespace), then its members in DataContract order.</summary>
        private static XElement Req(XNamespace ns, string type, XNamespace buken, string name, params XElement[] members)
        {
            // Connection and SelectedBuken always come first. Only the members after them are
            // re-qualified into ns, keeping their attributes and child nodes, and sorted
            // ordinally, so callers may pass them in any order.
            return new XElement(ns + type, ServiceFixture.Connection(), new XElement(buken + "SelectedBuken", new XElement(U + "BUKEN_NM", name)),
                members.Select(m => new XElement(ns + m.Name.LocalName, m.Attributes(), m.Nodes())).OrderBy(e => e.Name.LocalName, StringComparer.Ordinal));
        }

        private ServiceFixture.Answer Dock(string operation, string buken, params XElement[] members)
        {
            // Every docking operation goes to W040_RcDocking as a VmRcDocking, with SelectedBuken
            // in the web service namespace naming the property that is written or read.
            return Call("W040_RcDocking", operation, Req(V, "VmRcDocking", W, buken, members));
        }

        /// <summary>ReadRCDockingData of the groups given (flags) from property buken.</summary>
        private ServiceFixture.Answer Read(string buken, params string[] flags)
        {
            // Each flag becomes a member set to "true". TabukenInf names buken again as the other
            // property, carrying the fixture's connection and, as TabukenDBConnection, that
            // connection's child elements, so the read is pointed at buken itself.
            return Dock("ReadRCDockingData", buken, flags.Select(f => M(f, "true")).Append(M("TabukenInf", ServiceFixture.Connection(),
                new XElement(W + "Tabuken", new XElement(U + "BUKEN_NM", buken)), new XElement(W + "TabukenDBConnection", ServiceFixture.Connection().Elements()))).ToArray());
        }

        private static string[] Col(ServiceFixture.Answer answer, string rowType, string member)
        {
            // A member sent as xsi:nil="true" reads as null, as does a member absent from the row,
            // so a column can be compared against null entries.
            XName nil = XNamespace.Get("http://www.w3.org/2001/XMLSchema-instance") + "nil";
            // Gives one entry per rowType row anywhere in the body, in document order, or an empty
            // array when there is no such row.
            return answer.Body.Descendants(U + rowType).Select(r => r.Element(U + member)).Select(e => e == null || (string)e.Attribute(nil) == "true" ? null : e.Value).ToArray();
        }

        private static string Val(ServiceFixture.Answer answer, string member, string field)
        {
            // Reads a field of a single object that is a direct child of the body; an absent
            // member or field throws and fails the test.
            return answer.Body.Element(V + member).Element(U + field).Value;
        }

        /// <summary>A property with its stored outline: standard A, country JP (not international), 2 floors, named K.</summary>
        private void Gaiyo(string buken)
        {
            // The property is created, then its outline is overwritten with known values. Write
            // tests can then tell which outline fields come from the request and which are kept.
            fixture.CreateBuken(buken, "A");
            fixture.Execute("R110_" + buken, "UPDATE BukenGaiyo SET CALC_KIJUN_CD = 'A', KUNI_CD = 'JP', KOKUSAI_TEKIN_FLG = 0, KAI_KOSEI_IPAN = 2, KOJI_NM = 'K'");
        }

        private string Sql(string buken, string sql)
        {
            // Runs the SQL on the property's R110_ connection and turns the result into text; a
            // null result gives an empty string.
            return Convert.ToString(fixture.Execute("R110_" + buken, sql));
        }

        [Fact]
        public void KaiKijun_takes_the_floor_makeup_and_the_floors()
        {
            // The stored outline has 2 floors and the name K, and the request sends 5 and X.
            // Reading back 5 and K shows that only the floor makeup is taken over; the floor rows
            // 1F and 2F are stored as sent.
            Gaiyo("DKai");
            Dock("WriteKaiKijun", "DKai", Row("motoBukengaiyo", "KAI_KOSEI_IPAN=5", "KOJI_NM=X"),
                M("motoKaiKijun", Row(U + "UdtKaiKijun", "SUICHOKU_KAI_CD=1F"), Row(U + "UdtKaiKijun", "SUICHOKU_KAI_CD=2F")));
            ServiceFixture.Answer read = Read("DKai", "KaiKijun");

            Assert.Equal(new[] { "5", "K" }, new[] { "KAI_KOSEI_IPAN", "KOJI_NM" }.Select(f => Val(read, "motoBukengaiyo", f)));
            Assert.Equal(new[] { "1F", "2F" }, Col(read, "UdtKaiKijun", "SUICHOKU_KAI_CD"));
        }

        [Theory]
        [InlineData("KisoKijun", "CORNER_TEI_LEN", "")]
        [InlineData("HashiraKijun", "IPAN_HOOP_KEI", "6A")]
        [InlineData("HariKijun", "IBARI_GAI_ST_KEI", "2A")]
        [InlineData("YukaKijun", "KAIKO_TEI_LEN", "")]
        [InlineData("KabeKijun", "HABADOME_KEI", "")]
        [InlineData("KaidanKijun", "DAN_NANA_HOKYO_TEI_LEN", "")]
        [InlineData("ZatsuKijun", "TATEKIN_TEI_KBAI", "")]
        public void Criteria_are_stored_under_the_standard_of_the_property(string kijun, string field, string buiKeiTgtConf)
        {
            // Every row arrives under standard Z while the outline says A, so reading back A shows
            // the rows were restamped; the field value 13 passes through unchanged.
            string buken = "D" + kijun;
            Gaiyo(buken);
            Dock("Write" + kijun, buken, M("moto" + kijun, Row(U + ("Udt" + kijun), "CALC_KIJUN_CD=Z", field + "=13")),
                M("motoBuiKeiTgtConf", Row(U + "UdtBuiKeiTgtConf", "BUI_CD=6", "KEI=10"), Row(U + "UdtBuiKeiTgtConf", "BUI_CD=2", "KEI=13")),
                M("motoVoidKijun", Row(U + "UdtVoidKijun", "CALC_KIJUN_CD=Z")));
            ServiceFixture.Answer read = Read(buken, kijun);

            Assert.Equal(new[] { "A" }, Col(read, "Udt" + kijun, "CALC_KIJUN_CD"));
            Assert.Equal(new[] { "13" }, Col(read, "Udt" + kijun, field));
            // Joins each stored part code with its standard, row by row. "6A" for HashiraKijun
            // means that, of the two rows sent, only the part-6 row was kept and stamped A. "2A"
            // for HariKijun means only the part-2 row was kept, and "" means no row was stored for
            // that kind.
            Assert.Equal(buiKeiTgtConf, string.Concat(Col(read, "UdtBuiKeiTgtConf", "BUI_CD").Zip(Col(read, "UdtBuiKeiTgtConf", "KIJUN_CD"), string.Concat)));
            // Void criteria are stored, stamped A, only together with the floor criteria; every
            // other kind leaves them empty.
            Assert.Equal(kijun == "YukaKijun" ? new[] { "A" } : new string[0], Col(read, "UdtVoidKijun", "CALC_KIJUN_CD"));
        }

        [Fact]
        public void TekotsuMaster_stores_the_steel_masters()
        {
            // CreateBuken gets only the name and no Gaiyo outline is set; the masters are expected
            // back exactly as sent.
            fixture.CreateBuken("DTekotsu");
            // motoJidoTanju is a single object built directly by Row, so its fields sit right
            // under the member; the other three members wrap lists of rows.
            Dock("WriteTekotsuMaster", "DTekotsu", M("motoBukenZairyo", Row(U + "UdtSZairyo", "ZAISHU_CD=H", "SIZE_A=200", "TANI_JURYO=21.3")),
                M("motoBukenZaishu", Row(U + "UdtSZaishu", "ZAISHU_CD=H", "SENTAKU_FLG=true")), Row("motoJidoTanju", "BB_HIJU=7.85"),
                M("motoZaishitsu", Row(U + "UdtSZaishitsu", "ZAISHITSU_CD=1", "ZAISHITSU_NM=SS400")));
            ServiceFixture.Answer read = Read("DTekotsu", "TekotsuMaster");

            Assert.Equal(new[] { "21.3" }, Col(read, "UdtSZairyo", "TANI_JURYO"));
            Assert.Equal(new[] { "H" }, Col(read, "UdtSZaishu", "ZAISHU_CD"));
            Assert.Equal(new[] { "SS400" }, Col(read, "UdtSZaishitsu", "ZAISHITSU_NM"));
            Assert.Equal("7.85", Val(read, "motoJidoTanju", "BB_HIJU"));
        }

        [Fact]
        public void BukenGaiyo_keeps_the_standard_of_the_property_and_stamps_it_on_hooks_and_anchorages()
        {
            // The request's standard Z and 9 floors differ from the stored A and 2. The read keeps
            // A and 2 and takes only the name New.
            Gaiyo("DGaiyo");
            // The hook and anchorage rows arrive under Z and come back stamped A. The empty
            // members send empty lists for the remaining masters.
            Dock("WriteBukenGaiyo", "DGaiyo", Row("motoBukengaiyo", "CALC_KIJUN_CD=Z", "KAI_KOSEI_IPAN=9", "KOJI_NM=New"),
                M("motoFook", Row(U + "UdtFook", "KIJUN_CD=Z")), M("motoTeiChakuHyo", Row(U + "UdtTeiChakuHyo", "CALC_KIJUN_CD=Z")), Row("motoTsusoku", "GEN_CON_KEISU=1.05"),
                M("motoTekinZaishu"), M("motoLossRt"), M("motoTaniJuryo"), M("motoConKyodo"), M("motoKatawakuShubetsu"), M("motoWireZaishu"),
                M("motoYosetsuZaishu"), M("motoKutaiKbnNm"), M("motoGaikoNm"), M("motoBuiNm"), M("motoTekinKeiBetsuZaishu"));
            ServiceFixture.Answer read = Read("DGaiyo", "BukenGaiyo");

            Assert.Equal(new[] { "New", "A", "2" }, new[] { "KOJI_NM", "CALC_KIJUN_CD", "KAI_KOSEI_IPAN" }.Select(f => Val(read, "motoBukengaiyo", f)));
            Assert.Equal(new[] { "A" }, Col(read, "UdtFook", "KIJUN_CD"));
            Assert.Equal(new[] { "A" }, Col(read, "UdtTeiChakuHyo", "CALC_KIJUN_CD"));
            Assert.Equal("1.05", Val(read, "motoTsusoku", "GEN_CON_KEISU"));
        }

        [Fact]
        public void KeisanJoken_stores_the_conditions_and_the_bar_names()
        {
            // The conditions are one object, and both name lists are stored as sent.
            fixture.CreateBuken("DKeisan");
            Dock("WriteKeisanJoken", "DKeisan", Row("motoKeisanJoken", "KAKARI_3=30"), M("motoKeisanShoTekinNm", Row(U + "UdtKeisanShoTekinNm", "NM=Main")),
                M("motoKeisanShoZatsuTekinNm", Row(U + "UdtKeisanShoZatsuTekinNm", "NM=Extra")));
            ServiceFixture.Answer read = Read("DKeisan", "KeisanJoken");

            Assert.Equal("30", Val(read, "motoKeisanJoken", "KAKARI_3"));
            Assert.Equal(new[] { "Main" }, Col(read, "UdtKeisanShoTekinNm", "NM"));
            Assert.Equal(new[] { "Extra" }, Col(read, "UdtKeisanShoZatsuTekinNm", "NM"));
        }

        [Theory]
        [InlineData("WriteDokuritsuKisoListKijun", "DokuritsuKisoList", "K010_DokuritsuKisoList", "KIGO", null)]
        [InlineData("WriteRenzokuKisoList", "RenzokuKisoList", "K011_RenzokuKisoList", "KIGO", null)]
        [InlineData("WriteHashiraList", "HashiraList", "K020_HashiraList", "KIGO", null)]
        [InlineData("WriteHariList", "HariList", "K030_HariList", "KIGO", null)]
        [InlineData("WriteYukaList", "YukaList", "K040_YukaList", "KIGO", null)]
        [InlineData("WriteVoidList", "VoidList", "K050_VoidList", "KIGO", "CHOHEN_HABADOME_A_KEI=13")]
        [InlineData("WriteKabeList", "KabeList", "K070_KabeList", "KIGO", null)]
        [InlineData("WriteChikakabeList", "ChikakabeList", "K080_ChikakabeList", "KIGO", null)]
        [InlineData("WriteTateguKaikoList", "TateguList", "K090_TateguList", "KIGO", null)]
        [InlineData("WriteKaidanList", "KaidanList", "K100_KaidanList", "KIGO", null)]
        [InlineData("WriteZatsuShiryoList", "ZatsuShiryoList", "K110_ZatsuShiryoList", "KIGO", null)]
        [InlineData("WriteParapetList", "ParapetList", "K120_ParapetList", "KIGO", null)]
        [InlineData("WriteSleeveList", "SleeveList", "K130_SleeveList", "SLEEVE_KIGO", null)]
        [InlineData("WriteYukaHanyoList", "YukaHanyoList", "K140_YukaHanyoList", "KIGO", null)]
        public void Lists_add_the_rows_not_stored_yet_after_the_stored_keys(string operation, string list, string service, string kigo, string field)
        {
            string buken = "D" + list;
            fixture.CreateBuken(buken);
            // Floors are seeded and sent only for lists keyed by KIGO, with TateguList excepted;
            // SleeveList uses SLEEVE_KIGO and gets none.
            bool floors = kigo == "KIGO" && list != "TateguList";
            string[] at = floors ? new[] { "KAI_CD_S=1F", "KAI_CD_E=1F" } : new string[0];
            // Seeds one stored row with key 5 and symbol A; for HashiraList this runs INSERT INTO
            // HashiraList ([KEY], HYOJI_JUN, KIGO, KAI_CD_S, KAI_CD_E) VALUES (5, 5, 'A', '1F',
            // '1F').
            fixture.Execute("R110_" + buken, "INSERT INTO " + list + " ([KEY], HYOJI_JUN, " + kigo + (floors ? ", KAI_CD_S, KAI_CD_E) VALUES (5, 5, 'A', '1F', '1F')" : ") VALUES (5, 5, 'A')"));
            // NotImportListChofuku is set, and rows A and B are sent on the same floors as the
            // stored row, so A repeats it and B is new. The extra field, when given, is set on B
            // only.
            Dock(operation, buken, M("NotImportListChofuku", "true"),
                M("moto" + list, Row(U + ("Udt" + list), at.Append(kigo + "=A").ToArray()), Row(U + ("Udt" + list), at.Append(kigo + "=B").Concat(field == null ? new string[0] : new[] { field }).ToArray())));
            // ZatsuShiryoList is read through ReadZatsuShiryoListDisp, whose rows are
            // UdtZatsuShiryoListDisp. List requests carry SelectedBuken in the view-model
            // namespace.
            string disp = list == "ZatsuShiryoList" ? "Disp" : "";
            ServiceFixture.Answer read = Call(service, "Read" + list + disp, Req(V, "Vm" + list, V, buken));

            Assert.Equal(new[] { "A", "B" }, Col(read, "Udt" + list + disp, kigo));
            // Keys 5 and 6 with symbols A and B show that A was not added again and that B took
            // the key after the highest stored one.
            Assert.Equal(new[] { "5", "6" }, Col(read, "Udt" + list + disp, "KEY"));
            if (field != null)
            {
                // The stored row A never had the field, so its column reads null; only B carries
                // the sent value, 13 for the void list.
                Assert.Equal(new[] { null, field.Split('=')[1] }, Col(read, "Udt" + list + disp, field.Split('=')[0]));
            }
        }

        [Theory]
        [InlineData("Kiso", "KisoHiroiFusezu", "1", "M010_KisoHiroi", "WsKisoToriHiroi", "ReadKisoData")]
        [InlineData("Hashira", "HashiraHiroiFusezu", "1", "M020_HashiraHiroi", "WsHashiraToriHiroi", "ReadHashiraData")]
        [InlineData("Hari", "HariHiroiTantai", "2", "M030_HariHiroi", "WsHariToriHiroiSleeve", "ReadHariData")]
        [InlineData("Yuka", "YukaHiroiFusezu", "1", "M040_YukaHiroi", "WsYukaToriHiroi", "ReadYukaData")]
        [InlineData("Kabe", "KabeHiroiFusezu", "1", "M050_KabeHiroi", "WsKabeToriHiroiTategu", "ReadKabeData")]
        [InlineData("Kbshiki", "KabeshikiHiroiTantai", "2", "M060_KbshikiHiroi", "WsKbshikiToriHiroi", "ReadKbshikiData")]
        [InlineData("Kaidan", "KaidanHiroiFusezu", "1", "M070_KaidanHiroi", "WsKaidanToriHiroi", "ReadKaidanHiroi")]
        [InlineData("Parapet", "ParapetHiroiFusezu", "1", "M110_ParapetHiroi", "WsParapetToriHiroi", "ReadParapetData")]
        [InlineData("ZatsuShiryo", "ZatsuShiryoHiroi", "2", "M080_ZatsuShiryoHiroi", "WsZatsuShiryoToriHiroi", "ReadZatsuShiryoDataAll")]
        [InlineData("Zatsu", "ZatsuHiroiFusezu", "1", "M090_ZatsuHiroi", "WsZatsuToriHiroi", "ReadZatsuData")]
        public void Takeoffs_add_the_lines_of_the_chosen_kind_after_the_stored_ones(string fam, string flag, string kbn, string service, string ws, string readOperation)
        {
            string buken = "D" + fam + "Hiroi";
            fixture.CreateBuken(buken);
            // The opposite input kind: 1 gives 2, and 2 gives 1.
            string other = kbn == "1" ? "2" : "1";
            fixture.Execute("R110_" + buken, "INSERT INTO " + fam + "ToriInfo (TORI_KEY, HYOJI_JUN, INPUT_KBN, TORI_NM) VALUES (7, 7, '" + kbn + "', 'OLD')");
            // Sends a header of the chosen kind (key 1, NEW), a header of the other kind (key 2,
            // OTHER) and one takeoff row under header 1. motoHariSleeve and motoKabeTategu go
            // empty for every family.
            Dock("Write" + fam + "Hiroi", buken, M(flag, "true"), M("motoHariSleeve"), M("motoKabeTategu"),
                M("moto" + fam + "ToriInfo", Row(U + ("Udt" + fam + "ToriInfo"), "INPUT_KBN=" + kbn, "TORI_KEY=1", "TORI_NM=NEW"), Row(U + ("Udt" + fam + "ToriInfo"), "INPUT_KBN=" + other, "TORI_KEY=2", "TORI_NM=OTHER")),
                M("moto" + fam + "Hiroi", Row(U + ("Udt" + fam + "Hiroi"), "INPUT_KBN=" + kbn, "TORI_KEY=1", "HIROI_KEY=1", "HYOJI_JUN=1")));
            ServiceFixture.Answer read = Call(service, readOperation, Req(W, ws, W, buken, M("InputInf", kbn)));

            // ReadZatsuShiryoDataAll answers UdtZatsuShiryoHiroiAll rows rather than header rows.
            Assert.Equal(new[] { "OLD", "NEW" }, Col(read, readOperation.EndsWith("All") ? "UdtZatsuShiryoHiroiAll" : "Udt" + fam + "ToriInfo", "TORI_NM"));
            // Only keys 7 and 8 exist: NEW was renumbered from 1 to 8, after the stored 7, and
            // OTHER, being of the other kind, was not stored.
            Assert.Equal("7,8", Sql(buken, "SELECT group_concat(TORI_KEY) FROM (SELECT TORI_KEY FROM " + fam + "ToriInfo ORDER BY TORI_KEY)"));
            // The takeoff row follows its header to key 8.
            Assert.Equal("8", Sql(buken, "SELECT group_concat(TORI_KEY) FROM " + fam + "Hiroi"));
        }

        [Theory]
        [InlineData("SobanShiryo", "M140_SobanShiryoHiroi")]
        [InlineData("YukaShiryo", "M130_YukaShiryoHiroi")]
        public void Material_takeoffs_add_the_rows_of_the_chosen_kind_after_the_stored_ones(string kind, string service)
        {
            string buken = "D" + kind;
            fixture.CreateBuken(buken);
            fixture.Execute("R110_" + buken, "INSERT INTO " + kind + "Hiroi ([KEY], HYOJI_JUN, INPUT_KBN, KIGO) VALUES (4, 4, '2', 'OLD')");
            Dock("Write" + kind + "Hiroi", buken, M(kind + "HiroiTantai", "true"),
                M("moto" + kind + "Hiroi", Row(U + ("Udt" + kind + "Hiroi"), "INPUT_KBN=2", "KIGO=NEW"), Row(U + ("Udt" + kind + "Hiroi"), "INPUT_KBN=1", "KIGO=OTHER")));
            // The read asks for kind 2 only.
            ServiceFixture.Answer read = Call(service, "Read" + kind + "DataAll", Req(W, "Ws" + kind + "Hiroi", W, buken, M("InputInf", "2")));

            Assert.Equal(new[] { "OLD", "NEW" }, Col(read, "Udt" + kind + "Hiroi", "KIGO"));
            // Keys 4 and 5 show that NEW took the next key and OTHER, of kind 1, was not stored.
            Assert.Equal("4,5", Sql(buken, "SELECT group_concat([KEY]) FROM (SELECT [KEY] FROM " + kind + "Hiroi ORDER BY [KEY])"));
        }

        [Fact]
        public void ReadRCDockingData_reads_the_chosen_groups_of_the_other_property_of_every_kind()
        {
            fixture.CreateBuken("DSource");
            fixture.Execute("R110_DSource", "INSERT INTO HashiraList ([KEY], HYOJI_JUN, KIGO) VALUES (1, 1, 'C1')");
            // One header of each input kind.
            fixture.Execute("R110_DSource", "INSERT INTO KisoToriInfo (TORI_KEY, HYOJI_JUN, INPUT_KBN) VALUES (1, 1, '1'), (2, 2, '2')");
            ServiceFixture.Answer read = Read("DSource", "HashiraList", "KisoHiroiTantai");
            // Without the other property, the read fails.
            ServiceFixture.Answer missing = Call("W040_RcDocking", "ReadRCDockingData", Req(V, "VmRcDocking", W, "DSource", M("HashiraList", "true")), "1");

            Assert.Equal(new[] { "C1" }, Col(read, "UdtHashiraList", "KIGO"));
            // Headers of both kinds come back, although only the KisoHiroiTantai flag was set.
            Assert.Equal(new[] { "1", "2" }, Col(read, "UdtKisoToriInfo", "INPUT_KBN"));
            // The failed read answers no list rows.
            Assert.Empty(Col(missing, "UdtHashiraList", "KIGO"));
        }
    }
}
