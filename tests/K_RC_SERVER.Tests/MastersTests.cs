/*
 * Drives the master-maintenance services (E010-E110) and the master save/load services (E080,
 * F050) end to end. It posts DataContract-shaped XML, then checks either what comes back or what
 * lands in the database. Req, Row and Members build the requests: each type's members go in
 * ordinal name order, after the connection and the selected property. Values and ZipEntries pull
 * fields out of the answers. Most tests call fixture.CreateBuken to get their own R110_<name>
 * property database, while an empty property name works on the master. Many tests write a set of
 * rows and then read them back through the matching Read operation.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Xunit;

namespace K_RC_SERVER.Tests
{
    /// <summary>Master maintenance (E010-E110) and master save and load (E080, F050) through the running program.</summary>
    [Collection("services")]
    public class MastersTests
    {
        /// <summary>
        /// Namespaces of the request types (W), row types (U), view models (V) and the rows of the
        /// SS save/load types (SS). Element names are matched together with their namespace, so
        /// each element must be built in the namespace its type uses.
        /// </summary>
        private static readonly XNamespace W = ServiceFixture.WebServiceNs;
        private static readonly XNamespace U = ServiceFixture.UserDataTypeNs;
        private static readonly XNamespace V = "http://schemas.datacontract.org/2004/07/K_RC_COMMON_LIB.DataObject.ViewModel";
        private static readonly XNamespace SS = "http://schemas.datacontract.org/2004/07/K_RC_COMMON_LIB.DataObject.UserDataTypeSS";
        private readonly ServiceFixture fixture;

        public MastersTests(ServiceFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>Name/value pairs as the elements of <paramref name="ns"/>, in DataContract (ordinal name) order.</summary>
        private static XElement[] Members(XNamespace ns, object[] pairs)
        {
            // Reads pairs as name, value, name, value; an odd trailing name is dropped by the
            // integer division. Example: ZAI_CD, HENKO_NM, SENTAKU_FLG sort ordinally to HENKO_NM,
            // SENTAKU_FLG, ZAI_CD. A value that is an XElement, an array of them or an element
            // sequence becomes the member's children, which is how list members carry their rows.
            return Enumerable.Range(0, pairs.Length / 2)
                .Select(i => new XElement(ns + (string)pairs[2 * i], pairs[2 * i + 1]))
                .OrderBy(e => e.Name.LocalName, StringComparer.Ordinal).ToArray();
        }

        /// <summary>A row of a user data type.</summary>
        private static XElement Row(XNamespace ns, string type, params object[] pairs)
        {
            // The type name becomes the row's element name, e.g. UdtBuiNm rows inside the BuiNm
            // list.
            return new XElement(ns + type, Members(ns, pairs));
        }

        /// <summary>A request on the property database R110_<paramref name="buken"/>, or on the master where it is empty (as master maintenance runs).</summary>
        private static XElement Req(XNamespace ns, string type, string buken, params object[] pairs)
        {
            // Connection and SelectedBuken are written ahead of the sorted members and are not
            // part of the sort in Members. The property name goes into a U-namespace BUKEN_NM
            // element.
            return new XElement(ns + type, ServiceFixture.Connection(),
                new XElement(W + "SelectedBuken", new XElement(U + "BUKEN_NM", buken)), Members(ns, pairs));
        }

        /// <summary>The values of one field in the rows of the list <paramref name="list"/> of an answer.</summary>
        private static string[] Values(XElement body, string list, string field)
        {
            // Matches the list and the field by local name only, ignoring namespaces. Each child
            // of the list is one row. First throws when the list or a row's field is absent, so a
            // missing field fails the test.
            return body.Elements().First(e => e.Name.LocalName == list).Elements()
                .Select(r => r.Elements().First(e => e.Name.LocalName == field).Value).ToArray();
        }

        /// <summary>The files of a zip archive (deflated or stored) and their text, read from the local headers.</summary>
        private static System.Collections.Generic.Dictionary<string, string> ZipEntries(byte[] zip)
        {
            var files = new System.Collections.Generic.Dictionary<string, string>();
            // Walks the local file headers from the start while the four bytes at 'at' are the ZIP
            // local-header signature; the first record of any other kind, such as the central
            // directory, ends the loop.
            for (int at = 0; BitConverter.ToUInt32(zip, at) == 0x04034b50;)
            {
                // Offsets follow the ZIP local header: compression method at 8, compressed size at
                // 18, name length at 26, extra-field length at 28, and the name itself at 30.
                int method = BitConverter.ToUInt16(zip, at + 8), size = BitConverter.ToInt32(zip, at + 18);
                // Example: a header at 0 with a 20-byte name and no extra field has its data at
                // 50; with a size of 100, the next header is read at 150.
                int nameLength = BitConverter.ToUInt16(zip, at + 26), start = at + 30 + nameLength + BitConverter.ToUInt16(zip, at + 28);
                Stream data = new MemoryStream(zip, start, size);
                // Method 8 is deflate, which DeflateStream reads as raw deflate data; any other
                // method is read as stored bytes. Either way the text is decoded as UTF-8.
                using (var reader = new StreamReader(method == 8 ? new DeflateStream(data, CompressionMode.Decompress) : data, Encoding.UTF8))
                {
                    // If an entry name repeats, the later file's text replaces the earlier one.
                    files[Encoding.UTF8.GetString(zip, at + 30, nameLength)] = reader.ReadToEnd();
                }
                at = start + size;
            }
            return files;
        }

        [Fact]
        public void MeishoSetei_saves_the_material_lists_and_reads_them_back()
        {
            // Writes one row to each of five material lists on this test's own property database.
            // It then reads them with a request that names only the property, and checks some of
            // the names and codes it wrote.
            fixture.CreateBuken("MST_MEI1");
            XElement vm = Req(V, "VmZairyoSeteiInf", "MST_MEI1",
                "TekinZaishu", Row(U, "UdtTekinZaishu", "ZAI_CD", "SD390", "HENKO_NM", "high", "SENTAKU_FLG", true),
                "ConKyodo", Row(U, "UdtConKyodo", "CON_KYODO_CD", "Fc27", "HENKO_NM", "27"),
                "KatawakuShubetsu", Row(U, "UdtKatawakuShubetsu", "KATASHU_CD", "K1"),
                "WireZaishu", Row(U, "UdtWireZaishu", "WIRE_CD", "W6"),
                "YosetsuZaishu", Row(U, "UdtYosetsuZaishu", "YOSETSU_CD", "Y4", "HENKO_NM", "rod"));

            ServiceFixture.Answer write = fixture.Post("E010_MeishoMaster", "WriteMeishoSetei", vm);
            ServiceFixture.Answer read = fixture.Post("E010_MeishoMaster", "ReadMeishoSetei", Req(V, "VmZairyoSeteiInf", "MST_MEI1"));

            Assert.Equal("0", write.Status);
            Assert.Equal("0", read.Status);
            Assert.Equal(new[] { "high" }, Values(read.Body, "TekinZaishu", "HENKO_NM"));
            Assert.Equal(new[] { "Fc27" }, Values(read.Body, "ConKyodo", "CON_KYODO_CD"));
            Assert.Equal(new[] { "rod" }, Values(read.Body, "YosetsuZaishu", "HENKO_NM"));
        }

        [Fact]
        public void MeishoToroku_saves_the_names_and_reads_the_parts_in_their_order()
        {
            // An empty property name points both the write and the read at the master. The BuiNm
            // rows are given with SEQ 2 before SEQ 1.
            XElement vm = Req(V, "VmMeishoTorokuInf", "",
                "YoutoNm", Row(U, "UdtYoutoNm", "YOTO_CD", 3, "YOTO_NM", "office"),
                "KozoNm", Row(U, "UdtKozoNm", "KOZO_CD", 1, "KOZO_NM", "RC"),
                "CalcKijunNm", Row(U, "UdtCalcKijunNm", "CALC_KIJUN_CD", "21", "NM", "standard 21"),
                "KuniKijunNm", Row(U, "UdtKuniKijunNm", "KUNI_CD", "SG", "KUNI_NM", "Singapore"),
                "BuiNm", new[] { Row(U, "UdtBuiNm", "BUI_CD", 4, "BUI_MOJI", "G", "SEQ", 2), Row(U, "UdtBuiNm", "BUI_CD", 3, "BUI_MOJI", "C", "SEQ", 1) });

            ServiceFixture.Answer write = fixture.Post("E010_MeishoMaster", "WriteMeishoToroku", vm);
            ServiceFixture.Answer read = fixture.Post("E010_MeishoMaster", "ReadMeishoToroku", Req(V, "VmMeishoTorokuInf", ""));

            Assert.Equal("0", write.Status);
            Assert.Equal("0", read.Status);
            // The read returns BuiNm by SEQ, so C (SEQ 1) comes before G (SEQ 2), the reverse of
            // the written order.
            Assert.Equal(new[] { "C", "G" }, Values(read.Body, "BuiNm", "BUI_MOJI"));
            Assert.Equal(new[] { "Singapore" }, Values(read.Body, "KuniKijunNm", "KUNI_NM"));
            Assert.Equal(new[] { "standard 21" }, Values(read.Body, "CalcKijunNm", "NM"));
        }

        [Fact]
        public void ReadCalcKijunNM_lists_the_standards_of_the_property()
        {
            fixture.CreateBuken("MST_CKN");
            // Rows go straight into the property's database; the answer body is the row list
            // itself, one element with an NM per row.
            fixture.Execute("R110_MST_CKN", "INSERT INTO CalcKijunNm (CALC_KIJUN_CD, NM) VALUES ('31', 'own'), ('32', 'other')");

            ServiceFixture.Answer answer = fixture.Post("E020_CalcKijunBetsu", "ReadCalcKijunNM", Req(W, "RcWsBase", "MST_CKN"));

            Assert.Equal("0", answer.Status);
            Assert.Equal(new[] { "own", "other" }, answer.Body.Elements().Select(r => r.Element(U + "NM").Value));
        }

        [Theory]
        [InlineData("Hari", "IBARI_GAI_ST_KEI")]
        [InlineData("Kiso", "KOBAI_WAKU_CONF_KEISU_1")]
        [InlineData("Hashira", "IPAN_HOOP_KEI")]
        [InlineData("Yuka", "SLAB_TGT_KEISU_1")]
        [InlineData("Kabe", "HABADOME_KEI")]
        [InlineData("Kaidan", "NIHEN_UWA_TOSHI_TEI_TYPE")]
        [InlineData("Zatsu", "TATEKIN_TEI_TYPE")]
        public void Kijun_of_a_standard_is_saved_and_read_back(string bui, string field)
        {
            // For bui "Hari" the property is MST_KJ_Hari, and every other name follows from
            // HariKijun: VmHariKijun, UdtHariKijun, WriteHariKijun, ReadHariKijun.
            string buken = "MST_KJ_" + bui, list = bui + "Kijun";
            fixture.CreateBuken(buken);
            // Saves standards 41 and 42 with field values 13 and 16. Reading 42 must return only
            // its own row, so a read that ignored CalcKijunCd would fail on Single.
            XElement write = Req(V, "Vm" + list, buken, "CalcKijunCd", "41",
                list, new[] { Row(U, "Udt" + list, "CALC_KIJUN_CD", "41", field, 13), Row(U, "Udt" + list, "CALC_KIJUN_CD", "42", field, 16) });

            ServiceFixture.Answer saved = fixture.Post("E020_CalcKijunBetsu", "Write" + list, write);
            ServiceFixture.Answer read = fixture.Post("E020_CalcKijunBetsu", "Read" + list, Req(V, "Vm" + list, buken, "CalcKijunCd", "42"));

            Assert.Equal("0", saved.Status);
            Assert.Equal("0", read.Status);
            // decimal.Parse compares the value as a number, whatever decimal places the answer
            // writes.
            Assert.Equal(16m, decimal.Parse(Values(read.Body, list, field).Single()));
        }

        [Fact]
        public void CopyCalcKijun_copies_the_criteria_of_one_standard_to_another()
        {
            // Writes standard 51 on the master; this call's answer is not asserted, only the copy
            // and the read.
            fixture.Post("E020_CalcKijunBetsu", "WriteZatsuKijun", Req(V, "VmZatsuKijun", "",
                "ZatsuKijun", Row(U, "UdtZatsuKijun", "CALC_KIJUN_CD", "51", "TATEKIN_TEI_KBAI", 35)));

            // Copies 51 to 52 with CopyTargetKbn 0; 52 is then read to find the TATEKIN_TEI_KBAI
            // written for 51.
            ServiceFixture.Answer copy = fixture.Post("E020_CalcKijunBetsu", "CopyCalcKijun", Req(W, "WsCalcKijunCopyInf", "",
                "CopyFromCalcKijunCode", "51", "CopyTargetKbn", 0, "CopyToCalcKijunCode", "52"));
            ServiceFixture.Answer read = fixture.Post("E020_CalcKijunBetsu", "ReadZatsuKijun", Req(V, "VmZatsuKijun", "", "CalcKijunCd", "52"));

            Assert.Equal("0", copy.Status);
            Assert.Equal(new[] { "35" }, Values(read.Body, "ZatsuKijun", "TATEKIN_TEI_KBAI"));
        }

        [Theory]
        [InlineData("E020_CalcKijunBetsu", "WriteTaniJuryo", "WsTaniJuryoInf", "TaniJuryodata", "UdtTaniJuryo", "JURYO", "ReadTaniJuryoMaintenance", "VmTaniJuryoMaintenance", "TaniJuryoMaintenanceData", "KijunCd", "KIJUN_CD", "61")]
        [InlineData("E020_CalcKijunBetsu", "WriteFook", "WsFookInf", "Fookdata", "UdtFook", "FOOK_LEN", "ReadFookMaintenance", "VmFookMaintenance", "FookMaintenanceData", "KijunCd", "KIJUN_CD", "61")]
        [InlineData("E040_LossRt", "WriteLossRt", "WsLossRtInf", "LossRTdata", "UdtLossRt", "LOSS_RT", "ReadLossRtMaintenance", "VmLossRtMaintenance", "LossRtMaintenanceData", "Kokusaiflg", "KOKUSAI_FLG", "true")]
        public void Bar_master_is_saved_and_read_for_the_materials_given(string service, string writeOp, string wsType, string wsList, string udt, string field,
            string readOp, string vmType, string vmList, string keyMember, string keyField, string key)
        {
            // The property name comes from the request type, e.g. MST_WsTaniJuryoInf, so the three
            // cases don't share a database.
            string buken = "MST_" + wsType;
            fixture.CreateBuken(buken);
            // Two rows under the same key, for SD345 and SD295; the read later passes a material
            // list holding SD345 only.
            XElement rows = new XElement(W + wsList,
                Row(U, udt, keyField, key, "ZAI_CD", "SD345", "KEI", 13, field, 0.995m),
                Row(U, udt, keyField, key, "ZAI_CD", "SD295", "KEI", 10, field, 0.56m));
            XElement materials = new XElement(V + "TekinZaishu", Row(U, "UdtTekinZaishu", "ZAI_CD", "SD345", "HENKO_NM", "deformed"));

            // rows.Elements() become the children of the wsList member. The read sends the key
            // member and the TekinZaishu material list.
            ServiceFixture.Answer write = fixture.Post(service, writeOp, Req(W, wsType, buken, wsList, rows.Elements()));
            ServiceFixture.Answer read = fixture.Post(service, readOp, Req(V, vmType, buken, keyMember, key, "TekinZaishu", materials.Elements()));

            Assert.Equal("0", write.Status);
            Assert.Equal("0", read.Status);
            // Only the SD345 row comes back, with its 0.995 and the name "deformed" from the given
            // material list. The SD295 row, absent from that list, is left out of the answer.
            Assert.Equal(new[] { "deformed" }, Values(read.Body, vmList, "ZAI_NM"));
            Assert.Equal(new[] { 0.995m }, Values(read.Body, vmList, field).Select(decimal.Parse));
        }

        [Fact]
        public void DokojiKamoku_is_saved_and_read_back_for_the_master()
        {
            fixture.CreateBuken("MST_DK1");
            // MasterFlg is true on both calls; DokojiKamokuData carries one row.
            ServiceFixture.Answer write = fixture.Post("E050_DokojiMaster", "WriteDokojiKamoku", Req(V, "VmDokojiKamokuInf", "MST_DK1",
                "DokojiKamokuData", Row(U, "UdtDokojiKamoku", "KAMOKU_CD", "12", "KAMOKU_NM", "excavation"), "MasterFlg", true));
            ServiceFixture.Answer read = fixture.Post("E050_DokojiMaster", "ReadDokojiKamoku", Req(V, "VmDokojiKamokuInf", "MST_DK1", "MasterFlg", true));

            Assert.Equal("0", write.Status);
            Assert.Equal(new[] { "excavation" }, Values(read.Body, "DokojiKamokuData", "KAMOKU_NM"));
        }

        [Fact]
        public void DokojiMeisyo_saves_material_and_specification_names()
        {
            // Both name lists are written on the master in one call and read back with an empty
            // request.
            ServiceFixture.Answer write = fixture.Post("E050_DokojiMaster", "WriteDokojiMeisyo", Req(V, "VmDokojiMeisyoInf", "",
                "DokojiKikakuNmData", Row(U, "UdtDokojiKikakuNm", "KEY", 1, "KIKAKU_NM", "RC-40"),
                "DokojiZairyoNmData", Row(U, "UdtDokojiZairyoNm", "KEY", 1, "ZAIRYO_NM", "gravel")));
            ServiceFixture.Answer read = fixture.Post("E050_DokojiMaster", "ReadDokojiMeisyo", Req(V, "VmDokojiMeisyoInf", ""));

            Assert.Equal("0", write.Status);
            Assert.Equal(new[] { "RC-40" }, Values(read.Body, "DokojiKikakuNmData", "KIKAKU_NM"));
            Assert.Equal(new[] { "gravel" }, Values(read.Body, "DokojiZairyoNmData", "ZAIRYO_NM"));
        }

        [Fact]
        public void DokojiMaster_saves_groundwork_units_and_additional_items()
        {
            // Writes three lists in one call; TaniNmnData is the member name that both this view
            // model and the read use.
            ServiceFixture.Answer write = fixture.Post("E050_DokojiMaster", "WriteDokojiMaster", Req(V, "VmDokojiMasterInf", "",
                "DokojiTsuikaMeisaiData", Row(U, "UdtDokojiTsuikaMeisai", "KEY", 1, "NM", "dewatering"),
                "JigyoKijunData", Row(U, "UdtJigyoKijun", "KEY", 1, "BUI_CD", 1, "JARI_JIGYO_ATSU", 60),
                "TaniNmnData", Row(U, "UdtTaniNm", "TANI_CD", 1, "TANI_NM", "m3")));
            ServiceFixture.Answer read = fixture.Post("E050_DokojiMaster", "ReadDokojiMaster", Req(V, "VmDokojiMasterInf", ""));

            Assert.Equal("0", write.Status);
            Assert.Equal(new[] { "60" }, Values(read.Body, "JigyoKijunData", "JARI_JIGYO_ATSU"));
            Assert.Equal(new[] { "m3" }, Values(read.Body, "TaniNmnData", "TANI_NM"));
            Assert.Equal(new[] { "dewatering" }, Values(read.Body, "DokojiTsuikaMeisaiData", "NM"));
        }

        [Fact]
        public void ReadKuniKijunNm_lists_the_national_standards_of_the_master()
        {
            // Seeds a row directly in R110_MASTER. Contains rather than Equal leaves room for rows
            // already in the master.
            fixture.Execute("R110_MASTER", "INSERT INTO KuniKijunNm (KUNI_CD, KUNI_NM) VALUES ('VN', 'Viet Nam')");

            ServiceFixture.Answer answer = fixture.Post("E060_KokusaiMaster", "ReadKuniKijunNm", Req(W, "RcWsBase", ""));

            Assert.Equal("0", answer.Status);
            Assert.Contains("Viet Nam", answer.Body.Elements().Select(r => r.Element(U + "KUNI_NM").Value));
        }

        [Fact]
        public void BuiKeiTgtConf_of_a_national_standard_keeps_the_kinds_that_it_maintains()
        {
            // Two rows for standard VN1, with BUI_CD 3 and 5. Reading VN1 back yields only BUI_CD
            // 3.
            XElement rows = new XElement(V + "BuiKeiTgtConf",
                Row(U, "UdtBuiKeiTgtConf", "KIJUN_CD", "VN1", "BUI_CD", 3, "KEI", 13, "TGT_TYPE", 1),
                Row(U, "UdtBuiKeiTgtConf", "KIJUN_CD", "VN1", "BUI_CD", 5, "KEI", 13, "TGT_TYPE", 1));

            ServiceFixture.Answer write = fixture.Post("E060_KokusaiMaster", "WriteBuiKeiTgtConf", Req(V, "VmKokusaiSknTgtTypeMaster", "", "BuiKeiTgtConf", rows.Elements()));
            ServiceFixture.Answer read = fixture.Post("E060_KokusaiMaster", "ReadBuiKeiTgtConf", Req(V, "VmKokusaiSknTgtTypeMaster", "", "CalcKijuncd", "VN1"));

            Assert.Equal("0", write.Status);
            Assert.Equal(new[] { "3" }, Values(read.Body, "BuiKeiTgtConf", "BUI_CD"));
        }

        [Fact]
        public void WriteUserInf_adds_a_user_who_can_then_log_in()
        {
            // UserInf is a single user, so its fields are written directly with Members rather
            // than as a Row. LOGIN_ID is sent as 0 for the new user.
            ServiceFixture.Answer write = fixture.Post("E070_LoginUserMaster", "WriteUserInf", Req(W, "WsUserInf", "",
                "UserInf", Members(U, new object[] { "LOGIN_ID", 0, "PASSWORD", "pw-m", "USER_NM", "masters-user" })));
            ServiceFixture.Answer read = fixture.Post("E070_LoginUserMaster", "ReadUserInf", Req(W, "RcWsBase", ""));
            // Logging in with the new name and password shows that A010_Login can use the written
            // row, not merely that the row is listed.
            ServiceFixture.Answer login = fixture.Post("A010_Login", "CheckUser", ServiceFixture.Request("WsQueryUser",
                new XElement(W + "MacAddress", "m-1"), new XElement(W + "Password", "pw-m"), new XElement(W + "UserName", "masters-user")));

            Assert.Equal("0", write.Status);
            Assert.Contains("masters-user", read.Body.Elements().Select(r => r.Element(U + "USER_NM").Value));
            Assert.Equal("0", login.Status);
        }

        [Fact]
        public void TekotsuMaster_saves_the_steel_master_and_reads_it_back()
        {
            fixture.CreateBuken("MST_TK1");
            // vmSJidotanju is a single object, not a list, so it gets bare Members; the other
            // three members carry one row each.
            ServiceFixture.Answer write = fixture.Post("E110_TekotsuMaster", "WriteTekotsuMaster", Req(V, "VmTekotsuMaster", "MST_TK1",
                "vmSJidotanju", Members(U, new object[] { "BH_FLG", false, "BH_HIJU", 7.85m }),
                "vmSZairyo", Row(U, "UdtSZairyo", "ZAISHU_CD", "H", "TANI_JURYO", 21.3m),
                "vmSZaishitsu", Row(U, "UdtSZaishitsu", "ZAISHITSU_CD", "SS400", "ZAISHITSU_NM", "rolled"),
                "vmSZaishu", Row(U, "UdtSZaishu", "ZAISHU_CD", "H")));
            ServiceFixture.Answer read = fixture.Post("E110_TekotsuMaster", "ReadTekotsuMaster", Req(V, "VmTekotsuMaster", "MST_TK1", "tekotsuSanshoFlg", false));

            Assert.Equal("0", write.Status);
            Assert.Equal(new[] { "rolled" }, Values(read.Body, "vmSZaishitsu", "ZAISHITSU_NM"));
            Assert.Equal(21.3m, decimal.Parse(Values(read.Body, "vmSZairyo", "TANI_JURYO").Single()));
            // The single vmSJidotanju object is read directly from the body rather than through
            // Values.
            Assert.Equal(7.85m, decimal.Parse(read.Body.Element(V + "vmSJidotanju").Element(U + "BH_HIJU").Value));
        }

        [Theory]
        [InlineData("E080_MasterHozonYomikomi", "VmMasterHozonYomikomi")]
        [InlineData("F050_SSMasterHozonYomikomi", "VmMasterHozonYomikomiSS")]
        public void GetMasterInf_packs_the_chosen_masters_into_an_archive(string service, string vm)
        {
            // The first four characters of the service give MST_GET_E080 or MST_GET_F050, one
            // property per case.
            string buken = "MST_GET_" + service.Substring(0, 4);
            fixture.CreateBuken(buken);
            fixture.Execute("R110_" + buken, "INSERT INTO TekinZaishu (ZAI_CD, HENKO_NM) VALUES ('SD490', 'packed')");

            // NmMaster is true in the request; the answer body holds the archive as Base64.
            ServiceFixture.Answer answer = fixture.Post(service, "GetMasterInf", Req(V, vm, buken, "NmMaster", true));

            Assert.Equal("0", answer.Status);
            var files = ZipEntries(Convert.FromBase64String(answer.Body.Value));
            // Twelve files are expected, and the TekinZaishu row inserted above must appear in
            // MST_TEKIN_ZAISHU.xml.
            Assert.Equal(12, files.Count);
            Assert.Contains("packed", files["MST_TEKIN_ZAISHU.xml"]);
        }

        [Fact]
        public void KeisanKijunBetsuMaster_with_slab_criteria_restores_the_unit_weights_too()
        {
            const string buken = "MST_KKB_SLAB";
            fixture.CreateBuken(buken);

            // One call carries a slab criterion, a unit weight and a hook length, all under
            // standard 71.
            ServiceFixture.Answer answer = fixture.Post("E080_MasterHozonYomikomi", "WriteKeisanKijunBetsuMaster", Req(W, "WsKeisanKijunBetsuMasterFileInf", buken,
                "YukaKijunFileInf", Row(U, "UdtYukaKijun", "CALC_KIJUN_CD", "71", "SLAB_TGT_KEISU_1", 5),
                "TaniJuryoFileInf", Row(U, "UdtTaniJuryo", "KIJUN_CD", "71", "ZAI_CD", "SD345", "KEI", 13, "JURYO", 0.995m),
                "FookFileInf", Row(U, "UdtFook", "KIJUN_CD", "71", "ZAI_CD", "SD345", "KEI", 13, "FOOK_LEN", 99)));

            Assert.Equal("0", answer.Status);
            // || concatenates in the database's SQL, so a single scalar holds all three values: 5,
            // 0.995 and 99 joined by |.
            Assert.Equal("5|0.995|99", Convert.ToString(fixture.Execute("R110_" + buken,
                "SELECT (SELECT SLAB_TGT_KEISU_1 FROM YukaKijun WHERE CALC_KIJUN_CD = '71') || '|' || (SELECT JURYO FROM TaniJuryo WHERE KIJUN_CD = '71') || '|' || (SELECT FOOK_LEN FROM Fook WHERE KIJUN_CD = '71')")));
        }

        [Theory]
        [InlineData("E080_MasterHozonYomikomi", "WsNmMasterFileInf", "BuiNmFileInf", "UdtBuiNm", "BUI_MOJI", "BuiNm")]
        [InlineData("E080_MasterHozonYomikomi", "WsKeisanKijunBetsuMasterFileInf", "FookFileInf", "UdtFook", "ZAI_CD", "Fook")]
        [InlineData("E080_MasterHozonYomikomi", "WsTekinKeiBetsuZaishuMasterFileInf", "TekinKeiBetsuZaishuFileInf", "UdtTekinKeiBetsuZaishu", "ZAI_CD", "TekinKeiBetsuZaishu")]
        [InlineData("E080_MasterHozonYomikomi", "WsLossRtMasterFileInf", "LossRtFileInf", "UdtLossRt", "ZAI_CD", "LossRt")]
        [InlineData("E080_MasterHozonYomikomi", "WsDokojiMasterFileInf", "DokojiTsuikaMeisaiFileInf", "UdtDokojiTsuikaMeisai", "NM", "DokojiTsuikaMeisai")]
        [InlineData("E080_MasterHozonYomikomi", "WsDokojiKamokuMasterFileInf", "DokojiKamokuFileInf", "UdtDokojiKamoku", "KAMOKU_NM", "DokojiKamoku")]
        [InlineData("E080_MasterHozonYomikomi", "WsDokojiNmMasterFileInf", "DokojiZairyoNmFileInf", "UdtDokojiZairyoNm", "ZAIRYO_NM", "DokojiZairyoNm")]
        [InlineData("E080_MasterHozonYomikomi", "WsKokusaiMasterFileInf", "LossRtFileInf", "UdtLossRt", "ZAI_CD", "LossRt")]
        [InlineData("E080_MasterHozonYomikomi", "WsKeisanJokenSeteiFileInf", "HariMashiuchiKijunFileInf", "UdtHariMashiuchiKijun", "SHUKIN_TEI_LEN_SHIKI", "HariMashiuchiKijun")]
        [InlineData("E080_MasterHozonYomikomi", "WsFusezuTorikomiJokenFileInf", "FusezuTorikomiJokenFileInf", "UdtFusezuTorikomiJoken", "KEY", "FusezuTorikomiJoken")]
        [InlineData("E080_MasterHozonYomikomi", "VmTekotsuMaster", "vmSZaishu", "UdtSZaishu", "ZAISHU_CD", "SZaishu")]
        [InlineData("F050_SSMasterHozonYomikomi", "WsNmMasterFileInfSS", "BuiNmFileInf", "UdtBuiNm", "BUI_MOJI", "BuiNm")]
        [InlineData("F050_SSMasterHozonYomikomi", "WsKeisanKijunBetsuMasterFileInfSS", "FookFileInf", "UdtFook", "ZAI_CD", "Fook")]
        [InlineData("F050_SSMasterHozonYomikomi", "WsTekinKeiBetsuZaishuMasterFileInfSS", "TekinKeiBetsuZaishuFileInf", "UdtTekinKeiBetsuZaishu", "ZAI_CD", "TekinKeiBetsuZaishu")]
        [InlineData("F050_SSMasterHozonYomikomi", "WsLossRtMasterFileInfSS", "LossRtFileInf", "UdtLossRt", "ZAI_CD", "LossRt")]
        [InlineData("F050_SSMasterHozonYomikomi", "WsDokojiMasterFileInfSS", "DokojiTsuikaMeisaiFileInf", "UdtDokojiTsuikaMeisai", "NM", "DokojiTsuikaMeisai")]
        [InlineData("F050_SSMasterHozonYomikomi", "WsDokojiKamokuMasterFileInfSS", "DokojiKamokuFileInf", "UdtDokojiKamoku", "KAMOKU_NM", "DokojiKamoku")]
        [InlineData("F050_SSMasterHozonYomikomi", "WsDokojiNmMasterFileInfSS", "DokojiZairyoNmFileInf", "UdtDokojiZairyoNm", "ZAIRYO_NM", "DokojiZairyoNm")]
        [InlineData("F050_SSMasterHozonYomikomi", "WsKokusaiMasterFileInfSS", "LossRtFileInf", "UdtLossRt", "ZAI_CD", "LossRt")]
        [InlineData("F050_SSMasterHozonYomikomi", "WsKeisanJokenSeteiFileInfSS", "HariMashiuchiKijunFileInf", "UdtHariMashiuchiKijun", "SHUKIN_TEI_LEN_SHIKI", "HariMashiuchiKijun")]
        public void Write_master_loads_the_saved_file_into_the_database(string service, string type, string list, string udt, string field, string table)
        {
            // For E080 with WsNmMasterFileInf the property is MST_W_E080NmMasterFileInf. The
            // service prefix plus the type keeps each case on its own database.
            string buken = "MST_W_" + service.Substring(0, 4) + type.Substring(2);
            fixture.CreateBuken(buken);
            // F050 rows use the SS row namespace, and Vm request types use the view-model
            // namespace.
            XNamespace rowNs = service.StartsWith("F") ? SS : U;
            XNamespace ns = type.StartsWith("Vm") ? V : W;
            // The Tekotsu view model also gets a vmSJidotanju object with BH_HIJU 1; other types
            // get nothing extra.
            object[] extra = type.StartsWith("Vm") ? new object[] { "vmSJidotanju", Members(U, new object[] { "BH_HIJU", 1 }) } : new object[0];
            // Vm types use WriteTekotsuMaster, and WsKeisanJoken and WsFusezu types have fixed
            // names. The rest drop "Ws" and the FileInf suffix, e.g. WsNmMasterFileInfSS becomes
            // WriteNmMaster. FileInfSS is removed before FileInf; the other order would leave
            // NmMasterSS.
            string operation = type.StartsWith("Vm") ? "WriteTekotsuMaster" : type.StartsWith("WsKeisanJoken") ? "WriteKeisanJokenSetei"
                : type.StartsWith("WsFusezu") ? "WriteFusezuTorikomiJoken" : "Write" + type.Substring(2).Replace("FileInfSS", "").Replace("FileInf", "");

            // Writes one row whose field is "7". The list member and any extra members all pass
            // through Members and are sorted together.
            ServiceFixture.Answer answer = fixture.Post(service, operation,
                Req(ns, type, buken, new object[] { list, Row(rowNs, udt, field, "7") }.Concat(extra).ToArray()));

            Assert.Equal("0", answer.Status);
            // Reads the field straight from the table to confirm that the row landed in the
            // property database.
            Assert.Equal("7", Convert.ToString(fixture.Execute("R110_" + buken, "SELECT " + field + " FROM " + table)));
        }

        [Fact]
        public void KeisanJokenSetei_from_the_SS_product_keeps_the_settings_of_this_property_that_it_lacks()
        {
            const string buken = "MST_KJ_SS";
            fixture.CreateBuken(buken);
            // Replaces KeisanJoken with one row, KAKARI_1 1 and YUKA_TEI_SHIJI_YOT 5, so the
            // result depends only on this setup.
            fixture.Execute("R110_" + buken, "DELETE FROM KeisanJoken; INSERT INTO KeisanJoken (KAKARI_1, YUKA_TEI_SHIJI_YOT) VALUES (1, 5)");

            // ConvertRCSStoRC2_0 is set true, and the file row carries KAKARI_1 30 and
            // YUKA_TEI_SHIJI_YOT 9.
            ServiceFixture.Answer answer = fixture.Post("E080_MasterHozonYomikomi", "WriteKeisanJokenSetei", Req(W, "WsKeisanJokenSeteiFileInf", buken,
                "ConvertRCSStoRC2_0", true, "KeisanJokenFileInf", Row(U, "UdtKeisanJoken", "KAKARI_1", 30, "YUKA_TEI_SHIJI_YOT", 9)));

            Assert.Equal(System.Net.HttpStatusCode.OK, answer.Http);
            // Expected 30|5: KAKARI_1 is taken from the file, while YUKA_TEI_SHIJI_YOT keeps the
            // property's 5 instead of the file's 9. Only the HTTP status is asserted here, not
            // Status.
            Assert.Equal("30|5", Convert.ToString(fixture.Execute("R110_" + buken, "SELECT KAKARI_1 || '|' || YUKA_TEI_SHIJI_YOT FROM KeisanJoken")));
        }
    }
}
