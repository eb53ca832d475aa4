/*
 * Handles the workflow's login. Login stores the application endpoint on the shared Workflow
 * instance and shows a modal login dialog. On OK it keeps the returned user, marks the session
 * logged in and creates a system tray icon; any other result throws UnauthorizedAccessException.
 * Initialize reads app settings and can show a sample question dialog and override window titles.
 * It also always asks the behavior to bring the current window forward and hooks a handler that
 * logs unhandled exceptions with a per-frame IL offset trace. Shutdown disposes the tray if Login
 * created one.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using EvnoRex.Cds;
using log4net;
using SkeletonWorkflow.Gui;
using System.Windows.Forms;
using EvnoRex.Cds.Gui.Windows;
using System.Threading;

namespace SkeletonWorkflow.Common {
    class SkeletonLogin : Login {
        /// <summary>
        /// Same logger name as SkeletonReporting, so both classes write to one log category.
        /// </summary>
        internal static readonly ILog log = LogManager.GetLogger("WORKFLOW");

        /// <summary>
        /// Created only after a successful Login; until then it is null, which handleShutdown
        /// checks for.
        /// </summary>
        private SystemTray tray;

        /// <summary>
        /// Holds the user from the last successful dialog; Logout does not clear it, so CurrentUser
        /// still returns that user afterwards.
        /// </summary>
        private User currentUser;
        /// <summary>
        /// Set by a successful Login and cleared by Logout.
        /// </summary>
        private bool isLoggedIn;

        #region Login Members

        public void Shutdown() {
            log.Info("Received shutdown command.");
            // All shutdown work happens in handleShutdown, which only disposes the tray.
            this.handleShutdown();
        }
        #endregion

        public User Login() {
            // Stored on the shared Workflow instance before the dialog is shown.
            EndPoint cdsEndPoint = EndPoint.GetApplicationEndPoint();
            Workflow.Instance.CdsEndPoint = cdsEndPoint;

            using (LoginDialog dialog = new LoginDialog()) {
                dialog.TopMost = true;  
                if (dialog.ShowDialog() == DialogResult.OK) {
                    currentUser = dialog.User;
                    isLoggedIn = true;
                    tray = new SystemTray();
                    return currentUser;
                }
                else {
                    // Any dialog result other than OK, such as Cancel or closing the window, ends
                    // here, so callers get an exception rather than a null user.
                    throw new UnauthorizedAccessException("Cancel by user");
                }
            }

        }

        public void handleShutdown() {
            if (tray != null) {
                tray.Dispose();
            }
        }

        public bool IsLoggedIn {
            get { return isLoggedIn; }
        }

        public bool CanShutdown {
            get { return true; }
        }

        public void Logout() {
            // Only the flag is reset; the tray and the current user are left as they are.
            isLoggedIn = false;
        }

        #region Login Members
        #region Login Members


        public User[] GetAttendings() {
            // An empty array rather than null, so callers can iterate without a null check.
            return new User[0];
        }

        public User CurrentUser {
            get { return this.currentUser; }
        }

        #endregion

        public event ShutdownApplicationEvent ShutdownApplicationEvent;

        #endregion

        #region Login Members


        public void Initialize() {
            // The setting must be exactly "True": a missing key reads as null and "true" does not
            // match, so the test stays off.
            if (ConfigurationManager.AppSettings["TestCustomDialogDefaultButton"] == "True")
            {
                // Passes an empty error code and shows Yes/No with the second button, No, as the
                // default.
                Workflow.Instance.OnDisplayError(string.Empty
                , "This is my question.", "Question Example", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            }
            ((SkeletonBehavior)Workflow.Instance.Behavior).RaiseBringCurrentWindowToFrontEvent();
            // These titles replace the defaults that the Visuals implementation started with.
            if (ConfigurationManager.AppSettings["TestFormCaption"] == "True")
            {
                Workflow.Instance.Visuals.WorklistWindowTitle = "worklistwindow title provided by Impleementation";
                Workflow.Instance.Visuals.EditorWindowTitle = "editorwindow title provided by Implementation";
                Workflow.Instance.Visuals.MiniWindowTitle = "miniwindow title provided by Impleementation";
            }
            // The handler is attached to the whole AppDomain, so it sees uncaught exceptions from
            // any thread.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
        }

        void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e) {
            // ExceptionObject is typed as object; the cast assumes the thrown value is an
            // Exception.
            Exception ex = (Exception)e.ExceptionObject;
            // Built from the exception, so the frames are those where it was thrown, not those of
            // this handler.
            StackTrace st = new StackTrace(ex);
            StringWriter wr = new StringWriter();
            foreach (StackFrame sf in st.GetFrames()) {
                MethodBase mb = sf.GetMethod();
                // The offset is printed as four lowercase hex digits, e.g. IL offset 26 gives
                // "[IL_001a]".
                wr.WriteLine("{0}->{1} - [IL_{2:x4}]", mb.DeclaringType, mb, sf.GetILOffset());
            }

            log.Fatal("An unhandled exception occured.", ex);
            // Written as a second fatal entry after the standard exception log line.
            log.Fatal("Detailed offset trace:\n" + wr.ToString());
        }


        public int Timeout {
            get { return 30000; }
        }

        #endregion
    }
}
