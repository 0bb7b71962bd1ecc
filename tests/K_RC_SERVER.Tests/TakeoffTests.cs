/*
 * Integration tests for the takeoff services: each posts an XML request through the shared
 * ServiceFixture and checks the answer's status and selected columns. Req wraps the members M
 * builds with the connection and the property, Row builds the user data type rows, Call posts and
 * asserts the status, and Col pulls one column out of the answer's rows. Each test first creates
 * its own property with CreateBuken so its saves stay apart from the others. Some tests seed the
 * property's database directly with Execute before calling a service that reads it. Every class in
 * the xUnit "services" collection shares the one fixture, and xUnit does not run them in parallel
 * with each other.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace K_RC_SERVER.Tests
{
    /// <summary>The takeoff sheets (M000 to M140): each saves lines and rows, reads them back, and splits the client's sheet rows into lines and rows.</summary>
    [Collection("services")]
    public class TakeoffTests
    {
        private static readonly XNamespace W = ServiceFixture.WebServiceNs;
        private static readonly XNamespace U = ServiceFixture.UserDataTypeNs;
        /// <summary>
        /// Request types whose names start with "Vm" are built in this namespace instead of W; see
        /// Req.
        /// </summary>
        private static readonly XNamespace V = "http://schemas.datacontract.org/2004/07/K_RC_COMMON_LIB.DataObject.ViewModel";
        /// <summary>
        /// The fixture is shared across the collection and provides posting, property creation and
        /// direct database access.
        /// </summary>
        private readonly ServiceFixture fixture;

        public TakeoffTests(ServiceFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>A request: the connection, the property, then its own members (of namespace ns) in DataContract order.</summary>
        private static XElement Req(string type, string buken, params XElement[] members)
        {
            // The prefix picks the namespace: "VmMashiUchiKijun" goes to V and "WsKisoToriHiroi"
            // goes to W. The prefix check is case-sensitive.
            XNamespace ns = type.StartsWith("Vm") ? V : W;
            // M makes members with no namespace, so each one is rebuilt here in ns with its
            // attributes and child nodes kept; Row children stay in U. Members are sorted by
            // ordinal local name after the connection and SelectedBuken, so "InputInf",
            // "KisoHiroi" and "KisoToriInf" go out in that order whatever order the caller gives.
            return new XElement(ns + type, ServiceFixture.Connection(), new XElement(W + "SelectedBuken", new XElement(U + "BUKEN_NM", buken)),
                members.Select(m => new XElement(ns + m.Name.LocalName, m.Attributes(), m.Nodes())).OrderBy(e => e.Name.LocalName, StringComparer.Ordinal));
        }

        /// <summary>A row of a user data type from "NAME=value" pairs.</summary>
        private static XElement Row(string type, params string[] fields)
        {
            // Each pair is split on '=' and only the first two pieces are used. "A=B=C" gives the
            // value "B", and a pair with no '=' throws IndexOutOfRangeException. Fields are sorted
            // ordinally too, so "HIROI_KEY" comes before "HYOJI_JUN" and "INPUT_KBN".
            return new XElement(U + type, fields.Select(f => new XElement(U + f.Split('=')[0], f.Split('=')[1])).OrderBy(e => e.Name.LocalName, StringComparer.Ordinal));
        }

        /// <summary>
        /// The content can be a plain string such as "1", one or more Row elements, or a sequence
        /// of elements; the HiroiCommon test passes a row's fields this way.
        /// </summary>
        private static XElement M(string member, params object[] content)
        {
            return new XElement(member, content);
        }

        /// <summary>
        /// A status other than the expected one, "0" by default, fails the test here, before any
        /// column is checked.
        /// </summary>
        private ServiceFixture.Answer Call(string service, string operation, XElement body, string status = "0")
        {
            ServiceFixture.Answer answer = fixture.Post(service, operation, body);
            Assert.Equal(status, answer.Status);
            return answer;
        }

        /// <summary>
        /// Descendants finds every row of rowType anywhere in the answer body, in document order,
        /// so the array has one entry per row. A member that is missing or marked xsi:nil="true"
        /// becomes null. An empty member without nil becomes "", not null.
        /// </summary>
        private static string[] Col(ServiceFixture.Answer answer, string rowType, string member)
        {
            // This is the standard XML Schema instance nil attribute name.
            XName nil = XNamespace.Get("http://www.w3.org/2001/XMLSchema-instance") + "nil";
            return answer.Body.Descendants(U + rowType).Select(r => r.Element(U + member)).Select(e => e == null || (string)e.Attribute(nil) == "true" ? null : e.Value).ToArray();
        }

        /// <summary>
        /// Saves one line (toriField 11) and one row (hiroiField 5) marked I through ops[0]; then, where the family has a sheet (all),
        /// saves three sheet rows through ops[2] and reads the split back through ops[1] (the line of each row: toriKeys) and ops[3].
        /// </summary>
        private void SaveAndSplit(string service, string ws, string fam, string tori, string hiroi, string all, string[] ops, string toriField, string hiroiField, string[] toriKeys, string[] sheetTori)
        {
            // The property is "TK" plus the family, for example "TKKabe". The Kabe test reuses
            // that same property after this method returns.
            string buken = "TK" + fam;
            fixture.CreateBuken(buken);
            // Both rows use TORI_KEY 1, which ties the row to the line. UPDATE_CD "I" marks each
            // row as an insert.
            ServiceFixture.Answer saved = Call(service, ops[0], Req(ws, buken, M("InputInf", "1"),
                M(tori, Row("Udt" + fam + "ToriInfo", "UPDATE_CD=I", "INPUT_KBN=1", "TORI_KEY=1", "HYOJI_JUN=1", toriField + "=11")),
                M(hiroi, Row("Udt" + fam + "Hiroi", "UPDATE_CD=I", "INPUT_KBN=1", "TORI_KEY=1", "HIROI_KEY=1", "HYOJI_JUN=1", hiroiField + "=5"))));
            // The save's answer carries the saved rows back, so the values written come back as
            // "11" and "5".
            Assert.Equal(new[] { "11" }, Col(saved, "Udt" + fam + "ToriInfo", toriField));
            Assert.Equal(new[] { "5" }, Col(saved, "Udt" + fam + "Hiroi", hiroiField));

            // These are three sheet rows. The first and third carry a line value (12 and 13), and
            // the middle one carries only a row value (7). The split should put 6 and 7 under the
            // first line and 8 under the second.
            Call(service, ops[2], Req(ws, buken, M("InputInf", "1"), M(all, Row("Udt" + fam + "HiroiAll", toriField + "=12", hiroiField + "=6"),
                Row("Udt" + fam + "HiroiAll", hiroiField + "=7"), Row("Udt" + fam + "HiroiAll", toriField + "=13", hiroiField + "=8"))));
            // Only 6, 7 and 8 come back, not the 5 saved first, so the whole-sheet save has
            // replaced the earlier rows.
            ServiceFixture.Answer read = Call(service, ops[1], Req(ws, buken, M("InputInf", "1")));
            // With Split this expects line keys {1, 1, 2}: the middle row takes the line of the
            // row before it.
            Assert.Equal(toriKeys, Col(read, "Udt" + fam + "Hiroi", "TORI_KEY"));
            Assert.Equal(new[] { "6", "7", "8" }, Col(read, "Udt" + fam + "Hiroi", hiroiField));
            // Read back as a sheet, the line value shows only on the first row of each line. With
            // SheetTori that means the middle row's line column is null.
            ServiceFixture.Answer sheet = Call(service, ops[3], Req(ws, buken, M("InputInf", "1")));
            Assert.Equal(sheetTori, Col(sheet, "Udt" + fam + "HiroiAll", toriField));
            Assert.Equal(new[] { "6", "7", "8" }, Col(sheet, "Udt" + fam + "HiroiAll", hiroiField));
        }

        /// <summary>
        /// These are the line keys expected for the three sheet rows that SaveAndSplit writes.
        /// </summary>
        private static readonly string[] Split = { "1", "1", "2" };
        /// <summary>
        /// This is the line column of those three rows as the sheet shows them, null where a row
        /// continues the line above.
        /// </summary>
        private static readonly string[] SheetTori = { "12", null, "13" };

        [Fact]
        public void Kiso_saves_reads_and_splits_the_sheet()
        {
            // For Kiso, KIGO is the line column and DAISU is the row column.
            SaveAndSplit("M010_KisoHiroi", "WsKisoToriHiroi", "Kiso", "KisoToriInf", "KisoHiroi", "KisoHiroiAll",
                new[] { "WriteKisoData", "ReadKisoData", "WriteKisoDataAll", "ReadKisoDataAll" }, "KIGO", "DAISU", Split, SheetTori);
        }

        [Fact]
        public void Yuka_saves_reads_and_splits_the_sheet()
        {
            SaveAndSplit("M040_YukaHiroi", "WsYukaToriHiroi", "Yuka", "YukaToriInf", "YukaHiroi", "YukaHiroiAll",
                new[] { "WriteYukaData", "ReadYukaData", "WriteYukaDataAll", "ReadYukaDataAll" }, "KIGO", "UCHI_SUNPO_X", Split, SheetTori);
        }

        [Fact]
        public void Yuka_sheet_row_of_opening_reinforcement_alone_is_saved_as_a_row()
        {
            fixture.CreateBuken("TKYukaKaiko");

            // The second sheet row carries only KAIKO_KEI, with no KIGO and no row size.
            Call("M040_YukaHiroi", "WriteYukaDataAll", Req("WsYukaToriHiroi", "TKYukaKaiko", M("InputInf", "1"), M("YukaHiroiAll",
                Row("UdtYukaHiroiAll", "KIGO=S1", "UCHI_SUNPO_X=6"), Row("UdtYukaHiroiAll", "KAIKO_KEI=13"))));
            ServiceFixture.Answer read = Call("M040_YukaHiroi", "ReadYukaData", Req("WsYukaToriHiroi", "TKYukaKaiko", M("InputInf", "1")));

            // Two rows come back. The opening reinforcement row keeps its 13, and the first row
            // has none.
            Assert.Equal(new[] { null, "13" }, Col(read, "UdtYukaHiroi", "KAIKO_KEI"));
        }

        [Fact]
        public void Kabe_saves_reads_and_splits_the_sheet_with_its_openings()
        {
            // This call leaves property "TKKabe" holding the three split rows, and the calls below
            // overwrite them.
            SaveAndSplit("M050_KabeHiroi", "WsKabeToriHiroiTategu", "Kabe", "KabeToriInf", "KabeHiroi", "KabeHiroiAll",
                new[] { "WriteKabeData", "ReadKabeData", "WriteKabeDataAll", "ReadKabeDataAll" }, "KIGO", "UCHI_SUNPO", Split, SheetTori);

            // An opening on its own row: its size in the sheet's line columns, under the line of the row before.
            Call("M050_KabeHiroi", "WriteKabeDataAll", Req("WsKabeToriHiroiTategu", "TKKabe", M("InputInf", "1"), M("KabeHiroiAll",
                Row("UdtKabeHiroiAll", "KIGO=W1", "UCHI_SUNPO=3000"), Row("UdtKabeHiroiAll", "TATEGU_KIGO=SD1", "UCHI_SUNPO=900", "KAIDAKA=2000"))));
            // The answer holds exactly the two rows just written, so this save replaced the three
            // rows left by SaveAndSplit.
            ServiceFixture.Answer sheet = Call("M050_KabeHiroi", "ReadKabeDataAll", Req("WsKabeToriHiroiTategu", "TKKabe", M("InputInf", "1")));
            Assert.Equal(new[] { null, "SD1" }, Col(sheet, "UdtKabeHiroiAll", "TATEGU_KIGO"));
            Assert.Equal(new[] { "3000", "900" }, Col(sheet, "UdtKabeHiroiAll", "UCHI_SUNPO"));
            // Only the opening row has KAIDAKA; the wall row returns null for it and for
            // TATEGU_KIGO.
            Assert.Equal(new[] { null, "2000" }, Col(sheet, "UdtKabeHiroiAll", "KAIDAKA"));
        }

        [Fact]
        public void Kbshiki_saves_reads_and_splits_the_sheet()
        {
            SaveAndSplit("M060_KbshikiHiroi", "WsKbshikiToriHiroi", "Kbshiki", "KbshikiToriInfo", "KbshikiHiroi", "KbshikiHiroiAll",
                new[] { "WriteKbshikiData", "ReadKbshikiData", "WriteKbshikiDataAll", "ReadKbshikiDataAll" }, "KIGO", "HOKYO_KEI", Split, SheetTori);
        }

        [Fact]
        public void Kaidan_saves_reads_and_splits_the_sheet()
        {
            // Kaidan's single save and read are named WriteKaidanHiroi and ReadKaidanHiroi, not
            // Write/Read...Data like the other families.
            SaveAndSplit("M070_KaidanHiroi", "WsKaidanToriHiroi", "Kaidan", "KaidanToriInf", "KaidanHiroi", "KaidanHiroiAll",
                new[] { "WriteKaidanHiroi", "ReadKaidanHiroi", "WriteKaidanDataAll", "ReadKaidanDataAll" }, "KIGO", "DAN_LEN", Split, SheetTori);
        }

        [Fact]
        public void Zatsu_saves_reads_and_splits_the_sheet()
        {
            // Zatsu uses TORI_BAISU as its line column, and its sheet read is named
            // ReadZatsuAllData.
            SaveAndSplit("M090_ZatsuHiroi", "WsZatsuToriHiroi", "Zatsu", "ZatsuToriInf", "ZatsuHiroi", "ZatsuHiroiAll",
                new[] { "WriteZatsuData", "ReadZatsuData", "WriteZatsuDataAll", "ReadZatsuAllData" }, "TORI_BAISU", "CON_LEN", Split, SheetTori);
        }

        [Fact]
        public void Parapet_saves_reads_and_splits_the_sheet()
        {
            SaveAndSplit("M110_ParapetHiroi", "WsParapetToriHiroi", "Parapet", "ParapetToriInf", "ParapetHiroi", "ParapetHiroiAll",
                new[] { "WriteParapetData", "ReadParapetData", "WriteParapetDataAll", "ReadParapetDataAll" }, "KIGO", "SPAN", Split, SheetTori);
        }

        [Fact]
        public void ZatsuShiryo_stores_lengths_in_metres_and_shows_them_in_millimetres()
        {
            fixture.CreateBuken("TKZatsuShiryo");
            // The second row has no TORI_NM, so it stays under the line X1 of the row before. Both
            // rows are then stored with TORI_KEY 1.
            Call("M080_ZatsuShiryoHiroi", "WriteZatsuShiryoDataAll", Req("WsZatsuShiryoToriHiroi", "TKZatsuShiryo", M("InputInf", "1"),
                M("ZatsuShiryoHiroiAll", Row("UdtZatsuShiryoHiroiAll", "TORI_NM=X1", "LEN_1=2500"), Row("UdtZatsuShiryoHiroiAll", "LEN_1=1200"))));
            ServiceFixture.Answer sheet = Call("M080_ZatsuShiryoHiroi", "ReadZatsuShiryoDataAll", Req("WsZatsuShiryoToriHiroi", "TKZatsuShiryo", M("InputInf", "1")));
            Assert.Equal(new[] { "X1", null }, Col(sheet, "UdtZatsuShiryoHiroiAll", "TORI_NM"));
            // The sheet shows the lengths as sent, 2500 and 1200.
            Assert.Equal(new[] { "2500", "1200" }, Col(sheet, "UdtZatsuShiryoHiroiAll", "LEN_1"));
            // In the property's database the same lengths are stored divided by 1000 (2500 becomes
            // 2.5 and 1200 becomes 1.2), and group_concat joins them with commas.
            Assert.Equal("2.5,1.2", fixture.Execute("R110_TKZatsuShiryo", "SELECT group_concat(LEN_1) FROM ZatsuShiryoHiroi WHERE TORI_KEY = 1").ToString());
        }

        [Fact]
        public void Hashira_saves_reads_and_numbers_the_lines_of_a_whole_save()
        {
            fixture.CreateBuken("TKHashira");
            // The first save stores line X1 with row C1, and the answer echoes the row back.
            ServiceFixture.Answer saved = Call("M020_HashiraHiroi", "WriteHashiraData", Req("WsHashiraToriHiroi", "TKHashira", M("InputInf", "1"),
                M("HashiraToriInf", Row("UdtHashiraToriInfo", "UPDATE_CD=I", "INPUT_KBN=1", "TORI_KEY=1", "HYOJI_JUN=1", "TORI_NM=X1")),
                M("HashiraHiroi", Row("UdtHashiraHiroi", "UPDATE_CD=I", "INPUT_KBN=1", "TORI_KEY=1", "HIROI_KEY=1", "HYOJI_JUN=1", "KIGO=C1"))));
            Assert.Equal(new[] { "C1" }, Col(saved, "UdtHashiraHiroi", "KIGO"));

            // The whole save sends two lines with no TORI_KEY and one row with TORI_KEY 2, meaning
            // it belongs to the second line, Y2.
            Call("M020_HashiraHiroi", "WriteHashiraDataAll", Req("WsHashiraToriHiroi", "TKHashira", M("InputInf", "1"),
                M("HashiraToriInf", Row("UdtHashiraToriInfo", "TORI_NM=Y1"), Row("UdtHashiraToriInfo", "TORI_NM=Y2")),
                M("HashiraHiroi", Row("UdtHashiraHiroi", "TORI_KEY=2", "KIGO=C2"))));
            ServiceFixture.Answer read = Call("M020_HashiraHiroi", "ReadHashiraData", Req("WsHashiraToriHiroi", "TKHashira", M("InputInf", "1")));
            // The lines are numbered 1 and 2 in the order sent.
            Assert.Equal(new[] { "1", "2" }, Col(read, "UdtHashiraToriInfo", "TORI_KEY"));
            Assert.Equal(new[] { "Y1", "Y2" }, Col(read, "UdtHashiraToriInfo", "TORI_NM"));
            // Only C2 remains, so the whole save replaced X1 and C1.
            Assert.Equal(new[] { "C2" }, Col(read, "UdtHashiraHiroi", "KIGO"));
        }

        [Fact]
        public void Hari_saves_reads_and_splits_lines_rows_and_sleeves()
        {
            fixture.CreateBuken("TKHari");
            // Hari nests three levels: line, row, and sleeve. The sleeve refers to both TORI_KEY
            // and HIROI_KEY.
            ServiceFixture.Answer saved = Call("M030_HariHiroi", "WriteHariData", Req("WsHariToriHiroiSleeve", "TKHari", M("InputInf", "1"),
                M("HariToriInf", Row("UdtHariToriInfo", "UPDATE_CD=I", "INPUT_KBN=1", "TORI_KEY=1", "HYOJI_JUN=1", "TORI_NM=X1")),
                M("HariHiroi", Row("UdtHariHiroi", "UPDATE_CD=I", "INPUT_KBN=1", "TORI_KEY=1", "HIROI_KEY=1", "HYOJI_JUN=1", "KIGO=G1")),
                M("HariSleeve", Row("UdtHariSleeve", "UPDATE_CD=I", "INPUT_KBN=1", "TORI_KEY=1", "HIROI_KEY=1", "HARI_SLEEVE_KEY=1", "SLEEVE_KIGO=S1"))));
            Assert.Equal(new[] { "S1" }, Col(saved, "UdtHariSleeve", "SLEEVE_KIGO"));

            // The middle sheet row carries only a sleeve. The third row repeats T_CD=1 but has no
            // TORI_NM.
            Call("M030_HariHiroi", "WriteHariDataAll", Req("WsHariToriHiroiSleeve", "TKHari", M("InputInf", "1"), M("HariHiroiAll",
                Row("UdtHariHiroiAll", "T_CD=1", "TORI_NM=X2", "KIGO=G2"), Row("UdtHariHiroiAll", "SLEEVE_KIGO=S2"), Row("UdtHariHiroiAll", "T_CD=1", "KIGO=G3"))));
            ServiceFixture.Answer read = Call("M030_HariHiroi", "ReadHariData", Req("WsHariToriHiroiSleeve", "TKHari", M("InputInf", "1")));
            // The three sheet rows come back as one line, X2.
            Assert.Equal(new[] { "X2" }, Col(read, "UdtHariToriInfo", "TORI_NM"));
            Assert.Equal(new[] { "G2", "G3" }, Col(read, "UdtHariHiroi", "KIGO"));
            // The sleeve-only row becomes a sleeve of row key 1, which is G2, the row before it.
            Assert.Equal(new[] { "1" }, Col(read, "UdtHariSleeve", "HIROI_KEY"));
        }

        [Fact]
        public void Shiryo_sheets_number_their_rows()
        {
            foreach (string kind in new[] { "YukaShiryo", "SobanShiryo" })
            {
                // YukaShiryo is sent to M130 and SobanShiryo to M140. Both use InputInf "2" rather
                // than "1".
                string service = kind == "YukaShiryo" ? "M130_YukaShiryoHiroi" : "M140_SobanShiryoHiroi";
                fixture.CreateBuken("TK" + kind);
                Call(service, "Write" + kind + "DataAll", Req("Ws" + kind + "Hiroi", "TK" + kind, M("InputInf", "2"),
                    M(kind + "Hiroi", Row("Udt" + kind + "Hiroi", "KIGO=S1", "X_SUNPO=900"), Row("Udt" + kind + "Hiroi", "KIGO=S2", "X_SUNPO=1200"))));
                ServiceFixture.Answer read = Call(service, "Read" + kind + "DataAll", Req("Ws" + kind + "Hiroi", "TK" + kind, M("InputInf", "2")));
                // KEY numbers the rows 1 and 2 in the order sent, though neither row sent a KEY.
                Assert.Equal(new[] { "1", "2" }, Col(read, "Udt" + kind + "Hiroi", "KEY"));
                // X_SUNPO comes back as sent, with no unit change here, unlike ZatsuShiryo.
                Assert.Equal(new[] { "900", "1200" }, Col(read, "Udt" + kind + "Hiroi", "X_SUNPO"));
            }
        }

        [Fact]
        public void HiroiCommon_saves_the_beam_criteria_and_reads_names_and_floors()
        {
            fixture.CreateBuken("TKCommon");
            // Two criteria are saved, and only KEY 2 has KIJUNCHI_FLG true.
            Call("M000_HiroiCommon", "WriteHariMashiUchiJokenData", Req("VmMashiUchiKijun", "TKCommon", M("HariMashiuchiKijunList",
                Row("UdtHariMashiuchiKijun", "KEY=1", "KIJUNCHI_FLG=false", "SHUKIN_NM=A"), Row("UdtHariMashiuchiKijun", "KEY=2", "KIJUNCHI_FLG=true", "SHUKIN_NM=B"))));
            // The read request carries only the connection and the property.
            ServiceFixture.Answer kijun = Call("M000_HiroiCommon", "ReadHariMashiUchiJokenData", Req("VmMashiUchiKijun", "TKCommon"));
            // SelKijunConfNo comes back as 2, the key of the flagged criterion.
            Assert.Equal("2", kijun.Body.Element(V + "SelKijunConfNo").Value);

            Call("M000_HiroiCommon", "WriteHariUeMashiUchiSakuseiKijunchi", Req("VmHariUeMashiUchiSakuseiKijunchi", "TKCommon",
                M("HariUeMashiuchiSakuseiKijunchi", Row("UdtHariUeMashiuchiSakuseiKijunchi", "KAI_CD=2F", "MASHI_ATSU=50").Elements())));
            ServiceFixture.Answer ue = Call("M000_HiroiCommon", "ReadHariUeMashiUchiSakuseiKijunchi", Req("VmHariUeMashiUchiSakuseiKijunchi", "TKCommon"));
            // Single() requires exactly one KEY and one MASHI_ATSU anywhere in the answer. KEY
            // comes back as 1 though it was not sent.
            Assert.Equal(new[] { "1", "50" }, new[] { "KEY", "MASHI_ATSU" }.Select(m => ue.Body.Descendants(U + m).Single().Value));

            // The names and floors are inserted in descending order so the reads below show that
            // the service returns them ascending.
            fixture.Execute("R110_TKCommon", "INSERT INTO KutaiKbnNm (KUTAI_KBN_CD, KUTAI_KBN_NM) VALUES (2, 'B'), (1, 'A'); INSERT INTO GaikoNm (GAIKO_CD, GAIKO_NM) VALUES (1, 'N');"
                + " INSERT INTO KaiKijun (SUIHEI_KAI_CD, KAI_SEQ) VALUES ('2F', 2), ('1F', 1)");
            Assert.Equal(new[] { "A", "B" }, Col(Call("M000_HiroiCommon", "ReadKutaiKbnNm", Req("WsKutaiKbnNm", "TKCommon")), "UdtKutaiKbnNm", "KUTAI_KBN_NM"));
            Assert.Equal(new[] { "N" }, Col(Call("M000_HiroiCommon", "ReadGaikoNm", Req("WsGaikoNm", "TKCommon")), "UdtGaikoNm", "GAIKO_NM"));
            // The floors come back as 1F then 2F. Both their codes and their KAI_SEQ values rise
            // in that order.
            Assert.Equal(new[] { "1F", "2F" }, Col(Call("M000_HiroiCommon", "ReadKaiKijunData", Req("WsKaiKijun", "TKCommon")), "UdtKaiKijun", "SUIHEI_KAI_CD"));
        }

        /// <summary>A property with the floors, the beam criteria (added thickness below its minimum: concrete and formwork only) and one beam G1 of the list, for the added concrete jobs.</summary>
        private void MashiuchiData(string buken, string minMashiAtsu)
        {
            // minMashiAtsu is spliced into the SQL as text, for example "100" or "0", and becomes
            // MIN_MASHI_ATSU of criterion KEY 1.
            fixture.CreateBuken(buken);
            // The SQL seeds floor 2F with strength code '24', the Tsusoku coefficients, materials
            // for bar sizes 19 and 10 at that strength, and beam G1 at KAI_SEQ 2, 0.4 wide and 0.8
            // high.
            fixture.Execute("R110_" + buken, "INSERT INTO KaiKijun (SUIHEI_KAI_CD, SUIHEI_KAI_CON_KYODO_CD, KAI_SEQ) VALUES ('2F', '24', 2);"
                + " UPDATE Tsusoku SET [KEY] = 1, TEKIN_TGT_CONF_KEISU_1 = 16, TEKIN_TGT_CONF_KEISU_2 = 4.5, TEKIN_TGT_CONF_KEISU_4 = 6;"
                + " INSERT INTO TekinKeiBetsuZaishu (CON_KYODO_CD, KEI, ZAI_CD) VALUES ('24', 19, 'SD345'), ('24', 10, 'SD295');"
                + " INSERT INTO HariMashiuchiKijun ([KEY], KIJUNCHI_FLG, MIN_MASHI_ATSU, SHUKIN_KEI_TYPE, SHUKIN_KOTEI_KEI, SHUKIN_TEI_LEN_SHIKI, SHUKIN_HON_TYPE, SHUKIN_KOTEI_HON,"
                + " ST_KEI_TYPE, ST_KOTEI_KEI, ST_LEN_TYPE, ST_TEI_LEN_SHIKI, ST_HON_TYPE, HARA_HON_TYPE, HARA_KOTEI_HON, HARA_KEI_TYPE, HARA_KOTEI_KEI, HARA_TEI_LEN_SHIKI)"
                + " VALUES (1, 1, " + minMashiAtsu + ", 3, 19, '4500', 0, 2, 1, 10, 0, '4500', 0, 0, 0, 1, 10, '4500');"
                + " INSERT INTO HariListIndex (BUI_CD, KAI_SEQ, KIGO, CON_KYODO_CD, HARI_HABA_METER, HARI_SEI_METER) VALUES (7, 2, 'G1', '24', 0.4, 0.8)");
        }

        [Fact]
        public void HiroiCommon_makes_the_added_concrete_on_the_beams_of_the_floor()
        {
            // With a minimum of 100, the 50 added below is under the minimum.
            MashiuchiData("TKSouMashi", "100");
            // This seeds the added thickness 50 on 2F and a line X1 of span 6000 on 2F. It also
            // seeds a row for beam G1 with 300 on each side.
            fixture.Execute("R110_TKSouMashi", "UPDATE HariUeMashiuchiSakuseiKijunchi SET [KEY] = 1, KAI_CD = '2F', MASHI_ATSU = 50;"
                + " INSERT INTO HariToriInfo (INPUT_KBN, TORI_KEY, HYOJI_JUN, KAI_CD_S, SPAN, TORI_NM) VALUES ('1', 1, 1, '2F', 6000, 'X1');"
                + " INSERT INTO HariHiroi (INPUT_KBN, TORI_KEY, HIROI_KEY, HYOJI_JUN, BUI_MOJI, KIGO, HIDARI_SUNPO, MIGI_SUNPO) VALUES ('1', 1, 1, 1, 'BASHO', 'G1', 300, 300)");
            ServiceFixture.Answer answer = Call("M000_HiroiCommon", "ReadSouMashiData", Req("WsKisoHariUeMashiUchiSakusei", "TKSouMashi", M("InputInf", "1")));
            // One added concrete line is made for the beam, marked "G1内".
            Assert.Equal(new[] { "G1内" }, Col(answer, "UdtZatsuToriInfo", "KIGO"));
            // 5400 equals the span 6000 less the two 300 dimensions. 400 equals the beam width of
            // 0.4 in millimetres, and 50 is the added thickness.
            Assert.Equal(new[] { "5400", "400", "50", "100" }, new[] { "CON_LEN", "CON_HABA", "CON_TAKASA", "WAKU_HABA" }.Select(m => Col(answer, "UdtZatsuHiroi", m).Single()));
        }

        [Fact]
        public void Zatsu_makes_the_added_concrete_of_a_single_beam()
        {
            // With a minimum of 0, the height of 60 sent below is not under the minimum.
            MashiuchiData("TKTanMashi", "0");
            // The request describes a single added concrete row for G1 on 2F, 5000 long and 60
            // high.
            ServiceFixture.Answer answer = Call("M090_ZatsuHiroi", "ReadTanMashiData", Req("WsZatsuMashiuchi", "TKTanMashi",
                M("ZatsuToriInf", Row("UdtZatsuToriInfo", "BUI_MOJI=BASHO", "KIGO=G1内", "KAI_CD_S=2F")),
                M("ZatsuHiroi", Row("UdtZatsuHiroi", "CON_LEN=5000", "CON_TAKASA=60"))));
            // CON_HABA 400 comes from beam G1's width, and WAKU_LEN equals CON_LEN of 5000.
            Assert.Equal(new[] { "400", "120", "5000" }, new[] { "CON_HABA", "WAKU_HABA", "WAKU_LEN" }.Select(m => Col(answer, "UdtZatsuHiroi", m).First()));
            // Bar size 19 is the fixed size set in the criterion's SHUKIN_KOTEI_KEI column.
            Assert.Equal("19", Col(answer, "UdtZatsuHiroi", "TEKIN_KEI_1").First());
        }

        [Fact]
        public void Zatsu_counts_the_joints_of_a_bar_size_without_a_material()
        {
            MashiuchiData("TKTanZai", "0");
            // This removes size 19's material at strength 24, leaving only size 10 with a
            // material.
            fixture.Execute("R110_TKTanZai", "DELETE FROM TekinKeiBetsuZaishu WHERE KEI = 19");
            ServiceFixture.Answer answer = Call("M090_ZatsuHiroi", "ReadTanMashiData", Req("WsZatsuMashiuchi", "TKTanZai",
                M("ZatsuToriInf", Row("UdtZatsuToriInfo", "BUI_MOJI=BASHO", "KIGO=G1内", "KAI_CD_S=2F")),
                M("ZatsuHiroi", Row("UdtZatsuHiroi", "CON_LEN=5000", "CON_TAKASA=60"))));
            // The anchorage 4500 needs no material: (5.0 + 4.5) / 6 m, rounded down, is one joint, as with a material.
            Assert.Equal(new[] { "19", "5000", "1" }, new[] { "TEKIN_KEI_1", "TEKIN_LEN", "TGT_KASHO" }.Select(m => Col(answer, "UdtZatsuHiroi", m).First()));
        }

        [Fact]
        public void Drawn_wall_added_concrete_runs_to_the_floor_above_less_its_thickness()
        {
            const string buken = "TKKabeMashi";
            fixture.CreateBuken(buken);
            // Floor 1F is 3500 high and 2F is 3200. Slab S1 on 2F is 150 thick and has the part
            // code KAKUSU_YUKA that the wall refers to.
            fixture.Execute("R110_" + buken, "INSERT INTO KaiKijun (SUICHOKU_KAI_CD, SUIHEI_KAI_CD, KAI_SEQ, KAIDAKA) VALUES ('1F', '1F', 1, 3500), ('2F', '2F', 2, 3200);"
                + " INSERT INTO YukaList ([KEY], HYOJI_JUN, BUI_MOJI, KIGO, KAI_CD_S, ATSU) VALUES (1, 1, 'KAKUSU_YUKA', 'S1', '2F', 150)");
            // The drawing goes in a folder named TKM1 under the configured DIR_CAD. The folder is
            // created if it is missing, and WriteAllText overwrites the file on each run.
            string folder = Path.Combine(K_RC_SERVER.Properties.Settings.Default.DIR_CAD, "TKM1");
            Directory.CreateDirectory(folder);
            // A wall of 3500 whose top joins the floor S1 (by its code, with no dimension), with 50 added on one face and no bars.
            File.WriteAllText(Path.Combine(folder, "TKM1_壁.xml"), "<ArrayOfCWl><CWl><lID>41</lID><cSpMark>W15</cSpMark><cVfloor>1F</cVfloor><nInLength>5000</nInLength><nH>3500</nH>"
                + "<cInputUpFlr>KAKUSU_YUKA</cInputUpFlr><cInputUpFlrMark>S1</cInputUpFlrMark><cInputConSp><string>A</string><string></string><string></string><string></string></cInputConSp>"
                + "<CPlus><cPlusThick><string>50</string><string></string></cPlusThick><nRfUse><int>1</int><int>1</int></nRfUse></CPlus></CWl></ArrayOfCWl>");
            // The import reads drawing TKM1 into this property, taking in walls and added
            // concrete.
            Call("L020_FusezuTorikomi", "InFusezuData", Req("WsFusezuTorikomi", buken, M("FusezuName", "TKM1"), M("InKabe", "true"), M("InZatsu", "true")));
            // 3350 is the wall height of 3500 less the 150 thickness of the floor S1 above.
            Assert.Equal("3350", Convert.ToString(fixture.Execute("R110_" + buken, "SELECT group_concat(CON_LEN) FROM ZatsuHiroi")));
        }
    }
}
