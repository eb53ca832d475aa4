using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using EvnoRex.Cds;

namespace MDW
{
	/// <summary>
	/// Start-up window. It shows the program's name (or the workflow's splash image) while the
	/// controller logs in and loads, serves as owner of the dialogs raised meanwhile, and hides
	/// itself once the worklist window shows. It is only ever hidden, never closed, because the
	/// controller marshals through it for the whole session.
	/// </summary>
	public class Splash : Form
	{
		public Splash()
		{
			// Reading Handle forces the window handle to exist now, so Invoke works from the
			// loading threads even before the form is first shown.
			var dummy = this.Handle;
			InitializeComponent();

			string title = Workflow.Instance.Visuals.SplashWindowTitle;
			if (string.IsNullOrEmpty(title))
			{
				title = Assembly.GetExecutingAssembly().GetName().Name;
			}
			this.Text = title;
			lblTitle.Text = title;
			lblVersion.Text = Assembly.GetExecutingAssembly().GetName().Version.ToString();

			Image image = Workflow.Instance.Visuals.SplashScreenImage;
			if (image != null)
			{
				picImage.BackgroundImage = image;
				picImage.Visible = true;
				lblTitle.Visible = false;
			}

			Application.Idle += new EventHandler(Application_Idle);
		}

		/// <summary>
		/// Off the UI thread the dialog runs through the blocking Invoke, so the caller gets the
		/// user's answer.
		/// </summary>
		public DialogResult DisplayMessageBox(string messageCode, string message, string caption,
			MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
		{
			if (InvokeRequired)
			{
				DialogResult result = DialogResult.None;
				this.Invoke(new MethodInvoker(() =>
				{
					result = DisplayMessageBox(messageCode, message, caption, buttons, icon, defaultButton);
				}));
				return result;
			}
			CustomDialog cd = new CustomDialog(messageCode, message, caption, buttons, icon, defaultButton);
			cd.ShowDialog(this);
			cd.Dispose();
			return cd.DialogResult;
		}

		/// <summary>
		/// The splash gives way as soon as a worklist window is on screen.
		/// </summary>
		private void Application_Idle(object sender, EventArgs e)
		{
			foreach (Form form in Application.OpenForms)
			{
				if (form is WorklistView && form.Visible)
				{
					Application.Idle -= new EventHandler(Application_Idle);
					this.Hide();
					return;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			Application.Idle -= new EventHandler(Application_Idle);
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblLoading;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.PictureBox picImage;

		private void InitializeComponent()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblLoading = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.picImage = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle.Font = new System.Drawing.Font("Liberation Sans", 24F, System.Drawing.FontStyle.Bold);
			this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(40, 74, 170);
			this.lblTitle.Location = new System.Drawing.Point(12, 40);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(376, 60);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "MDW";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// picImage
			// 
			this.picImage.BackColor = System.Drawing.Color.Transparent;
			this.picImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.picImage.Location = new System.Drawing.Point(12, 12);
			this.picImage.Name = "picImage";
			this.picImage.Size = new System.Drawing.Size(376, 116);
			this.picImage.TabIndex = 1;
			this.picImage.TabStop = false;
			this.picImage.Visible = false;
			// 
			// lblLoading
			// 
			this.lblLoading.BackColor = System.Drawing.Color.Transparent;
			this.lblLoading.Font = new System.Drawing.Font("DejaVu Sans Condensed", 9F);
			this.lblLoading.ForeColor = System.Drawing.Color.FromArgb(40, 74, 170);
			this.lblLoading.Location = new System.Drawing.Point(12, 140);
			this.lblLoading.Name = "lblLoading";
			this.lblLoading.Size = new System.Drawing.Size(376, 20);
			this.lblLoading.TabIndex = 2;
			this.lblLoading.Text = "Loading...";
			this.lblLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblVersion
			// 
			this.lblVersion.BackColor = System.Drawing.Color.Transparent;
			this.lblVersion.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
			this.lblVersion.ForeColor = System.Drawing.Color.FromArgb(40, 74, 170);
			this.lblVersion.Location = new System.Drawing.Point(12, 166);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(376, 16);
			this.lblVersion.TabIndex = 3;
			this.lblVersion.Text = "0.0.0.0";
			this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Splash
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
			this.ClientSize = new System.Drawing.Size(400, 200);
			this.Controls.Add(this.picImage);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.lblLoading);
			this.Controls.Add(this.lblVersion);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Splash";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MDW";
			this.ResumeLayout(false);
		}

		#endregion
	}
}
