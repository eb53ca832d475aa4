using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using EvnoRex;
using EvnoRex.Cds;
using MDW.Properties;
using System.Timers;
using AxEvnoRexEditCtrl2Lib;

namespace MDW
{
    public partial class DictateEditorView : Form
    {
        // this is the delegate to an event handler for errors.
        public delegate DialogResult DisplayErrorEventHandler(String messageCode, String message, String caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton);

        // this is the delegate to an event handler for controlling the playback.
        public delegate void PlaybackControlsEventHandler(Object o, String button, bool pressed);

        public delegate void UIActionEventHandler(object sender, string settingName, object newValue);

        public struct UINavButtons
        {
            public bool SaveEnabled;
            public bool SignEnabled;
            public bool NextEnabled;
            public bool PrevEnabled;
            public bool SendToEnabled;
            public bool SuspendEnabled;
            public bool ReleaseEnabled;
            public bool DeleteEndabled;
            public bool LiveBatchEnabled;
            public bool VoiceEditEnabled;
            public string IndexText;
        }

        /// <summary>
        /// Returning true marks a key as handled, so the focused editor never sees it; returning
        /// false passes it on to normal processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message message, Keys keys)
        {
            switch (keys)
            {
                // Ctrl+N: Toggle current word formatting on or off (e.g. sections)
                case Keys.Control | Keys.N:
                    _editCtrl.ToggleSection();
                    return true;

                // Ctrl+L: Toggle list formatting on current element
                case Keys.Control | Keys.L:
                    // A disabled feature still swallows the shortcut, so the key does nothing
                    // rather than reaching the editor.
                    if (Workflow.Instance.Visuals.DisabledFeatures == null || !Workflow.Instance.Visuals.DisabledFeatures.Contains(Features.Lists))
                        _editCtrl.ToggleList();
                    return true;

                // Ctrl+B: Toggle bold on current selection
                case Keys.Control | Keys.B:
                    if (Workflow.Instance.Visuals.DisabledFeatures == null || !Workflow.Instance.Visuals.DisabledFeatures.Contains(Features.BoldItalicUnderline))
                        _editCtrl.ToggleBold();
                    return true;

                // Ctrl+I: Toggle italic on current selection
                case Keys.Control | Keys.I:
                    if (Workflow.Instance.Visuals.DisabledFeatures == null || !Workflow.Instance.Visuals.DisabledFeatures.Contains(Features.BoldItalicUnderline))
                        _editCtrl.ToggleItalic();
                    return true;

                // Ctrl+U: Toggle underline on current selection
                case Keys.Control | Keys.U:
                    if (Workflow.Instance.Visuals.DisabledFeatures == null || !Workflow.Instance.Visuals.DisabledFeatures.Contains(Features.BoldItalicUnderline))
                        _editCtrl.ToggleUnderline();
                    return true;

                // Ctrl+Shift+U: Toggle uppercase for current selection
                case Keys.Control | Keys.Shift | Keys.U:
                    _editCtrl.ToggleCase();
                    return true;

                // Ctrl+Shift+N: Toggle current paragraph or field as CDA subsection
                case Keys.Control | Keys.Shift | Keys.N:
                    if (Workflow.Instance.Visuals.DisabledFeatures == null || !Workflow.Instance.Visuals.DisabledFeatures.Contains(Features.SubSections))
                        _editCtrl.ToggleCdaSubSection();
                    return true;

                // Ctrl+F9: Spell check
                case Keys.Control | Keys.F9:
                    _editCtrl.SpellCheck2();
                    return true;

                // Ctrl+F10: Grammar check
                case Keys.Control | Keys.F10:
                    _editCtrl.GrammarCheck();
                    return true;

                // Ctrl+Delete: delete word to the right (custom)
                case Keys.Control | Keys.Delete:
                    _editCtrl.DeleteRightWord();
                    return true;

                // Ctrl+Back: delete word to the left (custom)
                case Keys.Control | Keys.Back:
                    _editCtrl.DeleteLeftWord();
                    return true;

                // Ctrl+M: indent paragraph to the right
                case Keys.Control | Keys.M:
                    _editCtrl.IndentSelection();
                    return true;

                // Ctrl+Shift+M: outdent paragraph to the left
                case Keys.Control | Keys.Shift | Keys.M:
                    _editCtrl.OutdentSelection();
                    return true;

                // F6: Play/pause
                case Keys.F6:
                    // One key covers both states: from stopped it starts playback, otherwise it
                    // sends the same button as released.
                    if (recorderView1.IsStopped)
                        OnPlaybackControls("play", true);
                    else
                        OnPlaybackControls("play", false);
                    return true;

                // F5: Rewind
                case Keys.F5:
                    OnPlaybackControls("rewind", true);
                    return true;

                // Ctrl+F5: Go to beginning and play
                case Keys.Control | Keys.F5:
                    // The position is reset before play is sent so playback always starts from
                    // zero, not from the last position.
                    _editCtrl.GetAudioPlayer().SetPlaybackPos(0);
                    OnPlaybackControls("play", true);
                    return true;

                // F7: Fast Forward
                case Keys.F7:
                    OnPlaybackControls("forward", true);
                    return true;

                // Ctrl+T: increment playback speed (custom)
                case Keys.Control | Keys.T:
                    // No bounds are applied here, so repeated presses pass any value through to
                    // the control.
                    _editCtrl.PlaybackSpeed += 1;
                    return true;

                // Ctrl+E: decrement playback speed (custom)
                case Keys.Control | Keys.E:
                    _editCtrl.PlaybackSpeed -= 1;
                    return true;

                // Ctrl+R: set playback speed to 1 (custom)
                case Keys.Control | Keys.R:
                    _editCtrl.PlaybackSpeed = 1;
                    return true;


                // Arrow keys are consumed here, so they only detach the caret from the playback
                // highlight and never reach the editor.
                case Keys.Left:
                    _editCtrl.DetachCaretFromHighlight();
                    return true;

                case Keys.Right:
                    _editCtrl.DetachCaretFromHighlight();
                    return true;

                case Keys.Control | Keys.F12:
                    _editCtrl.AttachCaretToHighlight();
                    return true;

                case Keys.Shift | Keys.Control | Keys.F12:
                    _editCtrl.MoveHighlightToCaret();
                    return true;

                case Keys.Control | Keys.OemCloseBrackets:
                    _localRecognizerController.NextField();
                    return true;

                case Keys.Control | Keys.OemOpenBrackets:
                    _localRecognizerController.PreviousField();
                    return true;

                case Keys.Control | Keys.P:
                    OnUIAction("Print", null);
                    return true;

                // Shift+Ctrl+F5: toggle stretch
                case Keys.Shift | Keys.Control | Keys.F5:
                    // Only the value 1 switches to 10; any other value, including one set
                    // elsewhere, goes back to 1.
                    if (_editCtrl.SilenceSpeed == 1)
                        _editCtrl.SilenceSpeed = 10;
                    else
                        _editCtrl.SilenceSpeed = 1;
                    return true;
            }

            return false;
        }

