// Stand-in for the capture library's recorder device (COM EVNOREXCAPTURECTRLLib). There is no
// sound card here: the recorder keeps a PCM buffer (8 kHz, 16-bit mono) whose samples are the
// signal it records, silence, and a position and length in milliseconds that move with real time
// while recording, playing or winding. What it recorded goes as WAV into the job's .es file.
namespace EVNOREXCAPTURECTRLLib
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Text;

    public delegate void _ICaptureRecorderEvents_audioAlertEventHandler(AudioEventSource source, int alert);

    public class CaptureRecorder
    {
        internal const int SampleRate = 8000;
        private const int SamplesPerMs = SampleRate / 1000;

        /// <summary>
        /// getState() values: no job bound, and a job bound (prepared).
        /// </summary>
        private const int StateUnprepared = 1;
        private const int StatePrepared = 2;

        private enum Motion { None, Recording, Playing, Winding }

        private readonly object _sync = new object();
        private readonly List<short> _samples = new List<short>();
        private readonly Stopwatch _clock = Stopwatch.StartNew();
        private readonly AudioEventSource _source;
        private Motion _motion = Motion.None;
        private double _lastTick;
        private double _posMs;
        private float _windSpeed;
        private float _playbackSpeed = 1f;
        private int _recordingType = 2;
        private int _recordingMode;
        private long _recordStartSample;
        private double _recordStartTick;
        private long _recordedSamples;
        private CaptureJob _job;
        private string _startSound;
        private bool _indicator1;
        private bool _indicator2;

        /// <summary>
        /// Audio alerts (data loss, gain too low, noise). The silent signal raises none.
        /// </summary>
        public event _ICaptureRecorderEvents_audioAlertEventHandler audioAlert;

        public CaptureRecorder()
        {
            _source = new AudioEventSource(signalWindow);
        }

        public int getState()
        {
            lock (_sync) { return _job == null ? StateUnprepared : StatePrepared; }
        }

        public AudioEventSource getAudioEventSource()
        {
            return _source;
        }

        public int getCurrentPos()
        {
            lock (_sync) { advance(); return (int)_posMs; }
        }

        public int getMaxPos()
        {
            lock (_sync) { advance(); return lengthMs(); }
        }

        public void setCurrentPos(int pos)
        {
            lock (_sync)
            {
                advance();
                _posMs = Math.Max(0, Math.Min(pos, lengthMs()));
            }
        }

        public void setRecordingStartSound(string wavFile)
        {
            lock (_sync) { _startSound = wavFile; }
        }

        public void setRecordingIndicators(bool first, bool second)
        {
            lock (_sync)
            {
                _indicator1 = first;
                _indicator2 = second;
            }
        }

        /// <summary>
        /// Records from the position: recording type 2 truncates there first, 1 inserts, 0
        /// overwrites.
        /// </summary>
        public void startRecording(int mode)
        {
            lock (_sync)
            {
                advance();
                _recordingMode = mode;
                int start = (int)_posMs * SamplesPerMs;
                if (_recordingType == 2 && start < _samples.Count)
                {
                    _samples.RemoveRange(start, _samples.Count - start);
                }
                _recordStartSample = start;
                _recordStartTick = _lastTick;
                _recordedSamples = 0;
                _motion = Motion.Recording;
            }
        }

        /// <summary>
        /// Stops recording and writes what was recorded into the job's .es file.
        /// </summary>
        public void stopRecording()
        {
            lock (_sync)
            {
                advance();
                if (_motion == Motion.Recording)
                {
                    _motion = Motion.None;
                    flush();
                }
            }
        }

        public void startPlayback()
        {
            lock (_sync)
            {
                advance();
                if (_motion == Motion.Recording)
                {
                    flush();
                }
                _motion = Motion.Playing;
            }
        }

        public void stopPlayback()
        {
            lock (_sync)
            {
                advance();
                if (_motion == Motion.Playing)
                {
                    _motion = Motion.None;
                }
            }
        }

        /// <summary>
        /// Winds at speed times real time (negative rewinds); 0 stops.
        /// </summary>
        public void rePosition(float speed)
        {
            lock (_sync)
            {
                advance();
                if (_motion == Motion.Recording)
                {
                    flush();
                }
                if (speed == 0f)
                {
                    if (_motion == Motion.Winding)
                    {
                        _motion = Motion.None;
                    }
                    return;
                }
                _windSpeed = speed;
                _motion = Motion.Winding;
            }
        }

        /// <summary>
        /// Ends the dictation: the audio goes into the .es file for good, the job goes on to its
        /// live action, and the recorder is empty and unprepared again.
        /// </summary>
        public void concludeRecording()
        {
            CaptureJob job;
            int length;
            lock (_sync)
            {
                advance();
                _motion = Motion.None;
                flush();
                job = _job;
                length = lengthMs();
                clear();
            }
            if (job != null)
            {
                job.conclude(length);
            }
        }

        /// <summary>
        /// Drops the recording and the job without writing anything.
        /// </summary>
        public void abort()
        {
            lock (_sync)
            {
                _motion = Motion.None;
                clear();
            }
        }

        internal void bind(CaptureJob job)
        {
            lock (_sync)
            {
                advance();
                _motion = Motion.None;
                clear();
                _job = job;
            }
        }

        internal CaptureJob Job
        {
            get { lock (_sync) { return _job; } }
        }

        /// <summary>
        /// Stops, writes the .es file and lets go of the job (a suspended job).
        /// </summary>
        internal void interrupt()
        {
            lock (_sync)
            {
                advance();
                _motion = Motion.None;
                flush();
                clear();
            }
        }

        internal void setRecordingType(int type)
        {
            lock (_sync) { advance(); _recordingType = type; }
        }

        internal void setPlaybackSpeed(float speed)
        {
            lock (_sync) { advance(); _playbackSpeed = speed; }
        }

        private int lengthMs()
        {
            return _samples.Count / SamplesPerMs;
        }

        private void clear()
        {
            _job = null;
            _samples.Clear();
            _posMs = 0;
        }

        /// <summary>
        /// Moves the recorder on by the time passed since the last call.
        /// </summary>
        private void advance()
        {
            double now = _clock.Elapsed.TotalMilliseconds;
            double elapsed = now - _lastTick;
            _lastTick = now;
            switch (_motion)
            {
                case Motion.Recording:
                    long due = (long)((now - _recordStartTick) * SamplesPerMs);
                    int n = (int)(due - _recordedSamples);
                    if (n > 0)
                    {
                        record(new short[n]);
                        _recordedSamples = due;
                    }
                    break;
                case Motion.Playing:
                    _posMs = Math.Min(lengthMs(), _posMs + elapsed * _playbackSpeed);
                    break;
                case Motion.Winding:
                    _posMs = Math.Max(0, Math.Min(lengthMs(), _posMs + elapsed * _windSpeed));
                    break;
            }
        }

        /// <summary>
        /// Puts the signal's samples at the position (inserting for type 1, over what is there
        /// otherwise) and moves the position past them.
        /// </summary>
        private void record(short[] signal)
        {
            int at = (int)(_recordStartSample + _recordedSamples);
            if (_recordingType == 1)
            {
                _samples.InsertRange(Math.Min(at, _samples.Count), signal);
            }
            else
            {
                for (int i = 0; i < signal.Length; i++)
                {
                    if (at + i < _samples.Count)
                    {
                        _samples[at + i] = signal[i];
                    }
                    else
                    {
                        _samples.Add(signal[i]);
                    }
                }
            }
            _posMs = (double)(at + signal.Length) / SamplesPerMs;
        }

        /// <summary>
        /// The last 50 ms recorded while recording, else none.
        /// </summary>
        private short[] signalWindow()
        {
            lock (_sync)
            {
                advance();
                if (_motion != Motion.Recording)
                {
                    return new short[0];
                }
                int end = Math.Min((int)_posMs * SamplesPerMs, _samples.Count);
                int start = Math.Max(0, end - 50 * SamplesPerMs);
                return _samples.GetRange(start, end - start).ToArray();
            }
        }

        private void flush()
        {
            if (_job != null)
            {
                _job.Local.write(wav(_samples));
            }
        }

        /// <summary>
        /// The samples as a PCM WAV file.
        /// </summary>
        internal static byte[] wav(List<short> samples)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            int dataBytes = samples.Count * 2;
            w.Write(Encoding.ASCII.GetBytes("RIFF"));
            w.Write(36 + dataBytes);
            w.Write(Encoding.ASCII.GetBytes("WAVE"));
            w.Write(Encoding.ASCII.GetBytes("fmt "));
            w.Write(16);
            w.Write((short)1);
            w.Write((short)1);
            w.Write(SampleRate);
            w.Write(SampleRate * 2);
            w.Write((short)2);
            w.Write((short)16);
            w.Write(Encoding.ASCII.GetBytes("data"));
            w.Write(dataBytes);
            foreach (short s in samples)
            {
                w.Write(s);
            }
            w.Flush();
            return ms.ToArray();
        }
    }

    /// <summary>
    /// Stand-in for the library's audio event source: the input level and clipping of the signal
    /// being recorded.
    /// </summary>
    public class AudioEventSource
    {
        private readonly Func<short[]> _signal;
        private int _alertExpiration;

        internal AudioEventSource(Func<short[]> signal)
        {
            _signal = signal;
        }

        public void setAlertExpiration(int ms)
        {
            _alertExpiration = ms;
        }

        /// <summary>
        /// RMS level of the latest signal in dB below full scale, from -60 (silence) to 0.
        /// </summary>
        public float getInputLevel()
        {
            short[] s = _signal();
            double sum = 0;
            foreach (short v in s)
            {
                sum += (double)v * v;
            }
            double rms = s.Length == 0 ? 0 : Math.Sqrt(sum / s.Length) / 32768.0;
            if (rms <= 0)
            {
                return -60f;
            }
            return (float)Math.Max(-60.0, Math.Min(0.0, 20.0 * Math.Log10(rms)));
        }

        public bool isClipping()
        {
            foreach (short v in _signal())
            {
                if (v == short.MaxValue || v == short.MinValue)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
