using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("K_RC_SERVER")]
[assembly: InternalsVisibleTo("K_RC_SERVER.Tests")]
