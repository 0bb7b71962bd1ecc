/*
 * Exercises the earthwork services through the shared ServiceFixture, with Call adding the "P" to
 * each service name. Each test creates a property database, seeds tables with SQL and posts one
 * request built by Req, then checks the answer and the stored rows. Every request carries the
 * connection, the user 1601 that the constructor inserts into the basic database, and the selected
 * property, followed by its own members. Takeoffs seeds two takeoffs with rows and subjects that
 * the list, sheet and subject tests share. Formulas are compared as stored text.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace K_RC_SERVER.Tests
{
    /// <summary>The earthwork jobs (P010 to P170): takeoff list and locks, groundwork takeoff, piles, takeoff sheets and subjects.</summary>
    [Collection("services")]
    public class EarthworkTests
    {
        private static readonly XNamespace W = ServiceFixture.WebServiceNs;
        private static readonly XNamespace U = ServiceFixture.UserDataTypeNs;
        private static readonly XNamespace V = "http://schemas.datacontract.org/2004/07/K_RC_COMMON_LIB.DataObject.ViewModel";
        /// <summary>
        /// Must match the LOGIN_ID that the constructor inserts and the lock holder that the lock
        /// tests give to Takeoffs and compare against.
        /// </summary>
        private const int UserId = 1601;
        /// <summary>
        /// Shared by every test of the "services" collection; each test here uses its own property
        /// name.
        /// </summary>
        private readonly ServiceFixture fixture;

        public EarthworkTests(ServiceFixture fixture)
        {
            this.fixture = fixture;
            // xUnit builds a new instance for each test, so this runs before every test; INSERT OR
            // REPLACE keeps the user as a single row.
            fixture.Execute("R110_BASIC", "INSERT OR REPLACE INTO UserInf (LOGIN_ID, USER_NM, PASSWORD) VALUES (1601, 'earthwork', 'p')");
        }

        /// <summary>A request: the connection, the user, the property, then its own members ("Name", content) in DataContract order.</summary>
        private static XElement Req(string type, string buken, params object[] members)
        {
            // Request types whose names start with Vm are view models in V; every other type is in
            // the web service namespace.
            XNamespace ns = type.StartsWith("Vm") ? V : W;
            // Only the members are re-qualified into ns and sorted ordinally. Their attributes are
            // dropped, and a member that is not an XElement throws on the cast.
            return new XElement(ns + type, ServiceFixture.Connection(),
                new XElement(W + "SelectUserInfo", new XElement(U + "LOGIN_ID", UserId), new XElement(U + "USER_NM", "earthwork")),
                new XElement(W + "SelectedBuken", new XElement(U + "BUKEN_NM", buken)),
                members.Cast<XElement>().Select(m => new XElement(ns + m.Name.LocalName, m.Nodes())).OrderBy(e => e.Name.LocalName, StringComparer.Ordinal));
        }

        private static XElement M(string member, params object[] content) => new XElement(member, content);

        /// <summary>A row of a user data type from "NAME=value" pairs.</summary>
        private static XElement Row(string type, params string[] fields) =>
            new XElement(U + type, fields.Select(f => new XElement(U + f.Split('=')[0], f.Substring(f.IndexOf('=') + 1))).OrderBy(e => e.Name.LocalName, StringComparer.Ordinal));

        private ServiceFixture.Answer Call(string service, string operation, XElement body, string status = "0")
        {
            // The "P" is added here, so "010_DokojiIchiran" is posted as P010_DokojiIchiran; the
            // status defaults to "0" and is asserted before the body is used.
            ServiceFixture.Answer answer = fixture.Post("P" + service, operation, body);
            Assert.Equal(status, answer.Status);
            return answer;
        }

        /// <summary>
        /// Collects every element of that name anywhere in the body, whatever row it sits in, in
        /// document order; an empty element gives "".
        /// </summary>
        private static string[] Col(ServiceFixture.Answer answer, string member) =>
            answer.Body.Descendants(U + member).Select(e => e.Value).ToArray();

        /// <summary>
        /// A null result reads as an empty string.
        /// </summary>
        private string Sql(string buken, string sql) => Convert.ToString(fixture.Execute("R110_" + buken, sql));

        /// <summary>
        /// Takeoff 1, named A, has lockedBy as lock holder, written into the SQL as it is given,
        /// plus rows 1*2 and 3*4 and subject Z1. Takeoff 2, named B, is unlocked, with the single
        /// row 5 and subject Z2.
        /// </summary>
        private void Takeoffs(string buken, string lockedBy = "NULL") => Sql(buken,
            "INSERT INTO DokojiIchiran (DOKOJI_KEY, HYOJI_JUN, NM, LOGIN_ID) VALUES (1, 1, 'A', " + lockedBy + "), (2, 2, 'B', NULL);" +
            "INSERT INTO DokojiHiroi (DOKOJI_KEY, HYOJI_JUN, CALC_SHIKI) VALUES (1, 1, '1*2'), (1, 2, '3*4'), (2, 1, '5');" +
            "INSERT INTO DokojiHiroiKamoku (DOKOJI_KEY, HYOJI_JUN, ZAIRYO_NM) VALUES (1, 1, 'Z1'), (2, 1, 'Z2')");

        [Fact]
        public void List_reads_the_takeoffs_with_the_lock_holder_and_the_divisions()
        {
            fixture.CreateBuken("EW_READ");
            Takeoffs("EW_READ", "1601");
            Sql("EW_READ", "INSERT INTO KutaiKbnNm (KUTAI_KBN_CD, KUTAI_KBN_NM) VALUES (1, 'K1')");
            ServiceFixture.Answer read = Call("010_DokojiIchiran", "ReadDokojiIchiran", Req("RcWsBase", "EW_READ"));
            Assert.Equal(new[] { "A", "B" }, Col(read, "NM"));
            // Only A has a lock holder; B's holder reads as an empty name and is filtered out.
            Assert.Equal(new[] { "earthwork" }, Col(read, "USER_NM").Where(n => n != "").ToArray());
            // The division names are read along with the list.
            Assert.Equal(new[] { "K1" }, Col(read, "KUTAI_KBN_NM"));
        }

        [Fact]
        public void List_inserts_a_takeoff_under_the_next_key()
        {
            fixture.CreateBuken("EW_INS");
            Takeoffs("EW_INS");
            // With keys 1 and 2 stored, the new takeoff gets key 3 and display order 3 and keeps
            // the division 2 that was sent.
            ServiceFixture.Answer added = Call("010_DokojiIchiran", "InsertDokojiIchiran", Req("WsDokojiIchiran", "EW_INS", M("IchiranData", Row("UdtDokojiIchiran", "NM=new", "KUTAI_KBN_CD=2"))));
            Assert.Equal(new[] { "3" }, Col(added, "DOKOJI_KEY"));
            Assert.Equal(new[] { "2" }, Col(added, "KUTAI_KBN_CD"));
            Assert.Equal("new", Sql("EW_INS", "SELECT NM FROM DokojiIchiran WHERE DOKOJI_KEY = 3 AND HYOJI_JUN = 3"));
        }

        [Fact]
        public void List_copies_a_takeoff_with_its_rows_and_subjects()
        {
            fixture.CreateBuken("EW_COPY");
            Takeoffs("EW_COPY");
            // Copying takeoff 1 creates key 3 with its two rows in order and its subject Z1.
            ServiceFixture.Answer copy = Call("010_DokojiIchiran", "InsertCopyDokojiIchiran", Req("WsDokojiIchiran", "EW_COPY", M("IchiranData", Row("UdtDokojiIchiran", "DOKOJI_KEY=1", "NM=copy"))));
            Assert.Equal(new[] { "3" }, Col(copy, "DOKOJI_KEY"));
            Assert.Equal("1*2|3*4", Sql("EW_COPY", "SELECT group_concat(CALC_SHIKI, '|') FROM (SELECT CALC_SHIKI FROM DokojiHiroi WHERE DOKOJI_KEY = 3 ORDER BY HYOJI_JUN)"));
            Assert.Equal("Z1", Sql("EW_COPY", "SELECT ZAIRYO_NM FROM DokojiHiroiKamoku WHERE DOKOJI_KEY = 3"));
        }

        [Fact]
        public void List_renames_a_takeoff()
        {
            fixture.CreateBuken("EW_REN");
            Takeoffs("EW_REN");
            // Only takeoff 2 is renamed: the answer carries the new name, and takeoff 1 keeps A.
            ServiceFixture.Answer renamed = Call("010_DokojiIchiran", "UpdateNameDokojiIchiran", Req("WsDokojiIchiran", "EW_REN", M("IchiranData", Row("UdtDokojiIchiran", "DOKOJI_KEY=2", "NM=renamed"))));
            Assert.Equal(new[] { "renamed" }, Col(renamed, "NM"));
            Assert.Equal("A|renamed", Sql("EW_REN", "SELECT group_concat(NM, '|') FROM (SELECT NM FROM DokojiIchiran ORDER BY DOKOJI_KEY)"));
        }

        [Fact]
        public void List_deletes_a_takeoff_with_its_rows()
        {
            fixture.CreateBuken("EW_DEL");
            Takeoffs("EW_DEL");
            Call("010_DokojiIchiran", "DeleteDokojiIchiran", Req("WsDokojiIchiran", "EW_DEL", M("IchiranData", Row("UdtDokojiIchiran", "DOKOJI_KEY=1"))));
            // Deleting takeoff 1 leaves key 2 and removes its two rows, so only takeoff 2's single
            // row remains.
            Assert.Equal("2|1", Sql("EW_DEL", "SELECT (SELECT group_concat(DOKOJI_KEY) FROM DokojiIchiran) || '|' || (SELECT COUNT(*) FROM DokojiHiroi)"));
        }

        [Fact]
        public void List_locks_a_takeoff_for_the_user()
        {
            fixture.CreateBuken("EW_LOCK");
            Takeoffs("EW_LOCK");
            // WsIntData's data is the takeoff key. The lock goes to the request's user 1601, whose
            // name the answer carries.
            ServiceFixture.Answer locked = Call("010_DokojiIchiran", "DokojiHaitaWrite", Req("WsIntData", "EW_LOCK", M("data", 2)));
            Assert.Equal(new[] { "earthwork" }, Col(locked, "USER_NM"));
            Assert.Equal("1601", Sql("EW_LOCK", "SELECT LOGIN_ID FROM DokojiIchiran WHERE DOKOJI_KEY = 2"));
        }

        [Fact]
        public void List_clears_the_lock_of_a_takeoff()
        {
            fixture.CreateBuken("EW_CLR");
            Takeoffs("EW_CLR", "1601");
            Call("010_DokojiIchiran", "DokojiExclusionClear", Req("WsIntData", "EW_CLR", M("data", 1)));
            // COUNT skips nulls, so 0 means the only lock that was set, on takeoff 1, was cleared.
            Assert.Equal("0", Sql("EW_CLR", "SELECT COUNT(LOGIN_ID) FROM DokojiIchiran"));
        }

        [Fact]
        public void List_check_passes_when_the_costs_are_calculated()
        {
            fixture.CreateBuken("EW_CHK");
            Sql("EW_CHK", "UPDATE Version SET CREATE_MAJOR_NO = 1, CHECK_KEISAN_KBN = 4");
            // With these Version values, the check answers status 0, which Call asserts.
            Call("010_DokojiIchiran", "DokojiCalcCheck", Req("RcWsBase", "EW_CHK"));
        }

        [Fact]
        public void Groundwork_reads_the_slabs_saved_and_chooses_new_ones_by_their_part()
        {
            fixture.CreateBuken("EW_RCR");
            // S3 is saved with its flags. The floor index lists S1 twice, then S2, S3, and FS1
            // under part 2.
            Sql("EW_RCR", "INSERT INTO JigyoBuiSlab (KIGO, SENTAKU_FLG, BOUSHITSU_FUYO_FLG, DANNETSU_FUYO_FLG) VALUES ('S3', 0, 1, 0);" +
                "INSERT INTO YukaListIndex (BUI_CD, KIGO, SHUKEI_BUI_CD) VALUES (9, 'S3', 13), (9, 'S1', 13), (2, 'FS1', 2), (9, 'S2', 9), (9, 'S1', 13)");
            ServiceFixture.Answer read = Call("080_DokojiRCJigyo", "ReadRCJigyoData", Req("VmRCJigyoDataMake", "EW_RCR"));
            // Each symbol appears once, sorted, and FS1 of part 2 is left out.
            Assert.Equal(new[] { "S1", "S2", "S3" }, Col(read, "KIGO"));
            // The new S1, counted under part 13, is chosen, while S2, under 9, is not. S3 keeps
            // its saved flags: unchosen, with BOUSHITSU_FUYO_FLG set.
            Assert.Equal(new[] { "true", "false", "false" }, Col(read, "SENTAKU_FLG"));
            Assert.Equal(new[] { "false", "false", "true" }, Col(read, "BOUSHITSU_FUYO_FLG"));
        }

        [Fact]
        public void Groundwork_computes_the_takeoff_from_the_foundations_and_saves_it()
        {
            fixture.CreateBuken("EW_RCW");
            // Seeds one floor F, one isolated foundation F1 of 2000 by 1500 mm, and one takeoff
            // line of kind 1 that counts 3 of it.
            Sql("EW_RCW", "INSERT INTO KaiKijun (SUICHOKU_KAI_CD, SUIHEI_KAI_CD, KAI_SEQ) VALUES ('F', 'F', 1);" +
                "INSERT INTO DokuritsuKisoList ([KEY], KIGO, KAI_CD_S, DANMEN_TANPEN_1, DANMEN_CHOHEN_1) VALUES (1, 'F1', 'F', 2000, 1500);" +
                "INSERT INTO KisoToriInfo (TORI_KEY, HYOJI_JUN, INPUT_KBN, KIGO, KAI_CD, TORI_NM) VALUES (1, 1, '1', 'F1', 'F', 'X1');" +
                "INSERT INTO KisoHiroi (TORI_KEY, HIROI_KEY, HYOJI_JUN, INPUT_KBN, DAISU) VALUES (1, 1, 1, '1', 3)");
            // The calculation's index of the foundations, whose shape is left blank in the list.
            Assert.Equal("0", fixture.Post("N010_Keisan", "CreateListIndex", Req("WsStringData", "EW_RCW")).Status);
            // The same criteria for parts 1 to 4 and 13: DEHABA 100, JARI_JIGYO_ATSU 60 and
            // SUTE_CON_ATSU 50.
            XElement kijun = M("JigyoKijun", new[] { 1, 2, 3, 4, 13 }.Select(b => Row("UdtJigyoKijun", "BUI_CD=" + b, "DEHABA=100", "JARI_JIGYO_ATSU=60", "SUTE_CON_ATSU=50")));
            // Nodes() unwraps the row, so the option fields sit directly under DokojiOption as a
            // single object.
            XElement option = M("DokojiOption", Row("UdtDokojiOption", "JIGYO_BUI_BETSU_SHOKEI_ROW_CREATE_FLG=false", "SUTE_CON_TOME_CALC_FLG=false", "ZATSU_HIROI_KISO_CALC_FLG=false").Nodes());
            // JigyoDomaKigoSel goes empty, and HiroiNm names the new takeoff.
            ServiceFixture.Answer made = Call("080_DokojiRCJigyo", "WriteRCJigyoData", Req("VmRCJigyoDataMake", "EW_RCW", option, M("HiroiNm", "RC"), M("JigyoDomaKigoSel"), kijun));
            // The new takeoff gets key 1, the first in an empty table, and the name that was sent.
            Assert.Equal(new[] { "1", "RC" }, new[] { Col(made, "DOKOJI_KEY").Single(), Col(made, "NM").Single() });
            string shiki = Sql("EW_RCW", "SELECT group_concat(CALC_SHIKI, '|') FROM (SELECT CALC_SHIKI FROM DokojiHiroi WHERE DOKOJI_KEY = 1 AND CALC_SHIKI IS NOT NULL ORDER BY HYOJI_JUN)");
            // 2000 and 1500 mm, each widened by 100 on both sides, give 2.20 and 1.70, times the 3
            // foundations. The next lines multiply that area A by 0.05 and 0.06, matching
            // SUTE_CON_ATSU 50 and JARI_JIGYO_ATSU 60, and the last line is A itself.
            Assert.Equal("2.20*1.70*3|(A)*0.05|(A)*0.06|A", shiki);
            // All five criteria rows sent are saved.
            Assert.Equal("5", Sql("EW_RCW", "SELECT COUNT(*) FROM JigyoKijun WHERE DEHABA = 100"));
        }

        [Fact]
        public void Groundwork_takes_the_beam_lines_of_each_input_kind_apart()
        {
            fixture.CreateBuken("EW_RCH");
            // Line 1 of input kind 1 and line 1 of input kind 2: each a single span, so neither end is deducted.
            Sql("EW_RCH", "INSERT INTO KaiKijun (SUICHOKU_KAI_CD, SUIHEI_KAI_CD, KAI_SEQ) VALUES ('F', 'F', 1);" +
                "INSERT INTO HariList ([KEY], HYOJI_JUN, BUI_MOJI, KIGO, KAI_CD_S, HARI_HABA, HARI_SEI) VALUES (1, 1, 'FG', 'FG1', 'F', 400, 900);" +
                "INSERT INTO HariToriInfo (TORI_KEY, HYOJI_JUN, INPUT_KBN, TORI_NM, KAI_CD_S) VALUES (1, 1, '1', 'X1', 'F'), (1, 1, '2', 'X2', 'F');" +
                "INSERT INTO HariHiroi (TORI_KEY, HIROI_KEY, HYOJI_JUN, INPUT_KBN, BUI_MOJI, KIGO, SPAN, HARI_MAHASHIRA_HABA_SUNPO) VALUES (1, 1, 1, '1', 'FG', 'FG1', 6000, 600), (1, 1, 1, '2', 'FG', 'FG1', 5000, 600)");
            // Builds the calculation's index, as in the foundation test, here over the beam list.
            Assert.Equal("0", fixture.Post("N010_Keisan", "CreateListIndex", Req("WsStringData", "EW_RCH")).Status);
            XElement kijun = M("JigyoKijun", new[] { 1, 2, 3, 4, 13 }.Select(b => Row("UdtJigyoKijun", "BUI_CD=" + b, "DEHABA=100", "JARI_JIGYO_ATSU=60", "SUTE_CON_ATSU=50")));
            XElement option = M("DokojiOption", Row("UdtDokojiOption", "JIGYO_BUI_BETSU_SHOKEI_ROW_CREATE_FLG=false", "SUTE_CON_TOME_CALC_FLG=false", "ZATSU_HIROI_KISO_CALC_FLG=false").Nodes());
            Call("080_DokojiRCJigyo", "WriteRCJigyoData", Req("VmRCJigyoDataMake", "EW_RCH", option, M("HiroiNm", "RC"), M("JigyoDomaKigoSel"), kijun));
            // Each kind gives its own line, although both share TORI_KEY 1 and HIROI_KEY 1. The
            // 0.60 matches the 600 mm size, and 6.00 and 5.00 are the spans.
            Assert.Equal("0.60*6.00|0.60*5.00", Sql("EW_RCH", "SELECT group_concat(CALC_SHIKI, '|') FROM (SELECT CALC_SHIKI FROM DokojiHiroi WHERE DOKOJI_KEY = 1 AND NM LIKE '%FG1' ORDER BY HYOJI_JUN)"));
        }

        [Fact]
        public void Groundwork_marks_a_beam_that_is_not_in_the_beam_list()
        {
            fixture.CreateBuken("EW_RCX");
            // FG9 has a takeoff line but the beam list is empty, and no index is built.
            Sql("EW_RCX", "INSERT INTO KaiKijun (SUICHOKU_KAI_CD, SUIHEI_KAI_CD, KAI_SEQ) VALUES ('F', 'F', 1);" +
                "INSERT INTO HariToriInfo (TORI_KEY, HYOJI_JUN, INPUT_KBN, TORI_NM, KAI_CD_S) VALUES (1, 1, '1', 'X1', 'F');" +
                "INSERT INTO HariHiroi (TORI_KEY, HIROI_KEY, HYOJI_JUN, INPUT_KBN, BUI_MOJI, KIGO, SPAN) VALUES (1, 1, 1, '1', 'FG', 'FG9', 6000)");
            XElement kijun = M("JigyoKijun", new[] { 1, 2, 3, 4, 13 }.Select(b => Row("UdtJigyoKijun", "BUI_CD=" + b, "DEHABA=100", "JARI_JIGYO_ATSU=60", "SUTE_CON_ATSU=50")));
            XElement option = M("DokojiOption", Row("UdtDokojiOption", "JIGYO_BUI_BETSU_SHOKEI_ROW_CREATE_FLG=false", "SUTE_CON_TOME_CALC_FLG=false", "ZATSU_HIROI_KISO_CALC_FLG=false").Nodes());
            Call("080_DokojiRCJigyo", "WriteRCJigyoData", Req("VmRCJigyoDataMake", "EW_RCX", option, M("HiroiNm", "RC"), M("JigyoDomaKigoSel"), kijun));
            // Its formula is the error marker.
            Assert.Equal(new string('*', 40), Sql("EW_RCX", "SELECT CALC_SHIKI FROM DokojiHiroi WHERE DOKOJI_KEY = 1 AND NM LIKE '%FG9'"));
        }

        [Fact]
        public void Groundwork_takes_a_missing_part_of_the_criteria_as_no_thickness()
        {
            fixture.CreateBuken("EW_RCK");
            // Criteria for every part but the earth floor (13).
            XElement kijun = M("JigyoKijun", new[] { 1, 2, 3, 4 }.Select(b => Row("UdtJigyoKijun", "BUI_CD=" + b, "DEHABA=100", "JARI_JIGYO_ATSU=60", "SUTE_CON_ATSU=50")));
            XElement option = M("DokojiOption", Row("UdtDokojiOption", "JIGYO_BUI_BETSU_SHOKEI_ROW_CREATE_FLG=false", "SUTE_CON_TOME_CALC_FLG=false", "ZATSU_HIROI_KISO_CALC_FLG=false").Nodes());
            // The write still succeeds and names the takeoff RC.
            ServiceFixture.Answer made = Call("080_DokojiRCJigyo", "WriteRCJigyoData", Req("VmRCJigyoDataMake", "EW_RCK", option, M("HiroiNm", "RC"), M("JigyoDomaKigoSel"), kijun));
            Assert.Equal("RC", Col(made, "NM").Single());
        }

        [Fact]
        public void Piles_read_the_list_with_the_choices()
        {
            fixture.CreateBuken("EW_KL");
            // Piles are stored out of display order, and one bar material and one concrete
            // strength are selectable.
            Sql("EW_KL", "INSERT INTO KuiList (KIGO, HYOJI_JUN, CHOKEI_1) VALUES ('P2', 2, 900), ('P1', 1, 800);" +
                "INSERT INTO TekinZaishu (ZAI_CD, HENKO_NM, SENTAKU_FLG) VALUES ('SD345', 'D', 1);INSERT INTO ConKyodo (CON_KYODO_CD, HENKO_NM, SENTAKU_FLG) VALUES ('24', 'N', 1)");
            ServiceFixture.Answer read = Call("090_KuiList", "ReadKuiList", Req("VmKuiListInf", "EW_KL"));
            // Read in display order: P1, then P2.
            Assert.Equal(new[] { "P1", "P2" }, Col(read, "KIGO"));
            // Each choice text joins the code and its HENKO_NM with a space.
            Assert.Contains("SD345 D", read.Body.Descendants(V + "Value").Select(e => e.Value));
            Assert.Contains("24 N", read.Body.Descendants(V + "Value").Select(e => e.Value));
        }

        [Fact]
        public void Piles_save_the_list()
        {
            fixture.CreateBuken("EW_KLW");
            Call("090_KuiList", "WriteKuiList", Req("VmKuiListInf", "EW_KLW", M("KuilistData", Row("UdtKuiList", "KIGO=P1", "CHOKEI_1=800"), Row("UdtKuiList", "KIGO=P2", "CHOKEI_1=900"))));
            // 800 + 900 = 1700, so both rows were stored.
            Assert.Equal("1700", Sql("EW_KLW", "SELECT SUM(CHOKEI_1) FROM KuiList"));
        }

        [Fact]
        public void Pile_takeoff_reads_its_rows_and_the_list()
        {
            fixture.CreateBuken("EW_KH");
            Sql("EW_KH", "INSERT INTO KuiHiroi (KIGO, HYOJI_JUN, HON) VALUES ('P1', 2, 4), ('P2', 1, 6);INSERT INTO KuiList (KIGO) VALUES ('P1')");
            ServiceFixture.Answer read = Call("100_KuiHiroi", "ReadKuiHiroi", Req("VmKuiHiroiInf", "EW_KH"));
            // Takeoff rows come in display order: P2 (order 1) before P1 (order 2).
            Assert.Equal(new[] { "6", "4" }, Col(read, "HON"));
            // Col gathers KIGO from every row type, so the third entry, P1, is the pile list's
            // row.
            Assert.Equal(new[] { "P2", "P1", "P1" }, Col(read, "KIGO"));
        }

        [Fact]
        public void Pile_takeoff_saves_its_rows()
        {
            fixture.CreateBuken("EW_KHW");
            Call("100_KuiHiroi", "WriteKuiHiroi", Req("VmKuiHiroiInf", "EW_KHW", M("KuiHiroiData", Row("UdtKuiHiroi", "KIGO=P1", "HON=4"), Row("UdtKuiHiroi", "KIGO=P2", "HON=5"))));
            Assert.Equal("9", Sql("EW_KHW", "SELECT SUM(HON) FROM KuiHiroi"));
        }

        [Fact]
        public void Pile_data_makes_a_takeoff_of_the_pile_concrete_and_bars_and_lists_the_unknown_piles()
        {
            fixture.CreateBuken("EW_KD");
            // P1 has a 1000 mm diameter and 12 main bars, and its line has 4 piles with
            // KUI_TENBA_LEN 2000 and KUI_SENTAN_LEN 12000. P9, at display order 2, is not in the
            // pile list.
            Sql("EW_KD", "INSERT INTO KuiList (KIGO, CHOKEI_1, KUITO_SHUKIN_HON, KUITO_SHUKIN_KEI) VALUES ('P1', 1000, 12, 25);" +
                "INSERT INTO KuiHiroi (KIGO, HYOJI_JUN, HON, KUI_TENBA_LEN, KUI_SENTAN_LEN) VALUES ('P1', 1, 4, 2000, 12000), ('P9', 2, 1, 0, 5000)");
            ServiceFixture.Answer made = Call("110_KuiDataMake", "WriteKuiDataMake", Req("VmKuiDataMake", "EW_KD", M("ConcreteLoss", 5), M("HiroiData", "piles"), M("TekinLoss", 3)));
            Assert.Equal(new[] { "piles" }, Col(made, "NM"));
            // The concrete line is 1.00*1.00*0.785 from the 1000 mm diameter, 10.00 from 12000
            // minus 2000 mm, 4 piles, and 1.05 for the loss of 5. The bar line is 12 bars over the
            // same 10.00 for 4 piles, times 1.03 for the loss of 3.
            Assert.Equal("1.00*1.00*0.785*10.00*4*1.05|12*10.00*4*1.03", Sql("EW_KD", "SELECT group_concat(CALC_SHIKI, '|') FROM (SELECT CALC_SHIKI FROM DokojiHiroi ORDER BY HYOJI_JUN)"));
            // Only two lines are made; the unknown pile P9 is listed under its display order 2
            // instead.
            Assert.Equal("2 P9", Sql("EW_KD", "SELECT group_concat(ROW_NO || ' ' || KIGO) FROM KuiErrorList"));
        }

        [Fact]
        public void Pile_errors_are_read()
        {
            fixture.CreateBuken("EW_KE");
            Sql("EW_KE", "INSERT INTO KuiErrorList (ROW_NO) VALUES (1), (2), (3)");
            ServiceFixture.Answer read = Call("120_KuiErrList", "ReadKuiErrList", Req("VmKuiErrListInf", "EW_KE"));
            // Error rows come back in row order.
            Assert.Equal(new[] { "1", "2", "3" }, Col(read, "ROW_NO"));
        }

        [Fact]
        public void Pile_errors_are_saved()
        {
            fixture.CreateBuken("EW_KEW");
            Call("120_KuiErrList", "WriteKuiErrList", Req("VmKuiErrListInf", "EW_KEW", M("KuiErrListData", Row("UdtKuiErrorList", "ROW_NO=3", "KIGO=P9"), Row("UdtKuiErrorList", "ROW_NO=5", "KIGO=P8"))));
            // Each row is stored as sent, with its ROW_NO and KIGO.
            Assert.Equal("3 P9,5 P8", Sql("EW_KEW", "SELECT group_concat(ROW_NO || ' ' || KIGO) FROM KuiErrorList"));
        }

        [Fact]
        public void Sheet_reads_the_rows_of_a_takeoff_and_the_parts_that_can_be_chosen()
        {
            fixture.CreateBuken("EW_SH");
            Takeoffs("EW_SH");
            // Five parts are named, but the sheet offers only F and S, codes 5 and 13, as choices.
            Sql("EW_SH", "INSERT INTO BuiNm (BUI_CD, BUI_MOJI) VALUES (1, 'T'), (2, 'K'), (5, 'F'), (9, 'X'), (13, 'S')");
            // data is the takeoff key, so only takeoff 1's rows are read.
            ServiceFixture.Answer read = Call("130_DokojiHiroi", "ReadDokojiHiroi", Req("WsIntData", "EW_SH", M("data", 1)));
            Assert.Equal(new[] { "1*2", "3*4" }, Col(read, "CALC_SHIKI"));
            Assert.Equal(new[] { "F", "S" }, Col(read, "BUI_MOJI"));
        }

        [Fact]
        public void Sheet_saves_the_rows_of_a_takeoff()
        {
            fixture.CreateBuken("EW_SHW");
            Takeoffs("EW_SHW");
            // Takeoff 2's single row 5 is replaced by 7*8 and 9, and takeoff 1 keeps its rows.
            // DokojiIchiran is unwrapped into its fields, as DokojiOption is.
            Call("130_DokojiHiroi", "WriteDokojiHiroi", Req("VmDokojiHiroi", "EW_SHW", M("DokojiIchiran", Row("UdtDokojiIchiran", "DOKOJI_KEY=2").Nodes()),
                M("HiroiData", Row("UdtDokojiHiroi", "CALC_SHIKI=7*8", "HYOJI_JUN=1", "SHITA_KEISEN_FLG=false"), Row("UdtDokojiHiroi", "CALC_SHIKI=9", "HYOJI_JUN=2", "SHITA_KEISEN_FLG=true"))));
            Assert.Equal("7*8|9;1*2|3*4", Sql("EW_SHW", "SELECT (SELECT group_concat(CALC_SHIKI, '|') FROM DokojiHiroi WHERE DOKOJI_KEY = 2) || ';' || (SELECT group_concat(CALC_SHIKI, '|') FROM DokojiHiroi WHERE DOKOJI_KEY = 1)"));
        }

        [Fact]
        public void Subjects_read_those_of_a_takeoff()
        {
            fixture.CreateBuken("EW_SU");
            Takeoffs("EW_SU");
            // Only takeoff 2's subject, Z2, comes back.
            ServiceFixture.Answer read = Call("170_DokojiHiroiKamoku", "ReadDokojiHiroiKamoku", Req("VmDokojiHiroiKamokuInf", "EW_SU", M("DokojiIchiran", Row("UdtDokojiIchiran", "DOKOJI_KEY=2").Nodes())));
            Assert.Equal(new[] { "Z2" }, Col(read, "ZAIRYO_NM"));
        }

        [Fact]
        public void Subjects_save_those_of_a_takeoff()
        {
            fixture.CreateBuken("EW_SUW");
            Takeoffs("EW_SUW");
            // Takeoff 1's subject Z1 is replaced by Z3 with quantity 2.5. Z2 has no SURYO, so
            // IFNULL leaves it without a suffix.
            Call("170_DokojiHiroiKamoku", "WriteDokojiHiroiKamoku", Req("VmDokojiHiroiKamokuInf", "EW_SUW", M("DokojiIchiran", Row("UdtDokojiIchiran", "DOKOJI_KEY=1").Nodes()),
                M("DokojiHiroiKamokuData", Row("UdtDokojiHiroiKamoku", "DOKOJI_KEY=1", "SURYO=2.5", "ZAIRYO_NM=Z3"))));
            Assert.Equal("Z3 2.5|Z2", Sql("EW_SUW", "SELECT group_concat(ZAIRYO_NM || IFNULL(' ' || SURYO, ''), '|') FROM (SELECT * FROM DokojiHiroiKamoku ORDER BY DOKOJI_KEY)"));
        }
    }
}
