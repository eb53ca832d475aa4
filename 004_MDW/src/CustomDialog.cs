/*
 * Shows a replacement for the standard message box: a fixed-border form with a message, an
 * optional message-code panel, an optional icon and up to three buttons. Static captions and a
 * topmost flag are shared by every dialog; the constructor reads them once, so LocalizeMe and
 * AlwaysOnTop must be set before a dialog is built. The constructor relabels the buttons for the
 * chosen MessageBoxButtons, fits the form to the measured message text and picks the focused
 * button. Each click handler then maps its button slot and the stored button set to a DialogResult
 * and closes the form.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace MDW {
    public class CustomDialog:System.Windows.Forms.Form {
        /// <summary>
        /// Default English captions, shared by all instances until LocalizeMe replaces them.
        /// </summary>
        private static string _ok = "OK";
        private static string _cancel = "Cancel";
        private static string _yes = "Yes";
        private static string _no = "No";
        private static string _retry = "Retry";
        private static string _ignore = "Ignore";
        private static string _abort = "Abort";
        private static string _messageCode = "Message Code:";

        /// <summary>
        /// Kept so the click handlers can tell which result a button slot stands for.
        /// </summary>
        private MessageBoxButtons _buttons;

        private static bool _alwaysOnTop = false;

        /// <summary>
        /// Replaces all eight captions. Dialogs already built keep the text they copied when they
        /// were constructed.
        /// </summary>
        public static void LocalizeMe(string ok, string cancel, string yes, string no,
            string retry, string ignore, string abort, string messageCode) {
            _ok = ok;
            _cancel = cancel;
            _yes = yes;
            _no = no;
            _retry = retry;
            _ignore = ignore;
            _abort = abort;
            _messageCode = messageCode;
        }

        public static bool AlwaysOnTop {
            get { return _alwaysOnTop; }
            set { _alwaysOnTop = value; }
        }

        private CustomDialog () {
        }

        public CustomDialog(string messageCode, string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) {
            this.InitializeComponent();
            this.TopMost = _alwaysOnTop;
            this.lblMessageCodeLbl.TextLabel = _messageCode;

            this._buttons = buttons;

            bool isMessageCode = !string.IsNullOrEmpty(messageCode);
            // Stays -1 if the button set matches no case. The size rules below then treat it like
            // two buttons, because -1 <= 2.
            int btnCount = -1;
            bool showImage = true;

            this.lblMessageCode.TextLabel = messageCode;
            this.lblMessage.Text = message;
            this.Text = caption;
            // Buttons fill from the right: btn3 is always used and is the last option, and smaller
            // sets hide btn1, then btn2. For example, OKCancel shows OK on btn2 and Cancel on
            // btn3.
            switch (buttons)
            {
                case MessageBoxButtons.AbortRetryIgnore:
                    this.btn1.TextLabel = _abort; 
                    this.btn2.TextLabel = _retry; 
                    this.btn3.TextLabel = _ignore;
                    btnCount = 3;
                    break;
                case MessageBoxButtons.OK:
                    this.btn1.Visible = false;
                    this.btn1.Enabled = false;
                    this.btn2.Visible = false;
                    this.btn2.Enabled = false;
                    this.btn3.TextLabel = _ok;
                    btnCount = 1;
                    break;
                case MessageBoxButtons.OKCancel:
                    this.btn1.Visible = false;
                    this.btn1.Enabled = false;
                    this.btn2.TextLabel = _ok;
                    this.btn3.TextLabel = _cancel;
                    btnCount = 2;
                    break;
                case MessageBoxButtons.RetryCancel:
                    this.btn1.Visible = false;
                    this.btn1.Enabled = false;
                    this.btn2.TextLabel = _retry;
                    this.btn3.TextLabel = _cancel;
                    btnCount = 2;
                    break;
                case MessageBoxButtons.YesNo:
                    this.btn1.Visible = false;
                    this.btn1.Enabled = false;
                    this.btn2.TextLabel = _yes;
                    this.btn3.TextLabel = _no;
                    btnCount = 2;
                    break;
                case MessageBoxButtons.YesNoCancel:
                    this.btn1.TextLabel = _yes;
                    this.btn2.TextLabel = _no;
                    this.btn3.TextLabel = _cancel;
                    btnCount = 3;
                    break;
            }
            // Error, Stop, Information and Warning share values with Hand and Asterisk, so they
            // land in these cases.
            switch (icon)
            {
                case MessageBoxIcon.Asterisk:
                    this.picImage.BackgroundImage = MDW.Properties.Resources.MessageBox_Info64;
                    break;
                case MessageBoxIcon.Hand:
                    this.picImage.BackgroundImage = MDW.Properties.Resources.MessageBox_Error64;
                    break;
                case MessageBoxIcon.Exclamation:
                    this.picImage.BackgroundImage = MDW.Properties.Resources.MessageBox_Warning64;
                    break;
                case MessageBoxIcon.Question:
                    this.picImage.BackgroundImage = MDW.Properties.Resources.MessageBox_Question64;
                    break;
                case MessageBoxIcon.None:
                    this.picImage.BackgroundImage = null;
                    // The width must grow before Left changes, because it uses the old Left. With
                    // Left at 59, the width grows by 47 and the label takes over the icon column.
                    this.lblMessage.Width += this.lblMessage.Left - 12;
                    this.lblMessage.Left = 12;
                    showImage = false;
                    break;
            }
            // The default button counts visible buttons from the left, and each count maps to a
            // different physical button. It becomes the active control, which takes the focus
            // when the dialog is shown.
            switch (defaultButton)
            {
                case MessageBoxDefaultButton.Button1:
                    // For example, OKCancel with Button1 focuses btn2, which shows OK.
                    if (btnCount == 1)
                        this.ActiveControl = this.btn3;
                    else if (btnCount == 2)
                        this.ActiveControl = this.btn2;
                    else
                        this.ActiveControl = this.btn1;
                    break;
                case MessageBoxDefaultButton.Button2:
                    // With one or two buttons, Button2 is the rightmost one, btn3.
                    if (btnCount == 1 || btnCount == 2)
                        this.ActiveControl = this.btn3;
                    else
                        this.ActiveControl = this.btn2;
                    break;
                case MessageBoxDefaultButton.Button3:
                    this.ActiveControl = this.btn3;
                    break;
            }

            // Without a code, the panel is hidden and the form is shortened. The message moves up,
            // less far when there is also no icon.
            if (!isMessageCode) {
                this.pnlMessageCode.Visible = false;
                if (showImage) {
                    this.Height = 133;
                    this.lblMessage.Top = 30;
                }
                else {
                    this.Height = 118;
                    this.lblMessage.Top = 15;
                }
            }

            // Reading Handle creates the window handle if it doesn't exist yet, so the text can be
            // measured before the form is shown.
            Graphics g = Graphics.FromHwnd(this.Handle);
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            System.Drawing.SizeF fit = g.MeasureString(this.lblMessage.Text, this.lblMessage.Font);

            // Shrinks the form so the text ends 4 pixels before the label's right edge. The label
            // is anchored left and right, so it shrinks with the form. For example, a 416-wide
            // label and 200-wide text give Width -= 212, leaving a 204-wide label.
            if (fit.Width < this.lblMessage.Width) {
                this.Width -= (this.lblMessage.Width - (int)fit.Width) - 4;
            }

            // Minimum widths so the visible buttons and panel fit; only the first matching rule
            // applies. For example, two buttons, no code and a width of 150 set the width to 194.
            if (btnCount == 1 && !isMessageCode && !showImage) {
                if (this.Width < 109)
                    this.Width = 109;
            }
            else if (btnCount <= 2 && this.Width < 194 && !isMessageCode) {
                this.Width = 194;
            }
            else if (btnCount <= 2 && this.Width < 202 && isMessageCode && !showImage) {
                this.Width = 202;
            }
            else if (btnCount == 3 && this.Width < 279) {
                this.Width = 279;
            }
            else if (isMessageCode && this.Width < 279) {
                this.Width = 279;
            }

            // A second measure, wrapped at the label's new width with almost unlimited height, so
            // the height reflects the number of wrapped lines.
            fit = g.MeasureString(this.lblMessage.Text, this.lblMessage.Font,
                new SizeF(this.lblMessage.Width, 100000), System.Drawing.StringFormat.GenericTypographic);
            g.Dispose();
            int lines = (int)(fit.Height / 12.450193f);
            int add = (int)((lines - 1) * 12.450193f);

            // The label is anchored at the top, so it must grow by hand together with the form.
            this.Height += add;
            this.lblMessage.Height += add;

            // A single button is centred instead of staying right-aligned.
            if (btnCount == 1) {
                this.btn3.Left = this.Width / 2 - this.btn3.Width / 2;
            }

            // Wrapped text puts the icon level with the first line; otherwise the icon is centred
            // on the label. For example, Top 30 and Height 16 give mid 38 and a 32-high icon at
            // Top 22.
            if (lines > 1)
                this.picImage.Top = this.lblMessage.Top;
            else {
                int mid = this.lblMessage.Top + this.lblMessage.Height / 2;
                this.picImage.Top = mid - this.picImage.Height / 2;
            }
            // Centres the code panel, whose right anchor would otherwise move it whenever the
            // width changed.
            this.pnlMessageCode.Left = this.Width / 2 - this.pnlMessageCode.Width / 2;
        }

        /// <summary>
        /// btn1 is visible only for the two three-button sets, so no other case is needed. Any
        /// other set leaves DialogResult unchanged.
        /// </summary>
        private void btn1_Click(object sender, EventArgs e) {
            switch (this._buttons) {
                case MessageBoxButtons.AbortRetryIgnore:
                    this.DialogResult = DialogResult.Abort;
                    break;
                case MessageBoxButtons.YesNoCancel:
                    this.DialogResult = DialogResult.Yes;
                    break;
            }
            this.Close();
        }

        /// <summary>
        /// btn2 is the first visible button in two-button sets and the middle one in three-button
        /// sets.
        /// </summary>
        private void btn2_Click(object sender, EventArgs e) {
            switch(this._buttons) {
                case MessageBoxButtons.AbortRetryIgnore:
                    this.DialogResult = DialogResult.Retry;
                    break;
                case MessageBoxButtons.OKCancel:
                    this.DialogResult = DialogResult.OK;
                    break;
                case MessageBoxButtons.RetryCancel:
                    this.DialogResult = DialogResult.Retry;
                    break;
                case MessageBoxButtons.YesNo:
                    this.DialogResult = DialogResult.Yes;
                    break;
                case MessageBoxButtons.YesNoCancel:
                    this.DialogResult = DialogResult.No;
                    break;
            }
            this.Close();
        }

        /// <summary>
        /// btn3 is always visible, so every button set gets a result here.
        /// </summary>
        private void btn3_Click(object sender, EventArgs e) {
            switch (this._buttons) {
                case MessageBoxButtons.AbortRetryIgnore:
                    this.DialogResult = DialogResult.Ignore;
                    break;
                case MessageBoxButtons.OK:
                    this.DialogResult = DialogResult.OK;
                    break;
                case MessageBoxButtons.OKCancel:
                    this.DialogResult = DialogResult.Cancel;
                    break;
                case MessageBoxButtons.RetryCancel:
                    this.DialogResult = DialogResult.Cancel;
                    break;
                case MessageBoxButtons.YesNo:
                    this.DialogResult = DialogResult.No;
                    break;
                case MessageBoxButtons.YesNoCancel:
                    this.DialogResult = DialogResult.Cancel;
                    break;
            }
            this.Close();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblMessage;

        /// <summary>
        /// btn1, btn2 and btn3 sit left to right at x 226, 311 and 396, all anchored to the bottom
        /// right.
        /// </summary>
        private ZaldeTia.ButtonCtrl btn3;
        private ZaldeTia.LabelCtrl lblMessageCodeLbl;
        private ZaldeTia.PanelCtrl pnlMessageCode;
        private ZaldeTia.ButtonCtrl btn1;
        private ZaldeTia.ButtonCtrl btn2;
        /// <summary>
        /// Shows the icon as a zoomed background image in a 32x32 box, and null leaves it blank.
        /// </summary>
        private ZaldeTia.LabelCtrl picImage;
        private ZaldeTia.LabelCtrl lblMessageCode;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing){
            // Disposes the designer container only on an explicit Dispose call, never during
            // finalization.
            if (disposing){
                if (this.components != null){
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent(){
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomDialog));
            this.lblMessage = new System.Windows.Forms.Label();
            this.btn3 = new ZaldeTia.ButtonCtrl();
            this.btn2 = new ZaldeTia.ButtonCtrl();
            this.btn1 = new ZaldeTia.ButtonCtrl();
            this.picImage = new ZaldeTia.LabelCtrl();
            this.pnlMessageCode = new ZaldeTia.PanelCtrl();
            this.lblMessageCode = new ZaldeTia.LabelCtrl();
            this.lblMessageCodeLbl = new ZaldeTia.LabelCtrl();
            this.pnlMessageCode.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMessage.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this.lblMessage.Location = new System.Drawing.Point(59, 47);
            this.lblMessage.Margin = new System.Windows.Forms.Padding(0);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(416, 16);
            this.lblMessage.TabIndex = 8;
            this.lblMessage.Text = resources.GetString("lblMessage.Text");
            // 
            // btn3
            // 
            this.btn3.AlwaysShowBorder = true;
            this.btn3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn3.BackColor = System.Drawing.Color.Transparent;
            this.btn3.Checked = false;
            this.btn3.ColorChecked = System.Drawing.Color.FromArgb(249, 102, 1);
            this.btn3.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
            this.btn3.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.btn3.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 241);
            this.btn3.ColorPressed = System.Drawing.Color.FromArgb(248, 143, 44);
            this.btn3.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 70);
            this.btn3.Font = new System.Drawing.Font("Droid Sans", 9.25F);
            this.btn3.FontStyle = ZaldeTia.FontStyle.Shadow;
            this.btn3.ForeColorShadow = System.Drawing.Color.White;
            this.btn3.ImageOrientation = ZaldeTia.Orientation.Horizontal;
            this.btn3.Location = new System.Drawing.Point(396, 79);
            this.btn3.Name = "btn3";
            this.btn3.PaddingBetween = 40;
            this.btn3.Size = new System.Drawing.Size(79, 27);
            this.btn3.TabIndex = 3;
            this.btn3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn3.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btn3.TextLabel = "3";
            this.btn3.Click += new System.EventHandler(this.btn3_Click);
            // 
            // btn2
            // 
            this.btn2.AlwaysShowBorder = true;
            this.btn2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn2.BackColor = System.Drawing.Color.Transparent;
            this.btn2.Checked = false;
            this.btn2.ColorChecked = System.Drawing.Color.FromArgb(249, 102, 1);
            this.btn2.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
            this.btn2.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.btn2.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 241);
            this.btn2.ColorPressed = System.Drawing.Color.FromArgb(248, 143, 44);
            this.btn2.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 70);
            this.btn2.Font = new System.Drawing.Font("Droid Sans", 9.25F);
            this.btn2.FontStyle = ZaldeTia.FontStyle.Shadow;
            this.btn2.ForeColorShadow = System.Drawing.Color.White;
            this.btn2.ImageOrientation = ZaldeTia.Orientation.Horizontal;
            this.btn2.Location = new System.Drawing.Point(311, 79);
            this.btn2.Name = "btn2";
            this.btn2.PaddingBetween = 40;
            this.btn2.Size = new System.Drawing.Size(79, 27);
            this.btn2.TabIndex = 2;
            this.btn2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn2.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btn2.TextLabel = "2";
            this.btn2.Click += new System.EventHandler(this.btn2_Click);
            // 
            // btn1
            // 
            this.btn1.AlwaysShowBorder = true;
            this.btn1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn1.BackColor = System.Drawing.Color.Transparent;
            this.btn1.Checked = false;
            this.btn1.ColorChecked = System.Drawing.Color.FromArgb(249, 102, 1);
            this.btn1.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
            this.btn1.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.btn1.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 241);
            this.btn1.ColorPressed = System.Drawing.Color.FromArgb(248, 143, 44);
            this.btn1.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 70);
            this.btn1.Font = new System.Drawing.Font("Droid Sans", 9.25F);
            this.btn1.FontStyle = ZaldeTia.FontStyle.Shadow;
            this.btn1.ForeColorShadow = System.Drawing.Color.White;
            this.btn1.ImageOrientation = ZaldeTia.Orientation.Horizontal;
            this.btn1.Location = new System.Drawing.Point(226, 79);
            this.btn1.Name = "btn1";
            this.btn1.PaddingBetween = 40;
            this.btn1.Size = new System.Drawing.Size(79, 27);
            this.btn1.TabIndex = 1;
            this.btn1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn1.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btn1.TextLabel = "1";
            this.btn1.Click += new System.EventHandler(this.btn1_Click);
            // 
            // picImage
            // 
            this.picImage.AutoSizeWidthOnly = false;
            this.picImage.BackColor = System.Drawing.Color.Transparent;
            this.picImage.BackgroundImage = MDW.Properties.Resources.MessageBox_Error64;
            this.picImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picImage.BorderRoundedCorners = true;
            this.picImage.BorderSunken = false;
            this.picImage.ColorBackground1 = System.Drawing.Color.FromArgb(236, 244, 255);
            this.picImage.ColorBackground2 = System.Drawing.Color.FromArgb(236, 244, 255);
            this.picImage.ColorBorderDark = System.Drawing.Color.FromArgb(100, 21, 66, 139);
            this.picImage.ColorBorderLight = System.Drawing.Color.FromArgb(175, 231, 242, 255);
            this.picImage.FontStyle = ZaldeTia.FontStyle.Shadow;
            this.picImage.ForeColorShadow = System.Drawing.Color.Transparent;
            this.picImage.Location = new System.Drawing.Point(10, 15);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(32, 32);
            this.picImage.TabIndex = 2;
            this.picImage.TabStop = false;
            this.picImage.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.picImage.TextLabel = "";
            // 
            // pnlMessageCode
            // 
            this.pnlMessageCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMessageCode.Controls.Add(this.lblMessageCode);
            this.pnlMessageCode.Controls.Add(this.lblMessageCodeLbl);
            this.pnlMessageCode.DisplayBackground = true;
            this.pnlMessageCode.DisplayGloss = false;
            this.pnlMessageCode.GroupTitle = "";
            this.pnlMessageCode.GroupTitleAutoSize = false;
            this.pnlMessageCode.GroupTitleBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.pnlMessageCode.GroupTitleBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlMessageCode.GroupTitleColorChecked = System.Drawing.Color.FromArgb(247, 100, 0);
            this.pnlMessageCode.GroupTitleColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
            this.pnlMessageCode.GroupTitleColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.pnlMessageCode.GroupTitleColorNormal = System.Drawing.Color.FromArgb(184, 206, 231);
            this.pnlMessageCode.GroupTitleColorPressed = System.Drawing.Color.FromArgb(246, 143, 44);
            this.pnlMessageCode.GroupTitleColorSelected = System.Drawing.Color.FromArgb(255, 214, 69);
            this.pnlMessageCode.GroupTitleCornerRadius = 3;
            this.pnlMessageCode.GroupTitleDisplayGloss = true;
            this.pnlMessageCode.GroupTitleDisplayType = ZaldeTia.GroupTitleType.None;
            this.pnlMessageCode.GroupTitleDropShadow = System.Drawing.Color.FromArgb(75, 21, 66, 139);
            this.pnlMessageCode.GroupTitleDropShadowDepth = 5;
            this.pnlMessageCode.GroupTitleHighlightOnHover = false;
            this.pnlMessageCode.GroupTitleIndent = 5;
            this.pnlMessageCode.GroupTitlePadding = new System.Windows.Forms.Padding(2, 0, 0, 2);
            this.pnlMessageCode.GroupTitlePanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomLeft;
            this.pnlMessageCode.GroupTitlePanelDropShadowDiffuseEdge = true;
            this.pnlMessageCode.GroupTitleTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlMessageCode.GroupTitleWidth = 50;
            this.pnlMessageCode.HighlightOnHover = false;
            this.pnlMessageCode.Location = new System.Drawing.Point(210, -53);
            this.pnlMessageCode.Name = "pnlMessageCode";
            this.pnlMessageCode.PaddingClientArea = new System.Windows.Forms.Padding(6);
            this.pnlMessageCode.PanelBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.pnlMessageCode.PanelBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlMessageCode.PanelCornerRadius = 6;
            this.pnlMessageCode.PanelDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.pnlMessageCode.PanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomLeft;
            this.pnlMessageCode.PanelDropShadowDepth = 2;
            this.pnlMessageCode.PanelDropShadowDiffuseEdge = true;
            this.pnlMessageCode.ShowGroupTitleOnly = false;
            this.pnlMessageCode.Size = new System.Drawing.Size(180, 90);
            this.pnlMessageCode.TabIndex = 10;
            // 
            // lblMessageCode
            // 
            this.lblMessageCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMessageCode.AutoSizeWidthOnly = false;
            this.lblMessageCode.BackColor = System.Drawing.Color.Transparent;
            this.lblMessageCode.BorderRoundedCorners = true;
            this.lblMessageCode.BorderSunken = false;
            this.lblMessageCode.ColorBackground1 = System.Drawing.Color.FromArgb(236, 244, 255);
            this.lblMessageCode.ColorBackground2 = System.Drawing.Color.FromArgb(236, 244, 255);
            this.lblMessageCode.ColorBorderDark = System.Drawing.Color.FromArgb(100, 21, 66, 139);
            this.lblMessageCode.ColorBorderLight = System.Drawing.Color.FromArgb(175, 231, 242, 255);
            this.lblMessageCode.Font = new System.Drawing.Font("Droid Sans", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessageCode.FontStyle = ZaldeTia.FontStyle.Shadow;
            this.lblMessageCode.ForeColorShadow = System.Drawing.Color.Transparent;
            this.lblMessageCode.Location = new System.Drawing.Point(126, 64);
            this.lblMessageCode.Margin = new System.Windows.Forms.Padding(4);
            this.lblMessageCode.Name = "lblMessageCode";
            this.lblMessageCode.Size = new System.Drawing.Size(44, 16);
            this.lblMessageCode.TabIndex = 6;
            this.lblMessageCode.TabStop = false;
            this.lblMessageCode.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMessageCode.TextLabel = "1008";
            // 
            // lblMessageCodeLbl
            // 
            this.lblMessageCodeLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMessageCodeLbl.AutoSizeWidthOnly = false;
            this.lblMessageCodeLbl.BackColor = System.Drawing.Color.Transparent;
            this.lblMessageCodeLbl.BorderRoundedCorners = true;
            this.lblMessageCodeLbl.BorderSunken = false;
            this.lblMessageCodeLbl.ColorBackground1 = System.Drawing.Color.FromArgb(236, 244, 255);
            this.lblMessageCodeLbl.ColorBackground2 = System.Drawing.Color.FromArgb(236, 244, 255);
            this.lblMessageCodeLbl.ColorBorderDark = System.Drawing.Color.FromArgb(100, 21, 66, 139);
            this.lblMessageCodeLbl.ColorBorderLight = System.Drawing.Color.FromArgb(175, 231, 242, 255);
            this.lblMessageCodeLbl.Font = new System.Drawing.Font("Droid Sans", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessageCodeLbl.FontStyle = ZaldeTia.FontStyle.Shadow;
            this.lblMessageCodeLbl.ForeColorShadow = System.Drawing.Color.Transparent;
            this.lblMessageCodeLbl.Location = new System.Drawing.Point(8, 64);
            this.lblMessageCodeLbl.Margin = new System.Windows.Forms.Padding(4);
            this.lblMessageCodeLbl.Name = "lblMessageCodeLbl";
            this.lblMessageCodeLbl.Size = new System.Drawing.Size(112, 16);
            this.lblMessageCodeLbl.TabIndex = 2;
            this.lblMessageCodeLbl.TabStop = false;
            this.lblMessageCodeLbl.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMessageCodeLbl.TextLabel = "Message Code:";
            // 
            // CustomDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this.ClientSize = new System.Drawing.Size(487, 118);
            this.ControlBox = false;
            this.Controls.Add(this.btn3);
            this.Controls.Add(this.btn2);
            this.Controls.Add(this.btn1);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.picImage);
            this.Controls.Add(this.pnlMessageCode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomDialog";
            this.Text = "Exception";
            this.pnlMessageCode.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
