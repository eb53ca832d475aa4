// Stand-in for the CDS SOAP server: the console program. Usage:
//   mono CdsServer.exe [port [dataFile [stateFile]]]
// The port defaults to the appSetting "Port" (8180), the data file to "DataFile" (cds-data.xml
// beside the program) and the state file to "StateFile" (cds-state.xml beside the data file).
using System;
using System.Configuration;
using System.IO;
using System.Threading;

namespace CdsServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            int port;
            if (!Int32.TryParse(args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["Port"], out port))
                port = 8180;
            string dataPath = Path.Combine(baseDir, args.Length > 1 ? args[1] : (ConfigurationManager.AppSettings["DataFile"] ?? "cds-data.xml"));
            string statePath = args.Length > 2 ? args[2] : ConfigurationManager.AppSettings["StateFile"];
            statePath = String.IsNullOrEmpty(statePath)
                ? Path.Combine(Path.GetDirectoryName(Path.GetFullPath(dataPath)), "cds-state.xml")
                : Path.Combine(baseDir, statePath);

            CdsHost host = new CdsHost(port, dataPath, statePath);
            host.Start();
            Console.WriteLine("CDS server stand-in listening on http://127.0.0.1:{0}/cds (data {1}, state {2})", port, dataPath, statePath);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
