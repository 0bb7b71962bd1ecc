using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.ServiceModel.Web;
using System.Text;
using System.Xml.Linq;
using K_RC_SERVER.Properties;
using Xunit;

// The calculation classes keep state of their own: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace K_RC_SERVER.Tests
{
    /// <summary>
    /// Starts the program's services as the program does, on a free port of this machine, with the
    /// data folders of the settings in a new temporary folder, and posts requests to them as the
    /// client does.
    /// </summary>
    public sealed class ServiceFixture : IDisposable
    {
        public const string WebServiceNs = "http://schemas.datacontract.org/2004/07/K_RC_COMMON_LIB.DataObject.WebService";
        public const string DObjectNs = "http://schemas.datacontract.org/2004/07/K_RC_COMMON_LIB.DataObject.DObject";
        public const string UserDataTypeNs = "http://schemas.datacontract.org/2004/07/K_RC_COMMON_LIB.DataObject.UserDataType";

        private readonly List<WebServiceHost> hosts;
        private static readonly HttpClient client = new HttpClient();

        public string Root { get; }
        public string BaseUrl { get; }

        public ServiceFixture()
        {
            Root = Path.Combine(Path.GetTempPath(), "k_rc_test_" + Guid.NewGuid().ToString("N"));
            foreach (string name in new[] { "DIR_DATA", "DIR_DB", "DIR_MST", "DIR_TEMP", "DIR_TRASH", "DIR_LOG", "DIR_CAD" })
            {
                Settings.Default[name] = Path.Combine(Root, (string)Settings.Default[name]);
            }
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            hosts = Program.OpenServices("127.0.0.1", port);
            BaseUrl = "http://127.0.0.1:" + port + "/";
        }

        /// <summary>The answer of one call: the HTTP status, the x-status header and the body.</summary>
        public class Answer
        {
            public HttpStatusCode Http { get; set; }
            public string Status { get; set; }
            public XElement Body { get; set; }
        }

        /// <summary>The DBConnection element of a request.</summary>
        public static XElement Connection(bool referenceMode = false)
        {
            XNamespace d = DObjectNs;
            return new XElement(XName.Get("DBConnection", WebServiceNs),
                new XElement(d + "InstanceName", @"127.0.0.1\K_RC"),
                new XElement(d + "IsReferenceModeServer", referenceMode ? "true" : "false"),
                new XElement(d + "Password", "pass"),
                new XElement(d + "UserName", "sa"));
        }

        /// <summary>A request object: its DataContract name, the DBConnection, then the members given (in name order, as DataContract writes them).</summary>
        public static XElement Request(string type, params object[] members)
        {
            XNamespace w = WebServiceNs;
            return new XElement(w + type, Connection(), members);
        }

        /// <summary>The TargetBukenList of a request: one property in the data folder <paramref name="dataFolder"/>.</summary>
        public static XElement BukenList(string dataFolder, string name, object number, string updateCd)
        {
            XNamespace u = UserDataTypeNs;
            return new XElement(XName.Get("TargetBukenList", WebServiceNs), new XElement(u + "UdtBukenKanri",
                new XElement(u + "BUKEN_FOLDER", dataFolder.Substring(Path.GetPathRoot(dataFolder).Length)),
                new XElement(u + "BUKEN_NM", name), new XElement(u + "BUKEN_NO", number), new XElement(u + "UPDATE_CD", updateCd)));
        }

        public Answer Post(string service, string operation, XElement body)
        {
            return Post(BaseUrl, service, operation, body);
        }

        /// <summary>Posts a request to the services at <paramref name="baseUrl"/>.</summary>
        public static Answer Post(string baseUrl, string service, string operation, XElement body)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, baseUrl + service + ".svc/" + operation)
            {
                Content = new StringContent(body.ToString(SaveOptions.DisableFormatting), Encoding.UTF8, "application/xml"),
            };
            request.Headers.Add("x-program-name", "K_RC_SERVER.Tests");
            request.Headers.Add("x-com-id", "1");
            request.Headers.Add("x-ref-flg", "False");
            HttpResponseMessage response = client.SendAsync(request).Result;
            string text = response.Content.ReadAsStringAsync().Result;
            IEnumerable<string> status;
            return new Answer
            {
                Http = response.StatusCode,
                Status = response.Headers.TryGetValues("x-status", out status) ? status.First() : null,
                Body = string.IsNullOrEmpty(text) ? null : XElement.Parse(text),
            };
        }

        /// <summary>Makes a property of a calculation standard as the client does, through Z010 CreateBukenDB, in a folder of its name under DIR_DATA.</summary>
        public void CreateBuken(string name, string calcKijun = "01")
        {
            string folder = Path.Combine(Settings.Default.DIR_DATA, name);
            Directory.CreateDirectory(folder);
            Answer answer = Post("Z010_GyomuCommon", "CreateBukenDB", Request("WsBukenOperation", new XElement(XName.Get("FunctionCd", WebServiceNs), calcKijun), BukenList(folder, name, 0, "I")));
            if (answer.Status != "0")
            {
                throw new InvalidOperationException("CreateBukenDB " + name + " answered " + answer.Status);
            }
        }

        /// <summary>Runs SQL on one database of the stand-in (a test's own setup or check); returns the first value.</summary>
        public object Execute(string database, string sql)
        {
            SYMETEC_SERVER_LIB.DataBase.DataBaseAccess.ScriptFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db");
            SYMETEC_SERVER_LIB.DataBase.DataBaseAccess.DataFolder = Settings.Default.DIR_MST;
            using (var connection = SYMETEC_SERVER_LIB.DataBase.DataBaseAccess.OpenDatabase(database))
            using (var command = connection.CreateCommand())
            {
                command.CommandText = sql;
                return command.ExecuteScalar();
            }
        }

        public void Dispose()
        {
            foreach (WebServiceHost host in hosts)
            {
                host.Close();
            }
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }
    }

    [CollectionDefinition("services")]
    public class ServiceCollection : ICollectionFixture<ServiceFixture>
    {
    }
}
