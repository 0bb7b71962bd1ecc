/*
 * Tests for the drawing import services: they post XML requests to L020 and P070 through the
 * shared ServiceFixture and check either the answer body or the rows left in the property's
 * database. Each test first creates its own property with CreateBuken. It then seeds that
 * property's "R110_" database with SQL through Execute and writes drawing files into a folder
 * under DIR_CAD named after the drawing. Only after that does it call the service, because the
 * import reads both the database and the files at call time. Req, Row and M build the request in
 * the member order the service expects, Call posts it and checks the status, and Col pulls values
 * back out of the answer.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace K_RC_SERVER.Tests
{
    /// <summary>The drawing import: its conditions (L020), the takeoff rows that a drawing gives (L020), and the earthwork import (P070).</summary>
    [Collection("services")]
    public class FillTests
    {
        private static readonly XNamespace W = ServiceFixture.WebServiceNs;
        private static readonly XNamespace U = ServiceFixture.UserDataTypeNs;
        /// <summary>
        /// Namespace of the view model types; Req uses it instead of W whenever the request type
        /// name starts with "Vm".
        /// </summary>
        private static readonly XNamespace V = "http://schemas.datacontract.org/2004/07/K_RC_COMMON_LIB.DataObject.ViewModel";
        /// <summary>
        /// Shared by every test class in the "services" collection, so each test keeps to its own
        /// property name and drawing folder to avoid seeing another test's data.
        /// </summary>
        private readonly ServiceFixture fixture;

        /// <summary>
        /// xUnit passes in the collection's single fixture instance.
        /// </summary>
        public FillTests(ServiceFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>A request: the connection, the property, then its own members in DataContract (name) order.</summary>
        private static XElement Req(string type, string buken, params XElement[] members)
        {
            // Connection and SelectedBuken always come first. The given members follow, moved from
            // no namespace into ns with their attributes and children kept, and sorted by ordinal
            // name. For example DokojiOption, HiroiNm, JigyoDomaKigoSel and SelectedFusezu come
            // out in that order whatever order they were passed in.
            XNamespace ns = type.StartsWith("Vm") ? V : W;
            return new XElement(ns + type, ServiceFixture.Connection(), new XElement(W + "SelectedBuken", new XElement(U + "BUKEN_NM", buken)),
                members.Select(m => new XElement(ns + m.Name.LocalName, m.Attributes(), m.Nodes())).OrderBy(e => e.Name.LocalName, StringComparer.Ordinal));
        }

        /// <summary>An element of the user data type namespace with "NAME=value" members (in name order).</summary>
        private static XElement Row(string type, params string[] fields)
        {
            // The name is the text before the first '=' and the value is everything after it, so a
            // value may itself contain '='. For example "KIGO=D1" becomes a KIGO element holding
            // D1, and it sorts ahead of "SENTAKU_FLG=true".
            return new XElement(U + type, fields.Select(f => new XElement(U + f.Split('=')[0], f.Substring(f.IndexOf('=') + 1))).OrderBy(e => e.Name.LocalName, StringComparer.Ordinal));
        }

        /// <summary>
        /// Makes an element with no namespace; Req gives it the request's namespace. With no
        /// content it is an empty element, which is how an empty list such as JigyoDomaKigoSel is
        /// sent.
        /// </summary>
        private static XElement M(string member, params object[] content)
        {
            return new XElement(member, content);
        }

        /// <summary>
        /// Fails the test unless the answer's own status matches the expected one, "0" unless
        /// given. The failure message carries the operation name, the status and the whole body, so
        /// a refused call shows its reason.
        /// </summary>
        private ServiceFixture.Answer Call(string service, string operation, XElement body, string status = "0")
        {
            ServiceFixture.Answer answer = fixture.Post(service, operation, body);
            Assert.True(status == answer.Status, operation + ": status " + answer.Status + " " + answer.Body);
            return answer;
        }

        /// <summary>
        /// Searches at any depth and returns the values in document order, so the same member name
        /// under several parents gives several entries. It returns an empty array when the name is
        /// absent.
        /// </summary>
        private static string[] Col(XElement body, XNamespace ns, string member)
        {
            return body.Descendants(ns + member).Select(e => e.Value).ToArray();
        }

        [Fact]
        public void WriteFusezuTorikomiJoken_stores_the_conditions_that_the_import_reads()
        {
            // Creates the property first; its database "R110_FLJoken" exists only after this.
            fixture.CreateBuken("FLJoken");
            Call("L020_FusezuTorikomi", "WriteFusezuTorikomiJoken", Req("VmFusezuTorikomiJokenConf", "FLJoken",
                M("FusezuTorikomiJoken", new XElement(U + "YUKA_KOBAI_KEISU_1", 3), new XElement(U + "YUKA_KOBAI_KEISU_2", 40))));
            // Joins the two stored coefficients with '/' so that one string checks both columns at
            // once.
            Assert.Equal("3/40", Convert.ToString(fixture.Execute("R110_FLJoken", "SELECT YUKA_KOBAI_KEISU_1 || '/' || YUKA_KOBAI_KEISU_2 FROM FusezuTorikomiJoken")));
        }

        [Fact]
        public void ReadFusezuTorikomiJoken_gives_the_conditions_and_the_formwork_kinds()
        {
            fixture.CreateBuken("FLRead");
            // Seeds one condition row using kind 12 and two formwork kinds, of which only 12 has
            // its selection flag set. Kind 13 therefore must not appear in any list.
            fixture.Execute("R110_FLRead", "INSERT INTO FusezuTorikomiJoken ([KEY], ARC_KABE_KATASHU_CD) VALUES (1, '12');"
                + " INSERT INTO KatawakuShubetsu (KATASHU_CD, HENKO_NM, SENTAKU_FLG) VALUES ('12', 'R', 1), ('13', 'S', 0)");
            XElement body = Call("L020_FusezuTorikomi", "ReadFusezuTorikomiJoken", Req("VmFusezuTorikomiJokenConf", "FLRead")).Body;
            Assert.Equal(new[] { "12" }, Col(body, U, "ARC_KABE_KATASHU_CD"));
            // Each of the four lists of one-sided formwork kinds: the blank choice and the selected kind.
            Assert.Equal(new[] { "", "12 R", "", "12 R", "", "12 R", "", "12 R" }, Col(body, V, "Value"));
        }
        /// <summary>Writes a drawing file (a list of drawn members as the CAD client writes it) into the drawing's folder.</summary>
        private static void Drawing(string folder, string file, string type, params string[] members)
        {
            // Creates the folder if it is missing and overwrites any earlier file of that name.
            // The root is "ArrayOf" plus the type, with each member fragment wrapped in an element
            // of that type. XElement.Parse throws if a fragment is not well-formed XML.
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, file), new XElement("ArrayOf" + type, members.Select(m => XElement.Parse("<" + type + ">" + m + "</" + type + ">"))).ToString());
        }

        /// <summary>An array member of a drawn member: its items (of the given kind) in order.</summary>
        private static string A(string name, string kind, params object[] items)
        {
            // For example A("cFrmCode", "string", "1", "2") gives
            // "<cFrmCode><string>1</string><string>2</string></cFrmCode>". Items are inserted as
            // raw text without escaping.
            return "<" + name + ">" + string.Concat(items.Select(i => "<" + kind + ">" + i + "</" + kind + ">")) + "</" + name + ">";
        }

        [Fact]
        public void InFusezuData_makes_the_takeoff_rows_of_the_drawn_members()
        {
            const string buken = "FLIn";
            fixture.CreateBuken(buken);
            // Seeds two floors and one list row for each member kind. The drawn marks C1, G1, S1
            // and W15 and their floor codes must match these rows for the import to find their
            // sizes.
            fixture.Execute("R110_" + buken, "INSERT INTO KaiKijun (SUICHOKU_KAI_CD, SUIHEI_KAI_CD, KAI_SEQ, KAIDAKA) VALUES ('1F', '2F', 1, 3500), ('2F', 'R', 2, 3200);"
                + " INSERT INTO HashiraList ([KEY], HYOJI_JUN, KIGO, KAI_CD_S, KAI_CD_E, X_DANMEN_SUNPO, Y_DANMEN_SUNPO) VALUES (1, 1, 'C1', '1F', '2F', 600, 600);"
                + " INSERT INTO HariList ([KEY], HYOJI_JUN, BUI_MOJI, KIGO, KAI_CD_S, HARI_HABA, HARI_SEI) VALUES (1, 1, 'G', 'G1', '2F', 400, 700);"
                + " INSERT INTO YukaList ([KEY], HYOJI_JUN, BUI_MOJI, KIGO, KAI_CD_S, ATSU) VALUES (1, 1, 'S', 'S1', '2F', 150);"
                + " INSERT INTO KabeList ([KEY], HYOJI_JUN, KIGO, KAI_CD_S, ATSU) VALUES (1, 1, 'W15', '1F', 150)");
            // Each file name starts with the drawing name FL1, the same name the request passes as
            // FusezuName.
            string folder = Path.Combine(K_RC_SERVER.Properties.Settings.Default.DIR_CAD, "FL1");
            Drawing(folder, "FL1_柱.xml", "CPlr", "<lID>11</lID><nGroupNo>1</nGroupNo><cSpMark>C1</cSpMark><cVfloor>1F</cVfloor><cXname>X1</cXname><cYname>Y1</cYname><nKutaiID>1</nKutaiID>"
                + A("cFrmCode", "string", "1", "2", "3", "4"));
            Drawing(folder, "FL1_梁.xml", "CBm", "<lID>21</lID><cSpType>G</cSpType><cSpMark>G1</cSpMark><cHfloor>2F</cHfloor><nGroupNo>1</nGroupNo><nGroupSubNo>1</nGroupSubNo><nSpan>6000</nSpan>"
                + A("cBsLine", "string", "Y1", "X1", "X2", ""));
            Drawing(folder, "FL1_床.xml", "CFlr", "<lID>31</lID><cSpType>S</cSpType><cSpMark>S1</cSpMark><cHfloor>2F</cHfloor><nFlrAreaX>6000</nFlrAreaX><nFlrAreaY>4000</nFlrAreaY>"
                + A("cBsLine", "string", "X1", "X2", "Y1", "Y2"));
            Drawing(folder, "FL1_壁.xml", "CWl", "<lID>41</lID><cSpMark>W15</cSpMark><cVfloor>1F</cVfloor><nInLength>5000</nInLength><nH>3500</nH>"
                + A("cBsLine", "string", "Y1", "X1", "X2", ""));
            // Asks for all four member kinds in one import.
            XElement body = Call("L020_FusezuTorikomi", "InFusezuData", Req("WsFusezuTorikomi", buken, M("FusezuName", "FL1"),
                M("InHari", "true"), M("InHashira", "true"), M("InKabe", "true"), M("InYuka", "true"))).Body;
            // A successful import returns a body with no text in it.
            Assert.Equal("", body.Value);
            XElement hashira = Call("M020_HashiraHiroi", "ReadHashiraData", Req("WsHashiraToriHiroi", buken, M("InputInf", "1"))).Body;
            XElement hari = Call("M030_HariHiroi", "ReadHariData", Req("WsHariToriHiroiSleeve", buken, M("InputInf", "1"))).Body;
            XElement yuka = Call("M040_YukaHiroi", "ReadYukaData", Req("WsYukaToriHiroi", buken, M("InputInf", "1"))).Body;
            XElement kabe = Call("M050_KabeHiroi", "ReadKabeData", Req("WsKabeToriHiroiTategu", buken, M("InputInf", "1"))).Body;
            // Each drawn member gives a takeoff line named after its grid lines and a row with its mark and sizes.
            Assert.Equal(new[] { "X1 Y1", "C1", "1", "3" }, new[] { "TORI_NM", "KIGO", "KATASHU_CD_X_1", "KATASHU_CD_X_2" }.Select(m => Col(hashira, U, m).Single()));
            // First is used because the beam answer may hold more than one matching element. The
            // line name "Y1 X1-X2" is built from the cBsLine items Y1, X1 and X2, and the span
            // stays in millimetres.
            Assert.Equal(new[] { "Y1 X1-X2", "G1", "6000" }, new[] { "TORI_NM", "KIGO", "SPAN" }.Select(m => Col(hari, U, m).First()));
            Assert.Equal(new[] { "X1-X2 Y1-Y2", "S1", "6000", "4000" }, new[] { "TORI_NM", "KIGO", "UCHI_SUNPO_X", "UCHI_SUNPO_Y" }.Select(m => Col(yuka, U, m).Single()));
            // The wall's inner length and floor height come straight from nInLength and nH.
            Assert.Equal(new[] { "5000", "3500" }, new[] { "UCHI_SUNPO", "KAIDAKA" }.Select(m => Col(kabe, U, m).Single()));
        }
        [Fact]
        public void InFusezuData_takes_the_sleeves_of_a_beam_with_an_unmarked_one()
        {
            const string buken = "FLSlv";
            fixture.CreateBuken(buken);
            fixture.Execute("R110_" + buken, "INSERT INTO KaiKijun (SUICHOKU_KAI_CD, SUIHEI_KAI_CD, KAI_SEQ, KAIDAKA) VALUES ('1F', '2F', 1, 3500);"
                + " INSERT INTO HariList ([KEY], HYOJI_JUN, BUI_MOJI, KIGO, KAI_CD_S, HARI_HABA, HARI_SEI) VALUES (1, 1, 'G', 'G1', '2F', 400, 700)");
            string folder = Path.Combine(K_RC_SERVER.Properties.Settings.Default.DIR_CAD, "FL2");
            // Three openings on the beam: two marked SL1 with an unmarked one between them.
            Drawing(folder, "FL2_梁.xml", "CBm", "<lID>21</lID><cSpType>G</cSpType><cSpMark>G1</cSpMark><cHfloor>2F</cHfloor><nGroupNo>1</nGroupNo><nGroupSubNo>1</nGroupSubNo><nSpan>6000</nSpan>"
                + "<COpen><CBOpen><cMark>SL1</cMark></CBOpen><CBOpen><cMark></cMark></CBOpen><CBOpen><cMark>SL1</cMark></CBOpen></COpen>" + A("cBsLine", "string", "Y1", "X1", "X2", ""));
            Call("L020_FusezuTorikomi", "InFusezuData", Req("WsFusezuTorikomi", buken, M("FusezuName", "FL2"), M("InHari", "true")));
            // The two sleeves SL1 are one row of two places; the unmarked one is a row of its own.
            Assert.Equal("SL1:2 :1", Convert.ToString(fixture.Execute("R110_" + buken,
                "SELECT group_concat(IFNULL(SLEEVE_KIGO, '') || ':' || SLEEVE_KASHO, ' ') FROM (SELECT * FROM HariSleeve ORDER BY HYOJI_JUN)")));
        }

        [Fact]
        public void ReadDokojiOption_places_the_ground_floor_slabs_by_symbol()
        {
            fixture.CreateBuken("FPOpt");
            // S1 and S9 have saved choices, but only S1 is still in YukaListIndex. FS1 is under
            // part 2 rather than 9, and D1 sums into part 13.
            fixture.Execute("R110_FPOpt", "INSERT INTO JigyoBuiSlab (KIGO, SENTAKU_FLG, BOUSHITSU_FUYO_FLG, DANNETSU_FUYO_FLG) VALUES ('S1', 1, 0, 1), ('S9', 1, 0, 0);"
                + " INSERT INTO YukaListIndex (BUI_CD, KAI_SEQ, KIGO, SHUKEI_BUI_CD) VALUES (9, 1, 'S1', 9), (9, 1, 'D1', 13), (9, 1, 'S2', 9), (2, 1, 'FS1', 2)");
            XElement body = Call("P070_DokojiFusezuInput", "ReadDokojiOption", Req("VmDokojiFusezu", "FPOpt")).Body;
            // The saved choice of S1, new rows for D1 (chosen: an earth floor) and S2, none for the foundation slab or the slab S9 that is no longer in the list.
            Assert.Equal(new[] { "D1", "S1", "S2" }, Col(body, U, "KIGO"));
            // S1 keeps its saved flags (chosen, insulation on), while the new rows D1 and S2 take
            // their defaults.
            Assert.Equal(new[] { "true", "true", "false" }, Col(body, U, "SENTAKU_FLG"));
            Assert.Equal(new[] { "false", "true", "false" }, Col(body, U, "DANNETSU_FUYO_FLG"));
        }

        [Fact]
        public void WhiteDokojiFusezuInput_makes_the_earthwork_takeoff_of_the_drawn_foundations()
        {
            const string buken = "FPIn";
            fixture.CreateBuken(buken);
            // The foundation floor F sits at KAI_SEQ 0. Footing F1 is listed there so that the
            // drawn F1 can be matched to the list.
            fixture.Execute("R110_" + buken, "INSERT INTO KaiKijun (SUICHOKU_KAI_CD, SUIHEI_KAI_CD, KAI_SEQ, KAIDAKA) VALUES ('F', 'F', 0, 1000), ('1F', '2F', 1, 3500);"
                + " UPDATE KeisanJoken SET KBARI_HANCHI_LEN_CALC_TYPE = 1; INSERT INTO DokuritsuKisoListIndex (BUI_CD, KAI_SEQ, KIGO) VALUES (1, 0, 'F1')");
            string folder = Path.Combine(K_RC_SERVER.Properties.Settings.Default.DIR_CAD, "FP1");
            Directory.CreateDirectory(folder);
            // The drawing's settings file carries the GL reference line; it is named after the
            // drawing and sits in the same folder.
            File.WriteAllText(Path.Combine(folder, "FP1.xml"), "<CEnvData><CDk><dGlStdLine>0</dGlStdLine></CDk></CEnvData>");
            // A 2000 x 2000 footing whose underside is 1500 below GL, with 50 of blinding
            // concrete, 60 of gravel and 300 of work space on all four sides.
            Drawing(folder, "FP1_DK001.xml", "CFndRt", "<lID>1</lID><cSpType>F</cSpType><cSpMark>F1</cSpMark><cVfloor>F</cVfloor><cXname>1</cXname><cYname>1</cYname>"
                + "<dFndX>2000</dFndX><dFndY>2000</dFndY><dDeep>1</dDeep><dGlFudLine>1500</dGlFudLine><dConcThk>50</dConcThk><dGravelThk>60</dGravelThk>"
                + A("dOutSize", "double", 300, 300, 300, 300));
            // Both requests build the view model in the V namespace; HiroiNm becomes the takeoff's
            // name.
            XElement request = Req("VmDokojiFusezu", buken, M("DokojiOption", new XElement(U + "KUTAI_KBN_BETSU_FLG", "false")), M("HiroiNm", "基礎土工事"),
                M("JigyoDomaKigoSel"), M("SelectedFusezu", new XElement(U + "FUSEZU_NM", "FP1")));
            // Req always puts SelectedBuken straight after the connection. SelectUserInfo sorts
            // before it by ordinal name because 'U' comes before 'e', so it is inserted in front
            // of SelectedBuken by hand.
            request.Element(W + "SelectedBuken").AddBeforeSelf(new XElement(W + "SelectUserInfo", new XElement(U + "LOGIN_ID", 7)));
            XElement body = Call("P070_DokojiFusezuInput", "WhiteDokojiFusezuInput", request).Body;
            // The first takeoff of the property gets key 1, and it records the login id sent in
            // SelectUserInfo.
            Assert.Equal(new[] { "1", "基礎土工事", "7" }, new[] { "DOKOJI_KEY", "NM", "LOGIN_ID" }.Select(m => Col(body, U, m).Single()));
            // The excavation of the foundation: its footing widened by the work space on each side, times its depth below GL with the blinding concrete and gravel.
            Assert.Equal("(2.00+0.30+0.30)*(2.00+0.30+0.30)*(1.50+0.11)", Convert.ToString(fixture.Execute("R110_" + buken, "SELECT CALC_SHIKI FROM DokojiHiroi WHERE DOKOJI_KEY = 1 AND NM LIKE '%FF1' AND TANI_NM = 'm3'")));
            // The row at display position 8 carries 0.05, the 50 mm blinding concrete in metres.
            Assert.Equal("A0.05", Convert.ToString(fixture.Execute("R110_" + buken, "SELECT ZOKUSEI FROM DokojiHiroi WHERE DOKOJI_KEY = 1 AND HYOJI_JUN = 8")));
        }

        [Fact]
        public void WhiteDokojiFusezuInput_takes_a_drawn_footing_of_a_shape_without_its_long_side()
        {
            const string buken = "FPChohen";
            fixture.CreateBuken(buken);
            // Footing F2 of shape B (an end footing) with its short side but no long side in the list.
            fixture.Execute("R110_" + buken, "INSERT INTO KaiKijun (SUICHOKU_KAI_CD, SUIHEI_KAI_CD, KAI_SEQ, KAIDAKA) VALUES ('F', 'F', 0, 1000); UPDATE KeisanJoken SET KBARI_HANCHI_LEN_CALC_TYPE = 1;"
                + " INSERT INTO DokuritsuKisoListIndex (BUI_CD, KAI_SEQ, KIGO, KEIJO_KBN, DANMEN_TANPEN_1_METER, DANMEN_CHOHEN_1_METER) VALUES (1, 0, 'F2', 'B', 2, 0)");
            string folder = Path.Combine(K_RC_SERVER.Properties.Settings.Default.DIR_CAD, "FP6");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "FP6.xml"), "<CEnvData><CDk><dGlStdLine>0</dGlStdLine></CDk></CEnvData>");
            // The drawn footing is the same as in the previous test; only the mark F2 differs, so
            // it is matched against the list row with no long side.
            Drawing(folder, "FP6_DK001.xml", "CFndRt", "<lID>1</lID><cSpType>F</cSpType><cSpMark>F2</cSpMark><cVfloor>F</cVfloor><cXname>1</cXname><cYname>1</cYname>"
                + "<dFndX>2000</dFndX><dFndY>2000</dFndY><dDeep>1</dDeep><dGlFudLine>1500</dGlFudLine><dConcThk>50</dConcThk><dGravelThk>60</dGravelThk>"
                + A("dOutSize", "double", 300, 300, 300, 300));
            XElement request = Req("VmDokojiFusezu", buken, M("DokojiOption", new XElement(U + "KUTAI_KBN_BETSU_FLG", "false")), M("HiroiNm", "基礎土工事"),
                M("JigyoDomaKigoSel"), M("SelectedFusezu", new XElement(U + "FUSEZU_NM", "FP6")));
            request.Element(W + "SelectedBuken").AddBeforeSelf(new XElement(W + "SelectUserInfo", new XElement(U + "LOGIN_ID", 7)));
            Call("P070_DokojiFusezuInput", "WhiteDokojiFusezuInput", request);
            // Its blinding concrete and gravel rows are made with no area.
            Assert.Equal("0.00*0.00|0.00*0.00", Convert.ToString(fixture.Execute("R110_" + buken, "SELECT group_concat(CALC_SHIKI, '|') FROM (SELECT CALC_SHIKI FROM DokojiHiroi WHERE DOKOJI_KEY = 1 AND NM LIKE '%FF2' AND ZOKUSEI IN ('A0.05', 'JA0.06') ORDER BY HYOJI_JUN)")));
        }

        [Fact]
        public void WhiteDokojiFusezuInput_passes_over_a_removed_footing_with_rapple_that_the_list_lacks()
        {
            const string buken = "FPRap";
            fixture.CreateBuken(buken);
            fixture.Execute("R110_" + buken, "INSERT INTO KaiKijun (SUICHOKU_KAI_CD, SUIHEI_KAI_CD, KAI_SEQ, KAIDAKA) VALUES ('F', 'F', 0, 1000); UPDATE KeisanJoken SET KBARI_HANCHI_LEN_CALC_TYPE = 1");
            string folder = Path.Combine(K_RC_SERVER.Properties.Settings.Default.DIR_CAD, "FP3");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "FP3.xml"), "<CEnvData><CDk><dGlStdLine>0</dGlStdLine></CDk></CEnvData>");
            // The removal record and the footing share lID 5, which is how the removal names the
            // footing it takes away.
            Drawing(folder, "FP3_DK007.xml", "CDelFnd", "<lID>5</lID>");
            Drawing(folder, "FP3_基礎.xml", "CFnd", "<lID>5</lID><cSpMark>F9</cSpMark><cVfloor>F</cVfloor><cXname>1</cXname><cYname>1</cYname>");
            // The rapple file has no drawing-name prefix. Its mark list names footing F9, with a
            // height of 500.
            Drawing(folder, "ラップル.XML", "CRap", A("cFndMark", "string", "F", "F9") + "<dH>500</dH>");
            // The removed footing F9 has rapple but no row in the footing list: it gets no rapple row, and the takeoff is still made.
            XElement request = Req("VmDokojiFusezu", buken, M("DokojiOption", new XElement(U + "KUTAI_KBN_BETSU_FLG", "false")), M("HiroiNm", "基礎土工事"),
                M("JigyoDomaKigoSel"), M("SelectedFusezu", new XElement(U + "FUSEZU_NM", "FP3")));
            request.Element(W + "SelectedBuken").AddBeforeSelf(new XElement(W + "SelectUserInfo", new XElement(U + "LOGIN_ID", 7)));
            Call("P070_DokojiFusezuInput", "WhiteDokojiFusezuInput", request);
            // Exactly one rapple concrete row is written, and no excavation row for F9.
            Assert.Equal(new[] { 1L, 0L }, new[] { "NM = 'ラップルコンクリート'", "NM LIKE '%FF9' AND TANI_NM = 'm3'" }.Select(w => (long)fixture.Execute("R110_" + buken, "SELECT COUNT(*) FROM DokojiHiroi WHERE " + w)));
        }

        [Fact]
        public void WhiteDokojiFusezuInput_by_section_takes_a_section_of_continuous_footings_only()
        {
            const string buken = "FPKutai";
            fixture.CreateBuken(buken);
            // No footing list row is seeded; the continuous footing is taken from the drawing
            // alone.
            fixture.Execute("R110_" + buken, "INSERT INTO KaiKijun (SUICHOKU_KAI_CD, SUIHEI_KAI_CD, KAI_SEQ, KAIDAKA) VALUES ('F', 'F', 0, 1000); UPDATE KeisanJoken SET KBARI_HANCHI_LEN_CALC_TYPE = 1");
            string folder = Path.Combine(K_RC_SERVER.Properties.Settings.Default.DIR_CAD, "FP4");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "FP4.xml"), "<CEnvData><CDk><dGlStdLine>0</dGlStdLine></CDk></CEnvData>");
            // A continuous footing 6000 long and 800 wide, 1000 below GL, in section 2.
            Drawing(folder, "FP4_DK006.xml", "CAFndRt", "<lID>1</lID><cSpType>F</cSpType><cSpMark>FA1</cSpMark><cVfloor>F</cVfloor><cXname>1</cXname><cYname>1</cYname><cKutaiID>2</cKutaiID>"
                + "<dAFndLen>6000</dAFndLen><dAFndW>800</dAFndW><dGlFudLine>1000</dGlFudLine>");
            // Takeoff by section is switched on here, so the takeoff list records the section
            // code.
            XElement request = Req("VmDokojiFusezu", buken, M("DokojiOption", new XElement(U + "KUTAI_KBN_BETSU_FLG", "true")), M("HiroiNm", "基礎土工事"),
                M("JigyoDomaKigoSel"), M("SelectedFusezu", new XElement(U + "FUSEZU_NM", "FP4")));
            request.Element(W + "SelectedBuken").AddBeforeSelf(new XElement(W + "SelectUserInfo", new XElement(U + "LOGIN_ID", 7)));
            Call("P070_DokojiFusezuInput", "WhiteDokojiFusezuInput", request);
            // The takeoff of section 2, which holds only the continuous footing FA1, with its excavation.
            Assert.Equal("2", Convert.ToString(fixture.Execute("R110_" + buken, "SELECT KUTAI_KBN_CD FROM DokojiIchiran")));
            // With no work space, concrete or gravel drawn, every added term is 0.00: 0.80 x 6.00
            // x 1.00.
            Assert.Equal("(0.80+0.00+0.00)*(6.00+0.00+0.00)*(1.00+0.00)", Convert.ToString(fixture.Execute("R110_" + buken, "SELECT CALC_SHIKI FROM DokojiHiroi WHERE NM LIKE '%FFA1' AND TANI_NM = 'm3'")));
        }

        [Fact]
        public void WhiteDokojiFusezuInput_takes_a_chosen_earth_floor_whose_slab_is_not_in_the_section_list()
        {
            const string buken = "FPDoma";
            fixture.CreateBuken(buken);
            fixture.Execute("R110_" + buken, "INSERT INTO KaiKijun (SUICHOKU_KAI_CD, SUIHEI_KAI_CD, KAI_SEQ, KAIDAKA) VALUES ('F', 'F', 0, 1000), ('1F', '2F', 1, 3500);"
                + " UPDATE KeisanJoken SET KBARI_HANCHI_LEN_CALC_TYPE = 1");
            string folder = Path.Combine(K_RC_SERVER.Properties.Settings.Default.DIR_CAD, "FP5");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "FP5.xml"), "<CEnvData><CDk><dGlStdLine>0</dGlStdLine></CDk></CEnvData>");
            // An earth floor of slab D1, with no drawing of the slab section list.
            Drawing(folder, "FP5_DK004.xml", "CDkFlr", "<lFlrID>31</lFlrID><dConcThk>50</dConcThk><dGravelThk>60</dGravelThk><dGlConcUdThk>300</dGlConcUdThk>");
            // The slab's lID 31 is the lFlrID of the earth floor, which links the two. Its 6000 x
            // 4000 area gives the 6.00*4.00 rows.
            Drawing(folder, "FP5_床.xml", "CFlr", "<lID>31</lID><nFlrAreaX>6000</nFlrAreaX><nFlrAreaY>4000</nFlrAreaY><cSpType>S</cSpType><cSpMark>D1</cSpMark><cHfloor>1F</cHfloor><cXname>X1</cXname><cYname>Y1</cYname>");
            XElement request = Req("VmDokojiFusezu", buken, M("DokojiOption", new XElement(U + "KUTAI_KBN_BETSU_FLG", "false")), M("HiroiNm", "土間"),
                M("JigyoDomaKigoSel", Row("UdtJigyoBuiSlab", "KIGO=D1", "SENTAKU_FLG=true")), M("SelectedFusezu", new XElement(U + "FUSEZU_NM", "FP5")));
            request.Element(W + "SelectedBuken").AddBeforeSelf(new XElement(W + "SelectUserInfo", new XElement(U + "LOGIN_ID", 7)));
            Call("P070_DokojiFusezuInput", "WhiteDokojiFusezuInput", request);
            // Its blinding concrete and gravel rows; no GL concrete or fill row, as the slab's depth is not known.
            Assert.Equal("6.00*4.00|6.00*4.00", Convert.ToString(fixture.Execute("R110_" + buken, "SELECT group_concat(CALC_SHIKI, '|') FROM (SELECT CALC_SHIKI FROM DokojiHiroi WHERE DOKOJI_KEY = 1 AND NM LIKE '%SD1' ORDER BY HYOJI_JUN)")));
        }

        [Fact]
        public void WhiteDokojiFusezuInput_with_fill_above_GL_takes_the_full_excavation_into_the_fill()
        {
            const string buken = "FPSohori";
            fixture.CreateBuken(buken);
            fixture.Execute("R110_" + buken, "INSERT INTO KaiKijun (SUICHOKU_KAI_CD, SUIHEI_KAI_CD, KAI_SEQ, KAIDAKA) VALUES ('F', 'F', 0, 1000); UPDATE KeisanJoken SET KBARI_HANCHI_LEN_CALC_TYPE = 1");
            string folder = Path.Combine(K_RC_SERVER.Properties.Settings.Default.DIR_CAD, "FP7");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "FP7.xml"), "<CEnvData><CDk><dGlStdLine>0</dGlStdLine></CDk></CEnvData>");
            // An excavation area of 24 over a distance of 1 with a depth of 1500.
            Drawing(folder, "FP7_DK010.xml", "CAlRt", "<lID>1</lID><nVolCalcCk>0</nVolCalcCk><nMstpFlg>0</nMstpFlg><dAreaMod>24</dAreaMod><dDist>1</dDist><dAreaSize>24</dAreaSize><dDeep>1500</dDeep>");
            // Subtotals by part, and fill 150 above GL.
            XElement request = Req("VmDokojiFusezu", buken, M("DokojiOption", new XElement(U + "KUTAI_KBN_BETSU_FLG", "false"), new XElement(U + "NEKIRI_BUI_BETSU_SHOKEI_ROW_CREATE_FLG", "true"),
                new XElement(U + "UMEMODOSHI_GL_FLG", "true"), new XElement(U + "UMEMODOSHI_GL_HEIGHT", 150)), M("HiroiNm", "基礎土工事"),
                M("JigyoDomaKigoSel"), M("SelectedFusezu", new XElement(U + "FUSEZU_NM", "FP7")));
            request.Element(W + "SelectedBuken").AddBeforeSelf(new XElement(W + "SelectUserInfo", new XElement(U + "LOGIN_ID", 7)));
            Call("P070_DokojiFusezuInput", "WhiteDokojiFusezuInput", request);
            // The full excavation gives its fill row and fill total, and the fill total takes it.
            Assert.Equal("1.00*24.00*1.50|1.00*24.00*0.15", Convert.ToString(fixture.Execute("R110_" + buken, "SELECT group_concat(CALC_SHIKI, '|') FROM (SELECT CALC_SHIKI FROM DokojiHiroi WHERE CALC_SHIKI LIKE '1.00*24.00*%' ORDER BY HYOJI_JUN)")));
            // group_concat returns "=US" only if exactly one row stores that memory symbol; two
            // rows would give "=US,=US".
            Assert.Equal("=US", Convert.ToString(fixture.Execute("R110_" + buken, "SELECT group_concat(MEMORY_KIGO) FROM DokojiHiroi WHERE MEMORY_KIGO = '=US'")));
            // The fill total row's formula refers to the stored US value instead of repeating its
            // figures.
            Assert.Equal("US", Convert.ToString(fixture.Execute("R110_" + buken, "SELECT CALC_SHIKI FROM DokojiHiroi WHERE NM = '     （盛土合計）'")));
        }

        [Fact]
        public void CheckFusezuInput_answers_and_a_drawing_without_members_is_refused()
        {
            fixture.CreateBuken("FPNone");
            // Only the HTTP status is checked, so a body that is not a request still gets an
            // answer.
            Assert.Equal(System.Net.HttpStatusCode.OK, fixture.Post("P070_DokojiFusezuInput", "CheckFusezuInput", new XElement("x")).Http);
            string folder = Path.Combine(K_RC_SERVER.Properties.Settings.Default.DIR_CAD, "FP2");
            Directory.CreateDirectory(folder);
            // A settings file with no members, so the drawing holds nothing the takeoff can use.
            File.WriteAllText(Path.Combine(folder, "FP2.xml"), "<CEnvData />");
            fixture.Execute("R110_FPNone", "UPDATE KeisanJoken SET KBARI_HANCHI_LEN_CALC_TYPE = 1");
            // A drawing with its settings but no foundation, beam, slab or excavation: refused without a message, and no takeoff is written.
            Call("P070_DokojiFusezuInput", "WhiteDokojiFusezuInput", Req("VmDokojiFusezu", "FPNone", M("DokojiOption", new XElement(U + "KUTAI_KBN_BETSU_FLG", "false")),
                M("JigyoDomaKigoSel"), M("SelectedFusezu", new XElement(U + "FUSEZU_NM", "FP2"))), "6");
            // The refusal leaves no takeoff header row behind.
            Assert.Equal(0L, fixture.Execute("R110_FPNone", "SELECT COUNT(*) FROM DokojiIchiran"));
        }
    }
}
