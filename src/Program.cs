using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Web;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using K_RC_SERVER.Properties;
using K_RC_SERVER.Utility;
using SYMETEC_SERVER_LIB.DataBase;

namespace K_RC_SERVER
{
    /// <summary>
    /// The start of the server: opens every service class of the build over HTTP, as IIS served
    /// the .svc files, at http://host:port/ClassName.svc, and runs until stopped.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            List<WebServiceHost> hosts = OpenServices(Settings.Default.SERVICE_HOST, Settings.Default.SERVICE_PORT);
            foreach (WebServiceHost host in hosts)
            {
                Console.WriteLine(host.BaseAddresses[0]);
            }
            Console.WriteLine("K_RC_SERVER is running. Press Ctrl+C to stop.");
            var stopped = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stopped.Set(); };
            stopped.WaitOne();
            foreach (WebServiceHost host in hosts)
            {
                host.Close();
            }
        }

        /// <summary>Every service class of the build: a class that implements a service contract.</summary>
        public static IEnumerable<Type> ServiceTypes()
        {
            return typeof(Program).Assembly.GetTypes()
                .Where(t => t.IsClass && !t.IsAbstract && ContractsOf(t).Any())
                .OrderBy(t => t.Name, StringComparer.Ordinal);
        }

        private static IEnumerable<Type> ContractsOf(Type type)
        {
            return type.GetInterfaces().Where(i => i.IsDefined(typeof(ServiceContractAttribute), false));
        }

        /// <summary>Opens every service class at http://host:port/ClassName.svc.</summary>
        public static List<WebServiceHost> OpenServices(string hostName, int port)
        {
            // The web application's root, as ASP.NET names it for HttpRuntime.
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            // Each host holds a thread of the pool while it waits for a request, and beyond its minimum
            // the pool adds threads slowly (two a second): the minimum takes a thread more for each host.
            List<Type> serviceTypes = ServiceTypes().ToList();
            int workerThreads, completionPortThreads;
            ThreadPool.GetMinThreads(out workerThreads, out completionPortThreads);
            ThreadPool.SetMinThreads(workerThreads + serviceTypes.Count, completionPortThreads);
            var hosts = new List<WebServiceHost>();
            foreach (Type serviceType in serviceTypes)
            {
                var host = new WebServiceHost(serviceType, new Uri(string.Format("http://{0}:{1}/{2}.svc", hostName, port, serviceType.Name)));
                // As under IIS, each call gets a new instance of the service class.
                host.Description.Behaviors.Find<ServiceBehaviorAttribute>().InstanceContextMode = InstanceContextMode.PerCall;
                // The HTTP listener hands out one channel at a time: a host that waits to accept a second
                // one holds another thread of the pool until the first is closed.
                host.Description.Behaviors.Add(new ServiceThrottlingBehavior { MaxConcurrentSessions = 1 });
                var binding = new WebHttpBinding
                {
                    MaxReceivedMessageSize = int.MaxValue,
                    MaxBufferSize = int.MaxValue,
                    MaxBufferPoolSize = int.MaxValue,
                };
                binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
                binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
                binding.ReaderQuotas.MaxDepth = 256;
                foreach (Type contract in ContractsOf(serviceType))
                {
                    ServiceEndpoint endpoint = host.AddServiceEndpoint(contract, binding, string.Empty);
                    endpoint.Behaviors.Add(new WebHttpBehavior());
                    endpoint.Behaviors.Add(new ApplicationContextBehavior());
                }
                host.Open();
                hosts.Add(host);
            }
            ApplicationContextBehavior.Enter();
            CreateEmptyDatabases();
            HttpContext.Current = null;
            return hosts;
        }

        /// <summary>
        /// What an installation ships: the data folders of the settings, the empty databases that new
        /// properties are made from, the databases of INITIAL_CATALOG_STRING and the SS master.
        /// </summary>
        private static void CreateEmptyDatabases()
        {
            foreach (string folder in new[] { PathUtility.GetDataFolder(null), PathUtility.GetDbFolder(null), PathUtility.GetMstFolder(null), PathUtility.GetTempFolder(null), PathUtility.GetTrashFolder(null), PathUtility.GetLogFolder(null), PathUtility.GetCadFolder(null) })
            {
                Directory.CreateDirectory(folder);
            }
            var paths = new List<string>();
            foreach (string prefix in new[] { "R110_", "R100_" })
            {
                paths.Add(Path.Combine(PathUtility.GetDbFolder(null), prefix + Settings.Default.DB_EMPTY));
            }
            foreach (string catalog in Settings.Default.INITIAL_CATALOG_STRING)
            {
                paths.Add(Path.Combine(PathUtility.GetMstFolder(null), catalog));
            }
            // The SS master whose names F050 reads ("R100_" + DB_MASTER, opened with the prefix R110_).
            paths.Add(Path.Combine(PathUtility.GetMstFolder(null), "R110_R100_" + Settings.Default.DB_MASTER));
            foreach (string path in paths)
            {
                if (!File.Exists(path + ".mdf"))
                {
                    DataBaseAccess.CreateDatabaseFile(path);
                }
            }
        }

        /// <summary>The request that a call's HttpContext stands on: virtual paths map into the program's folder.</summary>
        private class ApplicationRequest : SimpleWorkerRequest
        {
            private readonly string root;

            public ApplicationRequest(string root)
                : base("/", root, string.Empty, string.Empty, TextWriter.Null)
            {
                this.root = root;
            }

            public override string MapPath(string path)
            {
                return Path.Combine(root, (path ?? string.Empty).TrimStart('/'));
            }
        }

        /// <summary>
        /// Gives each call what IIS gave it: the web application's HttpContext, whose root is the
        /// program's folder; and points the database stand-in at the folders of the settings.
        /// </summary>
        private class ApplicationContextBehavior : IEndpointBehavior, ICallContextInitializer
        {
            public object BeforeInvoke(InstanceContext instanceContext, IClientChannel channel, Message message)
            {
                Enter();
                return null;
            }

            public static void Enter()
            {
                string root = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                HttpContext.Current = new HttpContext(new ApplicationRequest(root));
                DataBaseAccess.ScriptFolder = Path.Combine(root, "db");
                DataBaseAccess.DataFolder = PathUtility.GetMstFolder(null);
                DataBaseAccess.CatalogDatabase = "R110_" + Settings.Default.DB_BASIC;
            }

            public void AfterInvoke(object correlationState)
            {
                HttpContext.Current = null;
            }

            public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
            {
                foreach (DispatchOperation operation in endpointDispatcher.DispatchRuntime.Operations)
                {
                    operation.CallContextInitializers.Add(this);
                }
            }

            public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
            {
            }

            public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
            {
            }

            public void Validate(ServiceEndpoint endpoint)
            {
            }
        }
    }
}
