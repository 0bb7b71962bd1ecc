/*
 * Drives the system, property, folder, trash, user, mismatch, login-information and version
 * services of the running program by posting XML requests through the shared ServiceFixture. It
 * then checks each answer's Status and body, or the rows and files the call leaves behind. Each
 * test first seeds its own state: SQL run by fixture.Execute on R110_BASIC or on R110_ plus a
 * property name, fixture.CreateBuken, or folders and files under the Settings directories. Status
 * "0" marks success, and the refused cases expect "1" or "2". The tests of the "services"
 * collection share one fixture, so each uses its own property and folder names.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using K_RC_SERVER.Properties;
using Xunit;

namespace K_RC_SERVER.Tests
{
    /// <summary>System and property menus, folders, trash, users, mismatch, login information and version through the running program.</summary>
    [Collection("services")]
    public class MenusTests
    {
        /// <summary>
        /// W qualifies the members of request and answer objects, and U the fields inside user data
        /// type objects; every helper below puts each element it builds in one of the two.
        /// </summary>
        private static readonly XNamespace W = ServiceFixture.WebServiceNs;
        private static readonly XNamespace U = ServiceFixture.UserDataTypeNs;
        private readonly ServiceFixture fixture;

        /// <summary>
        /// xUnit hands every test of the "services" collection the same ServiceFixture instance.
        /// </summary>
        public MenusTests(ServiceFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>A data object of the user data types, its members in DataContract order.</summary>
        private static XElement Udt(string type, params object[] members)
        {
            // Sorts the members by local name with ordinal comparison, because DataContract
            // serialization reads members in alphabetical order by default; BUKEN_FOLDER, BUKEN_NM
            // and UPDATE_CD come out in that order whatever order they are passed in. Cast throws
            // InvalidCastException if any member is not an XElement.
            return new XElement(U + type, members.Cast<XElement>().OrderBy(e => e.Name.LocalName, StringComparer.Ordinal));
        }

        private static XElement Buken(string name)
        {
            // Carries only BUKEN_NM, which is how every request here picks a property; the other
            // fields of the property object are left out.
            return new XElement(W + "SelectedBuken", new XElement(U + "BUKEN_NM", name));
        }

        private static XElement User(int loginId, string name)
        {
            // LOGIN_ID comes before USER_NM, which is already the alphabetical order the
            // serializer expects.
            return new XElement(W + "SelectUserInfo", new XElement(U + "LOGIN_ID", loginId), new XElement(U + "USER_NM", name));
        }

        /// <summary>A folder of this machine as the services take it: the path under the drive's root.</summary>
        private static string UnderDrive(params string[] path)
        {
            // Combines DIR_DATA with the parts, then cuts off the root that Path.GetPathRoot gives
            // for DIR_DATA. With DIR_DATA set to C:\rc\data, UnderDrive("Del1") yields
            // rc\data\Del1. The parts may be nested, as in UnderDrive("New1", "x").
            return Path.Combine(new[] { Settings.Default.DIR_DATA }.Concat(path).ToArray()).Substring(Path.GetPathRoot(Settings.Default.DIR_DATA).Length);
        }

        private string Text(ServiceFixture.Answer answer, string member)
        {
            // Takes the first descendant of that name anywhere in the answer, so it suits members
            // that occur once; First throws InvalidOperationException when the answer has none.
            return answer.Body.Descendants(U + member).First().Value;
        }

        [Fact]
        public void UpdateBukenKanriInf_adds_the_property_that_GetBuken_then_reads()
        {
            // The write's single UdtBukenKanri has UPDATE_CD "I", and the read then looks the
            // property up by name, so only a row added by the write can give back the folder
            // F-upd.
            ServiceFixture.Answer write = fixture.Post("B010_SystemShoriMenu", "UpdateBukenKanriInf", ServiceFixture.Request("WsBukenHenshuKey",
                new XElement(W + "TargetBukenList", Udt("UdtBukenKanri", new XElement(U + "BUKEN_FOLDER", "F-upd"), new XElement(U + "BUKEN_NM", "UPD1"), new XElement(U + "UPDATE_CD", "I")))));
            ServiceFixture.Answer read = fixture.Post("B010_SystemShoriMenu", "GetBuken", ServiceFixture.Request("WsBukenListKey", new XElement(W + "BukenName", "UPD1")));

            Assert.Equal("0", write.Status);
            Assert.Equal("0", read.Status);
            Assert.Equal("F-upd", read.Body.Element(U + "BUKEN_FOLDER").Value);
        }

        [Fact]
        public void GetBukenList_lists_the_properties_of_the_folder()
        {
            // Two rows sit in F-list and one in F-other, so the answer must filter by folder and
            // keep L1 before L2.
            fixture.Execute("R110_BASIC", "INSERT INTO BukenKanri (BUKEN_NM, BUKEN_FOLDER) VALUES ('L1', 'F-list'), ('L2', 'F-list'), ('L3', 'F-other')");

            ServiceFixture.Answer answer = fixture.Post("B010_SystemShoriMenu", "GetBukenList", ServiceFixture.Request("WsBukenListKey", new XElement(W + "BukenFolder", "F-list")));

            Assert.Equal("0", answer.Status);
            Assert.Equal(new[] { "L1", "L2" }, answer.Body.Descendants(U + "BUKEN_NM").Select(e => e.Value).ToArray());
        }

        [Fact]
        public void UpdateKihonInf_sets_the_option_of_the_basic_information()
        {
            // The integer goes in a WsIntData; the scalar that SQLite returns is a 64-bit integer,
            // hence the 7L.
            ServiceFixture.Answer answer = fixture.Post("B010_SystemShoriMenu", "UpdateKihonInf", ServiceFixture.Request("WsIntData", new XElement(W + "data", 7)));

            Assert.Equal("0", answer.Status);
            Assert.Equal(7L, fixture.Execute("R110_BASIC", "SELECT KIHON_INF_OPT FROM KihonInf"));
        }

        [Fact]
        public void GetDataFolder_answers_the_version_of_the_server()
        {
            // GetDataFolder takes a bare serialized string in the Microsoft serialization
            // namespace, not a request object built by ServiceFixture.Request.
            ServiceFixture.Answer answer = fixture.Post("B010_SystemShoriMenu", "GetDataFolder",
                new XElement(XName.Get("string", "http://schemas.microsoft.com/2003/10/Serialization/"), ""));

            Assert.Equal("0", answer.Status);
            // The ServerVersion element is found by local name, whatever its namespace, and Single
            // demands exactly one; its value must equal the file version of the assembly that
            // holds Program.
            Assert.Equal(FileVersionInfo.GetVersionInfo(typeof(Program).Assembly.Location).FileVersion, answer.Body.Elements().Single(e => e.Name.LocalName == "ServerVersion").Value);
        }

        [Fact]
        public void DeleteFolder_deletes_the_folder_and_what_it_holds()
        {
            // A subfolder with a file in it makes the delete remove a folder that is not empty.
            Directory.CreateDirectory(Path.Combine(Settings.Default.DIR_DATA, "Del1", "sub"));
            File.WriteAllText(Path.Combine(Settings.Default.DIR_DATA, "Del1", "sub", "a.txt"), "a");

            // The folder is given relative to the drive root, in the form UnderDrive builds.
            ServiceFixture.Answer answer = fixture.Post("B010_SystemShoriMenu", "DeleteFolder", ServiceFixture.Request("WsStringData", new XElement(W + "data", UnderDrive("Del1"))));

            Assert.Equal("0", answer.Status);
            Assert.False(Directory.Exists(Path.Combine(Settings.Default.DIR_DATA, "Del1")));
            // DIR_DATA itself must survive, so only the named folder goes.
            Assert.True(Directory.Exists(Settings.Default.DIR_DATA));
        }

        [Fact]
        public void ReadHDDVolume_answers_the_space_that_the_basic_database_takes()
        {
            fixture.Execute("R110_BASIC", "SELECT 1");

            ServiceFixture.Answer answer = fixture.Post("B010_SystemShoriMenu", "ReadHDDVolume", ServiceFixture.Request("RcWsBase"));

            Assert.Equal("0", answer.Status);
            // Used space is TOTAL_VOLUME less FREE_VOLUME, and it must match the size of
            // R110_BASIC.mdf in DIR_MST: with 100000 total and 60000 free, the file must be 40000
            // bytes long.
            long used = long.Parse(Text(answer, "TOTAL_VOLUME")) - long.Parse(Text(answer, "FREE_VOLUME"));
            Assert.Equal(new FileInfo(Path.Combine(Settings.Default.DIR_MST, "R110_BASIC.mdf")).Length, used);
        }

        [Fact]
        public void ReadCollectionBukenRecords_reads_the_rows_of_the_property()
        {
            // CreateBuken makes the property whose database the next call reaches as R110_COLL1;
            // it then gets two floor rows and one total row.
            fixture.CreateBuken("COLL1");
            fixture.Execute("R110_COLL1", "INSERT INTO KaiKijun (SUICHOKU_KAI_CD, KAI_SEQ) VALUES ('1F', 1), ('2F', 2);"
                + " INSERT INTO BuiKaiShukei (BUI_CD, KAI_SEQ, BUZAI_CD, ZAIRYO_CD, SURYO) VALUES (6, 1, 1, '24', 12.5)");

            ServiceFixture.Answer answer = fixture.Post("B010_SystemShoriMenu", "ReadCollectionBukenRecords", ServiceFixture.Request("WsBukenListKey", Buken("COLL1")));

            Assert.Equal("0", answer.Status);
            Assert.Equal(new[] { "1F", "2F" }, answer.Body.Elements().Single(e => e.Name.LocalName == "KaiKijun").Descendants(U + "SUICHOKU_KAI_CD").Select(e => e.Value).ToArray());
            // Each BuiKaiShukei row becomes "ZAIRYO_CD SURYO", so the one row inserted must come
            // back as "24 12.5", the decimal written without trailing zeros.
            Assert.Equal(new[] { "24 12.5" }, answer.Body.Elements().Single(e => e.Name.LocalName == "BuiKaiShukei").Elements().Select(r => r.Element(U + "ZAIRYO_CD").Value + " " + r.Element(U + "SURYO").Value).ToArray());
        }

        [Fact]
        public void GetSqlServerVersion_answers_the_version_of_the_database()
        {
            ServiceFixture.Answer answer = fixture.Post("B010_SystemShoriMenu", "GetSqlServerVersion", ServiceFixture.Request("RcWsBase"));

            Assert.Equal("0", answer.Status);
            // MOJI must read "SQLite " followed by whatever sqlite_version() returns on the basic
            // database.
            Assert.Equal("SQLite " + fixture.Execute("R110_BASIC", "SELECT sqlite_version()"), Text(answer, "MOJI"));
        }

        [Fact]
        public void CheckHaita_takes_a_lock_that_another_user_sees_until_ClearHaita()
        {
            fixture.CreateBuken("HAITA1");
            // Both users ask for the same property and the same screen SHOSAI_01, named "detail
            // 1", so the second check meets the first user's lock.
            Func<int, string, XElement> check = (id, name) => ServiceFixture.Request("WsHaitaCheckInf", User(id, name), Buken("HAITA1"),
                new XElement(W + "FunctionID", "SHOSAI_01"), new XElement(W + "FunctionName", "detail 1"));

            // The order matters: user 1 locks, user 2 checks while the lock is held, then user 1
            // releases it.
            ServiceFixture.Answer first = fixture.Post("B020_BukenShoriMenu", "CheckHaita", check(1, "ueda"));
            ServiceFixture.Answer second = fixture.Post("B020_BukenShoriMenu", "CheckHaita", check(2, "oda"));
            ServiceFixture.Answer clear = fixture.Post("B020_BukenShoriMenu", "ClearHaita", check(1, "ueda"));

            Assert.Equal("0", first.Status);
            // The first check finds no holder, so no USER_NM in its answer has text.
            Assert.DoesNotContain(first.Body.Descendants(U + "USER_NM"), e => e.Value != "");
            Assert.Equal("ueda", Text(second, "USER_NM"));
            Assert.Equal("detail 1", Text(second, "FUNCTION_NM"));
            Assert.Equal("0", clear.Status);
            // After ClearHaita, no BukenHaita row for login 1 remains in the property's database.
            Assert.Equal(0L, fixture.Execute("R110_HAITA1", "SELECT COUNT(*) FROM BukenHaita WHERE LOGIN_ID = 1"));
        }

        [Fact]
        public void CheckHaita_of_the_survey_menu_sees_a_lock_on_a_later_survey_screen()
        {
            fixture.CreateBuken("HAITA2");
            // The screen ID doubles as the screen name.
            Func<int, string, string, XElement> check = (id, name, screen) => ServiceFixture.Request("WsHaitaCheckInf", User(id, name), Buken("HAITA2"),
                new XElement(W + "FunctionID", screen), new XElement(W + "FunctionName", screen));

            // User 1 holds the survey screen CHOSA_11, and user 2 opening the survey menu
            // CHOSA_MENU is expected to be told that user 1 holds it.
            fixture.Post("B020_BukenShoriMenu", "CheckHaita", check(1, "ueda", "CHOSA_11"));
            ServiceFixture.Answer menu = fixture.Post("B020_BukenShoriMenu", "CheckHaita", check(2, "oda", "CHOSA_MENU"));

            Assert.Equal("ueda", Text(menu, "USER_NM"));
        }

        [Fact]
        public void GetDefaultFolderName_answers_a_name_that_no_folder_has()
        {
            // The plain default name already exists in Def1, so the answer must be that name with
            // " (2)" appended.
            Directory.CreateDirectory(Path.Combine(Settings.Default.DIR_DATA, "Def1", "新しいフォルダー"));

            ServiceFixture.Answer answer = fixture.Post("C110_InputFolderName", "GetDefaultFolderName", ServiceFixture.Request("WsFolderName", new XElement(W + "BeforeFolderName", UnderDrive("Def1"))));

            Assert.Equal("0", answer.Status);
            Assert.Equal("新しいフォルダー (2)", answer.Body.Element(W + "NewFolderName").Value);
        }

        [Fact]
        public void CreateFolder_and_RenameFolder_refuse_a_name_that_a_folder_has()
        {
            // A null name yields an empty NewFolderName element, since LINQ to XML skips null
            // content.
            Func<string, string, XElement> folder = (before, name) => ServiceFixture.Request("WsFolderName", new XElement(W + "BeforeFolderName", before), new XElement(W + "NewFolderName", name));

            // New1 is created twice: the first call makes it, and the second must answer Status
            // "2" because the folder is already there.
            ServiceFixture.Answer create = fixture.Post("C110_InputFolderName", "CreateFolder", folder(UnderDrive("New1"), null));
            ServiceFixture.Answer again = fixture.Post("C110_InputFolderName", "CreateFolder", folder(UnderDrive("New1"), null));
            // The rename gives New1\x as the before path and New2 as the new name; the assertions
            // expect New1 itself to become New2 under DIR_DATA.
            ServiceFixture.Answer rename = fixture.Post("C110_InputFolderName", "RenameFolder", folder(UnderDrive("New1", "x"), "New2"));

            Assert.Equal("0", create.Status);
            Assert.Equal("2", again.Status);
            Assert.Equal("0", rename.Status);
            Assert.True(Directory.Exists(Path.Combine(Settings.Default.DIR_DATA, "New2")));
            Assert.False(Directory.Exists(Path.Combine(Settings.Default.DIR_DATA, "New1")));
        }

        [Fact]
        public void GetTrashFileList_lists_the_databases_that_DeleteTrashFiles_deletes()
        {
            foreach (string ext in new[] { ".mdf", ".ldf" })
            {
                // An empty .mdf and .ldf named R110_GOMI1 are put in DIR_TRASH; the list must name
                // them GOMI1, without the prefix.
                File.WriteAllText(Path.Combine(Settings.Default.DIR_TRASH, "R110_GOMI1" + ext), "");
            }

            ServiceFixture.Answer list = fixture.Post("C150_SelectTrashBuken", "GetTrashFileList", ServiceFixture.Request("WsTrashBukenInf"));
            XElement trash = list.Body.Element(W + "TrashBukenList");
            // Every listed item is marked selected, matched by local name, and the same list is
            // sent back, so the delete covers every file in the list, not only those of GOMI1.
            foreach (XElement selected in trash.Elements())
            {
                selected.Elements().Single(e => e.Name.LocalName == "IsSelected").Value = "true";
            }
            ServiceFixture.Answer delete = fixture.Post("C150_SelectTrashBuken", "DeleteTrashFiles", ServiceFixture.Request("WsTrashBukenInf", trash));

            Assert.Equal("0", list.Status);
            Assert.Contains("GOMI1", trash.Descendants().Where(e => e.Name.LocalName == "BukenName").Select(e => e.Value));
            Assert.Equal("0", delete.Status);
            // No file named R110_GOMI1 may remain, whatever its extension.
            Assert.Empty(Directory.GetFiles(Settings.Default.DIR_TRASH, "R110_GOMI1.*"));
        }

        [Fact]
        public void CheckHaita_on_a_misspelt_property_answers_NG_and_makes_no_database()
        {
            ServiceFixture.Answer answer = fixture.Post("B020_BukenShoriMenu", "CheckHaita", ServiceFixture.Request("WsHaitaCheckInf", User(1, "ueda"), Buken("HAITA1X"),
                new XElement(W + "FunctionID", "SHOSAI_01"), new XElement(W + "FunctionName", "detail 1")));

            // HAITA1X has no database, so the check answers "1", and no .mdf for it may appear in
            // DIR_MST.
            Assert.Equal("1", answer.Status);
            Assert.False(File.Exists(Path.Combine(Settings.Default.DIR_MST, "R110_HAITA1X.mdf")));
        }

        [Fact]
        public void GetUserList_lists_the_locks_and_the_editors_of_the_property()
        {
            fixture.CreateBuken("USR1");
            fixture.Execute("R110_USR1", "INSERT INTO BukenHaita VALUES (51, 'mori', 'SHOSAI_02', 'detail 2')");
            // Two SystemHaita rows name property 905, with first values 2 and 1. The answer is
            // expected to list only noda's row, the one with 2, after the property's own lock and
            // under a fixed function name.
            fixture.Execute("R110_BASIC", "INSERT INTO SystemHaita VALUES (2, 52, 'noda', 905); INSERT INTO SystemHaita VALUES (1, 53, 'ono', 905)");

            // data names the property and data2 the number that the SystemHaita rows carry.
            ServiceFixture.Answer answer = fixture.Post("C180_KakuninUser", "GetUserList", ServiceFixture.Request("WsStringData", new XElement(W + "data", "USR1"), new XElement(W + "data2", "905")));

            Assert.Equal("0", answer.Status);
            Assert.Equal(new[] { "detail 2", "物件ログイン" }, answer.Body.Descendants(U + "FUNCTION_NM").Select(e => e.Value).ToArray());
            Assert.Equal(new[] { "mori", "noda" }, answer.Body.Descendants(U + "USER_NM").Select(e => e.Value).ToArray());
        }

        [Fact]
        public void CheckMismatch_keeps_the_databases_found_drops_the_lost_and_records_the_drawing_folders()
        {
            // The folder string ends with the separator and is used unchanged for the create, the
            // seeded row, the list and the second check, so all four match.
            string folder = UnderDrive("mi") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(Path.Combine(Settings.Default.DIR_DATA, "mi"));
            // MI1 is made through CreateBukenDB, so it has a database; MI2 below is only a
            // BukenKanri row.
            ServiceFixture.Answer create = fixture.Post("Z010_GyomuCommon", "CreateBukenDB", ServiceFixture.Request("WsBukenOperation", new XElement(W + "FunctionCd", "01"),
                new XElement(W + "TargetBukenList", Udt("UdtBukenKanri", new XElement(U + "BUKEN_FOLDER", folder), new XElement(U + "BUKEN_NM", "MI1"), new XElement(U + "UPDATE_CD", "I")))));
            fixture.Execute("R110_BASIC", "INSERT INTO BukenKanri (BUKEN_NM, BUKEN_FOLDER) VALUES ('MI2', '" + folder + "')");
            // CheckMismatch is expected to record this folder in DIR_CAD by name in FusezuKanri.
            Directory.CreateDirectory(Path.Combine(Settings.Default.DIR_CAD, "FZ1"));

            ServiceFixture.Answer answer = fixture.Post("W010_DataListMismatch", "CheckMismatch", ServiceFixture.Request("WsStringData", new XElement(W + "data", "")));
            // After the first check, the folder must list MI1 alone, with MI2 dropped.
            ServiceFixture.Answer list = fixture.Post("B010_SystemShoriMenu", "GetBukenList", ServiceFixture.Request("WsBukenListKey", new XElement(W + "BukenFolder", folder)));
            // The second check names the folder itself, and only its Status is asserted.
            ServiceFixture.Answer one = fixture.Post("W010_DataListMismatch", "CheckMismatch", ServiceFixture.Request("WsStringData", new XElement(W + "data", folder)));

            Assert.Equal("0", create.Status);
            Assert.Equal("0", answer.Status);
            Assert.Equal("0", one.Status);
            Assert.Equal(new[] { "MI1" }, list.Body.Descendants(U + "BUKEN_NM").Select(e => e.Value));
            Assert.Equal(1L, fixture.Execute("R110_BASIC", "SELECT COUNT(*) FROM FusezuKanri WHERE FUSEZU_NM = 'FZ1'"));
        }

        [Fact]
        public void ReadSystemLoginData_lists_the_users_with_the_property_they_edit()
        {
            // BUKEN_NO 907 is the number the SystemHaita row carries, which ties hara to LOGIN1.
            fixture.Execute("R110_BASIC", "INSERT INTO BukenKanri (BUKEN_NO, BUKEN_NM, BUKEN_FOLDER) VALUES (907, 'LOGIN1', 'F-login'); INSERT INTO RiyoInf VALUES ('hara', 't1'); INSERT INTO SystemHaita VALUES (2, 61, 'hara', 907)");

            ServiceFixture.Answer answer = fixture.Post("W020_SystemLoginInformation", "ReadSystemLoginData", ServiceFixture.Request("WsStringData"));

            Assert.Equal("0", answer.Status);
            // Single demands exactly one row for hara; its BUKEN_NM is reached through the number
            // 907.
            XElement hara = answer.Body.Descendants(U + "UdtSystemLoginData").Single(e => e.Element(U + "USER_NM").Value == "hara");
            Assert.Equal("LOGIN1", hara.Element(U + "BUKEN_NM").Value);
        }

        [Fact]
        public void ReadVersion_answers_the_version_of_the_property_and_NG_without_one()
        {
            fixture.CreateBuken("VER1");
            // Creation version 3.2.1 and operating version 3.4.5 are set on every Version row of
            // the property.
            fixture.Execute("R110_VER1", "UPDATE Version SET CREATE_MAJOR_NO = 3, CREATE_MINOR_NO = 2, CREATE_REVISION_NO = 1, UNYO_MAJOR_NO = 3, UNYO_MINOR_NO = 4, UNYO_REVISION_NO = 5");

            ServiceFixture.Answer answer = fixture.Post("W070_Version", "ReadVersion", ServiceFixture.Request("WsStringData", Buken("VER1")));
            // VER2 was never created, so its answer must be "1".
            ServiceFixture.Answer none = fixture.Post("W070_Version", "ReadVersion", ServiceFixture.Request("WsStringData", Buken("VER2")));

            Assert.Equal("0", answer.Status);
            Assert.Equal("3.2.1", string.Join(".", Text(answer, "CREATE_MAJOR_NO"), Text(answer, "CREATE_MINOR_NO"), Text(answer, "CREATE_REVISION_NO")));
            Assert.Equal("3.4.5", string.Join(".", Text(answer, "UNYO_MAJOR_NO"), Text(answer, "UNYO_MINOR_NO"), Text(answer, "UNYO_REVISION_NO")));
            Assert.Equal("1", none.Status);
        }
    }
}
