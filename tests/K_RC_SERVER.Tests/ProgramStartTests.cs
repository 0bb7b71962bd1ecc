using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;
using Xunit;

namespace K_RC_SERVER.Tests
{
    /// <summary>
    /// The program started by the README's command, in a process of its own: outside the collection
    /// of the services, whose hosts hold the threads of this process's pool that a client needs.
    /// </summary>
    public class ProgramStartTests
    {
        private static readonly XNamespace W = ServiceFixture.WebServiceNs;

        /// <summary>
        /// The README's start (mono K_RC_SERVER.exe) of a copy of the program in a new folder, on a free
        /// port: the data folders are to sit beside the copy's folder, as they sit beside the program's.
        /// </summary>
        [Fact]
        public void The_program_as_started_makes_a_property_at_its_first_request_and_takes_it_to_the_trash()
        {
            string root = Path.Combine(Path.GetTempPath(), "k_rc_start_" + Guid.NewGuid().ToString("N"));
            string program = Path.Combine(root, "program");
            string built = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
            foreach (string file in Directory.GetFiles(built, "*", SearchOption.AllDirectories))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(program + file.Substring(built.Length)));
                File.Copy(file, program + file.Substring(built.Length));
            }
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string config = Path.Combine(program, "K_RC_SERVER.exe.config");
            XDocument settings = XDocument.Load(config);
            settings.Descendants("setting").Single(s => (string)s.Attribute("name") == "SERVICE_PORT").Element("value").Value = port.ToString();
            settings.Save(config);
            string url = "http://127.0.0.1:" + port + "/", data = Path.Combine(root, "DATA");
            using (Process server = Process.Start(new ProcessStartInfo("mono", "K_RC_SERVER.exe") { WorkingDirectory = program, UseShellExecute = false, RedirectStandardOutput = true }))
            {
                try
                {
                    while (!server.StandardOutput.ReadLine().Contains("is running"))
                    {
                    }
                    var clock = Stopwatch.StartNew();
                    ServiceFixture.Answer create = ServiceFixture.Post(url, "Z010_GyomuCommon", "CreateBukenDB",
                        ServiceFixture.Request("WsBukenOperation", new XElement(W + "FunctionCd", "01"), ServiceFixture.BukenList(data, "STNEW", 0, "I")));
                    TimeSpan first = clock.Elapsed;
                    // The first property of a new installation is number 1.
                    ServiceFixture.Answer delete = ServiceFixture.Post(url, "Z010_GyomuCommon", "DeleteBukenDB",
                        ServiceFixture.Request("WsBukenOperation", new XElement(W + "FunctionFlag", true), ServiceFixture.BukenList(data, "STNEW", 1, "D")));
                    ServiceFixture.Answer trash = ServiceFixture.Post(url, "C150_SelectTrashBuken", "GetTrashFileList", ServiceFixture.Request("WsTrashBukenInf"));

                    Assert.Equal("0", create.Status);
                    Assert.True(first < TimeSpan.FromSeconds(20), "the first request was answered after " + first);
                    Assert.Equal("0", delete.Status);
                    Assert.Contains("STNEW", trash.Body.Descendants().Where(e => e.Name.LocalName == "BukenName").Select(e => e.Value));
                }
                finally
                {
                    server.Kill();
                    server.WaitForExit();
                    Directory.Delete(root, true);
                }
            }
        }
    }
}
