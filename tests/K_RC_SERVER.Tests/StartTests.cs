/*
 * Posts XML requests to the services hosted by the shared fixture of the "services" collection and
 * checks the x-status header of each answer. xUnit makes that fixture once for the collection and
 * hands it to the constructor, so properties and files a test makes stay in the fixture's folders
 * for later tests.
 */
using System.Xml.Linq;
using Xunit;

namespace K_RC_SERVER.Tests
{
    /// <summary>What the program holds as started, and how its services answer, through the running program.</summary>
    [Collection("services")]
    public class StartTests
    {
        private static readonly XNamespace W = ServiceFixture.WebServiceNs;
        private static readonly XNamespace U = ServiceFixture.UserDataTypeNs;
        private static readonly XNamespace V = "http://schemas.datacontract.org/2004/07/K_RC_COMMON_LIB.DataObject.ViewModel";
        private readonly ServiceFixture fixture;

        public StartTests(ServiceFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Names the property by BUKEN_NM alone; the master read below passes an empty name.
        /// </summary>
        private static XElement Selected(string buken)
        {
            return new XElement(W + "SelectedBuken", new XElement(U + "BUKEN_NM", buken));
        }

        [Fact]
        public void A_new_property_and_the_master_hold_the_single_rows_that_they_read()
        {
            fixture.CreateBuken("STROWS");

            ServiceFixture.Answer tsusoku = fixture.Post("H010_BukenGaiyo", "ReadTsusoku", ServiceFixture.Request("WsKokusaiTekinFlg", Selected("STROWS")));
            ServiceFixture.Answer hariUe = fixture.Post("M000_HiroiCommon", "ReadHariUeMashiUchiSakuseiKijunchi",
                new XElement(V + "VmHariUeMashiUchiSakuseiKijunchi", ServiceFixture.Connection(), Selected("STROWS")));
            ServiceFixture.Answer keisanJoken = fixture.Post("E080_MasterHozonYomikomi", "GetMasterInf",
                new XElement(V + "VmMasterHozonYomikomi", ServiceFixture.Connection(), Selected(""), new XElement(V + "KeisanJokenSetei", true)));

            // Comparing arrays makes one failure show all three statuses when any of them is not
            // "0".
            Assert.Equal(new[] { "0", "0", "0" }, new[] { tsusoku.Status, hariUe.Status, keisanJoken.Status });
        }

        [Fact]
        public void A_status_set_by_one_call_never_comes_back_on_another()
        {
            // This connection has IsReferenceModeServer true; the next call uses Request's default
            // connection, where it is false.
            ServiceFixture.Answer reference = fixture.Post("F050_SSMasterHozonYomikomi", "WriteNmMaster",
                new XElement(W + "WsNmMasterFileInfSS", ServiceFixture.Connection(referenceMode: true)));
            ServiceFixture.Answer nothing = fixture.Post("F050_SSMasterHozonYomikomi", "WriteNmMaster", ServiceFixture.Request("WsNmMasterFileInfSS"));

            Assert.Equal("0", reference.Status);
            // Post leaves Status null only when the answer carries no x-status header, so the
            // first call's "0" did not come back on the second.
            Assert.Null(nothing.Status);
        }
    }
}
