/*
 * Drives the login service (A010_Login) and the lock-clearing service (A020_HaitaClear) end to
 * end. Each test seeds rows with ServiceFixture.Execute on the R110_BASIC database, posts a
 * namespaced XML request with ServiceFixture.Post, and checks the answer's Status and Body. Many
 * tests then query the database again to see what the call changed. The xUnit collection
 * "services" shares one ServiceFixture with every class in that collection and keeps their tests
 * from running in parallel. The tests use different login ids and user names, so each count only
 * sees the rows its own test added.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using K_RC_SERVER.Properties;
using Xunit;

namespace K_RC_SERVER.Tests
{
    /// <summary>Login (A010_Login) and lock clearing (A020_HaitaClear) through the running program.</summary>
    [Collection("services")]
    public class LoginTests
    {
        /// <summary>
        /// Namespace of the request members built below; the user fields in answers use
        /// UserDataTypeNs instead.
        /// </summary>
        private static readonly XNamespace W = ServiceFixture.WebServiceNs;
        private readonly ServiceFixture fixture;

        public LoginTests(ServiceFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Builds the WsQueryUser body used by the A010_Login calls here. The members are in
        /// alphabetical order (MacAddress, Password, UserName), matching the DataContract member
        /// order, and the MAC address is always "terminal-1".
        /// </summary>
        private static XElement QueryUser(string user, string password)
        {
            return ServiceFixture.Request("WsQueryUser",
                new XElement(W + "MacAddress", "terminal-1"),
                new XElement(W + "Password", password),
                new XElement(W + "UserName", user));
        }

        [Fact]
        public void CheckUser_accepts_the_right_password_and_refuses_a_wrong_one()
        {
            // Seeds user 11 straight into the table, so this test doesn't depend on the
            // user-maintenance service.
            fixture.Execute("R110_BASIC", "INSERT INTO UserInf VALUES (11, 'tanaka', 'pw11')");

            ServiceFixture.Answer right = fixture.Post("A010_Login", "CheckUser", QueryUser("tanaka", "pw11"));
            ServiceFixture.Answer wrong = fixture.Post("A010_Login", "CheckUser", QueryUser("tanaka", "pw12"));

            // A correct password gives status 0 and the user's row, whose PASSWORD comes back
            // empty, and records one RiyoInf row for the name. A wrong password gives status 2.
            Assert.Equal("0", right.Status);
            XNamespace u = ServiceFixture.UserDataTypeNs;
            Assert.Equal("11", right.Body.Element(u + "LOGIN_ID").Value);
            Assert.Equal("", right.Body.Element(u + "PASSWORD").Value);
            Assert.Equal(1L, fixture.Execute("R110_BASIC", "SELECT COUNT(*) FROM RiyoInf WHERE USER_NM = 'tanaka'"));
            Assert.Equal("2", wrong.Status);
        }

        [Fact]
        public void CheckConnection_answers_the_basic_information()
        {
            ServiceFixture.Answer answer = fixture.Post("A010_Login", "CheckConnection", QueryUser("", ""));

            Assert.Equal("0", answer.Status);
            Assert.Equal(System.Convert.ToString(fixture.Execute("R110_BASIC", "SELECT KIHON_INF_OPT FROM KihonInf")), answer.Body.Elements().Single(e => e.Name.LocalName == "KIHON_INF_OPT").Value);
        }

        [Fact]
        public void GetUserNameList_lists_the_users_with_a_name()
        {
            // User 22's name is a single space, which the list must leave out.
            fixture.Execute("R110_BASIC", "INSERT INTO UserInf VALUES (21, 'suzuki', 'a'); INSERT INTO UserInf VALUES (22, ' ', 'b')");

            ServiceFixture.Answer answer = fixture.Post("A010_Login", "GetUserNameList", QueryUser("", ""));

            Assert.Equal("0", answer.Status);
            // Every child element of the answer body is read as one user name.
            string[] names = answer.Body.Elements().Select(e => e.Value).ToArray();
            Assert.Contains("suzuki", names);
            Assert.DoesNotContain(" ", names);
        }

        [Fact]
        public void Logout_removes_the_user_from_the_users_in_use()
        {
            fixture.Execute("R110_BASIC", "INSERT INTO UserInf VALUES (31, 'sato', 'pw31')");
            // Logging in first gives RiyoInf a row for sato, so the zero count afterwards shows
            // that Logout removed it; Logout is sent with an empty password.
            fixture.Post("A010_Login", "CheckUser", QueryUser("sato", "pw31"));

            ServiceFixture.Answer answer = fixture.Post("A010_Login", "Logout", QueryUser("sato", ""));

            Assert.Equal("0", answer.Status);
            Assert.Equal(0L, fixture.Execute("R110_BASIC", "SELECT COUNT(*) FROM RiyoInf WHERE USER_NM = 'sato'"));
        }

        [Fact]
        public void CheckDataBaseState_finds_the_initial_databases()
        {
            ServiceFixture.Answer answer = fixture.Post("A010_Login", "CheckDataBaseState", QueryUser("", ""));

            // Checks the HTTP status as well, so a transport failure shows up here rather than as
            // a missing Status.
            Assert.Equal(HttpStatusCode.OK, answer.Http);
            Assert.Equal("0", answer.Status);
        }

        [Fact]
        public void CheckDataBaseState_answers_that_the_initial_work_lacks_a_database()
        {
            // Renaming the master database file hides it from the service. The finally block
            // renames it back even when the assertion fails, so later tests in the collection
            // still find it.
            string master = Path.Combine(Settings.Default.DIR_MST, "R110_MASTER.mdf");
            File.Move(master, master + ".away");
            try
            {
                ServiceFixture.Answer answer = fixture.Post("A010_Login", "CheckDataBaseState", QueryUser("", ""));

                Assert.Equal("1", answer.Status);
            }
            finally
            {
                File.Move(master + ".away", master);
            }
        }

        [Fact]
        public void StartService_starts_the_instance_of_the_connection()
        {
            // StartService takes a WsStringData request with empty data rather than a WsQueryUser.
            ServiceFixture.Answer answer = fixture.Post("A010_Login", "StartService",
                ServiceFixture.Request("WsStringData", new XElement(W + "data", "")));

            Assert.Equal("0", answer.Status);
        }

        [Fact]
        public void ClearHaita_clears_the_locks_of_the_user_only()
        {
            // Two locks on BukenNo 5, one per user; the request names only ito, so kato's lock
            // must survive.
            fixture.Execute("R110_BASIC", "INSERT INTO SystemHaita VALUES (2, 41, 'ito', 5); INSERT INTO SystemHaita VALUES (2, 42, 'kato', 5)");

            ServiceFixture.Answer answer = fixture.Post("A020_HaitaClear", "ClearHaita", ServiceFixture.Request("WsHaitaClear",
                new XElement(W + "BukenNo", 5),
                new XElement(W + "ShoriKubun", 1),
                new XElement(W + "UserName", "ito")));

            Assert.Equal("0", answer.Status);
            Assert.Equal(0L, fixture.Execute("R110_BASIC", "SELECT COUNT(*) FROM SystemHaita WHERE USER_NM = 'ito'"));
            Assert.Equal(1L, fixture.Execute("R110_BASIC", "SELECT COUNT(*) FROM SystemHaita WHERE USER_NM = 'kato'"));
        }
    }
}
