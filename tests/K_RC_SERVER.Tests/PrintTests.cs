/*
 * Drives the report services of the running program and checks the rows they answer; each field's
 * values are joined by Col and compared as "keys / values". Requests come from Req and Fields,
 * which put members in the order the serializer reads them. Ok posts a request and fails the test
 * unless Status is "0". Three kinds of test run: ones that seed a property through writes or SQL
 * and read settings, the outline or lists; a theory over the reports of PrtCalc, built once by
 * Calculated through the write services and the N010_Keisan jobs; and a theory that seeds a new
 * property for each report with SQL rows.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace K_RC_SERVER.Tests
{
    /// <summary>
    /// The report data (O010): each report answers the rows of its property's data, grouped, totalled and ordered as its print settings ask;
    /// the totals of a property written, calculated and summed through the program, the other reports from the rows of the calculation.
    /// </summary>
    [Collection("services")]
    public class PrintTests
    {
        /// <summary>
        /// W qualifies request members, U user data type fields and V view model members; Nil is
        /// the XML Schema instance namespace, in which a serializer marks a null field with
        /// nil="true".
        /// </summary>
        private static readonly XNamespace W = ServiceFixture.WebServiceNs;
        private static readonly XNamespace U = ServiceFixture.UserDataTypeNs;
        private static readonly XNamespace V = "http://schemas.datacontract.org/2004/07/K_RC_COMMON_LIB.DataObject.ViewModel";
        private static readonly XNamespace Nil = "http://www.w3.org/2001/XMLSchema-instance";
        private readonly ServiceFixture fixture;

        /// <summary>
        /// xUnit hands every test of the "services" collection the same ServiceFixture instance.
        /// </summary>
        public PrintTests(ServiceFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>A request on a property: the connection, the property, then the members in DataContract order.</summary>
        private static XElement Req(XNamespace ns, string type, string buken, params XElement[] members)
        {
            // The DBConnection from ServiceFixture.Connection and then SelectedBuken come first,
            // ahead of the other members, which are sorted by ordinal local name.
            return new XElement(ns + type, ServiceFixture.Connection(), new XElement(W + "SelectedBuken", new XElement(U + "BUKEN_NM", buken)),
                members.OrderBy(e => e.Name.LocalName, StringComparer.Ordinal));
        }

        /// <summary>An element of user data type fields from "NAME=value" pairs (comma separated).</summary>
        private static XElement Fields(XName name, string fields)
        {
            // Empty entries are dropped, so "" gives an element with no children. Each pair is cut
            // at its '=' signs, with the name trimmed and the value kept as written, so a value
            // holding ',' or '=' cannot be given and a pair without '=' throws.
            // "KUTAI_KBN_CD_S=2,BUI_SUMMARY_FLG=true" yields BUI_SUMMARY_FLG, then KUTAI_KBN_CD_S.
            return new XElement(name, fields.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(f => new XElement(U + f.Split('=')[0].Trim(), f.Split('=')[1])).OrderBy(e => e.Name.LocalName, StringComparer.Ordinal));
        }

        private XElement Ok(string operation, XElement body, string service = "O010_PrintOutput")
        {
            // Posts to O010_PrintOutput unless another service is named and asserts Status "0"
            // before anything else, so a failing call stops the test here; only the body is
            // returned.
            ServiceFixture.Answer answer = fixture.Post(service, operation, body);
            Assert.Equal("0", answer.Status);
            return answer.Body;
        }

        /// <summary>The values of a field in the rows of a type, joined by '|' (empty: nil).</summary>
        private static string Col(XElement body, string rowType, string field)
        {
            // Rows are every descendant of the row type, at any depth. A missing field, or one
            // with nil="true", counts as "", and no rows at all give "". Three rows with a nil key
            // in the middle give "21||SD295".
            return string.Join("|", body.Descendants(U + rowType).Select(r => r.Element(U + field))
                .Select(e => e == null || (string)e.Attribute(Nil + "nil") == "true" ? "" : e.Value));
        }

        [Fact]
        public void OutputSettingsAreSavedOutsideReferenceModeAndReadWithTheirNames()
        {
            fixture.CreateBuken("PrtConf");
            // Code 2 gets the name Annex, so the read can be checked for names as well as codes.
            fixture.Execute("R110_PrtConf", "INSERT INTO KutaiKbnNm (KUTAI_KBN_CD, KUTAI_KBN_NM) VALUES (2, 'Annex')");
            Ok("SetChohyoOutputData", Req(V, "VmPrintChohyo", "PrtConf", Fields(V + "PrintConf", "KUTAI_KBN_CD_S=2,BUI_SUMMARY_FLG=true")));
            // A second save with code 3 goes over a connection made by Connection(true), the
            // reference mode; the read must still show 2 and true, so that save keeps nothing.
            XElement refMode = Req(V, "VmPrintChohyo", "PrtConf", Fields(V + "PrintConf", "KUTAI_KBN_CD_S=3"));
            // ReplaceWith swaps out the DBConnection element that Req put first, and the new
            // element keeps its place among the members.
            refMode.Element(W + "DBConnection").ReplaceWith(ServiceFixture.Connection(true));
            Ok("SetChohyoOutputData", refMode);
            XElement read = Ok("GetChohyoOutputData", Req(V, "VmPrintChohyo", "PrtConf"));
            Assert.Equal("2 true", read.Element(V + "PrintConf").Element(U + "KUTAI_KBN_CD_S").Value + " " + read.Element(V + "PrintConf").Element(U + "BUI_SUMMARY_FLG").Value);
            Assert.Equal("Annex", Col(read, "UdtKutaiKbnNm", "KUTAI_KBN_NM"));
        }

        [Fact]
        public void OutlineReportAndCommonDataAnswerTheOutlineWritten()
        {
            fixture.CreateBuken("PrtGaiyo");
            // The outline, the common coefficients and the calculation conditions go in through
            // their own services, H010_BukenGaiyo and G010_KeisanJokenConf, not through SQL.
            Ok("WriteBukenGaiyo", Req(V, "VmBukenGaiyo", "PrtGaiyo", Fields(V + "BukenGaiyo", "KOJI_NM=Hall B,NOBE_YUKA_MENSEKI=1200")), "H010_BukenGaiyo");
            Ok("WriteTsusoku", Req(W, "WsTsusoku", "PrtGaiyo", Fields(W + "Tsusoku", "GEN_CON_KEISU=1.03,KEY=1")), "H010_BukenGaiyo");
            Ok("WriteKeisanJoken", Req(V, "VmKeisanJokenConfDefault", "PrtGaiyo", Fields(V + "KeisanJoken", "KAKARI_2=12")), "G010_KeisanJokenConf");
            // The outline report carries the outline and the Tsusoku values under W, while the
            // common data below carries the outline and the conditions under V.
            XElement report = Ok("GetBukenGaiyoChohyoData", Req(W, "WsBukenGaiyoChohyoData", "PrtGaiyo"));
            Assert.Equal("Hall B 1.03", report.Element(W + "BukenGaiyo").Element(U + "KOJI_NM").Value + " " + report.Element(W + "Tsusoku").Element(U + "GEN_CON_KEISU").Value);
            XElement common = Ok("GetChohyoKyotsuData", Req(V, "VmPrintChohyo", "PrtGaiyo"));
            Assert.Equal("1200 12", common.Element(V + "BukenGaiyo").Element(U + "NOBE_YUKA_MENSEKI").Value + " " + common.Element(V + "KeisanJoken").Element(U + "KAKARI_2").Value);
        }

        [Fact]
        public void CriteriaSectionAndProofListsAnswerTheStoredLists()
        {
            fixture.CreateBuken("PrtLists");
            // The HashiraList rows go in with KEY 2 first, yet the report must answer C1 before
            // C2, following HYOJI_JUN and KEY rather than insert order.
            fixture.Execute("R110_PrtLists", "INSERT INTO KisoKijun (CALC_KIJUN_CD) VALUES ('J1'); INSERT INTO HashiraList ([KEY], HYOJI_JUN, KIGO) VALUES (2, 2, 'C2'), (1, 1, 'C1');"
                + " INSERT INTO HashiraListIndex (KIGO) VALUES ('C1'); INSERT INTO VoidListIndex (KIGO) VALUES ('V1')");
            Assert.Equal("J1", Col(Ok("GetBuibetukijunListChohyoData", Req(W, "WsBuibetsuKijunListData", "PrtLists")), "UdtKisoKijun", "CALC_KIJUN_CD"));
            Assert.Equal("C1|C2", Col(Ok("GetDanmenListChohyoData", Req(W, "WsDanmenListChohyoData", "PrtLists")), "UdtHashiraList", "KIGO"));
            // Only HashiraList is selected, in the DObject namespace, so the void list in the
            // proof answer stays empty and its column joins to "".
            XElement proof = Ok("ReadProofList", Req(W, "WsProofListOutputInf", "PrtLists", new XElement(W + "SelectProofList", new XElement(XNamespace.Get(ServiceFixture.DObjectNs) + "HashiraList", true))));
            Assert.Equal("C1 / ", Col(proof, "UdtHashiraListIndex", "KIGO") + " / " + Col(proof, "UdtVoidListIndex", "KIGO"));
        }

        /// <summary>
        /// Static, so every instance that xUnit makes for a test of this class shares the lock and
        /// the flag.
        /// </summary>
        private static readonly object CalcGate = new object();
        private static bool calculated;

        /// <summary>
        /// The property PrtCalc, made, written, calculated and summed through the program: three footings F1 (part F) of 2.0 x 2.5 x 0.8 m
        /// on floor 1, concrete 21, formwork K1, bars SD295 D13 at 200 of 0.995 kg/m, with the bars also in stock lengths.
        /// </summary>
        private void Calculated()
        {
            // The lock keeps parallel callers from building the property twice. calculated is set
            // only after every job has answered "0", so when a step fails the next caller starts
            // the build again.
            lock (CalcGate)
            {
                if (calculated)
                {
                    return;
                }
                const string b = "PrtCalc";
                fixture.CreateBuken(b);
                // Each write goes to the service named with it. Together they give part F with
                // code 1, calculation conditions, coefficients with KEY 1, criteria J1, floor 1 of
                // height 3500 and the unit weight 0.995 kg/m for SD295 D13.
                Ok("WriteBuiNm", Req(W, "WsBuiNm", b, new XElement(W + "BuiNm", Fields(U + "UdtBuiNm", "SEQ=1,BUI_CD=1,BUI_MOJI=F"))), "H010_BukenGaiyo");
                Ok("WriteKeisanJoken", Req(V, "VmKeisanJokenConfDefault", b, Fields(V + "KeisanJoken", "TEIJAKU_CALC_TYPE=1")), "G010_KeisanJokenConf");
                Ok("WriteTsusoku", Req(W, "WsTsusoku", b, Fields(W + "Tsusoku", "KEY=1")), "H010_BukenGaiyo");
                Ok("WriteKisoKijun", Req(V, "VmKisoKijun", b, new XElement(V + "CalcKijunCd", "J1"),
                    new XElement(V + "KisoKijun", Fields(U + "UdtKisoKijun", "CALC_KIJUN_CD=J1,KOBAI_WAKU_CONF_KEISU_1=1,KOBAI_WAKU_CONF_KEISU_2=1"))), "E020_CalcKijunBetsu");
                // CALC_KIJUN_CD J1 points the outline at the criteria just written; with the three
                // measuring flags set, most reports below expect three rows: concrete, formwork
                // and bars.
                Ok("WriteBukenGaiyo", Req(V, "VmBukenGaiyo", b, Fields(V + "BukenGaiyo", "CON_KEISOKU_FLG=true,WAKU_KEISOKU_FLG=true,TEKIN_KEISOKU_FLG=true,CALC_KIJUN_CD=J1")), "H010_BukenGaiyo");
                Ok("WriteKaiKijun", Req(W, "WsKaiKijun", b, new XElement(W + "KaiKijun", Fields(U + "UdtKaiKijun", "KAI_SEQ=1,SEQ=1,SUICHOKU_KAI_CD=1,SUIHEI_KAI_CD=1,KAIDAKA=3500"))), "H020_KaiKijun");
                Ok("WriteTaniJuryo", Req(W, "WsTaniJuryoInf", b, new XElement(W + "TaniJuryodata", Fields(U + "UdtTaniJuryo", "KIJUN_CD=J1,ZAI_CD=SD295,KEI=13,JURYO=0.995"))), "E020_CalcKijunBetsu");
                // A list request carries its own SelectedBuken, among its members.
                Ok("WriteDokuritsuKisoList", new XElement(W + "WsDokuritsuKisoListInf", ServiceFixture.Connection(), new XElement(W + "DokuritsuKisoList", Fields(U + "UdtDokuritsuKisoList",
                    "UPDATE_CD=I,KIGO=F1,KAI_CD_S=1,CON_KYODO_CD=21,KATASHU_CD=K1,DANMEN_TANPEN_1=2000,DANMEN_CHOHEN_1=2500,DANMEN_TAKASA_1=800,TANPEN_BASE_1_ZAI_CD_1=SD295,TANPEN_BASE_1_KEI_1=13,TANPEN_BASE_1_PITCH=200")),
                    new XElement(W + "ListDispNum"), new XElement(W + "SelectedBuken", new XElement(U + "BUKEN_NM", b))), "K010_DokuritsuKisoList");
                // DAISU 3 gives the three footings that every sum below counts; the placement's
                // KIGO F1 and KAI_CD 1 match the footing list row and the floor written above.
                Ok("WriteKisoData", Req(W, "WsKisoToriHiroi", b, new XElement(W + "InputInf", "1"),
                    new XElement(W + "KisoHiroi", Fields(U + "UdtKisoHiroi", "UPDATE_CD=I,INPUT_KBN=1,TORI_KEY=1,HIROI_KEY=1,HYOJI_JUN=1,DAISU=3")),
                    new XElement(W + "KisoToriInf", Fields(U + "UdtKisoToriInfo", "UPDATE_CD=I,INPUT_KBN=1,TORI_KEY=1,HYOJI_JUN=1,KIGO=F1,KAI_CD=1,TORI_NM=X1"))), "M010_KisoHiroi");
                // The N010_Keisan jobs run one by one in this order: TruncateCalData first, the
                // footing calculation before the sums, and CreateKigoBetsuCheckList last. Each
                // must answer "0".
                foreach (string job in new[] { "TruncateCalData", "CreateListIndex", "CalKiso", "SumBuiKaiBetsu", "SumBuiBetsu", "SumKaiBetsu", "SumKutaiZairyoBetsu", "SumSogoKozoHiritsu", "SumTeijaku", "CreateKigoBetsuCheckList" })
                {
                    Ok(job, Req(W, "WsStringData", b), "N010_Keisan");
                }
                calculated = true;
            }
        }

        /// <summary>
        /// Each row names a report, its request type, its print settings as Fields pairs, a row
        /// type, two fields and their expected joined values. The ratios follow from the sums:
        /// WAKU_CON_RT 1.8 is 21.6 m2 over 12 m3, and TEKIN_CON_RT 0.007 is 0.084 t over 12 m3.
        /// Empty expectations mean no rows, since Col joins nothing to "", and "||" or "0|" mark
        /// nil keys.
        /// </summary>
        [Theory]
        // concrete 2.0 x 2.5 x 0.8 x 3 = 12 m3, formwork 2 x (2.0 + 2.5) x 0.8 x 3 = 21.6 m2, bars 84 m x 0.995 kg/m = 0.084 t
        [InlineData("GetBuibetuShukeChohyoData", "WsBuibetsuShukeiChohyoData", "KUTAI_KBN_TOTAL_PRINT_FLG=true", "UdtBuibetsuShukeihyoChohyoData", "ZAIRYO_CD", "SURYO", "21|K1|SD295|21|K1|SD295", "12|21.6|0.084|12|21.6|0.084")]
        [InlineData("GetBuibetsushukeiTeijakuChohyoData", "WsBuibetsuShukeiChohyoData", "", "UdtBuibetsuShukeihyoChohyoData", "TEIJAKU_FLG", "SURYO", "true|true|true", "12|21.6|0.084")]
        [InlineData("GetKaibetuShukeChohyoData", "WsKaibetsuShukeiChohyoData", "", "UdtKaibetsuShukeihyoChohyoData", "KAI_SEQ", "TANI_NM", "1|1|1", "m3|m2|t")]
        [InlineData("GetKaishukeiTeijakuChohyoData", "WsKaibetsuShukeiChohyoData", "", "UdtKaibetsuShukeihyoChohyoData", "BUZAI_CD", "SURYO", "1|2|3", "12|21.6|0.084")]
        [InlineData("GetBuikaishukeiChohyoData", "WsBuikaishukeiChohyoData", "", "UdtBuiKaibetsuShukeihyoChohyoData", "BUI_CD", "SURYO", "1|1|1", "12|21.6|0.084")]
        [InlineData("GetBuikaishukeiTeijakuChohyoData", "WsBuikaishukeiChohyoData", "KUTAI_KBN_HANI_SHITEI_FLG=true,KUTAI_KBN_CD_S=1,KUTAI_KBN_CD_E=9", "UdtBuiKaibetsuShukeihyoChohyoData", "BUI_CD", "SURYO", "", "")]
        [InlineData("GetKaibuishukeiChohyoData", "WsKaibuishukeiChohyoData", "KAI_BUI_RC_PC_KONZAI_FLG=true", "UdtKaibuishukeiChohyoData", "PC_KBN_CD", "SURYO", "||", "12|21.6|0.084")]
        [InlineData("GetBuibetuHikakuChohyoData", "WsBuibetsuHikakuChohyoData", "", "UdtBuibetsuHikakuChohyoData", "WAKU_SURYO", "WAKU_CON_RT", "21.6", "1.8")]
        [InlineData("GetKaibetsuHikakuChohyoData", "WsKaibetsuHikakuChohyoData", "", "UdtKaibetsuHikakuChohyoData", "KAI_SEQ", "TEKIN_CON_RT", "1", "0.007")]
        [InlineData("GetSogokozoRatioshukeiChohyoData", "WsSogokozoRatioshukeiChohyoData", "KUTAI_KBN_TOTAL_PRINT_FLG=true", "UdtKaiSogokozoRatioshukeiChohyoData", "KUTAI_KBN_CD", "WAKU_RATIO", "0|", "1.8|1.8")]
        [InlineData("GetKaiSogokozoRatioshukeiChohyoData", "WsKaiSogokozoRatioshukeiChohyoData", "", "UdtKaiSogokozoRatioshukeiChohyoData", "KAI_SEQ", "TEKIN_RATIO", "1", "0.007")]
        [InlineData("GetPcSogokozoRatioshukeiChohyoData", "WsPcSogokozoRatioshukeiChohyoData", "", "UdtPcSogokozoRatioshukeiChohyoData", "PC_KBN_CD", "CON_SURYO", "0", "12")]
        [InlineData("GetRcKutaizairyoShukeiChohyoData", "WsRcKutaizairyoShukeiChohyoData", "", "UdtRcKutaizairyoShukeiChohyoData", "BUZAI_CD", "SURYO", "1|2|3", "12|21.6|0.084")]
        [InlineData("GetTeijakuShukeiChohyoData", "WsTeijakuShukeiChohyoData", "TEIJAKU_SUMMARY_HANI_SHITEI_FLG=true,TEIJAKU_SUMMARY_BUI_FLG=true", "UdtTeijakuShukeihyoChohyoData", "SHUKEI_KBN", "SURYO", "2", "0.084")]
        [InlineData("GetKigoCheckChohyoData", "WsKigoCheckListChohyoData", "", "UdtKigoCheckChohyoData", "KIGO", "SURYO", "F1|F1|F1", "12|21.6|0.084")]
        [InlineData("GetKaikigobetsuShukeihyoChohyoData", "WsKaikigobetsuShukeihyoChohyoData", "KAIKIGO_DOUITSU_KIGO_SHUKEI_FLG=true", "UdtKaikigobetsuShukeihyoChohyoData", "KAI_SEQ", "KIGO", "||", "F1|F1|F1")]
        [InlineData("GetKigobetsuKaibetsuShukeihyoChohyoData", "WsKigobetsuKaibetsuShukeihyoChohyoData", "KIGOKAI_SUMMARY_HANI_SHITEI_FLG=true,KIGOKAI_SUMMARY_BUI_CD_1=2", "UdtKigobetsuKaibetsuShukeihyoChohyoData", "KIGO", "SURYO", "", "")]
        public void ReportOfACalculatedPropertyAnswersItsSums(string operation, string type, string printConf, string rowType, string key, string field, string keys, string values)
        {
            // Every row of the theory reads the same PrtCalc, built on the first call.
            Calculated();
            // An empty printConf still sends a PrintConf element, one with no fields.
            XElement body = Ok(operation, Req(W, type, "PrtCalc", Fields(W + "PrintConf", printConf)));
            Assert.Equal(keys + " / " + values, Col(body, rowType, key) + " / " + Col(body, rowType, field));
        }

        [Fact]
        public void CalculationSheetOfACalculatedPropertyAnswersPagesOfItsSerialNumbers()
        {
            Calculated();
            // MAX_RENBAN, the highest serial number of the calculation sheet, sets the record
            // count of the first request.
            string max = Col(Ok("GetKeisanshoChohyoDataMaxRenban", Req(W, "WsKeisanshoChohyoData", "PrtCalc")), "UdtKeisanshoChohyoData", "MAX_RENBAN");
            // Asking for that many records from serial 1 must return the whole sheet.
            XElement all = Ok("GetKeisanshoChohyoData", Req(W, "WsKeisanshoChohyoData", "PrtCalc", new XElement(W + "GetMaxRecord", max), new XElement(W + "StartRenban", 1), new XElement(W + "PrintConf")));
            // The last RENBAN must equal the maximum, and the CON_SURYO values must add up to 12,
            // the 12 m3 of concrete in the three footings; empty values are skipped before the
            // decimal sum.
            Assert.Equal(max + " 12", Col(all, "UdtKeisanshoChohyoData", "RENBAN").Split('|').Last() + " "
                + all.Descendants(U + "CON_SURYO").Where(e => e.Value != "").Sum(e => (decimal)e));
            // A page holds the serial numbers from its start to below its start plus its count.
            int[] renban = Col(all, "UdtKeisanshoChohyoData", "RENBAN").Split('|').Select(int.Parse).ToArray();
            // With serials 1, 2 and 3, the page starts at 2 with a count of 1 and must hold serial
            // 2 alone; the sheet needs at least three rows, or the index throws.
            XElement page = Ok("GetKeisanshoChohyoData", Req(W, "WsKeisanshoChohyoData", "PrtCalc", new XElement(W + "GetMaxRecord", renban[2] - renban[1]),
                new XElement(W + "StartRenban", renban[1]), new XElement(W + "PrintConf")));
            Assert.Equal(renban[1].ToString(), Col(page, "UdtKeisanshoChohyoData", "RENBAN"));
        }

        /// <summary>
        /// Each setup is SQL run on a new property's database, and the expected values follow from
        /// its rows. PcShukei keeps PC_KBN_CD 1 only: 1.5 + 2 = 3.5. TekinKadai groups 400 x 800
        /// across floors, 5 + 7 = 12, with 300 x 600 first. KabeSlit gives LEN x KASHO, 2.5 x 4 =
        /// 10, and per type 10 + 3 = 13. Kosho sums the WAKU_FLG 1 rows, 2.5 + 1.5 = 4, over 2
        /// places. RelayJoint adds 2 + 3 + 4 = 9. The sleeve count is TORI_BAISU 3 x SLEEVE_KASHO 2
        /// = 6.
        /// </summary>
        [Theory]
        [InlineData("GetPcShukeiChohyoData", "WsPcShukeiChohyoData", "INSERT INTO BuiKaiShukei (TEIJAKU_FLG, KUTAI_KBN_CD, BUI_CD, KAI_SEQ, PC_KBN_CD, BUZAI_CD, ZAIRYO_CD, SURYO) VALUES (0, 1, 2, 1, '1', 1, '40', 1.5), (0, 1, 2, 2, '1', 1, '40', 2), (0, 1, 2, 1, '0', 1, '24', 9)",
            "", "UdtPcShukeiChohyoData", "PC_KBN_CD", "SURYO", "1", "3.5")]
        // totals of other members
        [InlineData("GetTeichakuplateShukeiChohyoData", "WsTeichakuplateShukeiChohyoData", "INSERT INTO TeichakuPlateShukei (GAIKO_FLG, KUTAI_KBN_CD, BUI_CD, KAI_SEQ, ZAI_CD, TEKIN_KEI, TEKIN_TYPE, SURYO) VALUES (0, 1, 2, 1, 'SD390', 25, 1, 8), (0, 2, 2, 1, 'SD390', 25, 1, 4)",
            "KUTAI_KBN_TOTAL_PRINT_FLG=true", "UdtTeichakuPlateShukeiChohyoData", "KUTAI_KBN_CD", "SURYO", "1|2|", "8|4|12")]
        [InlineData("GetTekinKadaiShukeihyoChohyoData", "WsTekinKadaiShukeihyoChohyoData", "INSERT INTO TekinKadaiShukei (KUTAI_KBN_CD, BUI_CD, KAI_SEQ, HARI_HABA, HARI_SEI, SURYO) VALUES (1, 7, 1, 400, 800, 5), (1, 7, 2, 400, 800, 7), (1, 7, 1, 300, 600, 2)",
            "", "UdtTekinKadaiShukeihyoChohyoData", "HARI_HABA", "SURYO", "300|400", "2|12")]
        [InlineData("GetSRCKanzasikinShukeihyoChohyoData", "WsSRCKanzasikinShukeihyoChohyoData", "INSERT INTO KanzashiShukei (KUTAI_KBN_CD, BUI_CD, KAI_SEQ, HARI_HABA, HARI_SEI, SURYO) VALUES (3, 7, 1, 500, 900, 6), (1, 7, 1, 500, 900, 1)",
            "KUTAI_KBN_HANI_SHITEI_FLG=true,KUTAI_KBN_CD_S=2,KUTAI_KBN_CD_E=3", "UdtSRCKanzashikinShukeihyoChohyoData", "KUTAI_KBN_CD", "SURYO", "3", "6")]
        [InlineData("GetKoguchiKataWakuShukeihyoChohyoData", "WsKoguchiKataWakuShukeihyoChohyoData", "INSERT INTO KoguchiKatawakuShukei (KUTAI_KBN_CD, BUI_CD, KAI_SEQ, PC_KBN_CD, KATASHU_CD, SURYO) VALUES (1, 7, 1, '0', 'K1', 1), (1, 7, 2, '0', 'K1', 0.75)",
            "", "UdtKoguchiKatawakuShukeihyoChohyoData", "KATASHU_CD", "SURYO", "K1", "1.75")]
        [InlineData("GetTekotsuDaiShukeiChohyoData", "WsDaiShukeiChohyoData", "INSERT INTO SDaiShukei (KUTAI_KBN_CD, ZAISHU_NM, ZAISHITSU_NM, SURYO) VALUES (1, 'H', 'SN490B', 1.5), (1, 'H', 'SN490B', 2)",
            "", "UdtSDaiShukei", "ZAISHU_NM", "SURYO", "H", "3.5")]
        [InlineData("GetTekotsuBuibetsuShukeiChohyoData", "WsTekotsuBuibetsuShukeiChohyoData", "INSERT INTO SBuiShukei (KUTAI_KBN_CD, BUI_CD, ZAISHU_NM, ZAISHITSU_NM, SURYO) VALUES (1, 30, 'H', 'SN490B', 4), (1, 20, 'BOX', 'BCR295', 6)",
            "", "UdtSBuiShukei", "BUI_CD", "SURYO", "20|30", "6|4")]
        // the calculation's own rows
        [InlineData("GetTeichakuplateCalcChohyoData", "WsTeichakuplateCalcChohyoData", "INSERT INTO TeichakuPlateKeisan (KUTAI_KBN_CD, RENBAN, KIGO, TOTAL_KOSU) VALUES (1, 2, 'G2', 4), (1, 1, 'G1', 8)",
            "", "UdtTeichakuPlateKeisanshoChohyoData", "KIGO", "TOTAL_KOSU", "G1|G2", "8|4")]
        [InlineData("GetTekinKadaiKeisanshoChohyoData", "WsTekinKadaiKeisanshoChohyoData", "INSERT INTO TekinKadaiKeisan (KUTAI_KBN_CD, RENBAN, KIGO, KOSU) VALUES (2, 1, 'B2', 3), (1, 5, 'B1', 6)",
            "", "UdtTekinKadaiKeisanshoChohyoData", "KIGO", "KOSU", "B1|B2", "6|3")]
        [InlineData("GetSRCKanzasikinKeisanshoChohyoData", "WsSRCKanzashikinKeisanshoChohyoData", "INSERT INTO KanzashiKeisan (KUTAI_KBN_CD, RENBAN, KIGO, KOSU) VALUES (1, 1, 'SG1', 2), (4, 2, 'SG2', 3)",
            "KUTAI_KBN_HANI_SHITEI_FLG=true,KUTAI_KBN_CD_S=1,KUTAI_KBN_CD_E=1", "UdtSRCKanzashikinKeisanshoChohyoData", "KIGO", "KOSU", "SG1", "2")]
        [InlineData("GetKabeSlitKeisanshoChohyoData", "WsKabeSlitKeisanshoChohyoData", "INSERT INTO KabeSlit (KUTAI_KBN_CD, RENBAN, KIGO, LEN, KASHO) VALUES (1, 1, 'W15', 2.5, 4)",
            "", "UdtKabeSlitKeisanshoChohyoData", "KIGO", "TOTAL_LEN", "W15", "10")]
        [InlineData("GetKabeSlitShukeihyoChohyoData", "WsKabeSlitShukeihyoChohyoData", "INSERT INTO KabeSlit (KUTAI_KBN_CD, RENBAN, SUICHOKU_SUIHEI_TYPE, KABE_ATSU, SLIT_ATSU, LEN, KASHO) VALUES (1, 1, 1, 150, 25, 2.5, 4), (1, 2, 1, 150, 25, 3, 1), (1, 3, 2, 150, 25, 1, 1)",
            "", "UdtKabeSlitShukeihyoChohyoData", "SUICHOKU_SUIHEI_TYPE", "TOTAL_LEN", "1|2", "13|1")]
        [InlineData("GetKoshoKataWakuShukeihyoChohyoData", "WsKoshoKataWakuShukeihyoChohyoData", "INSERT INTO Kosho (KUTAI_KBN_CD, BUI_CD, KAI_SEQ, SURYO, WAKU_FLG) VALUES (1, 30, 1, 2.5, 1), (1, 30, 1, 1.5, 1), (1, 30, 1, 9, 0)",
            "", "UdtKoshoKataWakuShukeihyoChohyoData", "KASHO", "SURYO", "2", "4")]
        [InlineData("GetGroutChohyoData", "WsGroutChohyoData", "INSERT INTO Grout (KUTAI_KBN_CD, RENBAN, KIGO, SURYO) VALUES (2, 1, 'C2', 0.5), (1, 2, 'C1', 0.25)",
            "", "UdtGroutChohyoData", "KIGO", "SURYO", "C1|C2", "0.25|0.5")]
        [InlineData("GetRelayJointChohyoData", "WsRelayJointChohyoData", "INSERT INTO RelayJoint (KUTAI_KBN_CD, RENBAN, KIGO, RELAY_JOINT_UE, RELAY_JOINT_HIDARI, RELAY_JOINT_MIGI) VALUES (1, 1, 'W1', 2, 3, 4)",
            "", "UdtRelayJointChohyoData", "KIGO", "RELAY_JOINT_TOTAL", "W1", "9")]
        [InlineData("GetTomeKatawakuChohyoData", "WsTomeKatawakuChohyoData", "INSERT INTO TomeKatawaku (KUTAI_KBN_CD, RENBAN, KIGO, KASHO) VALUES (1, 2, 'S2', 1), (1, 1, 'S1', 3)",
            "", "UdtTomeKatawakuChohyoData", "KIGO", "KASHO", "S1|S2", "3|1")]
        [InlineData("GetPchashirateichakuMeisaiChohyoData", "WsPchashirateichakuMeisaiChohyoData", "INSERT INTO PcHashiraTeichakuMeisai (KUTAI_KBN_CD, RENBAN, HASHIRA_KAI_SEQ, HASHIRA_KIGO, TEKIN_HON) VALUES (1, 1, 2, 'C1', 8), (1, 2, 1, 'C1', 12)",
            "", "UdtPcHashiraTeichakuMeisaiChohyoData", "HASHIRA_KAI_SEQ", "TEKIN_HON", "1|2", "12|8")]
        [InlineData("GetTekotsuKeisanChohyoData", "WsTekotsuKeisanChohyoData", "INSERT INTO SCalc (KUTAI_KBN_CD, RENBAN, HASHIRA_HARI_LIST_KIGO, SURYO) VALUES (1, 2, 'SC2', 0.5), (1, 1, 'SC1', 1.5)",
            "", "UdtTekotsuKeisanChohyoData", "HASHIRA_HARI_LIST_KIGO", "SURYO", "SC1|SC2", "1.5|0.5")]
        [InlineData("GetHasiraHariDaisuChohyoData", "WsHasiraHariDaisuChohyoData", "INSERT INTO SCalc (KUTAI_KBN_CD, BUI_CD, KAI_CD, HASHIRA_HARI_LIST_KIGO, KASHO, BAISU) VALUES (1, 20, 1, 'SC1', 2, 2), (1, 20, 1, 'SC1', 2, 2), (1, 20, 2, 'SC1', 3, 1)",
            "KUTAI_KBN_TOTAL_PRINT_FLG=true", "UdtTekotsuHashiraHariDaisuChohyoData", "KAI_CD", "DAISU", "1|2|1|2", "4|3|4|3")]
        [InlineData("GetSleeveDaisuChohyoData", "WsSleeveDaisuChohyoData", "INSERT INTO HariToriInfo (TORI_KEY, INPUT_KBN, TORI_BAISU) VALUES (1, '1', 3); INSERT INTO HariHiroi (TORI_KEY, HIROI_KEY, INPUT_KBN, KUTAI_KBN_CD) VALUES (1, 1, '1', 1);"
            + " INSERT INTO HariSleeve (TORI_KEY, HIROI_KEY, INPUT_KBN, SLEEVE_KIGO, SLEEVE_KASHO) VALUES (1, 1, '1', 'S100', 2); INSERT INTO SleeveList (SLEEVE_KIGO, CHOKEI) VALUES ('S100', 100)",
            "", "UdtSleeveDaisuChohyoData", "CHOKEI", "DAISU", "100", "6")]
        [InlineData("GetGaikoShukeihyoChohyoData", "WsGaikoShukeihyoChohyoData", "INSERT INTO GaikoBuiKaiShukei (KUTAI_KBN_CD, GAIKO_CD, KAI_SEQ, PC_KBN_CD, BUZAI_CD, ZAIRYO_CD, SURYO) VALUES (1, 5, 1, '0', 2, 'K1', 6), (1, 5, 1, '0', 1, '21', 1.5), (1, 5, 2, '1', 1, '21', 0.5)",
            "KAI_BUI_RC_PC_KONZAI_FLG=true", "UdtGaikoShukeihyoChohyoData", "ZAIRYO_CD", "SURYO", "21|K1", "2|6")]
        [InlineData("GetGaikoKeisanshoChohyoData", "WsKeisanshoChohyoData", "INSERT INTO GaikoKeisan (KUTAI_KBN_CD, GAIKO_CD, RENBAN, KIGO, KAI_SEQ) VALUES (1, 5, 2, 'F2', 1), (1, 5, 1, 'F1', 1), (1, 6, 3, 'F3', 1)",
            "GAIKO_CALCSHEET_HANI_SHITEI_FLG=true,GAIKO_CALCSHEET_GAIKO_CD_1=5", "UdtKeisanshoChohyoData", "GAIKO_CD", "KIGO", "5|5", "F1|F2")]
        [InlineData("GetErrorListChohyoData", "WsErrorListChohyoData", "INSERT INTO ErrorList (SEQ_NO, KIGO, ERROR_NAIYO) VALUES (2, 'G1', 'no span'), (1, 'C1', 'no bars')",
            "", "UdtErrorList", "KIGO", "ERROR_NAIYO", "C1|G1", "no bars|no span")]
        // slab and misc material lists: the calculation rows and their bar details
        [InlineData("GetYukaShiryoListChohyoData", "WsYukaShiryoListChohyoData", "INSERT INTO YukaShiryoKeisan (KAI_SEQ_S, KIGO) VALUES (1, 'S1'); INSERT INTO YukaShiryoTekinMeisai (KAI_SEQ_S, KIGO, EDABAN, TEKIN_HON) VALUES (1, 'S1', 2, 10), (1, 'S1', 1, 20)",
            "", "UdtYukaShiryoTekinMeisai", "EDABAN", "TEKIN_HON", "1|2", "20|10")]
        [InlineData("GetZatsuShiryoListChohyoData", "WsZatsuShiryoListChohyoData", "INSERT INTO ZatsuShiryoKeisan (KAI_SEQ, KIGO, CON_SURYO) VALUES (1, 'Z1', 0.5); INSERT INTO ZatsuShiryoTekinMeisai (KAI_SEQ, KIGO, EDABAN) VALUES (1, 'Z1', 1)",
            "", "UdtZatsuShiryoKeisan", "KIGO", "CON_SURYO", "Z1", "0.5")]
        public void ReportAnswersTheRowsOfItsData(string operation, string type, string setup, string printConf, string rowType, string key, string field, string keys, string values)
        {
            // "GetPcShukeiChohyoData" becomes the property PrtPcShukeiChohyoData, so each row of
            // the theory works on its own property and on its own database,
            // R110_PrtPcShukeiChohyoData.
            string buken = "Prt" + operation.Substring(3);
            fixture.CreateBuken(buken);
            // A setup may hold several statements separated by semicolons, all run in one call.
            fixture.Execute("R110_" + buken, setup);
            XElement body = Ok(operation, Req(W, type, buken, Fields(W + "PrintConf", printConf)));
            // Compared as "keys / values", as in the calculated theory. Keys "1|2|" with values
            // "8|4|12" show a row with a nil key, holding the sum, after the two keyed rows.
            Assert.Equal(keys + " / " + values, Col(body, rowType, key) + " / " + Col(body, rowType, field));
        }
    }
}
