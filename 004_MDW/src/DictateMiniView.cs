/*
 * A compact WinForms dictation window that shows a work item's patient, exam and associated exams,
 * and turns each button click, exam check and recorder event into an outward UIAction or
 * PlaybackControls event instead of acting on it itself. Public setters may be called from any
 * thread: each checks the thread against the one that built the form and re-posts itself with
 * BeginInvoke or Invoke before touching controls. Recorder controller events enable or disable
 * Submit, Suspend and Abort. SetDictation fills the labels, shortens the exam text to fit, and
 * calls updateExamList, which resizes the window to the number of associated exams.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using EvnoRex.Cds;
using EvnoRex.Cds.Localization;
using MDW.Properties;
using ZaldeTia;

namespace MDW
{
	public class DictateMiniView : Form
	{
		public delegate void PlaybackControlsEventHandler(object o, string button, bool pressed);
		/// <summary>
		/// settingName is a fixed action string such as "Submit" or "Expand"; newValue is null
		/// except for "ExamCheck", which carries the list index, and "SetAudioPosition", which
		/// carries the position.
		/// </summary>
		public delegate void UIActionEventHandler(object sender, string settingName, object newValue);

		public event UIActionEventHandler UIAction;
		/// <summary>
		/// With no subscribers nothing happens; handlers run on whatever thread raises the action,
		/// which for the click handlers is the UI thread.
		/// </summary>
		public void OnUIAction(string settingName, object newValue)
		{
			if (UIAction != null)
			{
				UIAction(this, settingName, newValue);
			}
		}
		public event PlaybackControlsEventHandler PlaybackControls;
		protected void OnPlaybackControls(string button, bool pressed)
		{
			if (PlaybackControls != null)
			{
				PlaybackControls(this, button, pressed);
			}
		}
		/// <summary>
		/// Managed thread id of the constructing thread; isNotMainThread compares against it, so
		/// the form must be built on the thread that runs its message loop.
		/// </summary>
		private int _mainThread;
		private RecorderController _recorderController;

		public DictateMiniView(RecorderController controller, AudioMonitorController audioMonitorController)
		{
			_mainThread = System.Threading.Thread.CurrentThread.ManagedThreadId;
			// Reading Handle creates the window handle now, so BeginInvoke and Invoke from worker
			// threads work even before the form is first shown.
			var dummy = this.Handle;
			_recorderController = controller;
			// The designer fields are null until this runs, so every recorderView1, label and
			// button assignment below must follow it.
			InitializeComponent();
			this.Text = Workflow.Instance.Visuals.MiniWindowTitle;
			Workflow.Instance.Visuals.MiniTitleUpdateEvent += (Visuals_MiniTitleUpdateEvent);

			recorderView1.RecorderController = _recorderController;
			recorderView1.AudioMonitorController = audioMonitorController;
			recorderView1.PlaybackControls += (recorderView1_PlaybackControls);
			recorderView1.CancelWait += (recorderView1_CancelWait);

			_recorderController.DictationStarted += (recorderController_DictationStarted);
			_recorderController.DictationSubmitted += (recorderController_DictationSubmitted);
			_recorderController.JobInitializationFailed += (recorderController_JobInitializationFailed);

			// disableFeatures shifts btnSubmit and widens lblError by the Suspend width, so it
			// must run only once or the layout drifts further each time.
			disableFeatures();
			// Localized strings replace the designer's placeholder texts and tooltips.
			lblMRN.Text = MiniDictationWindow.MRNLabel;
			lblName.Text = MiniDictationWindow.NameLabel;
			lblExam.Text = MiniDictationWindow.ExamLabel;
			toolTip1.SetToolTip(btnTemplate, MiniDictationWindow.SelectTemplateButtonToolTip);
			toolTip1.SetToolTip(btnAttending, MiniDictationWindow.SelectAttendingButtonToolTip);
			toolTip1.SetToolTip(btnExpand, MiniDictationWindow.FullDictationButtonToolTip);
			toolTip1.SetToolTip(btnOptions, MiniDictationWindow.PreferencesButtonToolTip);
			pnlAssociatedExams.GroupTitle = MiniDictationWindow.AssociatedExamsPanel;
			btnLiveBatch.TextLabel = MiniDictationWindow.LiveButton;
			toolTip1.SetToolTip(btnLiveBatch, MiniDictationWindow.LiveButtonToolTip);
			btnStat.TextLabel = MiniDictationWindow.StatButton;
			toolTip1.SetToolTip(btnStat, MiniDictationWindow.StatButtonToolTip);
			btnSubmit.TextLabel = MiniDictationWindow.SubmitButton;
			toolTip1.SetToolTip(btnSubmit, MiniDictationWindow.SubmitButtonToolTip);
			btnSuspend.TextLabel = MiniDictationWindow.SuspendButton;
			toolTip1.SetToolTip(btnSuspend, MiniDictationWindow.SuspendButtonToolTip);
			btnCancel.TextLabel = MiniDictationWindow.AbortButton;
			toolTip1.SetToolTip(btnCancel, MiniDictationWindow.AbortButtonToolTip);
		}

		private void recorderView1_CancelWait(object sender)
		{
			OnUIAction("CancelWait", null);
		}

		private void Visuals_MiniTitleUpdateEvent(string title)
		{
			// The title event may fire from a worker thread; the call re-posts itself so the title
			// is set on the UI thread.
			if (isNotMainThread())
			{
				BeginInvoke(new MethodInvoker(() =>
				{
					Visuals_MiniTitleUpdateEvent(title);
				}));
				return;
			}
			this.Text = title;
		}

		public void ToggleWaitingForDraft(bool waiting)
		{
			recorderView1.ToggleWaitingForDraft(waiting);
		}

		public void SetLiveMode(bool enabled)
		{
			if (isNotMainThread())
			{
				BeginInvoke(new MethodInvoker(() =>
				{
					SetLiveMode(enabled);
				}));
				return;
			}

			btnLiveBatch.Checked = enabled;
		}

		public void SetVisible(bool show)
		{
			if (isNotMainThread())
			{
				BeginInvoke(new MethodInvoker(() =>
				{
					SetVisible(show);
				}));
				return;
			}
			if (show)
			{
				this.Visible = show;
				// TopMost is re-read from CentralController.AlwaysOnTop each time the form is
				// shown, so a changed setting applies on the next show.
				TopMost = CentralController.AlwaysOnTop;
			}
			else
			{
				this.Visible = show;
			}
		}

		public void SetMessage(string message, bool error)
		{
			if (isNotMainThread())
			{
				BeginInvoke(
					new MethodInvoker(() => { SetMessage(message, error); }));
				return;
			}

			lblError.TextLabel = message;
			// Errors show dark red and ordinary messages dark green; the text is replaced, not
			// appended.
			if (error)
				lblError.ForeColor = Color.DarkRed;
			else
				lblError.ForeColor = Color.DarkGreen;
		}

		/// <summary>
		/// Returns early when STAT already has the requested state, once on the UI thread.
		/// </summary>
		public void SetStat(bool enabled)
		{
			if (isNotMainThread())
			{
				BeginInvoke(new MethodInvoker(() =>
				{
					SetStat(enabled);
				}));
				return;
			}
			if (btnStat.Checked == enabled)
				return;
			btnStat.Checked = enabled;
		}

		public void EnableLiveBatchBtn(bool enabled)
		{
			// Unlike SetStat, the equality test runs before marshalling, so btnLiveBatch.Enabled
			// may be read from a worker thread.
			if (btnLiveBatch.Enabled == enabled)
				return;
			if (isNotMainThread())
			{
				BeginInvoke(new MethodInvoker(() => { EnableLiveBatchBtn(enabled); }));
				return;
			}
			btnLiveBatch.Enabled = enabled;
			// Disabling also unchecks LIVE; enabling leaves the checked state as it was.
			if (!enabled)
			{
				btnLiveBatch.Checked = enabled;
			}
		}

		public void EnableSubmitAudioBtn(bool enabled)
		{
			if (isNotMainThread())
			{
				BeginInvoke(new MethodInvoker(() => { EnableSubmitAudioBtn(enabled); }));
				return;
			}
			if (btnSubmit.Enabled == enabled)
				return;
			btnSubmit.Enabled = enabled;
			// Suspend follows Submit unless the Suspend feature is listed as disabled; a null list
			// means no feature is disabled.
			if (Workflow.Instance.Visuals.DisabledFeatures == null || !Workflow.Instance.Visuals.DisabledFeatures.Contains(EvnoRex.Cds.Features.Suspend))
			{
				btnSuspend.Enabled = enabled;
			}
		}

		public void Reset()
		{
			if (isNotMainThread())
			{
				BeginInvoke(new MethodInvoker(() => { Reset(); }));
				return;
			}
			// Only the patient fields, exam list and Abort are reset; Submit, Suspend, STAT and
			// LIVE keep their state, and the window size is not recomputed.
			this.Text = Workflow.Instance.Visuals.MiniWindowTitle;
			lblMRN.Text = "";
			lblName.Text = "";
			lblExam.Text = "";
			lstExams.Items.Clear();
			btnCancel.Enabled = false;
			recorderView1.ToggleWaitingForDraft(false);
		}

		public DialogResult DisplayMessageBox(string messageCode, string message, string caption,
			MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
		{
			if (isNotMainThread())
			{
				MethodInvoker mi = () =>
				{
					DisplayMessageBox(messageCode, message, caption, buttons, icon, defaultButton);
				};
				// Invoke blocks the caller until the dialog closes; the nested call stores the
				// result in the form's DialogResult property, which is then read here because the
				// invoker itself returns nothing.
				this.Invoke(mi);
				return DialogResult;
			}
			// The dialog is modal to this form, and it is disposed right after its result is
			// copied.
			CustomDialog cd = new CustomDialog(messageCode, message, caption, buttons, icon, defaultButton);
			cd.ShowDialog(this);
			DialogResult = cd.DialogResult;
			cd.Dispose();
			return DialogResult;
		}

		public void SetDictation(WorkItem worklistItem)
		{
			if (isNotMainThread())
			{
				// Invoke rather than BeginInvoke, so the caller waits until all fields and the
				// exam list are filled.
				this.Invoke(new MethodInvoker(() =>
				{
					SetDictation(worklistItem);
				}));
				return;
			}

			if (worklistItem.Report != null && worklistItem.Report.AssociatedWorkItems != null)
				CentralController.LOG.Debug("AssociatedMini In" + worklistItem.Report.AssociatedWorkItems.Count);

			this.Text = Workflow.Instance.Visuals.MiniWindowTitle;
			// Without a Report or Patient the MRN and Name labels keep their previous values; with
			// a Patient but no Name only the name label is left unchanged.
			if (worklistItem.Report != null && worklistItem.Report.Patient != null)
			{
				lblMRN.Text = (worklistItem.Report.Patient.Mrn == null ? "" : worklistItem.Report.Patient.Mrn);
				if (worklistItem.Report.Patient.Name != null)
				{
					// Builds "Last, First Middle"; with an empty middle name a trailing space
					// remains, e.g. "Doe, Jane ".
					lblName.Text = worklistItem.Report.Patient.Name.LastName + ", ";
					lblName.Text = lblName.Text + worklistItem.Report.Patient.Name.FirstName + " ";
					lblName.Text = lblName.Text + worklistItem.Report.Patient.Name.MiddleName;
				}
			}

			// Attending authors cannot change the attending, so the button is disabled for them.
			if (Workflow.Instance.CdsEndPoint.Author.Type == UserType.Attending)
			{
				btnAttending.Enabled = false;
			}
			else
			{
				btnAttending.Enabled = true;
			}

			var exam = (worklistItem.Description == null) ? "" : worklistItem.Description;
			var g = Graphics.FromHwnd(this.Handle);
			var width = (int) g.MeasureString(exam, lblExam.Font).Width;
			// Worked case: if "ABCDEFG" only fits as "ABCDE", the loop stops there, one more
			// letter is dropped and ".." added, giving "ABCD.."; if that is still too wide, the
			// dots and another letter go, giving "ABC..".
			if (width > lblExam.Width)
			{
				//shorten the exam description label, make a tooltip with full description and data
				while (width > lblExam.Width)
				{
					exam = exam.Substring(0, exam.Length - 1);
					width = (int) g.MeasureString(exam, lblExam.Font).Width;
				}
				exam = exam.Substring(0, exam.Length - 1) + "..";
				if ((int) g.MeasureString(exam, lblExam.Font).Width > lblExam.Width)
				{
					//still too big, we need to pad the ... exams
					// remove the 2 .. dots and the last letter to give padding
					exam = exam.Substring(0, exam.Length - 3) + "..";
				}
				lblExam.Text = exam;
				// The tooltip carries the full description only when the label text was shortened;
				// otherwise it is cleared.
				toolTip1.SetToolTip(lblExam, worklistItem.Description);
			}
			else
			{
				lblExam.Text = exam;
				toolTip1.SetToolTip(lblExam, null);
			}
			// The Graphics is used only to measure text against lblExam's width and font.
			g.Dispose();

			if (worklistItem.Report != null)
				btnStat.Checked = worklistItem.Report.IsStat;
			else
				btnStat.Checked = false;

			updateExamList(worklistItem);
		}

		public void SetAttending(PersonName attending)
		{
			if (isNotMainThread())
			{
				this.BeginInvoke(new MethodInvoker(() =>
				{
					SetAttending(attending);
				}));
				return;
			}
			var text = "";
			if (attending != null)
			{
				// Only the tooltip shows the attending as "Last, First Middle"; the button text
				// stays empty, and a null attending gives an empty tooltip.
				text = attending.LastName + ", " + attending.FirstName + " " + attending.MiddleName;
			}
			toolTip1.SetToolTip(btnAttending, text);
		}

		public void SetListItemCheck(object originalSender, int index)
		{
			// A check that this view raised itself is skipped, since its list already holds that
			// state; from another sender, the item at index is toggled, not set.
			if (originalSender != this)
			{
				if (isNotMainThread())
				{
					BeginInvoke(
						new MethodInvoker(() => { SetListItemCheck(originalSender, index); }));
					return;
				}
				var cb = lstExams.Items.Get(index);
				cb.Checked = !cb.Checked;
			}
		}

		public void PlaybackButtonsEnabled(bool rewind, bool play, bool record, bool forward, bool slider)
		{
			// InvokeRequired compares against the handle's thread, which is the same thread
			// recorded in _mainThread because the handle is created in the constructor.
			if (InvokeRequired)
			{
				MethodInvoker a = () => PlaybackButtonsEnabled(rewind, play, record, forward, slider);
				BeginInvoke(a);
				return;
			}

			recorderView1.SetButtonsEnabled(rewind, play, record, forward, slider);
		}

		#region Private Methods
		private bool isNotMainThread()
		{
			// Forces handle creation so a later BeginInvoke or Invoke has a target; the thread
			// test itself only compares ids.
			if (!IsHandleCreated)
			{
				var dummy = Handle.ToString();
			}
			return ((System.Threading.Thread.CurrentThread.ManagedThreadId == _mainThread) == false);
		}

		private void disableFeatures()
		{
			var disabledFeatures = Workflow.Instance.Visuals.DisabledFeatures;
			if (disabledFeatures != null)
			{
				if (disabledFeatures.Contains(EvnoRex.Cds.Features.Suspend))
				{
					btnSuspend.Visible = false;
					btnSuspend.Enabled = false;
					// With the designer layout, Submit moves from x 337 to 410 and lblError grows
					// from 237 to 310 wide, filling the gap left by the 73-wide Suspend button.
					btnSubmit.Left += btnSuspend.Width;
					lblError.Width += btnSuspend.Width;
				}
			}
		}

		private void updateExamList(EvnoRex.Cds.WorkItem worklistItem)
		{
			lstExams.Items.Clear();
			int count = 0;
			if (worklistItem.Report != null && worklistItem.Report.AssociatedWorkItems != null)
			{
				foreach (var assoc in worklistItem.Report.AssociatedWorkItems)
				{
					var cb = new CheckBoxCtrl();
					// Each associated item becomes a check box whose initial state is its
					// DictatedOn flag.
					cb.Checked = assoc.DictatedOn;
					cb.DropShadow = true;
					cb.AutoSize = true;
					cb.CheckWithGradient = true;
					cb.ColorCheckFore = Color.FromArgb(200, Color.Maroon);
					cb.TextLabel = assoc.Description;
					cb.Font = new Font("Consolas", 8.23f);
					lstExams.Items.Add(cb);
					count++;
				}
			}
			// Each exam row takes 20 pixels: three exams give height 60, a 550×85 panel, buttons
			// at y 158 and a window fixed at 562×226; with none, the panel collapses to height 0,
			// buttons move to y 74 and the window is 562×142. Setting MinimumSize equal to
			// MaximumSize locks the size.
			if (count > 0)
			{
				// autoheight the panel, and resize the window
				var height = 20 * count;
				pnlAssociatedExams.Size = new Size(550, height + 25);
				pnlButtons.Location = new Point(5, 98 + height);
				this.MinimumSize = new System.Drawing.Size(562, 166 + height);
				this.MaximumSize = new System.Drawing.Size(562, 166 + height);
			}
			else
			{
				pnlAssociatedExams.Size = new Size(550, 0);
				pnlButtons.Location = new Point(5, 74);
				this.MinimumSize = new System.Drawing.Size(562, 142);
				this.MaximumSize = new System.Drawing.Size(562, 142);
			}
			if (worklistItem.Report != null && worklistItem.Report.AssociatedWorkItems != null)
				CentralController.LOG.Debug("AssociatedMini Out" + worklistItem.Report.AssociatedWorkItems.Count);
		}

		#endregion

		private void MainForm_Load(object sender, EventArgs e)
		{
			// place the window at the bottom left of the screen
			var screen = SystemInformation.WorkingArea;
			// Places the window 25 pixels from the left and 25 above the bottom of the working
			// area, using whatever MinimumSize holds when Load runs.
			Location = new Point(25, screen.Height - this.MinimumSize.Height - 25);
			WindowState = FormWindowState.Normal;
		}


		private void lstExams_ItemCheck(object sender, int index, bool check)
		{
			// Only the index is sent on; the new check state is not passed to subscribers.
			OnUIAction("ExamCheck", index);
		}

		private void btnSubmit_Click(object sender, EventArgs e)
		{
			OnUIAction("Submit", null);
		}

		private void btnSuspend_Click(object sender, EventArgs e)
		{
			OnUIAction("Suspend", null);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			OnUIAction("Cancel", null);
		}

		private void btnStat_Click(object sender, EventArgs e)
		{
			OnUIAction("Stat", null);
		}

		private void btnLiveBatch_Click(object sender, EventArgs e)
		{
			OnUIAction("LiveBatch", null);
		}

		private void btnOptions_Click(object sender, EventArgs e)
		{
			OnUIAction("Preferences", null);
		}

		private void btnExpand_Click(object sender, EventArgs e)
		{
			OnUIAction("Expand", null);
		}

		private void btnAttending_Click(object sender, EventArgs e)
		{
			OnUIAction("Attending", null);
		}

		private void recorderController_DictationStarted(object sender)
		{
			if (isNotMainThread())
			{
				BeginInvoke(new MethodInvoker(() =>
				{
					recorderController_DictationStarted(sender);
				}));
				return;
			}
			// Starting a dictation enables Submit and Abort, and Suspend unless that feature is
			// disabled.
			btnSubmit.Enabled = true;
			if (Workflow.Instance.Visuals.DisabledFeatures == null || !Workflow.Instance.Visuals.DisabledFeatures.Contains(EvnoRex.Cds.Features.Suspend))
			{
				btnSuspend.Enabled = true;
			}
			btnCancel.Enabled = true;
		}

		private void recorderController_JobInitializationFailed(object o, Exception ex)
		{
			if (isNotMainThread())
			{
				BeginInvoke(new MethodInvoker(() =>
				{
					recorderController_JobInitializationFailed(o, ex);
				}));
				return;
			}
			// A failed job start enables only Abort, leaving Submit and Suspend as they were.
			btnCancel.Enabled = true;
		}

		private void recorderController_DictationSubmitted(object sender)
		{
			if (isNotMainThread())
			{
				BeginInvoke(new MethodInvoker(() =>
				{
					recorderController_DictationSubmitted(sender);
				}));
				return;
			}
			// After submission Submit and Suspend are disabled, while Abort keeps its state.
			btnSubmit.Enabled = false;
			btnSuspend.Enabled = false;
		}

		private void btnTemplate_Click(object sender, EventArgs e)
		{
			OnUIAction("SelectDocumentModel", null);
		}

		private void recorderView1_PositionChanged(object o, int pos)
		{
			// Subscribed in InitializeComponent rather than the constructor.
			OnUIAction("SetAudioPosition", pos);
		}

		void recorderView1_PlaybackControls(object o, string button, bool pressed)
		{
			OnPlaybackControls(button, pressed);
		}
		protected override void Dispose(bool disposing)
		{
			if (InvokeRequired)
			{
				MethodInvoker a = () => Dispose(disposing);
				// Dispose is marshalled synchronously so controls are torn down on the thread that
				// owns their handles.
				Invoke(a);
				return;
			}
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Owns imageList1 and toolTip1, which are released with it in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.ImageList imageList1;
		private ZaldeTia.PanelCtrl panelCtrl1;
		private System.Windows.Forms.Label lblExam;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblMRN;
		private ZaldeTia.PanelCtrl panelCtrl2;
		private ZaldeTia.PanelCtrl pnlAssociatedExams;
		private ZaldeTia.ButtonCtrl btnOptions;
		private ZaldeTia.CheckedListBoxCtrl lstExams;
		private ZaldeTia.ButtonCtrl btnSubmit;
		private ZaldeTia.ButtonCtrl btnCancel;
		private ZaldeTia.ButtonCtrl btnStat;
		private ZaldeTia.LabelCtrl lblError;
		private ZaldeTia.PanelCtrl pnlButtons;
		private RecorderView recorderView1;
		private ZaldeTia.ButtonCtrl btnExpand;
		private ZaldeTia.ButtonCtrl btnAttending;
		private ZaldeTia.ButtonCtrl btnSuspend;
		private ZaldeTia.ButtonCtrl btnLiveBatch;
		private ZaldeTia.ButtonCtrl btnTemplate;

		/// <summary>
		/// Designer layout; positions, sizes and texts set here are later overridden by
		/// disableFeatures, updateExamList, SetDictation and the localized labels in the
		/// constructor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DictateMiniView));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.btnLiveBatch = new ZaldeTia.ButtonCtrl();
			this.btnStat = new ZaldeTia.ButtonCtrl();
			this.btnSuspend = new ZaldeTia.ButtonCtrl();
			this.btnCancel = new ZaldeTia.ButtonCtrl();
			this.btnSubmit = new ZaldeTia.ButtonCtrl();
			this.btnTemplate = new ZaldeTia.ButtonCtrl();
			this.btnAttending = new ZaldeTia.ButtonCtrl();
			this.btnExpand = new ZaldeTia.ButtonCtrl();
			this.btnOptions = new ZaldeTia.ButtonCtrl();
			this.pnlButtons = new ZaldeTia.PanelCtrl();
			this.lblError = new ZaldeTia.LabelCtrl();
			this.pnlAssociatedExams = new ZaldeTia.PanelCtrl();
			this.lstExams = new ZaldeTia.CheckedListBoxCtrl();
			this.panelCtrl2 = new ZaldeTia.PanelCtrl();
			this.recorderView1 = new RecorderView();
			this.panelCtrl1 = new ZaldeTia.PanelCtrl();
			this.lblExam = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.lblMRN = new System.Windows.Forms.Label();
			this.pnlButtons.SuspendLayout();
			this.pnlAssociatedExams.SuspendLayout();
			this.panelCtrl2.SuspendLayout();
			this.panelCtrl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "go.png");
			this.imageList1.Images.SetKeyName(1, "stop.png");
			// 
			// btnLiveBatch
			// 
			this.btnLiveBatch.AlwaysShowBorder = true;
			this.btnLiveBatch.BackColor = System.Drawing.Color.Transparent;
			this.btnLiveBatch.Checked = true;
			this.btnLiveBatch.ColorChecked = System.Drawing.Color.FromArgb(249, 102, 1);
			this.btnLiveBatch.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
			this.btnLiveBatch.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
			this.btnLiveBatch.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 241);
			this.btnLiveBatch.ColorPressed = System.Drawing.Color.FromArgb(248, 143, 44);
			this.btnLiveBatch.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 70);
			this.btnLiveBatch.Font = new System.Drawing.Font("Liberation Sans", 8.25F, System.Drawing.FontStyle.Bold);
			this.btnLiveBatch.FontStyle = ZaldeTia.FontStyle.DropShadow;
			this.btnLiveBatch.ForeColor = System.Drawing.Color.FromArgb(40, 74, 170);
			this.btnLiveBatch.ForeColorShadow = System.Drawing.Color.White;
			this.btnLiveBatch.ImageOrientation = ZaldeTia.Orientation.Left;
			this.btnLiveBatch.Location = new System.Drawing.Point(4, 4);
			this.btnLiveBatch.Name = "btnLiveBatch";
			this.btnLiveBatch.PaddingBetween = 0;
			this.btnLiveBatch.Size = new System.Drawing.Size(44, 24);
			this.btnLiveBatch.TabIndex = 3;
			this.btnLiveBatch.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnLiveBatch.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
			this.btnLiveBatch.TextLabel = "LIVE";
			this.toolTip1.SetToolTip(this.btnLiveBatch, "Toggle whether you're in Live mode or Batch mode");
			this.btnLiveBatch.Click += new System.EventHandler(this.btnLiveBatch_Click);
			// 
			// btnStat
			// 
			this.btnStat.AlwaysShowBorder = true;
			this.btnStat.BackColor = System.Drawing.Color.Transparent;
			this.btnStat.Checked = false;
			this.btnStat.ColorChecked = System.Drawing.Color.FromArgb(249, 102, 1);
			this.btnStat.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
			this.btnStat.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
			this.btnStat.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 241);
			this.btnStat.ColorPressed = System.Drawing.Color.FromArgb(248, 143, 44);
			this.btnStat.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 70);
			this.btnStat.Font = new System.Drawing.Font("Liberation Sans", 8.25F, System.Drawing.FontStyle.Bold);
			this.btnStat.FontStyle = ZaldeTia.FontStyle.DropShadow;
			this.btnStat.ForeColor = System.Drawing.Color.FromArgb(40, 74, 170);
			this.btnStat.ForeColorShadow = System.Drawing.Color.White;
			this.btnStat.ImageOrientation = ZaldeTia.Orientation.Left;
			this.btnStat.Location = new System.Drawing.Point(51, 4);
			this.btnStat.Name = "btnStat";
			this.btnStat.PaddingBetween = 0;
			this.btnStat.Size = new System.Drawing.Size(44, 24);
			this.btnStat.TabIndex = 4;
			this.btnStat.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnStat.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
			this.btnStat.TextLabel = "STAT";
			this.toolTip1.SetToolTip(this.btnStat, "Toggle the STAT flag");
			this.btnStat.Click += new System.EventHandler(this.btnStat_Click);
			// 
			// btnSuspend
			// 
			this.btnSuspend.AlwaysShowBorder = false;
			this.btnSuspend.BackColor = System.Drawing.Color.Transparent;
			this.btnSuspend.Checked = false;
			this.btnSuspend.ColorChecked = System.Drawing.Color.FromArgb(249, 102, 1);
			this.btnSuspend.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
			this.btnSuspend.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
			this.btnSuspend.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 241);
			this.btnSuspend.ColorPressed = System.Drawing.Color.FromArgb(248, 143, 44);
			this.btnSuspend.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 70);
			this.btnSuspend.Enabled = false;
			this.btnSuspend.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
			this.btnSuspend.FontStyle = ZaldeTia.FontStyle.DropShadow;
			this.btnSuspend.ForeColor = System.Drawing.Color.FromArgb(40, 74, 170);
			this.btnSuspend.ForeColorShadow = System.Drawing.Color.White;
			this.btnSuspend.Image = global::MDW.Properties.Resources.Suspend16;
			this.btnSuspend.ImageOrientation = ZaldeTia.Orientation.Left;
			this.btnSuspend.Location = new System.Drawing.Point(404, 3);
			this.btnSuspend.Name = "btnSuspend";
			this.btnSuspend.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
			this.btnSuspend.PaddingBetween = 2;
			this.btnSuspend.Size = new System.Drawing.Size(73, 25);
			this.btnSuspend.TabIndex = 1;
			this.btnSuspend.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSuspend.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
			this.btnSuspend.TextLabel = "Suspend";
			this.toolTip1.SetToolTip(this.btnSuspend, "Suspend the study and return to worklist");
			this.btnSuspend.Click += new System.EventHandler(this.btnSuspend_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AlwaysShowBorder = false;
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.Checked = false;
			this.btnCancel.ColorChecked = System.Drawing.Color.FromArgb(249, 102, 1);
			this.btnCancel.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
			this.btnCancel.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
			this.btnCancel.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 241);
			this.btnCancel.ColorPressed = System.Drawing.Color.FromArgb(248, 143, 44);
			this.btnCancel.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 70);
			this.btnCancel.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
			this.btnCancel.FontStyle = ZaldeTia.FontStyle.DropShadow;
			this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(40, 74, 170);
			this.btnCancel.ForeColorShadow = System.Drawing.Color.White;
			this.btnCancel.Image = global::MDW.Properties.Resources.Trash16;
			this.btnCancel.ImageOrientation = ZaldeTia.Orientation.Left;
			this.btnCancel.Location = new System.Drawing.Point(479, 3);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
			this.btnCancel.PaddingBetween = 2;
			this.btnCancel.Size = new System.Drawing.Size(63, 25);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
			this.btnCancel.TextLabel = "Abort";
			this.toolTip1.SetToolTip(this.btnCancel, "Abort the study and return to worklist");
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSubmit
			// 
			this.btnSubmit.AlwaysShowBorder = false;
			this.btnSubmit.BackColor = System.Drawing.Color.Transparent;
			this.btnSubmit.Checked = false;
			this.btnSubmit.ColorChecked = System.Drawing.Color.FromArgb(249, 102, 1);
			this.btnSubmit.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
			this.btnSubmit.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
			this.btnSubmit.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 241);
			this.btnSubmit.ColorPressed = System.Drawing.Color.FromArgb(248, 143, 44);
			this.btnSubmit.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 70);
			this.btnSubmit.Enabled = false;
			this.btnSubmit.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
			this.btnSubmit.FontStyle = ZaldeTia.FontStyle.DropShadow;
			this.btnSubmit.ForeColor = System.Drawing.Color.FromArgb(40, 74, 170);
			this.btnSubmit.ForeColorShadow = System.Drawing.Color.White;
			this.btnSubmit.Image = global::MDW.Properties.Resources.SubmitAudio16;
			this.btnSubmit.ImageOrientation = ZaldeTia.Orientation.Left;
			this.btnSubmit.Location = new System.Drawing.Point(337, 3);
			this.btnSubmit.Name = "btnSubmit";
			this.btnSubmit.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
			this.btnSubmit.PaddingBetween = 2;
			this.btnSubmit.Size = new System.Drawing.Size(65, 25);
			this.btnSubmit.TabIndex = 0;
			this.btnSubmit.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSubmit.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
			this.btnSubmit.TextLabel = "Submit";
			this.toolTip1.SetToolTip(this.btnSubmit, "Submit the audio for transcription");
			this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
			// 
			// btnTemplate
			// 
			this.btnTemplate.AlwaysShowBorder = false;
			this.btnTemplate.BackColor = System.Drawing.Color.Transparent;
			this.btnTemplate.Checked = false;
			this.btnTemplate.ColorChecked = System.Drawing.Color.FromArgb(249, 102, 1);
			this.btnTemplate.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
			this.btnTemplate.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
			this.btnTemplate.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 241);
			this.btnTemplate.ColorPressed = System.Drawing.Color.FromArgb(248, 143, 44);
			this.btnTemplate.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 70);
			this.btnTemplate.FontStyle = ZaldeTia.FontStyle.DropShadow;
			this.btnTemplate.ForeColorShadow = System.Drawing.Color.Transparent;
			this.btnTemplate.Image = global::MDW.Properties.Resources.Template16;
			this.btnTemplate.ImageOrientation = ZaldeTia.Orientation.Left;
			this.btnTemplate.Location = new System.Drawing.Point(288, 3);
			this.btnTemplate.Name = "btnTemplate";
			this.btnTemplate.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
			this.btnTemplate.PaddingBetween = 4;
			this.btnTemplate.Size = new System.Drawing.Size(20, 20);
			this.btnTemplate.TabIndex = 0;
			this.btnTemplate.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnTemplate.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
			this.btnTemplate.TextLabel = "";
			this.toolTip1.SetToolTip(this.btnTemplate, "Apply a Template (worktype)");
			this.btnTemplate.Click += new System.EventHandler(this.btnTemplate_Click);
			// 
			// btnAttending
			// 
			this.btnAttending.AlwaysShowBorder = false;
			this.btnAttending.BackColor = System.Drawing.Color.Transparent;
			this.btnAttending.Checked = false;
			this.btnAttending.ColorChecked = System.Drawing.Color.FromArgb(249, 102, 1);
			this.btnAttending.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
			this.btnAttending.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
			this.btnAttending.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 241);
			this.btnAttending.ColorPressed = System.Drawing.Color.FromArgb(248, 143, 44);
			this.btnAttending.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 70);
			this.btnAttending.FontStyle = ZaldeTia.FontStyle.DropShadow;
			this.btnAttending.ForeColorShadow = System.Drawing.Color.Transparent;
			this.btnAttending.Image = global::MDW.Properties.Resources.Attending16;
			this.btnAttending.ImageOrientation = ZaldeTia.Orientation.Left;
			this.btnAttending.Location = new System.Drawing.Point(314, 3);
			this.btnAttending.Name = "btnAttending";
			this.btnAttending.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
			this.btnAttending.PaddingBetween = 4;
			this.btnAttending.Size = new System.Drawing.Size(20, 20);
			this.btnAttending.TabIndex = 1;
			this.btnAttending.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAttending.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
			this.btnAttending.TextLabel = "";
			this.toolTip1.SetToolTip(this.btnAttending, "Change the Responsible MD for this job");
			this.btnAttending.Click += new System.EventHandler(this.btnAttending_Click);
			// 
			// btnExpand
			// 
			this.btnExpand.AlwaysShowBorder = false;
			this.btnExpand.BackColor = System.Drawing.Color.Transparent;
			this.btnExpand.Checked = false;
			this.btnExpand.ColorChecked = System.Drawing.Color.FromArgb(249, 102, 1);
			this.btnExpand.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
			this.btnExpand.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
			this.btnExpand.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 241);
			this.btnExpand.ColorPressed = System.Drawing.Color.FromArgb(248, 143, 44);
			this.btnExpand.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 70);
			this.btnExpand.FontStyle = ZaldeTia.FontStyle.DropShadow;
			this.btnExpand.ForeColorShadow = System.Drawing.Color.Transparent;
			this.btnExpand.Image = global::MDW.Properties.Resources.Expand16;
			this.btnExpand.ImageOrientation = ZaldeTia.Orientation.Left;
			this.btnExpand.Location = new System.Drawing.Point(340, 3);
			this.btnExpand.Name = "btnExpand";
			this.btnExpand.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
			this.btnExpand.PaddingBetween = 4;
			this.btnExpand.Size = new System.Drawing.Size(20, 20);
			this.btnExpand.TabIndex = 2;
			this.btnExpand.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnExpand.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
			this.btnExpand.TextLabel = "";
			this.toolTip1.SetToolTip(this.btnExpand, "Expand to full dictation view");
			this.btnExpand.Click += new System.EventHandler(this.btnExpand_Click);
			// 
			// btnOptions
			// 
			this.btnOptions.AlwaysShowBorder = false;
			this.btnOptions.BackColor = System.Drawing.Color.Transparent;
			this.btnOptions.Checked = false;
			this.btnOptions.ColorChecked = System.Drawing.Color.FromArgb(249, 102, 1);
			this.btnOptions.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
			this.btnOptions.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
			this.btnOptions.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 241);
			this.btnOptions.ColorPressed = System.Drawing.Color.FromArgb(248, 143, 44);
			this.btnOptions.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 70);
			this.btnOptions.FontStyle = ZaldeTia.FontStyle.DropShadow;
			this.btnOptions.ForeColorShadow = System.Drawing.Color.Transparent;
			this.btnOptions.Image = global::MDW.Properties.Resources.Options16;
			this.btnOptions.ImageOrientation = ZaldeTia.Orientation.Left;
			this.btnOptions.Location = new System.Drawing.Point(366, 3);
			this.btnOptions.Name = "btnOptions";
			this.btnOptions.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
			this.btnOptions.PaddingBetween = 4;
			this.btnOptions.Size = new System.Drawing.Size(20, 20);
			this.btnOptions.TabIndex = 4;
			this.btnOptions.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOptions.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
			this.btnOptions.TextLabel = "";
			this.toolTip1.SetToolTip(this.btnOptions, "Preferences");
			this.btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.Add(this.btnLiveBatch);
			this.pnlButtons.Controls.Add(this.btnStat);
			this.pnlButtons.Controls.Add(this.btnSuspend);
			this.pnlButtons.Controls.Add(this.lblError);
			this.pnlButtons.Controls.Add(this.btnCancel);
			this.pnlButtons.Controls.Add(this.btnSubmit);
			this.pnlButtons.DisplayBackground = true;
			this.pnlButtons.DisplayGloss = true;
			this.pnlButtons.GroupTitle = "";
			this.pnlButtons.GroupTitleAutoSize = false;
			this.pnlButtons.GroupTitleBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
			this.pnlButtons.GroupTitleBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
			this.pnlButtons.GroupTitleColorChecked = System.Drawing.Color.FromArgb(247, 100, 0);
			this.pnlButtons.GroupTitleColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
			this.pnlButtons.GroupTitleColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
			this.pnlButtons.GroupTitleColorNormal = System.Drawing.Color.FromArgb(141, 176, 187);
			this.pnlButtons.GroupTitleColorPressed = System.Drawing.Color.FromArgb(246, 143, 44);
			this.pnlButtons.GroupTitleColorSelected = System.Drawing.Color.FromArgb(255, 214, 69);
			this.pnlButtons.GroupTitleCornerRadius = 3;
			this.pnlButtons.GroupTitleDisplayGloss = true;
			this.pnlButtons.GroupTitleDisplayType = ZaldeTia.GroupTitleType.Normal;
			this.pnlButtons.GroupTitleDropShadow = System.Drawing.Color.FromArgb(75, 21, 66, 139);
			this.pnlButtons.GroupTitleDropShadowDepth = 3;
			this.pnlButtons.GroupTitleHighlightOnHover = false;
			this.pnlButtons.GroupTitleIndent = 5;
			this.pnlButtons.GroupTitlePadding = new System.Windows.Forms.Padding(2, 0, 0, 2);
			this.pnlButtons.GroupTitlePanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
			this.pnlButtons.GroupTitlePanelDropShadowDiffuseEdge = true;
			this.pnlButtons.GroupTitleTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.pnlButtons.GroupTitleWidth = 50;
			this.pnlButtons.HighlightOnHover = false;
			this.pnlButtons.Location = new System.Drawing.Point(5, 152);
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.PaddingClientArea = new System.Windows.Forms.Padding(6, 6, 6, 2);
			this.pnlButtons.PanelBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
			this.pnlButtons.PanelBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
			this.pnlButtons.PanelCornerRadius = 3;
			this.pnlButtons.PanelDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
			this.pnlButtons.PanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
			this.pnlButtons.PanelDropShadowDepth = 3;
			this.pnlButtons.PanelDropShadowDiffuseEdge = true;
			this.pnlButtons.ShowGroupTitleOnly = false;
			this.pnlButtons.Size = new System.Drawing.Size(550, 35);
			this.pnlButtons.TabIndex = 15;
			// 
			// lblError
			// 
			this.lblError.AutoSizeWidthOnly = false;
			this.lblError.BackColor = System.Drawing.Color.Transparent;
			this.lblError.BorderRoundedCorners = true;
			this.lblError.BorderSunken = true;
			this.lblError.ColorBackground1 = System.Drawing.Color.FromArgb(236, 244, 255);
			this.lblError.ColorBackground2 = System.Drawing.Color.FromArgb(236, 244, 255);
			this.lblError.ColorBorderDark = System.Drawing.Color.FromArgb(100, 21, 66, 139);
			this.lblError.ColorBorderLight = System.Drawing.Color.FromArgb(175, 231, 242, 255);
			this.lblError.Font = new System.Drawing.Font("Garamond", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblError.FontStyle = ZaldeTia.FontStyle.Normal;
			this.lblError.ForeColor = System.Drawing.Color.DarkRed;
			this.lblError.ForeColorShadow = System.Drawing.Color.WhiteSmoke;
			this.lblError.Location = new System.Drawing.Point(97, 4);
			this.lblError.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.lblError.Name = "lblError";
			this.lblError.Size = new System.Drawing.Size(237, 23);
			this.lblError.TabIndex = 8;
			this.lblError.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblError.TextLabel = "";
			// 
			// pnlAssociatedExams
			// 
			this.pnlAssociatedExams.Controls.Add(this.lstExams);
			this.pnlAssociatedExams.DisplayBackground = true;
			this.pnlAssociatedExams.DisplayGloss = true;
			this.pnlAssociatedExams.Font = new System.Drawing.Font("Liberation Sans", 8.5F, System.Drawing.FontStyle.Bold);
			this.pnlAssociatedExams.GroupTitle = "Associated Exams";
			this.pnlAssociatedExams.GroupTitleAutoSize = true;
			this.pnlAssociatedExams.GroupTitleBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
			this.pnlAssociatedExams.GroupTitleBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
			this.pnlAssociatedExams.GroupTitleColorChecked = System.Drawing.Color.FromArgb(247, 100, 0);
			this.pnlAssociatedExams.GroupTitleColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
			this.pnlAssociatedExams.GroupTitleColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
			this.pnlAssociatedExams.GroupTitleColorNormal = System.Drawing.Color.FromArgb(141, 176, 187);
			this.pnlAssociatedExams.GroupTitleColorPressed = System.Drawing.Color.FromArgb(246, 143, 44);
			this.pnlAssociatedExams.GroupTitleColorSelected = System.Drawing.Color.FromArgb(255, 214, 69);
			this.pnlAssociatedExams.GroupTitleCornerRadius = 3;
			this.pnlAssociatedExams.GroupTitleDisplayGloss = true;
			this.pnlAssociatedExams.GroupTitleDisplayType = ZaldeTia.GroupTitleType.Normal;
			this.pnlAssociatedExams.GroupTitleDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
			this.pnlAssociatedExams.GroupTitleDropShadowDepth = 3;
			this.pnlAssociatedExams.GroupTitleHighlightOnHover = false;
			this.pnlAssociatedExams.GroupTitleIndent = 5;
			this.pnlAssociatedExams.GroupTitlePadding = new System.Windows.Forms.Padding(2, 0, 0, 2);
			this.pnlAssociatedExams.GroupTitlePanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
			this.pnlAssociatedExams.GroupTitlePanelDropShadowDiffuseEdge = true;
			this.pnlAssociatedExams.GroupTitleTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.pnlAssociatedExams.GroupTitleWidth = 115;
			this.pnlAssociatedExams.HighlightOnHover = false;
			this.pnlAssociatedExams.Location = new System.Drawing.Point(5, 73);
			this.pnlAssociatedExams.Name = "pnlAssociatedExams";
			this.pnlAssociatedExams.PaddingClientArea = new System.Windows.Forms.Padding(6, 6, 6, 2);
			this.pnlAssociatedExams.PanelBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
			this.pnlAssociatedExams.PanelBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
			this.pnlAssociatedExams.PanelCornerRadius = 3;
			this.pnlAssociatedExams.PanelDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
			this.pnlAssociatedExams.PanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
			this.pnlAssociatedExams.PanelDropShadowDepth = 3;
			this.pnlAssociatedExams.PanelDropShadowDiffuseEdge = true;
			this.pnlAssociatedExams.ShowGroupTitleOnly = false;
			this.pnlAssociatedExams.Size = new System.Drawing.Size(550, 79);
			this.pnlAssociatedExams.TabIndex = 0;
			// 
			// lstExams
			// 
			this.lstExams.BackColor = System.Drawing.Color.Transparent;
			this.lstExams.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstExams.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8.5F);
			this.lstExams.Location = new System.Drawing.Point(6, 20);
			this.lstExams.Name = "lstExams";
			this.lstExams.Size = new System.Drawing.Size(538, 57);
			this.lstExams.TabIndex = 0;
			this.lstExams.ItemCheckedChanged += new ZaldeTia.CheckedListBoxCtrl.ItemCheckedChangedEventHandler(this.lstExams_ItemCheck);
			// 
			// panelCtrl2
			// 
			this.panelCtrl2.Controls.Add(this.recorderView1);
			this.panelCtrl2.DisplayBackground = true;
			this.panelCtrl2.DisplayGloss = true;
			this.panelCtrl2.GroupTitle = "";
			this.panelCtrl2.GroupTitleAutoSize = false;
			this.panelCtrl2.GroupTitleBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
			this.panelCtrl2.GroupTitleBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
			this.panelCtrl2.GroupTitleColorChecked = System.Drawing.Color.FromArgb(247, 100, 0);
			this.panelCtrl2.GroupTitleColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
			this.panelCtrl2.GroupTitleColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
			this.panelCtrl2.GroupTitleColorNormal = System.Drawing.Color.FromArgb(141, 176, 187);
			this.panelCtrl2.GroupTitleColorPressed = System.Drawing.Color.FromArgb(246, 143, 44);
			this.panelCtrl2.GroupTitleColorSelected = System.Drawing.Color.FromArgb(255, 214, 69);
			this.panelCtrl2.GroupTitleCornerRadius = 3;
			this.panelCtrl2.GroupTitleDisplayGloss = true;
			this.panelCtrl2.GroupTitleDisplayType = ZaldeTia.GroupTitleType.Normal;
			this.panelCtrl2.GroupTitleDropShadow = System.Drawing.Color.FromArgb(75, 21, 66, 139);
			this.panelCtrl2.GroupTitleDropShadowDepth = 5;
			this.panelCtrl2.GroupTitleHighlightOnHover = false;
			this.panelCtrl2.GroupTitleIndent = 5;
			this.panelCtrl2.GroupTitlePadding = new System.Windows.Forms.Padding(2, 0, 0, 2);
			this.panelCtrl2.GroupTitlePanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
			this.panelCtrl2.GroupTitlePanelDropShadowDiffuseEdge = true;
			this.panelCtrl2.GroupTitleTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.panelCtrl2.GroupTitleWidth = 50;
			this.panelCtrl2.HighlightOnHover = false;
			this.panelCtrl2.Location = new System.Drawing.Point(400, 5);
			this.panelCtrl2.Name = "panelCtrl2";
			this.panelCtrl2.PaddingClientArea = new System.Windows.Forms.Padding(6, 6, 6, 2);
			this.panelCtrl2.PanelBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
			this.panelCtrl2.PanelBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
			this.panelCtrl2.PanelCornerRadius = 3;
			this.panelCtrl2.PanelDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
			this.panelCtrl2.PanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
			this.panelCtrl2.PanelDropShadowDepth = 3;
			this.panelCtrl2.PanelDropShadowDiffuseEdge = true;
			this.panelCtrl2.ShowGroupTitleOnly = false;
			this.panelCtrl2.Size = new System.Drawing.Size(155, 69);
			this.panelCtrl2.TabIndex = 24;
			// 
			// recorderView1
			// 
			this.recorderView1.BackColor = System.Drawing.Color.Transparent;
			this.recorderView1.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
			this.recorderView1.ForeColor = System.Drawing.Color.FromArgb(40, 74, 170);
			this.recorderView1.Location = new System.Drawing.Point(3, 2);
			this.recorderView1.Name = "recorderView1";
			this.recorderView1.Size = new System.Drawing.Size(146, 55);
			this.recorderView1.TabIndex = 0;
			this.recorderView1.PositionChanged += new RecorderView.PositionChangedEventHandler(this.recorderView1_PositionChanged);
			// 
			// panelCtrl1
			// 
			this.panelCtrl1.Controls.Add(this.btnTemplate);
			this.panelCtrl1.Controls.Add(this.btnAttending);
			this.panelCtrl1.Controls.Add(this.btnExpand);
			this.panelCtrl1.Controls.Add(this.btnOptions);
			this.panelCtrl1.Controls.Add(this.lblExam);
			this.panelCtrl1.Controls.Add(this.label1);
			this.panelCtrl1.Controls.Add(this.label2);
			this.panelCtrl1.Controls.Add(this.label3);
			this.panelCtrl1.Controls.Add(this.lblName);
			this.panelCtrl1.Controls.Add(this.lblMRN);
			this.panelCtrl1.DisplayBackground = true;
			this.panelCtrl1.DisplayGloss = true;
			this.panelCtrl1.GroupTitle = "";
			this.panelCtrl1.GroupTitleAutoSize = false;
			this.panelCtrl1.GroupTitleBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
			this.panelCtrl1.GroupTitleBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
			this.panelCtrl1.GroupTitleColorChecked = System.Drawing.Color.FromArgb(247, 100, 0);
			this.panelCtrl1.GroupTitleColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
			this.panelCtrl1.GroupTitleColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
			this.panelCtrl1.GroupTitleColorNormal = System.Drawing.Color.FromArgb(141, 176, 187);
			this.panelCtrl1.GroupTitleColorPressed = System.Drawing.Color.FromArgb(246, 143, 44);
			this.panelCtrl1.GroupTitleColorSelected = System.Drawing.Color.FromArgb(255, 214, 69);
			this.panelCtrl1.GroupTitleCornerRadius = 3;
			this.panelCtrl1.GroupTitleDisplayGloss = true;
			this.panelCtrl1.GroupTitleDisplayType = ZaldeTia.GroupTitleType.Normal;
			this.panelCtrl1.GroupTitleDropShadow = System.Drawing.Color.FromArgb(75, 21, 66, 139);
			this.panelCtrl1.GroupTitleDropShadowDepth = 5;
			this.panelCtrl1.GroupTitleHighlightOnHover = false;
			this.panelCtrl1.GroupTitleIndent = 5;
			this.panelCtrl1.GroupTitlePadding = new System.Windows.Forms.Padding(2, 0, 0, 2);
			this.panelCtrl1.GroupTitlePanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
			this.panelCtrl1.GroupTitlePanelDropShadowDiffuseEdge = true;
			this.panelCtrl1.GroupTitleTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.panelCtrl1.GroupTitleWidth = 50;
			this.panelCtrl1.HighlightOnHover = false;
			this.panelCtrl1.Location = new System.Drawing.Point(5, 5);
			this.panelCtrl1.Name = "panelCtrl1";
			this.panelCtrl1.PaddingClientArea = new System.Windows.Forms.Padding(6, 6, 6, 2);
			this.panelCtrl1.PanelBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
			this.panelCtrl1.PanelBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
			this.panelCtrl1.PanelCornerRadius = 3;
			this.panelCtrl1.PanelDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
			this.panelCtrl1.PanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
			this.panelCtrl1.PanelDropShadowDepth = 3;
			this.panelCtrl1.PanelDropShadowDiffuseEdge = true;
			this.panelCtrl1.ShowGroupTitleOnly = false;
			this.panelCtrl1.Size = new System.Drawing.Size(394, 69);
			this.panelCtrl1.TabIndex = 15;
			// 
			// lblExam
			// 
			this.lblExam.BackColor = System.Drawing.Color.Transparent;
			this.lblExam.Font = new System.Drawing.Font("Droid Sans", 9.25F);
			this.lblExam.Location = new System.Drawing.Point(47, 43);
			this.lblExam.Margin = new System.Windows.Forms.Padding(0);
			this.lblExam.MaximumSize = new System.Drawing.Size(340, 17);
			this.lblExam.Name = "lblExam";
			this.lblExam.Size = new System.Drawing.Size(339, 17);
			this.lblExam.TabIndex = 23;
			this.lblExam.Text = "Date of Service  Exam Description";
			this.lblExam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Droid Sans", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(6, 3);
			this.label1.Margin = new System.Windows.Forms.Padding(2);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(41, 17);
			this.label1.TabIndex = 0;
			this.label1.Text = "MRN:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Droid Sans", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(2, 43);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(45, 17);
			this.label2.TabIndex = 22;
			this.label2.Text = "Exam:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Droid Sans", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(1, 23);
			this.label3.Margin = new System.Windows.Forms.Padding(2);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(46, 17);
			this.label3.TabIndex = 2;
			this.label3.Text = "Name:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblName
			// 
			this.lblName.BackColor = System.Drawing.Color.Transparent;
			this.lblName.Font = new System.Drawing.Font("Droid Sans", 9.25F);
			this.lblName.Location = new System.Drawing.Point(47, 23);
			this.lblName.Margin = new System.Windows.Forms.Padding(0);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(321, 17);
			this.lblName.TabIndex = 9;
			this.lblName.Text = "LastName, FirstName";
			this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblMRN
			// 
			this.lblMRN.BackColor = System.Drawing.Color.Transparent;
			this.lblMRN.Font = new System.Drawing.Font("Droid Sans", 9.25F);
			this.lblMRN.Location = new System.Drawing.Point(47, 3);
			this.lblMRN.Margin = new System.Windows.Forms.Padding(0);
			this.lblMRN.Name = "lblMRN";
			this.lblMRN.Size = new System.Drawing.Size(144, 17);
			this.lblMRN.TabIndex = 8;
			this.lblMRN.Text = "MedicalRecordNumber";
			this.lblMRN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// DictateMiniView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
			this.ClientSize = new System.Drawing.Size(556, 187);
			this.ControlBox = false;
			this.Controls.Add(this.pnlButtons);
			this.Controls.Add(this.pnlAssociatedExams);
			this.Controls.Add(this.panelCtrl2);
			this.Controls.Add(this.panelCtrl1);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(565, 305);
			this.MinimumSize = new System.Drawing.Size(562, 193);
			this.Name = "DictateMiniView";
			this.Text = "bla";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.pnlButtons.ResumeLayout(false);
			this.pnlAssociatedExams.ResumeLayout(false);
			this.panelCtrl2.ResumeLayout(false);
			this.panelCtrl1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
