/*
 * Drives the common property, drawing, lock, combo, add-list and other-system services end to end:
 * each test prepares files under the configured data, CAD, temp, trash and master folders and rows
 * through the fixture's SQL, posts one or more SOAP-style requests, then checks the answer's
 * Status and Body and the resulting files and rows. Requests are built from small XML helpers: M
 * for a plain member, Udt for a user data type, Of for a member that holds one, and Req to put the
 * members in DataContract order. Tests treat Status "0" as OK and "1" as NG. Property databases
 * are reached by the name "R110_" plus the property name, and DatabaseList in R110_BASIC tells
 * where each one is attached.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using K_RC_SERVER.Properties;
using SYMETEC_SERVER_LIB.DataBase;
using Xunit;

namespace K_RC_SERVER.Tests
{
    /// <summary>Property databases, drawings, exclusion control, combo data, the add list and the other-system common services through the running program.</summary>
    [Collection("services")]
    public class GyomuCommonTests
    {
        /// <summary>
        /// Namespace of the request and answer members themselves, as given by the fixture.
        /// </summary>
        private static readonly XNamespace W = ServiceFixture.WebServiceNs;
        /// <summary>
        /// Namespace of the members inside user data types, so fields of a UdtBukenKanri or
        /// UdtHashiraList row are looked up with U and not with W.
        /// </summary>
        private static readonly XNamespace U = ServiceFixture.UserDataTypeNs;
        /// <summary>
        /// One fixture is shared by every test of the "services" collection, so its databases and
        /// folders carry over between tests; the tests use distinct property and drawing names to
        /// keep apart.
        /// </summary>
        private readonly ServiceFixture fixture;

        /// <summary>
        /// xUnit hands in the collection's fixture instance here; the class keeps it for Execute
        /// and Post.
        /// </summary>
        public GyomuCommonTests(ServiceFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>A request: the DBConnection, the members of RcWsBase, then its own members, each part in DataContract order.</summary>
        private static XElement Req(string type, params XElement[] members)
        {
            // Members whose names start with "Select" go first, then the rest in ordinal order, so
            // the order of the arguments doesn't matter. For example, FunctionFlag,
            // PathOrBukenName, TargetBukenList, FunctionCd are sent as FunctionCd, FunctionFlag,
            // PathOrBukenName, TargetBukenList; and because ordinal order puts capitals first,
            // cadFolderPath goes after ConvertFusezu and BukenNM.
            return ServiceFixture.Request(type, members.OrderBy(e => e.Name.LocalName.StartsWith("Select") ? 0 : 1).ThenBy(e => e.Name.LocalName, StringComparer.Ordinal));
        }

        /// <summary>
        /// A plain member in the web service namespace; the value is written through XElement's
        /// content rules, so a bool becomes "true" or "false" and an array of elements becomes its
        /// children.
        /// </summary>
        private static XElement M(string name, object value)
        {
            return new XElement(W + name, value);
        }

        private static XElement Udt(string type, params object[] members)
        {
            // Members come as name, value pairs: each odd index becomes an element named by the
            // string just before it, and the even indexes yield null and are filtered out.
            // Udt("UdtFusezuKanri", "FUSEZU_NM", "A") gives one FUSEZU_NM child; an unpaired last
            // name is dropped. Children are then sorted by ordinal name so they follow
            // DataContract order whatever order the test gives.
            return new XElement(U + type, members.Select((m, i) => i % 2 == 0 ? null : new XElement(U + (string)members[i - 1], m))
                .Where(e => e != null).OrderBy(e => e.Name.LocalName, StringComparer.Ordinal));
        }

        /// <summary>A member that holds a user data type: its members, without the type's element.</summary>
        private static XElement Of(string member, params object[] members)
        {
            // The "x" type name is thrown away; only the sorted U-namespace children are moved
            // under the W member, as a member typed by a user data type is written without its own
            // wrapper.
            return new XElement(W + member, Udt("x", members).Elements());
        }

        /// <summary>
        /// Builds one row of the target property list; updateCd defaults to "I" and tests pass "U"
        /// for an existing property being changed and "D" for one being deleted.
        /// </summary>
        private XElement Buken(string name, string folder, string updateCd = "I")
        {
            // Looks up the property's number by name in BukenKanri so a property already
            // registered is sent with its real number.
            object no = fixture.Execute("R110_BASIC", "SELECT BUKEN_NO FROM BukenKanri WHERE BUKEN_NM = '" + name + "'");
            // When no row is found the lookup gives null and the number is sent as 0, which is how
            // a new property is described to CreateBukenDB.
            return Udt("UdtBukenKanri", "BUKEN_FOLDER", folder, "BUKEN_NM", name, "BUKEN_NO", no ?? 0, "UPDATE_CD", updateCd);
        }

        private static XElement Bukens(params XElement[] bukens)
        {
            // Wraps the property rows into TargetBukenList; several services read the first row as
            // the target and the second as the source, as the import and copy tests show.
            return M("TargetBukenList", bukens);
        }

        private static XElement Fusezus(params string[] names)
        {
            // Each name becomes one UdtFusezuKanri row holding only FUSEZU_NM inside
            // TargetFusezuList.
            return M("TargetFusezuList", names.Select(n => Udt("UdtFusezuKanri", "FUSEZU_NM", n)));
        }

        /// <summary>A folder of the data folder as the services take it: the path under the drive's root.</summary>
        private static string Folder(string name)
        {
            // The folder is made under the configured data folder before use, since the services
            // expect it to exist.
            string path = Path.Combine(Settings.Default.DIR_DATA, name);
            Directory.CreateDirectory(path);
            // Returns the path without its root, which is the form the services store in
            // BUKEN_FOLDER; on a data folder such as C:\data, the name gc-new gives data\gc-new.
            return path.Substring(Path.GetPathRoot(path).Length);
        }

        private static string Under(string folder, string file)
        {
            // Turns a root-less folder from Folder back into a full path and adds a file name;
            // Under(folder, "") gives the folder itself, because Path.Combine skips empty parts.
            return Path.Combine(Path.GetPathRoot(Settings.Default.DIR_DATA), folder, file);
        }

        private static string Cad(params string[] path)
        {
            // Joins any parts under the configured CAD folder; Cad() with no parts is the CAD
            // folder itself.
            return Path.Combine(new[] { Settings.Default.DIR_CAD }.Concat(path).ToArray());
        }

        private ServiceFixture.Answer Post(string operation, XElement body, string service = "Z010_GyomuCommon")
        {
            // Property and drawing operations go to Z010_GyomuCommon unless a test names another
            // service.
            return fixture.Post(service, operation, body);
        }

        private static string Text(ServiceFixture.Answer answer, XNamespace ns, string member)
        {
            // Reads the first member of that name anywhere in the answer; First throws when the
            // answer lacks it, which fails the test.
            return answer.Body.Descendants(ns + member).First().Value;
        }

        /// <summary>
        /// Makes a fresh property through the service itself so later tests start from a database
        /// built the way the program builds it.
        /// </summary>
        private string CreateBuken(string name, string folderName, string calcKijun = "01")
        {
            string folder = Folder(folderName);
            // calcKijun goes into FunctionCd and picks which rows of the master criteria the new
            // database takes, as the first test shows.
            ServiceFixture.Answer answer = Post("CreateBukenDB", Req("WsBukenOperation", M("FunctionCd", calcKijun), Bukens(Buken(name, folder))));
            // A failed creation stops the calling test here, before it tests anything else.
            Assert.Equal("0", answer.Status);
            // The root-less folder is returned so tests can pass it back in Buken rows and compare
            // it with BUKEN_FOLDER.
            return folder;
        }

        private object Sql(string buken, string sql)
        {
            // Runs SQL on the property's own database, reached by the name "R110_" plus the
            // property name.
            return fixture.Execute("R110_" + buken, sql);
        }

        private string Attached(string buken)
        {
            // The BUKEN_FOLDER column of DatabaseList holds the full path of the attached .mdf
            // file, as the tests compare it with Under(folder, "R110_<name>.mdf"); the cast gives
            // null when the property is not attached, which is how the rename test checks a
            // detached name.
            return (string)fixture.Execute("R110_BASIC", "SELECT BUKEN_FOLDER FROM DatabaseList WHERE BUKEN_NM = 'R110_" + buken + "'");
        }

        [Fact]
        public void CreateBukenDB_makes_the_property_database_with_the_criteria_of_its_standard()
        {
            // The master gets one "01" and two "02" criteria rows so the test can see both that
            // only the chosen standard is copied and that duplicates are kept.
            fixture.Execute("R110_MASTER", "DELETE FROM HashiraKijun; INSERT INTO HashiraKijun (CALC_KIJUN_CD) VALUES ('01'), ('02'), ('02')");

            // "02" is passed as FunctionCd, so the new database should take the two "02" rows.
            string folder = CreateBuken("GCNEW", "gc-new", "02");

            // The database must be attached from the new folder under the file name
            // R110_GCNEW.mdf.
            Assert.Equal(Under(folder, "R110_GCNEW.mdf"), Attached("GCNEW"));
            Assert.Equal(folder, fixture.Execute("R110_BASIC", "SELECT BUKEN_FOLDER FROM BukenKanri WHERE BUKEN_NM = 'GCNEW'"));
            // Only the two "02" rows arrive, joined with commas into "02,02"; the "01" row is left
            // behind.
            Assert.Equal("02,02", Sql("GCNEW", "SELECT group_concat(CALC_KIJUN_CD) FROM HashiraKijun"));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void CreateBukenDB_import_that_throws_before_the_new_database_is_attached_puts_the_source_back(bool logLost)
        {
            // Distinct names per case so the two runs of the theory don't share a property.
            string name = logLost ? "GCIMP1" : "GCIMP2";
            // The source property is made first in its own folder; target starts as that same
            // folder.
            string folder = CreateBuken(name, "gc-import-" + name);
            string target = folder;
            // Both cases make the import throw before the new database is attached, from different
            // steps, so each step's way back is checked.
            if (logLost)
            {
                // The rename of the source's log file to the backup throws.
                File.Delete(Under(folder, "R110_" + name + ".ldf"));
            }
            else
            {
                // The copy of the empty database into the target folder throws.
                target = Folder("gc-import-gone");
                // The freshly made target folder is removed again, so copying into it throws.
                Directory.Delete(Under(target, ""));
            }

            // FunctionFlag true asks for an import; the first row, marked "I", is the target and
            // the second, marked "U", is the source being replaced.
            ServiceFixture.Answer answer = Post("CreateBukenDB", Req("WsBukenOperation", M("FunctionCd", "01"), M("FunctionFlag", true), Bukens(Buken(name, target), Buken(name, folder, "U"))));

            // The import answers NG.
            Assert.Equal("1", answer.Status);
            // The source property is attached again from its own folder after the failure.
            Assert.Equal(Under(folder, "R110_" + name + ".mdf"), Attached(name));
        }

        [Fact]
        public void CopyBukenDB_copies_the_database_under_the_new_name()
        {
            string folder = CreateBuken("GCCP1", "gc-copy");
            // A row is written so the copy can be checked for content, not only for a file.
            Sql("GCCP1", "INSERT INTO BukenHaita (USER_NM) VALUES ('copied')");

            // PathOrBukenName carries the new property name for a copy.
            ServiceFixture.Answer answer = Post("CopyBukenDB", Req("WsBukenOperation", M("PathOrBukenName", "GCCP2"), Bukens(Buken("GCCP1", folder))));

            Assert.Equal("0", answer.Status);
            // The new database holds the same data as the source.
            Assert.Equal("copied", Sql("GCCP2", "SELECT USER_NM FROM BukenHaita"));
            // The source stays attached where it was.
            Assert.Equal(Under(folder, "R110_GCCP1.mdf"), Attached("GCCP1"));
            // The copy is registered in BukenKanri in the same folder as its source.
            Assert.Equal(folder, fixture.Execute("R110_BASIC", "SELECT BUKEN_FOLDER FROM BukenKanri WHERE BUKEN_NM = 'GCCP2'"));
        }

        [Fact]
        public void CopyBukenDB_over_a_property_whose_files_cannot_be_moved_aside_puts_both_back()
        {
            string folder = CreateBuken("GCCPS", "gc-copy-over");
            // A second property in the same folder becomes the copy's target, so the copy must
            // move the target's files aside first.
            CreateBuken("GCCPT", "gc-copy-over");
            // The target's log file is lost: its .mdf is moved aside, then the .ldf move throws.
            File.Delete(Under(folder, "R110_GCCPT.ldf"));

            // FunctionFlag true with PathOrBukenName naming an existing property asks for a copy
            // over it; the rows are the source and then the target.
            ServiceFixture.Answer answer = Post("CopyBukenDB", Req("WsBukenOperation", M("FunctionFlag", true), M("PathOrBukenName", "GCCPT"), Bukens(Buken("GCCPS", folder), Buken("GCCPT", folder))));

            // Both properties are attached again from their own .mdf files after the NG answer, so
            // a half-moved target is restored as well as the source.
            Assert.Equal("1", answer.Status);
            Assert.Equal(Under(folder, "R110_GCCPS.mdf"), Attached("GCCPS"));
            Assert.Equal(Under(folder, "R110_GCCPT.mdf"), Attached("GCCPT"));
        }

        [Fact]
        public void MoveBukenDB_moves_the_database_files_to_the_folder()
        {
            string from = CreateBuken("GCMV", "gc-move-from");
            Sql("GCMV", "INSERT INTO BukenHaita (USER_NM) VALUES ('moved')");
            string to = Folder("gc-move-to");

            // For a move, PathOrBukenName carries the destination folder.
            ServiceFixture.Answer answer = Post("MoveBukenDB", Req("WsBukenOperation", M("PathOrBukenName", to), Bukens(Buken("GCMV", from, "U"))));

            Assert.Equal("0", answer.Status);
            // The property is attached from the destination folder afterward.
            Assert.Equal(Under(to, "R110_GCMV.mdf"), Attached("GCMV"));
            // The source .mdf is gone, so the files were moved rather than copied.
            Assert.False(File.Exists(Under(from, "R110_GCMV.mdf")));
            Assert.Equal("moved", Sql("GCMV", "SELECT USER_NM FROM BukenHaita"));
            // BukenKanri records the destination folder for the property.
            Assert.Equal(to, fixture.Execute("R110_BASIC", "SELECT BUKEN_FOLDER FROM BukenKanri WHERE BUKEN_NM = 'GCMV'"));
        }

        [Fact]
        public void MoveBukenDB_keeps_a_property_whose_file_is_already_in_the_folder_and_registers_the_others()
        {
            string fromA = CreateBuken("GCMVA", "gc-move-a");
            string fromB = CreateBuken("GCMVB", "gc-move-b");
            string to = Folder("gc-move-full");
            // An empty file with GCMVB's database name is put in the destination so that
            // property's move runs into an existing file.
            File.WriteAllText(Under(to, "R110_GCMVB.mdf"), "");

            // The Status is not checked here; the test checks only what each of the two properties
            // ends up with.
            Post("MoveBukenDB", Req("WsBukenOperation", M("PathOrBukenName", to), Bukens(Buken("GCMVA", fromA, "U"), Buken("GCMVB", fromB, "U"))));

            // GCMVA moves despite GCMVB's clash.
            Assert.Equal(Under(to, "R110_GCMVA.mdf"), Attached("GCMVA"));
            // GCMVB stays attached from its original folder.
            Assert.Equal(Under(fromB, "R110_GCMVB.mdf"), Attached("GCMVB"));
            // LIKE 'GCMV_' matches exactly one more character, so it takes GCMVA and GCMVB and not
            // the GCMV property of the earlier test; the inner ORDER BY fixes the joined order,
            // giving one name@folder pair per property.
            Assert.Equal("GCMVA@" + to + ",GCMVB@" + fromB, fixture.Execute("R110_BASIC", "SELECT group_concat(BUKEN_NM || '@' || BUKEN_FOLDER) FROM (SELECT * FROM BukenKanri WHERE BUKEN_NM LIKE 'GCMV_' ORDER BY BUKEN_NM)"));
        }

        [Fact]
        public void RenameBukenDB_attaches_the_database_under_the_new_name()
        {
            string folder = CreateBuken("GCRN1", "gc-rename");
            Sql("GCRN1", "INSERT INTO BukenHaita (USER_NM) VALUES ('renamed')");

            // For a rename, PathOrBukenName carries the new property name.
            ServiceFixture.Answer answer = Post("RenameBukenDB", Req("WsBukenOperation", M("PathOrBukenName", "GCRN2"), Bukens(Buken("GCRN1", folder, "U"))));

            Assert.Equal("0", answer.Status);
            // The old database name is no longer attached.
            Assert.Null(Attached("GCRN1"));
            // The database is attached under the new name from the same folder.
            Assert.Equal(Under(folder, "R110_GCRN2.mdf"), Attached("GCRN2"));
            // Data written under the old name is read back under the new one.
            Assert.Equal("renamed", Sql("GCRN2", "SELECT USER_NM FROM BukenHaita"));
            // Only one BukenKanri row remains for the two names, so the rename replaced the row
            // instead of adding one.
            Assert.Equal("GCRN2@" + folder, fixture.Execute("R110_BASIC", "SELECT group_concat(BUKEN_NM || '@' || BUKEN_FOLDER) FROM BukenKanri WHERE BUKEN_NM LIKE 'GCRN%'"));
        }

        [Fact]
        public void RenameBukenDB_to_a_name_attached_elsewhere_puts_the_property_back_and_answers_NG()
        {
            string folder = CreateBuken("GCRB1", "gc-rename-back");
            // GCRB2 is made in another folder so the new name is already attached elsewhere.
            CreateBuken("GCRB2", "gc-rename-other");

            ServiceFixture.Answer answer = Post("RenameBukenDB", Req("WsBukenOperation", M("PathOrBukenName", "GCRB2"), Bukens(Buken("GCRB1", folder, "U"))));

            // The rename is refused with NG.
            Assert.Equal("1", answer.Status);
            // The property is put back under its old name and still attached from its folder.
            Assert.Equal(Under(folder, "R110_GCRB1.mdf"), Attached("GCRB1"));
        }

        [Fact]
        public void RenameBukenDB_to_the_name_of_a_property_in_the_same_folder_puts_the_property_back_and_answers_NG()
        {
            string folder = CreateBuken("GCRS1", "gc-rename-same");
            // Here the clashing property shares the folder, so its files sit where the renamed
            // files would go.
            CreateBuken("GCRS2", "gc-rename-same");

            ServiceFixture.Answer answer = Post("RenameBukenDB", Req("WsBukenOperation", M("PathOrBukenName", "GCRS2"), Bukens(Buken("GCRS1", folder, "U"))));

            // NG is answered, and neither property loses its attachment.
            Assert.Equal("1", answer.Status);
            Assert.Equal(Under(folder, "R110_GCRS1.mdf"), Attached("GCRS1"));
            Assert.Equal(Under(folder, "R110_GCRS2.mdf"), Attached("GCRS2"));
        }

        [Fact]
        public void DeleteBukenDB_to_the_trash_then_RestoreBukenDB_brings_it_back()
        {
            string folder = CreateBuken("GCDEL", "gc-delete");
            Sql("GCDEL", "INSERT INTO BukenHaita (USER_NM) VALUES ('restored')");

            // FunctionFlag true asks for a move to the trash folder instead of an outright
            // deletion.
            ServiceFixture.Answer delete = Post("DeleteBukenDB", Req("WsBukenOperation", M("FunctionFlag", true), Bukens(Buken("GCDEL", folder, "D"))));
            // Read between the two posts, since the restore takes the file back out of the trash;
            // the property must also be detached at this point.
            bool trashed = File.Exists(Path.Combine(Settings.Default.DIR_TRASH, "R110_GCDEL.mdf")) && Attached("GCDEL") == null;
            // PathOrBukenName names the folder the property is restored into.
            ServiceFixture.Answer restore = Post("RestoreBukenDB", Req("WsBukenOperation", M("PathOrBukenName", folder), Bukens(Buken("GCDEL", folder))));

            Assert.Equal("0", delete.Status);
            Assert.True(trashed);
            Assert.Equal("0", restore.Status);
            // The row written before the deletion is back, so the same database returned.
            Assert.Equal("restored", Sql("GCDEL", "SELECT USER_NM FROM BukenHaita"));
            // Exactly one BukenKanri row exists after the round trip.
            Assert.Equal(1L, fixture.Execute("R110_BASIC", "SELECT COUNT(*) FROM BukenKanri WHERE BUKEN_NM = 'GCDEL'"));
            // The restore takes the file out of the trash rather than copying it.
            Assert.False(File.Exists(Path.Combine(Settings.Default.DIR_TRASH, "R110_GCDEL.mdf")));
        }

        [Fact]
        public void CompressionBukenDB_backs_up_what_ReadCompressionBukenDB_restores()
        {
            string folder = CreateBuken("GCZIP", "gc-zip");
            Sql("GCZIP", "INSERT INTO BukenHaita (USER_NM) VALUES ('kept')");

            // The backup answer carries the archive as Base64 text in ReadAllBytes.
            ServiceFixture.Answer backup = Post("CompressionBukenDB", Req("WsBukenOperation", Bukens(Buken("GCZIP", folder))));
            // The row is removed after the backup so only a real restore can bring it back.
            Sql("GCZIP", "DELETE FROM BukenHaita");
            // The archive text from the backup is sent back unchanged; the two property rows name
            // the same property as target and source.
            ServiceFixture.Answer restore = Post("ReadCompressionBukenDB", Req("WsBukenOperation", M("FunctionFlag", true), M("PathOrBukenName", folder),
                M("ReadAllBytes", Text(backup, W, "ReadAllBytes")), Bukens(Buken("GCZIP", folder), Buken("GCZIP", folder))));

            Assert.Equal("0", backup.Status);
            Assert.Equal("0", restore.Status);
            // The removed row is back from the archive.
            Assert.Equal("kept", Sql("GCZIP", "SELECT USER_NM FROM BukenHaita"));
        }

        [Fact]
        public void CompressionBukenDB_whose_zipping_throws_answers_NG_and_reattaches_the_property()
        {
            string folder = CreateBuken("GCZIPNG", "gc-zip-ng");
            // The property's log file is removed so zipping its files throws.
            File.Delete(Under(folder, "R110_GCZIPNG.ldf"));

            ServiceFixture.Answer backup = Post("CompressionBukenDB", Req("WsBukenOperation", Bukens(Buken("GCZIPNG", folder))));

            // The backup answers NG.
            Assert.Equal("1", backup.Status);
            // The property is attached again from its folder after the failure.
            Assert.Equal(Under(folder, "R110_GCZIPNG.mdf"), Attached("GCZIPNG"));
        }

        [Fact]
        public void CompressionBukenDBForRCSS_converts_the_property_that_ReadCompressionBukenDB_reads_back()
        {
            string folder = CreateBuken("GCSS", "gc-rcss");
            // Rows are set in three tables so the conversion and the read back can be checked
            // table by table.
            Sql("GCSS", "INSERT INTO TateguList ([KEY], KIGO) VALUES (1, 'SD1'); UPDATE BukenGaiyo SET KOJI_NM = 'Site'; UPDATE KeisanJoken SET KAKARI_3 = 30");
            string other = Folder("gc-rcss-read");

            // This service produces an archive in the other layout, carried in ReadAllBytes like
            // an ordinary backup.
            ServiceFixture.Answer rcss = Post("CompressionBukenDBForRCSS", Req("WsBukenOperation", Bukens(Buken("GCSS", folder))));
            // VersionConvertRCSStoRC20 true asks the read to convert back; the target row points
            // at the other folder and the source row at the original one.
            ServiceFixture.Answer read = Post("ReadCompressionBukenDB", Req("WsBukenOperation", M("FunctionFlag", true), M("PathOrBukenName", other),
                M("ReadAllBytes", Text(rcss, W, "ReadAllBytes")), M("VersionConvertRCSStoRC20", true), Bukens(Buken("GCSS", other), Buken("GCSS", folder))));

            Assert.Equal("0", rcss.Status);
            Assert.Equal("0", read.Status);
            // The property ends up attached from the folder it was read into.
            Assert.Equal(Under(other, "R110_GCSS.mdf"), Attached("GCSS"));
            // The converted data is read back through the drawing output service.
            ServiceFixture.Answer output = Post("GetOutputFusezuData", Req("WsOutputFusezuData", Of("SelectedBuken", "BUKEN_NM", "GCSS")));
            Assert.Equal("0", output.Status);
            // The fitting row, the site name and the calculation value each survive the round
            // trip.
            Assert.Equal("SD1", output.Body.Element(W + "TateguList").Descendants(U + "KIGO").Single().Value);
            Assert.Equal("Site", output.Body.Element(W + "BukenGaiyo").Element(U + "KOJI_NM").Value);
            Assert.Equal("30", output.Body.Element(W + "KeisanJoken").Element(U + "KAKARI_3").Value);
        }

        [Fact]
        public void ReadCompressionBukenDB_of_an_archive_without_a_database_answers_NG_and_keeps_the_property()
        {
            string folder = CreateBuken("GCNODB", "gc-nodb");
            // A 22-byte archive is built by hand; it is sent as Base64 in ReadAllBytes.
            byte[] emptyZip = new byte[22];
            emptyZip[0] = 0x50; emptyZip[1] = 0x4B; emptyZip[2] = 5; emptyZip[3] = 6;

            ServiceFixture.Answer restore = Post("ReadCompressionBukenDB", Req("WsBukenOperation", M("FunctionFlag", true), M("PathOrBukenName", folder),
                M("ReadAllBytes", Convert.ToBase64String(emptyZip)), Bukens(Buken("GCNODB", folder), Buken("GCNODB", folder))));

            // An archive with no database in it answers NG.
            Assert.Equal("1", restore.Status);
            // The property stays attached from its folder.
            Assert.Equal(Under(folder, "R110_GCNODB.mdf"), Attached("GCNODB"));
        }

        [Fact]
        public void RepairBukenDB_attaches_the_lost_database_again_and_clears_its_locks()
        {
            string folder = CreateBuken("GCRP", "gc-repair");
            // A row in the lock table is left behind so the repair can be seen clearing it.
            Sql("GCRP", "INSERT INTO BukenHaita (USER_NM) VALUES ('stale')");
            // DatabaseList is made to point at a path that doesn't exist, as if the database were
            // lost.
            fixture.Execute("R110_BASIC", "UPDATE DatabaseList SET BUKEN_FOLDER = BUKEN_FOLDER || '.lost' WHERE BUKEN_NM = 'R110_GCRP'");

            ServiceFixture.Answer answer = Post("RepairBukenDB", Req("WsBukenOperation", Bukens(Buken("GCRP", folder))));

            Assert.Equal("0", answer.Status);
            // The repair points the attachment back at the .mdf in the property's folder.
            Assert.Equal(Under(folder, "R110_GCRP.mdf"), Attached("GCRP"));
            // The lock row from before is gone after the repair.
            Assert.Equal(0L, Sql("GCRP", "SELECT COUNT(*) FROM BukenHaita"));
        }

        [Fact]
        public void RepairMasterDB_attaches_the_master_database_of_the_master_folder_again()
        {
            // A bogus master row is added so there is something to repair.
            fixture.Execute("R110_BASIC", "INSERT INTO DatabaseList VALUES ('R110_MASTER', '/lost/R110_MASTER.mdf')");

            // The request has only the base members, so the plain RcWsBase type is sent.
            ServiceFixture.Answer answer = Post("RepairMasterDB", Req("RcWsBase"));

            Assert.Equal("0", answer.Status);
            // The master is attached again from the configured master folder, and that full path
            // is what DatabaseList holds.
            Assert.Equal(Path.Combine(Settings.Default.DIR_MST, "R110_MASTER.mdf"), Attached("MASTER"));
        }

        [Fact]
        public void CreateDataTree_lists_the_folders_of_the_data_folder_and_selects_the_one_asked_for()
        {
            // Tree folder paths are compared with a trailing separator, so one is added here.
            string a = Folder(Path.Combine("gc-tree", "a")) + Path.DirectorySeparatorChar;
            string b = Folder(Path.Combine("gc-tree", "b")) + Path.DirectorySeparatorChar;

            // InitSelectBukenFolder names the folder to be selected in the answer's tree.
            ServiceFixture.Answer answer = Post("CreateDataTree", Req("WsBukenDataTreeInf", M("InitSelectBukenFolder", b)));

            // Single fails if the tree holds the gc-tree name more than once; the node is two
            // levels above its Name element.
            XElement tree = answer.Body.Descendants().Single(e => e.Name.LocalName == "Name" && e.Value == "gc-tree").Parent.Parent;
            // Children are sorted by name so a comes before b whatever order the tree gives.
            XElement[] children = tree.Element(tree.Name.Namespace + "Children").Elements().OrderBy(c => c.Descendants().First(e => e.Name.LocalName == "Name").Value).ToArray();
            Assert.Equal("0", answer.Status);
            // Each child's FolderPath is the root-less path with the trailing separator.
            Assert.Equal(new[] { a, b }, children.Select(c => c.Descendants().First(e => e.Name.LocalName == "FolderPath").Value));
            // Only b, the folder asked for, is selected.
            Assert.Equal(new[] { "false", "true" }, children.Select(c => c.Element(c.Name.Namespace + "IsSelected").Value));
            // The parent of the selected folder is expanded.
            Assert.Equal("true", tree.Element(tree.Name.Namespace + "IsExpanded").Value);
        }

        [Fact]
        public void DBHosei_checks_the_version_of_the_property()
        {
            CreateBuken("GCHOSEI", "gc-hosei");
            CreateBuken("GCHOSEI2", "gc-hosei2");
            // The second property's version rows are removed so its version check has nothing to
            // find.
            Sql("GCHOSEI2", "DELETE FROM Version");

            ServiceFixture.Answer current = Post("DBHosei", Req("WsStringData", Of("SelectedBuken", "BUKEN_NM", "GCHOSEI")));
            ServiceFixture.Answer none = Post("DBHosei", Req("WsStringData", Of("SelectedBuken", "BUKEN_NM", "GCHOSEI2")));

            Assert.Equal("0", current.Status);
            // The property without a version answers NG, and the current one OK.
            Assert.Equal("1", none.Status);
        }

        [Fact]
        public void SendBukenBinaryData_joins_the_parts_in_the_temporary_folder()
        {
            // SplitCount 0 carries the first part.
            Post("SendBukenBinaryData", Req("WsBukenOperationInfSplit", M("BukenNM", "gc-parts.bin"), M("CompressionFile", Convert.ToBase64String(new byte[] { 1, 2 })), M("SplitCount", 0)));
            // SplitCount 1 carries the next part, which is appended to the same file in the
            // temporary folder.
            ServiceFixture.Answer answer = Post("SendBukenBinaryData", Req("WsBukenOperationInfSplit", M("BukenNM", "gc-parts.bin"), M("CompressionFile", Convert.ToBase64String(new byte[] { 3 })), M("SplitCount", 1)));

            Assert.Equal("0", answer.Status);
            // The parts arrive in the order sent: bytes 1 and 2 then 3 make 1, 2, 3.
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(Settings.Default.DIR_TEMP, "gc-parts.bin")));
        }

        [Fact]
        public void RegistFusezu_records_the_drawing_that_ReadFusezuKanriData_lists()
        {
            ServiceFixture.Answer regist = Post("RegistFusezu", Req("WsFusezuOperation", M("FusezuName", "GCFZ1")));
            ServiceFixture.Answer read = Post("ReadFusezuKanriData", Req("WsStringData"));

            Assert.Equal("0", regist.Status);
            // The registered drawing name is among the FUSEZU_NM values listed.
            Assert.Contains("GCFZ1", read.Body.Descendants(U + "FUSEZU_NM").Select(e => e.Value));
        }

        [Fact]
        public void NewFusezu_makes_the_drawing_folder()
        {
            ServiceFixture.Answer answer = Post("NewFusezu", Req("WsFusezuOperation", Fusezus("GCFZN")));

            Assert.Equal("0", answer.Status);
            // The drawing folder is made under the CAD folder with the drawing's name.
            Assert.True(Directory.Exists(Cad("GCFZN")));
        }

        [Fact]
        public void CopyFusezu_copies_the_drawing_under_the_new_name()
        {
            Directory.CreateDirectory(Cad("GCFZC"));
            // The drawing file carries the drawing's own name, which the copy is expected to
            // rename.
            File.WriteAllText(Cad("GCFZC", "GCFZC.k10r"), "drawing");

            // FusezuName carries the new name and TargetFusezuList the drawing being copied.
            ServiceFixture.Answer answer = Post("CopyFusezu", Req("WsFusezuOperation", M("FusezuName", "GCFZC2"), Fusezus("GCFZC")));

            Assert.Equal("0", answer.Status);
            // Both folder and file take the new name, with the content kept.
            Assert.Equal("drawing", File.ReadAllText(Cad("GCFZC2", "GCFZC2.k10r")));
            // The copy is also recorded in FusezuKanri.
            Assert.Equal(1L, fixture.Execute("R110_BASIC", "SELECT COUNT(*) FROM FusezuKanri WHERE FUSEZU_NM = 'GCFZC2'"));
        }

        [Fact]
        public void RenameFusezu_renames_the_drawing_and_its_record()
        {
            Directory.CreateDirectory(Cad("GCFZR"));
            File.WriteAllText(Cad("GCFZR", "GCFZR.k10r"), "drawing");
            // A record is added by hand so the rename can be seen changing it.
            fixture.Execute("R110_BASIC", "INSERT INTO FusezuKanri VALUES ('GCFZR', NULL)");

            ServiceFixture.Answer answer = Post("RenameFusezu", Req("WsFusezuOperation", M("FusezuName", "GCFZR2"), Fusezus("GCFZR")));

            Assert.Equal("0", answer.Status);
            // The old folder is gone, so the drawing was moved rather than copied.
            Assert.False(Directory.Exists(Cad("GCFZR")));
            Assert.True(File.Exists(Cad("GCFZR2", "GCFZR2.k10r")));
            // Only the new name is left among the records matching GCFZR%.
            Assert.Equal("GCFZR2", fixture.Execute("R110_BASIC", "SELECT group_concat(FUSEZU_NM) FROM FusezuKanri WHERE FUSEZU_NM LIKE 'GCFZR%'"));
        }

        [Fact]
        public void DeleteFusezu_removes_the_drawing_and_its_record()
        {
            Directory.CreateDirectory(Cad("GCFZD"));
            fixture.Execute("R110_BASIC", "INSERT INTO FusezuKanri VALUES ('GCFZD', NULL)");

            ServiceFixture.Answer answer = Post("DeleteFusezu", Req("WsFusezuOperation", Fusezus("GCFZD")));

            Assert.Equal("0", answer.Status);
            Assert.False(Directory.Exists(Cad("GCFZD")));
            // Both the folder and the record are gone.
            Assert.Equal(0L, fixture.Execute("R110_BASIC", "SELECT COUNT(*) FROM FusezuKanri WHERE FUSEZU_NM = 'GCFZD'"));
        }

        [Fact]
        public void UpdateFusezu_records_the_day_of_the_save()
        {
            ServiceFixture.Answer answer = Post("UpdateFusezu", Req("WsFusezuOperation", Fusezus("GCFZU")));

            Assert.Equal("0", answer.Status);
            // The record is created by the save, and its UPDATE_DATETIME text starts with today's
            // local date.
            Assert.StartsWith(DateTime.Now.ToString("yyyy-MM-dd"), (string)fixture.Execute("R110_BASIC", "SELECT UPDATE_DATETIME FROM FusezuKanri WHERE FUSEZU_NM = 'GCFZU'"));
        }

        [Fact]
        public void CompressFusezu_backs_up_what_ReadCompressFusezu_restores()
        {
            Directory.CreateDirectory(Cad("GCFZZ"));
            File.WriteAllText(Cad("GCFZZ", "GCFZZ.k10r"), "kept");

            // The backup answer carries the archive in FusezuFileInf.
            ServiceFixture.Answer backup = Post("CompressFusezu", Req("WsFusezuOperation", Fusezus("GCFZZ")));
            // The file is changed after the backup so only the restore can bring back the old
            // content.
            File.WriteAllText(Cad("GCFZZ", "GCFZZ.k10r"), "changed");
            // The archive text is sent back with the drawing's name both as FusezuName and in the
            // target list.
            ServiceFixture.Answer restore = Post("ReadCompressFusezu", Req("WsFusezuOperation", M("FusezuFileInf", Text(backup, W, "FusezuFileInf")), M("FusezuName", "GCFZZ"), Fusezus("GCFZZ")));

            Assert.Equal("0", backup.Status);
            Assert.Equal("0", restore.Status);
            Assert.Equal("kept", File.ReadAllText(Cad("GCFZZ", "GCFZZ.k10r")));
        }

        [Fact]
        public void ClearFusezuHaita_clears_who_has_the_drawing_open()
        {
            // Two lock rows are added so the test can see that only the named drawing's row is
            // removed.
            fixture.Execute("R110_BASIC", "INSERT INTO FusezuHaita VALUES ('GCFZH', 'mori'), ('GCFZH2', 'ono')");

            ServiceFixture.Answer answer = Post("ClearFusezuHaita", Req("WsFusezuOperation", Fusezus("GCFZH")));

            Assert.Equal("0", answer.Status);
            // The other drawing's lock row stays.
            Assert.Equal("GCFZH2", fixture.Execute("R110_BASIC", "SELECT group_concat(FUSEZU_NM) FROM FusezuHaita WHERE FUSEZU_NM LIKE 'GCFZH%'"));
        }

        [Fact]
        public void fusezuExistCheck_answers_whether_the_drawing_folder_exists()
        {
            Directory.CreateDirectory(Cad("GCEX"));

            // BukenNM names the drawing folder and cadFolderPath the folder it is looked for in.
            ServiceFixture.Answer found = Post("fusezuExistCheck", Req("WsFusezuExistCheck", M("BukenNM", "GCEX"), M("cadFolderPath", Cad())));
            ServiceFixture.Answer missing = Post("fusezuExistCheck", Req("WsFusezuExistCheck", M("BukenNM", "GCEX2"), M("cadFolderPath", Cad())));

            Assert.Equal("0", found.Status);
            // A drawing with no folder answers "1".
            Assert.Equal("1", missing.Status);
        }

        [Fact]
        public void fusezuExistCheckLinq_finds_the_drawing_folder_whatever_its_case_and_width()
        {
            Directory.CreateDirectory(Cad("GCLINQ"));

            // The name is sent in full-width lower-case letters while the folder is half-width
            // upper-case, and it is still found.
            ServiceFixture.Answer answer = Post("fusezuExistCheckLinq", Req("WsFusezuExistCheck", M("BukenNM", "ｇｃｌｉｎｑ"), M("cadFolderPath", Cad())));

            Assert.Equal("0", answer.Status);
        }

        [Fact]
        public void fusezuFileExistCheck_answers_whether_the_file_exists()
        {
            Directory.CreateDirectory(Cad("GCFILE"));
            File.WriteAllText(Cad("GCFILE", "a.k10r"), "");

            // Here BukenNM names a file inside cadFolderPath rather than a folder.
            ServiceFixture.Answer found = Post("fusezuFileExistCheck", Req("WsFusezuExistCheck", M("BukenNM", "a.k10r"), M("cadFolderPath", Cad("GCFILE"))));
            ServiceFixture.Answer missing = Post("fusezuFileExistCheck", Req("WsFusezuExistCheck", M("BukenNM", "b.k10r"), M("cadFolderPath", Cad("GCFILE"))));

            Assert.Equal("0", found.Status);
            Assert.Equal("1", missing.Status);
        }

        /// <summary>Sends the drawing folder's zip, as downloadk10rFile gives it, to the temporary folder as one file.</summary>
        private ServiceFixture.Answer SendDrawing(string drawing, string file)
        {
            // SplitCount 0 asks for the archive of the drawing folder in CompressionFile.
            ServiceFixture.Answer download = Post("downloadk10rFile", Req("WsBukenOperationInfSplit", M("BukenNM", drawing), M("SplitCount", 0)));
            // The archive text is sent straight back as a single part, so the file in the
            // temporary folder holds the whole archive.
            Post("SendBukenBinaryData", Req("WsBukenOperationInfSplit", M("BukenNM", file), M("CompressionFile", Text(download, W, "CompressionFile")), M("SplitCount", 0)));
            // The download answer is returned so callers can check its status and flags.
            return download;
        }

        [Fact]
        public void downloadk10rFile_zips_the_drawing_that_MoveCADFileIFC_unpacks()
        {
            Directory.CreateDirectory(Cad("GCDL"));
            File.WriteAllText(Cad("GCDL", "GCDL.ifc"), "model");

            // The archive lands in the temporary folder as gc-ifc.zip.
            ServiceFixture.Answer download = SendDrawing("GCDL", "gc-ifc.zip");
            // BukenNM names the archive in the temporary folder and cadFolderPath the folder it is
            // unpacked into.
            ServiceFixture.Answer move = Post("MoveCADFileIFC", Req("WsFusezuExistCheck", M("BukenNM", "gc-ifc.zip"), M("cadFolderPath", Cad("GCDL2"))));

            Assert.Equal("0", download.Status);
            // The download answer also sets FunctionFlg to true.
            Assert.Equal("true", Text(download, W, "FunctionFlg"));
            Assert.Equal("0", move.Status);
            // The file keeps its original name in the new folder.
            Assert.Equal("model", File.ReadAllText(Cad("GCDL2", "GCDL.ifc")));
        }

        [Fact]
        public void FusezuCADFolderSave_replaces_the_drawing_folder_with_the_zip_sent()
        {
            Directory.CreateDirectory(Cad("GCSAVE"));
            File.WriteAllText(Cad("GCSAVE", "new.k10r"), "new");
            // The archive of GCSAVE is sent as the file named GCSAVE2.
            SendDrawing("GCSAVE", "GCSAVE2");
            Directory.CreateDirectory(Cad("GCSAVE2"));
            // The destination folder already holds another file before the save.
            File.WriteAllText(Cad("GCSAVE2", "old.k10r"), "old");

            ServiceFixture.Answer answer = Post("FusezuCADFolderSave", Req("WsFusezuExistCheck", M("BukenNM", "GCSAVE2"), M("cadFolderPath", Cad())));

            Assert.Equal("0", answer.Status);
            // The destination holds only the sent file afterward, so the folder is replaced rather
            // than merged.
            Assert.Equal(new[] { "new.k10r" }, Directory.GetFiles(Cad("GCSAVE2")).Select(Path.GetFileName));
        }

        [Fact]
        public void MoveCADFile_unpacks_the_drawing_and_records_it()
        {
            Directory.CreateDirectory(Cad("GCMOVE"));
            File.WriteAllText(Cad("GCMOVE", "GCMOVE.k10d"), "comment");
            SendDrawing("GCMOVE", "GCMOVE2");

            // ConvertFusezu is set to "V10" for this unpack.
            ServiceFixture.Answer answer = Post("MoveCADFile", Req("WsFusezuExistCheck", M("BukenNM", "GCMOVE2"), M("ConvertFusezu", "V10"), M("cadFolderPath", Cad("GCMOVE2"))));

            Assert.Equal("0", answer.Status);
            // The unpacked file keeps its own name, GCMOVE.k10d, inside the GCMOVE2 folder.
            Assert.Equal("comment", File.ReadAllText(Cad("GCMOVE2", "GCMOVE.k10d")));
            // The unpacked drawing is recorded in FusezuKanri under the folder's name.
            Assert.Equal(1L, fixture.Execute("R110_BASIC", "SELECT COUNT(*) FROM FusezuKanri WHERE FUSEZU_NM = 'GCMOVE2'"));
        }

        [Fact]
        public void GetCADFolderPath_answers_the_CAD_folder()
        {
            ServiceFixture.Answer answer = Post("GetCADFolderPath", Req("WsStringData", M("data", "1")));

            Assert.Equal("0", answer.Status);
            // The answer's data member holds the configured CAD folder.
            Assert.Equal(Settings.Default.DIR_CAD, Text(answer, W, "data"));
        }

        [Fact]
        public void convertSettingFile_writes_the_settings_of_the_import()
        {
            string folder = Path.Combine(Settings.Default.DIR_TEMP, "gc-setting");
            Directory.CreateDirectory(folder);
            // This request is not built through Req: the body element carries its own type name
            // and members.
            XElement setting = new XElement(W + "WsCEnvForFusezuTorikomi.CEnvData", M("bukenName", "GCSET"), M("folderPath", folder));

            ServiceFixture.Answer answer = Post("convertSettingFile", setting);

            Assert.Equal("0", answer.Status);
            // The settings file is written into folderPath under the property name with .xml, and
            // contains that name.
            Assert.Contains("GCSET", File.ReadAllText(Path.Combine(folder, "GCSET.xml")));
        }

        private static XElement Exclusion(int type, int loginId, string user)
        {
            // Both callers ask for the same property and function, differing only in the user
            // given in UserInf.
            return Req("WsExclusionInfo", Of("BukenKanri", "BUKEN_NO", 951), M("ExclusionType", type), M("FunctionID", 7),
                Of("UserInf", "LOGIN_ID", loginId, "USER_NM", user));
        }

        [Fact]
        public void ExclusionControl_takes_the_lock_and_shows_a_second_taker_who_holds_it()
        {
            // The first caller takes the lock.
            ServiceFixture.Answer first = Post("ExclusionControl", Exclusion(0, 71, "kato"));
            ServiceFixture.Answer second = Post("ExclusionControl", Exclusion(0, 72, "sato"));

            Assert.Equal("0", first.Status);
            // The first answer's Haita is empty, as no one held the lock yet.
            Assert.Empty(first.Body.Element(W + "Haita").Elements());
            // The second caller is not given the lock; its Haita lists the first caller as the
            // holder.
            Assert.Equal(new[] { "kato" }, second.Body.Element(W + "Haita").Descendants(U + "USER_NM").Select(e => e.Value));
            // Only one lock row is stored for the property.
            Assert.Equal(1L, fixture.Execute("R110_BASIC", "SELECT COUNT(*) FROM SystemHaita WHERE BUKEN_NO = 951"));
        }

        [Fact]
        public void GetComboData_lists_the_chosen_bar_materials_of_the_property()
        {
            CreateBuken("GCCOMBO", "gc-combo");
            // Two bar material rows are stored, one chosen and one not.
            Sql("GCCOMBO", "INSERT INTO TekinZaishu (ZAI_CD, HENKO_NM, SENTAKU_FLG) VALUES ('SD295', 'A', 1), ('SD345', 'B', 0)");

            ServiceFixture.Answer answer = Post("GetComboData", Req("WsComboData", M("ComboShubetsu", 0), Of("SelectedBuken", "BUKEN_NM", "GCCOMBO")));

            Assert.Equal("0", answer.Status);
            // The list starts with an empty entry and then holds only the chosen row, its code and
            // HENKO_NM joined by a space.
            Assert.Equal(new[] { "", "SD295 A" }, answer.Body.Descendants().Where(e => e.Name.LocalName == "Value").Select(e => e.Value));
        }

        [Fact]
        public void RegistAddList_numbers_the_added_rows_after_those_stored()
        {
            CreateBuken("GCADD", "gc-add");
            // The stored row has KEY 5 and HYOJI_JUN 9, so new rows must count on from there.
            Sql("GCADD", "INSERT INTO HashiraList ([KEY], HYOJI_JUN, KIGO) VALUES (5, 9, 'C1')");

            // Two rows are sent without KEY or HYOJI_JUN, both marked "I" for insertion.
            ServiceFixture.Answer answer = Post("RegistAddList", Req("WsAddList", Of("SelectedBuken", "BUKEN_NM", "GCADD"),
                M("HashiraList", new[] { Udt("UdtHashiraList", "KIGO", "C2", "UPDATE_CD", "I"), Udt("UdtHashiraList", "KIGO", "C3", "UPDATE_CD", "I") })));

            Assert.Equal("0", answer.Status);
            // The added rows get KEY 6 and 7 and HYOJI_JUN 10 and 11 in the order sent, after the
            // stored 5 and 9; the inner ORDER BY fixes the joined order.
            Assert.Equal("5:9:C1,6:10:C2,7:11:C3", Sql("GCADD", "SELECT group_concat([KEY] || ':' || HYOJI_JUN || ':' || KIGO) FROM (SELECT * FROM HashiraList ORDER BY [KEY])"));
        }

        [Fact]
        public void GetOutputFusezuData_keeps_the_members_of_the_floors_of_the_property()
        {
            CreateBuken("GCOUT", "gc-out");
            // The property knows only the floor 1F; C1 lies on 1F alone while C9 runs from 1F to
            // 9F.
            Sql("GCOUT", "INSERT INTO KaiKijun (SUICHOKU_KAI_CD, SUIHEI_KAI_CD) VALUES ('1F', 'R1'); INSERT INTO HashiraList ([KEY], KIGO, KAI_CD_S, KAI_CD_E) VALUES (1, 'C1', '1F', '1F'), (2, 'C9', '1F', '9F')");

            ServiceFixture.Answer answer = Post("GetOutputFusezuData", Req("WsOutputFusezuData", Of("SelectedBuken", "BUKEN_NM", "GCOUT")));

            Assert.Equal("0", answer.Status);
            // Only C1 is kept, so a column running to a floor the property doesn't have is left
            // out.
            Assert.Equal(new[] { "C1" }, answer.Body.Element(W + "HashiraList").Descendants(U + "KIGO").Select(e => e.Value));
        }

        [Fact]
        public void GetKihonInf_answers_the_single_row_of_the_basic_information()
        {
            // The basic information is set through another service, with a single member, so the
            // request goes straight to ServiceFixture.Request.
            Post("UpdateKihonInf", ServiceFixture.Request("WsIntData", M("data", 5)), "B010_SystemShoriMenu");

            ServiceFixture.Answer answer = Post("GetKihonInf", Req("WsQueryKihon"), "Z020_OtherSystemKyotsu");

            Assert.Equal("0", answer.Status);
            // The value 5 set above is read back as KIHON_INF_OPT.
            Assert.Equal("5", Text(answer, U, "KIHON_INF_OPT"));
        }

        [Fact]
        public void GetBukenList_lists_the_properties_for_another_system()
        {
            // The row is put in BukenKanri directly, without any database behind it.
            fixture.Execute("R110_BASIC", "INSERT INTO BukenKanri (BUKEN_NM, BUKEN_FOLDER) VALUES ('GCFN', 'gc-fn')");

            ServiceFixture.Answer answer = Post("GetBukenList", Req("WsBukenListKeyFromFN"), "Z020_OtherSystemKyotsu");

            Assert.Equal("0", answer.Status);
            // Single fails unless exactly one entry carries the name; its BUKEN_FOLDER must be the
            // folder stored.
            Assert.Equal("gc-fn", answer.Body.Elements().Single(e => e.Element(W + "BUKEN_NM").Value == "GCFN").Element(W + "BUKEN_FOLDER").Value);
        }

        [Fact]
        public void GetRCTateguV10_gives_the_fittings_in_the_V10_layout()
        {
            CreateBuken("GCV10", "gc-v10");
            // One fitting with width 1800 and height 900 is stored.
            Sql("GCV10", "INSERT INTO TateguList ([KEY], KIGO, SUNPO_W, SUNPO_H) VALUES (1, 'AW1', 1800, 900)");

            ServiceFixture.Answer answer = Post("GetRCTateguV10", Req("WsQueryBukenBase", M("BukenName", "GCV10")), "Z020_OtherSystemKyotsu");

            Assert.Equal("0", answer.Status);
            // KIGO, SUNPO_W and SUNPO_H come back as TATEGU_KIGO_CD, HABA and TAKASA, so the three
            // join to "AW1 1800x900".
            Assert.Equal("AW1 1800x900", Text(answer, U, "TATEGU_KIGO_CD") + " " + Text(answer, U, "HABA") + "x" + Text(answer, U, "TAKASA"));
        }

        [Fact]
        public void GetRCTateguV10_of_a_property_that_is_not_there_answers_FAIL()
        {
            ServiceFixture.Answer answer = Post("GetRCTateguV10", Req("WsQueryBukenBase", M("BukenName", "GCNONE")), "Z020_OtherSystemKyotsu");

            // A property that doesn't exist answers "2" rather than the "1" of other failures.
            Assert.Equal("2", answer.Status);
            // No database file is created in the master folder under the missing property's name.
            Assert.False(File.Exists(Path.Combine(Settings.Default.DIR_MST, "R110_GCNONE.mdf")));
        }
    }
}
