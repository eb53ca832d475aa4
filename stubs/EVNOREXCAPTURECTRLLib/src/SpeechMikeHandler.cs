// Stand-in for the capture library's SpeechMike device handler (COM EVNOREXCAPTURECTRLLib). No
// device is attached here: the handler keeps every value set on it, winds the recorder for the
// fast-forward/rewind buttons, and raises keyPressed only when raiseKeyPressed is called.
namespace EVNOREXCAPTURECTRLLib
{
    using System;
    using System.Collections.Generic;

    public delegate void _IDeviceHandlerEvents_keyPressedEventHandler(int button, bool release);
    public delegate void _IDeviceHandlerEvents_deviceConnectionChangeEventHandler(bool disconnected);

    public interface ISpeechMikeHandler
    {
        event _IDeviceHandlerEvents_keyPressedEventHandler keyPressed;
        event _IDeviceHandlerEvents_deviceConnectionChangeEventHandler deviceConnectionChange;

        void setRecorderMode(int mode);
        int getRecorderMode();
        void setRecordingType(int type);
        int getRecordingType();
        void useBabbleSound(bool use);
        void setSpeechMikeMode(int mode);
        void setRewindSpeed(float speed);
        float getRewindSpeed();
        void setFastForwardSpeed(float speed);
        float getFastForwardSpeed();
        void setPlaybackSpeed(float speed);
        float getPlaybackSpeed();
        void setEnabled(bool enabled);
        void setEnabled2(bool enabled, int buttonOrPlugIn);
        void processButton(int button);
    }

    public class PhilipsSpeechMikeHandler : ISpeechMikeHandler
    {
        private const int ButtonFastForwardStart = 105;
        private const int ButtonFastForwardStop = 106;
        private const int ButtonRewindStart = 107;
        private const int ButtonRewindStop = 108;

        private readonly object _sync = new object();
        private readonly CaptureRecorder _recorder;
        private readonly Dictionary<int, bool> _enabled2 = new Dictionary<int, bool>();
        private int _recorderMode = 2;
        private int _recordingType = 2;
        private bool _babbleSound;
        private int _speechMikeMode = 1;
        private float _rewindSpeed = -8f;
        private float _fastForwardSpeed = 8f;
        private float _playbackSpeed = 1f;
        private bool _enabled = true;

        public event _IDeviceHandlerEvents_keyPressedEventHandler keyPressed;
        public event _IDeviceHandlerEvents_deviceConnectionChangeEventHandler deviceConnectionChange;

        internal PhilipsSpeechMikeHandler(CaptureRecorder recorder)
        {
            _recorder = recorder;
        }

        public void setRecorderMode(int mode) { lock (_sync) { _recorderMode = mode; } }
        public int getRecorderMode() { lock (_sync) { return _recorderMode; } }

        /// <summary>
        /// Also the recorder's recording type (2 truncate, 1 insert, 0 overwrite).
        /// </summary>
        public void setRecordingType(int type)
        {
            lock (_sync) { _recordingType = type; }
            _recorder.setRecordingType(type);
        }
        public int getRecordingType() { lock (_sync) { return _recordingType; } }

        public void useBabbleSound(bool use) { lock (_sync) { _babbleSound = use; } }
        public void setSpeechMikeMode(int mode) { lock (_sync) { _speechMikeMode = mode; } }

        public void setRewindSpeed(float speed) { lock (_sync) { _rewindSpeed = speed; } }
        public float getRewindSpeed() { lock (_sync) { return _rewindSpeed; } }
        public void setFastForwardSpeed(float speed) { lock (_sync) { _fastForwardSpeed = speed; } }
        public float getFastForwardSpeed() { lock (_sync) { return _fastForwardSpeed; } }

        /// <summary>
        /// Also the speed the recorder plays at.
        /// </summary>
        public void setPlaybackSpeed(float speed)
        {
            lock (_sync) { _playbackSpeed = speed; }
            _recorder.setPlaybackSpeed(speed);
        }
        public float getPlaybackSpeed() { lock (_sync) { return _playbackSpeed; } }

        public void setEnabled(bool enabled) { lock (_sync) { _enabled = enabled; } }

        /// <summary>
        /// Switches the handler's own handling of one button (its DeviceButton code) or plug-in on
        /// or off; the button is still reported through keyPressed.
        /// </summary>
        public void setEnabled2(bool enabled, int buttonOrPlugIn) { lock (_sync) { _enabled2[buttonOrPlugIn] = enabled; } }

        /// <summary>
        /// A button pressed on screen: 105/107 wind the recorder forward/back at the
        /// fast-forward/rewind speed, 106/108 stop it. Other buttons have no effect here; the
        /// program drives recording and playback itself.
        /// </summary>
        public void processButton(int button)
        {
            float speed;
            lock (_sync)
            {
                speed = button == ButtonFastForwardStart ? _fastForwardSpeed : _rewindSpeed;
            }
            switch (button)
            {
                case ButtonFastForwardStart:
                case ButtonRewindStart:
                    _recorder.rePosition(speed);
                    break;
                case ButtonFastForwardStop:
                case ButtonRewindStop:
                    _recorder.rePosition(0f);
                    break;
            }
        }

        /// <summary>
        /// What the device does when one of its buttons is pressed or released: raises keyPressed
        /// on the calling thread, also while the handler is switched off (setEnabled(false), as in
        /// voice edit, where the program takes REC for the recognizer). Returns whether it was
        /// raised.
        /// </summary>
        public bool raiseKeyPressed(int button, bool release)
        {
            _IDeviceHandlerEvents_keyPressedEventHandler h = keyPressed;
            if (h != null)
            {
                h(button, release);
            }
            return true;
        }

        /// <summary>
        /// What the handler does when the device is plugged in or out: raises
        /// deviceConnectionChange on the calling thread.
        /// </summary>
        public void raiseDeviceConnectionChange(bool disconnected)
        {
            _IDeviceHandlerEvents_deviceConnectionChangeEventHandler h = deviceConnectionChange;
            if (h != null)
            {
                h(disconnected);
            }
        }
    }
}
