using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using EvnoRex.Cds;
using MDW;
using SkeletonWorkflow.Gui;

namespace Tests
{
    /// <summary>
    /// The program as Program.Main joins it, for the tests of MDW's jobs: the splash,
    /// CentralController(splash) with the modal login answered OK, and the message loop, pumped by
    /// the test until what it waits for shows. Dispose unloads the controller and puts the events
    /// of the workflow's singletons back, so later tests do not reach disposed views.
    /// </summary>
    public sealed class MdwSession : IDisposable
    {
        public readonly Splash Splash;
        public readonly CentralController Controller;
        public int Exits;
        private readonly object[] _services;
        private readonly Dictionary<FieldInfo, object>[] _subscribers;
        private bool _unloaded;

        public MdwSession() : this("2.999.10.1001") { }

        public MdwSession(string author) : this(author, TestServer.Url) { }

        /// <summary>Logs in at the given server url (the login dialog's Url).</summary>
        public MdwSession(string author, string url)
        {
            TestServer.EnsureStarted();
            SkeletonWorkflow.Properties.Settings.Default.Details = new ConnectionDetails
            {
                Url = url,
                UserName = "",
                Password = "",
                AccountID = "",
                Author = author
            };
            _services = new object[] { Workflow.Instance, Workflow.Instance.Login, Workflow.Instance.Behavior, Workflow.Instance.Visuals, Workflow.Instance.Worklists, Workflow.Instance.TemplateManager, Workflow.Instance.Reporting, Workflow.Instance.MacroManager };
            _subscribers = Array.ConvertAll(_services, saveEvents);
            EventHandler okLogin = delegate
            {
                LoginDialog login = Find<LoginDialog>();
                if (login != null && login.Visible) { login.DialogResult = DialogResult.OK; }
            };
            Application.Idle += okLogin;
            try
            {
                Splash = new Splash();
                Splash.Show();
                Controller = new CentralController(Splash);
                Controller.ExitingApplication += delegate { Exits++; };
            }
            finally
            {
                Application.Idle -= okLogin;
            }
            if (url == TestServer.Url)
            {
                // The start-up loads (templates, then macros, preferences) wait on the static
                // server flag; they end before the test goes on, so none is left to a later session.
                Pump(() => Get<object>("_templates") != null && Get<object>("_preferences") != null);
                Pump(() => false, 0.3);
            }
        }

        /// <summary>The first open form of the type, or null.</summary>
        public static T Find<T>() where T : Form
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form is T) { return (T)form; }
            }
            return null;
        }

        /// <summary>A private field of the controller (its views, recorder and state).</summary>
        public T Get<T>(string field)
        {
            return (T)typeof(CentralController).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Controller);
        }

        /// <summary>The controller's audio store (AudioStorageFolder), without a trailing separator.</summary>
        public string AudioDir
        {
            get { return Get<string>("TEMP_DIR").TrimEnd('/', '\\'); }
        }

        /// <summary>A named control on a form.</summary>
        public static T Control<T>(Control owner, string name) where T : Control
        {
            return (T)owner.Controls.Find(name, true)[0];
        }

        /// <summary>What a view raises when the user acts on it.</summary>
        public void Action(object sender, string name, object value)
        {
            typeof(CentralController).GetMethod("views_UIAction", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Controller, new object[] { sender, name, value });
        }

        /// <summary>
        /// Runs the message loop until the condition holds (checked every 50 ms), at most the given
        /// seconds; returns whether it held.
        /// </summary>
        public static bool Pump(Func<bool> until, double seconds = 20)
        {
            bool held = until();
            if (held) { return true; }
            ApplicationContext loop = new ApplicationContext();
            Timer check = new Timer();
            check.Interval = 50;
            Stopwatch watch = Stopwatch.StartNew();
            check.Tick += delegate
            {
                held = until();
                if (held || watch.Elapsed > TimeSpan.FromSeconds(seconds))
                {
                    check.Stop();
                    loop.ExitThread();
                }
            };
            check.Start();
            Application.Run(loop);
            check.Dispose();
            return held;
        }

        /// <summary>Answers the next CustomDialog with the button of the given result.</summary>
        public static void Answer(DialogResult result)
        {
            EventHandler answer = null;
            answer = delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form is CustomDialog && form.Visible)
                    {
                        Application.Idle -= answer;
                        form.DialogResult = result;
                        return;
                    }
                }
            };
            Application.Idle += answer;
        }

        public void Unload()
        {
            if (_unloaded) { return; }
            _unloaded = true;
            Controller.Unload();
        }

        public void Dispose()
        {
            try
            {
                // The loads an opened item starts (templates, macros) hand their lists to the views
                // on the UI thread: the loop runs a moment so they end before the views go.
                Pump(() => false, 1);
                if (Controller != null) { Unload(); }
            }
            finally
            {
                if (Splash != null) { Splash.Dispose(); }
                for (int i = 0; i < _services.Length; i++)
                {
                    restoreEvents(_services[i], _subscribers[i]);
                }
            }
        }

        private static Dictionary<FieldInfo, object> saveEvents(object service)
        {
            Dictionary<FieldInfo, object> saved = new Dictionary<FieldInfo, object>();
            for (Type type = service == null ? null : service.GetType(); type != null; type = type.BaseType)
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
