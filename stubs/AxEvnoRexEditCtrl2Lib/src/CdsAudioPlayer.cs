// Part of the stand-in for the ActiveX report editor (AxEvnoRexEditCtrl2Lib): its audio player.
// There is no sound output here: it reads the WAV it is given and moves a position in
// milliseconds with real time at the playback speed.
namespace AxEvnoRexEditCtrl2Lib
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;

    /// <summary>
    /// The position is worked out lazily under one lock: GetPlaybackPos, SetPlaybackPos, Start,
    /// Stop and the Speed and Rewind setters first run advance. advance adds the stopwatch time
    /// since its last run, times the speed and negated when rewinding, then clamps the position to
    /// 0..Length and stops play at either end. Load reads the whole stream and gets the length from
    /// the fmt byte rate and the data chunk size. Start throws until Load has run.
    /// </summary>
    public class CdsAudioPlayer
    {
        private readonly object _sync = new object();
        private readonly Stopwatch _clock = Stopwatch.StartNew();
        private bool _loaded;
        private int _length;
        private double _pos;
        private bool _playing;
        private double _lastTick;
        private float _speed = 1f;
        private bool _rewind;
        private float _silenceSpeed = 1f;

        internal bool Loaded
        {
            get { lock (_sync) { return _loaded; } }
        }

        internal int Length
        {
            get { lock (_sync) { return _length; } }
        }

        internal float Speed
        {
            get { lock (_sync) { return _speed; } }
            set { lock (_sync) { advance(); _speed = value; } }
        }

        internal bool Rewind
        {
            get { lock (_sync) { return _rewind; } }
            set { lock (_sync) { advance(); _rewind = value; } }
        }

        internal float SilenceSpeed
        {
            get { lock (_sync) { return _silenceSpeed; } }
            set { lock (_sync) { _silenceSpeed = value; } }
        }

        public void SetPlaybackPos(int pos)
        {
            lock (_sync)
            {
                advance();
                _pos = Math.Max(0, Math.Min(pos, _length));
            }
        }

        internal int GetPlaybackPos()
        {
            lock (_sync) { advance(); return (int)_pos; }
        }

        /// <summary>
        /// Reads a PCM WAV from a COM IStream or a Stream; throws when it is not one.
        /// </summary>
        internal void Load(object source)
        {
            byte[] bytes = readAll(source);
            int length = wavLengthMs(bytes);
            lock (_sync)
            {
                _loaded = true;
                _length = length;
                _pos = 0;
                _playing = false;
            }
        }

        internal void Unload()
        {
            lock (_sync)
            {
                _loaded = false;
                _length = 0;
                _pos = 0;
                _playing = false;
            }
        }

        internal void Start()
        {
            lock (_sync)
            {
                if (!_loaded)
                {
                    throw new InvalidOperationException("no audio is loaded");
                }
                advance();
                _playing = true;
            }
        }

        internal void Stop()
        {
            lock (_sync)
            {
                advance();
                _playing = false;
            }
        }

        private void advance()
        {
            double now = _clock.Elapsed.TotalMilliseconds;
            double elapsed = now - _lastTick;
            _lastTick = now;
            if (!_playing)
            {
                return;
            }
            _pos += (_rewind ? -1 : 1) * elapsed * _speed;
            if (_pos >= _length || _pos <= 0)
            {
                _pos = Math.Max(0, Math.Min(_pos, _length));
                _playing = false;
            }
        }

        private static byte[] readAll(object source)
        {
            MemoryStream ms = new MemoryStream();
            byte[] buffer = new byte[8192];
            Stream stream = source as Stream;
            if (stream != null)
            {
                stream.CopyTo(ms);
                return ms.ToArray();
            }
            System.Runtime.InteropServices.ComTypes.IStream com = (System.Runtime.InteropServices.ComTypes.IStream)source;
            IntPtr read = Marshal.AllocHGlobal(4);
            try
            {
                com.Seek(0, 0, IntPtr.Zero);
                while (true)
                {
                    com.Read(buffer, buffer.Length, read);
                    int n = Marshal.ReadInt32(read);
                    if (n <= 0)
                    {
                        break;
                    }
                    ms.Write(buffer, 0, n);
                }
            }
            finally
            {
                Marshal.FreeHGlobal(read);
            }
            return ms.ToArray();
        }

        /// <summary>
        /// The length in milliseconds of a RIFF/WAVE file's data chunk.
        /// </summary>
        private static int wavLengthMs(byte[] wav)
        {
            if (wav.Length < 12 || Encoding.ASCII.GetString(wav, 0, 4) != "RIFF" || Encoding.ASCII.GetString(wav, 8, 4) != "WAVE")
            {
                throw new InvalidDataException("the audio is not a WAV file");
            }
            int byteRate = 0;
            int offset = 12;
            while (offset + 8 <= wav.Length)
            {
                string id = Encoding.ASCII.GetString(wav, offset, 4);
                int size = BitConverter.ToInt32(wav, offset + 4);
                if (id == "fmt " && size >= 16)
                {
                    byteRate = BitConverter.ToInt32(wav, offset + 16);
                }
                else if (id == "data")
                {
                    if (byteRate <= 0)
                    {
                        throw new InvalidDataException("the WAV file has no format chunk before its data");
                    }
                    int data = Math.Min(size, wav.Length - offset - 8);
                    return (int)((long)data * 1000 / byteRate);
                }
                offset += 8 + size + (size & 1);
            }
            throw new InvalidDataException("the WAV file has no data chunk");
        }
    }
}
