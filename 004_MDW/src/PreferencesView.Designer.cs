namespace MDW
{
    partial class PreferencesView
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmbBeeps = new System.Windows.Forms.ComboBox();
            this.cbHoldToRecord = new ZaldeTia.CheckBoxCtrl();
            this.btnApply = new ZaldeTia.ButtonCtrl();
            this.cbEditorToFront = new ZaldeTia.CheckBoxCtrl();
            this.cbReturnToWorklist = new ZaldeTia.CheckBoxCtrl();
            this.labelCtrl7 = new ZaldeTia.LabelCtrl();
            this.cbSpell = new ZaldeTia.CheckBoxCtrl();
            this.cbRelevance = new ZaldeTia.CheckBoxCtrl();
            this.btnCancel = new ZaldeTia.ButtonCtrl();
            this.btnOK = new ZaldeTia.ButtonCtrl();
            this.cbShowTemplate = new ZaldeTia.CheckBoxCtrl();
            this.cbLive = new ZaldeTia.CheckBoxCtrl();
            this.pnlWorkflow = new ZaldeTia.PanelCtrl();
            this.labelCtrl8 = new ZaldeTia.LabelCtrl();
            this.panelCtrl5 = new ZaldeTia.PanelCtrl();
            this.cbOneClick = new ZaldeTia.CheckBoxCtrl();
            this.cmbConfidence = new System.Windows.Forms.ComboBox();
            this.panelCtrl2 = new ZaldeTia.PanelCtrl();
            this.panelCtrl4 = new ZaldeTia.PanelCtrl();
            this.cmbPlayback = new System.Windows.Forms.ComboBox();
            this.labelCtrl6 = new ZaldeTia.LabelCtrl();
            this.cmbFWRWspeed = new System.Windows.Forms.ComboBox();
            this.labelCtrl5 = new ZaldeTia.LabelCtrl();
            this.panelCtrl3 = new ZaldeTia.PanelCtrl();
            this.labelCtrl1 = new ZaldeTia.LabelCtrl();
            this.cmbF4 = new System.Windows.Forms.ComboBox();
            this.labelCtrl2 = new ZaldeTia.LabelCtrl();
            this.cmbF3 = new System.Windows.Forms.ComboBox();
            this.labelCtrl3 = new ZaldeTia.LabelCtrl();
            this.cmbF2 = new System.Windows.Forms.ComboBox();
            this.labelCtrl4 = new ZaldeTia.LabelCtrl();
            this.cmbF1 = new System.Windows.Forms.ComboBox();
            this.pnlSkin = new ZaldeTia.PanelCtrl();
            this.pnlWorkflow.SuspendLayout();
            this.panelCtrl5.SuspendLayout();
            this.panelCtrl2.SuspendLayout();
            this.panelCtrl4.SuspendLayout();
            this.panelCtrl3.SuspendLayout();
            this.pnlSkin.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbBeeps
            // 
            this.cmbBeeps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBeeps.FormattingEnabled = true;
            this.cmbBeeps.Items.AddRange(new object[] {
            "<None>",
            "Beep",
            "Tique",
            "Bleep",
            "Blip",
            "Bloop",
            "Ting",
            "Donk",
            "Cardio"});
            this.cmbBeeps.Location = new System.Drawing.Point(152, 19);
            this.cmbBeeps.Name = "cmbBeeps";
            this.cmbBeeps.Size = new System.Drawing.Size(88, 20);
            this.cmbBeeps.TabIndex = 0;
            this.toolTip1.SetToolTip(this.cmbBeeps, "Choose a sound that you would like to hear as an indicator that your recording session is ready and you can begin speaking.");
            this.cmbBeeps.SelectedIndexChanged += new System.EventHandler(this.cmbBeeps_SelectedIndexChanged);
            // 
            // cbHoldToRecord
            // 
            this.cbHoldToRecord.AutoSize = true;
            this.cbHoldToRecord.BackColor = System.Drawing.Color.Transparent;
            this.cbHoldToRecord.CheckBoxWidth = 12;
            this.cbHoldToRecord.Checked = true;
            this.cbHoldToRecord.CheckWithGradient = true;
            this.cbHoldToRecord.ColorBackground1 = System.Drawing.Color.FromArgb(125, 200, 217, 237);
            this.cbHoldToRecord.ColorBackground2 = System.Drawing.Color.FromArgb(75, 231, 242, 255);
            this.cbHoldToRecord.ColorBorderDark = System.Drawing.Color.FromArgb(100, 21, 66, 139);
            this.cbHoldToRecord.ColorBorderLight = System.Drawing.Color.FromArgb(175, 231, 242, 255);
            this.cbHoldToRecord.ColorCheckFore = System.Drawing.Color.FromArgb(200, 139, 0, 0);
            this.cbHoldToRecord.ColorCheckShadow = System.Drawing.Color.FromArgb(100, 150, 150, 150);
            this.cbHoldToRecord.ColorDropShadow = System.Drawing.Color.FromArgb(75, 21, 66, 139);
            this.cbHoldToRecord.DropShadow = false;
            this.cbHoldToRecord.EntireControlCheckable = true;
            this.cbHoldToRecord.Font = new System.Drawing.Font("Droid Sans", 8.25F);
            this.cbHoldToRecord.Location = new System.Drawing.Point(263, 19);
            this.cbHoldToRecord.Name = "cbHoldToRecord";
            this.cbHoldToRecord.PaddingBetween = 4;
            this.cbHoldToRecord.PaddingCheckFromWall = 2;
            this.cbHoldToRecord.Size = new System.Drawing.Size(138, 19);
            this.cbHoldToRecord.TabIndex = 1;
            this.cbHoldToRecord.TextAlignment = System.Drawing.ContentAlignment.BottomLeft;
            this.cbHoldToRecord.TextLabel = "Hold button to record";
            this.toolTip1.SetToolTip(this.cbHoldToRecord, "Checked: you will need to hold the REC button to record audio. Unchecked: you will press and release the REC button to start recording. Then, press and release the REC button again to stop recording.");
            this.cbHoldToRecord.CheckedChanged += new ZaldeTia.CheckBoxCtrl.CheckedChangedEventHandler(this.cbHoldToRecord_CheckedChanged);
            // 
            // btnApply
            // 
            this.btnApply.AlwaysShowBorder = true;
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.BackColor = System.Drawing.Color.Transparent;
            this.btnApply.Checked = false;
            this.btnApply.ColorChecked = System.Drawing.Color.FromArgb(249, 102, 1);
            this.btnApply.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
            this.btnApply.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.btnApply.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 241);
            this.btnApply.ColorPressed = System.Drawing.Color.FromArgb(248, 143, 44);
            this.btnApply.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 70);
            this.btnApply.Font = new System.Drawing.Font("Droid Sans", 9.25F);
            this.btnApply.FontStyle = ZaldeTia.FontStyle.Shadow;
            this.btnApply.ForeColorShadow = System.Drawing.Color.White;
            this.btnApply.ImageOrientation = ZaldeTia.Orientation.Horizontal;
            this.btnApply.Location = new System.Drawing.Point(432, 393);
            this.btnApply.Name = "btnApply";
            this.btnApply.PaddingBetween = 4;
            this.btnApply.Size = new System.Drawing.Size(79, 27);
            this.btnApply.TabIndex = 6;
            this.btnApply.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnApply.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnApply.TextLabel = "Apply";
            this.toolTip1.SetToolTip(this.btnApply, "Apply settings without exiting window");
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // cbEditorToFront
            // 
            this.cbEditorToFront.AutoSize = true;
            this.cbEditorToFront.BackColor = System.Drawing.Color.Transparent;
            this.cbEditorToFront.CheckBoxWidth = 12;
            this.cbEditorToFront.Checked = false;
            this.cbEditorToFront.CheckWithGradient = true;
            this.cbEditorToFront.ColorBackground1 = System.Drawing.Color.FromArgb(125, 200, 217, 237);
            this.cbEditorToFront.ColorBackground2 = System.Drawing.Color.FromArgb(75, 231, 242, 255);
            this.cbEditorToFront.ColorBorderDark = System.Drawing.Color.FromArgb(100, 21, 66, 139);
            this.cbEditorToFront.ColorBorderLight = System.Drawing.Color.FromArgb(175, 231, 242, 255);
            this.cbEditorToFront.ColorCheckFore = System.Drawing.Color.FromArgb(200, 139, 0, 0);
            this.cbEditorToFront.ColorCheckShadow = System.Drawing.Color.FromArgb(100, 150, 150, 150);
            this.cbEditorToFront.ColorDropShadow = System.Drawing.Color.FromArgb(75, 21, 66, 139);
            this.cbEditorToFront.DropShadow = false;
            this.cbEditorToFront.EntireControlCheckable = true;
            this.cbEditorToFront.Font = new System.Drawing.Font("Droid Sans", 8.25F);
            this.cbEditorToFront.ForeColor = System.Drawing.Color.Black;
            this.cbEditorToFront.Location = new System.Drawing.Point(263, 72);
            this.cbEditorToFront.Name = "cbEditorToFront";
            this.cbEditorToFront.PaddingBetween = 4;
            this.cbEditorToFront.PaddingCheckFromWall = 2;
            this.cbEditorToFront.Size = new System.Drawing.Size(244, 19);
            this.cbEditorToFront.TabIndex = 5;
            this.cbEditorToFront.TextAlignment = System.Drawing.ContentAlignment.BottomLeft;
            this.cbEditorToFront.TextLabel = "Bring editor to front when draft is received";
            this.toolTip1.SetToolTip(this.cbEditorToFront, "Bring the editor window to the front of all other windows when the live draft is received");
            this.cbEditorToFront.CheckedChanged += new ZaldeTia.CheckBoxCtrl.CheckedChangedEventHandler(this.cbEditorToFront_CheckedChanged);
            // 
            // cbReturnToWorklist
            // 
            this.cbReturnToWorklist.AutoSize = true;
            this.cbReturnToWorklist.BackColor = System.Drawing.Color.Transparent;
            this.cbReturnToWorklist.CheckBoxWidth = 12;
            this.cbReturnToWorklist.Checked = false;
            this.cbReturnToWorklist.CheckWithGradient = true;
            this.cbReturnToWorklist.ColorBackground1 = System.Drawing.Color.FromArgb(125, 200, 217, 237);
            this.cbReturnToWorklist.ColorBackground2 = System.Drawing.Color.FromArgb(75, 231, 242, 255);
            this.cbReturnToWorklist.ColorBorderDark = System.Drawing.Color.FromArgb(100, 21, 66, 139);
            this.cbReturnToWorklist.ColorBorderLight = System.Drawing.Color.FromArgb(175, 231, 242, 255);
            this.cbReturnToWorklist.ColorCheckFore = System.Drawing.Color.FromArgb(200, 139, 0, 0);
            this.cbReturnToWorklist.ColorCheckShadow = System.Drawing.Color.FromArgb(100, 150, 150, 150);
            this.cbReturnToWorklist.ColorDropShadow = System.Drawing.Color.FromArgb(75, 21, 66, 139);
            this.cbReturnToWorklist.DropShadow = false;
            this.cbReturnToWorklist.EntireControlCheckable = true;
            this.cbReturnToWorklist.Font = new System.Drawing.Font("Droid Sans", 8.25F);
            this.cbReturnToWorklist.ForeColor = System.Drawing.Color.Black;
            this.cbReturnToWorklist.Location = new System.Drawing.Point(9, 47);
            this.cbReturnToWorklist.Name = "cbReturnToWorklist";
            this.cbReturnToWorklist.PaddingBetween = 4;
            this.cbReturnToWorklist.PaddingCheckFromWall = 2;
            this.cbReturnToWorklist.Size = new System.Drawing.Size(183, 19);
            this.cbReturnToWorklist.TabIndex = 1;
            this.cbReturnToWorklist.TextAlignment = System.Drawing.ContentAlignment.BottomLeft;
            this.cbReturnToWorklist.TextLabel = "Return to worklist after signing";
            this.toolTip1.SetToolTip(this.cbReturnToWorklist, "Automatically brings up the worklist when you've signed one or more jobs from the editor window");
            this.cbReturnToWorklist.CheckedChanged += new ZaldeTia.CheckBoxCtrl.CheckedChangedEventHandler(this.cbReturnToWorklist_CheckedChanged);
            // 
            // labelCtrl7
            // 
            this.labelCtrl7.AutoSize = true;
            this.labelCtrl7.AutoSizeWidthOnly = false;
            this.labelCtrl7.BackColor = System.Drawing.Color.Transparent;
            this.labelCtrl7.BorderRoundedCorners = true;
            this.labelCtrl7.BorderSunken = false;
            this.labelCtrl7.ColorBackground1 = System.Drawing.Color.FromArgb(236, 244, 255);
            this.labelCtrl7.ColorBackground2 = System.Drawing.Color.FromArgb(236, 244, 255);
            this.labelCtrl7.ColorBorderDark = System.Drawing.Color.FromArgb(100, 21, 66, 139);
            this.labelCtrl7.ColorBorderLight = System.Drawing.Color.FromArgb(175, 231, 242, 255);
            this.labelCtrl7.Font = new System.Drawing.Font("Droid Sans", 8.25F);
            this.labelCtrl7.FontStyle = ZaldeTia.FontStyle.Shadow;
            this.labelCtrl7.ForeColorShadow = System.Drawing.Color.Transparent;
            this.labelCtrl7.Location = new System.Drawing.Point(9, 23);
            this.labelCtrl7.Name = "labelCtrl7";
            this.labelCtrl7.Size = new System.Drawing.Size(181, 18);
            this.labelCtrl7.TabIndex = 6;
            this.labelCtrl7.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelCtrl7.TextLabel = "Confidence highlighting threshold";
            this.toolTip1.SetToolTip(this.labelCtrl7, "Highlight words that the recognizer considered likely to be misrecognized");
            // 
            // cbSpell
            // 
            this.cbSpell.AutoSize = true;
            this.cbSpell.BackColor = System.Drawing.Color.Transparent;
            this.cbSpell.CheckBoxWidth = 12;
            this.cbSpell.Checked = true;
            this.cbSpell.CheckWithGradient = true;
            this.cbSpell.ColorBackground1 = System.Drawing.Color.FromArgb(125, 200, 217, 237);
            this.cbSpell.ColorBackground2 = System.Drawing.Color.FromArgb(75, 231, 242, 255);
            this.cbSpell.ColorBorderDark = System.Drawing.Color.FromArgb(100, 21, 66, 139);
            this.cbSpell.ColorBorderLight = System.Drawing.Color.FromArgb(175, 231, 242, 255);
            this.cbSpell.ColorCheckFore = System.Drawing.Color.FromArgb(200, 139, 0, 0);
            this.cbSpell.ColorCheckShadow = System.Drawing.Color.FromArgb(100, 150, 150, 150);
            this.cbSpell.ColorDropShadow = System.Drawing.Color.FromArgb(75, 21, 66, 139);
            this.cbSpell.DropShadow = false;
            this.cbSpell.EntireControlCheckable = true;
            this.cbSpell.Font = new System.Drawing.Font("Droid Sans", 8.25F);
            this.cbSpell.Location = new System.Drawing.Point(9, 72);
            this.cbSpell.Name = "cbSpell";
            this.cbSpell.PaddingBetween = 4;
            this.cbSpell.PaddingCheckFromWall = 2;
            this.cbSpell.Size = new System.Drawing.Size(153, 19);
            this.cbSpell.TabIndex = 2;
            this.cbSpell.TextAlignment = System.Drawing.ContentAlignment.BottomLeft;
            this.cbSpell.TextLabel = "Automatic spell checking";
            this.toolTip1.SetToolTip(this.cbSpell, "Turns on automatic spell checking. Also known as \"spell check on the fly\"");
            this.cbSpell.CheckedChanged += new ZaldeTia.CheckBoxCtrl.CheckedChangedEventHandler(this.cbSpell_CheckedChanged);
            // 
            // cbRelevance
            // 
            this.cbRelevance.AutoSize = true;
            this.cbRelevance.BackColor = System.Drawing.Color.Transparent;
            this.cbRelevance.CheckBoxWidth = 12;
            this.cbRelevance.Checked = true;
            this.cbRelevance.CheckWithGradient = true;
            this.cbRelevance.ColorBackground1 = System.Drawing.Color.FromArgb(125, 200, 217, 237);
            this.cbRelevance.ColorBackground2 = System.Drawing.Color.FromArgb(75, 231, 242, 255);
            this.cbRelevance.ColorBorderDark = System.Drawing.Color.FromArgb(100, 21, 66, 139);
            this.cbRelevance.ColorBorderLight = System.Drawing.Color.FromArgb(175, 231, 242, 255);
            this.cbRelevance.ColorCheckFore = System.Drawing.Color.FromArgb(200, 139, 0, 0);
            this.cbRelevance.ColorCheckShadow = System.Drawing.Color.FromArgb(100, 150, 150, 150);
            this.cbRelevance.ColorDropShadow = System.Drawing.Color.FromArgb(75, 21, 66, 139);
            this.cbRelevance.DropShadow = false;
            this.cbRelevance.EntireControlCheckable = true;
            this.cbRelevance.Font = new System.Drawing.Font("Droid Sans", 8.25F);
            this.cbRelevance.Location = new System.Drawing.Point(263, 22);
            this.cbRelevance.Name = "cbRelevance";
            this.cbRelevance.PaddingBetween = 4;
            this.cbRelevance.PaddingCheckFromWall = 2;
            this.cbRelevance.Size = new System.Drawing.Size(141, 19);
            this.cbRelevance.TabIndex = 3;
            this.cbRelevance.TextAlignment = System.Drawing.ContentAlignment.BottomLeft;
            this.cbRelevance.TextLabel = "Relevance highlighting";
            this.toolTip1.SetToolTip(this.cbRelevance, "Highlight relevant words");
            this.cbRelevance.CheckedChanged += new ZaldeTia.CheckBoxCtrl.CheckedChangedEventHandler(this.cbRelevance_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.AlwaysShowBorder = true;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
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
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.ForeColorShadow = System.Drawing.Color.White;
            this.btnCancel.ImageOrientation = ZaldeTia.Orientation.Horizontal;
            this.btnCancel.Location = new System.Drawing.Point(350, 393);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.PaddingBetween = 4;
            this.btnCancel.Size = new System.Drawing.Size(79, 27);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnCancel.TextLabel = "Cancel";
            this.toolTip1.SetToolTip(this.btnCancel, "Exit and do not save preferences");
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AlwaysShowBorder = true;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.Checked = false;
            this.btnOK.ColorChecked = System.Drawing.Color.FromArgb(249, 102, 1);
            this.btnOK.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
            this.btnOK.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.btnOK.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 241);
            this.btnOK.ColorPressed = System.Drawing.Color.FromArgb(248, 143, 44);
            this.btnOK.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 70);
            this.btnOK.Font = new System.Drawing.Font("Droid Sans", 9.25F);
            this.btnOK.FontStyle = ZaldeTia.FontStyle.Shadow;
            this.btnOK.ForeColorShadow = System.Drawing.Color.White;
            this.btnOK.ImageOrientation = ZaldeTia.Orientation.Horizontal;
            this.btnOK.Location = new System.Drawing.Point(268, 393);
            this.btnOK.Name = "btnOK";
            this.btnOK.PaddingBetween = 40;
            this.btnOK.Size = new System.Drawing.Size(79, 27);
            this.btnOK.TabIndex = 4;
            this.btnOK.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOK.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnOK.TextLabel = "OK";
            this.toolTip1.SetToolTip(this.btnOK, "Apply settings and exit preferences window");
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cbShowTemplate
            // 
            this.cbShowTemplate.AutoSize = true;
            this.cbShowTemplate.BackColor = System.Drawing.Color.Transparent;
            this.cbShowTemplate.CheckBoxWidth = 12;
            this.cbShowTemplate.Checked = false;
            this.cbShowTemplate.CheckWithGradient = true;
            this.cbShowTemplate.ColorBackground1 = System.Drawing.Color.FromArgb(125, 200, 217, 237);
            this.cbShowTemplate.ColorBackground2 = System.Drawing.Color.FromArgb(75, 231, 242, 255);
            this.cbShowTemplate.ColorBorderDark = System.Drawing.Color.FromArgb(100, 21, 66, 139);
            this.cbShowTemplate.ColorBorderLight = System.Drawing.Color.FromArgb(175, 231, 242, 255);
            this.cbShowTemplate.ColorCheckFore = System.Drawing.Color.FromArgb(200, 139, 0, 0);
            this.cbShowTemplate.ColorCheckShadow = System.Drawing.Color.FromArgb(100, 150, 150, 150);
            this.cbShowTemplate.ColorDropShadow = System.Drawing.Color.FromArgb(75, 21, 66, 139);
            this.cbShowTemplate.DropShadow = false;
            this.cbShowTemplate.EntireControlCheckable = true;
            this.cbShowTemplate.Font = new System.Drawing.Font("Droid Sans", 8.25F);
            this.cbShowTemplate.Location = new System.Drawing.Point(263, 23);
            this.cbShowTemplate.Name = "cbShowTemplate";
            this.cbShowTemplate.PaddingBetween = 4;
            this.cbShowTemplate.PaddingCheckFromWall = 2;
            this.cbShowTemplate.Size = new System.Drawing.Size(196, 19);
            this.cbShowTemplate.TabIndex = 1;
            this.cbShowTemplate.TextAlignment = System.Drawing.ContentAlignment.BottomLeft;
            this.cbShowTemplate.TextLabel = "Display template during dictation";
            this.toolTip1.SetToolTip(this.cbShowTemplate, "If left unchecked then only the minimal mode will be visible during dictation");
            this.cbShowTemplate.CheckedChanged += new ZaldeTia.CheckBoxCtrl.CheckedChangedEventHandler(this.cbShowTemplate_CheckedChanged);
            // 
            // cbLive
            // 
            this.cbLive.AutoSize = true;
            this.cbLive.BackColor = System.Drawing.Color.Transparent;
            this.cbLive.CheckBoxWidth = 12;
            this.cbLive.Checked = true;
            this.cbLive.CheckWithGradient = true;
            this.cbLive.ColorBackground1 = System.Drawing.Color.FromArgb(125, 200, 217, 237);
            this.cbLive.ColorBackground2 = System.Drawing.Color.FromArgb(75, 231, 242, 255);
            this.cbLive.ColorBorderDark = System.Drawing.Color.FromArgb(100, 21, 66, 139);
            this.cbLive.ColorBorderLight = System.Drawing.Color.FromArgb(175, 231, 242, 255);
            this.cbLive.ColorCheckFore = System.Drawing.Color.FromArgb(200, 139, 0, 0);
            this.cbLive.ColorCheckShadow = System.Drawing.Color.FromArgb(100, 150, 150, 150);
            this.cbLive.ColorDropShadow = System.Drawing.Color.FromArgb(75, 21, 66, 139);
            this.cbLive.DropShadow = false;
            this.cbLive.EntireControlCheckable = true;
            this.cbLive.Font = new System.Drawing.Font("Droid Sans", 8.25F);
            this.cbLive.Location = new System.Drawing.Point(9, 23);
            this.cbLive.Name = "cbLive";
            this.cbLive.PaddingBetween = 4;
            this.cbLive.PaddingCheckFromWall = 2;
            this.cbLive.Size = new System.Drawing.Size(205, 19);
            this.cbLive.TabIndex = 0;
            this.cbLive.TextAlignment = System.Drawing.ContentAlignment.BottomLeft;
            this.cbLive.TextLabel = "Live dictation with self editing draft";
            this.toolTip1.SetToolTip(this.cbLive, "Allows the ability to do self editing. If disabled then the draft will automatically go to a transcriptionist");
            this.cbLive.CheckedChanged += new ZaldeTia.CheckBoxCtrl.CheckedChangedEventHandler(this.cbLive_CheckedChanged);
            // 
            // pnlWorkflow
            // 
            this.pnlWorkflow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlWorkflow.BackColor = System.Drawing.Color.Transparent;
            this.pnlWorkflow.Controls.Add(this.cmbBeeps);
            this.pnlWorkflow.Controls.Add(this.labelCtrl8);
            this.pnlWorkflow.Controls.Add(this.cbHoldToRecord);
            this.pnlWorkflow.DisplayBackground = true;
            this.pnlWorkflow.DisplayGloss = true;
            this.pnlWorkflow.Font = new System.Drawing.Font("Liberation Sans", 8.5F, System.Drawing.FontStyle.Bold);
            this.pnlWorkflow.GroupTitle = "Recording";
            this.pnlWorkflow.GroupTitleAutoSize = true;
            this.pnlWorkflow.GroupTitleBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.pnlWorkflow.GroupTitleBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlWorkflow.GroupTitleColorChecked = System.Drawing.Color.FromArgb(249, 102, 0);
            this.pnlWorkflow.GroupTitleColorCheckedSelected = System.Drawing.Color.FromArgb(246, 169, 62);
            this.pnlWorkflow.GroupTitleColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.pnlWorkflow.GroupTitleColorNormal = System.Drawing.Color.FromArgb(184, 203, 227);
            this.pnlWorkflow.GroupTitleColorPressed = System.Drawing.Color.FromArgb(246, 143, 44);
            this.pnlWorkflow.GroupTitleColorSelected = System.Drawing.Color.FromArgb(255, 213, 65);
            this.pnlWorkflow.GroupTitleCornerRadius = 3;
            this.pnlWorkflow.GroupTitleDisplayGloss = true;
            this.pnlWorkflow.GroupTitleDisplayType = ZaldeTia.GroupTitleType.Tab;
            this.pnlWorkflow.GroupTitleDropShadow = System.Drawing.Color.FromArgb(75, 21, 66, 139);
            this.pnlWorkflow.GroupTitleDropShadowDepth = 3;
            this.pnlWorkflow.GroupTitleHighlightOnHover = false;
            this.pnlWorkflow.GroupTitleIndent = 5;
            this.pnlWorkflow.GroupTitlePadding = new System.Windows.Forms.Padding(5, 0, 5, 4);
            this.pnlWorkflow.GroupTitlePanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.pnlWorkflow.GroupTitlePanelDropShadowDiffuseEdge = true;
            this.pnlWorkflow.GroupTitleTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlWorkflow.GroupTitleWidth = 50;
            this.pnlWorkflow.HighlightOnHover = false;
            this.pnlWorkflow.Location = new System.Drawing.Point(5, 5);
            this.pnlWorkflow.Name = "pnlWorkflow";
            this.pnlWorkflow.PaddingClientArea = new System.Windows.Forms.Padding(6);
            this.pnlWorkflow.PanelBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.pnlWorkflow.PanelBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlWorkflow.PanelCornerRadius = 3;
            this.pnlWorkflow.PanelDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.pnlWorkflow.PanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.pnlWorkflow.PanelDropShadowDepth = 3;
            this.pnlWorkflow.PanelDropShadowDiffuseEdge = true;
            this.pnlWorkflow.ShowGroupTitleOnly = false;
            this.pnlWorkflow.Size = new System.Drawing.Size(510, 55);
            this.pnlWorkflow.TabIndex = 0;
            // 
            // labelCtrl8
            // 
            this.labelCtrl8.AutoSize = true;
            this.labelCtrl8.AutoSizeWidthOnly = false;
            this.labelCtrl8.BackColor = System.Drawing.Color.Transparent;
            this.labelCtrl8.BorderRoundedCorners = true;
            this.labelCtrl8.BorderSunken = false;
            this.labelCtrl8.ColorBackground1 = System.Drawing.Color.FromArgb(236, 244, 255);
            this.labelCtrl8.ColorBackground2 = System.Drawing.Color.FromArgb(236, 244, 255);
            this.labelCtrl8.ColorBorderDark = System.Drawing.Color.FromArgb(100, 21, 66, 139);
            this.labelCtrl8.ColorBorderLight = System.Drawing.Color.FromArgb(175, 231, 242, 255);
            this.labelCtrl8.Font = new System.Drawing.Font("Droid Sans", 8.25F);
            this.labelCtrl8.FontStyle = ZaldeTia.FontStyle.Shadow;
            this.labelCtrl8.ForeColorShadow = System.Drawing.Color.Transparent;
            this.labelCtrl8.Location = new System.Drawing.Point(8, 22);
            this.labelCtrl8.Name = "labelCtrl8";
            this.labelCtrl8.Size = new System.Drawing.Size(139, 18);
            this.labelCtrl8.TabIndex = 7;
            this.labelCtrl8.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelCtrl8.TextLabel = "Ready-to-record indicator";
            // 
            // panelCtrl5
            // 
            this.panelCtrl5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCtrl5.BackColor = System.Drawing.Color.Transparent;
            this.panelCtrl5.Controls.Add(this.cbEditorToFront);
            this.panelCtrl5.Controls.Add(this.cbReturnToWorklist);
            this.panelCtrl5.Controls.Add(this.cbOneClick);
            this.panelCtrl5.Controls.Add(this.cmbConfidence);
            this.panelCtrl5.Controls.Add(this.labelCtrl7);
            this.panelCtrl5.Controls.Add(this.cbSpell);
            this.panelCtrl5.Controls.Add(this.cbRelevance);
            this.panelCtrl5.DisplayBackground = true;
            this.panelCtrl5.DisplayGloss = true;
            this.panelCtrl5.Font = new System.Drawing.Font("Liberation Sans", 8.5F, System.Drawing.FontStyle.Bold);
            this.panelCtrl5.GroupTitle = "Editor Configuration";
            this.panelCtrl5.GroupTitleAutoSize = true;
            this.panelCtrl5.GroupTitleBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.panelCtrl5.GroupTitleBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.panelCtrl5.GroupTitleColorChecked = System.Drawing.Color.FromArgb(249, 102, 0);
            this.panelCtrl5.GroupTitleColorCheckedSelected = System.Drawing.Color.FromArgb(246, 169, 62);
            this.panelCtrl5.GroupTitleColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.panelCtrl5.GroupTitleColorNormal = System.Drawing.Color.FromArgb(184, 203, 227);
            this.panelCtrl5.GroupTitleColorPressed = System.Drawing.Color.FromArgb(246, 143, 44);
            this.panelCtrl5.GroupTitleColorSelected = System.Drawing.Color.FromArgb(255, 213, 65);
            this.panelCtrl5.GroupTitleCornerRadius = 3;
            this.panelCtrl5.GroupTitleDisplayGloss = true;
            this.panelCtrl5.GroupTitleDisplayType = ZaldeTia.GroupTitleType.Tab;
            this.panelCtrl5.GroupTitleDropShadow = System.Drawing.Color.FromArgb(75, 21, 66, 139);
            this.panelCtrl5.GroupTitleDropShadowDepth = 3;
            this.panelCtrl5.GroupTitleHighlightOnHover = false;
            this.panelCtrl5.GroupTitleIndent = 5;
            this.panelCtrl5.GroupTitlePadding = new System.Windows.Forms.Padding(5, 0, 5, 4);
            this.panelCtrl5.GroupTitlePanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.panelCtrl5.GroupTitlePanelDropShadowDiffuseEdge = true;
            this.panelCtrl5.GroupTitleTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.panelCtrl5.GroupTitleWidth = 50;
            this.panelCtrl5.HighlightOnHover = false;
            this.panelCtrl5.Location = new System.Drawing.Point(5, 127);
            this.panelCtrl5.Name = "panelCtrl5";
            this.panelCtrl5.PaddingClientArea = new System.Windows.Forms.Padding(6);
            this.panelCtrl5.PanelBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.panelCtrl5.PanelBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.panelCtrl5.PanelCornerRadius = 3;
            this.panelCtrl5.PanelDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.panelCtrl5.PanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.panelCtrl5.PanelDropShadowDepth = 3;
            this.panelCtrl5.PanelDropShadowDiffuseEdge = true;
            this.panelCtrl5.ShowGroupTitleOnly = false;
            this.panelCtrl5.Size = new System.Drawing.Size(510, 105);
            this.panelCtrl5.TabIndex = 2;
            // 
            // cbOneClick
            // 
            this.cbOneClick.AutoSize = true;
            this.cbOneClick.BackColor = System.Drawing.Color.Transparent;
            this.cbOneClick.CheckBoxWidth = 12;
            this.cbOneClick.Checked = false;
            this.cbOneClick.CheckWithGradient = true;
            this.cbOneClick.ColorBackground1 = System.Drawing.Color.FromArgb(125, 200, 217, 237);
            this.cbOneClick.ColorBackground2 = System.Drawing.Color.FromArgb(75, 231, 242, 255);
            this.cbOneClick.ColorBorderDark = System.Drawing.Color.FromArgb(100, 21, 66, 139);
            this.cbOneClick.ColorBorderLight = System.Drawing.Color.FromArgb(175, 231, 242, 255);
            this.cbOneClick.ColorCheckFore = System.Drawing.Color.FromArgb(200, 139, 0, 0);
            this.cbOneClick.ColorCheckShadow = System.Drawing.Color.FromArgb(100, 150, 150, 150);
            this.cbOneClick.ColorDropShadow = System.Drawing.Color.FromArgb(75, 21, 66, 139);
            this.cbOneClick.DropShadow = false;
            this.cbOneClick.EntireControlCheckable = true;
            this.cbOneClick.Font = new System.Drawing.Font("Droid Sans", 8.25F);
            this.cbOneClick.ForeColor = System.Drawing.Color.Black;
            this.cbOneClick.Location = new System.Drawing.Point(263, 47);
            this.cbOneClick.Name = "cbOneClick";
            this.cbOneClick.PaddingBetween = 4;
            this.cbOneClick.PaddingCheckFromWall = 2;
            this.cbOneClick.Size = new System.Drawing.Size(159, 19);
            this.cbOneClick.TabIndex = 4;
            this.cbOneClick.TextAlignment = System.Drawing.ContentAlignment.BottomLeft;
            this.cbOneClick.TextLabel = "One-click sign and release";
            this.cbOneClick.CheckedChanged += new ZaldeTia.CheckBoxCtrl.CheckedChangedEventHandler(this.cbOneClick_CheckedChanged);
            // 
            // cmbConfidence
            // 
            this.cmbConfidence.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConfidence.FormattingEnabled = true;
            this.cmbConfidence.Items.AddRange(new object[] {
            "100",
            "95",
            "90",
            "85",
            "80",
            "75",
            "70",
            "65",
            "60",
            "55",
            "50",
            "45",
            "40",
            "35",
            "30",
            "25",
            "20",
            "15",
            "10",
            "5",
            "0"});
            this.cmbConfidence.Location = new System.Drawing.Point(191, 20);
            this.cmbConfidence.Name = "cmbConfidence";
            this.cmbConfidence.Size = new System.Drawing.Size(48, 20);
            this.cmbConfidence.TabIndex = 0;
            this.cmbConfidence.SelectedIndexChanged += new System.EventHandler(this.cmbConfidence_SelectedIndexChanged);
            // 
            // panelCtrl2
            // 
            this.panelCtrl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCtrl2.BackColor = System.Drawing.Color.Transparent;
            this.panelCtrl2.Controls.Add(this.panelCtrl4);
            this.panelCtrl2.Controls.Add(this.panelCtrl3);
            this.panelCtrl2.DisplayBackground = true;
            this.panelCtrl2.DisplayGloss = true;
            this.panelCtrl2.Font = new System.Drawing.Font("Liberation Sans", 8.5F, System.Drawing.FontStyle.Bold);
            this.panelCtrl2.GroupTitle = "SpeechMike";
            this.panelCtrl2.GroupTitleAutoSize = true;
            this.panelCtrl2.GroupTitleBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.panelCtrl2.GroupTitleBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.panelCtrl2.GroupTitleColorChecked = System.Drawing.Color.FromArgb(249, 102, 0);
            this.panelCtrl2.GroupTitleColorCheckedSelected = System.Drawing.Color.FromArgb(246, 169, 62);
            this.panelCtrl2.GroupTitleColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.panelCtrl2.GroupTitleColorNormal = System.Drawing.Color.FromArgb(184, 203, 227);
            this.panelCtrl2.GroupTitleColorPressed = System.Drawing.Color.FromArgb(246, 143, 44);
            this.panelCtrl2.GroupTitleColorSelected = System.Drawing.Color.FromArgb(255, 213, 65);
            this.panelCtrl2.GroupTitleCornerRadius = 3;
            this.panelCtrl2.GroupTitleDisplayGloss = true;
            this.panelCtrl2.GroupTitleDisplayType = ZaldeTia.GroupTitleType.Tab;
            this.panelCtrl2.GroupTitleDropShadow = System.Drawing.Color.FromArgb(75, 21, 66, 139);
            this.panelCtrl2.GroupTitleDropShadowDepth = 3;
            this.panelCtrl2.GroupTitleHighlightOnHover = false;
            this.panelCtrl2.GroupTitleIndent = 5;
            this.panelCtrl2.GroupTitlePadding = new System.Windows.Forms.Padding(5, 0, 5, 4);
            this.panelCtrl2.GroupTitlePanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.panelCtrl2.GroupTitlePanelDropShadowDiffuseEdge = true;
            this.panelCtrl2.GroupTitleTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.panelCtrl2.GroupTitleWidth = 125;
            this.panelCtrl2.HighlightOnHover = false;
            this.panelCtrl2.Location = new System.Drawing.Point(5, 246);
            this.panelCtrl2.Name = "panelCtrl2";
            this.panelCtrl2.PaddingClientArea = new System.Windows.Forms.Padding(6);
            this.panelCtrl2.PanelBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.panelCtrl2.PanelBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.panelCtrl2.PanelCornerRadius = 3;
            this.panelCtrl2.PanelDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.panelCtrl2.PanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.panelCtrl2.PanelDropShadowDepth = 3;
            this.panelCtrl2.PanelDropShadowDiffuseEdge = true;
            this.panelCtrl2.ShowGroupTitleOnly = false;
            this.panelCtrl2.Size = new System.Drawing.Size(510, 145);
            this.panelCtrl2.TabIndex = 3;
            // 
            // panelCtrl4
            // 
            this.panelCtrl4.BackColor = System.Drawing.Color.Transparent;
            this.panelCtrl4.Controls.Add(this.cmbPlayback);
            this.panelCtrl4.Controls.Add(this.labelCtrl6);
            this.panelCtrl4.Controls.Add(this.cmbFWRWspeed);
            this.panelCtrl4.Controls.Add(this.labelCtrl5);
            this.panelCtrl4.DisplayBackground = true;
            this.panelCtrl4.DisplayGloss = true;
            this.panelCtrl4.GroupTitle = "";
            this.panelCtrl4.GroupTitleAutoSize = false;
            this.panelCtrl4.GroupTitleBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.panelCtrl4.GroupTitleBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.panelCtrl4.GroupTitleColorChecked = System.Drawing.Color.FromArgb(249, 102, 0);
            this.panelCtrl4.GroupTitleColorCheckedSelected = System.Drawing.Color.FromArgb(246, 169, 62);
            this.panelCtrl4.GroupTitleColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.panelCtrl4.GroupTitleColorNormal = System.Drawing.Color.FromArgb(184, 203, 227);
            this.panelCtrl4.GroupTitleColorPressed = System.Drawing.Color.FromArgb(246, 143, 44);
            this.panelCtrl4.GroupTitleColorSelected = System.Drawing.Color.FromArgb(255, 213, 65);
            this.panelCtrl4.GroupTitleCornerRadius = 3;
            this.panelCtrl4.GroupTitleDisplayGloss = true;
            this.panelCtrl4.GroupTitleDisplayType = ZaldeTia.GroupTitleType.Tab;
            this.panelCtrl4.GroupTitleDropShadow = System.Drawing.Color.FromArgb(75, 21, 66, 139);
            this.panelCtrl4.GroupTitleDropShadowDepth = 5;
            this.panelCtrl4.GroupTitleHighlightOnHover = false;
            this.panelCtrl4.GroupTitleIndent = 5;
            this.panelCtrl4.GroupTitlePadding = new System.Windows.Forms.Padding(2, 0, 0, 2);
            this.panelCtrl4.GroupTitlePanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.panelCtrl4.GroupTitlePanelDropShadowDiffuseEdge = true;
            this.panelCtrl4.GroupTitleTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.panelCtrl4.GroupTitleWidth = 50;
            this.panelCtrl4.HighlightOnHover = false;
            this.panelCtrl4.Location = new System.Drawing.Point(258, 25);
            this.panelCtrl4.Name = "panelCtrl4";
            this.panelCtrl4.PaddingClientArea = new System.Windows.Forms.Padding(6);
            this.panelCtrl4.PanelBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.panelCtrl4.PanelBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.panelCtrl4.PanelCornerRadius = 3;
            this.panelCtrl4.PanelDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.panelCtrl4.PanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.panelCtrl4.PanelDropShadowDepth = 0;
            this.panelCtrl4.PanelDropShadowDiffuseEdge = false;
            this.panelCtrl4.ShowGroupTitleOnly = false;
            this.panelCtrl4.Size = new System.Drawing.Size(237, 105);
            this.panelCtrl4.TabIndex = 9;
            // 
            // cmbPlayback
            // 
            this.cmbPlayback.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPlayback.FormattingEnabled = true;
            this.cmbPlayback.Items.AddRange(new object[] {
            ".25",
            ".50",
            ".75",
            "1",
            "1.25",
            "1.50",
            "2",
            "2.50",
            "3",
            "4",
            "5"});
            this.cmbPlayback.Location = new System.Drawing.Point(132, 29);
            this.cmbPlayback.Name = "cmbPlayback";
            this.cmbPlayback.Size = new System.Drawing.Size(96, 20);
            this.cmbPlayback.TabIndex = 1;
            this.cmbPlayback.SelectedIndexChanged += new System.EventHandler(this.cmbPlayback_SelectedIndexChanged);
            // 
            // labelCtrl6
            // 
            this.labelCtrl6.AutoSize = true;
            this.labelCtrl6.AutoSizeWidthOnly = false;
            this.labelCtrl6.BackColor = System.Drawing.Color.Transparent;
            this.labelCtrl6.BorderRoundedCorners = true;
            this.labelCtrl6.BorderSunken = false;
            this.labelCtrl6.ColorBackground1 = System.Drawing.Color.FromArgb(236, 244, 255);
            this.labelCtrl6.ColorBackground2 = System.Drawing.Color.FromArgb(236, 244, 255);
            this.labelCtrl6.ColorBorderDark = System.Drawing.Color.FromArgb(100, 21, 66, 139);
            this.labelCtrl6.ColorBorderLight = System.Drawing.Color.FromArgb(175, 231, 242, 255);
            this.labelCtrl6.Font = new System.Drawing.Font("Droid Sans", 8.25F);
            this.labelCtrl6.FontStyle = ZaldeTia.FontStyle.Shadow;
            this.labelCtrl6.ForeColorShadow = System.Drawing.Color.Transparent;
            this.labelCtrl6.Location = new System.Drawing.Point(9, 32);
            this.labelCtrl6.Name = "labelCtrl6";
            this.labelCtrl6.Size = new System.Drawing.Size(87, 18);
            this.labelCtrl6.TabIndex = 2;
            this.labelCtrl6.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelCtrl6.TextLabel = "Playback speed";
            // 
            // cmbFWRWspeed
            // 
            this.cmbFWRWspeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFWRWspeed.FormattingEnabled = true;
            this.cmbFWRWspeed.Items.AddRange(new object[] {
            "2",
            "3",
            "4",
            "5",
            "6",
            "8",
            "10",
            "14",
            "18",
            "25",
            "30"});
            this.cmbFWRWspeed.Location = new System.Drawing.Point(132, 6);
            this.cmbFWRWspeed.Name = "cmbFWRWspeed";
            this.cmbFWRWspeed.Size = new System.Drawing.Size(96, 20);
            this.cmbFWRWspeed.TabIndex = 0;
            this.cmbFWRWspeed.SelectedIndexChanged += new System.EventHandler(this.cmbFWRWspeed_SelectedIndexChanged);
            // 
            // labelCtrl5
            // 
            this.labelCtrl5.AutoSize = true;
            this.labelCtrl5.AutoSizeWidthOnly = false;
            this.labelCtrl5.BackColor = System.Drawing.Color.Transparent;
            this.labelCtrl5.BorderRoundedCorners = true;
            this.labelCtrl5.BorderSunken = false;
            this.labelCtrl5.ColorBackground1 = System.Drawing.Color.FromArgb(236, 244, 255);
            this.labelCtrl5.ColorBackground2 = System.Drawing.Color.FromArgb(236, 244, 255);
            this.labelCtrl5.ColorBorderDark = System.Drawing.Color.FromArgb(100, 21, 66, 139);
            this.labelCtrl5.ColorBorderLight = System.Drawing.Color.FromArgb(175, 231, 242, 255);
            this.labelCtrl5.Font = new System.Drawing.Font("Droid Sans", 8.25F);
            this.labelCtrl5.FontStyle = ZaldeTia.FontStyle.Shadow;
            this.labelCtrl5.ForeColorShadow = System.Drawing.Color.Transparent;
            this.labelCtrl5.Location = new System.Drawing.Point(9, 9);
            this.labelCtrl5.Name = "labelCtrl5";
            this.labelCtrl5.Size = new System.Drawing.Size(79, 18);
            this.labelCtrl5.TabIndex = 0;
            this.labelCtrl5.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelCtrl5.TextLabel = "FW/RW speed";
            // 
            // panelCtrl3
            // 
            this.panelCtrl3.BackColor = System.Drawing.Color.Transparent;
            this.panelCtrl3.Controls.Add(this.labelCtrl1);
            this.panelCtrl3.Controls.Add(this.cmbF4);
            this.panelCtrl3.Controls.Add(this.labelCtrl2);
            this.panelCtrl3.Controls.Add(this.cmbF3);
            this.panelCtrl3.Controls.Add(this.labelCtrl3);
            this.panelCtrl3.Controls.Add(this.cmbF2);
            this.panelCtrl3.Controls.Add(this.labelCtrl4);
            this.panelCtrl3.Controls.Add(this.cmbF1);
            this.panelCtrl3.DisplayBackground = true;
            this.panelCtrl3.DisplayGloss = true;
            this.panelCtrl3.GroupTitle = "";
            this.panelCtrl3.GroupTitleAutoSize = false;
            this.panelCtrl3.GroupTitleBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.panelCtrl3.GroupTitleBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.panelCtrl3.GroupTitleColorChecked = System.Drawing.Color.FromArgb(249, 102, 0);
            this.panelCtrl3.GroupTitleColorCheckedSelected = System.Drawing.Color.FromArgb(246, 169, 62);
            this.panelCtrl3.GroupTitleColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.panelCtrl3.GroupTitleColorNormal = System.Drawing.Color.FromArgb(184, 203, 227);
            this.panelCtrl3.GroupTitleColorPressed = System.Drawing.Color.FromArgb(246, 143, 44);
            this.panelCtrl3.GroupTitleColorSelected = System.Drawing.Color.FromArgb(255, 213, 65);
            this.panelCtrl3.GroupTitleCornerRadius = 3;
            this.panelCtrl3.GroupTitleDisplayGloss = true;
            this.panelCtrl3.GroupTitleDisplayType = ZaldeTia.GroupTitleType.Tab;
            this.panelCtrl3.GroupTitleDropShadow = System.Drawing.Color.FromArgb(75, 21, 66, 139);
            this.panelCtrl3.GroupTitleDropShadowDepth = 5;
            this.panelCtrl3.GroupTitleHighlightOnHover = false;
            this.panelCtrl3.GroupTitleIndent = 5;
            this.panelCtrl3.GroupTitlePadding = new System.Windows.Forms.Padding(2, 0, 0, 2);
            this.panelCtrl3.GroupTitlePanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.panelCtrl3.GroupTitlePanelDropShadowDiffuseEdge = true;
            this.panelCtrl3.GroupTitleTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.panelCtrl3.GroupTitleWidth = 50;
            this.panelCtrl3.HighlightOnHover = false;
            this.panelCtrl3.Location = new System.Drawing.Point(9, 25);
            this.panelCtrl3.Name = "panelCtrl3";
            this.panelCtrl3.PaddingClientArea = new System.Windows.Forms.Padding(6);
            this.panelCtrl3.PanelBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.panelCtrl3.PanelBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.panelCtrl3.PanelCornerRadius = 3;
            this.panelCtrl3.PanelDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.panelCtrl3.PanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.panelCtrl3.PanelDropShadowDepth = 0;
            this.panelCtrl3.PanelDropShadowDiffuseEdge = false;
            this.panelCtrl3.ShowGroupTitleOnly = false;
            this.panelCtrl3.Size = new System.Drawing.Size(240, 105);
            this.panelCtrl3.TabIndex = 8;
            // 
            // labelCtrl1
            // 
            this.labelCtrl1.AutoSizeWidthOnly = false;
            this.labelCtrl1.BackColor = System.Drawing.Color.Transparent;
            this.labelCtrl1.BorderRoundedCorners = true;
            this.labelCtrl1.BorderSunken = false;
            this.labelCtrl1.ColorBackground1 = System.Drawing.Color.FromArgb(236, 244, 255);
            this.labelCtrl1.ColorBackground2 = System.Drawing.Color.FromArgb(236, 244, 255);
            this.labelCtrl1.ColorBorderDark = System.Drawing.Color.FromArgb(100, 21, 66, 139);
            this.labelCtrl1.ColorBorderLight = System.Drawing.Color.FromArgb(175, 231, 242, 255);
            this.labelCtrl1.Font = new System.Drawing.Font("Droid Sans", 8.25F);
            this.labelCtrl1.FontStyle = ZaldeTia.FontStyle.Shadow;
            this.labelCtrl1.ForeColorShadow = System.Drawing.Color.Transparent;
            this.labelCtrl1.Location = new System.Drawing.Point(9, 9);
            this.labelCtrl1.Name = "labelCtrl1";
            this.labelCtrl1.Size = new System.Drawing.Size(22, 16);
            this.labelCtrl1.TabIndex = 0;
            this.labelCtrl1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelCtrl1.TextLabel = "F1";
            // 
            // cmbF4
            // 
            this.cmbF4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbF4.FormattingEnabled = true;
            this.cmbF4.Location = new System.Drawing.Point(35, 75);
            this.cmbF4.Name = "cmbF4";
            this.cmbF4.Size = new System.Drawing.Size(196, 20);
            this.cmbF4.TabIndex = 3;
            this.cmbF4.SelectedIndexChanged += new System.EventHandler(this.cmbF4_SelectedIndexChanged);
            // 
            // labelCtrl2
            // 
            this.labelCtrl2.AutoSizeWidthOnly = false;
            this.labelCtrl2.BackColor = System.Drawing.Color.Transparent;
            this.labelCtrl2.BorderRoundedCorners = true;
            this.labelCtrl2.BorderSunken = false;
            this.labelCtrl2.ColorBackground1 = System.Drawing.Color.FromArgb(236, 244, 255);
            this.labelCtrl2.ColorBackground2 = System.Drawing.Color.FromArgb(236, 244, 255);
            this.labelCtrl2.ColorBorderDark = System.Drawing.Color.FromArgb(100, 21, 66, 139);
            this.labelCtrl2.ColorBorderLight = System.Drawing.Color.FromArgb(175, 231, 242, 255);
            this.labelCtrl2.Font = new System.Drawing.Font("Droid Sans", 8.25F);
            this.labelCtrl2.FontStyle = ZaldeTia.FontStyle.Shadow;
            this.labelCtrl2.ForeColorShadow = System.Drawing.Color.Transparent;
            this.labelCtrl2.Location = new System.Drawing.Point(9, 55);
            this.labelCtrl2.Name = "labelCtrl2";
            this.labelCtrl2.Size = new System.Drawing.Size(22, 16);
            this.labelCtrl2.TabIndex = 1;
            this.labelCtrl2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelCtrl2.TextLabel = "F3";
            // 
            // cmbF3
            // 
            this.cmbF3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbF3.FormattingEnabled = true;
            this.cmbF3.Location = new System.Drawing.Point(35, 52);
            this.cmbF3.Name = "cmbF3";
            this.cmbF3.Size = new System.Drawing.Size(196, 20);
            this.cmbF3.TabIndex = 2;
            this.cmbF3.SelectedIndexChanged += new System.EventHandler(this.cmbF3_SelectedIndexChanged);
            // 
            // labelCtrl3
            // 
            this.labelCtrl3.AutoSizeWidthOnly = false;
            this.labelCtrl3.BackColor = System.Drawing.Color.Transparent;
            this.labelCtrl3.BorderRoundedCorners = true;
            this.labelCtrl3.BorderSunken = false;
            this.labelCtrl3.ColorBackground1 = System.Drawing.Color.FromArgb(236, 244, 255);
            this.labelCtrl3.ColorBackground2 = System.Drawing.Color.FromArgb(236, 244, 255);
            this.labelCtrl3.ColorBorderDark = System.Drawing.Color.FromArgb(100, 21, 66, 139);
            this.labelCtrl3.ColorBorderLight = System.Drawing.Color.FromArgb(175, 231, 242, 255);
            this.labelCtrl3.Font = new System.Drawing.Font("Droid Sans", 8.25F);
            this.labelCtrl3.FontStyle = ZaldeTia.FontStyle.Shadow;
            this.labelCtrl3.ForeColorShadow = System.Drawing.Color.Transparent;
            this.labelCtrl3.Location = new System.Drawing.Point(9, 77);
            this.labelCtrl3.Name = "labelCtrl3";
            this.labelCtrl3.Size = new System.Drawing.Size(22, 16);
            this.labelCtrl3.TabIndex = 2;
            this.labelCtrl3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelCtrl3.TextLabel = "F4";
            // 
            // cmbF2
            // 
            this.cmbF2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbF2.FormattingEnabled = true;
            this.cmbF2.Location = new System.Drawing.Point(35, 29);
            this.cmbF2.Name = "cmbF2";
            this.cmbF2.Size = new System.Drawing.Size(196, 20);
            this.cmbF2.TabIndex = 1;
            this.cmbF2.SelectedIndexChanged += new System.EventHandler(this.cmbF2_SelectedIndexChanged);
            // 
            // labelCtrl4
            // 
            this.labelCtrl4.AutoSizeWidthOnly = false;
            this.labelCtrl4.BackColor = System.Drawing.Color.Transparent;
            this.labelCtrl4.BorderRoundedCorners = true;
            this.labelCtrl4.BorderSunken = false;
            this.labelCtrl4.ColorBackground1 = System.Drawing.Color.FromArgb(236, 244, 255);
            this.labelCtrl4.ColorBackground2 = System.Drawing.Color.FromArgb(236, 244, 255);
            this.labelCtrl4.ColorBorderDark = System.Drawing.Color.FromArgb(100, 21, 66, 139);
            this.labelCtrl4.ColorBorderLight = System.Drawing.Color.FromArgb(175, 231, 242, 255);
            this.labelCtrl4.Font = new System.Drawing.Font("Droid Sans", 8.25F);
            this.labelCtrl4.FontStyle = ZaldeTia.FontStyle.Shadow;
            this.labelCtrl4.ForeColorShadow = System.Drawing.Color.Transparent;
            this.labelCtrl4.Location = new System.Drawing.Point(9, 32);
            this.labelCtrl4.Name = "labelCtrl4";
            this.labelCtrl4.Size = new System.Drawing.Size(22, 16);
            this.labelCtrl4.TabIndex = 3;
            this.labelCtrl4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelCtrl4.TextLabel = "F2";
            // 
            // cmbF1
            // 
            this.cmbF1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbF1.FormattingEnabled = true;
            this.cmbF1.Location = new System.Drawing.Point(35, 6);
            this.cmbF1.Name = "cmbF1";
            this.cmbF1.Size = new System.Drawing.Size(196, 20);
            this.cmbF1.TabIndex = 0;
            this.cmbF1.SelectedIndexChanged += new System.EventHandler(this.cmbF1_SelectedIndexChanged);
            // 
            // pnlSkin
            // 
            this.pnlSkin.BackColor = System.Drawing.Color.Transparent;
            this.pnlSkin.Controls.Add(this.cbShowTemplate);
            this.pnlSkin.Controls.Add(this.cbLive);
            this.pnlSkin.DisplayBackground = true;
            this.pnlSkin.DisplayGloss = true;
            this.pnlSkin.Font = new System.Drawing.Font("Liberation Sans", 8.5F, System.Drawing.FontStyle.Bold);
            this.pnlSkin.GroupTitle = "Dictation";
            this.pnlSkin.GroupTitleAutoSize = true;
            this.pnlSkin.GroupTitleBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.pnlSkin.GroupTitleBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlSkin.GroupTitleColorChecked = System.Drawing.Color.FromArgb(249, 102, 0);
            this.pnlSkin.GroupTitleColorCheckedSelected = System.Drawing.Color.FromArgb(246, 169, 62);
            this.pnlSkin.GroupTitleColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.pnlSkin.GroupTitleColorNormal = System.Drawing.Color.FromArgb(184, 203, 227);
            this.pnlSkin.GroupTitleColorPressed = System.Drawing.Color.FromArgb(246, 143, 44);
            this.pnlSkin.GroupTitleColorSelected = System.Drawing.Color.FromArgb(255, 213, 65);
            this.pnlSkin.GroupTitleCornerRadius = 3;
            this.pnlSkin.GroupTitleDisplayGloss = true;
            this.pnlSkin.GroupTitleDisplayType = ZaldeTia.GroupTitleType.Tab;
            this.pnlSkin.GroupTitleDropShadow = System.Drawing.Color.FromArgb(75, 21, 66, 139);
            this.pnlSkin.GroupTitleDropShadowDepth = 3;
            this.pnlSkin.GroupTitleHighlightOnHover = false;
            this.pnlSkin.GroupTitleIndent = 5;
            this.pnlSkin.GroupTitlePadding = new System.Windows.Forms.Padding(5, 0, 5, 4);
            this.pnlSkin.GroupTitlePanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.pnlSkin.GroupTitlePanelDropShadowDiffuseEdge = true;
            this.pnlSkin.GroupTitleTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlSkin.GroupTitleWidth = 50;
            this.pnlSkin.HighlightOnHover = false;
            this.pnlSkin.Location = new System.Drawing.Point(5, 66);
            this.pnlSkin.Name = "pnlSkin";
            this.pnlSkin.PaddingClientArea = new System.Windows.Forms.Padding(6);
            this.pnlSkin.PanelBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.pnlSkin.PanelBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlSkin.PanelCornerRadius = 3;
            this.pnlSkin.PanelDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.pnlSkin.PanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.pnlSkin.PanelDropShadowDepth = 3;
            this.pnlSkin.PanelDropShadowDiffuseEdge = true;
            this.pnlSkin.ShowGroupTitleOnly = false;
            this.pnlSkin.Size = new System.Drawing.Size(510, 55);
            this.pnlSkin.TabIndex = 1;
            // 
            // PreferencesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this.ClientSize = new System.Drawing.Size(517, 425);
            this.ControlBox = false;
            this.Controls.Add(this.pnlWorkflow);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.panelCtrl5);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panelCtrl2);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pnlSkin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "PreferencesView";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Preferences";
            this.Load += new System.EventHandler(this.PreferencesView_Load);
            this.pnlWorkflow.ResumeLayout(false);
            this.pnlWorkflow.PerformLayout();
            this.panelCtrl5.ResumeLayout(false);
            this.panelCtrl5.PerformLayout();
            this.panelCtrl2.ResumeLayout(false);
            this.panelCtrl4.ResumeLayout(false);
            this.panelCtrl4.PerformLayout();
            this.panelCtrl3.ResumeLayout(false);
            this.pnlSkin.ResumeLayout(false);
            this.pnlSkin.PerformLayout();
            this.ResumeLayout(false);
        }

        private ZaldeTia.CheckBoxCtrl cbShowTemplate;
        private ZaldeTia.PanelCtrl pnlSkin;
        private ZaldeTia.ButtonCtrl btnOK;
        private ZaldeTia.ButtonCtrl btnApply;
        private ZaldeTia.ButtonCtrl btnCancel;
        private ZaldeTia.PanelCtrl panelCtrl2;
        private System.Windows.Forms.ComboBox cmbF4;
        private System.Windows.Forms.ComboBox cmbF3;
        private System.Windows.Forms.ComboBox cmbF2;
        private System.Windows.Forms.ComboBox cmbF1;
        private ZaldeTia.LabelCtrl labelCtrl4;
        private ZaldeTia.LabelCtrl labelCtrl3;
        private ZaldeTia.LabelCtrl labelCtrl2;
        private ZaldeTia.LabelCtrl labelCtrl1;
        private ZaldeTia.PanelCtrl panelCtrl4;
        private ZaldeTia.PanelCtrl panelCtrl3;
        private System.Windows.Forms.ComboBox cmbFWRWspeed;
        private ZaldeTia.LabelCtrl labelCtrl5;
        private System.Windows.Forms.ComboBox cmbPlayback;
        private ZaldeTia.LabelCtrl labelCtrl6;
        private ZaldeTia.PanelCtrl panelCtrl5;
        private System.Windows.Forms.ComboBox cmbConfidence;
        private ZaldeTia.LabelCtrl labelCtrl7;
        private ZaldeTia.CheckBoxCtrl cbSpell;
        private ZaldeTia.CheckBoxCtrl cbRelevance;
        private System.Windows.Forms.ToolTip toolTip1;
        private ZaldeTia.CheckBoxCtrl cbLive;
        private ZaldeTia.PanelCtrl pnlWorkflow;
        private ZaldeTia.CheckBoxCtrl cbOneClick;
        private ZaldeTia.CheckBoxCtrl cbHoldToRecord;
        private System.Windows.Forms.ComboBox cmbBeeps;
        private ZaldeTia.LabelCtrl labelCtrl8;
        private ZaldeTia.CheckBoxCtrl cbReturnToWorklist;
        private ZaldeTia.CheckBoxCtrl cbEditorToFront;
    }
}
