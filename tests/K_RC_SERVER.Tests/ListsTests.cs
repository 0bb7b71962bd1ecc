/*
 * Tests of the member list services. Each test creates a property database and saves two rows
 * through Write{list}, then reads them back. Lists with criteria also get floors and criteria rows
 * inserted by SQL after the save and before Read…Kijun, which is posted with a selected row.
 * Requests are XML built from the connection followed by members sorted by name. Answers are read
 * by row type, and nil members come back as null. Some tests also query the property database
 * directly: the void index after CreateListIndex, and a length stored in metres.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace K_RC_SERVER.Tests
{
    /// <summary>The member lists (K010 to K140): each saves rows, reads them back, and reads the criteria of a selected row where its contract has them.</summary>
    [Collection("services")]
    public class ListsTests
    {
        private static readonly XNamespace W = ServiceFixture.WebServiceNs;
        private static readonly XNamespace U = ServiceFixture.UserDataTypeNs;
        /// <summary>
        /// The view-model contract namespace: read requests (Vm{list}), their Select{list} row and
        /// the returned Kijun{list} member live here, while write requests use W.
        /// </summary>
        private static readonly XNamespace V = "http://schemas.datacontract.org/2004/07/K_RC_COMMON_LIB.DataObject.ViewModel";
        private readonly ServiceFixture fixture;

        public ListsTests(ServiceFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>A request of the given namespace: the connection, then its members in DataContract order.</summary>
        private static XElement Req(XNamespace ns, string type, params XElement[] members)
        {
            // The connection stays first and is not sorted; only the members are ordered,
            // ordinally. For a write, DokuritsuKisoList, ListDispNum and SelectedBuken come out in
            // that order. Uppercase sorts before lowercase, so Select{list} precedes
            // SelectedBuken.
            return new XElement(ns + type, ServiceFixture.Connection(), members.OrderBy(e => e.Name.LocalName, StringComparer.Ordinal));
        }

        /// <summary>A row (an element of a user data type) from "NAME=value" pairs.</summary>
        private static XElement Row(XName name, params string[] fields)
        {
            // Fields are sorted by name, so "UPDATE_CD=I","KIGO=A" serialise as KIGO then
            // UPDATE_CD. Each pair needs an '=', and only the text up to a second '=' becomes the
            // value. The element name comes from the caller while the fields are always in U.
            return new XElement(name, fields.Select(f => new XElement(U + f.Split('=')[0], f.Split('=')[1])).OrderBy(e => e.Name.LocalName, StringComparer.Ordinal));
        }

        private static XElement Buken(XNamespace ns, string name)
        {
            // The caller picks the namespace: W for Ws…Inf writes, V for Vm… reads, while BUKEN_NM
            // is always in U.
            return new XElement(ns + "SelectedBuken", new XElement(U + "BUKEN_NM", name));
        }

        /// <summary>The text of a member, null where it is absent or nil.</summary>
        private static string Val(XElement member)
        {
            // Returning null for xsi:nil (not the empty string) lets assertions tell a nil member
            // from an empty one.
            return member == null || (string)member.Attribute(XNamespace.Get("http://www.w3.org/2001/XMLSchema-instance") + "nil") == "true" ? null : member.Value;
        }

        private static string[] Col(ServiceFixture.Answer answer, string rowType, string member)
        {
            // Rows are found at any depth in document order. A row lacking the member gives null,
            // so the array has one entry per row.
            return answer.Body.Descendants(U + rowType).Select(r => Val(r.Element(U + member))).ToArray();
        }

        private static string Kijun(ServiceFixture.Answer answer, string list, string member)
        {
            // Kijun{list} must sit directly under the body; if it is missing, the chained Element
            // call throws instead of returning null.
            return Val(answer.Body.Element(V + "Kijun" + list).Element(U + member));
        }

        /// <summary>Saves two rows (KIGO A and B, UPDATE_CD I) in the request member (list, or member: its rows are of type Udt + member without "Data") through Write{list}, then reads the list through Read{list} (or read).</summary>
        private ServiceFixture.Answer SaveTwoAndRead(string service, string list, string buken, string member = null, string read = null, params string[] fields)
        {
            // The row type drops every "Data" from the member name: ChikakabeListData gives
            // UdtChikakabeList, while ZatsuShiryoListDisp stays UdtZatsuShiryoListDisp.
            string rowType = "Udt" + (member ?? list).Replace("Data", "");
            // The rows carry no KEY, so the service assigns one. KIGO A is sent before B, and the
            // extra fields are the same on both rows.
            ServiceFixture.Answer write = fixture.Post(service, "Write" + list, Req(W, "Ws" + list + "Inf", Buken(W, buken), new XElement(W + "ListDispNum"),
                new XElement(W + (member ?? list), Row(U + rowType, new[] { "UPDATE_CD=I", "KIGO=A" }.Concat(fields).ToArray()), Row(U + rowType, new[] { "UPDATE_CD=I", "KIGO=B" }.Concat(fields).ToArray()))));
            // The save must succeed before the read, otherwise the read assertions would run on an
            // empty list.
            Assert.Equal("0", write.Status);
            // The read carries only the selected property, so it returns the whole list.
            ServiceFixture.Answer answer = fixture.Post(service, read ?? "Read" + list, Req(V, "Vm" + list, Buken(V, buken)));
            Assert.Equal("0", answer.Status);
            return answer;
        }

        /// <summary>Reads the criteria of a selected row (fields of Select{list}); the defaults come back in Kijun{list}.</summary>
        private ServiceFixture.Answer ReadKijun(string service, string operation, string list, string buken, params string[] selected)
        {
            // An empty Kijun{list} element is sent for the service to fill. The Select{list} row
            // holds the fields that decide which criteria apply, such as the floor code.
            ServiceFixture.Answer answer = fixture.Post(service, operation, Req(V, "Vm" + list, Buken(V, buken), Row(V + ("Select" + list), selected), new XElement(V + ("Kijun" + list))));
            Assert.Equal("0", answer.Status);
            return answer;
        }

        private void Floors(string buken)
        {
            // Two floors are defined, each with a vertical and a horizontal code and its own
            // concrete strength: 1F is 21, 2F is 27, R1 is 24 and R2 is 30. The tests select by
            // either code: 2F gives 27, R2 gives 30.
            fixture.Execute("R110_" + buken, "INSERT INTO KaiKijun (SUICHOKU_KAI_CD, SUICHOKU_KAI_CON_KYODO_CD, SUIHEI_KAI_CD, SUIHEI_KAI_CON_KYODO_CD) VALUES ('1F', '21', 'R1', '24'), ('2F', '27', 'R2', '30')");
        }

        [Fact]
        public void DokuritsuKisoList_saves_reads_and_takes_the_floor_strength()
        {
            fixture.CreateBuken("LK010");
            ServiceFixture.Answer read = SaveTwoAndRead("K010_DokuritsuKisoList", "DokuritsuKisoList", "LK010");
            Floors("LK010");
            ServiceFixture.Answer kijun = ReadKijun("K010_DokuritsuKisoList", "ReadDokuritsuKisoListKijun", "DokuritsuKisoList", "LK010", "KAI_CD_S=2F");

            Assert.Equal(new[] { "A", "B" }, Col(read, "UdtDokuritsuKisoList", "KIGO"));
            // The keys follow the save order: A got 1, B got 2.
            Assert.Equal(new[] { "1", "2" }, Col(read, "UdtDokuritsuKisoList", "KEY"));
            Assert.Equal("27", Kijun(kijun, "DokuritsuKisoList", "CON_KYODO_CD"));
        }

        [Fact]
        public void RenzokuKisoList_saves_reads_and_takes_the_floor_strength()
        {
            fixture.CreateBuken("LK011");
            // The rows name floor 1F before any floor exists, and the save still succeeds.
            ServiceFixture.Answer read = SaveTwoAndRead("K011_RenzokuKisoList", "RenzokuKisoList", "LK011", null, null, "KAI_CD_S=1F");
            Floors("LK011");
            ServiceFixture.Answer kijun = ReadKijun("K011_RenzokuKisoList", "ReadRenzokuKisoListKijun", "RenzokuKisoList", "LK011", "KAI_CD_S=1F");

            Assert.Equal(new[] { "1F", "1F" }, Col(read, "UdtRenzokuKisoList", "KAI_CD_S"));
            Assert.Equal("21", Kijun(kijun, "RenzokuKisoList", "CON_KYODO_CD"));
        }

        [Fact]
        public void HashiraList_updates_deletes_and_takes_the_hoop_criteria()
        {
            fixture.CreateBuken("LK020");
            SaveTwoAndRead("K020_HashiraList", "HashiraList", "LK020");
            // In one write, row KEY 1 is updated to C1 with an 800 mm section and row KEY 2 is
            // deleted. The write answer itself carries the resulting list, which is asserted
            // below.
            ServiceFixture.Answer write = fixture.Post("K020_HashiraList", "WriteHashiraList", Req(W, "WsHashiraListInf", Buken(W, "LK020"), new XElement(W + "ListDispNum"),
                new XElement(W + "HashiraList", Row(U + "UdtHashiraList", "UPDATE_CD=U", "KEY=1", "KIGO=C1", "X_DANMEN_SUNPO=800"), Row(U + "UdtHashiraList", "UPDATE_CD=D", "KEY=2"))));
            Floors("LK020");
            // The general hoop, joint hoop and diagonal criteria get distinct values so each can
            // be traced to its member in the answer.
            fixture.Execute("R110_LK020", "INSERT INTO HashiraKijun (IPAN_HOOP_TYPE_KBN, IPAN_HOOP_KEI, IPAN_HOOP_PITCH, SHIGUCHI_HOOP_TYPE_KBN, SHIGUCHI_HOOP_KEI, SHIGUCHI_HOOP_PITCH, DAIYA_TYPE_KBN, DAIYA_KEI, DAIYA_PITCH) VALUES ('1', 13, 100, '2', 10, 150, 'X', 16, 300)");
            ServiceFixture.Answer kijun = ReadKijun("K020_HashiraList", "ReadsHashiraListKijun", "HashiraList", "LK020", "KAI_CD_S=1F");

            Assert.Equal("0", write.Status);
            Assert.Equal(new[] { "C1" }, Col(write, "UdtHashiraList", "KIGO"));
            Assert.Equal(new[] { "800" }, Col(write, "UdtHashiraList", "X_DANMEN_SUNPO"));
            // The general hoop diameter 13 and pitch 100 and the joint hoop pitch 150 come
            // through; strength 21 comes from floor 1F. DAIYA_KEI comes back nil although 16 was
            // inserted.
            Assert.Equal(new[] { "13", "100", "150", "21", null }, new[] { "HOOP_IPAN_GAISHU_KEI", "HOOP_IPAN_GAISHU_PITCH", "HOOP_SHIGUCHI_GAISHU_PITCH", "CON_KYODO_CD", "DAIYA_KEI" }.Select(m => Kijun(kijun, "HashiraList", m)));
        }

        [Fact]
        public void HariList_saves_reads_and_takes_the_foundation_beam_criteria()
        {
            fixture.CreateBuken("LK030");
            ServiceFixture.Answer read = SaveTwoAndRead("K030_HariList", "HariList", "LK030", null, null, "BUI_MOJI=FG", "HARI_SEI=900");
            Floors("LK030");
            // Inner-girder (IBARI) and foundation-girder (KBARI) stirrups get different values.
            fixture.Execute("R110_LK030", "INSERT INTO HariKijun (IBARI_GAI_ST_KEI, IBARI_GAI_ST_PITCH, KBARI_GAI_ST_KEI, KBARI_GAI_ST_PITCH, KBARI_HABADOME_KEI, KBARI_HABADOME_PITCH) VALUES (10, 200, 13, 150, 10, 1000)");
            ServiceFixture.Answer kijun = ReadKijun("K030_HariList", "ReadsHariListKijun", "HariList", "LK030", "KAI_CD_S=R2", "BUI_MOJI=FG");

            Assert.Equal(new[] { "900", "900" }, Col(read, "UdtHariList", "HARI_SEI"));
            // The row selects BUI_MOJI FG, so the KBARI values 13, 150 and 1000 are returned, not
            // the IBARI 10 and 200, and floor R2 gives strength 30.
            Assert.Equal(new[] { "13", "150", "1000", "30" }, new[] { "GAI_GAISHU_ST_KEI", "GAI_GAISHU_ST_PITCH", "HABADOME_PITCH", "CON_KYODO_CD" }.Select(m => Kijun(kijun, "HariList", m)));
        }

        [Fact]
        public void YukaList_saves_reads_and_takes_the_slab_kind_defaults()
        {
            fixture.CreateBuken("LK040");
            ServiceFixture.Answer read = SaveTwoAndRead("K040_YukaList", "YukaList", "LK040", null, null, "YUKA_SHUBETSU_KBN=3");
            Floors("LK040");
            // Only the kind-3 columns match the selected slab kind; OMNIA_ATSU_5 belongs to kind
            // 5.
            fixture.Execute("R110_LK040", "UPDATE KeisanJoken SET KAKARI_3 = 30, GEN_ATSU_3 = 20, OMNIA_ATSU_5 = 60");
            ServiceFixture.Answer kijun = ReadKijun("K040_YukaList", "ReadYukaListKijun", "YukaList", "LK040", "KAI_CD_S=R1", "YUKA_SHUBETSU_KBN=3");

            Assert.Equal(new[] { "3", "3" }, Col(read, "UdtYukaList", "YUKA_SHUBETSU_KBN"));
            // Kind 3 gives KAKARI 30 and DECK_GEN_ATSU 20, while OMNIA_ATSU stays nil because only
            // a kind-5 value was set.
            Assert.Equal(new[] { "30", "20", null, "24" }, new[] { "KAKARI", "DECK_GEN_ATSU", "OMNIA_ATSU", "CON_KYODO_CD" }.Select(m => Kijun(kijun, "YukaList", m)));
        }

        [Fact]
        public void VoidList_saves_and_reads_and_makes_the_index_of_the_calculation()
        {
            fixture.CreateBuken("LK050");
            ServiceFixture.Answer read = SaveTwoAndRead("K050_VoidList", "VoidList", "LK050", null, null, "KAI_CD_S=R1", "CHOHEN_HABADOME_A_KEI=10", "TANPEN_UWA_A_PITCH=200");
            // This floor row links horizontal code R1 to KAI_SEQ 1; CreateListIndex puts the saved
            // rows under that sequence.
            fixture.Execute("R110_LK050", "INSERT INTO KaiKijun (KAI_SEQ, SUIHEI_KAI_CD) VALUES (1, 'R1')");
            Assert.Equal("0", fixture.Post("N010_Keisan", "CreateListIndex", Req(W, "WsStringData", Buken(W, "LK050"))).Status);

            Assert.Equal(new[] { "A", "B" }, Col(read, "UdtVoidList", "KIGO"));
            Assert.Equal(new[] { "10", "10" }, Col(read, "UdtVoidList", "CHOHEN_HABADOME_A_KEI"));
            // The index converts the 200 mm pitch to 0.2 m and keeps the diameter as is;
            // group_concat joins the rows with its default comma.
            Assert.Equal("A 10 0.2,B 10 0.2", fixture.Execute("R110_LK050", "SELECT group_concat(KIGO || ' ' || CHOHEN_HABADOME_A_KEI || ' ' || TANPEN_UWA_A_PITCH_METER) FROM VoidListIndex WHERE KAI_SEQ = 1"));
        }

        [Fact]
        public void KabeList_saves_reads_and_takes_the_opening_criteria()
        {
            fixture.CreateBuken("LK070");
            ServiceFixture.Answer read = SaveTwoAndRead("K070_KabeList", "KabeList", "LK070");
            Floors("LK070");
            // Values increase column by column (10, 1000, 13, 2, 16, …), so each returned member
            // shows which inserted column it came from.
            fixture.Execute("R110_LK070", "INSERT INTO KabeKijun (HABADOME_KEI, HABADOME_PITCH, TATE_KAIKO_KEI, TATE_KAIKO_HON, YOKO_KAIKO_KEI, YOKO_KAIKO_HON, NANA_KAIKO_KEI, NANA_KAIKO_HON, JOGE_CORNER_KEI, JOGE_CORNER_HON, TATE_CORNER_KEI, TATE_CORNER_HON) VALUES (10, 1000, 13, 2, 16, 3, 19, 4, 22, 5, 25, 6)");
            ServiceFixture.Answer kijun = ReadKijun("K070_KabeList", "ReadKabeListKijun", "KabeList", "LK070", "KAI_CD_S=2F", "TATE_KAIKO_2_HOKYO_KEI=13");

            Assert.Equal(new[] { "A", "B" }, Col(read, "UdtKabeList", "KIGO"));
            // The second vertical reinforcement is set on the selected row, so it keeps the criteria; the second horizontal one is not, so it is cleared.
            Assert.Equal(new[] { "13", "13", null, "22", "25", "27" }, new[] { "TATE_KAIKO_1_HOKYO_KEI", "TATE_KAIKO_2_HOKYO_KEI", "YOKO_KAIKO_2_HOKYO_KEI", "KABU_CORNER_KEI", "KOSA_CORNER_KEI", "CON_KYODO_CD" }.Select(m => Kijun(kijun, "KabeList", m)));
        }

        [Fact]
        public void ChikakabeList_saves_reads_and_takes_the_width_stop_criteria()
        {
            fixture.CreateBuken("LK080");
            // The request member is ChikakabeListData, while the rows and the read answer use
            // UdtChikakabeList.
            ServiceFixture.Answer read = SaveTwoAndRead("K080_ChikakabeList", "ChikakabeList", "LK080", "ChikakabeListData");
            Floors("LK080");
            fixture.Execute("R110_LK080", "INSERT INTO KabeKijun (HABADOME_KEI, HABADOME_PITCH) VALUES (13, 900)");
            ServiceFixture.Answer kijun = ReadKijun("K080_ChikakabeList", "ReadChikakabeListKijun", "ChikakabeList", "LK080", "KAI_CD_S=1F");

            Assert.Equal(new[] { "A", "B" }, Col(read, "UdtChikakabeList", "KIGO"));
            // The width-stop diameter and pitch come from KabeKijun, and floor 1F supplies
            // strength 21.
            Assert.Equal(new[] { "13", "900", "21" }, new[] { "HABADOME_KEI", "HABADOME_PITCH", "CON_KYODO_CD" }.Select(m => Kijun(kijun, "ChikakabeList", m)));
        }

        [Fact]
        public void TateguList_saves_and_reads()
        {
            fixture.CreateBuken("LK090");
            ServiceFixture.Answer read = SaveTwoAndRead("K090_TateguList", "TateguList", "LK090", null, null, "SUNPO_W=1800");

            Assert.Equal(new[] { "A", "B" }, Col(read, "UdtTateguList", "KIGO"));
            Assert.Equal(new[] { "1800", "1800" }, Col(read, "UdtTateguList", "SUNPO_W"));
        }

        [Fact]
        public void KaidanList_saves_reads_and_takes_the_floor_strength()
        {
            fixture.CreateBuken("LK100");
            ServiceFixture.Answer read = SaveTwoAndRead("K100_KaidanList", "KaidanList", "LK100");
            Floors("LK100");
            ServiceFixture.Answer kijun = ReadKijun("K100_KaidanList", "ReadKaidanListKijun", "KaidanList", "LK100", "KAI_CD_S=2F");

            Assert.Equal(new[] { "A", "B" }, Col(read, "UdtKaidanList", "KIGO"));
            Assert.Equal("27", Kijun(kijun, "KaidanList", "CON_KYODO_CD"));
        }

        [Fact]
        public void ZatsuShiryoList_stores_millimetres_as_metres_and_shows_them_again()
        {
            fixture.CreateBuken("LK110");
            // This list is saved and read through its display member and ReadZatsuShiryoListDisp
            // rather than ZatsuShiryoList.
            ServiceFixture.Answer read = SaveTwoAndRead("K110_ZatsuShiryoList", "ZatsuShiryoList", "LK110", "ZatsuShiryoListDisp", "ReadZatsuShiryoListDisp", "KIJUN_SUNPO_LEN_1=1500", "TEKIN_LEN=250");

            Assert.Equal(new[] { "A", "B" }, Col(read, "UdtZatsuShiryoListDisp", "KIGO"));
            // Comparing as decimals accepts any textual form of 1500 that the display returns.
            Assert.Equal(new[] { 1500m, 1500m }, Col(read, "UdtZatsuShiryoListDisp", "KIJUN_SUNPO_LEN_1").Select(decimal.Parse));
            // TEKIN_LEN sent as 250 mm is stored in the list table as 0.25 m.
            Assert.Equal(0.25, Convert.ToDouble(fixture.Execute("R110_LK110", "SELECT TEKIN_LEN FROM ZatsuShiryoList WHERE KIGO = 'A'")));
        }

        [Fact]
        public void ParapetList_saves_reads_and_writes_the_anchorage_formulas()
        {
            fixture.CreateBuken("LK120");
            ServiceFixture.Answer read = SaveTwoAndRead("K120_ParapetList", "ParapetList", "LK120");
            Floors("LK120");
            fixture.Execute("R110_LK120", "INSERT INTO ZatsuKijun (TATEKIN_TEI_TYPE, TATEKIN_TEI_KBAI, AGO_TATEKIN_TEI_TYPE, AGO_TATEKIN_TEI_LEN) VALUES (2, 40, 3, 0.5)");
            ServiceFixture.Answer kijun = ReadKijun("K120_ParapetList", "ReadParapetListKijun", "ParapetList", "LK120", "KAI_CD_S=1F");

            Assert.Equal(new[] { "A", "B" }, Col(read, "UdtParapetList", "KIGO"));
            // Anchorage type 2 with multiple 40 comes back as the formula text "40D".
            Assert.Equal("40D", Kijun(kijun, "ParapetList", "TATEKIN_TEI_LEN_SHIKI"));
            // Type 3 with a stored length of 0.5 comes back as 500, shown in millimetres.
            Assert.Equal(500m, decimal.Parse(Kijun(kijun, "ParapetList", "AGO_TATEKIN_TEI_LEN_SHIKI")));
        }

        [Fact]
        public void SleeveList_saves_and_reads()
        {
            fixture.CreateBuken("LK130");
            ServiceFixture.Answer read = SaveTwoAndRead("K130_SleeveList", "SleeveList", "LK130", null, null, "SLEEVE_KIGO=S1", "CHOKEI=150");

            // The rows were saved with CHOKEI 150, and the read returns that value on both rows.
            Assert.Equal(new[] { "150", "150" }, Col(read, "UdtSleeveList", "CHOKEI"));
        }

        [Fact]
        public void YukaHanyoList_saves_and_reads()
        {
            fixture.CreateBuken("LK140");
            ServiceFixture.Answer read = SaveTwoAndRead("K140_YukaHanyoList", "YukaHanyoList", "LK140", null, null, "SHIRYO_MENSEKI=12.5");

            Assert.Equal(new[] { "12.5", "12.5" }, Col(read, "UdtYukaHanyoList", "SHIRYO_MENSEKI"));
        }
    }
}
