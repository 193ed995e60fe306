using System;
using System.IO;


namespace ZentaNia.Tests
{
    /// <summary>Paths of the test data (tests/data, copied beside the test assembly) and of scratch folders.</summary>
    public static class TestData
    {
        // Under Mono, a first SOAP client call (System.Web.Services) replaces the configuration
        // system, after which the test assembly's config, and with it the SQL Server Compact
        // provider entry, is no longer read: read the provider table before anything runs.
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void ReadProviderTable() => System.Data.Common.DbProviderFactories.GetFactoryClasses();

        // The test folder, not the assembly's: xunit may run a shadow copy of the assembly.
        public static string Path(string relative) =>
            System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", relative);

        /// <summary>A TCP port on 127.0.0.1 that nothing listens on now.</summary>
        public static int FreePort()
        {
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            var port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>A new empty folder under the system's temp folder.</summary>
        public static string NewTempFolder()
        {
            var dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "zentania-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}
