/*
 * Runs the session's jobs against a live MdwSession: logging in and out, worklist browsing,
 * opening items, choosing an attending, and the error dialogs. Private click handlers are driven
 * by reflection through call. Modal dialogs are answered from Application.Idle handlers: the
 * Dialogs helper notes each CustomDialog's code, caption and message and sets its DialogResult,
 * while single tests hook Idle themselves for the login, the question and the attending chooser.
 * WorkflowLog records log4net messages to show which workflow calls happened, and LoginOnlyRelay
 * sits between the session and TestServer so that only the first request gets through. Some tests
 * reset static CentralController fields by reflection, because those keep their values from one
 * session to the next within the process.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using EvnoRex.Cds;
using EvnoRex.Cds.Localization;
using log4net.Appender;
using log4net.Core;
using log4net.Repository.Hierarchy;
using MDW;
using SkeletonWorkflow.Gui;
using Xunit;
using ZaldeTia;

namespace Tests
{
    /// <summary>
    /// The session's jobs (issue 8, jobs 1, 2, 3 and 14): logging in and out, the worklists,
    /// opening items, and the error messages, through CentralController and the views as
    /// Program joins them.
    /// </summary>
    [Collection("SkeletonWorkflow")]
    public class SessionJobsTests
    {
        /// <summary>
        /// Author profile ids handed to MdwSession; the server-gone test checks that the login
        /// ended with the first one as the author's profile.
        /// </summary>
        private const string Attending = "2.999.10.1001";
        private const string NoPreferences = "2.999.10.1002";

        [Fact]
        public void LoginTestReportsTheConnectionAndExitLogsOutAndEnds()
        {
            Dialogs dialogs = new Dialogs();
            bool tested = false;
            // The tested flag makes the Test button be clicked once, although Idle keeps firing
            // while the login dialog stays open.
            EventHandler test = delegate
            {
                LoginDialog login = MdwSession.Find<LoginDialog>();
                if (!tested && login != null && login.Visible)
                {
                    tested = true;
                    call(login, "btnTest_Click");
                }
            };
            // Hooked before the session is created, because the login dialog shows while
            // MdwSession is being constructed.
            Application.Idle += test;
            try
            {
                // dialogs is disposed after the session, so it keeps answering until the session
                // has ended.
                using (dialogs)
                using (MdwSession s = new MdwSession())
                {
                    // Unhooked right after login, so the handler does not linger for the rest of
                    // the test.
                    Application.Idle -= test;
                    // Exactly one dialog was shown: the result of the connection test.
                    Assert.Equal(new[] { "2002 Login Test: Success! Hello Alice Carter" }, dialogs.Shown.ToArray());
                    NotifyIcon tray = trayIcon();
                    Assert.True(tray.Visible);

                    // Unloading the worklist view exits the program; the tray icon goes and the
                    // session counts one exit.
                    s.Action(s.Get<WorklistView>("_worklistView"), "Unload", null);

                    Assert.Null(trayIcon());
                    Assert.Equal(1, s.Exits);
                }
            }
            finally
            {
                // Removed again in case the session's constructor threw before the handler inside
                // the using could run.
                Application.Idle -= test;
            }
        }

        [Fact]
        public void WorklistsShowTheirItemsAndRefreshCreateAndSearchReachTheWorkflow()
        {
            using (MdwSession s = new MdwSession())
            using (WorkflowLog log = new WorkflowLog())
            {
                WorklistView view = loaded(s);
                ListBoxCtrl worklists = MdwSession.Control<ListBoxCtrl>(view, "lbWorklists");
                ListBoxCtrl items = MdwSession.Control<ListBoxCtrl>(view, "lbItems");

                // The second worklist has no items and a single column headed "Test".
                worklists.Rows.SelectionClear();
                worklists.Rows.SelectionAdd(1);
                Assert.True(MdwSession.Pump(() => items.Rows.Count == 0 && items.Columns.Count == 1));
                Assert.Equal("Test", items.Columns[0].Text);
                worklists.Rows.SelectionClear();
                worklists.Rows.SelectionAdd(0);
                // Going back to the first worklist shows its three items again.
                Assert.True(MdwSession.Pump(() => items.Rows.Count == 3));

                ListBoxCtrl.Row shown = items.Rows[0];
                call(view, "btnRefresh_Click");
                // Refresh rebuilds the rows, which is seen by the first row no longer being the
                // same object.
                Assert.True(MdwSession.Pump(() => items.Rows.Count == 3 && items.Rows[0] != shown));

                call(view, "btnSearch_Click");
                Assert.Contains("Search Report", log.Messages);

                call(view, "btnCreate_Click");
                // A created report may open in either window, depending on the author's
                // preferences.
                Assert.True(MdwSession.Pump(() => s.Get<DictateEditorView>("_editorView").Visible || s.Get<DictateMiniView>("_miniView").Visible));
                Assert.Contains("Create report", log.Messages);
                // The opened set holds the newly created item, whose visit id starts with "V2".
                Assert.StartsWith("V2", s.Get<List<WorkItem>>("_worklistItems")[0].VisitId);
                Assert.False(view.Visible);
            }
        }

        [Fact]
        public void DeleteFromWorklistAsksAndOnlyYesDeletesBothGiveTheListBack()
        {
            using (MdwSession s = new MdwSession())
            using (WorkflowLog log = new WorkflowLog())
            using (Dialogs dialogs = new Dialogs(DialogResult.No))
            {
                WorklistView view = loaded(s);
                ListBoxCtrl items = MdwSession.Control<ListBoxCtrl>(view, "lbItems");

                // Selects the second row of the worklist for deletion.
                items.Rows.SelectionAdd(1);
                call(view, "btnDelete_Click");
                // The first noted dialog is the delete confirmation, built from the same localized
                // strings the program uses.
                Assert.Equal("1035 " + Dialogs_Errors.c1035Title + ": " + Dialogs_Errors.c1035Msg, dialogs.Shown[0]);
                Assert.DoesNotContain("Delete report", log.Messages);
                // With No, nothing reaches the workflow, but the list is still enabled again
                // afterwards.
                Assert.True(MdwSession.Pump(() => items.Enabled));

                dialogs.Answer = DialogResult.Yes;
                call(view, "btnDelete_Click");
                // The second click asks again; Shown now holds both confirmations.
                Assert.Equal(2, dialogs.Shown.Count);
                Assert.Contains("Delete report", log.Messages);
                Assert.True(MdwSession.Pump(() => items.Enabled));
            }
        }

        /// <summary>
        /// A question whose default is its second button (No of Yes/No, as the login's dialog
        /// test asks) shows with that button focused, so Enter answers No.
        /// </summary>
        [Fact]
        public void AMessageShowsWithItsDefaultButtonFocused()
        {
            using (MdwSession s = new MdwSession())
            {
                string focused = null;
                EventHandler look = delegate
                {
                    CustomDialog dialog = MdwSession.Find<CustomDialog>();
                    if (dialog != null && dialog.Visible)
                    {
                        // Records the label of the focused button, then answers No so the modal
                        // dialog closes and OnDisplayError returns.
                        focused = ((ButtonCtrl)dialog.ActiveControl).TextLabel;
                        dialog.DialogResult = DialogResult.No;
                    }
                };
                Application.Idle += look;
                try
                {
                    // Called on the test's thread, where the dialog runs modally; Idle fires while
                    // it is shown.
                    Workflow.Instance.OnDisplayError(string.Empty, "This is my question.", "Question Example", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                }
                finally
                {
                    Application.Idle -= look;
                }
                Assert.Equal("No", focused);
            }
        }

        [Fact]
        public void OpeningItemsShowsTheFirstInTheMiniWindowAndExpandsToTheEditor()
        {
            using (MdwSession s = new MdwSession(NoPreferences))
            {
                WorklistView view = loaded(s);
                DictateMiniView mini = s.Get<DictateMiniView>("_miniView");
                DictateEditorView editor = s.Get<DictateEditorView>("_editorView");

                // Opens the first two rows; the editor's index label counts both even while the
                // editor is hidden.
                open(view, 0, 1);
                Assert.True(MdwSession.Pump(() => mini.Visible));
                Assert.False(editor.Visible);
                Assert.Equal("Gonzales, Maria Elena", MdwSession.Control<Label>(mini, "lblName").Text);
                Assert.Equal("CT Head without contrast", MdwSession.Control<Label>(mini, "lblExam").Text);
                Assert.Equal("CT Cervical spine without contrast", MdwSession.Control<CheckedListBoxCtrl>(mini, "lstExams").Items.Get(0).TextLabel);
                Assert.Equal("1 / 2", MdwSession.Control<LabelCtrl>(editor, "lblIndexCount").TextLabel);

                // Expand and Shrink swap the two windows, so exactly one is visible after each.
                s.Action(mini, "Expand", null);
                Assert.True(editor.Visible && !mini.Visible);
                s.Action(editor, "Shrink", null);
                Assert.True(mini.Visible && !editor.Visible);
            }
        }

        /// <summary>
        /// The first author's preference ShowTemplate=True (the server's data) and an item that
        /// prohibits the mini window both open a dictation in the editor.
        /// </summary>
        [Fact]
        public void DictationOpensInTheEditorWhenThePreferenceOrTheItemSaysSo()
        {
            using (MdwSession s = new MdwSession(Attending))
            {
                WorklistView view = loaded(s);
                // The preference has to be loaded before Open, or the choice would be made without
                // it.
                Assert.True(MdwSession.Pump(() => s.Get<bool>("_showTemplateDuringDictation")));
                open(view, 0);
                Assert.True(MdwSession.Pump(() => s.Get<DictateEditorView>("_editorView").Visible));
                Assert.False(s.Get<DictateMiniView>("_miniView").Visible);
            }
            using (MdwSession s = new MdwSession(NoPreferences))
            {
                WorklistView view = loaded(s);
                WorkItem item = (WorkItem)MdwSession.Control<ListBoxCtrl>(view, "lbItems").Rows[0].Mapping;
                // The WorkItem mapped by the first row is edited in place, before it is opened, by
                // appending ProhibitMiniDictateWindow to its actions.
                item.Actions = new List<WorkItemAction>(item.Actions) { WorkItemAction.ProhibitMiniDictateWindow }.ToArray();
                open(view, 0);
                Assert.True(MdwSession.Pump(() => s.Get<DictateEditorView>("_editorView").Visible));
                Assert.False(s.Get<DictateMiniView>("_miniView").Visible);
            }
        }

        [Fact]
        public void AResidentChoosesAnAttendingBeforeDictating()
        {
            using (MdwSession s = new MdwSession())
            {
                WorklistView view = loaded(s);
                // The workflow logs every author in as an attending: make this one a resident who
                // has not chosen an attending yet.
                Workflow.Instance.CdsEndPoint.Author.Type = UserType.Resident;
                // Clearing _attending makes the controller ask for an attending when a dictation
                // opens.
                typeof(CentralController).GetField("_attending", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(s.Controller, null);
                User chosen = new User { Type = UserType.Attending, Name = new PersonName { LastName = "House", FirstName = "Greg" } };
                bool couldCancel = true;
                EventHandler choose = delegate
                {
                    SelectAttending dialog = MdwSession.Find<SelectAttending>();
                    if (dialog != null && dialog.Visible)
                    {
                        // Notes whether Cancel could be pressed, then picks the attending and
                        // closes the dialog with OK.
                        couldCancel = MdwSession.Control<ButtonCtrl>(dialog, "btnCancel").Enabled;
                        dialog.SelectedAttending = chosen;
                        dialog.DialogResult = DialogResult.OK;
                    }
                };
                Application.Idle += choose;
                try
                {
                    open(view, 1);
                    Assert.True(MdwSession.Pump(() => s.Get<DictateEditorView>("_editorView").Visible || s.Get<DictateMiniView>("_miniView").Visible));
                }
                finally
                {
                    Application.Idle -= choose;
                }

                // The author cannot skip the choice: Cancel was disabled.
                Assert.False(couldCancel);
                Assert.Equal("House", s.Get<List<WorkItem>>("_worklistItems")[0].Report.Responsible.LastName);
                // The attending label shows "Last, First " with a trailing space.
                Assert.Equal("House, Greg ", MdwSession.Control<LabelCtrl>(s.Get<DictateEditorView>("_editorView"), "lblAttending").TextLabel);
            }
        }

        [Fact]
        public void AServerGoneAfterLoginIsReportedWith1021()
        {
            // Read here and cleared in the finally block, because the flag is static and outlives
            // this session.
            FieldInfo notified = typeof(CentralController).GetField("_notifiedUserOfNetwork", BindingFlags.Static | BindingFlags.NonPublic);
            // As at a program's start: no server check has succeeded yet (an earlier session's
            // would let this session's loads go ahead of its own check).
            typeof(CentralController).GetField("_serverAvailable", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
            try
            {
                using (LoginOnlyRelay relay = new LoginOnlyRelay())
                using (Dialogs dialogs = new Dialogs())
                using (MdwSession s = new MdwSession(Attending, relay.Url))
                {
                    string expected = "1021 " + Dialogs_Errors.c1021Title + ": " + Dialogs_Errors.c1021Msg;
                    // Waits until the 1021 dialog has been noted and preferences are set, with a
                    // longer wait than the other tests use.
                    Assert.True(MdwSession.Pump(() => dialogs.Shown.Contains(expected) && s.Get<object>("_preferences") != null, 30));
                    // The login did pass through the relay, since the author's profile id came
                    // back.
                    Assert.Equal("2.999.10.1001", Workflow.Instance.CdsEndPoint.Author.AuthorProfileId);
                }
            }
            finally
            {
                // Told once per process: later sessions in this test run must be told again. The
                // session's template and macro loads poll the flag every 50 ms and end when they
                // see it; it is cleared only after they have.
                Thread.Sleep(1000);
                notified.SetValue(null, false);
            }
        }

        private static WorklistView loaded(MdwSession s)
        {
            WorklistView view = s.Get<WorklistView>("_worklistView");
            ListBoxCtrl items = MdwSession.Control<ListBoxCtrl>(view, "lbItems");
            // The first worklist is ready once its three rows are listed and the view is visible.
            Assert.True(MdwSession.Pump(() => items.Rows.Count == 3 && view.Visible));
            return view;
        }

        /// <summary>Selects the worklist rows and clicks Open.</summary>
        private static void open(WorklistView view, params int[] rows)
        {
            ListBoxCtrl items = MdwSession.Control<ListBoxCtrl>(view, "lbItems");
            // Clearing first means earlier selections do not add to the given rows.
            items.Rows.SelectionClear();
            foreach (int row in rows)
            {
                items.Rows.SelectionAdd(row);
            }
            call(view, "btnOpen_Click");
        }

        /// <summary>A click handler of the form, as its button runs it.</summary>
        private static void call(Form form, string handler)
        {
            // The form is passed as the sender with EventArgs.Empty, as its button's Click would
            // pass them.
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        /// <summary>The login's system tray icon, or null once it is gone.</summary>
        private static NotifyIcon trayIcon()
        {
            // Follows the login's private tray field to its private _notifyIcon.
            object tray = Workflow.Instance.Login.GetType().GetField("tray", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Workflow.Instance.Login);
            return (NotifyIcon)tray.GetType().GetField("_notifyIcon", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tray);
        }

        /// <summary>
        /// Notes every CustomDialog shown ("code caption: message") and answers it.
        /// </summary>
        private sealed class Dialogs : IDisposable
        {
            /// <summary>
            /// Holds the texts in the order the dialogs appeared.
            /// </summary>
            public readonly List<string> Shown = new List<string>();
            /// <summary>
            /// Public and mutable, so a test can change the answer between dialogs.
            /// </summary>
            public DialogResult Answer;
            /// <summary>
            /// A dialog stays visible until its modal loop ends, so without _seen a later Idle
            /// event would note it twice.
            /// </summary>
            private readonly List<Form> _seen = new List<Form>();

            public Dialogs(DialogResult answer = DialogResult.OK)
            {
                Answer = answer;
                // Subscribed in the constructor and removed in Dispose, so answering covers
                // exactly the using block.
                Application.Idle += answer_Idle;
            }

            private void answer_Idle(object sender, EventArgs e)
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form is CustomDialog && form.Visible && !_seen.Contains(form))
                    {
                        _seen.Add(form);
                        Shown.Add(MdwSession.Control<LabelCtrl>(form, "lblMessageCode").TextLabel + " " + form.Text + ": " + MdwSession.Control<Label>(form, "lblMessage").Text);
                        form.DialogResult = Answer;
                        // One dialog is handled per Idle event; any other waits for the next one.
                        return;
                    }
                }
            }

            public void Dispose()
            {
                Application.Idle -= answer_Idle;
            }
        }

        /// <summary>What the program and the workflow log while a test runs.</summary>
        private sealed class WorkflowLog : AppenderSkeleton, IDisposable
        {
            public readonly List<string> Messages = new List<string>();
            private readonly Hierarchy _hierarchy = (Hierarchy)log4net.LogManager.GetRepository();
            private readonly bool _configured;

            public WorkflowLog()
            {
                _configured = _hierarchy.Configured;
                _hierarchy.Root.AddAppender(this);
                // As in ReportingLog, log4net drops events while the hierarchy is unconfigured, so
                // the flag is set.
                _hierarchy.Configured = true;
            }

            protected override void Append(LoggingEvent loggingEvent)
            {
                // Append may run on any logging thread, hence the lock.
                lock (Messages) { Messages.Add(loggingEvent.RenderedMessage); }
            }

            public void Dispose()
            {
                _hierarchy.Root.RemoveAppender(this);
                // Restores the Configured flag to the value it had before the test.
                _hierarchy.Configured = _configured;
            }
        }

        /// <summary>
        /// A server that answers only the login: it passes its first request on to the test
        /// server and answers every later one at once with 503 Service Unavailable. (Closing its
        /// port instead leaves, under Mono, calls that came in meanwhile hanging until their
        /// timeout, and the session's threads then outlive the test.)
        /// </summary>
        private sealed class LoginOnlyRelay : IDisposable
        {
            public readonly string Url;
            private readonly HttpListener _listener = new HttpListener();
            private int _requests;

            public LoginOnlyRelay()
            {
                // Binding port 0 lets the system pick a free port, which is read and released for
                // HttpListener to take.
                TcpListener free = new TcpListener(IPAddress.Loopback, 0);
                free.Start();
                int port = ((IPEndPoint)free.LocalEndpoint).Port;
                free.Stop();
                // The session gets the /cds path, while the listener's prefix covers the whole
                // port.
                Url = "http://127.0.0.1:" + port + "/cds";
                _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                _listener.Start();
                _listener.BeginGetContext(relay, null);
            }

            private void relay(IAsyncResult result)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.EndGetContext(result);
                    // Accepting is re-armed before the request is handled, so later requests are
                    // answered while this one is still being relayed.
                    _listener.BeginGetContext(relay, null);
                }
                catch (Exception)
                {
                    // EndGetContext throws once Dispose has closed the listener, which ends the
                    // accept loop.
                    return; // closed
                }
                // Interlocked keeps the count exact when callbacks run at the same time; only the
                // first request is relayed.
                if (Interlocked.Increment(ref _requests) > 1)
                {
                    context.Response.StatusCode = 503;
                    context.Response.Close();
                    return;
                }
                // The raw URL, path and query, is resolved against TestServer.Url, so the request
                // reaches the same endpoint there.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(new Uri(TestServer.Url), context.Request.RawUrl));
                request.Method = context.Request.HttpMethod;
                request.ContentType = context.Request.ContentType;
                // The SOAPAction header is copied because SOAP servers use it to choose the
                // operation.
                request.Headers["SOAPAction"] = context.Request.Headers["SOAPAction"];
                using (Stream body = request.GetRequestStream())
                {
                    context.Request.InputStream.CopyTo(body);
                }
                HttpWebResponse response;
                try
                {
                    response = (HttpWebResponse)request.GetResponse();
                }
                catch (WebException e)
                {
                    // A WebException carries the server's error response, such as a fault status,
                    // which is passed on as it is.
                    response = (HttpWebResponse)e.Response;
                }
                context.Response.StatusCode = (int)response.StatusCode;
                context.Response.ContentType = response.ContentType;
                // Keep-alive is turned off, so each answer closes its connection.
                context.Response.KeepAlive = false;
                using (response)
                using (Stream answer = response.GetResponseStream())
                {
                    answer.CopyTo(context.Response.OutputStream);
                }
                context.Response.Close();
            }

            public void Dispose()
            {
                // Closing ends the pending accept, whose callback then returns through the catch.
                _listener.Close();
            }
        }
    }
}
