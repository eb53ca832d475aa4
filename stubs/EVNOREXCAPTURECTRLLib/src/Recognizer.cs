// Stand-in for the capture library's local speech recognizer (COM EVNOREXCAPTURECTRLLib):
// AsyncRecognizer and the speech control that drives the editor with it. There is no microphone or
// engine here: the recognizer keeps its grammar fields and pause state and has an audio event
// source with no signal; the speech control reports each command it is given as executed.
namespace EVNOREXCAPTURECTRLLib
{
    using System;
    using System.Collections.Generic;

    public delegate void _IAsyncRecognizerEvents_ResultFinalizedEventHandler(AsyncRecognizer recognizer, AsyncResult result);
    public delegate void _IAmeSpeechControlEvents_commandExecutedEventHandler(AmeSpeechControl control, AsyncResult result);
    public delegate void _IAmeSpeechControlEvents_commandFailedEventHandler(AmeSpeechControl control, AsyncResult result, string errorMessage);

    public class AsyncRecognizer
    {
        /// <summary>
        /// getRecognizerState() values.
        /// </summary>
        private const int StateEnded = 0;
        private const int StatePaused = 1;
        private const int StateRecording = 2;

        private readonly object _sync = new object();
        private readonly string _storageLocation;
        private readonly AudioEventSource _source = new AudioEventSource(delegate { return new short[0]; });
        private readonly Dictionary<string, string> _grammars = new Dictionary<string, string>();
        private int _state = StatePaused;

        /// <summary>
        /// Raised for each final recognition result; with no microphone there are none.
        /// </summary>
        public event _IAsyncRecognizerEvents_ResultFinalizedEventHandler ResultFinalized;

        /// <summary>
        /// A recognizer keeping its session files under storageLocation (created if missing),
        /// paused.
        /// </summary>
        public AsyncRecognizer(string storageLocation)
        {
            _storageLocation = storageLocation;
            System.IO.Directory.CreateDirectory(storageLocation);
        }

        public AudioEventSource getAudioEventSource()
        {
            return _source;
        }

        public void pauseRecording()
        {
            lock (_sync) { if (_state != StateEnded) { _state = StatePaused; } }
        }

        public void resumeRecording()
        {
            lock (_sync)
            {
                if (_state == StateEnded)
                {
                    throw new InvalidOperationException("the recognizer session has ended");
                }
                _state = StateRecording;
            }
        }

        /// <summary>
        /// Adds (or replaces) the named grammar field with a JSGF grammar.
        /// </summary>
        public void addGrammarField(string name, bool isDictation, string jsgf, float weight)
        {
            lock (_sync) { _grammars[name] = jsgf; }
        }

        /// <summary>
        /// The JSGF grammar of the named field, or null.
        /// </summary>
        public string getGrammarField(string name)
        {
            lock (_sync)
            {
                string jsgf;
                return _grammars.TryGetValue(name, out jsgf) ? jsgf : null;
            }
        }

        public int getRecognizerState()
        {
            lock (_sync) { return _state; }
        }

        public void endSession()
        {
            lock (_sync) { _state = StateEnded; }
        }

        public void dispose()
        {
            lock (_sync)
            {
                _state = StateEnded;
                _grammars.Clear();
            }
        }
    }

    /// <summary>
    /// The speech control: connects the recognizer to the editor and executes commands on it.
    /// Its events come later, on the context of the thread that made it.
    /// </summary>
    public class AmeSpeechControl
    {
        private readonly object _sync = new object();
        private readonly EventPoster _poster = new EventPoster();
        private AsyncRecognizer _recognizer;
        private object _editor;
        private int _grammarUpdates;

        public event _IAmeSpeechControlEvents_commandExecutedEventHandler commandExecuted;
        public event _IAmeSpeechControlEvents_commandFailedEventHandler commandFailed;

        /// <summary>
        /// Connects the recognizer to the editor control.
        /// </summary>
        public void connect(AsyncRecognizer recognizer, object editor)
        {
            lock (_sync)
            {
                _recognizer = recognizer;
                _editor = editor;
            }
        }

        public void disconnect()
        {
            lock (_sync)
            {
                _recognizer = null;
                _editor = null;
            }
        }

        /// <summary>
        /// Rebuilds the grammar of what the editor shows (counted; there is no engine to load it).
        /// </summary>
        public void updateScreenContentGrammar()
        {
            lock (_sync) { _grammarUpdates++; }
        }

        /// <summary>
        /// Executes a command (e.g. NEXT_FIELD): commandExecuted with the command as the result's
        /// one alternative, or commandFailed when no editor is connected.
        /// </summary>
        public void execCommand(string command)
        {
            bool connected;
            lock (_sync) { connected = _recognizer != null && _editor != null; }
            AsyncResult result = new AsyncResult(new AsyncResultAlternative(command, 1f));
            if (connected)
            {
                _poster.Post(delegate
                {
                    _IAmeSpeechControlEvents_commandExecutedEventHandler h = commandExecuted;
                    if (h != null)
                    {
                        h(this, result);
                    }
                });
            }
            else
            {
                _poster.Post(delegate
                {
                    _IAmeSpeechControlEvents_commandFailedEventHandler h = commandFailed;
                    if (h != null)
                    {
                        h(this, result, "the speech control is not connected");
                    }
                });
            }
        }
    }

    /// <summary>
    /// A recognition result and its alternatives.
    /// </summary>
    public class AsyncResult
    {
        private readonly object[] _alternatives;

        internal AsyncResult(params AsyncResultAlternative[] alternatives)
        {
            _alternatives = alternatives;
        }

        /// <summary>
        /// The alternatives, best first, as an object[] of AsyncResultAlternative.
        /// </summary>
        public object getResultAlternatives()
        {
            return _alternatives.Clone();
        }
    }

    public class AsyncResultAlternative
    {
        private readonly string _text;
        private readonly float _confidence;

        internal AsyncResultAlternative(string text, float confidence)
        {
            _text = text;
            _confidence = confidence;
        }

        public string getText() { return _text; }

        public float getConfidence() { return _confidence; }
    }
}
