/*
 * Integration tests that post XML request bodies to the server's property services through the
 * shared ServiceFixture, then check each answer's status. Each test checks what a write stored
 * either with the matching read operation or with SQL run directly on the databases the fixture
 * exposes. Req assembles every request, Row builds its user-data-type rows from NAME=value text,
 * Ok posts and asserts the status, Col pulls one field out of the answer's rows and Scalar returns
 * a single query result as text. Most tests first call fixture.CreateBuken with a property name of
 * their own, which keeps their databases apart from those of the other tests that share the
 * fixture, and may seed rows with fixture.Execute before writing and reading back.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using K_RC_SERVER.Properties;
using Xunit;

namespace K_RC_SERVER.Tests
{
    /// <summary>The property settings (G010, G020), outline (H010), floor criteria (H020), Compass text (F010), IFC import (F020) and other-property import (F030): each writes, then reads back.</summary>
    [Collection("services")]
    public class PropertyTests
    {
        private static readonly XNamespace W = ServiceFixture.WebServiceNs;
        private static readonly XNamespace U = ServiceFixture.UserDataTypeNs;
        /// <summary>
        /// View-model members such as BukenGaiyo or KeisanJoken are named in this namespace, while
        /// the fields inside their rows stay in U, so lookups mix V for the member with U for the
        /// field.
        /// </summary>
        private static readonly XNamespace V = "http://schemas.datacontract.org/2004/07/K_RC_COMMON_LIB.DataObject.ViewModel";
        /// <summary>
        /// XML Schema instance namespace, used only to read the xsi:nil attribute that marks a null
        /// member or field in an answer.
        /// </summary>
        private static readonly XNamespace Nil = "http://www.w3.org/2001/XMLSchema-instance";
        /// <summary>
        /// Supplied by xUnit for the services collection; it carries the posting, SQL execution,
        /// property creation and root folder used by every test.
        /// </summary>
        private readonly ServiceFixture fixture;

        public PropertyTests(ServiceFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>A request on a property: the connection, the selected property, then the members in DataContract order.</summary>
        private static XElement Req(XNamespace ns, string type, string buken, params XElement[] members)
        {
            // The connection and SelectedBuken are placed first and stay out of the sort; only the
            // remaining members are ordered with an ordinal comparison, which puts uppercase
            // before lowercase. For example, TabukenDBConnection comes before TabukenDbPrefix
            // because 'B' (66) sorts before 'b' (98), and BukenFolder, NewDbName and OldDataSet
            // keep that order.
            return new XElement(ns + type, ServiceFixture.Connection(), new XElement(W + "SelectedBuken", new XElement(U + "BUKEN_NM", buken)),
                members.OrderBy(e => e.Name.LocalName, StringComparer.Ordinal));
        }

        /// <summary>A row (an element of a user data type) from "NAME=value" pairs.</summary>
        private static XElement Row(XName name, params string[] fields)
        {
            // Each field is split at its first '=' only, so the value may itself contain '=' and
            // keeps its spaces: "KIGO=SS1 " gives a KIGO element whose value is "SS1 ". A field
            // without '=' gets the whole text as both name and value, because IndexOf returns -1
            // and Substring(0) returns everything. The fields are then sorted ordinally, just as
            // Req sorts members.
            return new XElement(name, fields.Select(f => new XElement(U + f.Split('=')[0], f.Substring(f.IndexOf('=') + 1))).OrderBy(e => e.Name.LocalName, StringComparer.Ordinal));
        }

        /// <summary>Posts and checks the status (0: OK).</summary>
        private XElement Ok(string service, string operation, XElement body, string status = "0")
        {
            // Every status is compared as text; failure tests pass "1", "6" or "9" in place of the
            // default "0".
            ServiceFixture.Answer answer = fixture.Post(service, operation, body);
            Assert.Equal(status, answer.Status);
            return answer.Body;
        }

        /// <summary>The values of a field in the rows of a type, in order.</summary>
        private static string[] Col(XElement body, string rowType, string field)
        {
            // Descendants walks the whole body in document order, so rows are collected from every
            // member and at any depth, and the order of the answer is kept for order-sensitive
            // assertions such as floors listed highest first. A row that lacks the field, or whose
            // field has xsi:nil="true", contributes null, as KAIDAKA does for floors written
            // without a height.
            return body.Descendants(U + rowType).Select(r => r.Element(U + field)).Select(e => e == null || (string)e.Attribute(Nil + "nil") == "true" ? null : e.Value).ToArray();
        }

        /// <summary>The value of a query on a database of the stand-in, as text.</summary>
        private string Scalar(string database, string sql)
        {
            // Convert.ToString turns a null or DBNull result into an empty string, so an absent
            // value can be compared as "".
            return Convert.ToString(fixture.Execute(database, sql));
        }

        [Fact]
        public void G010_AddedThicknessConditionsAreWrittenAndRead()
        {
            // The property's own database is addressed below as R110_ followed by the property
            // name, as the Execute and Scalar calls show.
            fixture.CreateBuken("PropG010");
            // All three row kinds go into one write, each with KEY=1, yet each is read back
            // through a separate operation that returns only its own member.
            Ok("G010_KeisanJokenConf", "WriteMashiUchiJokenData", Req(V, "VmMashiUchiKijun", "PropG010",
                Row(V + "HashiraMashiuchiKijun", "KEY=1", "SHUKIN_NM=D22-col"),
                Row(V + "KabeMashiuchiKijun", "KEY=1", "YOKO_NM=D10-wall"),
                Row(V + "YukaMashiuchiKijun", "KEY=1", "TOSHI_TEI_LEN_SHIKI=40d")));
            Assert.Equal("D22-col", Ok("G010_KeisanJokenConf", "ReadHashiraMashiUchiJokenData", Req(V, "VmMashiUchiKijun", "PropG010"))
                .Element(V + "HashiraMashiuchiKijun").Element(U + "SHUKIN_NM").Value);
            Assert.Equal("40d", Ok("G010_KeisanJokenConf", "ReadYukaMashiUchiJokenData", Req(V, "VmMashiUchiKijun", "PropG010"))
                .Element(V + "YukaMashiuchiKijun").Element(U + "TOSHI_TEI_LEN_SHIKI").Value);
            Assert.Equal("D10-wall", Ok("G010_KeisanJokenConf", "ReadKabeMashiUchiJokenData", Req(V, "VmMashiUchiKijun", "PropG010"))
                .Element(V + "KabeMashiuchiKijun").Element(U + "YOKO_NM").Value);
        }

        [Fact]
        public void G010_CalculationConditionsAreWrittenAndReadWithTheirLists()
        {
            fixture.CreateBuken("PropG010K");
            // A seeded row with SENTAKU_FLG set to 1 is expected to show up in HakoHanchiTypeCmb
            // as its code and name joined by a space, "SD345 deformed".
            fixture.Execute("R110_PropG010K", "INSERT INTO TekinZaishu (ZAI_CD, HENKO_NM, SENTAKU_FLG) VALUES ('SD345', 'deformed', 1)");
            Ok("G010_KeisanJokenConf", "WriteKeisanJoken", Req(V, "VmKeisanJokenConfDefault", "PropG010K", Row(V + "KeisanJoken", "GEN_ATSU_3=35", "KAKARI_2=12")));
            XElement read = Ok("G010_KeisanJokenConf", "ReadKeisanJoken", Req(V, "VmKeisanJokenConfDefault", "PropG010K"));
            Assert.Equal("12", read.Element(V + "KeisanJoken").Element(U + "KAKARI_2").Value);
            // Descendants().Select(Value) takes every nested element's text, so the expected entry
            // may sit at any depth of the list.
            Assert.Contains("SD345 deformed", read.Element(V + "HakoHanchiTypeCmb").Descendants().Select(e => e.Value));
        }

        [Fact]
        public void G010_CalculationSheetBarNamesAreWrittenAndRead()
        {
            fixture.CreateBuken("PropG010T");
            // Two separate list members are filled in one request, the first with two rows whose
            // TEKIN_CD is 1 and 2, the second with one row.
            Ok("G010_KeisanJokenConf", "WriteKeisanshoTekinNm", Req(V, "VmKeisanShoTekinNmConf", "PropG010T",
                new XElement(V + "KeisanShoTekinNm", Row(U + "UdtKeisanShoTekinNm", "TEKIN_CD=1", "NM=main bar"), Row(U + "UdtKeisanShoTekinNm", "TEKIN_CD=2", "NM=hoop")),
                new XElement(V + "KeisanShoZatsuTekinNm", Row(U + "UdtKeisanShoZatsuTekinNm", "TEKIN_CD=7", "NM=opening bar"))));
            XElement read = Ok("G010_KeisanJokenConf", "ReadKeisanshoTekinNm", Req(V, "VmKeisanShoTekinNmConf", "PropG010T"));
            // Col keeps the answer's order, so this also expects "main bar" before "hoop", the
            // same order as TEKIN_CD 1 and 2.
            Assert.Equal(new[] { "main bar", "hoop" }, Col(read, "UdtKeisanShoTekinNm", "NM"));
            Assert.Equal(new[] { "opening bar" }, Col(read, "UdtKeisanShoZatsuTekinNm", "NM"));
        }

        [Fact]
        public void G010_ReadBukenGaiyoLeavesTheOutlineToG020()
        {
            // Goes straight to fixture.Post, so the status is not asserted, and no property is
            // created here; only the nil body is checked.
            XElement body = fixture.Post("G010_KeisanJokenConf", "ReadBukenGaiyo", Req(W, "WsStringData", "PropG010")).Body;
            Assert.Equal("true", (string)body.Attribute(Nil + "nil"));
        }

        [Fact]
        public void G020_OutlineCommentIsWrittenAndRead()
        {
            fixture.CreateBuken("PropG020");
            // Row builds the BukenGaiyo member itself here, as a single row in V holding COMMENT_1
            // and TITLE_1.
            Ok("G020_GaiyoCommentConf", "WriteBukenGaiyoComment", Req(V, "VmGaiyoCommentConf", "PropG020", Row(V + "BukenGaiyo", "COMMENT_1=poured in two lifts", "TITLE_1=Note")));
            // The answer to this read holds the U fields directly under its body, with no member
            // wrapper, unlike the write request.
            XElement read = Ok("G020_GaiyoCommentConf", "ReadBukenGaiyo", Req(W, "WsStringData", "PropG020"));
            Assert.Equal("poured in two lifts", read.Element(U + "COMMENT_1").Value);
            Assert.Equal("Note", read.Element(U + "TITLE_1").Value);
        }

        [Fact]
        public void H010_OutlineAndCheckItemNamesAreWrittenAndRead()
        {
            fixture.CreateBuken("PropH010");
            // The master database is shared across tests, so the insert only runs when YOTO_CD 3
            // is absent, and the row is not added twice.
            fixture.Execute("R110_MASTER", "INSERT INTO YoutoNm (YOTO_CD, YOTO_NM) SELECT 3, 'Office' WHERE NOT EXISTS (SELECT 1 FROM YoutoNm WHERE YOTO_CD = 3)");
            Ok("H010_BukenGaiyo", "WriteBukenGaiyo", Req(V, "VmBukenGaiyo", "PropH010",
                Row(V + "BukenGaiyo", "KOJI_NM=Tower A", "YOTO_CD=3", "KAI_KOSEI_IPAN=4"),
                new XElement(V + "CalcKijunNm", Row(U + "UdtCalcKijunNm", "CALC_KIJUN_CD=J1", "NM=Japan 2018"))));
            XElement read = Ok("H010_BukenGaiyo", "ReadBukenGaiyo", Req(V, "VmBukenGaiyo", "PropH010"));
            Assert.Equal("Tower A", read.Element(V + "BukenGaiyo").Element(U + "KOJI_NM").Value);
            Assert.Contains("Office", Col(read, "UdtYoutoNm", "YOTO_NM"));
            // RcWsBase carries only the connection and the selected property, which is all the
            // name read needs.
            Assert.Equal(new[] { "Japan 2018" }, Col(Ok("H010_BukenGaiyo", "ReadCalcKijunNm", Req(W, "RcWsBase", "PropH010")), "UdtCalcKijunNm", "NM"));
        }

        [Fact]
        public void H010_MaterialSettingsAreWrittenAndRead()
        {
            fixture.CreateBuken("PropH010Z");
            Ok("H010_BukenGaiyo", "WriteZairyoSetei", Req(V, "VmZairyoSeteiInf", "PropH010Z",
                new XElement(V + "ConKyodo", Row(U + "UdtConKyodo", "CON_KYODO_CD=30", "HENKO_NM=Fc30")),
                new XElement(V + "KatawakuShubetsu", Row(U + "UdtKatawakuShubetsu", "KATASHU_CD=K1", "HENKO_NM=plywood")),
                new XElement(V + "TekinZaishu", Row(U + "UdtTekinZaishu", "ZAI_CD=SD390", "HENKO_NM=SD390")),
                new XElement(V + "WireZaishu", Row(U + "UdtWireZaishu", "WIRE_CD=W6", "HENKO_NM=6mm mesh")),
                new XElement(V + "YosetsuZaishu", Row(U + "UdtYosetsuZaishu", "YOSETSU_CD=Y1", "HENKO_NM=flare"))));
            XElement read = Ok("H010_BukenGaiyo", "ReadZairyoSetei", Req(V, "VmZairyoSeteiInf", "PropH010Z"));
            // Single fails unless each list type comes back with exactly one row, and the expected
            // names line up with the five types in the order listed.
            Assert.Equal(new[] { "Fc30", "plywood", "SD390", "6mm mesh", "flare" },
                new[] { "UdtConKyodo", "UdtKatawakuShubetsu", "UdtTekinZaishu", "UdtWireZaishu", "UdtYosetsuZaishu" }.Select(t => Col(read, t, "HENKO_NM").Single()));
        }

        [Fact]
        public void H010_WritesThatFailAnswerNG()
        {
            // Makes a folder under DIR_DATA so that CreateBukenDB can register a property stored
            // there before its file is removed.
            string folder = Path.Combine(Settings.Default.DIR_DATA, "lost");
            Directory.CreateDirectory(folder);
            Ok("Z010_GyomuCommon", "CreateBukenDB", ServiceFixture.Request("WsBukenOperation", new XElement(W + "FunctionCd", "01"), new XElement(W + "TargetBukenList",
                Row(U + "UdtBukenKanri", "BUKEN_FOLDER=" + folder.Substring(Path.GetPathRoot(folder).Length), "BUKEN_NM=PropH010L", "UPDATE_CD=I"))));
            // The property stays registered but its database file is deleted, so both writes below
            // are expected to answer status 1.
            File.Delete(Path.Combine(folder, "R110_PropH010L.mdf"));

            Ok("H010_BukenGaiyo", "WriteBukenGaiyo", Req(V, "VmBukenGaiyo", "PropH010L", Row(V + "BukenGaiyo", "KOJI_NM=Tower B")), "1");
            Ok("H010_BukenGaiyo", "WriteZairyoSetei", Req(V, "VmZairyoSeteiInf", "PropH010L",
                new XElement(V + "TekinZaishu", Row(U + "UdtTekinZaishu", "ZAI_CD=SD390", "HENKO_NM=SD390"))), "1");

            // A later step that fails after a first one that succeeded.
            fixture.CreateBuken("PropH010F");
            // BukenGaiyo and TekinZaishu stay in place, so in each write below the first part has
            // a table to work on and only the part that uses a dropped table can fail, which is
            // still expected to answer 1.
            fixture.Execute("R110_PropH010F", "DROP TABLE CalcKijunNm; DROP TABLE WireZaishu");
            Ok("H010_BukenGaiyo", "WriteBukenGaiyo", Req(V, "VmBukenGaiyo", "PropH010F", Row(V + "BukenGaiyo", "KOJI_NM=Tower C"),
                new XElement(V + "CalcKijunNm", Row(U + "UdtCalcKijunNm", "CALC_KIJUN_CD=J1", "NM=Japan 2018"))), "1");
            Ok("H010_BukenGaiyo", "WriteZairyoSetei", Req(V, "VmZairyoSeteiInf", "PropH010F",
                new XElement(V + "TekinZaishu", Row(U + "UdtTekinZaishu", "ZAI_CD=SD390", "HENKO_NM=SD390")),
                new XElement(V + "WireZaishu", Row(U + "UdtWireZaishu", "WIRE_CD=W6", "HENKO_NM=6mm mesh"))), "1");
        }

        [Fact]
        public void H010_AnchorageTableIsWrittenAndReadForItsStandard()
        {
            fixture.CreateBuken("PropH010T");
            // Two anchorage rows differ only in CALC_KIJUN_CD, J1 with L1_KBAI 40 and K1 with 35,
            // so the filtered read can tell them apart.
            Ok("H010_BukenGaiyo", "WriteTeiChakuHyo", Req(W, "WsTeiChakuHyo", "PropH010T", new XElement(W + "TeiChakuHyo",
                Row(U + "UdtTeiChakuHyo", "CALC_KIJUN_CD=J1", "CON_KYODO_CD=24", "ZAI_CD=SD345", "L1_KBAI=40"),
                Row(U + "UdtTeiChakuHyo", "CALC_KIJUN_CD=K1", "CON_KYODO_CD=24", "ZAI_CD=SD345", "L1_KBAI=35"))));
            // Asking for CalcKijunCd K1 is expected to return only the K1 row, so the result is
            // ["35"] and not both values.
            XElement read = Ok("H010_BukenGaiyo", "ReadTeiChakuHyoInf", Req(V, "VmTeiChakuHyo", "PropH010T", new XElement(V + "CalcKijunCd", "K1")));
            Assert.Equal(new[] { "35" }, Col(read, "UdtTeiChakuHyo", "L1_KBAI"));
        }

        [Fact]
        public void H010_BarMaterialsPerDiameterAreWrittenAndRead()
        {
            fixture.CreateBuken("PropH010D");
            // The two rows differ in KOKUSAI_FLG, diameter 13 with SD295 when false and 12 with
            // B500 when true.
            Ok("H010_BukenGaiyo", "WriteTekinKeiBetsuZaishu", Req(W, "WsTekinKeiBetsuZaishu", "PropH010D", new XElement(W + "TekinKeiBetsuZaishu",
                Row(U + "UdtTekinKeiBetsuZaishu", "CON_KYODO_CD=24", "KEI=13", "KOKUSAI_FLG=false", "ZAI_CD=SD295"),
                Row(U + "UdtTekinKeiBetsuZaishu", "CON_KYODO_CD=24", "KEI=12", "KOKUSAI_FLG=true", "ZAI_CD=B500"))));
            // With KokusaiFlg false only the SD295 row is expected back, and the diameter list
            // TekinKeiInf is expected to include 13.
            XElement read = Ok("H010_BukenGaiyo", "ReadTekinKeiBetsuZaishuInf", Req(V, "VmTekinKeiBetsuZaishu", "PropH010D", new XElement(V + "KokusaiFlg", "false")));
            Assert.Equal(new[] { "SD295" }, Col(read, "UdtTekinKeiBetsuZaishu", "ZAI_CD"));
            Assert.Contains("13", read.Element(V + "TekinKeiInf").Descendants().Select(e => e.Value));
        }

        [Fact]
        public void H010_GeneralRulesAreWrittenAndRead()
        {
            fixture.CreateBuken("PropH010S");
            // The written member is named in W, while the read below finds Tsusoku in V.
            Ok("H010_BukenGaiyo", "WriteTsusoku", Req(W, "WsTsusoku", "PropH010S", Row(W + "Tsusoku", "GEN_CON_KEISU=1.02", "KEY=1", "TEKIN_TGT_CONF_KEISU_3=30")));
            XElement read = Ok("H010_BukenGaiyo", "ReadTsusoku", Req(W, "WsKokusaiTekinFlg", "PropH010S", new XElement(W + "KokusaiTekinFlg", "false")));
            // The cast to decimal compares the value numerically, so "1.02" and "1.020" both pass;
            // the other field is compared as text.
            Assert.Equal(1.02m, (decimal)read.Element(V + "Tsusoku").Element(U + "GEN_CON_KEISU"));
            Assert.Equal("30", read.Element(V + "Tsusoku").Element(U + "TEKIN_TGT_CONF_KEISU_3").Value);
        }

        [Theory]
        [InlineData("KutaiKbnNm", "KUTAI_KBN_CD=2", "KUTAI_KBN_NM=precast")]
        [InlineData("GaikoNm", "GAIKO_CD=5", "GAIKO_NM=retaining wall")]
        [InlineData("BuiNm", "SEQ=1", "HENKO_NM=girder")]
        public void H010_NameListIsWrittenAndRead(string list, string key, string name)
        {
            // Each case gets its own property, for example PropH010NGaikoNm, so the three runs of
            // the theory do not share data.
            fixture.CreateBuken("PropH010N" + list);
            // The operation, request type, member and row type are all derived from the list name:
            // "GaikoNm" gives WriteGaikoNm, WsGaikoNm, the GaikoNm member and UdtGaikoNm rows.
            Ok("H010_BukenGaiyo", "Write" + list, Req(W, "Ws" + list, "PropH010N" + list, new XElement(W + list, Row(U + "Udt" + list, key, name))));
            XElement read = Ok("H010_BukenGaiyo", "Read" + list, Req(W, "RcWsBase", "PropH010N" + list));
            // For "GAIKO_NM=retaining wall" the field is GAIKO_NM and the expected single value is
            // "retaining wall".
            Assert.Equal(new[] { name.Split('=')[1] }, Col(read, "Udt" + list, name.Split('=')[0]));
        }

        [Fact]
        public void H010_BarDesignationsAreWrittenAndReadWithTheDiameters()
        {
            fixture.CreateBuken("PropH010Y");
            // The rows are written with KEI 16 before KEI 12.
            Ok("H010_BukenGaiyo", "WriteTekinYobina", Req(V, "VmTekinYobina", "PropH010Y",
                new XElement(V + "TekinYobina", Row(U + "UdtTekinYobina", "KEI=16", "YOBINA=#5"), Row(U + "UdtTekinYobina", "KEI=12", "YOBINA=#4"))));
            XElement read = Ok("H010_BukenGaiyo", "ReadTekinYobina", Req(W, "WsKokusaiTekinFlg", "PropH010Y", new XElement(W + "KokusaiTekinFlg", "true")));
            // The read is expected to list "#4" (KEI 12) before "#5" (KEI 16), the reverse of the
            // write order.
            Assert.Equal(new[] { "#4", "#5" }, Col(read, "UdtTekinYobina", "YOBINA"));
            // 14 was not among the written diameters, yet it is expected in the TekinKei list
            // returned with the designations.
            Assert.Contains("14", read.Element(V + "TekinKei").Descendants().Select(e => e.Value));
        }

        [Fact]
        public void H010_OutlineWithAnotherStandardIsSavedWithTheCriteriaOfThatStandard()
        {
            fixture.CreateBuken("PropH010O");
            // The master gets criteria for standard H7; after the write, the property's own
            // HashiraKijun is expected to hold exactly that one row, as group_concat over all rows
            // gives "H7:13".
            fixture.Execute("R110_MASTER", "INSERT INTO HashiraKijun (CALC_KIJUN_CD, IPAN_HOOP_KEI) VALUES ('H7', 13)");
            // OptionCd is a plain member beside the BukenGaiyo row; both are sorted into place by
            // Req.
            Ok("H010_BukenGaiyo", "WriteBukenGaiyo", Req(V, "VmBukenGaiyo", "PropH010O", Row(V + "BukenGaiyo", "KOJI_NM=Depot", "CALC_KIJUN_CD=H7"), new XElement(V + "OptionCd", 7)));
            Assert.Equal("Depot H7", Scalar("R110_PropH010O", "SELECT KOJI_NM || ' ' || CALC_KIJUN_CD FROM BukenGaiyo"));
            Assert.Equal("H7:13", Scalar("R110_PropH010O", "SELECT group_concat(CALC_KIJUN_CD || ':' || IPAN_HOOP_KEI) FROM HashiraKijun"));
        }

        [Fact]
        public void H010_NationalStandardNamesAreRead()
        {
            // Reads from the master only, so no property is created, and the request reuses the
            // PropH010 name.
            fixture.Execute("R110_MASTER", "INSERT INTO KuniKijunNm (KUNI_CD, KUNI_NM) VALUES ('SG', 'Singapore')");
            Assert.Contains("Singapore", Col(Ok("H010_BukenGaiyo", "ReadKuniKijunNm", Req(W, "RcWsBase", "PropH010")), "UdtKuniKijunNm", "KUNI_NM"));
        }

        [Fact]
        public void H010_ExternalPropertyIsListedAndItsOutlineRead()
        {
            // Two list entries share BUKEN_NM 'Depot' but differ in EXTRA_SYSTEM_NAME, and only
            // the FN one has an outline row.
            fixture.Execute("R110_BASIC", "INSERT INTO ExtraBukenList (BUKEN_NO, BUKEN_NM, EXTRA_SYSTEM_NAME) VALUES (7, 'Depot', 'FN'), (8, 'Depot', 'COMPASS');"
                + "INSERT INTO ExtraBukenGaiyo (EXTRA_SYSTEM_NAME, BUKEN_NO, BUKEN_NM, KOJI_NM) VALUES ('FN', 7, 'Depot', 'Depot building')");
            // Filtering by EXTRA_SYSTEM_NAME FN is expected to return only BUKEN_NO 7, leaving out
            // 8.
            XElement list = Ok("H010_BukenGaiyo", "ReadExtraBukenList", Req(W, "WsReadExtraBukenList", "PropH010", new XElement(W + "EXTRA_SYSTEM_NAME", "FN")));
            Assert.Equal(new[] { "7" }, Col(list, "UdtExtraBukenListInf", "BUKEN_NO"));
            // The outline is looked up by name, number and system together.
            XElement gaiyo = Ok("H010_BukenGaiyo", "GetGaiyo1Inf", Req(W, "WsExtraGaiyo", "PropH010",
                new XElement(W + "BUKEN_NM", "Depot"), new XElement(W + "BUKEN_NO", "7"), new XElement(W + "EXTRA_SYSTEM_NAME", "FN")));
            Assert.Equal(new[] { "Depot building" }, Col(gaiyo, "UdtBukenGaiyo", "KOJI_NM"));
        }

        [Fact]
        public void H020_OutlineWriteMakesTheFloorsOfItsFloorCounts()
        {
            fixture.CreateBuken("PropH020");
            // Floor counts of 1 basement, 2 general and 0 penthouse are written with the outline
            // and nothing else.
            Ok("H020_KaiKijun", "WriteBukenGaiyo", Req(V, "VmBukenGaiyo", "PropH020",
                Row(V + "BukenGaiyo", "KAI_KOSEI_CHIKA=1", "KAI_KOSEI_IPAN=2", "KAI_KOSEI_PENT=0", "KOJI_NM=Office")));
            Assert.Equal("Office", Ok("H020_KaiKijun", "ReadBukenGaiyo", Req(W, "RcWsBase", "PropH020")).Element(U + "KOJI_NM").Value);
            XElement floors = Ok("H020_KaiKijun", "ReadKaiKijun", Req(W, "RcWsBase", "PropH020"));
            // Expected floors, highest first: R, then the two general floors 2 and 1, then
            // basement B1, then F; the penthouse count of 0 adds none.
            Assert.Equal(new[] { "R", "2", "1", "B1", "F" }, Col(floors, "UdtKaiKijun", "SUIHEI_KAI_CD"));
        }

        [Fact]
        public void H020_FloorsAreWrittenAndReadHighestFirst()
        {
            fixture.CreateBuken("PropH020K");
            // A concrete strength row is seeded straight into the property so that ReadConKyodo
            // has a selected entry to return.
            fixture.Execute("R110_PropH020K", "INSERT INTO ConKyodo (CON_KYODO_CD, HENKO_NM, SENTAKU_FLG) VALUES ('24', 'Fc24', 1)");
            Assert.Equal(new[] { "24" }, Col(Ok("H020_KaiKijun", "ReadConKyodo", Req(W, "RcWsBase", "PropH020K")), "UdtConKyodo", "CON_KYODO_CD"));
            // Rows are written in KAI_SEQ order 1 then 2, with heights 3500 and 3200.
            Ok("H020_KaiKijun", "WriteKaiKijun", Req(W, "WsKaiKijun", "PropH020K", new XElement(W + "KaiKijun",
                Row(U + "UdtKaiKijun", "KAI_SEQ=1", "SUIHEI_KAI_CD=1", "KAIDAKA=3500"), Row(U + "UdtKaiKijun", "KAI_SEQ=2", "SUIHEI_KAI_CD=2", "KAIDAKA=3200"))));
            XElement floors = Ok("H020_KaiKijun", "ReadKaiKijun", Req(W, "RcWsBase", "PropH020K"));
            // The read is expected to return KAI_SEQ 2 first, so 3200 comes before 3500.
            Assert.Equal(new[] { "3200", "3500" }, Col(floors, "UdtKaiKijun", "KAIDAKA"));
        }

        [Fact]
        public void F010_CompassTextDataIsReadFromTheTotalsAndTheCommentWritten()
        {
            fixture.CreateBuken("PropF010");
            // Among the BuzaiShukei rows with TEIJAKU_FLG 0, the two Fc24 m3 rows (10 and 2) are
            // expected to total 12, the K1 and SD295 rows give 21.6 and 0.084, and the SD345 row
            // with TEIJAKU_FLG 1 is expected to be left out of the totals. Only DOKOJI_KEY 1 is
            // asked for below, so of the two DokojiHiroiKamoku rows only 'excavation' should
            // return.
            fixture.Execute("R110_PropF010", "UPDATE BukenGaiyo SET KOJI_NM = 'Plant'; UPDATE KeisanJoken SET KAKARI_2 = 1;"
                + "INSERT INTO BuzaiShukei (TEIJAKU_FLG, KUTAI_KBN_CD, BUI_MOJI, ZAIRYO_NM, TANI_NM, SURYO) VALUES (0, 1, 'G', 'Fc24', 'm3', 10), (0, 1, 'G', 'Fc24', 'm3', 2),"
                + " (0, 1, 'G', 'K1', 'm2', 21.6), (0, 1, 'G', 'SD295', 't', 0.084), (1, 1, 'G', 'SD345', 't', 3);"
                + "INSERT INTO SBuzaiShukei (KUTAI_KBN_CD, BUZAI_NM, ZAISHITSU_NM, SURYO) VALUES (1, 'H-400x200', 'SS400', 1.25);"
                + "INSERT INTO DokojiHiroiKamoku (DOKOJI_KEY, HYOJI_JUN, ZAIRYO_NM, SURYO) VALUES (1, 1, 'excavation', 120), (2, 1, 'backfill', 80)");
            // The DataContract serializer puts items of an int list in this namespace, so
            // DokojiKeyList has to hold its key as an element named int in it.
            XNamespace a = "http://schemas.microsoft.com/2003/10/Serialization/Arrays";
            XElement read = Ok("F010_CompassTxtOut", "ReadCompassTxtData", Req(W, "WsCompassTxtOutputInf", "PropF010", new XElement(W + "DokojiKeyList", new XElement(a + "int", "1"))));
            Assert.Equal("Plant", read.Element(W + "KojiNm").Value);
            // Each total in the type of its column, whatever the type of the first.
            Assert.Equal(new[] { "12", "21.6", "0.084" }, Col(read, "UdtGaikoBuzaiShukei", "SURYO"));
            Assert.Equal(new[] { "SS400" }, Col(read, "UdtSBuzaiShukei", "ZAISHITSU_NM"));
            Assert.Equal(new[] { "excavation" }, Col(read, "UdtDokojiHiroiKamoku", "ZAIRYO_NM"));
            // The comment is written through the same service, then checked by querying BukenGaiyo
            // directly rather than through a read.
            Ok("F010_CompassTxtOut", "WriteBukenGaiyoComment", Req(V, "VmGaiyoCommentConf", "PropF010", Row(V + "BukenGaiyo", "COMMENT_2=sent to Compass")));
            Assert.Equal("sent to Compass", Scalar("R110_PropF010", "SELECT COMMENT_2 FROM BukenGaiyo"));
        }

        [Fact]
        public void F020_IfcImportMastersAreRead()
        {
            fixture.CreateBuken("PropF020");
            // Guarded like the other shared master inserts, so the RC row is added only when
            // KOZO_CD 1 is absent.
            fixture.Execute("R110_MASTER", "INSERT INTO KozoNm (KOZO_CD, KOZO_NM) SELECT 1, 'RC' WHERE NOT EXISTS (SELECT 1 FROM KozoNm WHERE KOZO_CD = 1)");
            // The steel material is seeded in the property with SENTAKU_FLG 1 and is expected to
            // be the only UdtSZaishitsu row returned.
            fixture.Execute("R110_PropF020", "INSERT INTO SZaishitsu (ZAISHITSU_CD, ZAISHITSU_NM, SENTAKU_FLG) VALUES ('1', 'SN490B', 1)");
            XElement read = Ok("F020_ImportIFC", "GetIFCPrm", Req(W, "WsIFCPrm", "PropF020"));
            Assert.Equal(new[] { "SN490B" }, Col(read, "UdtSZaishitsu", "ZAISHITSU_NM"));
            Assert.Contains("RC", Col(read, "UdtKozoNm", "KOZO_NM"));
        }

        [Fact]
        public void F020_IfcImportSavesTheOutlineFloorsAndMembersOfTheNewProperty()
        {
            fixture.CreateBuken("PropF020New");
            // The selected property is PropF020, but NewBukenKanri names PropF020New, and the
            // later checks read the outline, floors and members from PropF020New.
            Ok("F020_ImportIFC", "RegistIFCData", Req(W, "WsIFCRegist", "PropF020",
                Row(W + "BukenGaiyo", "KAI_KOSEI_IPAN=2", "KOZO_NM=SRC"),
                new XElement(W + "HashiraList", Row(U + "UdtHashiraList", "KIGO=C1", "UPDATE_CD=I")),
                new XElement(W + "KaiKijun", Row(U + "UdtKaiKijun", "KAIDAKA=4000", "KAI_SEQ=2")),
                new XElement(W + "NewBukenKanri", new XElement(U + "BUKEN_NM", "PropF020New"))));
            XElement floors = Ok("H020_KaiKijun", "ReadKaiKijun", Req(W, "RcWsBase", "PropF020New"));
            // KAI_KOSEI_IPAN=2 is expected to yield the floors R, 2, 1 and F.
            Assert.Equal(new[] { "R", "2", "1", "F" }, Col(floors, "UdtKaiKijun", "SUIHEI_KAI_CD"));
            // The height written with KAI_SEQ=2 is expected on the third of four floors, floor 1;
            // given the highest-first order, F is sequence 1. The other floors have no height and
            // read as null.
            Assert.Equal(new[] { null, null, "4000", null }, Col(floors, "UdtKaiKijun", "KAIDAKA"));
            Assert.Equal("SRC", Scalar("R110_PropF020New", "SELECT KOZO_NM FROM BukenGaiyo"));
            Assert.Equal("C1", Scalar("R110_PropF020New", "SELECT KIGO FROM HashiraList"));
        }

        /// <summary>A database of another server or of FN, made as that system has it.</summary>
        private static void OtherDatabase(string name)
        {
            // Creates a database file under DIR_MST with the shared library, so that Execute can
            // then reach it by the same name.
            SYMETEC_SERVER_LIB.DataBase.DataBaseAccess.CreateDatabaseFile(System.IO.Path.Combine(K_RC_SERVER.Properties.Settings.Default.DIR_MST, name));
        }

        /// <summary>The connection to another server's databases (the same stand-in here).</summary>
        private static XElement OtherConnection(string name)
        {
            // Renames the fixture's connection element so it can fill another connection member,
            // TabukenDBConnection or FNDBConnectionInfo, and point at the same databases.
            XElement c = ServiceFixture.Connection();
            c.Name = W + name;
            return c;
        }

        [Fact]
        public void F030_PropertyListsOfAnotherServerAndOfTheFnRelayAreRead()
        {
            OtherDatabase("T110_BASIC");
            OtherDatabase("F100_FN_BASIC");
            // T110_BASIC gets a KihonInf row and two registered properties, both of which are
            // expected back by GetBukenList.
            fixture.Execute("T110_BASIC", "INSERT INTO KihonInf (KIHON_INF_OPT) VALUES (0); INSERT INTO BukenKanri (BUKEN_NO, BUKEN_NM, BUKEN_FOLDER) VALUES (1, 'Annex', 'D1'), (2, 'Hall', 'D1')");
            fixture.Execute("F100_FN_BASIC", "INSERT INTO BukenKanri (BUKEN_NO, BUKEN_NM) VALUES (5, 'FnSchool')");
            // The prefix T110_ picks the other server's databases, and by ordinal order
            // TabukenDBConnection sorts ahead of TabukenDbPrefix.
            XElement list = Ok("F030_OtherBukenKyotsu", "GetBukenList", Req(W, "WsTabukenInf", "PropF030", OtherConnection("TabukenDBConnection"), new XElement(W + "TabukenDbPrefix", "T110_")));
            Assert.Equal(new[] { "Annex", "Hall" }, Col(list, "UdtBukenKanri", "BUKEN_NM"));
            // No prefix is passed here; the answer is expected to list only FnSchool, the row
            // seeded in F100_FN_BASIC.
            XElement fn = Ok("F030_OtherBukenKyotsu", "GetFNBukenList", Req(W, "WsTabukenInf", "PropF030", OtherConnection("TabukenDBConnection")));
            Assert.Equal(new[] { "FnSchool" }, Col(fn, "UdtBukenKanri", "BUKEN_NM"));
        }

        [Fact]
        public void F030_AnotherPropertyIsToldApartByItsOutline()
        {
            fixture.CreateBuken("PropF030H");
            fixture.Execute("R110_PropF030H", "UPDATE BukenGaiyo SET KOJI_NM = 'Clinic'");
            // Tabuken names the property to inspect, and its outline is expected back under
            // TaBukenGaiyo.
            XElement read = Ok("F030_OtherBukenKyotsu", "ReadBukenHanteiInf", Req(W, "WsTabukenInf", "PropF030",
                new XElement(W + "Tabuken", new XElement(U + "BUKEN_NM", "PropF030H")), OtherConnection("TabukenDBConnection")));
            Assert.Equal("Clinic", read.Element(W + "TaBukenGaiyo").Element(U + "KOJI_NM").Value);
        }

        [Fact]
        public void F030_FittingsOfAnFnPropertyAreNumberedAfterTheStoredOnes()
        {
            // The FN property's database is F100_FnShop, which the request reaches as DbPrefixFn
            // F100_ followed by the FNBuken name FnShop.
            OtherDatabase("F100_FnShop");
            fixture.CreateBuken("PropF030T");
            fixture.Execute("F100_FnShop", "INSERT INTO TateguList ([KEY], HYOJI_JUN, KIGO) VALUES (1, 1, ' AW1 '), (2, 2, 'SD2')");
            // The target already holds KEY 12 with HYOJI_JUN 30, so the imported rows should
            // continue from those values.
            fixture.Execute("R110_PropF030T", "INSERT INTO TateguList ([KEY], HYOJI_JUN, KIGO) VALUES (12, 30, 'WD1')");
            Ok("F030_OtherBukenKyotsu", "InputFNTategu", Req(W, "WsFNInputInf", "PropF030T", new XElement(W + "DbPrefixFn", "F100_"),
                new XElement(W + "FNBuken", new XElement(U + "BUKEN_NM", "FnShop")), OtherConnection("FNDBConnectionInfo")));
            // Expected KEYs are 13 and 14 (after 12), HYOJI_JUN values 31 and 32 (after 30), and "
            // AW1 " comes back trimmed to AW1; the WHERE clause keeps the existing row out.
            Assert.Equal("13:31:AW1,14:32:SD2", Scalar("R110_PropF030T", "SELECT group_concat([KEY] || ':' || HYOJI_JUN || ':' || KIGO) FROM (SELECT * FROM TateguList WHERE [KEY] > 12 ORDER BY [KEY])"));
        }

        [Fact]
        public void F030_SteelFittingsGivenAreNumberedFromOne()
        {
            fixture.CreateBuken("PropF030S");
            // Both KIGO values carry a stray space, which Row keeps, and the table in the new
            // property starts empty.
            Ok("F030_OtherBukenKyotsu", "InputFNSSTategu", Req(W, "WsFNInputInf", "PropF030S",
                new XElement(W + "TateguList", Row(U + "UdtTateguList", "KIGO=SS1 "), Row(U + "UdtTateguList", "KIGO= SS2"))));
            // Keys are expected to start at 1 on the empty table, and both symbols come back
            // trimmed.
            Assert.Equal("1:SS1,2:SS2", Scalar("R110_PropF030S", "SELECT group_concat([KEY] || ':' || KIGO) FROM (SELECT * FROM TateguList ORDER BY [KEY])"));
        }

        [Fact]
        public void F030_OldVersionPropertyIsConvertedIntoANewOne()
        {
            var old = new System.Data.DataSet();
            System.Data.DataTable gaiyo = old.Tables.Add("物件概要１");
            foreach (string column in new[] { "コメント１", "コメント２", "コメント３", "コメント４", "コメント５", "タイトル１", "タイトル２", "タイトル３", "タイトル４", "タイトル５", "国コード", "国際鉄筋フラグ",
                "工事名称", "工事ＮＯ年", "工事ＮＯ日", "工事ＮＯ月", "工事ＮＯ棟", "延容積", "延床面積", "建築面積", "構造コード", "構造名称", "用途コード", "用途名称", "階構成ペント", "階構成一般", "階構成地下" })
            {
                gaiyo.Columns.Add(column);
            }
            // Every column is set to an empty string first, so only the three values assigned
            // below hold data.
            System.Data.DataRow row = gaiyo.NewRow();
            foreach (System.Data.DataColumn column in gaiyo.Columns)
            {
                row[column] = "";
            }
            // Leading and trailing spaces are expected to be trimmed, giving "Old school" in
            // KOJI_NM.
            row["工事名称"] = " Old school ";
            row["階構成一般"] = "2";
            row["延床面積"] = "1234.5";
            gaiyo.Rows.Add(row);
            System.Data.DataTable kai = old.Tables.Add("階基準");
            foreach (string column in new[] { "キー", "コンクリート垂直", "コンクリート水平", "スラブ記号", "大梁記号寸法", "大梁部位", "小梁記号寸法", "小梁部位", "階垂直", "階水平", "階高", "面積" })
            {
                kai.Columns.Add(column);
            }
            // Two rows keyed 1 and 2; the eleventh values, 3600 and 3300, are expected back as
            // KAIDAKA in KAI_SEQ order.
            kai.Rows.Add("1", "21", "21", "", "", "", "", "", "1", "", "3600", "");
            kai.Rows.Add("2", "24", "24", "", "", "", "", "", "2", "", "3300", "");
            // The data set is serialized the way the service's data contract expects it inside
            // OldDataSet.
            XElement data = SerializedDataSet(old);
            // The new property's folder, which BukenKanri in R110_BASIC is expected to record
            // verbatim.
            string folder = System.IO.Path.Combine(fixture.Root, "DATA");
            // Only the default xmlns declaration of the serialized root is dropped, since its
            // local name is "xmlns", while prefixed declarations and all child nodes are copied;
            // OldDataSet therefore keeps the W namespace of its own name.
            Ok("F030_OtherBukenKyotsu", "InputRCV9Buken", Req(W, "WsRCV9InputInf", "PropF030", new XElement(W + "BukenFolder", folder),
                new XElement(W + "NewDbName", "PropF030V9"), new XElement(W + "OldDataSet", data.Attributes().Where(a => !a.IsNamespaceDeclaration || a.Name.LocalName != "xmlns"), data.Nodes())));
            // 1234.5 is expected back in NOBE_YUKA_MENSEKI, joined with the trimmed KOJI_NM.
            Assert.Equal("Old school:1234.5", Scalar("R110_PropF030V9", "SELECT KOJI_NM || ':' || NOBE_YUKA_MENSEKI FROM BukenGaiyo"));
            Assert.Equal("3600,3300", Scalar("R110_PropF030V9", "SELECT group_concat(KAIDAKA) FROM (SELECT KAIDAKA FROM KaiKijun ORDER BY KAI_SEQ)"));
            // The conversion also registers the new property in R110_BASIC with the folder from
            // the request.
            Assert.Equal(folder, Scalar("R110_BASIC", "SELECT BUKEN_FOLDER FROM BukenKanri WHERE BUKEN_NM = 'PropF030V9'"));
            // The same name again is refused (06) before anything is made.
            Ok("F030_OtherBukenKyotsu", "InputRCV9Buken", Req(W, "WsRCV9InputInf", "PropF030", new XElement(W + "BukenFolder", folder), new XElement(W + "NewDbName", "PropF030V9")), "6");
        }

        [Fact]
        public void F030_OldVersionPropertyWhoseSummaryDoesNotConvertAnswers09()
        {
            // The version table lacks its major number, so the summary conversion fails.
            var old = new System.Data.DataSet();
            System.Data.DataTable version = old.Tables.Add("バージョン");
            version.Columns.Add("作成マイナ");
            version.Rows.Add("1");
            // The version table holds only one column and one row.
            XElement data = SerializedDataSet(old);
            Ok("F030_OtherBukenKyotsu", "InputRCV9Buken", Req(W, "WsRCV9InputInf", "PropF030", new XElement(W + "BukenFolder", Path.Combine(fixture.Root, "DATA")),
                new XElement(W + "NewDbName", "PropF030V9X"), new XElement(W + "OldDataSet", data.Attributes().Where(a => !a.IsNamespaceDeclaration || a.Name.LocalName != "xmlns"), data.Nodes())), "9");
        }

        [Fact]
        public void F030_OldVersionPropertyWithAMiscMaterialRowWithoutJointCountIsConverted()
        {
            var old = new System.Data.DataSet();
            System.Data.DataTable zatsu = old.Tables.Add("雑資料リスト");
            foreach (string column in new[] { "キー", "部位", "記号", "階１", "階２", "単位", "長さ１", "長さ２", "コンクリート強度", "コンクリート数量", "型枠種別", "型枠数量", "部材種別", "名称",
                "スパイラル指示", "材種", "径１", "径２", "鉄筋長さ", "定着長さ", "継手長さ", "継手箇所", "真数", "個所", "倍数", "行色属性" })
            {
                // Every column of the old list is created, but the row below fills only the key
                // and the symbol.
                zatsu.Columns.Add(column);
            }
            System.Data.DataRow row = zatsu.NewRow();
            foreach (System.Data.DataColumn column in zatsu.Columns)
            {
                // All other columns stay empty, including the one read as the joint count, and the
                // row must still convert.
                row[column] = "";
            }
            row["キー"] = "1";
            row["記号"] = "Z1";
            zatsu.Rows.Add(row);
            XElement data = SerializedDataSet(old);
            Ok("F030_OtherBukenKyotsu", "InputRCV9Buken", Req(W, "WsRCV9InputInf", "PropF030", new XElement(W + "BukenFolder", Path.Combine(fixture.Root, "DATA")),
                new XElement(W + "NewDbName", "PropF030V9Z"), new XElement(W + "OldDataSet", data.Attributes().Where(a => !a.IsNamespaceDeclaration || a.Name.LocalName != "xmlns"), data.Nodes())));
            // Exactly one row is expected, with symbol Z1.
            Assert.Equal("Z1", Scalar("R110_PropF030V9Z", "SELECT group_concat(KIGO) FROM ZatsuShiryoList"));
        }

        [Fact]
        public void F030_OldVersionPropertyWhoseBeamThickeningStandardsHoldOnlyTheChoiceRowIsConverted()
        {
            // The key-0 row only names the reference entry; there is no entry 1 to copy.
            var old = new System.Data.DataSet();
            System.Data.DataTable kijun = old.Tables.Add("梁フカシ基準");
            kijun.Columns.Add("キー");
            kijun.Columns.Add("主筋名称");
            kijun.Rows.Add("0", "1");
            XElement data = SerializedDataSet(old);
            Ok("F030_OtherBukenKyotsu", "InputRCV9Buken", Req(W, "WsRCV9InputInf", "PropF030", new XElement(W + "BukenFolder", Path.Combine(fixture.Root, "DATA")),
                new XElement(W + "NewDbName", "PropF030V9H"), new XElement(W + "OldDataSet", data.Attributes().Where(a => !a.IsNamespaceDeclaration || a.Name.LocalName != "xmlns"), data.Nodes())));
            // A count of 1 shows that the conversion finished and registered the property once.
            Assert.Equal("1", Scalar("R110_BASIC", "SELECT COUNT(*) FROM BukenKanri WHERE BUKEN_NM = 'PropF030V9H'"));
        }

        [Fact]
        public void F030_OldVersionPropertyIsReadFromItsOldTables()
        {
            // An old (V9) property's database on the instance: its outline and its floors.
            System.IO.File.WriteAllBytes(System.IO.Path.Combine(K_RC_SERVER.Properties.Settings.Default.DIR_MST, "R90_PropF030Old.mdf"), new byte[0]);
            // Only a few columns of each old table hold values; the outline name again has
            // surrounding spaces that are expected to be trimmed.
            fixture.Execute("R90_PropF030Old", "CREATE TABLE [物件概要１] ([コメント１], [コメント２], [コメント３], [コメント４], [コメント５], [タイトル１], [タイトル２], [タイトル３], [タイトル４], [タイトル５],"
                + " [国コード], [国際鉄筋フラグ], [工事名称], [工事ＮＯ年], [工事ＮＯ日], [工事ＮＯ月], [工事ＮＯ棟], [延容積], [延床面積], [建築面積], [構造コード], [構造名称], [用途コード], [用途名称],"
                + " [階構成ペント], [階構成一般], [階構成地下]); INSERT INTO [物件概要１] ([工事名称], [階構成一般], [延床面積]) VALUES (' Old hall ', 2, 987.5);"
                + " CREATE TABLE [階基準] ([キー], [コンクリート垂直], [コンクリート水平], [スラブ記号], [大梁記号寸法], [大梁部位], [小梁記号寸法], [小梁部位], [階垂直], [階水平], [階高], [面積]);"
                + " INSERT INTO [階基準] ([キー], [コンクリート垂直], [コンクリート水平], [階垂直], [階高]) VALUES (1, '21', '21', '1', 3600), (2, '24', '24', '2', 3300);"
                + " CREATE TABLE [壁拾い] ([キー], [コーナー個所], [スパン], [スリット下自計], [スリット下長さ], [スリット個所], [スリット個所下], [スリット個所右], [スリット個所左], [スリット厚下], [スリット厚右], [スリット厚左],"
                + " [スリット右自計], [スリット右長さ], [スリット左自計], [スリット左長さ], [スリット軸補強横個所], [ワイヤ１個所], [ワイヤ１種別], [ワイヤ２個所], [ワイヤ２種別], [上床接続補強筋指示], [下取合記号], [下取合部位],"
                + " [下床接続補強筋指示], [主筋定着タイプ上内], [主筋定着タイプ上外], [主筋定着タイプ下内], [主筋定着タイプ下外], [主筋定着タイプ右内], [主筋定着タイプ右外], [主筋定着タイプ左内], [主筋定着タイプ左外],"
                + " [主筋定着長さ上内], [主筋定着長さ上外], [主筋定着長さ下内], [主筋定着長さ下外], [主筋定着長さ右内], [主筋定着長さ右外], [主筋定着長さ左内], [主筋定着長さ左外], [個所], [右取合記号], [右取合部位],"
                + " [地下壁指示], [型枠上], [型枠右], [型枠左], [型枠面①], [型枠面②], [左取合記号], [左取合部位], [建具記号], [接続上], [接続下], [接続右], [接続左], [接続躯体区分上], [接続躯体区分右], [接続躯体区分左],"
                + " [柱増打厚右], [柱増打厚左], [柱巾], [梁増打厚上], [梁増打厚下], [溶接横タイプ], [溶接縦タイプ], [直上階記号寸法], [直上階部位], [直下階記号寸法], [直下階部位], [符号], [縦筋指示], [行色属性], [記号],"
                + " [躯体区分], [通り名], [開口廻りスリット厚垂直], [開口廻りスリット厚水平], [開口廻りスリット垂直長さ], [開口廻りスリット水平長さ], [階高], [階１], [階２], [集計階], [高所分高さ], [ＩＤ]);"
                + " INSERT INTO [壁拾い] ([キー], [記号], [階１], [階２], [通り名], [スパン], [階高]) VALUES (1, 'W15', '1', '1', 'X1', 6000, 3600)");
            string folder = System.IO.Path.Combine(fixture.Root, "DATA");
            // OldDBName points at the old database in place of an OldDataSet, so the conversion
            // reads its tables directly.
            Ok("F030_OtherBukenKyotsu", "InputRCV9Buken", Req(W, "WsRCV9InputInf", "PropF030", new XElement(W + "BukenFolder", folder),
                new XElement(W + "NewDbName", "PropF030Old9"), new XElement(W + "OldDBName", "R90_PropF030Old")));
            Assert.Equal("Old hall:987.5", Scalar("R110_PropF030Old9", "SELECT KOJI_NM || ':' || NOBE_YUKA_MENSEKI FROM BukenGaiyo"));
            Assert.Equal("3600,3300", Scalar("R110_PropF030Old9", "SELECT group_concat(KAIDAKA) FROM (SELECT KAIDAKA FROM KaiKijun ORDER BY KAI_SEQ)"));
            // The one old wall row is expected to map to KabeToriInfo with KIGO W15, KAI_CD_S 1
            // and TORI_NM X1.
            Assert.Equal("W15 1 X1", Scalar("R110_PropF030Old9", "SELECT KIGO || ' ' || KAI_CD_S || ' ' || TORI_NM FROM KabeToriInfo"));
        }

        [Fact]
        public void F030_OldVersionPropertyThatIsNotThereAnswers01AndRegistersNothing()
        {
            // No database named R90_PropF030None exists, and status 1 is expected.
            Ok("F030_OtherBukenKyotsu", "InputRCV9Buken", Req(W, "WsRCV9InputInf", "PropF030", new XElement(W + "BukenFolder", Path.Combine(fixture.Root, "DATA")),
                new XElement(W + "NewDbName", "PropF030None"), new XElement(W + "OldDBName", "R90_PropF030None")), "1");
            // A failed import leaves no BukenKanri row behind under the new name.
            Assert.Equal("0", Scalar("R110_BASIC", "SELECT COUNT(*) FROM BukenKanri WHERE BUKEN_NM = 'PropF030None'"));
        }

        /// <summary>A data set as the DataContract serializer writes it.</summary>
        private static XElement SerializedDataSet(System.Data.DataSet set)
        {
            var document = new XDocument();
            // Disposing the writer flushes it, so Root is read only after the data set has been
            // written out completely.
            using (var writer = document.CreateWriter())
            {
                new System.Runtime.Serialization.DataContractSerializer(typeof(System.Data.DataSet)).WriteObject(writer, set);
            }
            return document.Root;
        }
    }
}