        const int WM_HOTKEY = 0x312;

        /// <summary>
        /// We check for the global hotkey to toggle the visibility.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // The message still goes to the base handler after the visibility toggle, so default
            // processing is kept.
            if (m.Msg == WM_HOTKEY)
                this.OnUIAction("ToggleVisibility", null);
            base.WndProc(ref m);
        }

        /// <summary>
        /// The reader owns the memory stream and closes it when it is closed, because CloseInput is
        /// set.
        /// </summary>
        private static XmlReader ConvertToXmlReader(string str)
        {
            // Convert string to Stream
            Stream s = new MemoryStream(Encoding.UTF8.GetBytes(str));
            // Create XML Reader settings
            XmlReaderSettings xrs = new XmlReaderSettings();

            // Keep whitespaces
            xrs.IgnoreWhitespace = false;

            // Ignore processing instructions such as <?xml v?1.0" ..>
            xrs.IgnoreProcessingInstructions = true;

            // Don't check any special characters
            xrs.CheckCharacters = false;

            // Close stream input after finish reading
            xrs.CloseInput = true;

            // The XML document won't have <!DOCTYPE or <!ENTITY declarations
            xrs.ValidationType = ValidationType.None;

            // Don't check any schema
            xrs.ValidationFlags = System.Xml.Schema.XmlSchemaValidationFlags.None;

            // The XML tag is completed, enabling outer tags such as root tag
            xrs.ConformanceLevel = ConformanceLevel.Document;

            // Create XML Reader with streaming and XML Reader settings
            XmlReader xr = XmlReader.Create(s, xrs);

            return xr;
        }

        /// <summary>
        /// Updates the audio position when when the recorder view is changed
        /// </summary>
        private void recorderView1_PositionChanged(object o, int pos)
        {
            // When the editor cannot play back, the new position is handed on as a UI action
            // instead of being applied locally.
            if (_editCtrl.CanPlayback())
                _editCtrl.SetPlaybackPos(pos);
            else
            {
                OnUIAction("SetAudioPosition", pos);
                return;
            }
        }

        private void playbackTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // toggle events to main window thread
            if (this.InvokeRequired)
            {
                // Timer events arrive on a pool thread, so the handler queues itself onto the UI
                // thread and runs again there.
                this.BeginInvoke((MethodInvoker)delegate { playbackTimer_Elapsed(sender, e); });
                return;
            }

            if (!this.Visible)
                return;

            int pos = _editCtrl.GetPlaybackPos();
            int downloaded = _editCtrl.GetPlaybackLengthDownloaded();

            // An unchanged position counts as one idle tick; after 5 ticks in a row the buttons go
            // idle, speed resets to 1 and the count restarts.
            if (pos == recorderView1.CurrentPosition)
            {
                // The count is cleared when the position moves, so the 5 ticks are one idle
                // stretch.
                if (++_playbackPosIdleCount == 5)
                {
                    recorderView1.SetButtonsStyle(false, false);  // indicate idle
                    _editCtrl.PlaybackSpeed = 1;                     // reset playback speed
                    _playbackPosIdleCount = 0;
                }
            }
            else
            {
                _playbackPosIdleCount = 0;
                recorderView1.SetButtonsStyle(true, false);       // indicate active
            }

            // This runs on every visible tick, active or idle, so the recorder display keeps
            // following the audio position.
            recorderView1.SetPositioning(pos, downloaded);
        }

        private string formatTime(int milli)
        {
            TimeSpan timeSpan = TimeSpan.FromMilliseconds(milli);
            // TimeSpan.ToString gives "hh:mm:ss", so this takes "mm:ss"; for 75000 ms, "00:01:15"
            // gives "01:15". An hour value is dropped, and a fractional part never shows because
            // it comes after index 8.
            return timeSpan.ToString().Substring(3, 5);
        }
    }
}
