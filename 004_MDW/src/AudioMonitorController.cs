/*
 * Polls an audio source on a 50 ms timer while monitoring is on, and passes its input level and
 * clipping flag to subscribers as RecorderUpdate events. MonitorRecording(true) starts the timer.
 * Each tick reads the source, fills an update with both positions fixed at -1, and raises
 * RecorderInfoUpdate. MonitorRecording(false) stops the timer and sends one silent reading so
 * listeners reset. Source must be assigned before monitoring starts; otherwise each tick fails
 * inside its try block and only logs the error.
 */
using System;
using System.Windows.Forms;
using EVNOREXCAPTURECTRLLib;
using System.Timers;
using ZaldeTia;
using System.ComponentModel;

namespace MDW
{
    public class AudioMonitorController : Component
    {
        private AudioEventSource _source;
        private System.Timers.Timer _timer1;
        private IContainer components;

        public delegate void RecorderInfoUpdateEventHandler(object sender, RecorderUpdate update);
        public event RecorderInfoUpdateEventHandler RecorderInfoUpdate;
        protected void OnRecorderInfoUpdate(RecorderUpdate update)
        {
            // Skipped when nothing is subscribed, so raising the event with no listeners does
            // nothing.
            if (RecorderInfoUpdate != null)
                RecorderInfoUpdate(this, update);
        }

        public AudioEventSource Source
        {
            set
            {
                _source = value;
                // Every newly assigned source gets the same expiration value of 100 before it is
                // polled.
                _source.setAlertExpiration(100);
            }
        }

        public AudioMonitorController()
        {
            InitializeComponent();
            // 50 ms gives about 20 updates per second. Elapsed runs on a thread-pool thread, so
            // subscribers on a form must marshal to the UI thread themselves.
            _timer1 = new System.Timers.Timer(50);
            _timer1.Enabled = false;
            _timer1.Elapsed += new ElapsedEventHandler(timer1_Tick);
        }

        public AudioMonitorController(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            _timer1 = new System.Timers.Timer(50);
            _timer1.Enabled = false;
            _timer1.Elapsed += new ElapsedEventHandler(timer1_Tick);
        }

        public void MonitorRecording(bool enabled)
        {
            if (enabled)
            {
                _timer1.Enabled = true;
            }
            else
            {
                _timer1.Enabled = false;
                // Uses the same -60 silent level as a failed read, so listeners show an idle
                // meter.
                RecorderUpdate info = new RecorderUpdate();
                info.AudioLevel = -60.0f;
                info.Clipping = false;
                info.CurrentPosition = -1;
                info.MaxPosition = -1;
                OnRecorderInfoUpdate(info);
            }
        }

        private void timer1_Tick(object sender, ElapsedEventArgs e)
        {
            RecorderUpdate recorderUpdate = new RecorderUpdate();
            recorderUpdate.CurrentPosition = -1;
            recorderUpdate.MaxPosition = -1;

            // If the source throws, the update is still sent with the silent level and no
            // clipping, and the timer keeps polling.
            try
            {
                recorderUpdate.AudioLevel = _source.getInputLevel();
                recorderUpdate.Clipping = _source.isClipping();
            }
            catch (Exception retEx)
            {
                CentralController.LOG.Error("Failed to get clip/input levels", retEx);
                recorderUpdate.AudioLevel = -60.0f;
            }

            // Drops a reading from a tick that finishes after MonitorRecording(false) has already
            // sent its reset.
            if (_timer1.Enabled)
                this.OnRecorderInfoUpdate(recorderUpdate);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Stops the ticks, so no update is raised after disposal.
            if (disposing)
            {
                _timer1.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
    }
}
