using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Tests
{
    /// <summary>
    /// Starts the CDS server stand-in (stubs/CdsServer) inside the test process, once per run, on
    /// the port of Url, with the data file copied beside the tests and a fresh state file in a
    /// temporary folder, so saved author profiles never leak from one run into the next.
    /// </summary>
    public static class TestServer
    {
        public const string Url = "http://127.0.0.1:18181/cds";

        private static readonly object _lock = new object();
        private static CdsServer.CdsHost _host;

        public static void EnsureStarted()
        {
            lock (_lock)
            {
                if (_host != null)
                    return;
                keepTestConfiguration();
                string dir = Path.GetDirectoryName(typeof(TestServer).Assembly.Location);
                string stateDir = Path.Combine(Path.GetTempPath(), "cds-test-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(stateDir);
                CdsServer.CdsHost host = new CdsServer.CdsHost(new Uri(Url).Port,
                                                               Path.Combine(dir, "cds-data.xml"),
                                                               Path.Combine(stateDir, "cds-state.xml"));
                host.Start();
                _host = host;
            }
        }

        /// <summary>
        /// Under Mono the first SOAP call runs System.Web's HttpRuntime, which puts its own
        /// configuration system in place; inside the runner's AppDomain that one can't find
        /// Tests.dll.config. Run it now and give the tests' configuration back.
        /// </summary>
        private static void keepTestConfiguration()
        {
            FieldInfo field = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic);
            if (field == null)
                return;
            object config = field.GetValue(null);
            RuntimeHelpers.RunClassConstructor(typeof(System.Web.HttpRuntime).TypeHandle);
            if (field.GetValue(null) != config)
                typeof(ConfigurationManager).GetMethod("ChangeConfigurationSystem", BindingFlags.Static | BindingFlags.NonPublic)
                    .Invoke(null, new object[] { config });
        }
    }
}
