namespace Tests {
public class TmpProbe {
  static void P(string s) { System.Console.WriteLine(s + " URL=" + System.Configuration.ConfigurationManager.AppSettings["Url"]); }
  [Xunit.Fact] public void Probe() {
    P("start");
    TestServer.EnsureStarted(); P("server");
    EvnoRex.Cds.Workflow.Instance.CdsEndPoint = EvnoRex.Cds.EndPoint.GetApplicationEndPoint(); P("ep");
    SkeletonWorkflow.Properties.Settings.Default.Details = new SkeletonWorkflow.Gui.ConnectionDetails { Url = "http://127.0.0.1:18181/cds", Author = "2.999.10.1001" }; P("details");
    using (var d = new SkeletonWorkflow.Gui.LoginDialog()) { P("dialog"); var u = d.User; P("user"); }
    System.Configuration.ConfigurationManager.RefreshSection("appSettings"); P("refreshed");
    var sys = typeof(System.Configuration.ConfigurationManager).GetField("configSystem", System.Reflection.BindingFlags.Static|System.Reflection.BindingFlags.NonPublic); System.Console.WriteLine("SYS=" + (sys==null?"nofield":sys.GetValue(null)));
    foreach (var f in typeof(System.Configuration.ConfigurationManager).GetFields(System.Reflection.BindingFlags.Static|System.Reflection.BindingFlags.NonPublic)) System.Console.WriteLine("F=" + f.Name + " " + f.GetValue(null));
    System.Console.WriteLine("CF=" + System.AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
    var c = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None); System.Console.WriteLine("FP=" + c.FilePath + " keys=" + c.AppSettings.Settings.Count);
    var u2 = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.PerUserRoamingAndLocal); System.Console.WriteLine("UP=" + u2.FilePath);
  }
}}
