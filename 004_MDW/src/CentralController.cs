/*
 * Runs a dictation client's central control flow. The constructor logs the user in, checks that
 * the log and audio folders are writable, builds the recorder, recognizer and views in init,
 * subscribes to their events, and starts background threads. Those threads test server
 * reachability and load attendings, templates, macros and preferences. Jobs picked from a worklist
 * become _worklistItems with a current index: selectCurrentReport opens one and loadNewJob puts it
 * in recording or review mode. From then on, UI actions, device buttons and recorder events drive
 * saving, signing, sending, suspending and releasing. Shared fields are guarded by _sync, and the
 * _coreState bit flags gate input.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using EVNOREXCAPTURECTRLLib;
using SyteLio;
using EvnoRex.Cds;
using EvnoRex.Cds.Localization;
using EvnoRex.Cds.Util;
using log4net.Appender;
using log4net.Layout;
using System.Windows.Forms;
using log4net;

namespace MDW
{
    public partial class CentralController
    {
        /// <summary>
        /// Logger used throughout the class. Methods log their decisions at Info and their failures
        /// at Error or Warn, with the exception attached.
        /// </summary>
        internal static readonly ILog LOG = LogManager.GetLogger("MDW");
        /// <summary>
        /// Read in the constructor and true only when the AlwaysOnTop setting is exactly the string
        /// "True". It is copied to CustomDialog, and bringCurrentWindowToFront uses it to decide
        /// whether to set TopMost.
        /// </summary>
        internal static bool AlwaysOnTop = false;
        /// <summary>
        /// The LogLocation setting with a directory separator appended, resolved through
        /// replaceDirIdentifier. The constructor creates it and writes a test file there, exiting
        /// the process if that fails. parsePreferences also writes beep.wav into this folder.
        /// </summary>
        internal static string LOG_DIR = LocalResourceManager.replaceDirIdentifier(ConfigurationManager.AppSettings["LogLocation"] + Path.DirectorySeparatorChar);

        // Enforce these states at the gui layer
        private static volatile CoreStates _coreState = CoreStates.Initializing;
        /// <summary>
        /// Guards the job list, current index, signed list, mode flags and core state. C# lock is
        /// re-entrant on one thread, so the state helpers that lock it again can be called from
        /// inside a held _sync block, as Sign, Delete and Next do.
        /// </summary>
        private readonly object _sync = new object();

        /// <summary>
        /// Set by testServerConnectivity. downloadMacros and downloadTemplates poll it every 50 ms
        /// before contacting the server.
        /// </summary>
        private static bool _serverAvailable = false;
        /// <summary>
        /// Set once the unreachable-server dialog has been shown. The polling download threads also
        /// treat it as a signal to give up and return without loading anything.
        /// </summary>
        private static bool _notifiedUserOfNetwork = false;
        /// <summary>
        /// The record-button mode in effect for the current job. true means hold to record: press
        /// starts and release stops.
        /// </summary>
        private bool _holdToRecord = true;
        /// <summary>
        /// Latest HoldToRecord preference. It is copied into _holdToRecord right away only while
        /// the core state has Idle, and otherwise when loadNewJob starts the next job, so the mode
        /// never changes in the middle of a dictation.
        /// </summary>
        private bool _holdToRecordCache = true;
        /// <summary>
        /// When true, device button 110 and an arriving draft pass the relevant window to
        /// SwitchToThisWindow before continuing.
        /// </summary>
        private bool _editorToFront = true;
        /// <summary>
        /// Workflow services taken from the Workflow singleton in the constructor and init. They
        /// are used for login, for report operations (open, save, sign, send, delete) and for macro
        /// and template lists.
        /// </summary>
        private EvnoRex.Cds.Login _login;
        private EvnoRex.Cds.Reporting _reporting;
        private EvnoRex.Cds.MacroManager _macros;
        private EvnoRex.Cds.TemplateManager _templateManager;
        /// <summary>
        /// Chooses the editor instead of the mini view when loadNewJob opens a recordable,
        /// non-voice-edit job.
        /// </summary>
        private bool _showTemplateDuringDictation;
        /// <summary>
        /// The function key mapped to "Toggle MDW visibility".
        /// speechMikeController_keyPressed_mainThread compares it, cast to int, against the raw
        /// button number to let that one key through while the worklist view is visible.
        /// </summary>
        private DeviceButton _toggleVisibilityFKey = DeviceButton.F4;
        /// <summary>
        /// When true, sign() releases the job at once. When false, sign() queues the index in
        /// _worklistItemsSigned for a later Release.
        /// </summary>
        private bool _oneClickSignRelease = false;
        /// <summary>
        /// True while a recording started through the REC path is running. In standard (non-hold)
        /// mode, speechMikeBtnREC uses it to turn the next press into a stop.
        /// </summary>
        private bool _currentlyRecording = false;
        /// <summary>
        /// From the ReturnToWorklist preference. It is passed to resetDictationUIs after release,
        /// delete and some cancels, to force the worklist view visible.
        /// </summary>
        private bool _returnToWorklist = false;
        /// <summary>
        /// Attending for the current report. At startup it is the author when the author is an
        /// attending; otherwise it comes from the SelectAttending dialog. loadNewJob copies its
        /// Name into an empty Report.Responsible.
        /// </summary>
        private EvnoRex.Cds.User _attending;
        /// <summary>
        /// Filled by retrieveAttendings on a background thread and handed to the SelectAttending
        /// dialog.
        /// </summary>
        private EvnoRex.Cds.User[] _attendings;
        /// <summary>
        /// Last template list fetched by downloadTemplates, which is also pushed to the editor and
        /// the template picker.
        /// </summary>
        private TemplateIterator _templates;
        /// <summary>
        /// Actions bound to function keys by parsePreferences and run when buttons 111 to 114 are
        /// released. They stay null until a preference assigns them.
        /// </summary>
        private MethodInvoker _F1;
        private MethodInvoker _F2;
        private MethodInvoker _F3;
        private MethodInvoker _F4;
        /// <summary>
        /// These two flags make a failed macro or template download show its dialog at most once
        /// per run, even though a download is repeated for every job opened.
        /// </summary>
        private bool _alreadyErroredOnMacros = false;
        private bool _alreadyErroredOnTemplates = false;

        /// <summary>
        /// The AudioStorageFolder setting plus a separator. It holds the recognizer's
        /// storageManager folder and the Suspended\&lt;id&gt; and Batch\&lt;id&gt; folders that
        /// receive audio copies and workItem.xml files.
        /// </summary>
        private string TEMP_DIR = LocalResourceManager.replaceDirIdentifier(ConfigurationManager.AppSettings["AudioStorageFolder"] + Path.DirectorySeparatorChar);

        /// <summary>
        /// Voice edit is active. setInteractive keeps this false whenever _interactiveAvailable is
        /// false.
        /// </summary>
        private bool _interactiveMode = false;
        /// <summary>
        /// Fast-forward speed; rewind uses the negated value. It starts at 4, the FFRWspeed
        /// preference replaces it, and the F-key actions step it by 1.
        /// </summary>
        private float _ffrwSpeed = 4.0F;

        /// <summary>
        /// Preference properties last loaded or edited. parsePreferences reads them under
        /// lock(_prefsView).
        /// </summary>
        private SyteLio.Property[] _preferences = null;

        // Views
        private Form _currentWindow;
        /// <summary>
        /// Views built in init. _currentWindow, declared above, records which one is treated as
        /// foreground; it is the Invoke target for queued device-button work and the focus target
        /// for bringCurrentWindowToFront.
        /// </summary>
        private DictateEditorView _editorView;
        private DictateMiniView _miniView;
        private PreferencesView _prefsView;
        private WorklistView _worklistView;
        private Splash _splash;
        private SelectAttending _selectAttending;
        private SelectTemplate _selectTemplate;

        /// <summary>
        /// Recorder capture, playback and submission. If it cannot be built, init shows an error
        /// and exits the process.
        /// </summary>
        private RecorderController _recorderController;
        /// <summary>
        /// Level meter. Its Source is switched between the recorder's and the local recognizer's
        /// audio source as voice edit turns off and on.
        /// </summary>
        private AudioMonitorController _audioMonitorController;
        /// <summary>
        /// Voice edit recognizer. If construction fails it stays null and _interactiveAvailable is
        /// cleared, so the voice edit paths are skipped.
        /// </summary>
        private LocalRecognizerController _localRecognizerController;
        /// <summary>
        /// When true, a REC press shows "Wait for beep" instead of clearing the message.
        /// RecorderAvailable clears it.
        /// </summary>
        private Boolean _waitingForBeep = false;

        /// <summary>
        /// Web service client built lazily by testServerConnectivity. Its only use here is one
        /// getServiceVersion call as a reachability probe.
        /// </summary>
        private SyteLio.WSJobControlImplService _jobControl;

        /// <summary>
        /// A 50 ms System.Timers.Timer, whose Elapsed runs on thread-pool threads. loadNewJob
        /// starts it for recording jobs so the Sign button follows canSign as the text changes;
        /// review mode, live submission and reset stop it.
        /// </summary>
        private System.Timers.Timer _editorModificationsTimer;
        /// <summary>
        /// True while no recorder session is open for the current job. recordButtonDown clears it
        /// when it starts a dictation. The cancel, submit, draft and capture-state events,
        /// eolSubmit and resetDictationUIs set it back, and loadNewJob does nothing while it is
        /// false.
        /// </summary>
        private Boolean _isNewJob = true;

        /// <summary>
        /// Audio decrypted while the job was not yet in review mode is parked here by
        /// recorderController_AudioDecrypted. DraftAvailable hands it to the editor when
        /// _audioLocation contains the current job id.
        /// </summary>
        private Boolean _audioConverted = false;
        private System.Runtime.InteropServices.ComTypes.IStream _audioIStream;

        /// <summary>
        /// Raised at the end of Unload so the host can finish shutting down.
        /// </summary>
        public delegate void ExitingApplicationEventHandler(object sender);
        public event ExitingApplicationEventHandler ExitingApplication;

        /// <summary>
        /// true sends the audio live and waits for a draft on submit; false submits it for batch
        /// transcription. loadNewJob forces false for jobs carrying ProhibitLiveAudioUpload.
        /// </summary>
        private bool _liveMode = true;
        /// <summary>
        /// Cleared when the recognizer fails to build or fails on a call, and nothing here sets it
        /// back to true except the editor's answer inside setInteractive. While false,
        /// setInteractive returns at once.
        /// </summary>
        private bool _interactiveAvailable = true;
        /// <summary>
        /// True when the current job carries DictateAudio. It is false in review mode and after a
        /// live submission, which switches the playback controls from the recorder to the editor's
        /// audio.
        /// </summary>
        private Boolean _recordingAvailable = true;

        /// <summary>
        /// Location reported by the last AudioDecrypted event, or "" after a reset. DraftAvailable
        /// matches the current job id against it.
        /// </summary>
        private string _audioLocation = "";

        /// <summary>
        /// The device event delegates are kept in fields so speechMikeConnect can see it has
        /// already subscribed and does not add the handlers twice.
        /// </summary>
        private _IDeviceHandlerEvents_keyPressedEventHandler keyPressedEventHandler;
        private _IDeviceHandlerEvents_deviceConnectionChangeEventHandler deviceConnectionChangeEventHandler;
        /// <summary>
        /// Device key events that arrive off the UI thread are queued here and drained by
        /// speechmikeHandlerThreadRunner, which runs them on the current window's thread in arrival
        /// order.
        /// </summary>
        private Thread _speechmikeHandlerThread = null;
        private Queue<MethodInvoker> _speechmikeHandlerPool = new Queue<MethodInvoker>();

        private int _worklistItemIndex = 0; // _worklistItems index
        private List<WorkItem> _worklistItems = null; // initialized when a worklist item is selected
        /// <summary>
        /// A worklist update that arrived before the job reached a recording or review state.
        /// loadNewJob pushes it to the views once the job is loaded; a new selection clears it.
        /// </summary>
        private WorkItem _workItemUpdateCache = null;
        /// <summary>
        /// Positions in _worklistItems that are signed but not yet released. Whenever an item is
        /// removed from the list, every entry above the removed position must drop by one so it
        /// still names the same job.
        /// </summary>
        private List<int> _worklistItemsSigned = new List<int>();
        /// <summary>
        /// Source of worklist descriptors and worklists. _worklist is the one currently shown, and
        /// this class is subscribed to its update and select events.
        /// </summary>
        private Worklists _worklists = null;
        private Worklist _worklist = null;

        // speechmike button state management
        private static volatile bool _recordPressed = false;

        /// <summary>
        /// Win32 call that asks the system to make the given window the foreground window.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Private binding to the Win32 SwitchToThisWindow. Callers go through the public wrapper
        /// below, which skips the call off Windows.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SwitchToThisWindow", SetLastError = true)]
        private static extern void switchToThisWindow(IntPtr hWnd, bool fAltTab);

        /// <summary>
        /// user32 exists only on Windows; elsewhere the window is not switched to.
        /// </summary>
        public static void SwitchToThisWindow(IntPtr hWnd, bool fAltTab)
        {
            // PlatformID.Win32NT covers the NT-based Windows line. On any other platform the
            // wrapper returns without doing anything.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                switchToThisWindow(hWnd, fAltTab);
        }

        /// <summary>
        /// Static lock serialising speechMikeConnect, so two callers cannot both see a null handler
        /// field and subscribe twice.
        /// </summary>
        private static readonly object _speechMikeConnectSync = new object();

        /// <summary>
        /// True when the network dialog has been shown and the server is still marked unreachable.
        /// It turns false again if _serverAvailable is later set.
        /// </summary>
        public static bool NotifiedUserOfNetwork
        {
            get { return (_notifiedUserOfNetwork && !_serverAvailable); }
        }

        /// <summary>
        /// Raises ExitingApplication with this controller as the sender. With no subscribers it
        /// does nothing.
        /// </summary>
        public void OnExitingApplication()
        {
            if (this.ExitingApplication != null)
            {
                this.ExitingApplication(this);
            }
        }

        /// <summary>
        /// The order matters here. Login must succeed before the folder checks, init needs the
        /// services taken at the lines before it, and the background threads need the views that
        /// init builds. The method ends by moving the core state from Initializing to Idle, which
        /// unblocks device buttons.
        /// </summary>
        public CentralController(Splash splash)
        {
            Version version = Assembly.GetExecutingAssembly().GetName().Version;

            LOG.Info("@@@@@@@@@@@@@@@@@@@@@@@@@ Application Launch @@@@@@@@@@@@@@@@@@@@@@@@@");
            LOG.Info(string.Format("@@@@@@@@@@@@@@@@@@@@@@@@@@@@ {0} @@@@@@@@@@@@@@@@@@@@@@@@@@@@", version));

            // Raises the .NET limit on concurrent HTTP connections per host (2 by default for
            // client apps) for connections created after this point. The startup threads below
            // contact the server concurrently.
            System.Net.ServicePointManager.DefaultConnectionLimit = 6;

            // Localises CustomDialog's button captions before any dialog can appear; the folder
            // checks just below may already show one.
            CustomDialog.LocalizeMe(
                Dialogs_Errors.buttonOK,
                Dialogs_Errors.buttonCancel,
                Dialogs_Errors.buttonYes,
                Dialogs_Errors.buttonNo,
                Dialogs_Errors.buttonRetry,
                Dialogs_Errors.buttonIgnore,
                Dialogs_Errors.buttonAbort,
                Dialogs_Errors.labelMessageCode);

            // Kept so that dialogs and forms raised during startup are parented to the splash
            // screen.
            _splash = splash;

            Workflow instance = Workflow.Instance;
            // The endpoint must be set on the singleton before Login, Reporting and the other
            // services are used.
            Workflow.Instance.CdsEndPoint = EndPoint.GetApplicationEndPoint();
            _login = instance.Login;
            // The workflow's requests to show errors and forms are routed through the same
            // window-selection logic the views use.
            _login.ShutdownApplicationEvent += new ShutdownApplicationEvent(login_ShutdownApplicationEvent);
            Workflow.Instance.DisplayError += new Workflow.DisplayErrorEventHandler(views_DisplayError);
            Workflow.Instance.DisplayForm += new Workflow.DisplayFormEventHandler(workflow_DisplayForm);
            // Only the exact string "True" enables always-on-top.
            AlwaysOnTop = ConfigurationManager.AppSettings["AlwaysOnTop"] == "True";
            Workflow.Instance.Behavior.BringCurrentWindowToFrontEvent += new BringCurrentWindowToFrontEvent(behavior_BringCurrentWindowToFrontEvent);
            // The splash is the current window until the worklist view takes over, so focus
            // requests and Invoke targets exist during login.
            _currentWindow = _splash;
            // handleLogin either returns a user or ends the process, so the Author assignment
            // below always gets a user.
            _login.Initialize();
            User user = handleLogin();
            // Later service calls, the attending checks and the macro abilities read the author
            // from the endpoint.
            Workflow.Instance.CdsEndPoint.Author = user;
            _reporting = instance.Reporting;
            // Dialogs created later honour the same always-on-top setting as the main windows.
            CustomDialog.AlwaysOnTop = AlwaysOnTop;

            // A write test proves the log folder exists and is writable. On failure the user sees
            // dialog 1017 with the configured path substituted, and the process ends with exit
            // code 1.
            try
            {
                if (!System.IO.Directory.Exists(LOG_DIR))
                {
                    System.IO.Directory.CreateDirectory(LOG_DIR);
                }
                // LOG_DIR already ends with a separator, and Windows tolerates the doubled one
                // this produces. The test file is left in place.
                System.IO.File.WriteAllText(LOG_DIR + "\\writeTest.txt", "test");
            }
            catch (Exception e)
            {
                _reporting.ErrorNotification(null, "Failed to create/write to log directory", e);
                string msg1 = Dialogs_Errors.c1017Msg.Replace("{Config.Log_Location}", LOG_DIR);
                displayMessageBoxOnVisibleWindow(
                    "1017",
                    msg1,
                    Dialogs_Errors.c1017Title,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
                // Unload runs here before init has built any controller or view; its null checks
                // are what allow it to run at this point.
                Unload();
                Application.Exit();
                Environment.Exit(1);
            }

            // The same check applies to the audio storage folder, with dialog 1018 and exit code 1
            // on failure.
            try
            {
                if (!System.IO.Directory.Exists(TEMP_DIR))
                {
                    System.IO.Directory.CreateDirectory(TEMP_DIR);
                }
                System.IO.File.WriteAllText(TEMP_DIR + "\\writeTest.txt", "test");
            }
            catch (Exception e)
            {
                _reporting.ErrorNotification(null, "Failed to create/write to audio storage directory", e);
                string msg = Dialogs_Errors.c1018Msg.Replace("{Config.AudioStorageFolder}", TEMP_DIR);
                displayMessageBoxOnVisibleWindow("1018",
                    msg,
                    Dialogs_Errors.c1018Title,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
                Unload();
                Application.Exit();
                Environment.Exit(1);
            }

            // These services must be assigned before init, which reads _macros to set the editor's
            // macro abilities.
            _worklists = instance.Worklists;
            _macros = instance.MacroManager;
            _templateManager = instance.TemplateManager;
            // Each change notice from the template manager starts a fresh download thread through
            // handleTemplatesChanged.
            _templateManager.TemplatesChangedEvent += new EventHandler(handleTemplatesChanged);
            // Builds the controllers and views and wires their events. A recorder failure inside
            // it exits the process.
            init();
            if (user == null)
            {
                // determine how to handle user not being logged in.
                // for right now, we exit.
                LOG.Fatal("Failed to login successfully, exiting.");
                Unload();
                Application.Exit();
                return;
            }

            // An attending author is their own attending. loadNewJob copies this into any report
            // without a Responsible, and enforceAttendingSet skips its prompt for such authors.
            if (EvnoRex.Cds.Workflow.Instance.CdsEndPoint.Author.Type.Value == EvnoRex.Cds.UserType.Attending)
            {
                _attending = EvnoRex.Cds.Workflow.Instance.CdsEndPoint.Author;
            }

            LOG.Debug("Requesting list of attendings.");
            // The attending list loads in the background so startup does not wait for it.
            // SelectAttending receives the list when it arrives.
            Thread attendingsThread = new Thread(new ThreadStart(retrieveAttendings));
            attendingsThread.Start();
 
            // expensive call to get the worklists
            getAvailableWorklists();

            LOG.Debug("Testing cds connectivity");
            // The reachability probe starts before the template and macro threads, which poll
            // until it sets _serverAvailable or has shown the network dialog.
            Thread serverTestThread = new Thread(new ThreadStart(testServerConnectivity));
            serverTestThread.Start();

            // Without an open job these downloads have no work item to scope to, and their results
            // are not pushed to the views because _worklistItems is still null.
            Thread templatesThread = new Thread(new ThreadStart(downloadTemplates));
            templatesThread.Start();

            Thread macrosThread = new Thread(new ThreadStart(downloadMacros));
            macrosThread.Start();

            LOG.Debug("Starting pref download thread");
            // Preferences are loaded and applied on their own thread. Function keys and speeds
            // therefore take effect only after this finishes.
            Thread prefsThread = new Thread(new ThreadStart(preparePreferences));
            prefsThread.Start();

            // The level meter starts on the recorder's audio source.
            _audioMonitorController.Source = _recorderController.AudioSource;

            // The workflow behaviour decides whether the worklist appears at launch. Otherwise
            // only a system beep signals that loading is done.
            if (EvnoRex.Cds.Workflow.Instance.Behavior.DisplayWorklistWindowOnApplicationLaunch)
            {
                _worklistView.SetVisible(true, false);
            }
            else
            {
                System.Media.SystemSounds.Beep.Play();
            }

            // From here on, focus requests and queued device-button work target the worklist view.
            _currentWindow = _worklistView;


            // The timer is created stopped; loadNewJob starts it only for recordable jobs.
            _editorModificationsTimer = new System.Timers.Timer(50);
            _editorModificationsTimer.Elapsed += new System.Timers.ElapsedEventHandler(editorModificationsTimer_Elapsed);

            // The handler thread needs _currentWindow and the views to exist, so it starts only
            // after they do. It stops once the core state gains ShuttingDown.
            _speechmikeHandlerThread = new Thread(new ThreadStart(speechmikeHandlerThreadRunner));
            _speechmikeHandlerThread.Start();

            // Replacing the whole state clears Initializing. Device buttons are suppressed until
            // this point.
            _coreState = CoreStates.Idle;

            LOG.Debug("Loading is complete");
        }

        /// <summary>
        /// Runs on a background thread: it loads the stored preferences through the preferences
        /// view, publishes them, and applies them.
        /// </summary>
        private void preparePreferences()
        {
            SyteLio.Property[] prefs = _prefsView.LoadPrefs();
            // The preferences are published under _sync but read under lock(_prefsView).
            // parsePreferences uses that second lock, so it cannot run at the same time as an edit
            // made in the preferences view.
            lock (_sync)
            {
                _preferences = prefs;
            }

            // Applies the preferences to the views, the recorder and the function-key table.
            parsePreferences();
        }

        /// <summary>
        /// Runs on a background thread. It fetches the attendings, then hands the SelectAttending
        /// dialog the current author and the list.
        /// </summary>
        private void retrieveAttendings()
        {
            User[] list = _login.GetAttendings();
            LOG.Info("Attendings received");
            // Under _sync, the dialog receives the list together with the author it is compared
            // against.
            lock (_sync)
            {
                _attendings = list;
                _selectAttending.CurrentUser = EvnoRex.Cds.Workflow.Instance.CdsEndPoint.Author;
                _selectAttending.Attendings = _attendings;
            }
        }

        /// <summary>
        /// A shutdown requested by the login workflow tears everything down and ends the process
        /// with exit code 0.
        /// </summary>
        private void login_ShutdownApplicationEvent()
        {
            LOG.Info("Received shutdown event from workflow");
            Unload();
            Application.Exit();
            // Environment.Exit ends the process even if other foreground threads are still
            // running.
            Environment.Exit(0);
        }

        /// <summary>
        /// Returns the logged-in user. A login exception is logged and treated the same as a null
        /// user, which unloads and ends the process with exit code 1, so the method never returns
        /// null.
        /// </summary>
        private User handleLogin()
        {
            User user = null;

            try
            {
                user = _login.Login();
            }
            catch (Exception e)
            {
                LOG.Info("Login failed", e);
            }

            // Environment.Exit does not return, so execution continues past this block only with a
            // non-null user.
            if (user == null)
            {
                Unload();
                Application.Exit();
                Environment.Exit(1);
            }

            // Logs the user's name ID and author profile id for later tracing.
            LOG.InfoFormat("User has logged in. ID: {0}   CdsID: {1}", user.Name.ID, user.AuthorProfileId);
            return user;
        }

        /// <summary>
        /// Builds the controllers first and the views after them, because the mini and editor views
        /// take the controllers in their constructors. It then wires every recorder and view event
        /// this class handles. Only a recorder failure is fatal; a failed device or recognizer
        /// setup merely degrades features.
        /// </summary>
        private void init()
        {
            _audioMonitorController = new AudioMonitorController();

            try
            {
                // The recorder is required. On failure the user gets dialog 1019 and the process
                // exits with code 1, without Unload.
                _recorderController = new RecorderController(TEMP_DIR);
            }
            catch (Exception e)
            {
                LOG.Fatal("failed to initialize the recorder controller", e);
                displayMessageBoxOnVisibleWindow(
                    "1019",
                    Dialogs_Errors.c1019Msg,
                    Dialogs_Errors.c1019Title,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);

                // Unlike the folder checks, this path does not call Unload before exiting.
                Application.Exit();
                Environment.Exit(1);
            }

            try
            {
                // A device controller failure is only logged. Later code checks
                // SpeechMikeController for null before using the device.
                _recorderController.ConstructSpeechMikeController();
            }
            catch (Exception e)
            {
                LOG.Error("Failed to initialize speech mike controller", e);
            }

            try
            {
                // The recognizer keeps its files in TEMP_DIR\storageManager\, the same folder
                // recordButtonDown passes to StartRecording.
                string _localRecHomeDir = TEMP_DIR + "storageManager\\";
                _localRecognizerController = new LocalRecognizerController(_localRecHomeDir);
            }
            catch (Exception e)
            {
                LOG.Error("Voice edit recognizer failed to initialize. It has been disabled", e);
                // Voice edit stays off for the rest of the run, and the user is told with dialog
                // 1020.
                _interactiveAvailable = false;

                displayMessageBoxOnVisibleWindow(
                    "1020",
                    Dialogs_Errors.c1020Msg,
                    Dialogs_Errors.c1020Title,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
            }

            // The views are created after the controllers because the mini and editor views are
            // handed the recorder and monitor, and the editor also gets the recognizer.
            _prefsView = new PreferencesView();

            _miniView = new DictateMiniView(_recorderController, _audioMonitorController);
            _editorView = new DictateEditorView(_recorderController, _localRecognizerController, _audioMonitorController);
            _worklistView = new WorklistView();
            _selectAttending = new SelectAttending();
            _selectTemplate = new SelectTemplate();

            // The editor is told which macro features this author may use.
            _editorView.SetMacroAbilities(_macros.GetAbilities(EvnoRex.Cds.Workflow.Instance.CdsEndPoint.Author));
            // Greys out voice edit in the editor when the recognizer could not be built.
            if (!_interactiveAvailable)
            {
                _editorView.DisableInteractive();
            }

            // Subscribes to device button and connection events if the recorder produced a device
            // controller.
            speechMikeConnect();

            // Recorder lifecycle events drive the job state machine: cancel, submit, start,
            // capture result, init failure, availability, alerts, live failure, job id, draft,
            // audio presence and decrypted audio.
            _recorderController.DictationCancelled += new RecorderController.DictationCancelledEventHandler(recorderController_DictationCancelled);
            _recorderController.DictationSubmitted += new RecorderController.DictationSubmittedEventHandler(recorderController_DictationSubmitted);

            _recorderController.DictationStarted += new RecorderController.DictationStartedEventHandler(recorderController_DictationStarted);
            _recorderController.CaptureJobStateChange += new RecorderController.CaptureJobStateChangeEventHandler(recorderController_CaptureJobStateChange);
            _recorderController.JobInitializationFailed += new RecorderController.JobInitializationFailedEventHandler(recorderController_JobInitializationFailed);
            _recorderController.RecorderAvailable += new RecorderController.RecorderAvailableEventHandler(recorderController_RecorderAvailable);
            _recorderController.AudioAlert += new RecorderController.AudioAlertEventHandler(recorderController_AudioAlert);
            _recorderController.LiveJobFailed += new RecorderController.LiveJobFailedEventHandler(recorderController_LiveJobFailed);
            _recorderController.JobReady += new RecorderController.JobReadyEventHandler(recorderController_JobReady);
            _recorderController.DraftAvailable += new RecorderController.DraftAvailableEventHandler(recorderController_DraftAvailable);
            _recorderController.RecorderHasAudio += new RecorderController.RecorderHasAudioEventHandler(recorderController_RecorderHasAudio);

            _recorderController.AudioDecrypted += new RecorderController.AudioDecryptedEventHandler(recorderController_AudioDecrypted);

            // The mini, editor and worklist views all send their actions to views_UIAction, which
            // dispatches on the action name string.
            _miniView.UIAction += new DictateMiniView.UIActionEventHandler(views_UIAction);
            _miniView.PlaybackControls += new DictateMiniView.PlaybackControlsEventHandler(views_PlaybackControls);

            _editorView.UIAction += new DictateEditorView.UIActionEventHandler(views_UIAction);
            _editorView.PlaybackControls += new DictateEditorView.PlaybackControlsEventHandler(views_PlaybackControls);
            _editorView.DisplayError += new DictateEditorView.DisplayErrorEventHandler(views_DisplayError);

            // Worklist view events: choosing a worklist, opening selected jobs, and refreshing.
            _worklistView.RequestedWorklist += new WorklistView.RequestedWorklistEventHandler(worklistView_RequestedWorklist);
            _worklistView.DictationSelected += new WorklistView.DictationSelectedEventHandler(worklistView_DictationSelected);
            _worklistView.RefreshWorklist += new WorklistView.RefreshWorklistEventHandler(worklistView_RefreshWorklist);
            _worklistView.UIAction += new WorklistView.UIActionEventHandler(views_UIAction);

            // The worklist service reports changes to the list of worklists and server-side
            // worklist selection.
            _worklists.WorklistListChangeEvent += new EvnoRex.Cds.WorklistListChangeEvent(worklists_WorklistListChangeEvent);
            _worklists.WorklistSelectEvent += new EvnoRex.Cds.WorklistSelectEvent(worklists_WorklistSelectEvent);

            // Edits made in the preferences view are re-applied through parsePreferences.
            _prefsView.PreferencesUpdated += new PreferencesView.PreferencesUpdatedEventHandler(prefsView_PreferencesUpdated);
            _prefsView.DisplayError += new PreferencesView.DisplayErrorEventHandler(views_DisplayError);
        }

        /// <summary>
        /// Tears down the recorder, the views and the recognizer. Each step is wrapped separately,
        /// so one failure does not stop the rest, and ExitingApplication is raised last.
        /// </summary>
        public void Unload()
        {
            // prevent anymore calls in
            stateSet(CoreStates.ShuttingDown | CoreStates.Unavailable);

            // Any open dictation is cancelled before the recorder is disposed.
            if (_recorderController != null)
            {
                try
                {
                    _recorderController.CancelDictation();
                    _recorderController.Dispose();
                }
                catch (Exception e)
                {
                    LOG.Warn("Failed to dispose of recorderController", e);
                }
            }

            // Each view is disposed only if init got far enough to create it.
            try
            {
                if (_prefsView != null) { _prefsView.RealDispose(); }
            }
            catch (Exception e) { LOG.Warn("Failed to dispose of pref ui", e); }

            try
            {
                if (_editorView != null) { _editorView.Dispose(); }
            }
            catch (Exception e) { LOG.Warn("Failed to dispose of editor ui", e); }

            try
            {
                if (_miniView != null) { _miniView.Dispose(); }
            }
            catch (Exception e) { LOG.Warn("Failed to dispose of mini ui", e); }

            try
            {
                if (_worklistView != null) { _worklistView.Dispose(); }
            }
            catch (Exception e) { LOG.Warn("Failed to dispose of worklist ui", e); }

            if (_localRecognizerController != null)
            {
                try { _localRecognizerController.Dispose(); }
                catch (Exception e)
                {
                    LOG.Warn("Failed to dispose of localrecognizerController", e);
                }
            }

            // The host is notified only after every disposal attempt has run.
            OnExitingApplication();
        }

        /// <summary>
        /// Checks server reachability once with getServiceVersion. The result sets
        /// _serverAvailable; on failure the user is told once, and the waiting download threads
        /// stop.
        /// </summary>
        private void testServerConnectivity()
        {
            // The client is created once, with the endpoint's credentials. PreAuthenticate sends
            // them on the first request instead of waiting for a challenge.
            if (_jobControl == null)
            {
                string jcUrl = Workflow.Instance.CdsEndPoint.GetUrlStringForService("JobControl");
                _jobControl = new SyteLio.WSJobControlImplService(jcUrl);
                _jobControl.Credentials = new System.Net.NetworkCredential(Workflow.Instance.CdsEndPoint.UserName, Workflow.Instance.CdsEndPoint.Password);
                // Credentials are sent with the first request rather than after an authentication
                // challenge.
                _jobControl.PreAuthenticate = true;
                // An 8000 ms timeout keeps an unreachable server from stalling this thread for
                // long.
                _jobControl.Timeout = 8000;
            }

            try
            {
                DateTime dt = DateTime.Now;
                // The service version value itself is discarded; only success or failure matters.
                _jobControl.getServiceVersion();
                _serverAvailable = true;
                LOG.InfoFormat("GetServiceVersion returned successfully in {0}", DateTime.Now.Subtract(dt));
            }
            catch (Exception e)
            {
                LOG.Info("Could not connect to CDS with getServiceVersion", e);
                lock (_sync)
                {
                    _serverAvailable = false;
                }
            }

            // _notifiedUserOfNetwork is set before the dialog opens, so the polling download
            // threads see it and return while the dialog is still showing.
            if (!_serverAvailable && !_notifiedUserOfNetwork)
            {
                lock (_sync)
                {
                    _notifiedUserOfNetwork = true;
                }

                displayMessageBoxOnVisibleWindow("1021",
                    Dialogs_Errors.c1021Msg,
                    Dialogs_Errors.c1021Title,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Runs on a background thread for each load. It waits for the reachability probe, lists
        /// macros for the current job (or none), and pushes the list to the editor and the
        /// recognizer.
        /// </summary>
        private void downloadMacros()
        {
            try
            {
                // wait for getserviceversion to return success.
                while (true)
                {
                    if (_serverAvailable) { break; }
                    if (_notifiedUserOfNetwork) { return; }
                    Thread.Sleep(50);
                }

                // Reached only once the server has been confirmed reachable.
                LOG.Info("Macro listing starting");
                EvnoRex.Cds.User luser = EvnoRex.Cds.Workflow.Instance.Login.CurrentUser;
                WorkItem updateForWorkitem = null;
                // Without an open job, updateForWorkitem stays null and the listing is made for
                // the user alone.
                lock (_sync)
                {
                    if (_worklistItems != null && _worklistItems.Count > 0 && _worklistItems[_worklistItemIndex] != null)
                    {
                        updateForWorkitem = _worklistItems[_worklistItemIndex];
                    }
                }
                // The macro list is fetched outside the lock because it is a server call.
                MacroIterator macroList = _macros.ListMacros(updateForWorkitem, luser);
                LOG.Info("Retrieved " + macroList.Size.ToString() + " macros in list");

                // The editor gets the list only while a job list is open. resetDictationUIs nulls
                // that list, which makes late results be dropped.
                bool enableEditorUpdate = false;
                lock (_sync)
                {
                    enableEditorUpdate = (_worklistItems != null);
                }

                // SetMacros is called from this background thread; any marshalling to the UI
                // thread happens inside the view.
                if (enableEditorUpdate) { _editorView.SetMacros(macroList); }

                bool enableInteractiveUpdate = false;
                lock (_sync)
                {
                    enableInteractiveUpdate = _interactiveAvailable;
                }

                // The recognizer's copy is updated only while voice edit is still available.
                if (enableInteractiveUpdate) { _localRecognizerController.SetMacros(macroList); }
            }
            catch (Exception e)
            {
                LOG.Error("failed to get Macro list", e);

                // The error dialog is shown only the first time, and only when the server was
                // reachable. An outage has already been reported by dialog 1021.
                bool show = false;
                lock (_sync)
                {
                    show = !_alreadyErroredOnMacros 
                        && !_notifiedUserOfNetwork 
                        && _serverAvailable;

                    // Set even when no dialog is shown, so later failures stay silent too.
                    _alreadyErroredOnMacros = true;
                }

                if (show)
                {
                    displayMessageBoxOnVisibleWindow(
                        "1022",
                        Dialogs_Errors.c1022Msg,
                        Dialogs_Errors.c1022Title,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Shows a dialog on the first visible window, checked in this order: splash, preferences,
        /// editor, mini, worklist. It falls back to the hidden splash, and finally to a standalone
        /// CustomDialog. WaitingForInput is set while the dialog is open so device buttons are
        /// suppressed during it.
        /// </summary>
        private DialogResult displayMessageBoxOnVisibleWindow(string messageCode, string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            // speechMikeController_keyPressed_mainThread rejects every button while this flag is
            // set.
            stateAdd(CoreStates.WaitingForInput);

            DialogResult result = DialogResult.Abort;
            // Owning the dialog through a visible window keeps it above that window rather than
            // behind it.
            if (_splash != null && _splash.Visible)
            {
                result = _splash.DisplayMessageBox(messageCode, message, caption, buttons, icon, defaultButton);
            }
            else if (_prefsView != null && _prefsView.Visible)
            {
                result = _prefsView.DisplayMessageBox(messageCode, message, caption, buttons, icon, defaultButton);
            }
            else if (_editorView != null && _editorView.Visible)
            {
                result = _editorView.DisplayMessageBox(messageCode, message, caption, buttons, icon, defaultButton);
            }
            else if (_miniView != null && _miniView.Visible)
            {
                result = _miniView.DisplayMessageBox(messageCode, message, caption, buttons, icon, defaultButton);
            }
            else if (_worklistView != null && _worklistView.Visible)
            {
                result = _worklistView.DisplayMessageBox(messageCode, message, caption, buttons, icon, defaultButton);
            }
            else if (_splash != null)
            {
                // No window is on screen (the splash has just given way): the dialog still runs on
                // the UI thread, through the splash, and not on a worker's own message loop.
                result = _splash.DisplayMessageBox(messageCode, message, caption, buttons, icon, defaultButton);
            }
            else
            {
                // Reached only when there is no splash; the dialog is shown modally without an
                // owner and disposed after its result is read.
                CustomDialog customDialog = new CustomDialog(messageCode, message, caption, buttons, icon, defaultButton);
                customDialog.ShowDialog();
                result = customDialog.DialogResult;
                customDialog.Dispose();
            }

            // Only WaitingForInput is removed; any other flag set while the dialog was open stays.
            stateRemove(CoreStates.WaitingForInput);

            return result;
        }

        #region "BEGIN TEMPLATE CODE"
        /// <summary>
        /// Every change notice starts a new download thread; successive notices are not merged.
        /// </summary>
        private void handleTemplatesChanged(Object sender, EventArgs args)
        {
            ThreadStart ts = new ThreadStart(downloadTemplates);
            Thread templatesThread = new Thread(ts);
            templatesThread.Start();
        }

        /// <summary>
        /// Same pattern as downloadMacros: wait for the probe, list templates for the current job
        /// if any, then push the list to the editor and the template picker.
        /// </summary>
        private void downloadTemplates()
        {
            try
            {
                // wait for getserviceversion to return success.
                while (true)
                {
                    if (_serverAvailable) { break; }
                    if (_notifiedUserOfNetwork) { return; }
                    Thread.Sleep(50);
                }

                LOG.Info("Template listing starting");
                EvnoRex.Cds.User luser = EvnoRex.Cds.Workflow.Instance.Login.CurrentUser;
                WorkItem searchFor = null;
                lock (_sync)
                {
                    if (_worklistItems != null && _worklistItems.Count > 0 && _worklistItems[_worklistItemIndex] != null)
                    {
                        searchFor = _worklistItems[_worklistItemIndex];
                    }
                }

                // A null filter lists templates without key/value filtering.
                List<KeyValuePair<string, string>> filter = null;
                TemplateIterator ti = _templateManager.ListTemplates(filter, searchFor, luser);
                // Stored before the job-list check, so the field holds the latest list even when
                // the views are not updated.
                this._templates = ti;
                LOG.Info("Retrieved " + this._templates.Size.ToString() + " templates in list");

                bool enableUpdate = false;
                lock (_sync)
                {
                    enableUpdate = (_worklistItems != null);
                }

                // Results that arrive after the job list has been cleared are not pushed to the
                // views.
                if (enableUpdate)
                {
                    _editorView.SetTemplates(this._templates);
                    _selectTemplate.SetTemplates(this._templates);
                }
            }
            catch (Exception e)
            {
                LOG.Error("failed to get template list", e);

                bool show = false;
                lock (_sync)
                {
                    show = !_alreadyErroredOnTemplates
                        && !_notifiedUserOfNetwork
                        && _serverAvailable;

                    _alreadyErroredOnTemplates = true;
                }

                if ( show )
                {
                    displayMessageBoxOnVisibleWindow(
                        "1023",
                        Dialogs_Errors.c1023Msg,
                        Dialogs_Errors.c1023Title,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Applies a chosen template's work type code to the current job, the recorder and the
        /// editor. It requires an open job list with a valid index, and creates a Worktype on the
        /// item if it has none.
        /// </summary>
        private void setTemplate(Template template)
        {
            lock (_sync)
            {
                // A job without a Worktype gets an empty one so that its Code can be assigned.
                if (this._worklistItems[this._worklistItemIndex].Worktype == null)
                {
                    this._worklistItems[this._worklistItemIndex].Worktype = new Worktype();
                }
                this._worklistItems[this._worklistItemIndex].Worktype.Code = template.Worktype.Code;
            }

            // The recorder and editor calls run outside the lock.
            _recorderController.SetWorktype(template.Worktype.Code);
            _editorView.SetTemplateIntoEditor(template);
        }


        #endregion "END TEMPLATE CODE"


        /// <summary>
        /// Decides whether Sign is allowed for the current job. With SignReport present, a
        /// recordable job needs editor changes first, while a review job can always be signed;
        /// without a job list or SignReport the answer is false. Example: a recordable job with no
        /// edits yet gives false.
        /// </summary>
        private bool canSign()
        {
            // The editor is queried before the lock is taken, so the view call never runs while
            // _sync is held.
            bool modded = _editorView.EditorModifications();

            lock (_sync)
            {
                if (_worklistItems != null && ActionsContain(_worklistItems[_worklistItemIndex].Actions, WorkItemAction.SignReport))
                {
                    // In recording mode, Sign unlocks only after edits; in review mode the draft
                    // can be signed as it stands.
                    return (_recordingAvailable ? modded : true);
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Decides whether Send To is allowed. With SendTo present, a recordable job needs captured
        /// audio and a review job always qualifies. It indexes the list without a null check, so it
        /// must only be called while a job list is open.
        /// </summary>
        private bool canSendToMT()
        {
            bool containsAudio = _recorderController.ContainsAudio;

            lock (_sync)
            {
                // The audio check was made before taking the lock.
                if (ActionsContain(_worklistItems[_worklistItemIndex].Actions, WorkItemAction.SendTo))
                {
                    return (_recordingAvailable ? containsAudio : true);
                }
            }

            return false;
        }

        /// <summary>
        /// Recomputes every navigation button for the current job from the signed list, the index,
        /// the job's actions and the recording state, then pushes them to the editor in one call.
        /// </summary>
        private void setEditorUINavButtons()
        {
            bool signmode = false;
            lock (_sync)
            {
                // A job whose index is in the signed list is shown in sign mode.
                signmode = _worklistItemsSigned.Contains(_worklistItemIndex);
            }

            _editorView.SetSignMode(signmode);

            DictateEditorView.UINavButtons buttons = new DictateEditorView.UINavButtons();
            // canSign and canSendToMT take _sync themselves, so they are called outside this
            // method's locked block.
            buttons.SignEnabled = canSign();

            lock (_sync)
            {
                // Live/batch can be toggled only for recordable jobs that do not prohibit live
                // audio upload.
                buttons.LiveBatchEnabled = _recordingAvailable
                    && !CurrentWorklistItemContainsAction(WorkItemAction.ProhibitLiveAudioUpload);
                // Next and Prev follow the index bounds. Example: index 2 of 5 items enables both.
                buttons.NextEnabled = ((_worklistItemIndex < _worklistItems.Count - 1));
                buttons.PrevEnabled = ((_worklistItemIndex > 0));
                buttons.SaveEnabled = CurrentWorklistItemContainsAction(WorkItemAction.UpdateReport);
                buttons.SuspendEnabled = CurrentWorklistItemContainsAction(WorkItemAction.SuspendReport);
                buttons.DeleteEndabled = CurrentWorklistItemContainsAction(WorkItemAction.DeleteReport);
                buttons.ReleaseEnabled = _worklistItemsSigned.Count > 0;
                // The index is shown 1-based: index 2 of 5 items shows "3 / 5".
                buttons.IndexText = Convert.ToString(_worklistItemIndex + 1) + " / " + Convert.ToString(_worklistItems.Count);
                buttons.VoiceEditEnabled = _interactiveAvailable;
            }

            // Needs the open job list that canSendToMT indexes.
            buttons.SendToEnabled = canSendToMT();

            _editorView.SetUINavButtons(buttons);
        }

        /// <summary>
        /// Sends the current report to a recipient. Any recording is cancelled, the text saved, the
        /// report sent and the local audio folder cleaned. The job then leaves the list; at the end
        /// of the list, pending signed jobs are offered for release first. Example: with [A,B,C] at
        /// index 1 and signed [0,2], B is removed, signed becomes [0,1], and C opens at index 1.
        /// </summary>
        private void sendToRecipient(string recipient)
        {
            LOG.Info("Submitting audio and text to MT");

            WorkItem worklistItemPre = null;
            bool checkForExistingAudio = false;

            lock (_sync)
            {
                worklistItemPre = _worklistItems[_worklistItemIndex];
                // Outside review mode, recorded audio that was never submitted is discarded before
                // sending.
                checkForExistingAudio = !this.stateContains(CoreStates.ReviewMode);                
            }

            try
            {
                // The recorder's unsent audio is cancelled, not included in what is sent.
                if (checkForExistingAudio && _recorderController.ContainsAudio)
                {
                    _recorderController.CancelDictation();
                }

                // The editor text is copied into the report and saved before SendReport, so the
                // recipient receives the latest content.
                updateJob();
                saveReport(SaveCause.Release);

                // Keeps a reference to the item taken under the lock, so later index changes do
                // not affect which report is sent.
                _reporting.SendReport(worklistItemPre, recipient);
                performJobCleanup(worklistItemPre, "Suspended");
            }
            catch(HandledException e)
            {
                // The workflow already told the user; the job stays open with refreshed buttons.
                LOG.Error("SendReport failed, but was handled by the workflow", e);
                setEditorUINavButtons();
                return;
            }
            catch (Exception e)
            {
                // Any other failure shows dialog 1024 with the recipient name, notifies the server
                // and leaves the job open.
                LOG.Error("SendReport failed", e);
                string msg = Dialogs_Errors.c1024Msg.Replace("{recipient}", recipient);

                displayMessageBoxOnVisibleWindow("1024",
                    msg,
                    Dialogs_Errors.c1024Title,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);

                // The error notification carries the work item id so the failure can be traced to
                // the job.
                _reporting.ErrorNotification(EvnoRex.Cds.Util.WorkItemUtil.RetrieveId(worklistItemPre), "Job failed to be submitted to " + recipient + ".", e);
                setEditorUINavButtons();
                return;
            }

            // When set, the index steps back one after the removal because the sent job was the
            // last in the list.
            bool decIndex = false;

            bool currentIndexIsTheLast = false;
            lock (_sync)
            {
                // Only the last job in the list needs special handling, since there is no later
                // job to slide into its slot.
                currentIndexIsTheLast = (_worklistItemIndex == _worklistItems.Count - 1);
            }

            if (currentIndexIsTheLast)
            {
                bool signedCountIsGreaterThanZero = false;
                lock (_sync)
                {
                    signedCountIsGreaterThanZero = (_worklistItemsSigned.Count > 0);
                }

                // With signed jobs pending, the user chooses: Yes releases them, No keeps working
                // on the earlier jobs, and Cancel behaves like No.
                if (signedCountIsGreaterThanZero)
                {
                    string msg = Dialogs_Errors.c1025Msg.Replace("{worklistItemsSigned.Count}", Convert.ToString(_worklistItemsSigned.Count));

                    DialogResult res = displayMessageBoxOnVisibleWindow("1025",
                        msg,
                        Dialogs_Errors.c1025Title,
                        MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1);

                    // Release returns early while Unavailable is set, so the flag is removed
                    // before calling it.
                    if (res == DialogResult.Yes)
                    {
                        stateRemove(CoreStates.Unavailable);
                        views_UIAction(null, "Release", "");
                        return;
                    }

                    // Example: for [A,B] at index 1, B is removed and the index moves to 0 so A
                    // opens.
                    decIndex = true;
                }
                else
                {
                    // With nothing signed and no later job, the session ends. Recordable jobs keep
                    // the worklist as displayed; review jobs follow the ReturnToWorklist
                    // preference.
                    if (_recordingAvailable)
                    {
                        resetDictationUIs(false);
                    }
                    else
                    {
                        resetDictationUIs(_returnToWorklist);
                    }
                    return;
                }
            }

            // The sent job leaves the list, and signed positions above it shift down one to keep
            // naming the same jobs.
            lock (_sync)
            {
                _worklistItems.RemoveAt(_worklistItemIndex);
                // List<int>.Remove takes a value, not a position, so this drops the sent job's own
                // entry if it was signed.
                _worklistItemsSigned.Remove(_worklistItemIndex);

                // Example: signed [0,3] with index 2 becomes [0,2].
                for (int i = 0; i < _worklistItemsSigned.Count; i++)
                {
                    if (_worklistItemsSigned[i] > _worklistItemIndex)
                    {
                        _worklistItemsSigned[i] = _worklistItemsSigned[i] - 1;
                    }
                }

                // Only set in the last-item path, where no later job exists to fill the slot.
                if (decIndex)
                {
                    _worklistItemIndex--;
                }
            }
            
            // Opens whichever job now sits at the index.
            selectCurrentReport();
        }

        /// <summary>
        /// Copies the editor's comments and content into the current report in memory. Content is
        /// replaced only when the editor returns non-empty XML, so an empty editor keeps the
        /// existing content.
        /// </summary>
        private void updateJob()
        {
            WorkItem worklistItemPre = null;
            lock (_sync)
            {
                worklistItemPre = _worklistItems[_worklistItemIndex];
            }

            // Updated comments are written into the report before the content.
            _editorView.PopulateUpdatedComments(worklistItemPre.Report);
            string content = _editorView.GetEditorXml();
            // An empty result from the editor leaves the earlier content in place.
            if (!String.IsNullOrEmpty(content))
            {
                worklistItemPre.Report.Content = content;
            }
        }

        /// <summary>
        /// Saves the current report with the given cause. A failure is only logged, so callers
        /// carry on to their next step regardless.
        /// </summary>
        private void saveReport(SaveCause saveCause)
        {
            WorkItem worklistItemPre = null;
            lock (_sync)
            {
                worklistItemPre = _worklistItems[_worklistItemIndex];
            }
            
            try
            {
                // The cause tells the reporting service why the save happened.
                _reporting.SaveReport(worklistItemPre, saveCause);
            }
            catch (Exception e)
            {
                LOG.Error("SaveReport failed. UpdateJob", e);
            }
        }

        /// <summary>
        /// Saves (save true) or suspends (save false) the current job. Review jobs lose
        /// DictateAudio before either. Suspending stops the audio, copies it to
        /// TEMP_DIR\Suspended\&lt;id&gt;, saves, writes workItem.xml beside the audio, suspends on
        /// the server and resets the views. Both failure paths put DictateAudio back and clear
        /// Unavailable.
        /// </summary>
        private void saveOrSuspend(Boolean save)
        {
            WorkItem worklistItemPre = null;
            string worklistItemPreId = null;

            lock (_sync)
            {
                worklistItemPre = _worklistItems[_worklistItemIndex];
                worklistItemPreId = EvnoRex.Cds.Util.WorkItemUtil.RetrieveId(_worklistItems[_worklistItemIndex]);
            }

            // In review mode DictateAudio is removed from the job's actions before it is saved or
            // suspended.
            if (stateContains(CoreStates.ReviewMode))
            {
                lock (_sync)
                {
                    List<WorkItemAction> list = new List<WorkItemAction>();
                    for (int i = 0; i < _worklistItems[_worklistItemIndex].Actions.Length; i++)
                    {
                        if (_worklistItems[_worklistItemIndex].Actions[i] != WorkItemAction.DictateAudio)
                        {
                            list.Add(_worklistItems[_worklistItemIndex].Actions[i]);
                        }
                    }
                    _worklistItems[_worklistItemIndex].Actions = list.ToArray();
                }
            }

            try
            {
                updateJob();
                if (save)
                {
                    saveReport(SaveCause.UserInitiated);                    
                }
                else
                {
                    // Playback and the recorder session are stopped before the audio is copied, so
                    // the copy holds everything captured.
                    _editorView.PlaybackStop();
                    // The recorder session is suspended rather than cancelled before the copy.
                    _recorderController.SuspendDictation();

                    // The copy lands in TEMP_DIR\Suspended\<id>\<id>.es and becomes the report's
                    // audio URI, so the save below records it.
                    manageAudioFile(worklistItemPreId, "Suspended");
                    // Saved with cause Release after the audio URI has been updated.
                    saveReport(SaveCause.Release);

                    string location = _recorderController.GetESFileLocation(EvnoRex.Cds.Util.WorkItemUtil.RetrieveId(worklistItemPre));
                    if (location != null)
                    {
                        // The serialized report file, which needs to be on the same physical folder as the audio file. 
                        FileInfo path = new FileInfo(location);
                        string filenamePath = path.DirectoryName + "\\workItem.xml";
                        EvnoRex.Cds.Util.JobManager.SerializeReportingWorkItem(worklistItemPre, filenamePath);
                    }
                    else
                    {
                        // No audio, so we'll make the folder now.
                        FileInfo path = new FileInfo(string.Format("{0}\\Suspended\\{1}\\workItem.xml", TEMP_DIR, EvnoRex.Cds.Util.WorkItemUtil.RetrieveId(worklistItemPre)));
                        if (!path.Directory.Exists)
                        {
                            Directory.CreateDirectory(path.Directory.FullName);
                        }
                        EvnoRex.Cds.Util.JobManager.SerializeReportingWorkItem(worklistItemPre, path.Directory.FullName + "\\workItem.xml");
                    }

                    // The server suspend comes after the local copies, so a failure here still
                    // leaves the audio and item files on disk.
                    _reporting.SuspendReport(worklistItemPre);
                    resetDictationUIs(false);
                }
            }
            catch (HandledException e)
            {
                if (save)
                {
                    LOG.Info("Failed to save the report. handled by the workflow", e);
                }
                else
                {
                    LOG.Info("Failed to suspend the report. handled by the workflow", e);
                }

                // A workflow-handled failure is only logged; DictateAudio is added back and the
                // job stays open.
                lock (_sync)
                {
                    List<WorkItemAction> list = new List<WorkItemAction>(_worklistItems[_worklistItemIndex].Actions);
                    list.Add(WorkItemAction.DictateAudio);
                    _worklistItems[_worklistItemIndex].Actions = list.ToArray();
                }

                setEditorUINavButtons();
                stateRemove(CoreStates.Unavailable);
            }
            catch (Exception e)
            {
                if (save)
                {
                    LOG.Error("failed to save the job", e);
                    displayMessageBoxOnVisibleWindow("1026",
                        Dialogs_Errors.c1026Msg,
                        Dialogs_Errors.c1026Title,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1);
                }
                else
                {
                    LOG.Error("failed to suspend the job", e);
                    displayMessageBoxOnVisibleWindow("1027",
                        Dialogs_Errors.c1027Msg,
                        Dialogs_Errors.c1027Title,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1);
                    // The server receives the job id and the exception.
                    _reporting.ErrorNotification(EvnoRex.Cds.Util.WorkItemUtil.RetrieveId(worklistItemPre), "User tried to suspend the job and an error occurred.  Likely permissions problem.", e);
                }

                lock (_sync)
                {
                    List<WorkItemAction> list = new List<WorkItemAction>(_worklistItems[_worklistItemIndex].Actions);
                    list.Add(WorkItemAction.DictateAudio);
                    _worklistItems[_worklistItemIndex].Actions = list.ToArray();
                }

                setEditorUINavButtons();
                stateRemove(CoreStates.Unavailable);
            }
        }

        /// <summary>
        /// Toggles the sign state of the current job. Unsigning drops the index. Signing warns
        /// about unsubmitted audio, ends any recorder session and saves the text. It then either
        /// releases at once (one-click) or queues the index and moves to the next job. It clears
        /// Unavailable itself before returning.
        /// </summary>
        private void sign()
        {
            bool isset = false;
            // A report must name an attending before it can be signed, and this may open the
            // attending dialog.
            enforceAttendingSet();

            lock (_sync)
            {
                isset = _worklistItemsSigned.Contains(_worklistItemIndex);
            }

            // A second Sign on the same job undoes the first.
            if (isset)
            {
                lock (_sync)
                {
                    _worklistItemsSigned.Remove(_worklistItemIndex);
                }

                _editorView.SetSignMode(false);
                setEditorUINavButtons();
            }
            else
            {
                // Recorded but unsubmitted audio is lost if signing goes ahead. OK abandons the
                // audio, and Cancel stops the sign.
                if (_recorderController.ContainsAudio)
                {
                    string m = Dialogs_Errors.c1028Msg.Replace("{newline}", Environment.NewLine);
                    
                    DialogResult res = displayMessageBoxOnVisibleWindow("1028",
                        m,
                        Dialogs_Errors.c1028Title,
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1);
                    
                    // The caller removes Unavailable after this method returns, so this early
                    // return leaves no stuck flag.
                    if (res == DialogResult.Cancel)
                    {
                        LOG.Warn("user was prompted that the job he was signing had audio not submited to the server. user chose to cancel");
                        return;
                    }

                    LOG.Warn("user was prompted that the job he was signing had audio not submited to the server. user chose to abandon the audio");
                }

                // Any recorder session at or beyond DictationPreparing is cancelled so no
                // dictation stays open on a signed job.
                if (_recorderController.RecorderState >= RecorderStates.DictationPreparing)
                {
                    _recorderController.CancelDictation();
                }

                // The editor text is copied into the report and saved before signing.
                updateJob();
                saveReport(SaveCause.Release);

                bool oneClick = false;
                lock (_sync)
                {
                    oneClick = _oneClickSignRelease;
                }

                // With one-click sign and release, the server sign happens now instead of waiting
                // for Release.
                if (oneClick)
                {
                    // release reports its own errors. On failure the job stays open and only the
                    // buttons are refreshed.
                    if (!release(_worklistItemIndex))
                    {
                        setEditorUINavButtons();
                        return;
                    }

                    bool reset = false;
                    lock (_sync)
                    {
                        // The last job with nothing else pending ends the session.
                        reset = (_worklistItemIndex == _worklistItems.Count - 1) && _worklistItemsSigned.Count == 0;
                    }

                    if (reset)
                    {
                        resetDictationUIs(_returnToWorklist);
                        return;
                    }

                    // The released job leaves the list and every signed index above it shifts down
                    // by one to keep pointing at the same job. The index stays put, so the next
                    // job slides into the current slot; after the last job it steps back one.
                    lock (_sync)
                    {
                        _worklistItems.RemoveAt(_worklistItemIndex);
                        for (int i = 0; i < _worklistItemsSigned.Count; i++)
                        {
                            if (_worklistItemsSigned[i] > _worklistItemIndex)
                            {
                                _worklistItemsSigned[i] -= 1;
                            }
                        }
                        if (_worklistItemIndex == _worklistItems.Count)
                        {
                            _worklistItemIndex--;
                        }
                    }
                    // Opens the job that slid into the current slot.
                    selectCurrentReport();
                }
                else
                {
                    // if this is not the last one, move on to the next job
                    bool cancelnext = false;
                    lock (_sync)
                    {
                        // Without one-click, the index is only queued; Release signs all queued
                        // jobs later.
                        _worklistItemsSigned.Add(_worklistItemIndex);
                        cancelnext = _worklistItemIndex < _worklistItems.Count - 1;
                    }

                    // Not the last job: the current checkout is released and the next job opens.
                    // On the last job, only the buttons update and the Release button becomes
                    // available.
                    if (cancelnext)
                    {
                        WorkItem wit = null;
                        lock (_sync)
                        {
                            wit = _worklistItems[_worklistItemIndex];
                            _worklistItemIndex++;
                        }
                        
                        try
                        {
                            // The signed job's text was already saved above. A failed checkout
                            // release is logged and the move to the next job continues.
                            _reporting.CancelReport(wit);
                        }
                        catch (Exception e)
                        {
                            LOG.Error("An error occured in Reporting.CancelReport while attempting to move to the next job after clicking Sign", e);
                        }

                        selectCurrentReport();

                    }
                    else
                    {
                        // Sign mode and the Release button appear for the last job.
                        setEditorUINavButtons();
                    }
                }
            }
            // Signing may have opened another job, which ends with Unavailable already cleared, so
            // removing it again changes nothing.
            stateRemove(CoreStates.Unavailable);
        }

        /// <summary>
        /// Removes a finished job's local traces: the recorder's stored job, the job manager's
        /// serialized work item and the TEMP_DIR\&lt;folder&gt;\&lt;id&gt; folder. If the folder
        /// will not delete, its two known files are deleted one by one. Every failure is logged or
        /// ignored and never thrown to the caller.
        /// </summary>
        private void performJobCleanup(WorkItem item, string folder)
        {
            // The recorder's own stored copy of the job is cleaned up first.
            _recorderController.CleanupJobFromJSM();
            string id = EvnoRex.Cds.Util.WorkItemUtil.RetrieveId(item);
            // The folder follows the same TEMP_DIR\<folder>\<id> layout that manageAudioFile and
            // saveOrSuspend create.
            DirectoryInfo release_dir = new DirectoryInfo(string.Format("{0}\\{1}\\{2}", TEMP_DIR,folder,id));

            try
            {
                // A failure here is expected when no serialized item exists and is logged only at
                // Debug.
                EvnoRex.Cds.Util.JobManager.DeleteWorkItem(item, EvnoRex.Cds.Workflow.Instance.Login.CurrentUser);
            }
            catch (Exception e)
            {
                LOG.Debug("couldn't delete suspended workitem from JSM folder, try Suspended folder",e);
            }
            
            try
            {
                // Recursive delete of the job folder.
                release_dir.Delete(true);
            }
            catch (Exception e)
            {
                LOG.Info(string.Format("couldn't delete the {0} folder, going to attempt individual file deletion",folder),e);

                // The fallback tries workItem.xml and <id>.es separately, each ignoring its own
                // error.
                try
                {
                    System.IO.File.Delete(Path.Combine(release_dir.FullName, "workItem.xml"));
                    LOG.InfoFormat("deleted: workItem.xml");
                }
                catch (Exception) { }

                try
                {
                    System.IO.File.Delete(Path.Combine(release_dir.FullName, id + ".es"));
                    LOG.InfoFormat("deleted: " + id + ".es");
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Signs the job at the given list position on the server and cleans up its local files. It
        /// returns true on success and false after a logged failure. It never changes the job list
        /// or the signed list; callers adjust those.
        /// </summary>
        private bool release(int index)
        {
            WorkItem item = null;
            lock (_sync)
            {
                item = _worklistItems[index];
            }

            LOG.InfoFormat("Attempting to release job: {0}", EvnoRex.Cds.Util.WorkItemUtil.RetrieveId(item));
            try
            {
                // The job's suspended files are removed only after a successful sign.
                _reporting.SignReport(item);
                performJobCleanup(item, "Suspended");

                return true;
            }
            catch (HandledException he)
            {
                // Handled by the workflow, so there is no dialog here; the method still returns
                // false.
                LOG.Error("Failed to sign report, but it was handled by the workflow", he);                
            }
            catch (Exception e)
            {
                LOG.Error("Failed to sign report", e);
                string msg = Dialogs_Errors.c1029Msg.Replace("{workitemID}", EvnoRex.Cds.Util.WorkItemUtil.RetrieveId(item));
                
                // Dialog 1029 names the job id that failed to sign.
                displayMessageBoxOnVisibleWindow("1029",
                    msg,
                    Dialogs_Errors.c1029Title,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
            }

            // Reached after either failure branch.
            return false;
        }

        /// <summary>
        /// Applies each stored preference by name: view options, recorder options, hold-to-record,
        /// speeds, the beep sound, and the action bound to each F1 to F4 key. A value that fails
        /// Boolean, Double or Single parsing throws out of the loop, leaving the preferences after
        /// it unapplied. Single and Double parsing use the current culture.
        /// </summary>
        private void parsePreferences()
        {
            string value;

            // The F-key delegates are created once per parse and shared, so two keys mapped to the
            // same action get the same delegate instance.
            MethodInvoker signInvoker = null;
            MethodInvoker nextInvoker = null;
            MethodInvoker previousInvoker = null;
            MethodInvoker increaseFfrwInvoker = null;
            MethodInvoker decreaseFfrwInvoker = null;
            MethodInvoker increasePlaybackInvoker = null;
            MethodInvoker decreasePlaybackInvoker = null;
            MethodInvoker toggleViewInvoker = null;
            MethodInvoker toggleVisibilityInvoker = null;
            MethodInvoker toFrontInvoker = null;
            MethodInvoker toggleVoiceEditInvoker = null;
            MethodInvoker toggleLiveBatchInvoker = null;
            MethodInvoker submitAudioInvoker = null;
            MethodInvoker suspendInvoker = null;
            MethodInvoker cancelInvoker = null;
            MethodInvoker undoInvoker = null;
            MethodInvoker nextFieldInvoker = null;
            MethodInvoker previousFieldInvoker = null;

            LOG.Info("Parsing Prefs");

            // Serialises this method with prefsView_PreferencesUpdated, which takes the same lock
            // before calling it. The lock is re-entrant, so the nested call does not block.
            lock(_prefsView)
            {
                // Nothing is applied until preferences have been loaded.
                if (_preferences == null) { return; }
                foreach (SyteLio.Property p in _preferences)
                {
                    LOG.DebugFormat("Pref: {0}  -  {1}", p.name, (string)p.value);
                    // Every preference value is treated as a string. A non-string value makes this
                    // cast throw.
                    value = (string) p.value;
                    switch (p.name)
                    {
                        // Decides whether recording starts in the editor instead of the mini view.
                        case "ShowTemplate":
                            lock (_sync)
                            {
                                _showTemplateDuringDictation = Boolean.Parse(value);
                            }
                            break;
                        // A changed Live value updates the field and both views' live/batch
                        // indicators.
                        case "Live":
                            bool liveval = Boolean.Parse(value);
                            lock (_sync)
                            {
                                // An unchanged Live value leaves the views as they are; the
                                // preferences listed after it are still applied.
                                if (_liveMode == liveval) { break; } else { _liveMode = liveval; }
                            }
                            _miniView.SetLiveMode(liveval);
                            _editorView.SetLiveMode(liveval);
                            break;
                        // These three settings go straight to the editor: relevance flag,
                        // confidence value and automatic spell check.
                        case "Relevance":
                            _editorView.SetRelevance(Boolean.Parse(value));
                            break;
                        case "Confidence":
                            _editorView.SetConfidence(Double.Parse(value));
                            break;
                        case "AutoSpellCheck":
                            _editorView.SetAutoSpellCheck(Boolean.Parse(value));
                            break;
                        // The Release button is enabled only when one-click is off and signed jobs
                        // are pending. With one-click on, nothing is ever queued.
                        case "OneClickSignRelease":
                            bool enable = false;
                            lock (_sync)
                            {
                                _oneClickSignRelease = Boolean.Parse(value);
                                // Example: one-click off with two signed jobs pending enables
                                // Release.
                                enable = !_oneClickSignRelease && _worklistItemsSigned.Count > 0;
                            }
                            _editorView.SetReleaseEnabled(enable);
                            break;
                        // These two flags are only stored. resetDictationUIs callers read
                        // ReturnToWorklist, and the submit and draft paths read EditorToFront.
                        case "ReturnToWorklist":
                            lock (_sync)
                            {
                                _returnToWorklist = Boolean.Parse(value);
                            }
                            break;
                        case "EditorToFront":
                            lock (_sync)
                            {
                                _editorToFront = Boolean.Parse(value);
                            }
                            break;
                        // Changing hold-to-record mid-job would change what the next REC press or
                        // release does, so outside Idle only the cache is updated and loadNewJob
                        // applies it.
                        case "HoldToRecord":
                            lock (_sync)
                            {
                                _holdToRecordCache = Boolean.Parse(value);
                                // stateContains takes _sync again, which the re-entrant lock
                                // allows.
                                if (stateContains(CoreStates.Idle))
                                {
                                    _holdToRecord = _holdToRecordCache;
                                    LOG.Info("immediately set holdToRecord to: " + Convert.ToString(_holdToRecord));
                                }
                                else
                                {
                                    LOG.Info("waiting to set holdToRecord to: " + Convert.ToString(_holdToRecordCache) + ". it is currently: " + Convert.ToString(_holdToRecord));
                                }
                            }
                            break;
                        // The value text picks an action by exact match. Text that matches none
                        // leaves selected null, and that key is then set to null.
                        case "F1":
                        case "F2":
                        case "F3":
                        case "F4":
                            {
                                // Holds the action chosen for this key; it stays null for
                                // unmatched text.
                                MethodInvoker selected = null;

                                // The sign action checks canSign before running Sign, so a key
                                // press cannot sign a job the Sign button would refuse.
                                if (((string)p.value).Equals("Sign current dictation"))
                                {
                                    if (signInvoker == null)
                                    {
                                        signInvoker = delegate
                                        {
                                            LOG.Info("Sign via FKey");
                                            // The Sign branch of views_UIAction does its own
                                            // Unavailable check.
                                            if (canSign())
                                            {
                                                views_UIAction(null, "Sign", null);
                                            }
                                            else
                                            {
                                                LOG.Info("Sign is unavailable, ignoring speechmike button click");
                                            }
                                        };
                                    }
                                    selected = signInvoker;
                                }
                                else if (((string)p.value).Equals("Move to next dictation"))
                                {
                                    if (nextInvoker == null)
                                    {
                                        nextInvoker = delegate
                                        {
                                            LOG.Info("Next via FKey");
                                            views_UIAction(null, "Next", null);
                                        };
                                    }
                                    selected = nextInvoker;
                                }
                                else if (((string)p.value).Equals("Move to previous dictation"))
                                {
                                    if (previousInvoker == null)
                                    {
                                        previousInvoker = delegate
                                        {
                                            LOG.Info("Previous via FKey");
                                            views_UIAction(null, "Previous", null);
                                        };
                                    }
                                    selected = previousInvoker;
                                }
                                else if (((string)p.value).Equals("Increase FW/RW speed"))
                                {
                                    if (increaseFfrwInvoker == null)
                                    {
                                        // No upper bound applies. Example: 4 becomes 5, and the
                                        // device gets forward 5 and rewind -5.
                                        increaseFfrwInvoker = delegate
                                        {
                                            LOG.Info("Increase FFRW via FKey");
                                            // The field changes even without a device; the mouse
                                            // playback controls read it too.
                                            _ffrwSpeed = _ffrwSpeed + 1;
                                            if (_recorderController.SpeechMikeController != null)
                                            {
                                                _recorderController.SpeechMikeController.setFastForwardSpeed(_ffrwSpeed);
                                                _recorderController.SpeechMikeController.setRewindSpeed(_ffrwSpeed * -1);
                                            }
                                        };
                                    }
                                    selected = increaseFfrwInvoker;
                                }
                                else if (((string)p.value).Equals("Decrease FW/RW speed"))
                                {
                                    if (decreaseFfrwInvoker == null)
                                    {
                                        // Example: at 2 the field drops to 1, and a device at
                                        // forward 2 and rewind -2 is set to 1 and -1; at 1 nothing
                                        // changes.
                                        decreaseFfrwInvoker = delegate
                                        {
                                            LOG.Info("Decrease FFRW via FKey");
                                            // Like the device speed below, _ffrwSpeed is only
                                            // lowered while it is at least 2, so it stays forward.
                                            if (_ffrwSpeed >= 2)
                                            {
                                                _ffrwSpeed = _ffrwSpeed - 1;
                                            }
                                            if (_recorderController.SpeechMikeController != null)
                                            {
                                                // The device's current speeds are checked separately
                                                // from the field, so each direction is lowered only
                                                // when it is still at a magnitude of 2 or more.
                                                Single ff = _recorderController.SpeechMikeController.getFastForwardSpeed();
                                                // The device speed is only lowered while it is at
                                                // least 2 forward or at most -2 rewind.
                                                if (ff >= 2)
                                                {
                                                    _recorderController.SpeechMikeController.setFastForwardSpeed(_ffrwSpeed);
                                                }

                                                Single rr = _recorderController.SpeechMikeController.getRewindSpeed();
                                                if (rr <= -2)
                                                {
                                                    _recorderController.SpeechMikeController.setRewindSpeed(_ffrwSpeed * -1);
                                                }
                                            }
                                        };
                                    }
                                    selected = decreaseFfrwInvoker;
                                }
                                else if (((string)p.value).Equals("Increase playback speed"))
                                {
                                    if (increasePlaybackInvoker == null)
                                    {
                                        // Raises the device playback speed by 1 from its current
                                        // value, with no upper bound.
                                        increasePlaybackInvoker = delegate
                                        {
                                            LOG.Info("Increase playback speed via FKey");
                                            if (_recorderController.SpeechMikeController != null)
                                            {
                                                Single playback = _recorderController.SpeechMikeController.getPlaybackSpeed();
                                                _recorderController.SpeechMikeController.setPlaybackSpeed(playback + 1);
                                            }
                                        };
                                    }
                                    selected = increasePlaybackInvoker;
                                }
                                else if (((string)p.value).Equals("Decrease playback speed"))
                                {
                                    if (decreasePlaybackInvoker == null)
                                    {
                                        // Lowers the device playback speed by 1, but only while it
                                        // is at least 2.
                                        decreasePlaybackInvoker = delegate
                                        {
                                            LOG.Info("Decrease playback speed via FKey");
                                            if (_recorderController.SpeechMikeController != null)
                                            {
                                                Single playback = _recorderController.SpeechMikeController.getPlaybackSpeed();
                                                // Example: 2 becomes 1, and 1 stays 1.
                                                if (playback >= 2)
                                                {
                                                    _recorderController.SpeechMikeController.setPlaybackSpeed(playback - 1);
                                                }
                                            }
                                        };
                                    }
                                    selected = decreasePlaybackInvoker;
                                }
                                else if (((string)p.value).Equals("Toggle view (mini/editor)"))
                                {
                                    if (toggleViewInvoker == null)
                                    {
                                        // Switches between editor and mini view and keeps
                                        // _currentWindow in step. When neither is visible, for
                                        // example on the worklist, it does nothing.
                                        toggleViewInvoker = delegate
                                        {
                                            LOG.Info("Toggle view (mini/editor) via FKey");

                                            // Visibility decides the direction: a visible editor
                                            // switches to mini, and a visible mini switches to
                                            // editor.
                                            if (_editorView.Visible)
                                            {
                                                LOG.Debug("switching to mini");
                                                _editorView.SetVisible(false);
                                                _miniView.SetVisible(true);
                                                lock (_sync)
                                                {
                                                    _currentWindow = _miniView;
                                                }
                                            }
                                            else if (_miniView.Visible)
                                            {
                                                LOG.Debug("switching to editor");
                                                _editorView.SetVisible(true);
                                                _miniView.SetVisible(false);
                                                lock (_sync)
                                                {
                                                    _currentWindow = _editorView;
                                                }
                                            }
                                        };
                                    }
                                    selected = toggleViewInvoker;
                                }
                                else if (((string)p.value).Equals("Toggle MDW visibility"))
                                {
                                    if (toggleVisibilityInvoker == null)
                                    {
                                        // Delegates to toggleVisibility, which beeps instead while
                                        // the preferences or attending dialog is open.
                                        toggleVisibilityInvoker = delegate
                                        {
                                                LOG.Info("Toggle visibility via FKey");
                                                toggleVisibility();
                                        };
                                    }
                                    selected = toggleVisibilityInvoker;
                                }
                                else if (((string)p.value).Equals("Bring current window to front"))
                                {
                                    if (toFrontInvoker == null)
                                    {
                                        toFrontInvoker = delegate
                                        {
                                            LOG.Info("Bring current window to front via FKey");
                                            bringCurrentWindowToFront();
                                        };
                                    }
                                    selected = toFrontInvoker;
                                }
                                else if (((string)p.value).Equals("Toggle voice editing"))
                                {
                                    if (toggleVoiceEditInvoker == null)
                                    {
                                        // Acts only while the editor is shown; the new mode is the
                                        // opposite of the current one.
                                        toggleVoiceEditInvoker = delegate
                                        {
                                            LOG.Info("Toggle Voice edit via FKey");
                                            // setInteractive may still refuse, for example when
                                            // the job lacks UpdateReport.
                                            if (_editorView.Visible)
                                            {
                                                bool mode = false;
                                                lock (_sync)
                                                {
                                                    mode = _interactiveMode;
                                                }
                                                LOG.Info("interactive: " + Convert.ToString(!mode));
                                                setInteractive(!mode);
                                            }
                                        };
                                    }
                                    selected = toggleVoiceEditInvoker;
                                }
                                else if (((string)p.value).Equals("Toggle between Live/Batch"))
                                {
                                    if (toggleLiveBatchInvoker == null)
                                    {
                                        toggleLiveBatchInvoker = delegate
                                        {
                                            LOG.Info("Toggle live batch via FKey");
                                            views_UIAction(null, "LiveBatch", null);
                                        };
                                    }
                                    selected = toggleLiveBatchInvoker;
                                }
                                else if (((string)p.value).Equals("Submit audio"))
                                {
                                    if (submitAudioInvoker == null)
                                    {
                                        submitAudioInvoker = delegate
                                        {
                                            LOG.Info("Submit audio via FKey");
                                            views_UIAction(null, "Submit", null);
                                        };
                                    }
                                    selected = submitAudioInvoker;
                                }
                                else if (((string)p.value).Equals("Suspend dictation"))
                                {
                                    if (suspendInvoker == null)
                                    {
                                        suspendInvoker = delegate
                                        {
                                            // Suspend is skipped when the workflow disables the
                                            // Suspend feature or the job lacks UpdateReport,
                                            // mirroring the conditions under which the button is
                                            // offered.
                                            if (EvnoRex.Cds.Workflow.Instance.Visuals.DisabledFeatures == null || !EvnoRex.Cds.Workflow.Instance.Visuals.DisabledFeatures.Contains(EvnoRex.Cds.Features.Suspend))
                                            {
                                                // Without UpdateReport the key press is only logged.
                                                if (CurrentWorklistItemContainsAction(WorkItemAction.UpdateReport))
                                                {
                                                    LOG.Info("Suspend via FKey");
                                                    views_UIAction(null, "Suspend", null);
                                                }
                                                else
                                                {
                                                    LOG.Info("UpdateReport not set. Suspend F key ignored");
                                                }
                                            }
                                        };
                                    }
                                    selected = suspendInvoker;
                                }
                                else if (((string)p.value).Equals("Cancel dictation"))
                                {
                                    if (cancelInvoker == null)
                                    {
                                        cancelInvoker = delegate
                                        {
                                            LOG.Info("Cancel via FKey");
                                            views_UIAction(null, "Cancel", null);
                                        };
                                    }
                                    selected = cancelInvoker;
                                }
                                else if (((string)p.value).Equals("Undo"))
                                {
                                    if (undoInvoker == null)
                                    {
                                        // Undo applies only to the visible editor.
                                        undoInvoker = delegate
                                        {
                                            LOG.Info("Undo via FKey");
                                            if (_editorView.Visible)
                                            {
                                                _editorView.Undo();
                                            }
                                        };
                                    }
                                    selected = undoInvoker;
                                }
                                else if (((string)p.value).Equals("Next Field"))
                                {
                                    if (nextFieldInvoker == null)
                                    {
                                        // Field navigation goes through the recognizer and applies
                                        // only while the editor is visible.
                                        nextFieldInvoker = delegate
                                        {
                                            LOG.Info("Next Field via FKey");
                                            if (_editorView.Visible)
                                            {
                                                _localRecognizerController.NextField();
                                            }
                                        };
                                    }
                                    selected = nextFieldInvoker;
                                }
                                else if (((string)p.value).Equals("Previous Field"))
                                {
                                    if (previousFieldInvoker == null)
                                    {
                                        previousFieldInvoker = delegate
                                        {
                                            LOG.Info("Previous Field via FKey");
                                            if (_editorView.Visible)
                                            {
                                                _localRecognizerController.PreviousField();
                                            }
                                        };
                                    }
                                    selected = previousFieldInvoker;
                                }
                                else if (((string)p.value).Equals("_Disable Button_"))
                                {
                                    // A disabled key still gets a delegate, one that only logs, so
                                    // pressing it does not run a null action.
                                    selected = delegate
                                    {
                                        LOG.Info("Attempted to use disabled FKey");
                                    };
                                }

                                // Stores the action for the named key. _toggleVisibilityFKey moves
                                // to a key only when that key is bound to visibility; otherwise it
                                // keeps its previous value.
                                lock (_sync)
                                {
                                    if (p.name.Equals("F1"))
                                    {
                                        _F1 = selected;
                                        // The visibility key is the one button accepted while the
                                        // worklist view is visible.
                                        if (((string)p.value).Equals("Toggle MDW visibility")) { _toggleVisibilityFKey = DeviceButton.F1; }
                                    }
                                    else if (p.name.Equals("F2"))
                                    {
                                        _F2 = selected;
                                        if (((string)p.value).Equals("Toggle MDW visibility")) { _toggleVisibilityFKey = DeviceButton.F2; }
                                    }
                                    else if (p.name.Equals("F3"))
                                    {
                                        _F3 = selected;
                                        if (((string)p.value).Equals("Toggle MDW visibility")) { _toggleVisibilityFKey = DeviceButton.F3; }
                                    }
                                    else if (p.name.Equals("F4"))
                                    {
                                        _F4 = selected;
                                        if (((string)p.value).Equals("Toggle MDW visibility")) { _toggleVisibilityFKey = DeviceButton.F4; }
                                    }
                                }

                                break;
                            }
                        // The field is set whether or not a device is present; the device speeds
                        // follow when it is, with rewind as the negative.
                        case "FFRWspeed":
                            _ffrwSpeed = Single.Parse(value);
                            // Without a device controller, the new speed is used by the playback
                            // controls' StartFFRW calls.
                            if (_recorderController.SpeechMikeController != null)
                            {
                                _recorderController.SpeechMikeController.setFastForwardSpeed(_ffrwSpeed);
                                _recorderController.SpeechMikeController.setRewindSpeed(_ffrwSpeed * -1);
                            }
                            break;
                        // Playback speed exists only on the device; without one the setting is
                        // ignored.
                        case "PlaybackSpeed":
                            if (_recorderController.SpeechMikeController != null)
                            {
                                _recorderController.SpeechMikeController.setPlaybackSpeed(Single.Parse(value));
                            }
                            break;
                        // Replaces LOG_DIR\beep.wav with the chosen embedded sound and points the
                        // recorder at it.
                        case "BeepSound":
                            try
                            {
                                // The old file is deleted first, so an unrecognised name leaves no
                                // beep file behind.
                                if (File.Exists(LOG_DIR + "beep.wav")) { File.Delete(LOG_DIR + "beep.wav"); }
                            }
                            catch (Exception e)
                            {
                                LOG.Warn("couldn't delete beep", e);
                            }

                            LOG.Info("Setting beep sound: " + value);
                            System.IO.UnmanagedMemoryStream stream = null;

                            // Known names map to embedded sounds; any other name leaves stream
                            // null and nothing is written.
                            if (value == "Beep") { stream = MDW.Properties.Resources.beep1; }
                            else if (value == "Tique") { stream = MDW.Properties.Resources.beep2; }
                            else if (value == "Bleep") { stream = MDW.Properties.Resources.beep3; }
                            else if (value == "Blip") { stream = MDW.Properties.Resources.beep4; }
                            else if (value == "Bloop") { stream = MDW.Properties.Resources.beep5; }
                            else if (value == "Ting") { stream = MDW.Properties.Resources.beep6; }
                            else if (value == "Donk") { stream = MDW.Properties.Resources.beep7; }
                            else if (value == "Cardio") { stream = MDW.Properties.Resources.beep8; }

                            // The whole embedded stream is read into one buffer sized to its
                            // length and written as the new file.
                            if (stream != null)
                            {
                                try
                                {
                                    // UnmanagedMemoryStream holds the sound in memory, so a single
                                    // Read is expected to fill the buffer.
                                    byte[] buffer = new byte[stream.Length];
                                    stream.Read(buffer, 0, (int)stream.Length);
                                    File.WriteAllBytes(LOG_DIR + "beep.wav", buffer);
                                }
                                catch (Exception e)
                                {
                                   LOG.Warn("Failed to write out beep file", e);
                                }
                            }

                            // The recorder receives this path even when no new file was written.
                            _recorderController.SetRecordingBeep(LOG_DIR + "beep.wav");
                            break;
                    }
                }

            }

        }

        /// <summary>
        /// The workflow's request to raise the current window is handled the same way as the F-key
        /// action.
        /// </summary>
        private void behavior_BringCurrentWindowToFrontEvent()
        {
            bringCurrentWindowToFront();
        }

        /// <summary>
        /// Activates the current window and brings it to the front, setting TopMost when
        /// AlwaysOnTop is on. Called from another thread, it re-invokes itself synchronously on the
        /// window's own thread.
        /// </summary>
        private void bringCurrentWindowToFront()
        {
            Form window = null;
            lock(_sync)
            {
                window = _currentWindow;
            }

            // Control.Invoke blocks until the nested call has finished on the window's thread.
            if (window.InvokeRequired)
            {
                window.Invoke((MethodInvoker)delegate()
                {
                    bringCurrentWindowToFront();
                });
                return;
            }

            // TopMost is only ever set to true here, never cleared.
            window.Activate();
            window.BringToFront();
            // TopMost keeps the window above other applications' windows.
            if (AlwaysOnTop) { window.TopMost = true; }
        }

        /// <summary>
        /// Shows or hides whichever of editor, mini or worklist is current. The splash or any other
        /// current window does nothing.
        /// </summary>
        private void toggleVisibility()
        {
            // While the preferences or attending dialog is open, the toggle is refused with a
            // beep.
            if (_prefsView.Visible || _selectAttending.Visible)
            {
                System.Media.SystemSounds.Beep.Play();
                return;
            }

            Form window = null;
            lock (_sync)
            {
                window = _currentWindow;
            }

            // The current window's type picks the view to toggle; each branch flips that view's
            // visibility.
            if (window is DictateEditorView)
            {
                if (LOG.IsDebugEnabled) { LOG.DebugFormat("hidden window is editor. Position: {0},{1}  |  {2},{3}", _editorView.Left, _editorView.Top, Screen.GetBounds(_editorView).Width, Screen.GetBounds(_editorView).Height); }
                _editorView.SetVisible(!_editorView.Visible);
            }
            else if (window is DictateMiniView)
            {
                if (LOG.IsDebugEnabled) { LOG.DebugFormat("hidden window is mini. Position: {0},{1}  |  {2},{3}", _miniView.Left, _miniView.Top, Screen.GetBounds(_miniView).Width, Screen.GetBounds(_miniView).Height); }
                _miniView.SetVisible(!_miniView.Visible);
            }
            else if (window is WorklistView)
            {
                if (LOG.IsDebugEnabled) { LOG.DebugFormat("hidden window is mini. worklist: {0},{1}  |  {2},{3}", _worklistView.Left, _worklistView.Top, Screen.GetBounds(_worklistView).Width, Screen.GetBounds(_worklistView).Height); }
                // The worklist view takes a second flag, which is passed as true here.
                _worklistView.SetVisible(!_worklistView.Visible, true);
            }
        }

        /// <summary>
        /// Opens (checks out) the job at the current index and hands it to loadNewJob. On failure
        /// the session is reset to the worklist. On success the views' macro and template lists are
        /// cleared and reloaded for this job on background threads. It requires a non-empty job
        /// list with a valid index.
        /// </summary>
        private void selectCurrentReport()
        {
            LOG.Info("Opening report");
            // Blocks other actions and device buttons while the report is being opened.
            stateAdd(CoreStates.Unavailable);
            try
            {
                WorkItem worklistItem = null;
                lock (_sync)
                {
                    worklistItem = _worklistItems[_worklistItemIndex];
                }
                
                // The report is opened on the server before any view changes.
                _reporting.OpenReport(worklistItem);
                // The worklist view is hidden only after the open succeeds.
                if (_worklistView.Visible)
                {
                    _worklistView.SetVisible(false, false);
                }
            }
            catch (HandledException he)
            {
                LOG.Error("failed to checkout the study, handled by the workflow", he);
                // The editor is hidden first; resetDictationUIs then hides the rest and clears the
                // job list.
                _editorView.SetVisible(false);
                // The worklist is shown only if it was on screen before.
                resetDictationUIs(_worklist.IsWorklistDisplayed);

                // resetDictationUIs has already set Idle; removing Unavailable again is harmless.
                lock (_sync)
                {
                    _currentWindow = _worklistView;
                    stateRemove(CoreStates.Unavailable);
                }

                return;
            }
            catch (Exception e)
            {
                LOG.Error("failed to checkout the study", e);
                // Any other failure shows dialog 1030 before resetting.
                displayMessageBoxOnVisibleWindow("1030",
                    Dialogs_Errors.c1030Msg,
                    Dialogs_Errors.c1030Title,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);

                resetDictationUIs(_worklist.IsWorklistDisplayed);

                lock (_sync)
                {
                    _currentWindow = _worklistView;
                    stateRemove(CoreStates.Unavailable);
                }

                return;
            }

            // Replacing the state drops flags such as RecordingMode or ReviewMode left over from
            // the previous job.
            stateSet(CoreStates.LoadingNewJob | CoreStates.Unavailable);

            // The stale lists from the previous job are cleared at once; the new ones arrive from
            // the download threads.
            _editorView.SetMacros(null);
            _editorView.SetTemplates(null);
            _selectTemplate.SetTemplates(null);

            // These threads wait for the reachability probe and then list templates and macros for
            // the job now at the index.
            Thread templateThread = new Thread(new ThreadStart(downloadTemplates));
            templateThread.Start();
            Thread macrosThread = new Thread(new ThreadStart(downloadMacros));
            macrosThread.Start();

            // A session still open for the job moved away from (Next, Previous, Delete, Send to)
            // is cancelled; its DictationCancelled sets _isNewJob, so loadNewJob loads this job.
            bool sessionOpen = false;
            lock (_sync) { sessionOpen = !_isNewJob; }
            if (sessionOpen) { _recorderController.CancelDictation(); }

            // Reads the list without the lock; the job is the one just opened.
            loadNewJob(_worklistItems[_worklistItemIndex]);
        }

        /// <summary>
        /// Configures the views and recorder for a freshly opened job. It picks recording or review
        /// mode from the job's actions, sets the window, fills the send-to list, and applies any
        /// cached update. For a recordable job outside voice edit, it asks for an attending if
        /// needed and starts a dictation session. It does nothing while a session is still open.
        /// </summary>
        private void loadNewJob(WorkItem worklistItem)
        {
            bool initHoldToRecord = false;

            // we want the _new_ cached setting to be our setting for this job / until another preference update
            lock (_sync)
            {
                // A session still open for the job means it is already loaded.
                if (!_isNewJob)
                {
                    return;
                }

                // An attending already chosen in this run is applied to a report that names none.
                if (_attending != null && worklistItem.Report.Responsible == null)
                {
                    worklistItem.Report.Responsible = _attending.Name;
                }

                // The cached HoldToRecord preference takes effect here, at a job boundary.
                _holdToRecord = _holdToRecordCache;
                initHoldToRecord = _holdToRecord;
            }

            // The recorder mode matches the hold-to-record choice; the device recorder mode is set
            // to 2 in both branches.
            if (initHoldToRecord)
            {
                LOG.Info("SpeechMikeMode = PushToTalk");
                _recorderController.SetSpeechMikeMode(SpeechMikeMode.PushToTalk);
                // The device call is made only when a device controller exists.
                if (_recorderController.SpeechMikeController != null) { _recorderController.SpeechMikeController.setRecorderMode(2); }
            }
            else
            {
                LOG.Info("SpeechMikeMode = Standard");
                _recorderController.SetSpeechMikeMode(SpeechMikeMode.Standard);
                if (_recorderController.SpeechMikeController != null) { _recorderController.SpeechMikeController.setRecorderMode(2); }
            }

            LOG.Info("Loading job: " + EvnoRex.Cds.Util.WorkItemUtil.RetrieveId(worklistItem));

            #region logging
            // The job's actions are logged by name to explain the choices made below.
            StringBuilder sb = new StringBuilder();
            foreach (WorkItemAction wia in worklistItem.Actions)
            {
                sb.Append(Enum.GetName(typeof(WorkItemAction), wia) + ", ");
            }
            LOG.Info("Actions: " + sb.ToString());
            #endregion

            // Jobs carrying ProhibitLiveAudioUpload lose the live/batch toggle in the mini view
            // and are forced to batch.
            bool partialE = CurrentWorklistItemContainsAction(WorkItemAction.ProhibitLiveAudioUpload);
            _miniView.EnableLiveBatchBtn(!partialE);

            // The forced batch mode lasts until the user or a preference changes it.
            if (partialE) { _liveMode = false; }

            // DictateAudio means recording mode, with the Sign-tracking timer running. Without it
            // the job is reviewed: the timer stops, and voice edit is switched on if the job has
            // UpdateReport.
            if (ActionsContain(worklistItem.Actions, WorkItemAction.DictateAudio))
            {
                lock (_sync)
                {
                    stateSet(CoreStates.RecordingMode | CoreStates.Unavailable);
                    _recordingAvailable = true;
                }
                // The timer keeps Sign in step with editor edits while recording.
                _editorModificationsTimer.Start();
            }
            else
            {
                lock (_sync)
                {
                    stateSet(CoreStates.ReviewMode | CoreStates.Unavailable);
                    _recordingAvailable = false;
                }
                _editorModificationsTimer.Stop();

                // A review job that can be updated opens straight into voice edit.
                if (ActionsContain(worklistItem.Actions, WorkItemAction.UpdateReport))
                {
                    setInteractive(true);
                }
            }

            lock (_sync)
            {
                LOG.Info("Recording is " + (_recordingAvailable ? "available" : "not available"));
            }

            // All five playback buttons start disabled; RecorderHasAudio or the block further down
            // enables them.
            _editorView.PlaybackButtonsEnabled(false, false, false, false, false);
            _miniView.PlaybackButtonsEnabled(false, false, false, false, false);

            bool inter = false;
            bool audioEnabled = false;
            
            lock (_sync)
            {
                inter = _interactiveMode;
                audioEnabled = _recordingAvailable;
            }

            // Re-applies the current voice edit mode for this job. setInteractive refuses when the
            // job lacks UpdateReport.
            setInteractive(inter);

            // The editor is told whether audio recording is enabled for this job.
            _editorView.SetDictation(worklistItem, audioEnabled);
            _miniView.SetDictation(worklistItem);

            // in review mode the existing audio is decrypted here, otherwise the
            // recorderController_DraftAvailable event handles it
            if (!ActionsContain(worklistItem.Actions, WorkItemAction.DictateAudio) && worklistItem.Report.AudioURIs != null && worklistItem.Report.AudioURIs.Length > 0)
            {
                _recorderController.DecryptAudioThreadStart(worklistItem.Report.AudioURIs[0]);
            }

            // The workflow behaviour supplies the send-to recipients and whether to omit the
            // send-to menu, based on recording versus review mode.
            string[] recipients = EvnoRex.Cds.Workflow.Instance.Behavior.GetSendTo(worklistItem, audioEnabled ? JobMode.Recording : JobMode.Review);
            // The same recording or review choice is passed for the menu decision.
            bool omitButtons = EvnoRex.Cds.Workflow.Instance.Behavior.OmitSendToContextualMenu(worklistItem, audioEnabled ? JobMode.Recording : JobMode.Review);
            _editorView.SetSendToList(recipients, omitButtons);

            // The navigation buttons are computed for the newly loaded job.
            setEditorUINavButtons(); 
            
            _miniView.SetMessage(null, false);
            _editorView.SetMessage(null, false);

            // ProhibitMiniDictateWindow keeps recordable jobs in the editor.
            bool noaudio = ActionsContain(worklistItem.Actions, WorkItemAction.ProhibitMiniDictateWindow);
            // Example: a recordable job, no voice edit and no prohibition opens the mini view,
            // unless ShowTemplate is on, in which case the editor opens. A review job always opens
            // the editor.
            if (audioEnabled && !inter && !noaudio)
            {
                bool showintemp = false;
                lock (_sync)
                {
                    showintemp = _showTemplateDuringDictation;
                }

                // ShowTemplate puts the editor on screen so the template is visible while
                // dictating.
                if (showintemp)
                {
                    _miniView.SetVisible(false);
                    _editorView.SetVisible(true);
                    lock (_sync)
                    {
                        _currentWindow = _editorView;
                    }
                }
                else
                {
                    _miniView.SetVisible(true);
                    _editorView.SetVisible(false);
                    lock (_sync)
                    {
                        _currentWindow = _miniView;
                    }
                }
            }
            else
            {
                // Review jobs, voice edit and ProhibitMiniDictateWindow all use the editor.
                _miniView.SetVisible(false);
                _editorView.SetVisible(true);
                lock (_sync)
                {
                    _currentWindow = _editorView;
                }
            }

            // Recordable jobs outside voice edit start a recorder session right away, so the user
            // can talk as soon as the window appears.
            if (audioEnabled && !inter)
            {
                // A resident must pick an attending before dictating; this can block on the modal
                // dialog.
                enforceAttendingSet();
                // Only the third playback button is enabled, the same position RecorderHasAudio
                // controls with its recording flag.
                _editorView.PlaybackButtonsEnabled(false, false, true, false, false);
                _miniView.PlaybackButtonsEnabled(false, false, true, false, false);

                _editorView.SetMessage("Preparing new session", false);
                _miniView.SetMessage("Preparing new session", false);
                stateSet(CoreStates.RecordingMode | CoreStates.Unavailable);
                // The state was just replaced without LoadingNewJob, so recordButtonDown's
                // not-ready check lets it open the session.
                recordButtonDown();
            }

            // Loading the job must not count as an edit, or Sign would unlock at once in recording
            // mode.
            _editorView.EditorModificationsClear();

            // An update that arrived while the job was loading is applied now, and the core
            // becomes available.
            lock (_sync)
            {
                if (_workItemUpdateCache != null)
                {
                    _miniView.SetDictation(_workItemUpdateCache);
                    _editorView.UpdateDictationUI(_workItemUpdateCache);
                }

                // Unavailable is removed while _sync is held; the helper's own lock re-enters it.
                stateRemove(CoreStates.Unavailable);
            }
        }

        /// <summary>
        /// Probes a job folder by creating, reading and appending to writeTest.txt, and returns
        /// true if any step failed. A null or empty path returns true without touching the disk.
        /// Callers word their server notification as a permissions problem when it returns true.
        /// The test file is left behind.
        /// </summary>
        private bool testJobFolderPermissions(string path)
        {
            // A missing path counts as a failure and returns true.
            if (String.IsNullOrEmpty(path))
            {
                return true;
            }

            // Each of the three steps runs even if an earlier one failed; any failure makes the
            // result true.
            bool failure = false;

            try
            {
                File.WriteAllText(path + @"\writeTest.txt", "file creation OK");
                LOG.Info("Successfully created the test file in job folder");
            }
            catch (Exception e)
            {
                LOG.Warn("Failed to create a test file in the job's folder: " + path, e);
                failure = true;
            }

            try
            {
                File.ReadAllText(path + @"\writeTest.txt");
                LOG.Info("Successfully read the test file in job folder");
            }
            catch (Exception e)
            {
                LOG.Warn("Failed to read from the test file in the job's folder: " + path, e);
                failure = true;
            }

            FileStream fileStream = null;
            try
            {
                // Opening in Append mode checks that existing content can be updated, not just
                // created.
                fileStream = new FileStream(path + @"\writeTest.txt", FileMode.Append, FileAccess.Write);
                System.Byte[] title = Encoding.UTF8.GetBytes(Environment.NewLine + "file update OK");
                fileStream.Write(title, 0, title.Length);
                fileStream.Flush();
                LOG.Info("Successfully updated the test file in job folder");
            }
            catch (Exception e)
            {
                LOG.Warn("Failed to update the test file in the job's folder: " + path, e);
                failure = true;
            }
            finally
            {
                // The stream is closed even when the write fails.
                if (fileStream != null) { fileStream.Close(); }
            }

            // true means at least one step failed.
            return failure;
        }

        /// <summary>
        /// Makes sure the current report names an attending. An attending author needs no prompt. A
        /// resident sees the SelectAttending dialog, with cancel disabled, over the visible editor
        /// or mini view, and OK writes the choice to the report and both views. It blocks the
        /// calling thread while waiting.
        /// </summary>
        private void enforceAttendingSet()
        {
            PersonName pn = null;

            lock (_sync)
            {
                pn = _worklistItems[_worklistItemIndex].Report.Responsible;
            }

            // A report that already names an attending needs nothing more.
            if (pn == null)
            {           
                // The method returns here without prompting an attending author.
                if (EvnoRex.Cds.Workflow.Instance.CdsEndPoint.Author.Type == UserType.Attending)
                {
                    pn = EvnoRex.Cds.Workflow.Instance.CdsEndPoint.Author.Name;
                    return;
                }

                LOG.Info("Prompting for Resident to select an Attending");
                int tick = 0;

                // Waits up to 150 × 100 ms = 15 s for the editor or mini view to appear so the
                // dialog has an owner.
                while (!_editorView.Visible && !_miniView.Visible && tick < 150)
                {
                    Thread.Sleep(100);
                    tick++;
                }
                LOG.Debug("had to sleep for " + Convert.ToString(tick) + " ticks to load attending window");

                // Cancel is disabled because dictation needs an attending.
                _selectAttending.setAllowCancel(false);

                // The dialog is shown on the owning view's thread; Invoke blocks this caller until
                // the dialog closes.
                if (_editorView.Visible)
                {
                    if (_editorView.InvokeRequired)
                    {
                        _editorView.Invoke((MethodInvoker)delegate()
                        {
                            _selectAttending.ShowDialog(_editorView);
                        });
                    }
                    else
                    {
                        _selectAttending.ShowDialog(_editorView);
                    }
                }
                else if (_miniView.Visible)
                {
                    if (_miniView.InvokeRequired)
                    {
                        _miniView.Invoke((MethodInvoker)delegate()
                        {
                            _selectAttending.ShowDialog(_miniView);
                        });
                    }
                    else
                    {
                        _selectAttending.ShowDialog(_miniView);
                    }
                }

                // DialogResult still holds the last result if neither view became visible and no
                // dialog was shown.
                if (_selectAttending.DialogResult == DialogResult.OK)
                {
                    PersonName name = null;

                    lock (_sync)
                    {
                        _attending = _selectAttending.SelectedAttending;
                        // The choice applies to the current report and becomes the default for
                        // later reports through loadNewJob.
                        _worklistItems[_worklistItemIndex].Report.Responsible = _attending.Name;
                        LOG.InfoFormat("Attending set: {0} , {1}", _attending.Name.LastName, _attending.Name.FirstName);
                        name = _attending.Name;
                    }

                    _editorView.SetAttending(name);
                    _miniView.SetAttending(name);
                    return;
                }
                
                // Reached when no attending was chosen, including when no view appeared within the
                // wait.
                LOG.Error("Something very strange went wrong and enforceAttendingSet did not return with an attending");
            }
        }

        /// <summary>
        /// Ends the dictation session. It stops the timer, hides and resets both dictation views,
        /// shows the worklist (forced, or as last displayed), then clears every per-job field. The
        /// core state is set straight to Idle, which removes every flag, Unavailable included.
        /// </summary>
        private void resetDictationUIs(bool returnToWorklist)
        {
            LOG.Info("Resetting dictation UIs");
            // The timer would otherwise keep calling canSign against a cleared job list.
            _editorModificationsTimer.Stop();
            _editorView.SetVisible(false);
            _miniView.SetVisible(false);
            _miniView.Reset();
            _editorView.Reset();
            // true forces the worklist visible; false restores whatever visibility the current
            // worklist had.
            if (returnToWorklist)
            {
                _worklistView.SetVisible(true, true);
            }
            else
            {
                _worklistView.SetVisible(_worklist.IsWorklistDisplayed, true);
            }

            // The job list, signed list and session fields are cleared under one lock, so no other
            // thread sees a half-reset session.
            lock (_sync)
            {
                _currentWindow = _worklistView;
                _worklistItemIndex = 0;
                _worklistItems = null;
                _worklistItemsSigned.Clear();
                // Callers that run stateRemove(Unavailable) after this find nothing left to
                // remove.
                _coreState = CoreStates.Idle;
                _interactiveMode = false;
                // The next job starts with no open recorder session and no decrypted audio.
                _isNewJob = true;
                _audioConverted = false;
                _audioIStream = null;
                _audioLocation = "";
            }

            LOG.Info("Resetting dictation UIs Complete");
        }

        /// <summary>
        /// Runs on a thread-pool thread every 50 ms while the timer is on. Any exception is
        /// swallowed so a transient view or list state cannot kill the timer.
        /// </summary>
        private void editorModificationsTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // canSign returns false when no job list is open.
                _editorView.EnableSignBtn(canSign());
            }
            catch (Exception) { }
        }

        #region prefsEvent

        /// <summary>
        /// Called when preferences are edited. Both the store and the apply happen under
        /// lock(_prefsView), so they cannot interleave with the startup parse.
        /// </summary>
        private void prefsView_PreferencesUpdated(Object o, SyteLio.Property[] prefs)
        {
            // parsePreferences takes the same lock again; Monitor is re-entrant, so this does not
            // block.
            lock(_prefsView)
            {
                _preferences = prefs;
                parsePreferences();
            }
        }

        #endregion

        #region viewEvents

        /// <summary>
        /// Routes the mouse playback controls. When the editor has audio loaded (review), play,
        /// rewind and forward drive the editor. Otherwise, on a recordable job, they drive the
        /// recorder or the device, and the record button is fed into the same path as a device REC
        /// button. Exceptions are logged and swallowed.
        /// </summary>
        private void views_PlaybackControls(object o, string button, bool pressed)
        {
            bool recenable = false;
            lock (_sync)
            {
                recenable = _recordingAvailable;
            }

            // Editor playback takes priority over the recorder when both could apply.
            if (_editorView.PlaybackAvailable())
            {
                try
                {
                    if (button == "play")
                    {
                        if (pressed == true) { _editorView.PlaybackPlay(); }
                        else { _editorView.PlaybackStop(); }
                    }
                    // Letting go of rewind or forward on the editor stops playback.
                    if (button == "rewind")
                    {
                        if (pressed == true) { _editorView.PlaybackRewind(); }
                        else { _editorView.PlaybackStop(); }
                    }
                    if (button == "forward")
                    {
                        if (pressed == true) { _editorView.PlaybackForward(); }
                        else { _editorView.PlaybackStop(); }
                    }
                }
                catch (Exception e)
                {
                    LOG.Error("Editor playback stop/start failed", e);
                }
            }
            else if (recenable)
            {
                try
                {
                    if (button == "play")
                    {
                        if (pressed == true) { _recorderController.StartPlaying(); }
                        else { _recorderController.StopPlaying(); }
                    }
                    // With a device, presses and releases are passed on as device codes 107 and
                    // 108 (105 and 106 for forward). Without one, the recorder fast-winds at the
                    // negated _ffrwSpeed.
                    if (button == "rewind")
                    {
                        // Example: with _ffrwSpeed 4 and no device, rewind runs at -4.
                        if (pressed == true)
                        {
                            if (_recorderController.SpeechMikeController != null)
                            {
                                _recorderController.SpeechMikeController.processButton(107);
                            }
                            else
                            {
                                _recorderController.StartFFRW(_ffrwSpeed * -1);
                            }
                        }
                        else
                        {
                            // On release, winding stops and normal playback resumes.
                            if (_recorderController.SpeechMikeController != null)
                            {
                                _recorderController.SpeechMikeController.processButton(108);
                            }
                            else
                            {
                                _recorderController.StopFFRW();
                            }
                            // Playback resumes after both the device and the recorder release
                            // paths.
                            _recorderController.StartPlaying();
                        }
                    }
                    // The record case chains onto this forward test as an else-if; each mouse
                    // event carries one button name.
                    if (button == "forward")
                    {
                        if (pressed == true)
                        {
                            if (_recorderController.SpeechMikeController != null)
                            {
                                _recorderController.SpeechMikeController.processButton(105);
                            }
                            else
                            {
                                _recorderController.StartFFRW(_ffrwSpeed);
                            }
                        }
                        else
                        {
                            if (_recorderController.SpeechMikeController != null)
                            {
                                _recorderController.SpeechMikeController.processButton(106);
                            }
                            else
                            {
                                _recorderController.StopFFRW();
                            }
                            _recorderController.StartPlaying();
                        }
                    }
                    else if (button == "record")
                    {
                        // In hold-to-record mode the device is also sent code 109 before the event
                        // goes through the key-press path.
                        bool holdToRecord = false;
                        lock (_sync)
                        {
                            holdToRecord = _holdToRecord;
                        }

                        // The device call happens only when a device controller exists.
                        if (_recorderController.SpeechMikeController != null)
                        {
                            if (holdToRecord) { _recorderController.SpeechMikeController.processButton(109); }                            
                        }
                        // The GUI's pressed flag is the inverse of the device path's release flag.
                        speechMikeController_keyPressed(109, !pressed);
                    }
                }
                catch (Exception e)
                {
                    LOG.Error("failed to click speechmike button via gui playback controls", e);
                }
            }
        }

        /// <summary>
        /// Shows a workflow-supplied form modally, owned by the first visible window in the same
        /// order displayMessageBoxOnVisibleWindow uses. It first re-invokes itself on the splash's
        /// thread, then on the current window's thread.
        /// </summary>
        private void workflow_DisplayForm(Form form)
        {
            // Control.Invoke blocks the caller until the form has been shown and closed on the UI
            // thread.
            if (_splash.InvokeRequired)
            {
                _splash.Invoke((MethodInvoker)delegate()
                {
                    workflow_DisplayForm(form);
                });
                return;
            }

            // A second marshalling step covers a current window that belongs to another thread
            // than the splash.
            if (_currentWindow != null && _currentWindow.InvokeRequired)
            {
                _currentWindow.Invoke((MethodInvoker)delegate()
                {
                    workflow_DisplayForm(form);
                });
                return;
            }

            // The splash takes precedence while it is still on screen during startup.
            if (_splash != null && _splash.Visible)
            {
                form.ShowDialog(_splash);
            }
            else if (_prefsView != null && _prefsView.Visible)
            {
                form.ShowDialog(_prefsView);
            }
            else if (_editorView != null && _editorView.Visible)
            {
                form.ShowDialog(_editorView);
            }
            else if (_miniView != null && _miniView.Visible)
            {
                form.ShowDialog(_miniView);
            }
            else if (_worklistView != null && _worklistView.Visible)
            {
                form.ShowDialog(_worklistView);
            }
            else
            {
                // With no visible window, the form is shown modally without an owner.
                form.ShowDialog();
            }
        }

        /// <summary>
        /// The workflow, editor and preferences errors all use the same window-selection logic.
        /// </summary>
        private DialogResult views_DisplayError(string messageCode, string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return displayMessageBoxOnVisibleWindow(messageCode, message, caption, buttons, icon, defaultButton);
        }

        /// <summary>
        /// Dispatches every view action by name. Many state-changing branches follow one pattern:
        /// refuse with a beep while Unavailable is set, add Unavailable, do the work, remove
        /// Unavailable. Some branches, such as Create, Search, Print and Expand, run without that
        /// gate.
        /// </summary>
        private void views_UIAction(object sender, string settingName, object newValue)
        {
            // Create and Search go straight to the reporting service, with no state gate.
            if (settingName.Equals("Create"))
            {
                _reporting.CreateReport();
            }
            else if (settingName.Equals("Search"))
            {
                _reporting.SearchReport();
            }
            else if (settingName.Equals("ExamCheck"))
            {
                // newValue is the associated exam's position in the report's AssociatedWorkItems
                // list.
                LOG.Info("Associated exam checked/unchecked: " + (int)newValue);
                int val = (int)newValue;
                lock (_sync)
                {
                    // Each click flips that exam's DictatedOn flag.
                    _worklistItems[_worklistItemIndex].Report.AssociatedWorkItems[val].DictatedOn = !_worklistItems[_worklistItemIndex].Report.AssociatedWorkItems[val].DictatedOn;
                }

                // Both views mirror the check mark, with the sender passed along.
                _miniView.SetListItemCheck(sender, val);
                _editorView.SetListItemCheck(sender, val);
            }
            else if (settingName.Equals("Stat"))
            {
                LOG.Info("Stat button clicked");
                // When the report is missing, stat stays false and both views are told false.
                bool stat = false;
                lock (_sync)
                {
                    // A null report leaves the stat flag untouched.
                    if (_worklistItems[_worklistItemIndex].Report != null)
                    {
                        stat = !_worklistItems[_worklistItemIndex].Report.IsStat;
                        _worklistItems[_worklistItemIndex].Report.IsStat = stat;
                    }
                }

                _editorView.SetStat(stat);
                _miniView.SetStat(stat);
            }
            else if (settingName.Equals("Interactive"))
            {
                // The Unavailable gate keeps voice edit from switching while another action is in
                // progress.
                if (stateContains(CoreStates.Unavailable))
                {
                    LOG.Info("Ignoring VoiceEdit click due to core state unavailable");
                    System.Media.SystemSounds.Beep.Play();
                    return;
                }

                // Voice edit switching runs with other actions blocked.
                stateAdd(CoreStates.Unavailable);

                LOG.Info("Voice Edit clicked: " + ((Boolean)newValue).ToString());
                _editorView.PlaybackStop();

                // Playback has just been stopped; setInteractive then decides whether voice edit
                // can turn on.
                setInteractive((Boolean)newValue);

                stateRemove(CoreStates.Unavailable);
            }
            else if (settingName.Equals("LiveBatch"))
            {

                if (stateContains(CoreStates.Unavailable))
                {
                    LOG.Info("Ignoring liveBatch click due to core state unavailable");
                    System.Media.SystemSounds.Beep.Play();
                    return;
                }

                stateAdd(CoreStates.Unavailable);

                // The live/batch choice is flipped under _sync and then shown in both views.
                bool l = false;
                lock (_sync)
                {
                    _liveMode = !_liveMode;
                    l = _liveMode;
                }
                LOG.Info("Live/Batch clicked: " + (l).ToString());
                _editorView.SetLiveMode(l);
                _miniView.SetLiveMode(l);

                stateRemove(CoreStates.Unavailable);
            }
            else if (settingName.Equals("Submit"))
            {
                if (stateContains(CoreStates.Unavailable))
                {
                    LOG.Info("Ignoring eol/submit click due to core state unavailable");
                    System.Media.SystemSounds.Beep.Play();
                    return;
                }

                stateAdd(CoreStates.Unavailable);

                LOG.Info("eol/Submit button clicked");
                _editorView.PlaybackStop();
                // eolSubmit does nothing unless a recorder session with audio exists.
                eolSubmit();

                stateRemove(CoreStates.Unavailable);
            }
            else if (settingName.Equals("Save"))
            {
                if (stateContains(CoreStates.Unavailable))
                {
                    LOG.Info("Ignoring Save click due to core state unavailable");
                    System.Media.SystemSounds.Beep.Play();
                    return;
                }

                stateAdd(CoreStates.Unavailable);

                LOG.Info("Save button clicked");

                // Save and Suspend proceed only when a current job exists.
                bool isNotNull = false;
                lock (_sync)
                {
                    isNotNull = _worklistItems != null && _worklistItems.Count > 0 && _worklistItems[_worklistItemIndex] != null;
                }

                if (isNotNull)
                {
                    saveOrSuspend(true);
                }

                stateRemove(CoreStates.Unavailable);
            }
            else if (settingName.Equals("Suspend"))
            {
                if (stateContains(CoreStates.Unavailable))
                {
                    LOG.Info("Ignoring Suspend click due to core state unavailable");
                    System.Media.SystemSounds.Beep.Play();
                    return;
                }

                stateAdd(CoreStates.Unavailable);

                LOG.Info("Suspend button clicked");

                // Same guard for Suspend before calling saveOrSuspend(false).
                bool partialNotNull = false;
                lock (_sync)
                {
                    partialNotNull = _worklistItems != null && _worklistItems.Count > 0 && _worklistItems[_worklistItemIndex] != null;
                }

                if (partialNotNull)
                {
                    saveOrSuspend(false);
                }

                stateRemove(CoreStates.Unavailable);
            }
            else if (settingName.Equals("Cancel"))
            {
                // Cancel is accepted only when the state exactly equals one of these four values;
                // stateEquals compares every bit. Example: RecordingMode alone passes, but
                // RecordingMode|Unavailable, set while a job is still loading, is refused.
                if (!stateEquals(CoreStates.LoadingNewJob)
                    && (!stateEquals(CoreStates.RecordingMode))
                    && (!stateEquals(CoreStates.ReviewMode))
                    && (!stateEquals(CoreStates.WaitingForDraft)))
                {
                    LOG.Info("ignored due to not being in a cancellable state");
                    System.Media.SystemSounds.Beep.Play();
                    return;
                }

                LOG.Info("Cancel/Abort button clicked");
                stateAdd(CoreStates.Unavailable);

                WorkItem worklistItem = null;
                bool gt0 = false;
                lock (_sync)
                {
                    worklistItem = _worklistItems[_worklistItemIndex];
                    gt0 = _worklistItemsSigned.Count > 0;
                }

                // With no captured audio there is nothing to lose, so no question is asked.
                DialogResult res = DialogResult.Yes;
                // Dialog 1031 asks to confirm discarding the recorded audio.
                if (_recorderController.ContainsAudio)
                {
                        res = displayMessageBoxOnVisibleWindow("1031",
                        Dialogs_Errors.c1031Msg,
                        Dialogs_Errors.c1031Title,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1);
                }

                // Any answer other than Yes keeps the job open.
                if (res != DialogResult.Yes)
                {
                    stateRemove(CoreStates.Unavailable);
                    setEditorUINavButtons();
                    return;
                }

                // A failed checkout release is logged and the cancel continues.
                try
                {
                    _reporting.CancelReport(worklistItem);
                }
                catch (Exception e)
                {
                    LOG.Error("failed to cancel checkout", e);
                }

                _editorView.PlaybackStop();

                bool inter = false;
                lock (_sync)
                {
                    inter = _interactiveMode;
                }

                // A recordable job outside voice edit also has its recorder session cancelled,
                // under the Cancelling state, which suppresses device buttons and recorder
                // callbacks.
                if (CurrentWorklistItemContainsAction(WorkItemAction.DictateAudio) && !inter)
                {
                    // Cancelling is checked by DictationStarted, RecorderHasAudio and the button
                    // handler.
                    stateSet(CoreStates.Cancelling | CoreStates.Unavailable);
                    _recorderController.CancelDictation();
                }

                // When signed jobs are pending, the user is offered to release them before
                // leaving.
                if (gt0)
                {
                    LOG.Info("Asking user if he wants to release signed jobs");
                    string msg = Dialogs_Errors.c1032Msg.Replace("{worklistItemsSigned.Count}", Convert.ToString(_worklistItemsSigned.Count));

                    res = displayMessageBoxOnVisibleWindow("1032",
                        msg,
                        Dialogs_Errors.c1032Title,
                        MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1);
                    // Yes hands over to Release, which needs Unavailable cleared first.
                    if (res == DialogResult.Yes)
                    {
                        LOG.Info("User chose to release jobs");
                        stateRemove(CoreStates.Unavailable);
                        views_UIAction(null, "Release", null);
                        return;
                    }
                    else if (res == DialogResult.No)
                    {
                        // No leaves the signed jobs unreleased; the reset below clears the signed
                        // list.
                        LOG.Info("User chose not to release jobs");
                    }
                    else if (res == DialogResult.Cancel)
                    {
                        // Cancel keeps the session open.
                        LOG.Info("User clicked cancel");
                        setEditorUINavButtons();
                        stateRemove(CoreStates.Unavailable);
                        return;
                    }
                }

                // Recordable jobs keep the worklist as last displayed; review jobs follow the
                // ReturnToWorklist preference.
                bool isattar = false;
                bool _retToWl = false;
                lock (_sync)
                {
                    isattar = _recordingAvailable;
                    _retToWl = _returnToWorklist;
                }

                // This choice is made with the values read under the lock.
                if (isattar)
                {
                    resetDictationUIs(false);
                }
                else
                {
                    resetDictationUIs(_retToWl);
                }
            }
            else if (settingName.Equals("Sign"))
            {
                WorkItem item = null;
                // The Unavailable check and the flag set happen under one lock, so another _sync
                // holder cannot slip in between.
                lock (_sync)
                {
                    // The check and set below form one step under _sync.
                    if (stateContains(CoreStates.Unavailable))
                    {
                        LOG.Info("Ignoring Sign click due to core state unavailable");
                        System.Media.SystemSounds.Beep.Play();
                        return;
                    }

                    LOG.Info("Sign button clicked");

                    item = _worklistItems[_worklistItemIndex];
                    stateAdd(CoreStates.Unavailable);
                }

                // The editor's comments go into the report before signing.
                _editorView.PopulateUpdatedComments(item.Report);
                _editorView.PlaybackStop();
                // sign() itself removes Unavailable before it returns, so the next line finds
                // nothing left to remove.
                sign();
                // Clears the flag in case sign() returned early.
                stateRemove(CoreStates.Unavailable);
            }
            else if (settingName.Equals("Release"))
            {
                // Release signs every queued job in list order and then ends the session.
                if (stateContains(CoreStates.Unavailable))
                {
                    LOG.Info("Ignoring release click due to core state unavailable");
                    System.Media.SystemSounds.Beep.Play();
                    return;
                }

                LOG.Info("Release button clicked");
                stateAdd(CoreStates.Unavailable);

                _editorView.PlaybackStop();

                bool ia = false;
                int count = 0;
                lock (_sync)
                {
                    ia = _interactiveMode;
                    count = _worklistItemsSigned.Count;
                }

                // A recording session still open on the current job is cancelled first.
                if (CurrentWorklistItemContainsAction(WorkItemAction.DictateAudio) && !ia)
                {
                    _recorderController.CancelDictation();
                }


                // The loop runs over the signed positions as queued. Entries are not removed
                // during the loop, so each still names its job; a failed release is reported and
                // the loop moves on.
                for (int i = 0; i < _worklistItemsSigned.Count; i++)
                {
                    int index = 0;
                    lock (_sync)
                    {
                        index = _worklistItemsSigned[i];
                    }

                    // The result is not checked; release shows its own error.
                    release(index);
                    
                }

                // Every signed job has been attempted, so the session ends.
                resetDictationUIs(_returnToWorklist);
            }
            else if (settingName.Equals("SendTo"))
            {
                if (stateContains(CoreStates.Unavailable))
                {
                    LOG.Info("Ignoring sendToMT click due to core state unavailable");
                    System.Media.SystemSounds.Beep.Play();
                    return;
                }

                // Send To is blocked while another action is in progress.
                stateAdd(CoreStates.Unavailable);

                LOG.Info("SendToMT button clicked");
                _editorView.PlaybackStop();
                // The report must name an attending before it is sent.
                enforceAttendingSet();
                // newValue carries the recipient name chosen from the send-to list.
                sendToRecipient((String)newValue);

                stateRemove(CoreStates.Unavailable);
            }
            else if (settingName.Equals("Delete"))
            {
                // Delete removes the current job on the server and locally, drops it from the
                // lists, and opens a neighbour or ends the session.
                bool isInBounds = false;
                bool notLastItem = false;
                bool notFirstItem = false;

                lock (_sync)
                {
                    if (stateContains(CoreStates.Unavailable))
                    {
                        LOG.Info("Ignoring delete click due to core state unavailable");
                        System.Media.SystemSounds.Beep.Play();
                        return;
                    }

                    LOG.Info("Delete button clicked");
                    stateAdd(CoreStates.Unavailable);
                    
                    // isInBounds assumes the index is valid, as the other branches do.
                    isInBounds = _worklistItems != null && _worklistItems[_worklistItemIndex] != null;
                    // Example: with 3 items at index 2, notLastItem is false and notFirstItem is
                    // true.
                    notLastItem = _worklistItems != null && (!((_worklistItemIndex + 1) == _worklistItems.Count));
                    // These flags describe the list before the delete and decide which neighbour
                    // opens afterwards.
                    notFirstItem = _worklistItems != null && _worklistItems.Count > 0 && _worklistItemIndex != 0;
                }

                if (isInBounds)
                {
                    _editorView.PlaybackStop();
                    DialogResult res = displayMessageBoxOnVisibleWindow("1033",
                        Dialogs_Errors.c1033Msg,
                        Dialogs_Errors.c1033Title,
                        MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1);

                    // Any answer other than Yes keeps the job.
                    if (res != DialogResult.Yes)
                    {
                        LOG.Info("User chose not to Delete");
                        stateRemove(CoreStates.Unavailable);
                        setEditorUINavButtons();
                        return;
                    }
                    else
                    {
                        LOG.Info("User chose to delete");

                        WorkItem worklistItem = null;
                        lock (_sync)
                        {
                            worklistItem = _worklistItems[_worklistItemIndex];
                        }

                        bool doAdjust = false;

                        try
                        {
                            // The server delete comes first; local files are removed only if it
                            // succeeds.
                            _reporting.DeleteReport(worklistItem);
                            performJobCleanup(worklistItem, "Suspended");

                            // The deleted job's own signed entry is removed, and higher entries
                            // shift down one. Example: signed [0,2,3] deleting index 2 gives
                            // [0,2].
                            lock (_sync)
                            {
                                if (_worklistItems.Count > 0)
                                {
                                    // rem records the position of the deleted job's own entry in
                                    // the signed list, or stays -1.
                                    int rem = -1;
                                    for (int i = 0; i < _worklistItemsSigned.Count; i++)
                                    {
                                        if (_worklistItemsSigned[i] > _worklistItemIndex)
                                        {
                                            _worklistItemsSigned[i] = _worklistItemsSigned[i] - 1;
                                        }
                                        else if (_worklistItemsSigned[i] == _worklistItemIndex)
                                        {
                                            rem = i;
                                        }
                                    }

                                    if (rem > -1)
                                    {
                                        _worklistItemsSigned.RemoveAt(rem);
                                    }

                                    // The job leaves the list only after its signed entry has been
                                    // handled.
                                    _worklistItems.RemoveAt(_worklistItemIndex);
                                }
                            }

                            // doAdjust is set only after a successful delete.
                            doAdjust = true;
                        }
                        catch(HandledException he)
                        {
                            LOG.Error("Failed to delete the work item. Workflow handled.", he);
                        }
                        catch(Exception e)
                        {
                            LOG.Error("Failed to delete the work item", e);

                            displayMessageBoxOnVisibleWindow("1034",
                                Dialogs_Errors.c1034Msg,
                                Dialogs_Errors.c1034Title,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error,
                                MessageBoxDefaultButton.Button1);
                        }

                        // After a successful delete with other jobs left, the index steps back
                        // unless it was at the first job. Example: deleting C from [A,B,C] at
                        // index 2 opens B; deleting A from [A,B] at index 0 opens B at index 0.
                        if (doAdjust && (notLastItem || notFirstItem))
                        {
                            lock (_sync)
                            {
                                // From the first job the index stays 0, and the next job slides
                                // into that slot.
                                if (notFirstItem)
                                {
                                    _worklistItemIndex--;
                                }
                            }

                            selectCurrentReport();
                        }
                        else
                        {
                            // A failed delete, or deleting the only job, reaches this branch too,
                            // so the session is closed either way.
                            _recorderController.CancelDictation();
                            resetDictationUIs(_returnToWorklist);
                        }
                    }

                }
                else
                {
                    setEditorUINavButtons();
                }

                stateRemove(CoreStates.Unavailable);
            }
            else if (settingName.Equals("DeleteFromWorklist"))
            {
                // Deletes jobs picked in the worklist view without opening them.
                bool wlItems = false;

                List<WorkItem> items = null;
                if (stateContains(CoreStates.Unavailable))
                {
                    LOG.Info("Ignoring delete(from worklist) click due to core state unavailable");
                    System.Media.SystemSounds.Beep.Play();
                    return;
                }

                LOG.Info("Delete(from worklist) button clicked");
                stateAdd(CoreStates.Unavailable);

                // newValue should be a List<WorkItem>; any other type leaves items null and
                // nothing is deleted.
                try
                {
                    items = (List<WorkItem>)newValue;
                }
                catch (Exception) { }

                // An empty or missing selection skips straight to the refresh.
                wlItems = items != null && items.Count > 0;

                if (wlItems)
                {
                    DialogResult res = displayMessageBoxOnVisibleWindow("1035",
                        Dialogs_Errors.c1035Msg,
                        Dialogs_Errors.c1035Title,
                        MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1);

                    // On No or Cancel the worklist view's UI lock is released and nothing is
                    // deleted.
                    if (res != DialogResult.Yes)
                    {
                        LOG.Info("User chose not to Delete");
                        _worklistView.unlockUI();
                        stateRemove(CoreStates.Unavailable);
                        return;
                    }
                    else
                    {
                        LOG.Info("User chose to delete");

                        // Each job is deleted on its own; one failure shows dialog 1036 for that
                        // job and the loop continues.
                        foreach (WorkItem wkItem in items)
                        {
                            try
                            {
                                _reporting.DeleteReport(wkItem);
                                performJobCleanup(wkItem, "Suspended");
                            }
                            catch (HandledException he)
                            {
                                LOG.Error("Failed to delete the work item: " + EvnoRex.Cds.Util.WorkItemUtil.RetrieveId(wkItem) + ". Workflow handled.", he);
                            }
                            catch (Exception e)
                            {
                                LOG.Error("Failed to delete the work item: " + EvnoRex.Cds.Util.WorkItemUtil.RetrieveId(wkItem), e);

                                string msg = Dialogs_Errors.c1036Msg.Replace("{workitemID}", EvnoRex.Cds.Util.WorkItemUtil.RetrieveId(wkItem));

                                displayMessageBoxOnVisibleWindow("1036",
                                    msg,
                                    Dialogs_Errors.c1036Title,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error,
                                    MessageBoxDefaultButton.Button1);
                            }
                        }
                    }
                }

                // The worklist is refreshed in every path that reaches this point.
                _worklist.Refresh();

                stateRemove(CoreStates.Unavailable);
            }
            else if (settingName.Equals("Next"))
            {
                // Next moves to the following job, offering to save unsaved edits, releasing the
                // current checkout, and opening the next one.
                bool indexInRange = false;
                lock (_sync)
                {
                    if (stateContains(CoreStates.Unavailable))
                    {
                        LOG.Info("Ignoring next click due to core state unavailable");
                        System.Media.SystemSounds.Beep.Play();
                        return;
                    }

                    LOG.Info("Next button clicked");
                    stateAdd(CoreStates.Unavailable);

                    // Example: with 3 items, index 1 is in range (3 > 2) and index 2 is not.
                    indexInRange = _worklistItems != null && _worklistItems.Count > _worklistItemIndex + 1;
                }

                
                if (indexInRange)
                {
                    _editorView.PlaybackStop();
                    // Only edits made since the job loaded prompt the save question.
                    if (_editorView.EditorModifications())
                    {
                        LOG.Info("There are unsaved changes");
                        DialogResult res = displayMessageBoxOnVisibleWindow("1037",
                            Dialogs_Errors.c1037Msg,
                            Dialogs_Errors.c1037Title,
                            MessageBoxButtons.YesNoCancel,
                            MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button1);

                        // Yes saves the text with cause Release before moving; No discards it;
                        // Cancel stays put.
                        if (res == DialogResult.Yes)
                        {
                            LOG.Info("User chose to save");
                            
                            updateJob();
                            saveReport(SaveCause.Release);
                        }
                        else if (res == DialogResult.No)
                        {
                            LOG.Info("User chose NOT to save");
                        }
                        else if (res == DialogResult.Cancel)
                        {
                            LOG.Info("User clicked cancel on the save prompt");
                            setEditorUINavButtons();
                            stateRemove(CoreStates.Unavailable);
                            return;
                        }
                    }

                    // The current item is read before the index moves, so its checkout is the one
                    // released.
                    WorkItem worklistItem = null;

                    lock (_sync)
                    {
                        worklistItem = _worklistItems[_worklistItemIndex];
                    }

                    // The checkout of the job being left is released; a failure is only logged.
                    try {
                        _reporting.CancelReport(worklistItem);
                    }
                    catch (Exception e) {
                        LOG.Error("Failed to cancel checkout", e);
                    }

                    lock (_sync)
                    {
                        // The index advances only after the current checkout has been released.
                        _worklistItemIndex++;
                    }

                    // The next job opens and goes through loadNewJob.
                    selectCurrentReport();
                }

                // selectCurrentReport has usually cleared Unavailable already; this covers the
                // out-of-range path.
                stateRemove(CoreStates.Unavailable);
            }
            else if (settingName.Equals("Previous"))
            {
                bool lt0 = false;
                lock (_sync)
                {
                    if (stateContains(CoreStates.Unavailable))
                    {
                        LOG.Info("Ignoring previous click due to core state unavailable");
                        System.Media.SystemSounds.Beep.Play();
                        return;
                    }

                    LOG.Info("Previous button clicked");
                    stateAdd(CoreStates.Unavailable);

                    // Previous is possible from index 1 upwards.
                    lt0 = _worklistItems != null && !((_worklistItemIndex - 1) < 0);
                }

                if (lt0)
                {
                    _editorView.PlaybackStop();
                    if (_editorView.EditorModifications())
                    {
                        LOG.Info("There are unsaved changes");
                        DialogResult res = displayMessageBoxOnVisibleWindow("1038",
                            Dialogs_Errors.c1038Msg,
                            Dialogs_Errors.c1038Title,
                            MessageBoxButtons.YesNoCancel,
                            MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button1);

                        if (res == DialogResult.Yes)
                        {
                            LOG.Info("User chose to save");
                            updateJob();
                            saveReport(SaveCause.Release);
                        }
                        else if (res == DialogResult.No)
                        {
                            LOG.Info("User chose NOT to save");
                        }
                        else if (res == DialogResult.Cancel)
                        {
                            LOG.Info("User clicked cancel on the save prompt");
                            setEditorUINavButtons();
                            stateRemove(CoreStates.Unavailable);
                            return;
                        }
                    }

                    WorkItem worklistItem = null;
                    lock (_sync)
                    {
                        worklistItem = _worklistItems[_worklistItemIndex];
                    }

                    try
                    {
                        // The same steps as Next apply, in the opposite direction.
                        _reporting.CancelReport(worklistItem);
                    }
                    catch (Exception e)
                    {
                        LOG.Error("Failed to cancel checkout", e);
                    }

                    lock (_sync)
                    {
                        // The index steps back only after the current checkout has been released.
                        _worklistItemIndex--;
                    }

                    selectCurrentReport();
                }

                stateRemove(CoreStates.Unavailable);
            }
            else if (settingName.Equals("Expand"))
            {
                // Expand and Shrink swap the dictation views and keep _currentWindow in step, with
                // no state gate.
                LOG.Info("Expand to editor view button clicked");
                _miniView.SetVisible(false);
                _editorView.SetVisible(true);
                lock (_sync)
                {
                    _currentWindow = _editorView;
                }
            }
            else if (settingName.Equals("Shrink"))
            {
                LOG.Info("Shrink to mini view button clicked");
                _miniView.SetVisible(true);
                _editorView.SetVisible(false);
                lock (_sync)
                {
                    _currentWindow = _miniView;
                }
            }
            else if (settingName.Equals("Preferences"))
            {
                LOG.Info("Preferences button clicked");
                // The preferences view opens with the sending view as its owner, so sender must be
                // a Form.
                _prefsView.SetVisible(true, (Form)sender);
            }
            else if (settingName.Equals("Attending"))
            {
                if (stateContains(CoreStates.Unavailable))
                {
                    LOG.Info("Ignoring attending click due to core state unavailable");
                    System.Media.SystemSounds.Beep.Play();
                    return;
                }

                LOG.Info("Attending button clicked");
                stateAdd(CoreStates.Unavailable);

                // Unlike enforceAttendingSet, this dialog may be cancelled, leaving the current
                // attending unchanged.
                _selectAttending.setAllowCancel(true);

                // The dialog is owned by the editor when visible, otherwise by the mini view.
                if (_editorView.Visible)
                {
                    _selectAttending.ShowDialog(_editorView);
                }
                else
                {
                    _selectAttending.ShowDialog(_miniView);
                }

                // OK writes the new attending to the current report and both views.
                if (_selectAttending.DialogResult == DialogResult.OK)
                {
                    PersonName name = null;
                    lock (_sync)
                    {
                        _attending = _selectAttending.SelectedAttending;
                        _worklistItems[_worklistItemIndex].Report.Responsible = _attending.Name;
                        LOG.InfoFormat("Attending set: {0} , {1}", _attending.Name.LastName, _attending.Name.FirstName);
                        name = _attending.Name;
                    }

                    _editorView.SetAttending(name);
                    _miniView.SetAttending(name);
                }

                stateRemove(CoreStates.Unavailable);
            }
            else if (settingName.Equals("DocumentModel"))
            {
                if (stateContains(CoreStates.Unavailable))
                {
                    LOG.Info("Ignoring attending click due to core state unavailable");
                    System.Media.SystemSounds.Beep.Play();
                    return;
                }

                // newValue is the chosen Template; its work type code is logged.
                LOG.Info("DocumentModel chosen: " + ((Template)newValue).Worktype.Code);

                stateAdd(CoreStates.Unavailable);

                // If the editor was unedited before the template was applied, the modification
                // flag is cleared afterwards, so template text alone does not count as an edit for
                // canSign.
                bool clearText = true;
                if (_editorView.EditorModifications())
                {
                    clearText = false;
                }
                setTemplate((Template)newValue);

                // This restores the unedited state recorded before the template was applied.
                if (clearText)
                {
                    _editorView.EditorModificationsClear();
                }
                stateRemove(CoreStates.Unavailable);
            }
            else if (settingName.Equals("SelectDocumentModel"))
            {
                if (stateContains(CoreStates.Unavailable))
                {
                    LOG.Info("Ignoring select DM click due to core state unavailable");
                    System.Media.SystemSounds.Beep.Play();
                    return;
                }

                LOG.Info("select DM clicked");
                stateAdd(CoreStates.Unavailable);

                // The template picker is owned by the mini view; OK applies the chosen template as
                // DocumentModel does.
                _selectTemplate.ShowDialog(_miniView);

                if (_selectTemplate.DialogResult == DialogResult.OK)
                {
                    setTemplate(_selectTemplate.SelectedTemplate);
                }

                stateRemove(CoreStates.Unavailable);
            }
            else if (settingName.Equals("CancelWait"))
            {
                // Cancelling the wait for a live draft ends the session after saving the text. It
                // has no Unavailable gate and does nothing in review mode.
                bool x = false;
                x = stateContains(CoreStates.ReviewMode);

                // Once the draft has arrived (review mode), there is nothing left to cancel.
                if (!x)
                {
                    stateAdd(CoreStates.Unavailable);

                    // The recorder stops waiting first, then the views are hidden.
                    _recorderController.CancelWaitForDraft();
                    _miniView.SetVisible(false);
                    _editorView.SetVisible(false);

                    WorkItem worklistItem = null;
                    lock (_sync)
                    {
                        worklistItem = _worklistItems[_worklistItemIndex];
                    }

                    // The text is saved before the server is told to stop waiting.
                    updateJob();
                    saveReport(SaveCause.Release);

                    try
                    {
                        // The server is told to stop waiting for the draft; failures are logged,
                        // and unhandled ones also get a dialog and a notification.
                        _reporting.CancelWaitingForDraft(worklistItem);
                    }
                    catch (HandledException he)
                    {
                        LOG.Error("Error canceling waiting for draft, handled by workflow", he);
                    }
                    catch(Exception e)
                    {
                        LOG.Error("Error canceling waiting for draft", e);
                        displayMessageBoxOnVisibleWindow("1039",
                            Dialogs_Errors.c1039Msg,
                            Dialogs_Errors.c1039Title,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1);

                        _reporting.ErrorNotification(EvnoRex.Cds.Util.WorkItemUtil.RetrieveId(worklistItem), "Error canceling waiting for draft", e);
                    }

                    // Local files are cleaned whether or not the server call succeeded.
                    performJobCleanup(worklistItem, "Suspended");

                    // The session always ends after a cancelled wait.
                    resetDictationUIs(false);
                }
            }
            else if (settingName.Equals("SetAudioPosition"))
            {
                // newValue is the new audio position as an int.
                _recorderController.SetAudioPosition((int)newValue);
            }
            else if (settingName.Equals("Unload"))
            {
                LOG.Info("Unload received");
                // ShuttingDown stops the device handler thread and blocks further input before
                // teardown begins.
                stateSet(CoreStates.ShuttingDown | CoreStates.Unavailable);

                _editorView.PlaybackStop();
                // The login session is shut down before the local teardown.
                _login.Shutdown();
                Unload();
            }
            else if (settingName.Equals("Print"))
            {
                // Print has no state gate; a failure shows dialog 1040.
                WorkItem worklistItem = null;
                lock (_sync)
                {
                    worklistItem = _worklistItems[_worklistItemIndex];
                }

                try
                {
                    _reporting.PrintReport(worklistItem);
                }
                catch (Exception e)
                {
                    LOG.Error("Failed during Printing", e);
                    displayMessageBoxOnVisibleWindow("1040",
                        Dialogs_Errors.c1040Msg,
                        Dialogs_Errors.c1040Title,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1);
                }
            }
            else if (settingName.Equals("ToggleVisibility"))
            {
                // Keyboard shortcut equivalent of the visibility F-key action.
                LOG.Info("Toggle visibility via keyboard shortcut");
                toggleVisibility();
            }
        }

        /// <summary>
        /// Like ActionsContain for the current job, but returns false instead of throwing when
        /// there is no job list, the index is out of range, or the actions are empty.
        /// </summary>
        private bool CurrentWorklistItemContainsAction(WorkItemAction action)
        {
            lock (_sync)
            {
                // Each guard covers a case where indexing or iteration would otherwise fail.
                if (_worklistItems == null || _worklistItemIndex < 0 || _worklistItemIndex > _worklistItems.Count - 1 || _worklistItems[_worklistItemIndex].Actions == null || _worklistItems[_worklistItemIndex].Actions.Length == 0)
                {
                    return false;
                }

                foreach (WorkItemAction wia in _worklistItems[_worklistItemIndex].Actions)
                {
                    if (wia == action)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// True only when the state equals the given value in every bit. Example:
        /// RecordingMode|Unavailable does not equal RecordingMode.
        /// </summary>
        private bool stateEquals(CoreStates state)
        {
            bool ret;
            lock (_sync)
            {
                ret = _coreState == state;
            }
            return ret;
        }
        /// <summary>
        /// True when every bit of the given value is set. Example: RecordingMode|Unavailable
        /// contains Unavailable but not RecordingMode|ReviewMode.
        /// </summary>
        private bool stateContains(CoreStates state)
        {
            bool ret;
            lock (_sync)
            {
                ret = (_coreState & state) == state;
            }
            return ret;
        }

        /// <summary>
        /// Sets the given bits, leaving the others.
        /// </summary>
        private void stateAdd(CoreStates state)
        {
            lock (_sync)
            {
                _coreState |= state;
            }
        }

        /// <summary>
        /// Clears the given bits, leaving the others.
        /// </summary>
        private void stateRemove(CoreStates state)
        {
            lock (_sync)
            {
                _coreState = _coreState & (~state);
            }
        }

        /// <summary>
        /// Replaces the whole state, dropping every flag not included.
        /// </summary>
        private void stateSet(CoreStates state)
        {
            lock (_sync)
            {
                _coreState = state;
            }
        }

        /// <summary>
        /// Null or empty action arrays contain nothing.
        /// </summary>
        public static bool ActionsContain(WorkItemAction[] actions, WorkItemAction action)
        {
            if (actions == null || actions.Length == 0) { return false; }

            foreach (WorkItemAction a in actions)
            {
                if (a == action) { return true; }
            }
            return false;
        }

        #endregion

        #region speechMikeEvent

        /// <summary>
        /// Drains the device-key queue until the core state gains ShuttingDown. It checks every 25
        /// ms and runs one queued action per pass on the current window's thread, so actions run
        /// one at a time in arrival order. An exception is logged and the loop continues.
        /// </summary>
        public void speechmikeHandlerThreadRunner()
        {
            // Unload sets ShuttingDown first, which ends this loop.
            while (!stateContains(CoreStates.ShuttingDown))
            {
                try
                {
                    if (_speechmikeHandlerPool.Count > 0)
                    {
                        MethodInvoker action;
                        // Dequeue happens under the same lock the producers use to enqueue.
                        lock (_sync) { action = _speechmikeHandlerPool.Dequeue(); }
                        // Control.Invoke blocks until the action has run on the window's UI
                        // thread.
                        _currentWindow.Invoke(action);
                    }
                    // At most one action runs per 25 ms pass.
                    Thread.Sleep(25);
                }
                catch (Exception e)
                {
                    LOG.Warn("SpeechMike handler thread exception", e);
                }
            }
        }

        /// <summary>
        /// Entry point for device key events. Off the UI thread the event is queued for the handler
        /// thread; on it, it is handled at once. The closure captures this event's button and
        /// release values.
        /// </summary>
        private void speechMikeController_keyPressed(int button, bool release)
        {
            // The current window decides which thread counts as the UI thread.
            if (_currentWindow.InvokeRequired)
            {
                lock (_sync)
                {
                    // Enqueued under _sync, matching the lock the handler thread uses to dequeue.
                    _speechmikeHandlerPool.Enqueue(delegate
                    {
                        speechMikeController_keyPressed_mainThread(button, release);
                    });
                }
                return;
            }

            // Already on the UI thread, so the event is handled directly.
            speechMikeController_keyPressed_mainThread(button, release);
        }

        /// <summary>
        /// Applies a device button event after a series of gates. Releases handle REC, the four
        /// function keys and a few playback codes; presses handle REC, submit (110) and playback
        /// codes. Gate order matters: the REC held state is recorded before any gate, so even a
        /// suppressed press or release still updates _recordPressed.
        /// </summary>
        private void speechMikeController_keyPressed_mainThread(int button, bool release)
        {
            if (_recorderController.SpeechMikeController != null)
            {
                LOG.Info("speechmike button: " + button + " release: " + release + "\tmode: " +
                    _recorderController.SpeechMikeController.getRecorderMode());
            }

            // DictationStarted and recordButtonDown read _recordPressed to auto-start recording
            // while REC is still held.
            if (button == 109)
            {
                lock (_sync)
                {
                    _recordPressed = !release;
                }
            }

            // Until initialisation ends, or while the worklist view is shown, only the visibility
            // key gets through.
            if (stateContains(CoreStates.Initializing) || (_worklistView.Visible && button != (int)_toggleVisibilityFKey))
            {
                LOG.Info("Suppressing button click since app is either not initialized or worklist is open");
                System.Media.SystemSounds.Beep.Play();
                return;
            }

            // Without an open job, only REC (109) and the function keys 111 to 114 are accepted.
            if ((_worklistItems == null || _worklistItems.Count == 0)
                && (button != 109
                    && button != 111
                    && button != 112
                    && button != 113
                    && button != 114))
            {
                LOG.Info("Suppressing button click since no job is available and the button wasn't the REC button or F buttons");
                System.Media.SystemSounds.Beep.Play();
                return;
            }

            // Buttons are ignored while the live draft is awaited.
            if (stateContains(CoreStates.WaitingForDraft))
            {
                LOG.Info("Suppressing button click since we're waiting for a draft");
                System.Media.SystemSounds.Beep.Play();
                return;
            }

            // Cancelling and shutting down reject every button.
            if (stateContains(CoreStates.Cancelling) || stateContains(CoreStates.ShuttingDown))
            {
                LOG.Info("Suppressing button click since we're cancelling or shutting down");
                System.Media.SystemSounds.Beep.Play();
                return;
            }

            // While busy, the one event let through is a REC release, so a hold-to-record
            // recording can still be stopped.
            if (stateContains(CoreStates.Unavailable))
            {
                if (!(button == 109 && release))
                {
                    LOG.Info("Suppressing button click since the core is currently unavailable");
                    System.Media.SystemSounds.Beep.Play();
                    return;
                }
            }

            // No button acts while a dialog is waiting for an answer.
            if (stateContains(CoreStates.WaitingForInput))
            {
                LOG.Info("Suppressing button click since the core is currently waiting for user input on a dialog");
                System.Media.SystemSounds.Beep.Play();
                return;
            }

            // Release events are handled by this switch and then return.
            if (release)
            {
                switch (button)
                {
                    case 109: speechMikeBtnREC(release); break;

                    // Function-key actions are run on the current window's thread when needed. An
                    // unassigned key's null delegate is invoked as is.
                    case 111: if (_currentWindow.InvokeRequired) { _currentWindow.Invoke(_F1); } else { _F1(); } break;
                    case 112: if (_currentWindow.InvokeRequired) { _currentWindow.Invoke(_F2); } else { _F2(); } break;
                    case 113: if (_currentWindow.InvokeRequired) { _currentWindow.Invoke(_F3); } else { _F3(); } break;
                    case 114: if (_currentWindow.InvokeRequired) { _currentWindow.Invoke(_F4); } else { _F4(); } break;

                    // On release of 101 or 103 the device recorder mode is set to 2; review jobs
                    // stop editor playback, and 103 also stops recorder playback.
                    case 101:
                    case 103:
                        if (_recorderController.SpeechMikeController != null)
                        {
                            _recorderController.SpeechMikeController.setRecorderMode(2);
                        }

                        // Review jobs stop editor playback here instead of touching the recorder.
                        if (!_recordingAvailable)
                        {
                            _editorView.PlaybackStop();
                            break;
                        }

                        if (button == 103) { _recorderController.StopPlaying(); }
                        break;

                    // On release of 104 the device recording type flips between 2 and 1.
                    case 104:
                        if (_recorderController.SpeechMikeController != null)
                        {
                            if (_recorderController.SpeechMikeController.getRecordingType() == 2)
                            {
                                _recorderController.SpeechMikeController.setRecordingType(1);
                            }
                            else
                            {
                                _recorderController.SpeechMikeController.setRecordingType(2);
                            }
                        }
                        break;
                }

                return;
            }

            // Press events.
            switch (button)
            {
                case 109: speechMikeBtnREC(release); break;

                // 110 optionally brings the current window forward, then submits the dictation.
                case 110:
                    if (_editorToFront)
                    {
                        SwitchToThisWindow(_currentWindow.Handle, false);
                    }
                    eolSubmit();
                    break;

                // On press of 101 or 103 the device recorder mode is set to 1; 103 starts recorder
                // playback on recordable jobs, and review jobs in voice edit play the editor's
                // audio.
                case 101:
                case 103:
                    if (_recorderController.SpeechMikeController != null)
                    {
                        _recorderController.SpeechMikeController.setRecorderMode(1);
                    }
                    if (_recordingAvailable && button == 103) { _recorderController.StartPlaying(); }
                    // The editor plays only when voice edit is both on and available.
                    if (!_recordingAvailable && _interactiveMode && _interactiveAvailable)
                    {
                        _editorView.PlaybackPlay();
                    }
                    break;

                // 102 stops editor playback on review jobs.
                case 102:
                    if (!_recordingAvailable)
                    {
                        _editorView.PlaybackStop();
                    }
                    break;

                // 107 and 105 rewind and forward the editor's audio on review jobs.
                case 107:
                    if (!_recordingAvailable) { _editorView.PlaybackRewind(); }
                    break;

                case 105:
                    if (!_recordingAvailable) { _editorView.PlaybackForward(); }
                    break;

                // 106 and 108 resume editor playback on review jobs and then try the recorder,
                // which may have no audio.
                case 106:
                case 108:
                    if (!_recordingAvailable)
                    {
                        _editorView.PlaybackPlay();
                    }

                    // A recorder with nothing to play may throw here, so the error is logged as a
                    // warning.
                    try
                    {
                        _recorderController.StartPlaying();
                    }
                    catch (Exception e)
                    {
                        LOG.Warn("Error while trying to press PLAY after release of RWD. Likely no audio to play",e);
                    }
                    break;

                // A 104 press does nothing; its action happens on release.
                case 104:
                    break;
            }
        }

        /// <summary>
        /// Starts or stops recording for a REC press or release, for both the recorder and voice
        /// edit. In hold mode, a press starts and a release stops. In standard mode, a release
        /// starts when nothing is recording and the next press stops. Example: release, recording
        /// starts; press, it stops; the following release stops again.
        /// </summary>
        private void speechMikeBtnREC(Boolean release)
        {
            // A press is ignored while busy; a release still goes through so a recording can be
            // stopped.
            if (stateContains(CoreStates.Unavailable) && !release)
            {
                LOG.InfoFormat("REC button pressed but core is unavailable. release:{0}", release);
                return;
            }
            // The core stays blocked until this method finishes.
            stateAdd(CoreStates.Unavailable);

            LOG.Debug("entered btnRec " + release);

            // With a job open but neither recording nor voice edit available, REC is ignored.
            lock (_sync)
            {
                if (_worklistItems != null && _worklistItems.Count > 0 && !_recordingAvailable && !_interactiveMode)
                {
                    LOG.Info("ignoring press since recording isn't available");
                    stateRemove(CoreStates.Unavailable);
                    return;
                }
            }

            bool waitingForBeep = false;
            lock (_sync)
            {
                waitingForBeep = _waitingForBeep;
            }

            // While the beep is awaited, a press shows "Wait for beep" and a release clears it;
            // otherwise the message is cleared.
            if (waitingForBeep)
            {
                if (release)
                {
                    _miniView.SetMessage(null, false);
                    _editorView.SetMessage(null, false);
                }
                else
                {
                    _editorView.SetMessage("Wait for beep", false);
                    _miniView.SetMessage("Wait for beep", false);
                }
            }
            else
            {
                _miniView.SetMessage(null, false);
                _editorView.SetMessage(null, false);
            }

            // Read once and used by the press branch below.
            bool holdToRecord = false;
            lock (_sync)
            {
                holdToRecord = _holdToRecord;
            }
            bool nocond = false;
            // A release stops when hold mode is on or a recording is running. Otherwise it starts
            // one, which is standard mode's first toggle.
            if (release)
            {
                // Either condition means this release should stop capture.
                bool htr = false;
                lock (_sync)
                {
                    htr = _holdToRecord || _currentlyRecording;
                }

                if (htr)
                {
                    _audioMonitorController.MonitorRecording(false);

                    bool ia = false;
                    lock (_sync)
                    {
                        _currentlyRecording = false;
                        ia = (_interactiveMode && _interactiveAvailable);
                    }

                    // In voice edit the recognizer stops. If that fails, voice edit is disabled
                    // for good and dialog 1041 is shown.
                    if (ia)
                    {
                        try
                        {
                            _localRecognizerController.StopRecording();
                        }
                        catch (Exception e)
                        {
                            LOG.Error("Failed to call StopRecording on localrec", e);
                            _editorView.DisableInteractive();
                            _editorView.SetInteractive(false);
                            lock (_sync)
                            {
                                _interactiveAvailable = false;
                                _interactiveMode = false;
                            }
                            displayMessageBoxOnVisibleWindow(
                                "1041",
                                Dialogs_Errors.c1041Msg,
                                Dialogs_Errors.c1041Title,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error,
                                MessageBoxDefaultButton.Button1);
                        }
                    }
                    else
                    {
                        // Outside voice edit the recorder stops.
                        _recorderController.StopRecording();
                    }
                }
                else
                {
                    // A release in standard mode with nothing recording starts a recording.
                    nocond = true;
                }
            }
            else if (holdToRecord)
            {
                // A press in hold mode starts a recording.
                nocond = true;
            }

            // Marks recording as running before the start, so the next standard-mode press stops
            // it.
            if (nocond)
            {
                lock (_sync)
                {
                    _currentlyRecording = true;
                }

                LOG.Debug("calling button down " + release);
                try
                {
                    recordButtonDown();
                }
                catch (Exception e)
                {
                    LOG.Error("Error in recordButtonDown", e);
                }
            }
            else if (_currentlyRecording)
            {
                // A standard-mode press while recording stops it.
                _recorderController.StopRecording();
            }

            // Unavailable is cleared even if it was set before this call.
            stateRemove(CoreStates.Unavailable);
        }

        /// <summary>
        /// Subscribes the device button and connection events of the recorder's SpeechMike
        /// controller once; without a controller there is no device input.
        /// </summary>
        private void speechMikeConnect()
        {
            // The static lock serialises callers, so only one subscription can happen.
            lock (_speechMikeConnectSync)
            {
                ISpeechMikeHandler handler = _recorderController.SpeechMikeController;
                if (handler == null)
                {
                    LOG.Warn("No SpeechMike controller to connect to");
                    return;
                }
                // The first successful call subscribes, and the filled fields make later calls add
                // nothing.
                if (keyPressedEventHandler == null)
                {
                    keyPressedEventHandler = new _IDeviceHandlerEvents_keyPressedEventHandler(speechMikeController_keyPressed);
                    deviceConnectionChangeEventHandler = new _IDeviceHandlerEvents_deviceConnectionChangeEventHandler(speechMikeController_deviceConnectionChange);
                    handler.keyPressed += keyPressedEventHandler;
                    handler.deviceConnectionChange += deviceConnectionChangeEventHandler;
                }
            }
        }

        /// <summary>
        /// Connection changes are only logged; nothing is re-enabled or reset here.
        /// </summary>
        private void speechMikeController_deviceConnectionChange(Boolean disconnected)
        {
            LOG.InfoFormat("Speechmike connection change: {0}", disconnected);
        }

        #endregion

        #region dictaphoneEvent
        /// <summary>
        /// The recorder is ready again, so the beep wait ends and both views' messages clear.
        /// </summary>
        private void recorderController_RecorderAvailable(object o)
        {
            LOG.Debug("Recorder Available event received (means audio position moved)");
            lock (_sync)
            {
                _waitingForBeep = false;
            }
            _editorView.SetMessage(null, false);
            _miniView.SetMessage(null, false);
        }

        /// <summary>
        /// Switches a job that was waiting for its live draft into review mode. The draft goes into
        /// the report and the editor, and decrypted audio is attached when it has already arrived.
        /// Voice edit is switched on and the editor is shown and optionally focused. Drafts
        /// arriving in any other state are logged and dropped.
        /// </summary>
        private void recorderController_DraftAvailable(object sender, string draft)
        {
            // Only a job that is waiting for its draft accepts one.
            if (stateContains(CoreStates.WaitingForDraft))
            {
                lock (_sync)
                {
                    // ReviewMode is set before anything else, so an AudioDecrypted event from here
                    // on goes straight to the editor.
                    stateSet(CoreStates.ReviewMode);
                    stateAdd(CoreStates.Unavailable);

                    LOG.Debug("Draft Available event received");
                    // The report's content becomes the draft, and the session counts as closed.
                    _worklistItems[_worklistItemIndex].Report.Content = draft;
                    _isNewJob = true;
                    _currentlyRecording = false;
                }

                _editorView.SetMessage(null, false);
                _miniView.SetMessage(null, false);
                
                // The waiting indicators in both views are turned off.
                _miniView.ToggleWaitingForDraft(false);
                _editorView.ToggleWaitingForDraft(false);

                _editorView.SetDraft(draft);
                // Unavailable stays set while the editor is prepared; the final stateSet below
                // clears it.
                stateSet(CoreStates.ReviewMode | CoreStates.Unavailable);

                bool aController = false;
                lock (_sync)
                {
                    // Audio already decrypted is attached only if its location contains this job's
                    // id. Otherwise AudioDecrypted will attach it now that ReviewMode is set.
                    aController = _audioConverted && _audioLocation.Contains(EvnoRex.Cds.Util.WorkItemUtil.RetrieveId(_worklistItems[_worklistItemIndex]));
                }

                // The parked audio is attached to the editor.
                if (aController)
                {
                    _editorView.SetAudio(_audioIStream);
                    LOG.Info("Setting audio from DraftAvailable event");                    
                }
                else
                {
                    LOG.Info("recorderController_DraftAvailable: unable to set audio yet");
                }

                // Review after a live draft opens in voice edit if the job allows updates.
                setInteractive(true);

                setEditorUINavButtons();
                _miniView.SetVisible(false);
                _editorView.SetVisible(true);

                // Application.DoEvents lets pending window messages, such as the editor being
                // shown, be processed before focus is switched to it.
                if (_editorToFront)
                {
                    // Processes queued window messages on this thread before the focus switch.
                    Application.DoEvents();
                    if (_editorView.InvokeRequired)
                    {
                        _editorView.Invoke((MethodInvoker)delegate
                        {
                            SwitchToThisWindow(_editorView.Handle, false);
                        });
                    }
                    else
                    {
                        SwitchToThisWindow(_editorView.Handle, false);
                    }
                }

                // The editor becomes the current window, and the state settles to plain
                // ReviewMode.
                lock (_sync)
                {
                    _currentWindow = _editorView;
                    stateSet(CoreStates.ReviewMode);
                }
            }
            else
            {
                LOG.Info("Received draft but the state wasn't 'WaitingForDraft'");
            }
        }

        /// <summary>
        /// Shows a failure message in both views while a job is loading, recording or waiting for a
        /// draft. The capture-state event decides what happens to the job.
        /// </summary>
        private void recorderController_LiveJobFailed(object sender)
        {
            // Outside these states the failure is not shown.
            bool cond = stateContains(CoreStates.LoadingNewJob)
                    || stateContains(CoreStates.RecordingMode)
                    || stateContains(CoreStates.WaitingForDraft);


            if (cond)
            {
                LOG.Error("Live job failed event received");
                _miniView.ToggleWaitingForDraft(false);
                _editorView.ToggleWaitingForDraft(false);
                _editorView.SetMessage("The live job failed", true);
                _miniView.SetMessage("The live job failed", true);
            }
        }

        /// <summary>
        /// Stores the server's job id on the current report and saves it with cause
        /// SystemInitiated, but only while waiting for a draft or reviewing.
        /// </summary>
        private void recorderController_JobReady(object o, string id)
        {
            LOG.Debug("Job Ready event received: " + id);
            bool cond = stateContains(CoreStates.WaitingForDraft) || stateContains(CoreStates.ReviewMode);

            if (cond)
            {
                WorkItem workItem = null;
                lock (_sync)
                {
                    workItem = _worklistItems[_worklistItemIndex];
                }

                // The id is stored before the save so the server copy records it; a save failure
                // is only logged.
                workItem.Report.CdsJobId = id;
                try
                {
                    _reporting.SaveReport(workItem, SaveCause.SystemInitiated);
                }
                catch(Exception e)
                {
                    LOG.Error("SaveReport failed. ReceivedDraft",e);
                }
            }
        }

        /// <summary>
        /// The recorder could not start the dictation: the user sees dialog 1042 and the half-open
        /// session is cancelled.
        /// </summary>
        private void recorderController_JobInitializationFailed(object o, Exception ex)
        {
            LOG.Error("The recorder was unable to initialze.", ex);
            displayMessageBoxOnVisibleWindow("1042",
                Dialogs_Errors.c1042Msg,
                Dialogs_Errors.c1042Title,
                MessageBoxButtons.OK,
                MessageBoxIcon.Error,
                MessageBoxDefaultButton.Button1);
            
            // Cancel may itself fail after a failed start; that failure is only logged.
            try
            {
                _recorderController.CancelDictation();
            }
            catch(Exception e)
            {
                LOG.Info("Failed on CancelDictation -- an effort to cleanup after a failed initialization",e);
            }
        }

        /// <summary>
        /// The recorder session is gone, so loadNewJob may load the next job and REC is no longer
        /// treated as recording.
        /// </summary>
        private void recorderController_DictationCancelled(object sender)
        {
            LOG.Debug("Dictation Cancelled event received");
            lock (_sync)
            {
                _isNewJob = true;
                _currentlyRecording = false;
            }
        }

        /// <summary>
        /// After a submission, the next record press on this job starts a new session.
        /// </summary>
        private void recorderController_DictationSubmitted(object sender)
        {
            LOG.Debug("Dicatation Submitted event received");
            lock (_sync)
            {
                _isNewJob = true;
            }
        }

        /// <summary>
        /// The recorder session is ready. Messages clear, the level meter follows the recorder, and
        /// recording starts at once if REC is held or standard mode was already toggled on. Voice
        /// edit sessions skip the auto-start.
        /// </summary>
        private void recorderController_DictationStarted(object sender)
        {
            // Late starts during cancel or shutdown are ignored.
            if (stateContains(CoreStates.Cancelling) || stateContains(CoreStates.ShuttingDown)) { return; }
            LOG.Debug("DictationStarted event received");

            try
            {
                _editorView.SetMessage(null, false);
                _miniView.SetMessage(null, false);

                bool ia = false;
                lock (_sync)
                {
                    ia = _interactiveMode;
                }

                // Voice edit uses the recognizer's audio, so the recorder source is only set
                // outside it.
                if (!ia)
                {
                    // The level meter follows the recorder's audio source.
                    _audioMonitorController.Source = _recorderController.AudioSource;

                    bool rp = false;
                    bool hr = false;
                    lock (_sync)
                    {
                        rp = _recordPressed;
                        hr = !_holdToRecord && _currentlyRecording;
                    }

                    // account for holdToRecord being off.
                    if (rp || hr)
                    {
                        // The auto-start happens only when a device controller exists.
                        if (_recorderController.SpeechMikeController != null)
                        {
                            LOG.Info("Auto-pressing the REC button after DictationStarted");
                            _recorderController.StartRecording();
                        }
                    }
                }
            }
            catch(Exception e)
            {
                // The nav refresh is skipped when the start was interrupted.
                LOG.Error("error in DictationStarted: likely cancelled job in middle of preparation", e);
                return;
            }
            // The nav buttons are refreshed after a successful start.
            setEditorUINavButtons();
        }

        /// <summary>
        /// Receives decrypted audio. In review mode it goes straight to the editor; otherwise the
        /// stream is parked for DraftAvailable. Location and flag are recorded in both cases.
        /// </summary>
        private void recorderController_AudioDecrypted(object o, string location, object istream)
        {
            bool srev = false;
            lock (_sync)
            {
                _audioConverted = true;
                // A null location is stored as "", so the Contains check in DraftAvailable never
                // sees null.
                _audioLocation = location ?? "";
                srev = stateContains(CoreStates.ReviewMode);
            }

            // In review mode the editor takes the audio immediately.
            if (srev)
            {
                _editorView.SetAudio(istream);
                LOG.Info("Setting audio to editor from AudioConverted event");
                return;
            }

            LOG.Info("recorderController_AudioDecrypted: unable to set audio yet");                

            // The stream must be a COM IStream; the cast throws otherwise.
            lock (_sync)
            {
                _audioIStream = (System.Runtime.InteropServices.ComTypes.IStream)istream;
            }
        }

        /// <summary>
        /// Copies the recorder's audio file for job id into
        /// TEMP_DIR\&lt;folder&gt;\&lt;id&gt;\&lt;id&gt;.es, overwriting any earlier copy, and
        /// points the current report's AudioURIs at the copy. Without a recorder file it returns
        /// null and changes nothing.
        /// </summary>
        private string manageAudioFile(string id,string folder)
        {
            string loc = _recorderController.GetESFileLocation(id);
            // No recorded audio means there is nothing to copy.
            if (loc == null)
            {
                return null;
            }

            // The trailing separator makes FileInfo.Directory the id folder itself, which is
            // created if missing.
            FileInfo path = new FileInfo(string.Format("{0}\\{1}\\{2}\\", TEMP_DIR, folder, id));
            if (!path.Directory.Exists)
            {
                Directory.CreateDirectory(path.Directory.FullName);
            }
            
            // Example: id 123 in folder Suspended gives TEMP_DIR\Suspended\123\123.es.
            string ret = string.Format("{0}\\{1}.es", path.Directory, id);
            // The true argument lets a later copy replace an earlier one.
            File.Copy(loc, ret,true);

            lock (_sync)
            {
                // The report now refers to the copy, not the recorder's own file.
                _worklistItems[_worklistItemIndex].Report.AudioURIs = new string[] { ret };
            }

            return ret;
        }

        /// <summary>
        /// Handles the capture result of a submitted job and picks the next step from the result
        /// and the live/batch mode. It first re-posts itself asynchronously onto the editor's UI
        /// thread with BeginInvoke, and acts only while waiting for a draft or reviewing.
        /// </summary>
        private void recorderController_CaptureJobStateChange(object o, JobResults result)
        {
            // BeginInvoke returns immediately; the handler runs later on the editor's thread.
            if (_editorView.InvokeRequired)
            {
                _editorView.BeginInvoke((MethodInvoker)delegate()
                {
                    recorderController_CaptureJobStateChange(o, result);
                });
                return;
            }

            // Results arriving in any other state are dropped.
            bool cond = stateContains(CoreStates.WaitingForDraft) || stateContains(CoreStates.ReviewMode);
            if (cond)
            {
                string id = "";
                bool wasLive = false;

                // The session closes, and the live flag and job id are read under one lock.
                lock (_sync)
                {
                    _isNewJob = true; _currentlyRecording = false; wasLive = _liveMode;
                    id = EvnoRex.Cds.Util.WorkItemUtil.RetrieveId(_worklistItems[_worklistItemIndex]);
                }

                // The audio is copied to Suspended in every branch, so it survives whatever
                // happens next.
                string audioloc = manageAudioFile(id, "Suspended");

                // A live success just starts decryption; DraftAvailable and AudioDecrypted finish
                // the job.
                if (result == JobResults.SUCCEEDED && wasLive)
                {
                    _recorderController.DecryptAudioThreadStart(audioloc);
                    return;
                }

                // Every other outcome blocks input until it is resolved.
                stateAdd(CoreStates.Unavailable);

                _miniView.ToggleWaitingForDraft(false);
                _editorView.ToggleWaitingForDraft(false);

                // A batch job whose capture worked, or whose live part failed, ends the session.
                // The live failure first cancels the recorder.
                if (!wasLive && (result == JobResults.SUCCEEDED || result == JobResults.LIVEFAIL))
                {
                    if (result == JobResults.LIVEFAIL)
                    {
                        LOG.Warn("Live job has failed on a batch job, about to attempt to submit draft to batch system");
                        _recorderController.CancelDictation();
                    }
                    resetDictationUIs(false);
                }
                else if (result == JobResults.LOCALFAIL && wasLive)
                {
                    // The live draft still comes, but the local copy failed: Send To and Suspend
                    // are disabled, the user is warned, and the server is told whether the folder
                    // failed the write test.
                    LOG.Warn("local failed but live succeeded.");

                    // Disables the paths that depend on the local audio copy.
                    _editorView.EnableSendToMTAndSuspend(false);
                    displayMessageBoxOnVisibleWindow("1043",
                        Dialogs_Errors.c1043Msg,
                        Dialogs_Errors.c1043Title,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);

                    // testJobFolderPermissions returns true on failure, including for a null or
                    // empty path.
                    if (testJobFolderPermissions(_recorderController.GetESDirectoryLocation(id)))
                    {
                        _reporting.ErrorNotification(id, "A failure occurred while attempting to write the audio file via the localStorageAction.  It is definitely a permissions problem.(live succeeded and the doctor was given the option to sign his draft)", null);
                    }
                    else
                    {
                        _reporting.ErrorNotification(id, "A failure occurred while attempting to write the audio file via the localStorageAction.  It is not a permissions problem. (live succeeded and the doctor was given the option to sign his draft)", null);
                    }
                    // Voice edit is switched on so the draft can still be worked on.
                    setInteractive(true);

                }
                else if (result == JobResults.COMPLETEFAIL || (result == JobResults.LOCALFAIL && !wasLive))
                {
                    // Nothing usable was produced: the user sees an error, the server is notified,
                    // the recorder is cancelled and the session ends.
                    LOG.Warn("Both live and batch have failed.");
                    displayMessageBoxOnVisibleWindow("1044",
                        Dialogs_Errors.c1044Msg,
                        Dialogs_Errors.c1044Title,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1);

                    if (testJobFolderPermissions(_recorderController.GetESDirectoryLocation(id)))
                    {
                        _reporting.ErrorNotification(id, "A failure occurred while attempting to write the audio file via the localStorageAction.  It is definitely a permissions problem.", null);
                    }
                    else
                    {
                        _reporting.ErrorNotification(id, "A failure occurred while attempting to write the audio file via the localStorageAction.  It is not a permissions problem.", null);
                    }

                    // The failed session is cancelled before the reset.
                    _recorderController.CancelDictation();

                    resetDictationUIs(false);
                }
                else if (result == JobResults.LIVEFAIL && wasLive)
                {
                    // The live path failed, so the job is resent for batch transcription with the
                    // editor's current text, and the session ends whatever the outcome.
                    LOG.Warn("Live job failed. Attempting to send to batch");
                    WorkItem worklistItem = null;
                    lock (_sync)
                    {
                        worklistItem = _worklistItems[_worklistItemIndex];
                    }


                    // The editor's text replaces the content only when non-empty, as in updateJob.
                    string content = _editorView.GetEditorXml();
                    if (!String.IsNullOrEmpty(content))
                    {
                        worklistItem.Report.Content = content;
                    }

                    try
                    {
                        // Local files are cleaned only after a successful batch hand-off.
                        _reporting.BatchTranscribeReport(worklistItem);
                        performJobCleanup(worklistItem,"Suspended");
                        displayMessageBoxOnVisibleWindow("1045",
                            Dialogs_Errors.c1045Msg,
                            Dialogs_Errors.c1045Title,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information,
                            MessageBoxDefaultButton.Button1);
                    }
                    catch (HandledException he)
                    {
                        LOG.Error("Live upload failed and then so did the batch submission. Handled by the workflow", he);
                    }
                    catch(Exception e)
                    {
                        LOG.Error("Live upload failed and then so did the batch submission",e);
                        displayMessageBoxOnVisibleWindow("1046",
                        Dialogs_Errors.c1046Msg,
                        Dialogs_Errors.c1046Title,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information,
                        MessageBoxDefaultButton.Button1);

                        _reporting.ErrorNotification(id, "Failed to receive the live draft. Then the automatic submission to batch failed as well", e);
                    }

                    // The recorder is cancelled and the session ends whether or not the batch
                    // hand-off worked.
                    _recorderController.CancelDictation();
                    resetDictationUIs(false);
                }

                // Cleared at the end of every non-live-success branch.
                stateRemove(CoreStates.Unavailable);
            }
        }

        /// <summary>
        /// Shows recorder alerts in both views as warnings. Alert 210 is ignored without a message;
        /// unlisted codes are ignored too.
        /// </summary>
        private void recorderController_AudioAlert(object source, int alert)
        {
            if (alert == 203) // data loss
            {
                LOG.Debug("Data loss occurring");
                _editorView.SetMessage("Data loss occurring", true);
                _miniView.SetMessage("Data loss occurring", true);
            }
            else if (alert == 210)
            {
                // This alert returns early with nothing shown or logged.
                return;
            }
            else if (alert == 212)
            {
                LOG.Debug("Recording gain too low");
                _editorView.SetMessage("Recording gain too low", true);
                _miniView.SetMessage("Recording gain too low", true);
            }
            else if (alert == 213) // high background noise
            {
                LOG.Debug("Excessive background noise");
                _editorView.SetMessage("Excessive background noise", true);
                _miniView.SetMessage("Excessive background noise", true);
            }
        }

        /// <summary>
        /// Called when the recorder gains or loses audio. It refreshes the nav buttons (except
        /// while cancelling) and the submit buttons. When the editor has no playback of its own, it
        /// sets the five recorder playback buttons from hasAudio, with the third following the
        /// recording state.
        /// </summary>
        private void recorderController_RecorderHasAudio(object sender, bool hasAudio)
        {
            // While cancelling, the job list may be cleared before this arrives, so the refresh is
            // skipped.
            if (!stateContains(CoreStates.Cancelling))
            {
                setEditorUINavButtons();
            }

            // Submit is possible only with audio.
            _editorView.EnableSubmitAudioBtn(hasAudio);
            _miniView.EnableSubmitAudioBtn(hasAudio);

            // Editor playback, when present, owns the playback buttons, and they are left alone.
            if (!_editorView.PlaybackAvailable())
            {
                bool recen = false;
                lock (_sync)
                {
                    if (stateContains(CoreStates.WaitingForDraft))
                    {
                        recen = false;
                    }
                    else
                    {
                        recen = _recordingAvailable;
                    }
                }

                // Example: hasAudio true on a recordable job enables all five; while waiting for a
                // draft the third stays off.
                _miniView.PlaybackButtonsEnabled(hasAudio, hasAudio, recen, hasAudio, hasAudio);
                _editorView.PlaybackButtonsEnabled(hasAudio, hasAudio, recen, hasAudio, hasAudio);
            }
        }
        #endregion

        /// <summary>
        /// Submits the recorded dictation. Live mode waits for the draft: the state becomes
        /// WaitingForDraft, the text is saved with cause EOL and recording is switched off. Batch
        /// mode hands the job to submitBatchJob and ends the session. It does nothing without an
        /// open job, a started dictation and captured audio.
        /// </summary>
        private void eolSubmit()
        {
            WorkItem worklistItem = null;

            bool hasIndex = false;
            bool liveMode = false;
            lock (_sync)
            {
                // The recorder must be at or past DictationStarted and hold audio; otherwise the
                // submit is ignored.
                hasIndex = _worklistItems != null && _worklistItems.Count > 0 && _worklistItems[_worklistItemIndex] != null
                    && _recorderController.RecorderState >= RecorderStates.DictationStarted && _recorderController.ContainsAudio;
                liveMode = _liveMode;
            }

            if (hasIndex)
            {
                // Batch submission needs the attending now; the live path does not call this
                // check.
                if (!liveMode)
                {
                    enforceAttendingSet();
                }

                // An audible cue confirms the submit, and the playback buttons are disabled.
                System.Media.SystemSounds.Beep.Play();
                _editorView.PlaybackButtonsEnabled(false, false, false, false, false);
                _miniView.PlaybackButtonsEnabled(false, false, false, false, false);

                // The session counts as closed from this point.
                lock (_sync)
                {
                    _isNewJob = true;
                }

                // Live mode submits and waits for the draft in place.
                if (liveMode)
                {
                    LOG.Info("Submitting live audio to cds");
                    // Replacing the state with WaitingForDraft alone suppresses buttons until
                    // DraftAvailable or the capture result arrives.
                    stateSet(CoreStates.WaitingForDraft);
                    _editorModificationsTimer.Stop();

                    _editorView.ToggleWaitingForDraft(true);
                    _miniView.ToggleWaitingForDraft(true);

                    _editorView.SetMessage("Waiting for live draft", false);
                    _miniView.SetMessage("Waiting for live draft", false);

                    // The dictation is submitted before the editor text is saved.
                    _recorderController.SubmitDictation();

                    worklistItem = null;
                    lock (_sync)
                    {
                        worklistItem = _worklistItems[_worklistItemIndex];
                    }

                    string content = _editorView.GetEditorXml();
                    if (!String.IsNullOrEmpty(content))
                    {
                        worklistItem.Report.Content = content;
                    }
                    
                    try
                    {
                        // The editor's text is saved with cause EOL; a failure is only logged.
                        _reporting.SaveReport(worklistItem, SaveCause.EOL);
                    }
                    catch (Exception e) 
                    {
                        LOG.Error("SaveReport failed, EOL", e);
                    }                

                    // No further recording on this job while the draft is pending.
                    lock (_sync)
                    {
                        _recordingAvailable = false;
                    }
                }
                else
                {
                    // The batch job is submitted and the session ends whatever the outcome.
                    submitBatchJob();
                    resetDictationUIs(false);
                }
            }
        }

        /// <summary>
        /// Hands the current job to batch transcription. The audio is copied to
        /// TEMP_DIR\Batch\&lt;id&gt; first, then the recorder session is cancelled, the text saved,
        /// the job submitted and the Batch folder cleaned. Failures are reported, but the caller
        /// resets the views regardless.
        /// </summary>
        private void submitBatchJob()
        {
            LOG.Info("Submitting batch audio");
            WorkItem worklistItem = null;
            bool recordingAvailable = false;
            String id="";
            
            lock (_sync)
            {
                worklistItem = _worklistItems[_worklistItemIndex];
                recordingAvailable = !stateContains(CoreStates.ReviewMode);
                id=EvnoRex.Cds.Util.WorkItemUtil.RetrieveId(worklistItem);                
            }
            try
            {
                // The copy is made while the recorder still holds the audio, before it is
                // cancelled.
                manageAudioFile(id, "Batch");

                // Outside review mode any open session with audio is cancelled, since its audio is
                // now in the copy.
                if (recordingAvailable && _recorderController.ContainsAudio)
                {
                    _recorderController.CancelDictation();
                }

                // The editor text is copied into the report and saved before submission.
                updateJob();
                saveReport(SaveCause.Release);

                // The report now points at the Batch copy through the AudioURIs that
                // manageAudioFile set.
                _reporting.BatchTranscribeReport(worklistItem);
                // The Batch folder is removed after a successful hand-off.
                performJobCleanup(worklistItem,"Batch");
            }
            catch (HandledException he)
            {
                LOG.Error("BatchTranscribeReport failed. Handled by workflow", he);
            }
            catch (Exception e)
            {
                LOG.Error("BatchTranscribeReport failed", e);
                displayMessageBoxOnVisibleWindow("1047",
                    Dialogs_Errors.c1047Msg,
                    Dialogs_Errors.c1047Title,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
                _reporting.ErrorNotification(EvnoRex.Cds.Util.WorkItemUtil.RetrieveId(worklistItem), "Job failed to be submitted via batch to transcription.", e);
            }
        }

        /// <summary>
        /// Starts capture for a record press. In voice edit with the editor shown, the recognizer
        /// records. Otherwise, on the first press for a job, a recorder session is opened (saving
        /// the text first) and recording starts if REC is held or standard mode is on. From the
        /// idle worklist it refreshes the worklist instead; in any other case it just starts
        /// recording.
        /// </summary>
        private void recordButtonDown()
        {
            LOG.Debug("entered recbuttondown");
            bool ia = false;
            lock (_sync)
            {
                ia = _interactiveMode && _interactiveAvailable;
            }

            // The recognizer records only in voice edit and only while the editor is shown.
            if (ia && _editorView.Visible)
            {
                try
                {
                    string localHomeDir = TEMP_DIR + "storageManager\\";
                    _localRecognizerController.StartRecording(localHomeDir);
                }
                catch (Exception e)
                {
                    LOG.Error("Failed to call StartRecording on localrec", e);
                    lock (_sync)
                    {
                        _interactiveAvailable = false;
                        _interactiveMode = false;
                    }
                    try
                    {
                        _editorView.DisableInteractive();
                        _editorView.SetInteractive(false);
                    }
                    catch (Exception e2)
                    {
                        LOG.Warn("Failed to disable voice edit on the editor window.  This is likely ignorable and should be fine on the next job",e2);
                    }
                    
                    displayMessageBoxOnVisibleWindow("1048",
                        Dialogs_Errors.c1048Msg,
                        Dialogs_Errors.c1048Title,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                // Loading, cancelling or shutdown means the recorder is not ready, so the press is
                // dropped before the level meter is switched on.
                lock (_sync)
                {
                    // loadNewJob calls this after replacing the state without LoadingNewJob, so
                    // its call gets through.
                    if (stateContains(CoreStates.LoadingNewJob) || stateContains(CoreStates.Cancelling) || stateContains(CoreStates.ShuttingDown))
                    {
                        LOG.Debug("leaving recbuttondown since not ready " + _coreState);
                        return;
                    }
                }

                bool mustinit = false;
                bool rpress = false;
                lock (_sync)
                {                
                    // The first press of a recordable job opens the session.
                    mustinit = _worklistItems != null && _isNewJob && !stateContains(CoreStates.Cancelling) && _recordingAvailable;
                    // With no job open and the worklist current in an idle state, the press
                    // refreshes the worklist instead.
                    rpress = ((object)_currentWindow == (object)_worklistView) && _worklistItems == null && stateContains(CoreStates.Idle);                
                }

                // The flag is cleared before the session starts, so a second press or a repeated
                // loadNewJob does not open another.
                if (mustinit)
                {
                    LOG.Debug("First press of Record button");
                    // _isNewJob is cleared before StartDictation runs.
                    lock (_sync)
                    {
                        _isNewJob = false;
                    }

                    WorkItem worklistItem = null;

                    bool holdodear = false;
                    lock (_sync)
                    {
                        worklistItem = _worklistItems[_worklistItemIndex];
                        holdodear = _recordPressed || !_holdToRecord;
                    }

                    try
                    {
                        try
                        {
                            // The editor's text is saved with cause RecordingInitiated before the
                            // recorder starts; a save failure is only logged.
                            string content = _editorView.GetEditorXml();
                            if (!String.IsNullOrEmpty(content))
                            {
                                worklistItem.Report.Content = content;
                            }
                            try
                            {
                                _reporting.SaveReport(worklistItem, SaveCause.RecordingInitiated);
                            }
                            catch (Exception ex)
                            {
                                LOG.Error("SaveReport failed, RecordingInitiated",ex);
                            }

                            // StartDictation receives the report content just saved.
                            _recorderController.StartDictation(worklistItem, worklistItem.Report.Content);

                            // The held and standard flags are re-read because REC may have been
                            // released while StartDictation ran.
                            lock (_sync)
                            {
                                holdodear = _recordPressed || !_holdToRecord;
                            }

                            // Recording starts straight away when REC is still held or standard
                            // mode is on.
                            if (holdodear)
                            {
                                LOG.Info("Auto-pressing the REC button after StartDictation returned");
                                _recorderController.StartRecording();
                                lock (_sync) { _currentlyRecording = true; }
                            }
                        }
                        catch (Exception e)
                        {
                            // Cancelling blocks buttons and callbacks while the failed session is
                            // torn down.
                            stateSet(CoreStates.Cancelling | CoreStates.Unavailable);

                            _recorderController.CancelDictation();

                            LOG.Error("Failed to initialize recorder", e);
                            _editorView.SetMessage("Failed to initialize recorder", true);
                            _miniView.SetMessage("Failed to initialize recorder", true);

                            // The exception text picks the dialog: 1049 when it contains the
                            // device-open message, 1050 for any other failure.
                            if (e.ToString().Contains("resume couldn't open recording device"))
                            {
                                _reporting.ErrorNotification(EvnoRex.Cds.Util.WorkItemUtil.RetrieveId(worklistItem), "Could not open recording device. This usually means that the SpeechMike is set as your default audio device", e);
                                displayMessageBoxOnVisibleWindow("1049",
                                    Dialogs_Errors.c1049Msg,
                                    Dialogs_Errors.c1049Title,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error,
                                    MessageBoxDefaultButton.Button1);
                            }
                            else
                            {
                                displayMessageBoxOnVisibleWindow("1050",
                                    Dialogs_Errors.c1050Msg,
                                    Dialogs_Errors.c1050Title,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error,
                                    MessageBoxDefaultButton.Button1);
                            }
                            // The session ends, and the return below skips the level monitoring.
                            resetDictationUIs(false);

                            return;
                        }
                    }
                    finally
                    {
                        // Runs after both success and failure, so the level meter follows the
                        // recorder's current source.
                        _audioMonitorController.Source = _recorderController.AudioSource;
                    }
                }
                else if (rpress)
                {
                    // A REC press with no job open refreshes the worklist.
                    _worklist.Refresh();
                }
                else
                {
                    LOG.Debug("recbuttondown just start recording");
                    // A session already exists, so recording resumes in it.
                    _recorderController.StartRecording();
                }
            }

            // Reached after the voice edit path and the recorder paths that did not return early.
            _audioMonitorController.MonitorRecording(true);
        }

        /// <summary>
        /// Turns voice edit on or off for the current job. It refuses when voice edit is
        /// unavailable or the job lacks UpdateReport. Turning it on discards an active recorder
        /// session, disables the device and feeds the meter from the recognizer. Turning it off
        /// re-enables the device with codes 110, 109 and 103 passed to setEnabled2(false, …) and
        /// feeds the meter from the recorder.
        /// </summary>
        private void setInteractive(bool interactive)
        {
            // The availability flag is read under _sync before anything else is touched.
            lock (_sync)
            {
                if (!_interactiveAvailable)
                {
                    return;
                }
            }

            // Jobs without UpdateReport cannot be edited, so the mode is left unchanged.
            if (!CurrentWorklistItemContainsAction(WorkItemAction.UpdateReport))
            {
                LOG.Info("UpdateReport action is not set, not enabling voice edit");
                return;
            }

            // In recording mode, an active recorder session is cancelled and its audio discarded
            // before the editor switches.
            if (_recorderController.RecorderState >= RecorderStates.DictationPreparing && stateContains(CoreStates.RecordingMode))
            {
                LOG.Info("Clearing out audio from capture to turn on voice edit");
                _recorderController.CancelDictation();
            }

            // The editor reports whether voice edit can actually run; that answer becomes the
            // availability flag.
            bool available = _editorView.SetInteractive(interactive);
            // The mode is on only when it was requested and the editor said it was available.
            lock (_sync)
            {
                _interactiveAvailable = available;
                _interactiveMode = interactive && _interactiveAvailable;
            }

            // Read without the lock, after it was just written under _sync.
            if (_interactiveMode)
            {
                if (_recorderController.SpeechMikeController != null)
                {
                    _recorderController.SpeechMikeController.setEnabled(false);
                }

                // If the recognizer cannot provide audio, voice edit is disabled for good and
                // everything reverts to the recorder, with dialog 1051.
                try
                {
                    _audioMonitorController.Source = _localRecognizerController.AudioSource;
                }
                catch (Exception e)
                {
                    LOG.Error("Failed to get audio source from local recognizer.", e);
                    lock (_sync)
                    {
                        _interactiveAvailable = false;
                        _interactiveMode = false;
                    }

                    _editorView.DisableInteractive();
                    _editorView.SetInteractive(false);

                    if (_recorderController.SpeechMikeController != null)
                    {
                        _recorderController.SpeechMikeController.setEnabled(true);
                        _recorderController.SpeechMikeController.setEnabled2(false, 110);
                        _recorderController.SpeechMikeController.setEnabled2(false, 109);
                        _recorderController.SpeechMikeController.setEnabled2(false, 103);
                    }

                    _audioMonitorController.Source = _recorderController.AudioSource;

                    displayMessageBoxOnVisibleWindow("1051",
                        Dialogs_Errors.c1051Msg,
                        Dialogs_Errors.c1051Title,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                // Leaving voice edit re-enables the device and passes codes 110, 109 and 103 to
                // setEnabled2(false, …).
                if (_recorderController.SpeechMikeController != null)
                {
                    _recorderController.SpeechMikeController.setEnabled(true);
                    // The same three codes are passed here as in the failure path above.
                    _recorderController.SpeechMikeController.setEnabled2(false, 110);
                    _recorderController.SpeechMikeController.setEnabled2(false, 109);
                    _recorderController.SpeechMikeController.setEnabled2(false, 103);
                }

                // The level meter goes back to the recorder's audio.
                _audioMonitorController.Source = _recorderController.AudioSource;
            }
        }

        #region UI Thread Methods

        /// <summary>
        /// Refreshes the current worklist away from the UI thread. Called on the UI thread, it
        /// starts a worker that calls this method again. On that worker InvokeRequired is true, so
        /// the refresh runs there. A failure shows dialog 1016 and redisplays the worklist.
        /// </summary>
        private void worklistView_RefreshWorklist(object sender)
        {
            // A call from any non-UI thread refreshes directly on that thread.
            if (_worklistView.InvokeRequired)
            {
                LOG.Info("User requested a refresh of the current worklist");
                try
                {
                    _worklist.Refresh();
                }
                catch (Exception e)
                {
                    LOG.Error("Failed to refresh worklist", e);
                    displayMessageBoxOnVisibleWindow("1016",
                        Dialogs_Errors.c1016Msg,
                        Dialogs_Errors.c1016Title,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1);

                    // The view is re-given the current worklist after a failed refresh.
                    _worklistView.SetWorklist(_worklist);
                }
                return;
            }

            // ParameterizedThreadStart passes the sender through to the recursive call.
            Thread refreshThread = new Thread(new ParameterizedThreadStart(worklistView_RefreshWorklist));
            refreshThread.Start();
        }

        /// <summary>
        /// Starts a session with the jobs picked in the worklist view: the list replaces any
        /// previous one, the signed list and cached update clear, and the first job opens. The list
        /// must not be empty, since selectCurrentReport opens index 0.
        /// </summary>
        private void worklistView_DictationSelected(object sender, List<WorkItem> worklistItems)
        {
            LOG.Info("Jobs selected from worklist view: " + worklistItems.Count);
            // The old signed positions belong to the old list, so they are cleared with it.
            lock (_sync)
            {
                _workItemUpdateCache = null;
                _worklistItems = worklistItems;
                _worklistItemsSigned.Clear();
                _worklistItemIndex = 0;
            }
            // Opens the first selected job.
            selectCurrentReport();
        }

        /// <summary>
        /// A worklist chosen in the view is loaded and subscribed through getWorklist.
        /// </summary>
        private void worklistView_RequestedWorklist(object sender, string worklistId)
        {
            getWorklist(worklistId);
        }

        /// <summary>
        /// Merges a server update into the currently loaded job. It throws on a null item or empty
        /// id and ignores updates for other jobs or with no more associated exams than held.
        /// Accepted updates replace the exam list, are cached if the job is not yet in a mode and
        /// pushed to the views if it is, and copy GenericFields to list entries with the same id.
        /// </summary>
        private void worklist_WorkItemUpdate(WorkItem item)
        {
            bool pushNewItemToUI = false;
            WorkItem wCache = null;
            lock (_sync)
            {
                // These throws go back to whatever raised the update event.
                if (item == null)
                {
                    throw new ArgumentNullException("WorklistItem");
                }

                LOG.Info("Job Updated from worklist event");

                wCache = item;

                // get the primary accession number of the updated work item
                string newItemAccsnm = EvnoRex.Cds.Util.WorkItemUtil.RetrieveId(wCache);

                if (string.IsNullOrEmpty(newItemAccsnm))
                {
                    throw new ArgumentException("WorklistItem accession is null");
                }

                // Make sure this WorkItemUpdate call is for the job we have loaded in the UI
                if (_worklistItems == null ||
                    EvnoRex.Cds.Util.WorkItemUtil.RetrieveId(_worklistItems[_worklistItemIndex]) !=
                    newItemAccsnm)
                {
                    string wkItemAccsnm = "null";
                    if (_worklistItems != null)
                    {
                        wkItemAccsnm = EvnoRex.Cds.Util.WorkItemUtil.RetrieveId(_worklistItems[_worklistItemIndex]);
                    }
                    LOG.InfoFormat("New worklist item primary accession number {0} does not match existing one {1}",
                                            newItemAccsnm,
                                             wkItemAccsnm);
                    return;
                }

                // Updates are ignored until the loaded job has a report.
                if (_worklistItems[_worklistItemIndex].Report == null)
                {
                    LOG.Info("Trying to update the associated exam list, however the primary is not set yet");
                    return;
                }

                // A missing exam list in the update counts as empty.
                if (wCache.Report.AssociatedWorkItems == null)
                {
                    wCache.Report.AssociatedWorkItems = new List<WorkItem>();
                }

                LOG.Info("Amount of exams: " + wCache.Report.AssociatedWorkItems.Count);

                // Only a job in recording, draft-wait or review mode can take the update in its
                // views right away.
                pushNewItemToUI = _worklistItems != null && (stateContains(CoreStates.RecordingMode) || stateContains(CoreStates.WaitingForDraft) || stateContains(CoreStates.ReviewMode));

                // Pull latest data (usually latest encounters and extra patient info)
                if (_worklistItems[_worklistItemIndex].Report.AssociatedWorkItems.Count <
                    wCache.Report.AssociatedWorkItems.Count)
                {
                    _worklistItems[_worklistItemIndex].Report.AssociatedWorkItems = wCache.Report.AssociatedWorkItems;

                    // Before the job is ready, the update is cached, replacing an earlier cache
                    // only if it carries more exams. Example: cache holds 2, update has 3, so the
                    // cache is replaced.
                    if (!pushNewItemToUI &&
                        (_workItemUpdateCache == null ||
                        _workItemUpdateCache.Report.AssociatedWorkItems.Count <
                        wCache.Report.AssociatedWorkItems.Count))
                    {
                        LOG.InfoFormat("Received WorkItemUpdate Event when MDW was not prepared. caching. overwrite: {0}", !(_workItemUpdateCache == null));
                        _workItemUpdateCache = wCache;
                    }
                }
                else
                {
                    LOG.Info("ignoring update since the count in the update was less than the count we already had.");
                    return;
                }

                // Both views receive the merged item while the lock is held.
                if (pushNewItemToUI)
                {
                    LOG.Debug("Pushing updated worklistItem to the views");
                    _miniView.SetDictation(wCache);
                    _editorView.UpdateDictationUI(wCache);
                }

                // Every list entry for the same job takes the update's generic fields.
                for (int i = 0; i < _worklistItems.Count; i++)
                {
                    if (EvnoRex.Cds.Util.WorkItemUtil.RetrieveId(_worklistItems[i]) == EvnoRex.Cds.Util.WorkItemUtil.RetrieveId(wCache))
                    {
                        _worklistItems[i].GenericFields = wCache.GenericFields;
                    }
                }
            }
        }

        /// <summary>
        /// Opens jobs that the server selected, but only when no job list is open and the state is
        /// exactly Idle. Otherwise the event is logged and dropped.
        /// </summary>
        private void worklist_WorkItemSelectEvent(WorkItem[] items)
        {
            bool selectAndLoadWorklistItem = false;
            lock (_sync)
            {
                // Exact Idle means no other flag, such as Unavailable, is set.
                selectAndLoadWorklistItem = _worklistItems == null && stateEquals(CoreStates.Idle);
                if (selectAndLoadWorklistItem)
                {
                    LOG.Info("Jobs sent from worklist event: " + items.Length);                    
                    stateAdd(CoreStates.Unavailable);
                    _isNewJob = true;
                    _workItemUpdateCache = null;
                    _worklistItemIndex = 0;
                    // The incoming array is copied into a fresh list that becomes the session's
                    // job list.
                    List<WorkItem> wlitem = new List<WorkItem>();
                    for (int i = 0; i < items.Length; i++)
                    {
                        wlitem.Add(items[i]);
                    }                    
                    _worklistItems = wlitem;                    
                    stateRemove(CoreStates.Unavailable);
                }
                else
                {
                    LOG.Info("Received WorkItemSelect Event when MDW was not prepared");
                    
                }                
            }
            // The first job is opened outside the lock.
            if (selectAndLoadWorklistItem)
            {
                selectCurrentReport();            
            }
        }

        /// <summary>
        /// Redisplays the current worklist when the server reports changes, except during
        /// initialisation or shutdown, and only while it is displayed.
        /// </summary>
        private void worklist_WorklistUpdateEvent()
        {
            // Events during startup or teardown are ignored.
            bool canUpdate = !stateContains(CoreStates.Initializing) && !stateContains(CoreStates.ShuttingDown);
            
            if (canUpdate)
            {
                LOG.Info("update received from worklist event");
                if (_worklist.IsWorklistDisplayed)
                {
                    _worklistView.SetWorklist(_worklist);
                }
            }
            else
            {
                LOG.Info("Received WorklistUpdate Event when MDW initializing or shutting down. event ignored.");
            }
        }

        /// <summary>
        /// A change to the set of worklists reloads the descriptors into the view.
        /// </summary>
        private void worklists_WorklistListChangeEvent()
        {
            getAvailableWorklists();
        }

        /// <summary>
        /// A worklist selected on the server is loaded like one chosen in the view.
        /// </summary>
        private void worklists_WorklistSelectEvent(WorklistDescriptor descriptor)
        {
            getWorklist(descriptor.Id);
        }

        /// <summary>
        /// Fetches the worklist descriptors, shows them in the worklist view, and returns them.
        /// </summary>
        private WorklistDescriptor[] getAvailableWorklists()
        {
            LOG.Debug("Retrieving available worklists from workflow");
            WorklistDescriptor[] worklists = _worklists.ListWorklists();
            _worklistView.SetAvailableWorklists(worklists);
            return worklists;
        }

        /// <summary>
        /// Switches the subscribed worklist. It detaches the three handlers from the old one,
        /// fetches the new one, attaches the handlers, shows it, and then stores it. Handlers are
        /// removed by new delegate instances; delegate equality compares target and method, so the
        /// removal matches the earlier subscription.
        /// </summary>
        private void getWorklist(String worklistId)
        {
            LOG.Debug("Trying to load worklist: " + worklistId);
            lock (_sync)
            {
                // The first call has no previous worklist to detach from.
                if (_worklist != null)
                {
                    try
                    {
                        // A failure to detach is only logged at Debug.
                        _worklist.WorklistUpdateEvent -= new EvnoRex.Cds.WorklistUpdateEvent(worklist_WorklistUpdateEvent);
                        _worklist.WorkItemSelectEvent -= new EvnoRex.Cds.WorkItemSelectEvent(worklist_WorkItemSelectEvent);
                        _worklist.WorkItemUpdate -= new EvnoRex.Cds.WorkItemUpdate(worklist_WorkItemUpdate);
                    }
                    catch (Exception e)
                    {
                        LOG.Debug("couldn't unmap worklist events",e);
                    }
                }
            }
            // The new worklist is fetched outside the lock.
            Worklist worklist = _worklists.GetWorklist(worklistId);
            worklist.WorklistUpdateEvent += new EvnoRex.Cds.WorklistUpdateEvent(worklist_WorklistUpdateEvent);
            worklist.WorkItemSelectEvent += new EvnoRex.Cds.WorkItemSelectEvent(worklist_WorkItemSelectEvent);
            worklist.WorkItemUpdate += new EvnoRex.Cds.WorkItemUpdate(worklist_WorkItemUpdate);
            // The view shows the new worklist before _worklist is updated.
            _worklistView.SetWorklist(worklist);
            // From here on, the rest of the controller uses the new worklist.
            lock (_sync)
            {
                _worklist = worklist;
            }
        }

        #endregion

    }
}
