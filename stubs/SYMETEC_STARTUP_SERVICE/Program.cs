// Stand-in for the maker's start-up tool, which starts the SQL Server service of an instance
// (arguments: the instance name, then optional data). The database stand-in is a set of files
// that needs no service, so this tool only checks that it was told which instance to start.
// Exit code: 0 started, 1 the service could not be started.
namespace SYMETEC_STARTUP_SERVICE
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            return args.Length > 0 && args[0].Trim('"').Length > 0 ? 0 : 1;
        }
    }
}
