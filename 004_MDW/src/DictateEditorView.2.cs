/*
 * Builds the main dictation editor window, runs its report editor and relays recorder, recognizer
 * and editor events out to subscribers. The constructor wires the recorder, recognizer and
 * audio-monitor controllers, sets localized ribbon text, hides disabled features and appends extra
 * ribbon panels. Public methods let a controller drive playback, reset the window, show dialogs
 * and read the editor XML and notes. Calls that can come from worker threads are marshalled onto
 * the thread that created the form before touching controls. _sync guards the interactive-used
 * flag and the current worklist item, which other threads read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using EvnoRex.Cds;
using System.Xml;
using System.Configuration;
using ZaldeTia;
using System.Threading;
using EvnoRex.Cds.Localization;
using System.Timers;
using System.Xml.Serialization;

namespace MDW
{
    /// <summary>
    /// Main editor window for dictation
    /// </summary>
    public partial class DictateEditorView : Form
    {

        /// <summary>
        /// Guards _interactiveUsed and _worklistItem, which Reset clears and InteractiveUsed and
        /// GetEditorXml read from other threads.
        /// </summary>
        private readonly object _sync = new object();
        private List<Template> _allTemplates = new List<Template>();
        private List<Template> _availableTemplates = new List<Template>();
        private List<Macro> _allMacros = new List<Macro>();
        private List<Macro> _availableMacros = new List<Macro>();
        /// <summary>
        /// Status text that Reset puts back into the status bar.
        /// </summary>
        private string _mode = "LIVE MODE";
        private bool _canModify = true;

        /// <summary>
        /// Read under _sync so a caller on another thread never sees a value that Reset is changing
        /// at the same moment.
        /// </summary>
        public bool InteractiveUsed { get { lock (_sync) { return _interactiveUsed; } } }


        public event UIActionEventHandler UIAction;
        /// <summary>
        /// Public so other code can raise a named UI action with this form as sender; the null
        /// check makes it a no-op when nothing is subscribed.
        /// </summary>
        public void OnUIAction(string settingName, object newValue)
        {
            if (UIAction != null)
            {
                UIAction(this, settingName, newValue);
            }
        }

        /// <summary>
        /// Forwards play, rewind and other recorder-view button presses, with their pressed state,
        /// to outside listeners.
        /// </summary>
        public event PlaybackControlsEventHandler PlaybackControls;
        protected void OnPlaybackControls(string button, bool pressed)
        {
            if (PlaybackControls != null)
            {
                PlaybackControls(this, button, pressed);
            }
        }

        public event DisplayErrorEventHandler DisplayError;
        /// <summary>
        /// Returns the dialog result chosen by the subscribed handler.
        /// </summary>
        protected DialogResult OnDisplayError(string messageCode, string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return DisplayError(messageCode, message, caption, buttons, icon, defaultButton);
        }

        /// <summary>
        /// Fires every 50 ms once audio has loaded; System.Timers.Timer raises Elapsed on a
        /// thread-pool thread, not the UI thread.
        /// </summary>
        private System.Timers.Timer _playbackTimer = new System.Timers.Timer(50);

        #region Construction

        public DictateEditorView(RecorderController recController, LocalRecognizerController localRecController, AudioMonitorController audioMonitorController)
        {
            // Records the thread that builds the form, which also creates its window handle just
            // below and so owns its controls.
            _mainThread = Thread.CurrentThread.ManagedThreadId;
            //Ensures the form is fully loaded before we start using it / have initial messages
            var h = Handle; 
            InitializeComponent();
            this.Text = Workflow.Instance.Visuals.EditorWindowTitle;
            Workflow.Instance.Visuals.EditorTitleUpdateEvent += Visuals_EditorTitleUpdateEvent;

            // A right pane narrower than 260 pixels would squeeze its two columns.
            splitContainer1.Panel2MinSize = 260; //Let fit 2 columns comfortably
            _playbackTimer.Elapsed += playbackTimer_Elapsed;
            
            _recorderController = recController;
            _recorderController.DictationStarted += recorderController_DictationStarted;
            _recorderController.DictationSubmitted += recorderController_DictationSubmitted;
            _recorderController.JobInitializationFailed += recorderController_JobInitializationFailed;

            _localRecognizerController = localRecController;
            // Recognizer events are subscribed only when a recognizer exists; without one,
            // interactive recognition is turned off instead.
            if (localRecController != null)
            {
                _localRecognizerController.ResultFinalized += localRecognizerController_ResultFinalized;
                _localRecognizerController.StatusChanged += localRecognizerController_StatusChanged;
            }
            else
            {
                DisableInteractive();
            }

            // The embedded recorder view shares the same recorder and audio-monitor controllers as
            // this form.
            recorderView1.RecorderController = _recorderController;
            recorderView1.AudioMonitorController = audioMonitorController;

            recorderView1.PlaybackControls += recorderView1_PlaybackControls;
            recorderView1.CancelWait += recorderView1_CancelWait;

            //Show Concept Information if Coded
            string conceptMarkup = System.Configuration.ConfigurationManager.AppSettings["ConceptMarkup"];
            // Only the exact string "True" turns this on; "true" or a missing key (null) leaves
            // concept markup hidden.
            if (conceptMarkup == "True")
                _editCtrl.ShowConceptInformation = true;

            _editCtrl.SetRenderStyle("Body", "background-color", "gray");
            _editCtrl.SetRenderStyle("P", "margin", "1em 0");
            // Starts with a blank document so the editor always holds a loaded document set before
            // any report arrives.
            _editCtrl.LoadDocumentSetAsXmlString(BLANKDOCUMENT);

            // disableFeatures must run before addPanels: it shifts pnlWindow left, and addPanels
            // then lays custom panels out from pnlWindow's new Left.
            disableFeatures();
            addPanels();
            
            // Every ribbon caption and tooltip comes from the FullDictationWindow localized
            // resources; btnAttending gets only a tooltip.
            pnlActions.GroupTitle = FullDictationWindow.ActionsPanel;
            pnlAssociatedExams.GroupTitle = FullDictationWindow.AssociatedExamsPanel;
            lblResponsiblelbl.TextLabel = FullDictationWindow.AttendingLabel;
            lblAuthorlbl.TextLabel = FullDictationWindow.AuthorLabel;
            btnBold.TextLabel = FullDictationWindow.BoldButton;
            toolTip1.SetToolTip(this.btnBold, FullDictationWindow.BoldButtonToolTip);
            pnlClipboard.GroupTitle = FullDictationWindow.ClipboardPanel;
            btnCopy.TextLabel = FullDictationWindow.CopyButton;
            toolTip1.SetToolTip(this.btnCopy, FullDictationWindow.CopyButtonToolTip);
            btnCut.TextLabel = FullDictationWindow.CutButton;
            toolTip1.SetToolTip(this.btnCut, FullDictationWindow.CutButtonToolTip);
            btnDelete.TextLabel = FullDictationWindow.DeleteButton;
            toolTip1.SetToolTip(this.btnDelete, FullDictationWindow.DeleteButtonToolTip);
            lblDOBlbl.TextLabel = FullDictationWindow.DOBLabel;
            lblExamlbl.TextLabel = FullDictationWindow.ExamLabel;
            btnCancel.TextLabel = FullDictationWindow.ExitButton;
            toolTip1.SetToolTip(this.btnCancel, FullDictationWindow.ExitButtonToolTip);
            pnlFormatting.GroupTitle = FullDictationWindow.FormattingPanel;
            btnItalic.TextLabel = FullDictationWindow.ItalicButton;
            toolTip1.SetToolTip(this.btnItalic, FullDictationWindow.ItalicButtonToolTip);
            btnList.TextLabel = FullDictationWindow.ListButton;
            toolTip1.SetToolTip(this.btnList, FullDictationWindow.ListButtonToolTip);
            btnLiveBatch.TextLabel = FullDictationWindow.LiveButton;
            toolTip1.SetToolTip(this.btnLiveBatch, FullDictationWindow.LiveButtonToolTip);
            pnlMacros.GroupTitle = FullDictationWindow.MacrosPanel;
            cbShowSharedMacros.TextLabel = FullDictationWindow.MacrosShowSharedCheckbox;
            toolTip1.SetToolTip(this.cbShowSharedMacros, FullDictationWindow.MacrosShowSharedCheckboxToolTip);
            btnMinimal.TextLabel = FullDictationWindow.MiniDictationButton;
            toolTip1.SetToolTip(this.btnMinimal, FullDictationWindow.MiniDictationButtonToolTip);
            lblMRNlbl.TextLabel = FullDictationWindow.MRNLabel;
            lblNamelbl.TextLabel = FullDictationWindow.NameLabel;
            pnlNavigation.GroupTitle = FullDictationWindow.NavigationPanel;
            btnNext.TextLabel = FullDictationWindow.NextButton;
            toolTip1.SetToolTip(this.btnNext, FullDictationWindow.NextButtonToolTip);
            pnlNotes.GroupTitle = FullDictationWindow.NotesPanel;
            btnOptions.TextLabel = FullDictationWindow.OptionsButton;
            toolTip1.SetToolTip(this.btnOptions, FullDictationWindow.OptionsButtonToolTip);
            btnPaste.TextLabel = FullDictationWindow.PasteButton;
            toolTip1.SetToolTip(this.btnPaste, FullDictationWindow.PasteButtonToolTip);
            lblPhysicianToTrans.TextLabel = FullDictationWindow.PhysToMTLabel;
            btnPrevious.TextLabel = FullDictationWindow.PreviousButton;
            toolTip1.SetToolTip(this.btnPrevious, FullDictationWindow.PreviousButtonToolTip);
            lblPriorNotes.TextLabel = FullDictationWindow.PriorNotes;
            pnlRecorder.GroupTitle = FullDictationWindow.RecoderPanel;
            btnRelease.TextLabel = FullDictationWindow.ReleaseButton;
            toolTip1.SetToolTip(this.btnRelease, FullDictationWindow.ReleaseButtonToolTip);
            btnSave.TextLabel = FullDictationWindow.SaveChangesButton;
            toolTip1.SetToolTip(this.btnSave, FullDictationWindow.SaveChangesButtonToolTip);
            btnSection.TextLabel = FullDictationWindow.SectionButton;
            toolTip1.SetToolTip(this.btnSection, FullDictationWindow.SectionButtonToolTip);
            toolTip1.SetToolTip(this.btnAttending, FullDictationWindow.SelectAttendingButtonToolTip);
            btnSendToMT.TextLabel = FullDictationWindow.SendButton;
            toolTip1.SetToolTip(this.btnSendToMT, FullDictationWindow.SendButtonToolTip);
            lblSexlbl.TextLabel = FullDictationWindow.SexLabel;
            btnSign.TextLabel = FullDictationWindow.SignButton;
            toolTip1.SetToolTip(this.btnSign, FullDictationWindow.SignButtonToolTip);
            btnSpellCheck.TextLabel = FullDictationWindow.SpellCheckButton;
            toolTip1.SetToolTip(this.btnSpellCheck, FullDictationWindow.SpellChekButtonToolTip);
            btnStat.TextLabel = FullDictationWindow.StatButton;
            toolTip1.SetToolTip(this.btnStat, FullDictationWindow.StatButtonToolTip);
            lblStatuslbl.TextLabel = FullDictationWindow.StatusLabel;
            btnSubmit.TextLabel = FullDictationWindow.SubmitButton;
            toolTip1.SetToolTip(this.btnSubmit, FullDictationWindow.SubmitButtonToolTip);
            btnSubSection.TextLabel = FullDictationWindow.SubSectionButton;
            toolTip1.SetToolTip(this.btnSubSection, FullDictationWindow.SubSectionButtonToolTip);
            btnSuspend.TextLabel = FullDictationWindow.SuspendButton;
            toolTip1.SetToolTip(this.btnSuspend, FullDictationWindow.SuspendButtonToolTip);
            pnlDocumentModels.GroupTitle = FullDictationWindow.TemplatesPanel;
            cbShowSharedDMs.TextLabel = FullDictationWindow.TemplatesShowSharedCheckbox;
            toolTip1.SetToolTip(this.cbShowSharedDMs, FullDictationWindow.TemplatesShowSharedCheckboxToolTip);
            pnlTools.GroupTitle = FullDictationWindow.ToolsPanel;
            btnUnderline.TextLabel = FullDictationWindow.UnderlineButton;
            toolTip1.SetToolTip(this.btnUnderline, FullDictationWindow.UnderlineButtonToolTip);
            btnVoiceEdit.TextLabel = FullDictationWindow.VoiceEditButton;
            toolTip1.SetToolTip(this.btnVoiceEdit, FullDictationWindow.VoiceEditButtonToolTip);
            pnlWindow.GroupTitle = FullDictationWindow.WindowPanel;

            //Capture for Voice Command
            RegisterHotKey(this.Handle, this.GetType().GetHashCode(), 3, (int)Keys.V);
        }

        private void recorderView1_CancelWait(object sender)
        {
            // A cancel-wait request from the recorder view goes out as the "CancelWait" UI action
            // with no value.
            OnUIAction("CancelWait", null);
        }
        
        private void Visuals_EditorTitleUpdateEvent(string title)
        {
            // Title updates can arrive from any thread; Invoke re-enters this method on the UI
            // thread and blocks until the title is set.
            if (isNotMainThread())
            {
                Invoke((MethodInvoker)delegate { Visuals_EditorTitleUpdateEvent(title); });
            }
            else
            {
                this.Text = title;
            }
        }
        #endregion

        #region Playback

        private void recorderView1_PlaybackControls(object o, string button, bool pressed)
        {
            OnPlaybackControls(button, pressed);
        }
        
        public void ToggleWaitingForDraft(bool waiting)
        {
            recorderView1.ToggleWaitingForDraft(waiting);
        }

        public void Reset()
        {
            // Invoke runs the whole reset synchronously on the UI thread, so the caller resumes
            // only after the window is cleared.
            if (isNotMainThread())
            {
                Invoke((MethodInvoker)delegate { Reset(); });
            }
            else
            {
                CentralController.LOG.Info("start reset");

                // Clearing the item under the lock makes GetEditorXml return null from then on,
                // even from another thread.
                lock (_sync)
                {
                    _interactiveUsed = false;
                    _worklistItem = null;
                }

                //Stop editor playback timer
                _playbackTimer.Stop();

                // Restores the default title, undoing any per-report title set by an update event.
                this.Text = Workflow.Instance.Visuals.EditorWindowTitle;

                btnSign.Image = MDW.Properties.Resources.Sign32;
                btnSign.TextLabel = "Sign";

                lblMRN.TextLabel = "";
                lblDOB.TextLabel = "";
                lblSex.TextLabel = "";
                lblName.TextLabel = "";
                lblExam.TextLabel = "";
                lblError.TextLabel = "";
                lblIndexCount.TextLabel = "";

                txtNotesAdd.Text = "";
                txtNotesHistory.Text = "";

                recorderView1.ResetUI();

                lstExams.Items.Clear();

                // Puts back the stored mode text; the send, submit, minimal and suspend buttons
                // stay disabled until a new dictation enables them.
                setStatusText(_mode);
                btnSendToMT.Enabled=false;
                btnSubmit.Enabled=false;
                btnMinimal.Enabled=false;
                btnSuspend.Enabled = false;

                recorderView1.ToggleWaitingForDraft(false);

                _editCtrl.Reset();
                // Resets speed to normal so a fast rewind or forward from the previous report does
                // not carry over.
                _editCtrl.PlaybackSpeed = 1;

                CentralController.LOG.Info("start reset blank doc");
                // A failed blank-document load is logged and reset still finishes, leaving the
                // editor with whatever the earlier Reset call left.
                try
                {
                    _editCtrl.LoadDocumentSetAsXmlString(BLANKDOCUMENT);
                }
                catch (Exception ex)
                {
                    CentralController.LOG.Error("failed to clear editor to a blank document", ex);
                }
                CentralController.LOG.Info("stop reset");
            }
        }
        /// <summary>
        /// Rewinds at 2.5 times normal speed by setting the direction flag before starting
        /// playback; returns false if the editor throws.
        /// </summary>
        public bool PlaybackRewind()
        {
            try
            {
                CentralController.LOG.Info("rewinding editor playback");
                _editCtrl.PlaybackSpeed = 2.5f;
                _editCtrl.RewindPlayback = true;
                _editCtrl.PlaybackStart();
                return true;
            }
            catch (Exception ex)
            {
                CentralController.LOG.Error("failed to start rewinding editor playback", ex);
                return false;
            }
        }
        /// <summary>
        /// Same as rewind at 2.5x but with the direction flag cleared; on an exception it falls
        /// through to return false.
        /// </summary>
        public bool PlaybackForward()
        {
            try
            {
                CentralController.LOG.Info("fast forwarding editor playback");
                _editCtrl.PlaybackSpeed = 2.5f;
                _editCtrl.RewindPlayback = false;
                _editCtrl.PlaybackStart();
                return true;
            }
            catch (Exception ex)
            {
                CentralController.LOG.Error("failed to start fast forwarding editor playback", ex);
            }
            return false;
        }
        /// <summary>
        /// Normal playback: speed 1 and forward direction, both set before PlaybackStart so a
        /// previous rewind does not persist.
        /// </summary>
        public bool PlaybackPlay()
        {
            try
            {
                CentralController.LOG.Info("normal play editor playback");
                _editCtrl.PlaybackSpeed = 1;
                _editCtrl.RewindPlayback = false;
                _editCtrl.PlaybackStart();
                return true;
            }
            catch (Exception ex)
            {
                CentralController.LOG.Error("failed to start normal editor playback", ex);
                return false;
            }
        }
        /// <summary>
        /// Resets speed and direction before stopping so the next start begins at normal forward
        /// play; failures are only logged as warnings.
        /// </summary>
        public void PlaybackStop()
        {
            try
            {
                CentralController.LOG.Info("stopping editor playback");
                _editCtrl.PlaybackSpeed = 1;
                _editCtrl.RewindPlayback = false;
                _editCtrl.PlaybackStop();
            }
            catch (Exception ex)
            {
                CentralController.LOG.Warn("failed to stop editor playback", ex);
            }
        }
        /// <summary>
        /// Asks the editor control whether it has audio it can play back.
        /// </summary>
        public bool PlaybackAvailable()
        {
            return _editCtrl.CanPlayback();
        }

        /// <summary>
        /// Uses BeginInvoke, so a worker thread such as the audio loader queues the update and
        /// continues without waiting on the UI thread.
        /// </summary>
        public void PlaybackButtonsEnabled(bool rewind, bool play, bool record, bool forward, bool slider)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)delegate { PlaybackButtonsEnabled(rewind, play, record, forward, slider); });
            }
            else
            {
                recorderView1.SetButtonsEnabled(rewind, play, record, forward, slider);
            }
        }

        #endregion

        #region Edit Control Stuff

        /// <summary>
        /// True when the editor's document set has changes not yet marked clean.
        /// </summary>
        public bool EditorModifications()
        {
            return _editCtrl.GetDocumentSet().IsDirty();
        }
        public void EditorModificationsClear()
        {
            _editCtrl.GetDocumentSet().MarkAsClean();
        }

        // Retain to allow us to handle closes based on user request
        public DialogResult DisplayMessageBox(string messageCode, string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {

            // From a worker thread this re-enters itself on the UI thread through Invoke and
            // waits; the result is kept in the form's DialogResult so both paths return it below.
            if (isNotMainThread())
            {
                Invoke((MethodInvoker)delegate { DisplayMessageBox(messageCode, message, caption, buttons, icon, defaultButton);});
            }
            else
            {
                // The dialog is modal to this form and disposed once its result has been copied
                // out.
                CustomDialog cd = new CustomDialog(messageCode, message, caption, buttons, icon, defaultButton);
                cd.ShowDialog(this);
                this.DialogResult = cd.DialogResult;
                cd.Dispose();
            }
            return this.DialogResult;

        }



        /// <summary>
        /// Loads the audio stream into the editor on a background thread.
        /// </summary>
        public void SetAudio(object istream)
        {
            // Each call starts its own thread so stream loading never blocks the UI; the thread is
            // not a background thread, so it keeps the process alive until loading ends.
            Thread audioThread = new Thread(setAudioStart);
            audioThread.Start(istream);
        }
        /// <summary>
        /// Runs on the loader thread: on success it starts the 50 ms timer and enables rewind,
        /// play, forward and slider but not record; on failure it stops the timer and disables all
        /// five.
        /// </summary>
        private void setAudioStart(object istream)
        {
            try
            {
                _editCtrl.LoadAudioFromStream(istream);
                _playbackTimer.Start();
                PlaybackButtonsEnabled(true, true, false, true, true);
                CentralController.LOG.Info("Audio loaded into editor");
            }
            catch (Exception ex)
            {
                CentralController.LOG.Error("Failed to load audio into editor", ex);
                _playbackTimer.Stop();
                PlaybackButtonsEnabled(false, false, false, false, false);
            }
        }

        /// <summary>
        /// Returns null when no worklist item is loaded or when the editor cannot produce XML;
        /// otherwise the saved document as an XML string.
        /// </summary>
        public string GetEditorXml()
        {
            string report = null;
            bool dirty;
            lock (_sync)
            {
                if (_worklistItem == null)
                    return null;
            }
            try
            {
                // The dirty flag is read before saving so a clean document is set clean again
                // afterwards, while a dirty one stays dirty.
                dirty = _editCtrl.GetDocumentSet().IsDirty();
                report = _editCtrl.SaveDocumentAsXmlString();

                // If the document was not dirty before we retrieved the save, then mark it as clean
                if (!dirty)
                    _editCtrl.GetDocumentSet().MarkAsClean();
            }
            catch (Exception ex)
            {
                CentralController.LOG.Warn("Failed to get the xml out of the editor. Using report content.", ex);
                return null;
            }
            return report;
        }

        #endregion

        /// <summary>
        /// With existing comments only the first one's text is replaced, keeping its date and
        /// author; otherwise a single new comment is created stamped with now and the endpoint's
        /// user name.
        /// </summary>
        public void PopulateUpdatedComments(Report report)
        {
            if (report.Comments != null && report.Comments.Length > 0)
                report.Comments[0].Content = txtNotesAdd.Text;
            else
            {
                report.Comments = new Comment[1];
                report.Comments[0] = new Comment();
                report.Comments[0].Content = txtNotesAdd.Text;
                report.Comments[0].Date = DateTime.Now;
                report.Comments[0].UserName = EvnoRex.Cds.Workflow.Instance.CdsEndPoint.UserName;
                CentralController.LOG.Debug("Pulling comments:" + report.Comments[0].Content);
            }

        }

        /// <summary>
        /// Joins comment texts with "\n" only when there is more than one, and then after every
        /// comment: ["A","B"] gives "A\nB\n", ["A"] gives "A"; null report or no comments gives "".
        /// </summary>
        private string getReportComments(Report report)
        {
            if (report == null || report.Comments == null || report.Comments.Length == 0)
                return "";
            else
            {
                
                StringBuilder bldr = new StringBuilder();
                string separat = "\n";
                foreach (Comment comm in report.Comments)
                {
                    bldr.Append(comm.Content);
                    if (report.Comments.Length > 1)
                        bldr.Append(separat);
                }
                return bldr.ToString();
            }
        }

        /// <summary>
        /// BeginInvoke queues the change without waiting; TopMost is applied again on each show so
        /// the always-on-top setting in force at that moment is used.
        /// </summary>
        public void SetVisible(bool show)
        {
            if (isNotMainThread())
                this.BeginInvoke((MethodInvoker)delegate { SetVisible(show); });
            else
            {
               if (show)
                {
                    Visible = true;
                    TopMost = CentralController.AlwaysOnTop;
                }
                else
                {
                     Visible = false;
                }
            }     
        }

        /// <summary>
        /// Hides each disabled ribbon feature and slides later controls left to close the gaps;
        /// with nothing disabled (a null list) the layout stays as designed.
        /// </summary>
        private void disableFeatures()
        {
            List<Features> disabled = Workflow.Instance.Visuals.DisabledFeatures;
            if (disabled != null)
            {
                // moveLeft grows by 50 for each hidden action button (Save, Suspend, Delete).
                // Buttons to the right of a hidden one shift by 50 for it within the Actions
                // panel. Release, the panel width and Navigation shift by the full total, for
                // example 150 when all three are hidden.
                int moveLeft = 0, moveIt;

                if (disabled.Contains(Features.Save))
                {
                    moveLeft += 50;
                    btnSave.Visible = false;
                    btnSave.Enabled = false;
                    btnSuspend.Left -= moveLeft;
                    btnDelete.Left -= moveLeft;
                }
                if (disabled.Contains(Features.Suspend))
                {
                    moveLeft += 50;
                    btnSuspend.Visible = false;
                    btnSuspend.Enabled = false;
                    btnDelete.Left -= 50;
                }
                if (disabled.Contains(Features.Delete))
                {
                    moveLeft += 50;
                    btnDelete.Visible = false;
                    btnDelete.Enabled = false;
                }
                btnRelease.Left -= moveLeft;
                pnlActions.Width -= moveLeft;
                pnlNavigation.Left -= moveLeft;

                // moveIt is the hidden Clipboard panel's width plus its 2-pixel gap; the panel
                // itself still shifts by moveLeft first.
                moveIt = 0;
                pnlClipboard.Left -= moveLeft;
                if (disabled.Contains(Features.Clipboard))
                {
                    moveIt = pnlClipboard.Width + 2;
                    pnlClipboard.Visible = false;
                    btnCut.Enabled = false;
                    btnCopy.Enabled = false;
                    btnPaste.Enabled = false;
                }

                // moveLeft2 collects space freed inside Formatting: 80 for Bold/Italic/Underline,
                // and 134 more only when both SubSections and Lists are hidden.
                int moveLeft2 = 0;
                pnlFormatting.Left -= moveLeft + moveIt;
                if (disabled.Contains(Features.BoldItalicUnderline))
                {
                    moveLeft2 += 80;
                    btnBold.Visible = false;
                    btnBold.Enabled = false;
                    btnItalic.Visible = false;
                    btnItalic.Enabled = false;
                    btnUnderline.Visible = false;
                    btnUnderline.Enabled = false;
                    btnSection.Left -= moveLeft2;
                }
                bool disSubs = disabled.Contains(Features.SubSections);
                bool disLists = disabled.Contains(Features.Lists);
                if (disSubs && disLists)
                {
                    moveLeft2 += 134;
                    btnSubSection.Visible = false;
                    btnSubSection.Enabled = false;
                    btnList.Visible = false;
                    btnList.Enabled = false;
                }
                else if (disSubs)
                {
                    btnSubSection.Visible = false;
                    btnSubSection.Enabled = false;
                    btnList.Top = 24;
                }
                else if (disLists)
                {
                    btnList.Visible = false;
                    btnList.Enabled = false;
                    btnSubSection.Top = 24;
                }
                btnSubSection.Left -= moveLeft2;
                btnList.Left -= moveLeft2;
                pnlFormatting.Width -= moveLeft2;

                // Later panels shift by all three amounts: with every action button, Clipboard,
                // formatting and the pair hidden, that is 150 + (Clipboard width + 2) + 214.
                pnlTools.Left -= moveLeft + moveIt + moveLeft2;
                pnlRecorder.Left -= moveLeft + moveIt + moveLeft2;
                pnlWindow.Left -= moveLeft + moveIt + moveLeft2;

                if (disabled.Contains(Features.Notes))
                {
                    // A splitter distance of 0 collapses the notes side and gives the space to the
                    // other pane.
                    splitContainerNotesMisc.SplitterDistance = 0;
                    pnlNotes.Visible = false;
                    pnlNotes.Enabled = false;
                    txtNotesAdd.Enabled = false;
                    txtNotesHistory.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Appends the configured extra panels to the ribbon starting where pnlWindow sits, each 86
        /// high at y 4 with a 2-pixel gap, then moves pnlWindow past them.
        /// </summary>
        private void addPanels()
        {
            List<RibbonPanel> panels = Workflow.Instance.Visuals.EditorRibbonPanels;
            if (panels != null)
            {
                int left = pnlWindow.Left;

                // Example: pnlWindow.Left 500 and panel widths 100 and 120 place the panels at 500
                // and 602, and pnlWindow ends at 724.
                for (int i = 0; i < panels.Count; i++)
                {
                    panels[i].Location = new Point(left, 4);
                    panels[i].Height = 86;
                    left = left + panels[i].Width + 2;
                    pnlRibbonMaster.Controls.Add(panels[i]);
                }
                //Make Adjustment to WindowsPanel
                pnlWindow.Left = left;
            }
        }


    }
}
