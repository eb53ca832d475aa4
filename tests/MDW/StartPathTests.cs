using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using EvnoRex.Cds;
using MDW;
using SkeletonWorkflow.Gui;
using Xunit;
using ZaldeTia;

namespace Tests
{
    /// <summary>
    /// The start path as Program.Main joins it: the splash, CentralController(splash) with the
    /// modal login, and the message loop until the worklist window shows the first worklist.
    /// </summary>
    [Collection("SkeletonWorkflow")]
    public class StartPathTests
    {
        [Fact]
        public void StartLogsInAndShowsTheNewWorklistsItems()
        {
            TestServer.EnsureStarted();
            SkeletonWorkflow.Properties.Settings.Default.Details = new ConnectionDetails
            {
                Url = TestServer.Url,
                UserName = "",
                Password = "",
                AccountID = "",
                Author = "2.999.10.1001"
            };
            object[] services = { Workflow.Instance, Workflow.Instance.Login, Workflow.Instance.Behavior, Workflow.Instance.Visuals, Workflow.Instance.Worklists, Workflow.Instance.TemplateManager };
            Dictionary<FieldInfo, object>[] subscribers = Array.ConvertAll(services, saveEvents);

            // The login dialog is modal; it is answered OK as soon as it is idle on screen.
            EventHandler okLogin = delegate
            {
                Form login = null;
                foreach (Form form in Application.OpenForms)
                {
                    if (form is LoginDialog && form.Visible) { login = form; }
                }
                if (login != null) { login.DialogResult = DialogResult.OK; }
            };
            Application.Idle += okLogin;
            Splash splash = new Splash();
            CentralController controller = null;
            try
            {
                splash.Show();
                controller = new CentralController(splash);
                Application.Idle -= okLogin;
                int exits = 0;
                controller.ExitingApplication += delegate { exits++; };

                WorklistView worklistView = null;
                foreach (Form form in Application.OpenForms)
                {
                    if (form is WorklistView) { worklistView = (WorklistView)form; }
                }
                ListBoxCtrl items = (ListBoxCtrl)worklistView.Controls.Find("lbItems", true)[0];

                // The message loop runs, as in Main, until the worklist shows its items and the
                // splash has given way; what is on screen is noted before the loop ends.
                bool worklistShown = false, splashShown = true;
                int rows = 0;
                string firstPatient = null;
                ApplicationContext loop = new ApplicationContext();
                Timer check = new Timer();
                check.Interval = 50;
                Stopwatch watch = Stopwatch.StartNew();
                check.Tick += delegate
                {
                    worklistShown = worklistView.Visible;
                    splashShown = splash.Visible;
                    rows = items.Rows.Count;
                    if ((rows > 0 && !splashShown) || watch.Elapsed > TimeSpan.FromSeconds(30))
                    {
                        if (rows > 0) { firstPatient = items.Rows[0][items.Columns.IndexOf("Patient")].Text; }
                        check.Stop();
                        loop.ExitThread();
                    }
                };
                check.Start();
                Application.Run(loop);

                Assert.True(worklistShown);
                Assert.False(splashShown);
                Assert.Equal("2.999.10.1001", Workflow.Instance.CdsEndPoint.Author.AuthorProfileId);
                Assert.Equal(3, rows);
                Assert.Equal("Maria Gonzales", firstPatient);

                controller.Unload();
                Assert.Equal(1, exits);
            }
            finally
            {
                Application.Idle -= okLogin;
                splash.Dispose();
                for (int i = 0; i < services.Length; i++)
                {
                    restoreEvents(services[i], subscribers[i]);
                }
            }
        }

        /// <summary>
        /// The controller subscribes to the workflow's singletons; their events are put back as
        /// they were so later tests do not reach the disposed views.
        /// </summary>
        private static Dictionary<FieldInfo, object> saveEvents(object service)
        {
            Dictionary<FieldInfo, object> saved = new Dictionary<FieldInfo, object>();
            for (Type type = service.GetType(); type != null; type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (typeof(Delegate).IsAssignableFrom(field.FieldType)) { saved[field] = field.GetValue(service); }
                }
            }
            return saved;
        }

        private static void restoreEvents(object service, Dictionary<FieldInfo, object> saved)
        {
            foreach (KeyValuePair<FieldInfo, object> entry in saved)
            {
                entry.Key.SetValue(service, entry.Value);
            }
        }
    }
}
