/*
 * A user control that turns transport presses and slider releases into events, and redraws itself
 * from recorder snapshots. Every public setter and the snapshot handler first compare the calling
 * thread with the one captured in the constructor. If the thread differs, the method re-posts
 * itself with BeginInvoke, so callers on any thread may use it. Snapshots are routed by the sign
 * of CurrentPosition: negative goes to the level meter, otherwise to SetPositioning and
 * SetButtonsStyle. A drag flag set by the slider makes SetPositioning drop incoming positions
 * until the mouse is released, so the thumb does not jump back under the user's hand.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvnoRex.Cds.Localization;
using MDW.Properties;

namespace MDW
{
	/// <summary>
	/// The on-screen recorder hosted by the mini and editor windows: rewind, play, record and
	/// forward buttons, a position slider with elapsed and total time, and an input level meter.
	/// Button presses and slider moves are only reported (PlaybackControls, PositionChanged); the
	/// display follows the RecorderUpdate snapshots of the recorder and the audio monitor, which
	/// arrive on timer threads and are marshalled onto the thread that built the control.
	/// </summary>
	public class RecorderView : UserControl
	{
		/// <summary>
		/// button is "play", "rewind", "forward" or "record"; pressed is false on release. Play
		/// is a toggle: it reports a press when stopped and a release otherwise.
		/// </summary>
		public delegate void PlaybackControlsEventHandler(object o, string button, bool pressed);
		public event PlaybackControlsEventHandler PlaybackControls;
		protected void OnPlaybackControls(string button, bool pressed)
		{
			// Null when nobody has subscribed, in which case raising does nothing.
			if (PlaybackControls != null)
			{
				PlaybackControls(this, button, pressed);
			}
		}

		/// <summary>
		/// Raised by the cancel button that ToggleWaitingForDraft(true) shows; it carries no data.
		/// </summary>
		public delegate void CancelWaitEventHandler(object sender);
		public event CancelWaitEventHandler CancelWait;
		protected void OnCancelWait()
		{
			if (CancelWait != null)
			{
				CancelWait(this);
			}
		}

		/// <summary>
		/// Raised once the user lets go of the slider, with the chosen position.
		/// </summary>
		public delegate void PositionChangedEventHandler(object o, int pos);
		public event PositionChangedEventHandler PositionChanged;
		protected void OnPositionChanged(int pos)
		{
			if (PositionChanged != null)
			{
				PositionChanged(this, pos);
			}
		}

		/// <summary>
		/// Managed thread id of the thread that built the control; isNotMainThread compares against
		/// it to decide whether to marshal.
		/// </summary>
		private int _mainThread;
		private bool _isStopped = true;
		/// <summary>
		/// Set by the slider's Scroll event and cleared on slider MouseUp or by ResetUI; while
		/// true, SetPositioning ignores every update.
		/// </summary>
		private bool _sliderDragging = false;
		private int _currentPosition = 0;

		public RecorderView()
		{
			// Updates come from timer threads; this thread id and the forced handle let them be
			// marshalled from the start.
			_mainThread = System.Threading.Thread.CurrentThread.ManagedThreadId;
			// Reading Handle creates the window handle now, so BeginInvoke can be used before the
			// control is first shown; BeginInvoke on a control without a handle throws.
			var dummy = this.Handle;
			InitializeComponent();

			toolTip1.SetToolTip(btnRewind, AudioControls.RewindButtonToolTip);
			toolTip1.SetToolTip(btnPlay, AudioControls.PlayButtonToolTip);
			toolTip1.SetToolTip(btnRecord, AudioControls.RecordButtonToolTip);
			toolTip1.SetToolTip(btnForward, AudioControls.FastForwardButtonToolTip);
			btnCancelWait.TextLabel = AudioControls.CancelWaitingForDraftButton;
			toolTip1.SetToolTip(btnCancelWait, AudioControls.CancelWaitingForDraftButtonToolTip);
		}

		public RecorderController RecorderController
		{
			set
			{
				// Each set adds another subscription and none is removed, so assigning the same
				// controller twice delivers each snapshot twice.
				value.RecorderInfoUpdate += new RecorderController.RecorderInfoUpdateEventHandler(recorderInfoUpdate);
			}
		}

		public AudioMonitorController AudioMonitorController
		{
			set
			{
				value.RecorderInfoUpdate += new AudioMonitorController.RecorderInfoUpdateEventHandler(recorderInfoUpdate);
			}
		}

		/// <summary>
		/// True while neither playing nor recording, as last shown by SetButtonsStyle.
		/// </summary>
		public bool IsStopped
		{
			get { return _isStopped; }
		}

		/// <summary>
		/// The position last shown on the slider.
		/// </summary>
		public int CurrentPosition
		{
			get { return _currentPosition; }
		}

		/// <summary>
		/// While waiting for the draft the transport gives way to a single cancel button.
		/// </summary>
		public void ToggleWaitingForDraft(bool waiting)
		{
			// Re-posts itself to the UI thread and returns at once, so the change takes effect
			// after this call has returned.
			if (isNotMainThread())
			{
				BeginInvoke(new MethodInvoker(() => { ToggleWaitingForDraft(waiting); }));
				return;
			}
			btnCancelWait.Visible = waiting;
			btnRewind.Visible = !waiting;
			btnPlay.Visible = !waiting;
			btnRecord.Visible = !waiting;
			btnForward.Visible = !waiting;
			tbPosition.Visible = !waiting;
		}

		public void SetButtonsEnabled(bool rewind, bool play, bool record, bool forward, bool slider)
		{
			if (isNotMainThread())
			{
				BeginInvoke(new MethodInvoker(() => { SetButtonsEnabled(rewind, play, record, forward, slider); }));
				return;
			}
			btnRewind.Enabled = rewind;
			btnPlay.Enabled = play;
			btnRecord.Enabled = record;
			btnForward.Enabled = forward;
			tbPosition.Enabled = slider;
		}

		/// <summary>
		/// Back to an empty recording: position and length zero, meter silent, nothing playing.
		/// </summary>
		public void ResetUI()
		{
			if (isNotMainThread())
			{
				BeginInvoke(new MethodInvoker(() => { ResetUI(); }));
				return;
			}
			// Cleared first so that the following SetPositioning(0, 0) is not skipped because of
			// an unfinished drag.
			_sliderDragging = false;
			SetPositioning(0, 0);
			SetButtonsStyle(false, false);
			pbLevel.Clipping = false;
			pbLevel.CurrentValue = pbLevel.MinimumValue;
		}

		/// <summary>
		/// Shows play as pause while playing and record as pause while recording.
		/// </summary>
		public void SetButtonsStyle(bool playing, bool recording)
		{
			if (isNotMainThread())
			{
				BeginInvoke(new MethodInvoker(() => { SetButtonsStyle(playing, recording); }));
				return;
			}
			// btnPlay_Click reads this flag to decide whether a click means start or stop.
			_isStopped = !playing && !recording;
			btnPlay.Image = playing ? Resources.Pause12 : Resources.Play12;
			btnPlay.Checked = playing;
			toolTip1.SetToolTip(btnPlay, playing ? AudioControls.PausePlaybackButtonToolTip : AudioControls.PlayButtonToolTip);
			btnRecord.Image = recording ? Resources.RecordPause12 : Resources.Record12;
			btnRecord.Checked = recording;
			toolTip1.SetToolTip(btnRecord, recording ? AudioControls.PauseRecordingButtonToolTip : AudioControls.RecordButtonToolTip);
		}

		/// <summary>
		/// pos is the current position and downloaded the length available, both in
		/// milliseconds. Ignored while the user is dragging the slider.
		/// </summary>
		public void SetPositioning(int pos, int downloaded)
		{
			if (isNotMainThread())
			{
				BeginInvoke(new MethodInvoker(() => { SetPositioning(pos, downloaded); }));
				return;
			}
			if (_sliderDragging)
			{
				return;
			}
			// Negatives become zero and the length grows to cover pos, so the slider's Value never
			// exceeds its Maximum. For example, pos 5000 with downloaded 3000 shows 00:05 / 00:05.
			if (downloaded < 0) { downloaded = 0; }
			if (pos < 0) { pos = 0; }
			if (pos > downloaded) { downloaded = pos; }
			_currentPosition = pos;
			// Maximum is assigned before Value, because a Value above the old Maximum would be out
			// of range.
			tbPosition.Maximum = downloaded;
			tbPosition.Value = pos;
			lblTime.Text = formatTime(pos) + " / " + formatTime(downloaded);
		}

		#region Private Methods

		private bool isNotMainThread()
		{
			return ((System.Threading.Thread.CurrentThread.ManagedThreadId == _mainThread) == false);
		}

		/// <summary>
		/// The recorder's snapshots carry positions (and a level of -500, meaning none); the
		/// monitor's carry the input level with both positions -1.
		/// </summary>
		private void recorderInfoUpdate(object sender, RecorderUpdate update)
		{
			if (isNotMainThread())
			{
				// A disposed control has no handle to post to, so late snapshots from the timers
				// are dropped here.
				if (IsDisposed)
				{
					return;
				}
				BeginInvoke(new MethodInvoker(() => { recorderInfoUpdate(sender, update); }));
				return;
			}
			// A negative position marks a monitor snapshot, which only touches the meter. Anything
			// else moves the slider, time label and button images.
			if (update.CurrentPosition < 0)
			{
				pbLevel.Clipping = update.Clipping;
				pbLevel.CurrentValue = update.AudioLevel;
			}
			else
			{
				SetPositioning(update.CurrentPosition, update.MaxPosition);
				SetButtonsStyle(update.CurrentlyPlaying, update.CurrentlyRecording);
			}
		}

		private string formatTime(int milli)
		{
			TimeSpan timeSpan = TimeSpan.FromMilliseconds(milli);
			// TotalMinutes keeps counting past 59 instead of wrapping into hours: 3,725,000 ms
			// gives 62:05.
			return string.Format("{0:00}:{1:00}", (int)timeSpan.TotalMinutes, timeSpan.Seconds);
		}

		private void btnRewind_MouseDown(object sender, MouseEventArgs e)
		{
			// Rewind, forward and record raise a press on MouseDown and a release on MouseUp, so
			// the receiver sees how long the button was held.
			OnPlaybackControls("rewind", true);
		}

		private void btnRewind_MouseUp(object sender, MouseEventArgs e)
		{
			OnPlaybackControls("rewind", false);
		}

		private void btnForward_MouseDown(object sender, MouseEventArgs e)
		{
			OnPlaybackControls("forward", true);
		}

		private void btnForward_MouseUp(object sender, MouseEventArgs e)
		{
			OnPlaybackControls("forward", false);
		}

		private void btnRecord_MouseDown(object sender, MouseEventArgs e)
		{
			OnPlaybackControls("record", true);
		}

		private void btnRecord_MouseUp(object sender, MouseEventArgs e)
		{
			OnPlaybackControls("record", false);
		}

		private void btnPlay_Click(object sender, EventArgs e)
		{
			// The state is read before SetButtonsStyle changes it. The image flips at once, ahead
			// of any recorder snapshot, and the next snapshot overrides it with the recorder's
			// real state.
			bool start = _isStopped;
			SetButtonsStyle(start, false);
			OnPlaybackControls("play", start);
		}

		private void btnCancelWait_Click(object sender, EventArgs e)
		{
			OnCancelWait();
		}

		private void tbPosition_Scroll(object sender, EventArgs e)
		{
			// While the thumb moves, only the label follows the slider. The recorder is not told
			// until MouseUp.
			_sliderDragging = true;
			lblTime.Text = formatTime(tbPosition.Value) + " / " + formatTime(tbPosition.Maximum);
		}

		private void tbPosition_MouseUp(object sender, MouseEventArgs e)
		{
			// A click that never moved the thumb raises nothing.
			if (!_sliderDragging)
			{
				return;
			}
			_sliderDragging = false;
			_currentPosition = tbPosition.Value;
			OnPositionChanged(tbPosition.Value);
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip toolTip1;
		private ZaldeTia.ButtonCtrl btnRewind;
		private ZaldeTia.ButtonCtrl btnPlay;
		private ZaldeTia.ButtonCtrl btnRecord;
		private ZaldeTia.ButtonCtrl btnForward;
		private ZaldeTia.ButtonCtrl btnCancelWait;
		private System.Windows.Forms.TrackBar tbPosition;
		private ZaldeTia.ProgressBarCtrl pbLevel;
		private System.Windows.Forms.Label lblTime;

		/// <summary>
		/// The meter spans -60 to 0, and ResetUI drops it to -60. The slider's Maximum starts at 0,
		/// so it stays empty until the first SetPositioning.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.btnRewind = new ZaldeTia.ButtonCtrl();
			this.btnPlay = new ZaldeTia.ButtonCtrl();
			this.btnRecord = new ZaldeTia.ButtonCtrl();
			this.btnForward = new ZaldeTia.ButtonCtrl();
			this.btnCancelWait = new ZaldeTia.ButtonCtrl();
			this.tbPosition = new System.Windows.Forms.TrackBar();
			this.pbLevel = new ZaldeTia.ProgressBarCtrl();
			this.lblTime = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.tbPosition)).BeginInit();
			this.SuspendLayout();
			// 
			// btnRewind
			// 
			this.btnRewind.AlwaysShowBorder = true;
			this.btnRewind.BackColor = System.Drawing.Color.Transparent;
			this.btnRewind.Image = Resources.Rewind12;
			this.btnRewind.ImageOrientation = ZaldeTia.Orientation.Left;
			this.btnRewind.Location = new System.Drawing.Point(0, 0);
			this.btnRewind.Name = "btnRewind";
			this.btnRewind.PaddingBetween = 0;
			this.btnRewind.Size = new System.Drawing.Size(35, 24);
			this.btnRewind.TabIndex = 0;
			this.btnRewind.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnRewind.TextLabel = "";
			this.btnRewind.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRewind_MouseDown);
			this.btnRewind.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnRewind_MouseUp);
			// 
			// btnPlay
			// 
			this.btnPlay.AlwaysShowBorder = true;
			this.btnPlay.BackColor = System.Drawing.Color.Transparent;
			this.btnPlay.Image = Resources.Play12;
			this.btnPlay.ImageOrientation = ZaldeTia.Orientation.Left;
			this.btnPlay.Location = new System.Drawing.Point(37, 0);
			this.btnPlay.Name = "btnPlay";
			this.btnPlay.PaddingBetween = 0;
			this.btnPlay.Size = new System.Drawing.Size(35, 24);
			this.btnPlay.TabIndex = 1;
			this.btnPlay.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnPlay.TextLabel = "";
			this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
			// 
			// btnRecord
			// 
			this.btnRecord.AlwaysShowBorder = true;
			this.btnRecord.BackColor = System.Drawing.Color.Transparent;
			this.btnRecord.Image = Resources.Record12;
			this.btnRecord.ImageOrientation = ZaldeTia.Orientation.Left;
			this.btnRecord.Location = new System.Drawing.Point(74, 0);
			this.btnRecord.Name = "btnRecord";
			this.btnRecord.PaddingBetween = 0;
			this.btnRecord.Size = new System.Drawing.Size(35, 24);
			this.btnRecord.TabIndex = 2;
			this.btnRecord.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnRecord.TextLabel = "";
			this.btnRecord.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRecord_MouseDown);
			this.btnRecord.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnRecord_MouseUp);
			// 
			// btnForward
			// 
			this.btnForward.AlwaysShowBorder = true;
			this.btnForward.BackColor = System.Drawing.Color.Transparent;
			this.btnForward.Image = Resources.FastForward12;
			this.btnForward.ImageOrientation = ZaldeTia.Orientation.Left;
			this.btnForward.Location = new System.Drawing.Point(111, 0);
			this.btnForward.Name = "btnForward";
			this.btnForward.PaddingBetween = 0;
			this.btnForward.Size = new System.Drawing.Size(35, 24);
			this.btnForward.TabIndex = 3;
			this.btnForward.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnForward.TextLabel = "";
			this.btnForward.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnForward_MouseDown);
			this.btnForward.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnForward_MouseUp);
			// 
			// btnCancelWait
			// 
			this.btnCancelWait.AlwaysShowBorder = true;
			this.btnCancelWait.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancelWait.BackColor = System.Drawing.Color.Transparent;
			this.btnCancelWait.Image = Resources.Cancel16;
			this.btnCancelWait.ImageOrientation = ZaldeTia.Orientation.Left;
			this.btnCancelWait.Location = new System.Drawing.Point(0, 0);
			this.btnCancelWait.Name = "btnCancelWait";
			this.btnCancelWait.PaddingBetween = 2;
			this.btnCancelWait.Size = new System.Drawing.Size(146, 40);
			this.btnCancelWait.TabIndex = 4;
			this.btnCancelWait.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnCancelWait.TextLabel = "Cancel";
			this.btnCancelWait.Visible = false;
			this.btnCancelWait.Click += new System.EventHandler(this.btnCancelWait_Click);
			// 
			// tbPosition
			// 
			this.tbPosition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tbPosition.AutoSize = false;
			this.tbPosition.LargeChange = 1000;
			this.tbPosition.Location = new System.Drawing.Point(0, 26);
			this.tbPosition.Maximum = 0;
			this.tbPosition.Name = "tbPosition";
			this.tbPosition.Size = new System.Drawing.Size(146, 16);
			this.tbPosition.SmallChange = 100;
			this.tbPosition.TabIndex = 5;
			this.tbPosition.TickStyle = System.Windows.Forms.TickStyle.None;
			this.tbPosition.Scroll += new System.EventHandler(this.tbPosition_Scroll);
			this.tbPosition.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tbPosition_MouseUp);
			// 
			// pbLevel
			// 
			this.pbLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.pbLevel.BackColor = System.Drawing.Color.Transparent;
			this.pbLevel.Location = new System.Drawing.Point(0, 42);
			this.pbLevel.MaximumValue = 0;
			this.pbLevel.MinimumValue = -60;
			this.pbLevel.Name = "pbLevel";
			this.pbLevel.Size = new System.Drawing.Size(62, 13);
			this.pbLevel.TabIndex = 6;
			// 
			// lblTime
			// 
			this.lblTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblTime.BackColor = System.Drawing.Color.Transparent;
			this.lblTime.Font = new System.Drawing.Font("DejaVu Sans Condensed", 7F);
			this.lblTime.Location = new System.Drawing.Point(62, 42);
			this.lblTime.Margin = new System.Windows.Forms.Padding(0);
			this.lblTime.Name = "lblTime";
			this.lblTime.Size = new System.Drawing.Size(84, 13);
			this.lblTime.TabIndex = 7;
			this.lblTime.Text = "00:00 / 00:00";
			this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// RecorderView
			// 
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.btnCancelWait);
			this.Controls.Add(this.btnRewind);
			this.Controls.Add(this.btnPlay);
			this.Controls.Add(this.btnRecord);
			this.Controls.Add(this.btnForward);
			this.Controls.Add(this.tbPosition);
			this.Controls.Add(this.pbLevel);
			this.Controls.Add(this.lblTime);
			this.Name = "RecorderView";
			this.Size = new System.Drawing.Size(146, 55);
			((System.ComponentModel.ISupportInitialize)(this.tbPosition)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
