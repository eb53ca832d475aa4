namespace MDW
{
    partial class SelectAttending
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnCancel = new ZaldeTia.ButtonCtrl();
            this.btnOk = new ZaldeTia.ButtonCtrl();
            this.panelCtrl1 = new ZaldeTia.PanelCtrl();
            this.lbAttendings = new ZaldeTia.ListBoxCtrl();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelCtrl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.AlwaysShowBorder = true;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Checked = false;
            this.btnCancel.ColorChecked = System.Drawing.Color.FromArgb(249, 102, 1);
            this.btnCancel.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
            this.btnCancel.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.btnCancel.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 241);
            this.btnCancel.ColorPressed = System.Drawing.Color.FromArgb(248, 143, 44);
            this.btnCancel.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 70);
            this.btnCancel.Font = new System.Drawing.Font("Droid Sans", 9.25F);
            this.btnCancel.FontStyle = ZaldeTia.FontStyle.Shadow;
            this.btnCancel.ForeColorShadow = System.Drawing.Color.Transparent;
            this.btnCancel.ImageOrientation = default(ZaldeTia.Orientation);
            this.btnCancel.Location = new System.Drawing.Point(284, 561);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.PaddingBetween = 4;
            this.btnCancel.Size = new System.Drawing.Size(79, 27);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnCancel.TextLabel = "Cancel";
            this.toolTip1.SetToolTip(this.btnCancel, "Close the dialog window without committing your selection");
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.AlwaysShowBorder = true;
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.Checked = false;
            this.btnOk.ColorChecked = System.Drawing.Color.FromArgb(249, 102, 1);
            this.btnOk.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
            this.btnOk.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.btnOk.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 241);
            this.btnOk.ColorPressed = System.Drawing.Color.FromArgb(248, 143, 44);
            this.btnOk.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 70);
            this.btnOk.Enabled = false;
            this.btnOk.Font = new System.Drawing.Font("Droid Sans", 9.25F);
            this.btnOk.FontStyle = ZaldeTia.FontStyle.Shadow;
            this.btnOk.ForeColorShadow = System.Drawing.Color.Transparent;
            this.btnOk.ImageOrientation = default(ZaldeTia.Orientation);
            this.btnOk.Location = new System.Drawing.Point(201, 561);
            this.btnOk.Name = "btnOk";
            this.btnOk.PaddingBetween = 4;
            this.btnOk.Size = new System.Drawing.Size(79, 27);
            this.btnOk.TabIndex = 0;
            this.btnOk.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOk.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnOk.TextLabel = "OK";
            this.toolTip1.SetToolTip(this.btnOk, "Accept the selected Responsible MD");
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // panelCtrl1
            // 
            this.panelCtrl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCtrl1.Controls.Add(this.lbAttendings);
            this.panelCtrl1.DisplayBackground = true;
            this.panelCtrl1.DisplayGloss = true;
            this.panelCtrl1.GroupTitle = "";
            this.panelCtrl1.GroupTitleAutoSize = false;
            this.panelCtrl1.GroupTitleBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.panelCtrl1.GroupTitleBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.panelCtrl1.GroupTitleColorChecked = System.Drawing.Color.FromArgb(247, 100, 0);
            this.panelCtrl1.GroupTitleColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
            this.panelCtrl1.GroupTitleColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.panelCtrl1.GroupTitleColorNormal = System.Drawing.Color.FromArgb(186, 206, 233);
            this.panelCtrl1.GroupTitleColorPressed = System.Drawing.Color.FromArgb(246, 143, 44);
            this.panelCtrl1.GroupTitleColorSelected = System.Drawing.Color.FromArgb(255, 214, 69);
            this.panelCtrl1.GroupTitleCornerRadius = 3;
            this.panelCtrl1.GroupTitleDisplayGloss = true;
            this.panelCtrl1.GroupTitleDisplayType = default(ZaldeTia.GroupTitleType);
            this.panelCtrl1.GroupTitleDropShadow = System.Drawing.Color.FromArgb(75, 21, 66, 139);
            this.panelCtrl1.GroupTitleDropShadowDepth = 5;
            this.panelCtrl1.GroupTitleHighlightOnHover = false;
            this.panelCtrl1.GroupTitleIndent = 5;
            this.panelCtrl1.GroupTitlePadding = new System.Windows.Forms.Padding(2, 0, 0, 2);
            this.panelCtrl1.GroupTitlePanelDropShadowCorner = default(ZaldeTia.ShadowCorner);
            this.panelCtrl1.GroupTitlePanelDropShadowDiffuseEdge = true;
            this.panelCtrl1.GroupTitleTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.panelCtrl1.GroupTitleWidth = 50;
            this.panelCtrl1.HighlightOnHover = false;
            this.panelCtrl1.Location = new System.Drawing.Point(6, 5);
            this.panelCtrl1.Name = "panelCtrl1";
            this.panelCtrl1.PaddingClientArea = new System.Windows.Forms.Padding(6);
            this.panelCtrl1.PanelBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.panelCtrl1.PanelBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.panelCtrl1.PanelCornerRadius = 3;
            this.panelCtrl1.PanelDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.panelCtrl1.PanelDropShadowCorner = default(ZaldeTia.ShadowCorner);
            this.panelCtrl1.PanelDropShadowDepth = 0;
            this.panelCtrl1.PanelDropShadowDiffuseEdge = true;
            this.panelCtrl1.ShowGroupTitleOnly = false;
            this.panelCtrl1.Size = new System.Drawing.Size(358, 549);
            this.panelCtrl1.TabIndex = 0;
            // 
            // lbAttendings
            // 
            this.lbAttendings.AlwaysShowHorizontalScrolLBar = false;
            this.lbAttendings.AlwaysShowVerticalScrolLBar = false;
            this.lbAttendings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAttendings.Color = System.Drawing.Color.FromArgb(161, 199, 223);
            this.lbAttendings.HeadersVisible = false;
            this.lbAttendings.Location = new System.Drawing.Point(7, 7);
            this.lbAttendings.MultiSelect = false;
            this.lbAttendings.Name = "lbAttendings";
            this.lbAttendings.ScrollBarCornerRadius = 5;
            this.lbAttendings.ScrollBarWidth = 14;
            this.lbAttendings.Size = new System.Drawing.Size(343, 534);
            this.lbAttendings.TabIndex = 1;
            this.lbAttendings.DoubleClick += new System.EventHandler(this.lbAttendings_DoubleClick);
            this.lbAttendings.RowSelectionChanged += new ZaldeTia.ListBoxCtrl.RowSelectionChangedEventHandler(this.lbAttendings_RowSelectionChanged);
            // 
            // SelectAttending
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this.ClientSize = new System.Drawing.Size(368, 594);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.panelCtrl1);
            this.MinimumSize = new System.Drawing.Size(200, 150);
            this.Name = "SelectAttending";
            this.Text = "Select Responsible MD";
            this.Load += new System.EventHandler(this.SelectAttending_Load);
            this.panelCtrl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ZaldeTia.PanelCtrl panelCtrl1;
        private ZaldeTia.ButtonCtrl btnOk;
        private ZaldeTia.ButtonCtrl btnCancel;
        private ZaldeTia.ListBoxCtrl lbAttendings;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
