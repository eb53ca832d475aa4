/*
 * Wraps an asynchronous speech recognizer and a speech control that applies recognized commands to
 * an editor, and passes their outcomes on as events. The constructor builds both objects and
 * subscribes to their events. ConnectSpeechControl binds them to an edit control, and
 * StartRecording and StopRecording then resume and pause capture. Recognizer results are forwarded
 * unchanged through ResultFinalized, while executed and failed commands are turned into status
 * text on StatusChanged. Macros are compiled into a grammar and added to the recognizer as a field
 * named "macros".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using EVNOREXCAPTURECTRLLib;
using EvnoRex;
using EvnoRex.Cds;
using EvnoRex.Cds.Util;


namespace MDW
{
    public partial class LocalRecognizerController : Component {

        private AsyncRecognizer _asyncRecognizer;
        private AmeSpeechControl _ameSpeechControl;
        private IContainer components;
        // The commands executed within two seconds of the first, for the status.
        private DateTime _lastCommandTime = DateTime.Now;
        /// <summary>
        /// Holds the status entries, newest first and separated by commas; it is emptied whenever a
        /// new two-second window starts.
        /// </summary>
        private string _commands = "";

        public AudioEventSource AudioSource
        {
            get { return _asyncRecognizer.getAudioEventSource(); }
        }

        public delegate void ResultFinalizedEventHandler(object o, AsyncResult result);
        public event ResultFinalizedEventHandler ResultFinalized;
        protected void OnResultFinalized(AsyncResult result)
        {
            if (ResultFinalized != null)
                ResultFinalized(this, result);
        }

        // this is the delegate to an event handler for status changes.
        public delegate void StatusChangedEventHandler(object o, String status);
        public event StatusChangedEventHandler StatusChanged;
        protected void OnStatusChanged(String status)
        {
            if (StatusChanged != null)
                StatusChanged(this, status);
        }

        public LocalRecognizerController(String storageLocation)
        {
            InitializeComponent();
            constructRecognizer(storageLocation);
        }

        /// <summary>
        /// Builds the recognizer storing under storageLocation and the speech control that applies
        /// its results to an editor, and subscribes to their events.
        /// </summary>
        private void constructRecognizer(String storageLocation)
        {
            _asyncRecognizer = new AsyncRecognizer(storageLocation);
            _asyncRecognizer.ResultFinalized += asyncRecognizer_ResultFinalized;

            // The speech control is created alongside the recognizer, so after construction both
            // fields are set or neither is.
            _ameSpeechControl = new AmeSpeechControl();
            _ameSpeechControl.commandExecuted += ameSpeechControl_commandExecuted;
            _ameSpeechControl.commandFailed += ameSpeechControl_commandFailed;
        }

        /// <summary>
        /// Connects the recognizer to the editor through the speech control, so recognized speech
        /// edits that editor.
        /// </summary>
        public void ConnectSpeechControl(AxEvnoRexEditCtrl2Lib.AxCdsEditorCtrl editCtrl, String authorProfileId)
        {
            _ameSpeechControl.connect(_asyncRecognizer, editCtrl);
        }

        public void DisconnectSpeechControl()
        {
            // Returns early if the speech control was never built. Otherwise recording is paused
            // before the control is disconnected.
            if (_ameSpeechControl == null)
                return;

            _asyncRecognizer.pauseRecording();
            _ameSpeechControl.disconnect();
        }

        public void StartRecording(String storageLocation)
        {
            // The recognizer is rebuilt only when the field is null, which also creates a fresh
            // speech control. storageLocation is ignored when a recognizer already exists.
            if (_asyncRecognizer == null)
                constructRecognizer(storageLocation);

            _asyncRecognizer.resumeRecording();
            // Runs after recording resumes, so the screen-content grammar is brought up to date
            // each time capture restarts.
            _ameSpeechControl.updateScreenContentGrammar();
            OnStatusChanged("Recording speech commands ...");
        }

        public void StopRecording()
        {
            if (_asyncRecognizer != null)
                _asyncRecognizer.pauseRecording();
            OnStatusChanged(null);
        }

        public void NextField()
        {
            _ameSpeechControl.execCommand("NEXT_FIELD");
        }

        public void PreviousField()
        {
            _ameSpeechControl.execCommand("PREV_FIELD");
        }

        public void SetMacros(EvnoRex.Cds.MacroIterator macros)
        {
            // Resets the iterator first, so every macro is collected even if the iterator was read
            // before. The list is then handled by the List overload.
            macros.Reset();
            List<Macro> macroList = new List<Macro>();
            while (macros.MoveNext())
                macroList.Add(macros.Current);
            SetMacros(macroList);
        }

        public void SetMacros(List<Macro> macros)
        {
            EvnoRex.Cds.Util.MacroGrammarGenerator g = new MacroGrammarGenerator();
            // The generated grammar text is logged at debug level before it is added to the
            // recognizer.
            String s = g.GenerateGrammar(macros);
            CentralController.LOG.Debug("Macro grammar:\n" + s);
            _asyncRecognizer.addGrammarField("macros", false, s, 0f);
        }

        private void asyncRecognizer_ResultFinalized(AsyncRecognizer rec, AsyncResult result)
        {
            OnResultFinalized(result);
        }

        private void ameSpeechControl_commandExecuted(AmeSpeechControl ctrl, AsyncResult result)
        {
            try
            {
                // Only the first alternative is reported. If the alternatives are empty or are not
                // an object array, the exception is caught below and appears in the status.
                AsyncResultAlternative ara = (AsyncResultAlternative)((object[])result.getResultAlternatives())[0];

                TimeSpan ts = DateTime.Now - _lastCommandTime;
                // Example: commands arrive at 0 s, 1.5 s and 3.2 s after the window opened. At 1.5
                // s the window is kept and both entries are shown. At 3.2 s the elapsed time
                // exceeds 2 s, so the list is cleared and the window restarts.
                if (ts.TotalSeconds > 2)
                {
                    _commands = string.Empty;
                    _lastCommandTime = DateTime.Now;
                }

                string t = "'" + ara.getText() + "' conf=" + ara.getConfidence() +
                        " state=" + _asyncRecognizer.getRecognizerState();
                // New entries are placed in front, so the status shows the latest command first.
                _commands = t + ", " + _commands;

                OnStatusChanged("CommandExecuted, " + _commands);
            }
            catch (Exception e)
            {
                CentralController.LOG.Warn("local command exception", e);
                OnStatusChanged("CommandExecuted exception, " + e.Message);
            }
        }

        private void ameSpeechControl_commandFailed(AmeSpeechControl ctrl,
            AsyncResult result, string errorMessage)
        {
            OnStatusChanged("CommandFailed: " + errorMessage);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Shutdown errors from disconnecting, ending the session or disposing the
                // recognizer are logged and ignored. components.Dispose still runs afterwards.
                try
                {
                    // Disconnecting first pauses recording and detaches the editor before the
                    // recognizer session ends.
                    DisconnectSpeechControl();
                    CentralController.LOG.Debug("ending localRec session");
                    _asyncRecognizer.endSession();
                    CentralController.LOG.Debug("disposing of localRec");
                    _asyncRecognizer.dispose();
                }
                catch (Exception)
                {
                    //swallow - let it fail silently
                    CentralController.LOG.Debug("failed to disconnect speechmike from local recognizer at shutdown.");
                }
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
