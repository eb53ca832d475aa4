namespace MDW
{
    public partial class DictateEditorView
    {
        private System.Windows.Forms.ContextMenu macroContextMenu;
        private System.Windows.Forms.MenuItem menuItemCreateMacro;
        private System.Windows.Forms.MenuItem menuItemEditMacro;
        private System.Windows.Forms.MenuItem menuItemDeleteMacro;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DictateEditorView));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.macroContextMenu = new System.Windows.Forms.ContextMenu();
            this.menuItemCreateMacro = new System.Windows.Forms.MenuItem();
            this.menuItemEditMacro = new System.Windows.Forms.MenuItem();
            this.menuItemDeleteMacro = new System.Windows.Forms.MenuItem();
            this.pnlRibbonMaster = new ZaldeTia.PanelCtrl();
            this.pnlActions = new ZaldeTia.PanelCtrl();
            this.btnSign = new ZaldeTia.ButtonCtrl();
            this.btnSendToMT = new ZaldeTia.ButtonCtrl();
            this.btnSave = new ZaldeTia.ButtonCtrl();
            this.btnSuspend = new ZaldeTia.ButtonCtrl();
            this.btnDelete = new ZaldeTia.ButtonCtrl();
            this.btnRelease = new ZaldeTia.ButtonCtrl();
            this.pnlNavigation = new ZaldeTia.PanelCtrl();
            this.btnPrevious = new ZaldeTia.ButtonCtrl();
            this.btnNext = new ZaldeTia.ButtonCtrl();
            this.lblIndexCount = new ZaldeTia.LabelCtrl();
            this.pnlClipboard = new ZaldeTia.PanelCtrl();
            this.btnCut = new ZaldeTia.ButtonCtrl();
            this.btnCopy = new ZaldeTia.ButtonCtrl();
            this.btnPaste = new ZaldeTia.ButtonCtrl();
            this.pnlFormatting = new ZaldeTia.PanelCtrl();
            this.btnBold = new ZaldeTia.ButtonCtrl();
            this.btnItalic = new ZaldeTia.ButtonCtrl();
            this.btnUnderline = new ZaldeTia.ButtonCtrl();
            this.btnSection = new ZaldeTia.ButtonCtrl();
            this.btnSubSection = new ZaldeTia.ButtonCtrl();
            this.btnList = new ZaldeTia.ButtonCtrl();
            this.pnlTools = new ZaldeTia.PanelCtrl();
            this.btnVoiceEdit = new ZaldeTia.ButtonCtrl();
            this.btnSpellCheck = new ZaldeTia.ButtonCtrl();
            this.btnOptions = new ZaldeTia.ButtonCtrl();
            this.pnlRecorder = new ZaldeTia.PanelCtrl();
            this.recorderView1 = new RecorderView();
            this.btnLiveBatch = new ZaldeTia.ButtonCtrl();
            this.btnStat = new ZaldeTia.ButtonCtrl();
            this.btnSubmit = new ZaldeTia.ButtonCtrl();
            this.btnCancel = new ZaldeTia.ButtonCtrl();
            this.pnlWindow = new ZaldeTia.PanelCtrl();
            this.btnMinimal = new ZaldeTia.ButtonCtrl();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainerInfoMisc = new System.Windows.Forms.SplitContainer();
            this.pnlDemographics = new ZaldeTia.PanelCtrl();
            this.lblNamelbl = new ZaldeTia.LabelCtrl();
            this.lblName = new ZaldeTia.LabelCtrl();
            this.lblDOBlbl = new ZaldeTia.LabelCtrl();
            this.lblDOB = new ZaldeTia.LabelCtrl();
            this.lblMRNlbl = new ZaldeTia.LabelCtrl();
            this.lblMRN = new ZaldeTia.LabelCtrl();
            this.lblSexlbl = new ZaldeTia.LabelCtrl();
            this.lblSex = new ZaldeTia.LabelCtrl();
            this.lblExamlbl = new ZaldeTia.LabelCtrl();
            this.lblExam = new ZaldeTia.LabelCtrl();
            this.panelCtrl4 = new ZaldeTia.PanelCtrl();
            this.lblAuthorlbl = new ZaldeTia.LabelCtrl();
            this.lblAuthorName = new ZaldeTia.LabelCtrl();
            this.lblResponsiblelbl = new ZaldeTia.LabelCtrl();
            this.lblAttending = new ZaldeTia.LabelCtrl();
            this.btnAttending = new ZaldeTia.ButtonCtrl();
            this.panelCtrl10 = new ZaldeTia.PanelCtrl();
            this.lblStatuslbl = new ZaldeTia.LabelCtrl();
            this.lblStatus = new ZaldeTia.LabelCtrl();
            this.lblError = new ZaldeTia.LabelCtrl();
            this.panel1 = new System.Windows.Forms.Panel();
            this._editCtrl = new AxEvnoRexEditCtrl2Lib.AxCdsEditorCtrl();
            this.splitContainerNotesMisc = new System.Windows.Forms.SplitContainer();
            this.pnlNotes = new ZaldeTia.PanelCtrl();
            this.splitContainerNotes = new System.Windows.Forms.SplitContainer();
            this.lblPriorNotes = new ZaldeTia.LabelCtrl();
            this.txtNotesHistory = new System.Windows.Forms.TextBox();
            this.lblPhysicianToTrans = new ZaldeTia.LabelCtrl();
            this.txtNotesAdd = new System.Windows.Forms.TextBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.pnlAssociatedExams = new ZaldeTia.PanelCtrl();
            this.lstExams = new ZaldeTia.CheckedListBoxCtrl();
            this.splitContainerTempMac = new System.Windows.Forms.SplitContainer();
            this.pnlDocumentModels = new ZaldeTia.PanelCtrl();
            this.cbShowSharedDMs = new ZaldeTia.CheckBoxCtrl();
            this.lbDocumentModels = new ZaldeTia.ListBoxCtrl();
            this.pnlMacros = new ZaldeTia.PanelCtrl();
            this.cbShowSharedMacros = new ZaldeTia.CheckBoxCtrl();
            this.lbMacros = new ZaldeTia.ListBoxCtrl();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainerInfoMisc.Panel1.SuspendLayout();
            this.splitContainerInfoMisc.Panel2.SuspendLayout();
            this.splitContainerInfoMisc.SuspendLayout();
            this.splitContainerNotesMisc.Panel1.SuspendLayout();
            this.splitContainerNotesMisc.Panel2.SuspendLayout();
            this.splitContainerNotesMisc.SuspendLayout();
            this.splitContainerNotes.Panel1.SuspendLayout();
            this.splitContainerNotes.Panel2.SuspendLayout();
            this.splitContainerNotes.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainerTempMac.Panel1.SuspendLayout();
            this.splitContainerTempMac.Panel2.SuspendLayout();
            this.splitContainerTempMac.SuspendLayout();
            this.pnlRibbonMaster.SuspendLayout();
            this.pnlActions.SuspendLayout();
            this.pnlNavigation.SuspendLayout();
            this.pnlClipboard.SuspendLayout();
            this.pnlFormatting.SuspendLayout();
            this.pnlTools.SuspendLayout();
            this.pnlRecorder.SuspendLayout();
            this.pnlWindow.SuspendLayout();
            this.pnlDemographics.SuspendLayout();
            this.panelCtrl4.SuspendLayout();
            this.panelCtrl10.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlNotes.SuspendLayout();
            this.pnlAssociatedExams.SuspendLayout();
            this.pnlDocumentModels.SuspendLayout();
            this.pnlMacros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._editCtrl)).BeginInit();
            this.SuspendLayout();
            // 
            // macroContextMenu
            // 
            this.macroContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemCreateMacro,
            this.menuItemEditMacro,
            this.menuItemDeleteMacro});
            this.macroContextMenu.Popup += new System.EventHandler(this.macroContextMenu_Popup);
            // 
            // menuItemCreateMacro
            // 
            this.menuItemCreateMacro.Index = 0;
            this.menuItemCreateMacro.Text = EvnoRex.Cds.Localization.FullDictationWindow.MacroPanelMenuItem1CreateNew;
            this.menuItemCreateMacro.Click += new System.EventHandler(this.menuItemCreateMacro_Click);
            // 
            // menuItemEditMacro
            // 
            this.menuItemEditMacro.Index = 1;
            this.menuItemEditMacro.Text = EvnoRex.Cds.Localization.FullDictationWindow.MacroPanelMenuItem2EditSelected;
            this.menuItemEditMacro.Click += new System.EventHandler(this.menuItemEditMacro_Click);
            // 
            // menuItemDeleteMacro
            // 
            this.menuItemDeleteMacro.Index = 2;
            this.menuItemDeleteMacro.Text = EvnoRex.Cds.Localization.FullDictationWindow.MacroPanelMenuItem3DeleteSelected;
            this.menuItemDeleteMacro.Click += new System.EventHandler(this.menuItemDeleteMacro_Click);
            // 
            // pnlRibbonMaster
            // 
            this.pnlRibbonMaster.Controls.Add(this.pnlActions);
            this.pnlRibbonMaster.Controls.Add(this.pnlNavigation);
            this.pnlRibbonMaster.Controls.Add(this.pnlClipboard);
            this.pnlRibbonMaster.Controls.Add(this.pnlFormatting);
            this.pnlRibbonMaster.Controls.Add(this.pnlTools);
            this.pnlRibbonMaster.Controls.Add(this.pnlRecorder);
            this.pnlRibbonMaster.Controls.Add(this.pnlWindow);
            this.pnlRibbonMaster.DisplayBackground = true;
            this.pnlRibbonMaster.DisplayGloss = true;
            this.pnlRibbonMaster.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRibbonMaster.Font = new System.Drawing.Font("Liberation Sans", 8.5F, System.Drawing.FontStyle.Bold);
            this.pnlRibbonMaster.GroupTitle = "";
            this.pnlRibbonMaster.GroupTitleAutoSize = false;
            this.pnlRibbonMaster.GroupTitleBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.pnlRibbonMaster.GroupTitleBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlRibbonMaster.GroupTitleColorNormal = System.Drawing.Color.FromArgb(141, 176, 187);
            this.pnlRibbonMaster.GroupTitleCornerRadius = 3;
            this.pnlRibbonMaster.GroupTitleDisplayGloss = true;
            this.pnlRibbonMaster.GroupTitleDisplayType = ZaldeTia.GroupTitleType.None;
            this.pnlRibbonMaster.GroupTitleDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.pnlRibbonMaster.GroupTitleDropShadowDepth = 3;
            this.pnlRibbonMaster.GroupTitleIndent = 5;
            this.pnlRibbonMaster.GroupTitlePadding = new System.Windows.Forms.Padding(2, 0, 0, 2);
            this.pnlRibbonMaster.GroupTitlePanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.pnlRibbonMaster.GroupTitleTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlRibbonMaster.HighlightOnHover = false;
            this.pnlRibbonMaster.Location = new System.Drawing.Point(0, 0);
            this.pnlRibbonMaster.Name = "pnlRibbonMaster";
            this.pnlRibbonMaster.PaddingClientArea = new System.Windows.Forms.Padding(6, 6, 6, 2);
            this.pnlRibbonMaster.PanelBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.pnlRibbonMaster.PanelBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlRibbonMaster.PanelCornerRadius = 3;
            this.pnlRibbonMaster.PanelDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.pnlRibbonMaster.PanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.pnlRibbonMaster.PanelDropShadowDepth = 3;
            this.pnlRibbonMaster.ShowGroupTitleOnly = false;
            this.pnlRibbonMaster.Size = new System.Drawing.Size(1272, 96);
            this.pnlRibbonMaster.TabIndex = 0;
            // 
            // pnlActions
            // 
            this.pnlActions.Controls.Add(this.btnSign);
            this.pnlActions.Controls.Add(this.btnSendToMT);
            this.pnlActions.Controls.Add(this.btnSave);
            this.pnlActions.Controls.Add(this.btnSuspend);
            this.pnlActions.Controls.Add(this.btnDelete);
            this.pnlActions.Controls.Add(this.btnRelease);
            this.pnlActions.DisplayBackground = true;
            this.pnlActions.DisplayGloss = true;
            this.pnlActions.Font = new System.Drawing.Font("Liberation Sans", 8.5F, System.Drawing.FontStyle.Bold);
            this.pnlActions.GroupTitle = "Actions";
            this.pnlActions.GroupTitleAutoSize = true;
            this.pnlActions.GroupTitleBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.pnlActions.GroupTitleBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlActions.GroupTitleColorNormal = System.Drawing.Color.FromArgb(141, 176, 187);
            this.pnlActions.GroupTitleCornerRadius = 3;
            this.pnlActions.GroupTitleDisplayGloss = true;
            this.pnlActions.GroupTitleDisplayType = ZaldeTia.GroupTitleType.Normal;
            this.pnlActions.GroupTitleDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.pnlActions.GroupTitleDropShadowDepth = 3;
            this.pnlActions.GroupTitleIndent = 5;
            this.pnlActions.GroupTitlePadding = new System.Windows.Forms.Padding(2, 0, 0, 2);
            this.pnlActions.GroupTitlePanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.pnlActions.GroupTitleTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlActions.HighlightOnHover = false;
            this.pnlActions.Location = new System.Drawing.Point(4, 4);
            this.pnlActions.Name = "pnlActions";
            this.pnlActions.PaddingClientArea = new System.Windows.Forms.Padding(6, 6, 6, 2);
            this.pnlActions.PanelBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.pnlActions.PanelBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlActions.PanelCornerRadius = 3;
            this.pnlActions.PanelDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.pnlActions.PanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.pnlActions.PanelDropShadowDepth = 3;
            this.pnlActions.ShowGroupTitleOnly = false;
            this.pnlActions.Size = new System.Drawing.Size(284, 86);
            this.pnlActions.TabIndex = 0;
            // 
            // btnSign
            // 
            this.btnSign.AlwaysShowBorder = false;
            this.btnSign.BackColor = System.Drawing.Color.Transparent;
            this.btnSign.Checked = false;
            this.btnSign.ColorChecked = System.Drawing.Color.FromArgb(249, 102, 1);
            this.btnSign.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
            this.btnSign.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.btnSign.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 241);
            this.btnSign.ColorPressed = System.Drawing.Color.FromArgb(248, 143, 44);
            this.btnSign.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 70);
            this.btnSign.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
            this.btnSign.FontStyle = ZaldeTia.FontStyle.DropShadow;
            this.btnSign.ForeColor = System.Drawing.Color.FromArgb(40, 74, 170);
            this.btnSign.ForeColorShadow = System.Drawing.Color.White;
            this.btnSign.Image = global::MDW.Properties.Resources.Sign32;
            this.btnSign.ImageOrientation = ZaldeTia.Orientation.Top;
            this.btnSign.Location = new System.Drawing.Point(6, 18);
            this.btnSign.Name = "btnSign";
            this.btnSign.PaddingBetween = 2;
            this.btnSign.Size = new System.Drawing.Size(46, 62);
            this.btnSign.TabIndex = 0;
            this.btnSign.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSign.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnSign.TextLabel = "Sign";
            this.toolTip1.SetToolTip(this.btnSign, "Sign the report");
            this.btnSign.Click += new System.EventHandler(this.btnSign_Click);
            // 
            // btnSendToMT
            // 
            this.btnSendToMT.AlwaysShowBorder = false;
            this.btnSendToMT.BackColor = System.Drawing.Color.Transparent;
            this.btnSendToMT.Checked = false;
            this.btnSendToMT.ColorChecked = System.Drawing.Color.FromArgb(249, 102, 1);
            this.btnSendToMT.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
            this.btnSendToMT.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.btnSendToMT.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 241);
            this.btnSendToMT.ColorPressed = System.Drawing.Color.FromArgb(248, 143, 44);
            this.btnSendToMT.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 70);
            this.btnSendToMT.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
            this.btnSendToMT.FontStyle = ZaldeTia.FontStyle.DropShadow;
            this.btnSendToMT.ForeColor = System.Drawing.Color.FromArgb(40, 74, 170);
            this.btnSendToMT.ForeColorShadow = System.Drawing.Color.White;
            this.btnSendToMT.Image = global::MDW.Properties.Resources.SendTo32;
            this.btnSendToMT.ImageOrientation = ZaldeTia.Orientation.Top;
            this.btnSendToMT.Location = new System.Drawing.Point(52, 18);
            this.btnSendToMT.Name = "btnSendToMT";
            this.btnSendToMT.PaddingBetween = 2;
            this.btnSendToMT.Size = new System.Drawing.Size(46, 62);
            this.btnSendToMT.TabIndex = 1;
            this.btnSendToMT.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSendToMT.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnSendToMT.TextLabel = "Send";
            this.toolTip1.SetToolTip(this.btnSendToMT, "Send the report to transcription");
            this.btnSendToMT.Click += new System.EventHandler(this.btnSendToMT_Click);
            // 
            // btnSave
            // 
            this.btnSave.AlwaysShowBorder = false;
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.Checked = false;
            this.btnSave.ColorChecked = System.Drawing.Color.FromArgb(249, 102, 1);
            this.btnSave.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
            this.btnSave.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.btnSave.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 241);
            this.btnSave.ColorPressed = System.Drawing.Color.FromArgb(248, 143, 44);
            this.btnSave.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 70);
            this.btnSave.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
            this.btnSave.FontStyle = ZaldeTia.FontStyle.DropShadow;
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(40, 74, 170);
            this.btnSave.ForeColorShadow = System.Drawing.Color.White;
            this.btnSave.Image = global::MDW.Properties.Resources.Save32;
            this.btnSave.ImageOrientation = ZaldeTia.Orientation.Top;
            this.btnSave.Location = new System.Drawing.Point(98, 18);
            this.btnSave.Name = "btnSave";
            this.btnSave.PaddingBetween = 2;
            this.btnSave.Size = new System.Drawing.Size(46, 62);
            this.btnSave.TabIndex = 2;
            this.btnSave.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSave.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnSave.TextLabel = "Save";
            this.toolTip1.SetToolTip(this.btnSave, "Save the changes");
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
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
            this.btnSuspend.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
            this.btnSuspend.FontStyle = ZaldeTia.FontStyle.DropShadow;
            this.btnSuspend.ForeColor = System.Drawing.Color.FromArgb(40, 74, 170);
            this.btnSuspend.ForeColorShadow = System.Drawing.Color.White;
            this.btnSuspend.Image = global::MDW.Properties.Resources.Suspend32;
            this.btnSuspend.ImageOrientation = ZaldeTia.Orientation.Top;
            this.btnSuspend.Location = new System.Drawing.Point(144, 18);
            this.btnSuspend.Name = "btnSuspend";
            this.btnSuspend.PaddingBetween = 2;
            this.btnSuspend.Size = new System.Drawing.Size(46, 62);
            this.btnSuspend.TabIndex = 3;
            this.btnSuspend.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSuspend.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnSuspend.TextLabel = "Suspend";
            this.toolTip1.SetToolTip(this.btnSuspend, "Suspend the report");
            this.btnSuspend.Click += new System.EventHandler(this.btnSuspend_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AlwaysShowBorder = false;
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.Checked = false;
            this.btnDelete.ColorChecked = System.Drawing.Color.FromArgb(249, 102, 1);
            this.btnDelete.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
            this.btnDelete.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.btnDelete.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 241);
            this.btnDelete.ColorPressed = System.Drawing.Color.FromArgb(248, 143, 44);
            this.btnDelete.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 70);
            this.btnDelete.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
            this.btnDelete.FontStyle = ZaldeTia.FontStyle.DropShadow;
            this.btnDelete.ForeColor = System.Drawing.Color.FromArgb(40, 74, 170);
            this.btnDelete.ForeColorShadow = System.Drawing.Color.White;
            this.btnDelete.Image = global::MDW.Properties.Resources.Delete32;
            this.btnDelete.ImageOrientation = ZaldeTia.Orientation.Top;
            this.btnDelete.Location = new System.Drawing.Point(190, 18);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.PaddingBetween = 2;
            this.btnDelete.Size = new System.Drawing.Size(46, 62);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDelete.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnDelete.TextLabel = "Delete";
            this.toolTip1.SetToolTip(this.btnDelete, "Delete the report");
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnRelease
            // 
            this.btnRelease.AlwaysShowBorder = false;
            this.btnRelease.BackColor = System.Drawing.Color.Transparent;
            this.btnRelease.Checked = false;
            this.btnRelease.ColorChecked = System.Drawing.Color.FromArgb(249, 102, 1);
            this.btnRelease.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
            this.btnRelease.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.btnRelease.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 241);
            this.btnRelease.ColorPressed = System.Drawing.Color.FromArgb(248, 143, 44);
            this.btnRelease.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 70);
            this.btnRelease.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
            this.btnRelease.FontStyle = ZaldeTia.FontStyle.DropShadow;
            this.btnRelease.ForeColor = System.Drawing.Color.FromArgb(40, 74, 170);
            this.btnRelease.ForeColorShadow = System.Drawing.Color.White;
            this.btnRelease.Image = global::MDW.Properties.Resources.Release32;
            this.btnRelease.ImageOrientation = ZaldeTia.Orientation.Top;
            this.btnRelease.Location = new System.Drawing.Point(236, 18);
            this.btnRelease.Name = "btnRelease";
            this.btnRelease.PaddingBetween = 2;
            this.btnRelease.Size = new System.Drawing.Size(46, 62);
            this.btnRelease.TabIndex = 5;
            this.btnRelease.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRelease.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnRelease.TextLabel = "Release";
            this.toolTip1.SetToolTip(this.btnRelease, "Release the signed reports");
            this.btnRelease.Click += new System.EventHandler(this.btnRelease_Click);
            // 
            // pnlNavigation
            // 
            this.pnlNavigation.Controls.Add(this.btnPrevious);
            this.pnlNavigation.Controls.Add(this.btnNext);
            this.pnlNavigation.Controls.Add(this.lblIndexCount);
            this.pnlNavigation.DisplayBackground = true;
            this.pnlNavigation.DisplayGloss = true;
            this.pnlNavigation.Font = new System.Drawing.Font("Liberation Sans", 8.5F, System.Drawing.FontStyle.Bold);
            this.pnlNavigation.GroupTitle = "Navigation";
            this.pnlNavigation.GroupTitleAutoSize = true;
            this.pnlNavigation.GroupTitleBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.pnlNavigation.GroupTitleBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlNavigation.GroupTitleColorNormal = System.Drawing.Color.FromArgb(141, 176, 187);
            this.pnlNavigation.GroupTitleCornerRadius = 3;
            this.pnlNavigation.GroupTitleDisplayGloss = true;
            this.pnlNavigation.GroupTitleDisplayType = ZaldeTia.GroupTitleType.Normal;
            this.pnlNavigation.GroupTitleDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.pnlNavigation.GroupTitleDropShadowDepth = 3;
            this.pnlNavigation.GroupTitleIndent = 5;
            this.pnlNavigation.GroupTitlePadding = new System.Windows.Forms.Padding(2, 0, 0, 2);
            this.pnlNavigation.GroupTitlePanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.pnlNavigation.GroupTitleTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlNavigation.HighlightOnHover = false;
            this.pnlNavigation.Location = new System.Drawing.Point(290, 4);
            this.pnlNavigation.Name = "pnlNavigation";
            this.pnlNavigation.PaddingClientArea = new System.Windows.Forms.Padding(6, 6, 6, 2);
            this.pnlNavigation.PanelBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.pnlNavigation.PanelBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlNavigation.PanelCornerRadius = 3;
            this.pnlNavigation.PanelDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.pnlNavigation.PanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.pnlNavigation.PanelDropShadowDepth = 3;
            this.pnlNavigation.ShowGroupTitleOnly = false;
            this.pnlNavigation.Size = new System.Drawing.Size(100, 86);
            this.pnlNavigation.TabIndex = 1;
            // 
            // btnPrevious
            // 
            this.btnPrevious.AlwaysShowBorder = false;
            this.btnPrevious.BackColor = System.Drawing.Color.Transparent;
            this.btnPrevious.Checked = false;
            this.btnPrevious.ColorChecked = System.Drawing.Color.FromArgb(249, 102, 1);
            this.btnPrevious.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
            this.btnPrevious.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.btnPrevious.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 241);
            this.btnPrevious.ColorPressed = System.Drawing.Color.FromArgb(248, 143, 44);
            this.btnPrevious.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 70);
            this.btnPrevious.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
            this.btnPrevious.FontStyle = ZaldeTia.FontStyle.DropShadow;
            this.btnPrevious.ForeColor = System.Drawing.Color.FromArgb(40, 74, 170);
            this.btnPrevious.ForeColorShadow = System.Drawing.Color.White;
            this.btnPrevious.Image = global::MDW.Properties.Resources.Previous16;
            this.btnPrevious.ImageOrientation = ZaldeTia.Orientation.Left;
            this.btnPrevious.Location = new System.Drawing.Point(6, 18);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.PaddingBetween = 2;
            this.btnPrevious.Size = new System.Drawing.Size(88, 22);
            this.btnPrevious.TabIndex = 0;
            this.btnPrevious.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrevious.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnPrevious.TextLabel = "Previous";
            this.toolTip1.SetToolTip(this.btnPrevious, "Previous report");
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.AlwaysShowBorder = false;
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.Checked = false;
            this.btnNext.ColorChecked = System.Drawing.Color.FromArgb(249, 102, 1);
            this.btnNext.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
            this.btnNext.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.btnNext.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 241);
            this.btnNext.ColorPressed = System.Drawing.Color.FromArgb(248, 143, 44);
            this.btnNext.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 70);
            this.btnNext.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
            this.btnNext.FontStyle = ZaldeTia.FontStyle.DropShadow;
            this.btnNext.ForeColor = System.Drawing.Color.FromArgb(40, 74, 170);
            this.btnNext.ForeColorShadow = System.Drawing.Color.White;
            this.btnNext.Image = global::MDW.Properties.Resources.Next16;
            this.btnNext.ImageOrientation = ZaldeTia.Orientation.Left;
            this.btnNext.Location = new System.Drawing.Point(6, 42);
            this.btnNext.Name = "btnNext";
            this.btnNext.PaddingBetween = 2;
            this.btnNext.Size = new System.Drawing.Size(88, 22);
            this.btnNext.TabIndex = 1;
            this.btnNext.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNext.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnNext.TextLabel = "Next";
            this.toolTip1.SetToolTip(this.btnNext, "Next report");
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // lblIndexCount
            // 
            this.lblIndexCount.BackColor = System.Drawing.Color.Transparent;
            this.lblIndexCount.Font = new System.Drawing.Font("Droid Sans", 9F);
            this.lblIndexCount.FontStyle = ZaldeTia.FontStyle.Normal;
            this.lblIndexCount.ForeColor = System.Drawing.Color.Black;
            this.lblIndexCount.Location = new System.Drawing.Point(6, 66);
            this.lblIndexCount.Name = "lblIndexCount";
            this.lblIndexCount.Size = new System.Drawing.Size(88, 16);
            this.lblIndexCount.TabIndex = 2;
            this.lblIndexCount.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblIndexCount.TextLabel = "";
            // 
            // pnlClipboard
            // 
            this.pnlClipboard.Controls.Add(this.btnCut);
            this.pnlClipboard.Controls.Add(this.btnCopy);
            this.pnlClipboard.Controls.Add(this.btnPaste);
            this.pnlClipboard.DisplayBackground = true;
            this.pnlClipboard.DisplayGloss = true;
            this.pnlClipboard.Font = new System.Drawing.Font("Liberation Sans", 8.5F, System.Drawing.FontStyle.Bold);
            this.pnlClipboard.GroupTitle = "Clipboard";
            this.pnlClipboard.GroupTitleAutoSize = true;
            this.pnlClipboard.GroupTitleBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.pnlClipboard.GroupTitleBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlClipboard.GroupTitleColorNormal = System.Drawing.Color.FromArgb(141, 176, 187);
            this.pnlClipboard.GroupTitleCornerRadius = 3;
            this.pnlClipboard.GroupTitleDisplayGloss = true;
            this.pnlClipboard.GroupTitleDisplayType = ZaldeTia.GroupTitleType.Normal;
            this.pnlClipboard.GroupTitleDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.pnlClipboard.GroupTitleDropShadowDepth = 3;
            this.pnlClipboard.GroupTitleIndent = 5;
            this.pnlClipboard.GroupTitlePadding = new System.Windows.Forms.Padding(2, 0, 0, 2);
            this.pnlClipboard.GroupTitlePanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.pnlClipboard.GroupTitleTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlClipboard.HighlightOnHover = false;
            this.pnlClipboard.Location = new System.Drawing.Point(392, 4);
            this.pnlClipboard.Name = "pnlClipboard";
            this.pnlClipboard.PaddingClientArea = new System.Windows.Forms.Padding(6, 6, 6, 2);
            this.pnlClipboard.PanelBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.pnlClipboard.PanelBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlClipboard.PanelCornerRadius = 3;
            this.pnlClipboard.PanelDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.pnlClipboard.PanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.pnlClipboard.PanelDropShadowDepth = 3;
            this.pnlClipboard.ShowGroupTitleOnly = false;
            this.pnlClipboard.Size = new System.Drawing.Size(80, 86);
            this.pnlClipboard.TabIndex = 2;
            // 
            // btnCut
            // 
            this.btnCut.AlwaysShowBorder = false;
            this.btnCut.BackColor = System.Drawing.Color.Transparent;
            this.btnCut.Checked = false;
            this.btnCut.ColorChecked = System.Drawing.Color.FromArgb(249, 102, 1);
            this.btnCut.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
            this.btnCut.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.btnCut.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 241);
            this.btnCut.ColorPressed = System.Drawing.Color.FromArgb(248, 143, 44);
            this.btnCut.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 70);
            this.btnCut.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
            this.btnCut.FontStyle = ZaldeTia.FontStyle.DropShadow;
            this.btnCut.ForeColor = System.Drawing.Color.FromArgb(40, 74, 170);
            this.btnCut.ForeColorShadow = System.Drawing.Color.White;
            this.btnCut.Image = global::MDW.Properties.Resources.cut16;
            this.btnCut.ImageOrientation = ZaldeTia.Orientation.Left;
            this.btnCut.Location = new System.Drawing.Point(6, 18);
            this.btnCut.Name = "btnCut";
            this.btnCut.PaddingBetween = 2;
            this.btnCut.Size = new System.Drawing.Size(68, 20);
            this.btnCut.TabIndex = 0;
            this.btnCut.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCut.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnCut.TextLabel = "Cut";
            this.btnCut.Click += new System.EventHandler(this.btnCut_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.AlwaysShowBorder = false;
            this.btnCopy.BackColor = System.Drawing.Color.Transparent;
            this.btnCopy.Checked = false;
            this.btnCopy.ColorChecked = System.Drawing.Color.FromArgb(249, 102, 1);
            this.btnCopy.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
            this.btnCopy.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.btnCopy.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 241);
            this.btnCopy.ColorPressed = System.Drawing.Color.FromArgb(248, 143, 44);
            this.btnCopy.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 70);
            this.btnCopy.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
            this.btnCopy.FontStyle = ZaldeTia.FontStyle.DropShadow;
            this.btnCopy.ForeColor = System.Drawing.Color.FromArgb(40, 74, 170);
            this.btnCopy.ForeColorShadow = System.Drawing.Color.White;
            this.btnCopy.Image = global::MDW.Properties.Resources.Copy16;
            this.btnCopy.ImageOrientation = ZaldeTia.Orientation.Left;
            this.btnCopy.Location = new System.Drawing.Point(6, 40);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.PaddingBetween = 2;
            this.btnCopy.Size = new System.Drawing.Size(68, 20);
            this.btnCopy.TabIndex = 1;
            this.btnCopy.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCopy.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnCopy.TextLabel = "Copy";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnPaste
            // 
            this.btnPaste.AlwaysShowBorder = false;
            this.btnPaste.BackColor = System.Drawing.Color.Transparent;
            this.btnPaste.Checked = false;
            this.btnPaste.ColorChecked = System.Drawing.Color.FromArgb(249, 102, 1);
            this.btnPaste.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
            this.btnPaste.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.btnPaste.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 241);
            this.btnPaste.ColorPressed = System.Drawing.Color.FromArgb(248, 143, 44);
            this.btnPaste.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 70);
            this.btnPaste.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
            this.btnPaste.FontStyle = ZaldeTia.FontStyle.DropShadow;
            this.btnPaste.ForeColor = System.Drawing.Color.FromArgb(40, 74, 170);
            this.btnPaste.ForeColorShadow = System.Drawing.Color.White;
            this.btnPaste.Image = global::MDW.Properties.Resources.Paste16;
            this.btnPaste.ImageOrientation = ZaldeTia.Orientation.Left;
            this.btnPaste.Location = new System.Drawing.Point(6, 62);
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.PaddingBetween = 2;
            this.btnPaste.Size = new System.Drawing.Size(68, 20);
            this.btnPaste.TabIndex = 2;
            this.btnPaste.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPaste.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnPaste.TextLabel = "Paste";
            this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
            // 
            // pnlFormatting
            // 
            this.pnlFormatting.Controls.Add(this.btnBold);
            this.pnlFormatting.Controls.Add(this.btnItalic);
            this.pnlFormatting.Controls.Add(this.btnUnderline);
            this.pnlFormatting.Controls.Add(this.btnSection);
            this.pnlFormatting.Controls.Add(this.btnSubSection);
            this.pnlFormatting.Controls.Add(this.btnList);
            this.pnlFormatting.DisplayBackground = true;
            this.pnlFormatting.DisplayGloss = true;
            this.pnlFormatting.Font = new System.Drawing.Font("Liberation Sans", 8.5F, System.Drawing.FontStyle.Bold);
            this.pnlFormatting.GroupTitle = "Formatting";
            this.pnlFormatting.GroupTitleAutoSize = true;
            this.pnlFormatting.GroupTitleBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.pnlFormatting.GroupTitleBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlFormatting.GroupTitleColorNormal = System.Drawing.Color.FromArgb(141, 176, 187);
            this.pnlFormatting.GroupTitleCornerRadius = 3;
            this.pnlFormatting.GroupTitleDisplayGloss = true;
            this.pnlFormatting.GroupTitleDisplayType = ZaldeTia.GroupTitleType.Normal;
            this.pnlFormatting.GroupTitleDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.pnlFormatting.GroupTitleDropShadowDepth = 3;
            this.pnlFormatting.GroupTitleIndent = 5;
            this.pnlFormatting.GroupTitlePadding = new System.Windows.Forms.Padding(2, 0, 0, 2);
            this.pnlFormatting.GroupTitlePanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.pnlFormatting.GroupTitleTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlFormatting.HighlightOnHover = false;
            this.pnlFormatting.Location = new System.Drawing.Point(474, 4);
            this.pnlFormatting.Name = "pnlFormatting";
            this.pnlFormatting.PaddingClientArea = new System.Windows.Forms.Padding(6, 6, 6, 2);
            this.pnlFormatting.PanelBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.pnlFormatting.PanelBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlFormatting.PanelCornerRadius = 3;
            this.pnlFormatting.PanelDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.pnlFormatting.PanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.pnlFormatting.PanelDropShadowDepth = 3;
            this.pnlFormatting.ShowGroupTitleOnly = false;
            this.pnlFormatting.Size = new System.Drawing.Size(274, 86);
            this.pnlFormatting.TabIndex = 3;
            // 
            // btnBold
            // 
            this.btnBold.AlwaysShowBorder = false;
            this.btnBold.BackColor = System.Drawing.Color.Transparent;
            this.btnBold.Checked = false;
            this.btnBold.ColorChecked = System.Drawing.Color.FromArgb(249, 102, 1);
            this.btnBold.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
            this.btnBold.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.btnBold.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 241);
            this.btnBold.ColorPressed = System.Drawing.Color.FromArgb(248, 143, 44);
            this.btnBold.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 70);
            this.btnBold.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
            this.btnBold.FontStyle = ZaldeTia.FontStyle.DropShadow;
            this.btnBold.ForeColor = System.Drawing.Color.FromArgb(40, 74, 170);
            this.btnBold.ForeColorShadow = System.Drawing.Color.White;
            this.btnBold.Image = global::MDW.Properties.Resources.Bold16;
            this.btnBold.ImageOrientation = ZaldeTia.Orientation.Left;
            this.btnBold.Location = new System.Drawing.Point(6, 18);
            this.btnBold.Name = "btnBold";
            this.btnBold.PaddingBetween = 2;
            this.btnBold.Size = new System.Drawing.Size(74, 20);
            this.btnBold.TabIndex = 0;
            this.btnBold.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBold.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnBold.TextLabel = "Bold";
            this.btnBold.Click += new System.EventHandler(this.btnBold_Click);
            // 
            // btnItalic
            // 
            this.btnItalic.AlwaysShowBorder = false;
            this.btnItalic.BackColor = System.Drawing.Color.Transparent;
            this.btnItalic.Checked = false;
            this.btnItalic.ColorChecked = System.Drawing.Color.FromArgb(249, 102, 1);
            this.btnItalic.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
            this.btnItalic.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.btnItalic.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 241);
            this.btnItalic.ColorPressed = System.Drawing.Color.FromArgb(248, 143, 44);
            this.btnItalic.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 70);
            this.btnItalic.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
            this.btnItalic.FontStyle = ZaldeTia.FontStyle.DropShadow;
            this.btnItalic.ForeColor = System.Drawing.Color.FromArgb(40, 74, 170);
            this.btnItalic.ForeColorShadow = System.Drawing.Color.White;
            this.btnItalic.Image = global::MDW.Properties.Resources.Italic16;
            this.btnItalic.ImageOrientation = ZaldeTia.Orientation.Left;
            this.btnItalic.Location = new System.Drawing.Point(6, 40);
            this.btnItalic.Name = "btnItalic";
            this.btnItalic.PaddingBetween = 2;
            this.btnItalic.Size = new System.Drawing.Size(74, 20);
            this.btnItalic.TabIndex = 1;
            this.btnItalic.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnItalic.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnItalic.TextLabel = "Italic";
            this.btnItalic.Click += new System.EventHandler(this.btnItalic_Click);
            // 
            // btnUnderline
            // 
            this.btnUnderline.AlwaysShowBorder = false;
            this.btnUnderline.BackColor = System.Drawing.Color.Transparent;
            this.btnUnderline.Checked = false;
            this.btnUnderline.ColorChecked = System.Drawing.Color.FromArgb(249, 102, 1);
            this.btnUnderline.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
            this.btnUnderline.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.btnUnderline.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 241);
            this.btnUnderline.ColorPressed = System.Drawing.Color.FromArgb(248, 143, 44);
            this.btnUnderline.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 70);
            this.btnUnderline.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
            this.btnUnderline.FontStyle = ZaldeTia.FontStyle.DropShadow;
            this.btnUnderline.ForeColor = System.Drawing.Color.FromArgb(40, 74, 170);
            this.btnUnderline.ForeColorShadow = System.Drawing.Color.White;
            this.btnUnderline.Image = global::MDW.Properties.Resources.Underline16;
            this.btnUnderline.ImageOrientation = ZaldeTia.Orientation.Left;
            this.btnUnderline.Location = new System.Drawing.Point(6, 62);
            this.btnUnderline.Name = "btnUnderline";
            this.btnUnderline.PaddingBetween = 2;
            this.btnUnderline.Size = new System.Drawing.Size(74, 20);
            this.btnUnderline.TabIndex = 2;
            this.btnUnderline.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUnderline.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnUnderline.TextLabel = "Underline";
            this.btnUnderline.Click += new System.EventHandler(this.btnUnderline_Click);
            // 
            // btnSection
            // 
            this.btnSection.AlwaysShowBorder = false;
            this.btnSection.BackColor = System.Drawing.Color.Transparent;
            this.btnSection.Checked = false;
            this.btnSection.ColorChecked = System.Drawing.Color.FromArgb(249, 102, 1);
            this.btnSection.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
            this.btnSection.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.btnSection.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 241);
            this.btnSection.ColorPressed = System.Drawing.Color.FromArgb(248, 143, 44);
            this.btnSection.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 70);
            this.btnSection.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
            this.btnSection.FontStyle = ZaldeTia.FontStyle.DropShadow;
            this.btnSection.ForeColor = System.Drawing.Color.FromArgb(40, 74, 170);
            this.btnSection.ForeColorShadow = System.Drawing.Color.White;
            this.btnSection.Image = global::MDW.Properties.Resources.Section32;
            this.btnSection.ImageOrientation = ZaldeTia.Orientation.Top;
            this.btnSection.Location = new System.Drawing.Point(86, 18);
            this.btnSection.Name = "btnSection";
            this.btnSection.PaddingBetween = 2;
            this.btnSection.Size = new System.Drawing.Size(48, 62);
            this.btnSection.TabIndex = 3;
            this.btnSection.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSection.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnSection.TextLabel = "Section";
            this.btnSection.Click += new System.EventHandler(this.btnSection_Click);
            // 
            // btnSubSection
            // 
            this.btnSubSection.AlwaysShowBorder = false;
            this.btnSubSection.BackColor = System.Drawing.Color.Transparent;
            this.btnSubSection.Checked = false;
            this.btnSubSection.ColorChecked = System.Drawing.Color.FromArgb(249, 102, 1);
            this.btnSubSection.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
            this.btnSubSection.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.btnSubSection.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 241);
            this.btnSubSection.ColorPressed = System.Drawing.Color.FromArgb(248, 143, 44);
            this.btnSubSection.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 70);
            this.btnSubSection.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
            this.btnSubSection.FontStyle = ZaldeTia.FontStyle.DropShadow;
            this.btnSubSection.ForeColor = System.Drawing.Color.FromArgb(40, 74, 170);
            this.btnSubSection.ForeColorShadow = System.Drawing.Color.White;
            this.btnSubSection.Image = global::MDW.Properties.Resources.SubSection16;
            this.btnSubSection.ImageOrientation = ZaldeTia.Orientation.Left;
            this.btnSubSection.Location = new System.Drawing.Point(140, 24);
            this.btnSubSection.Name = "btnSubSection";
            this.btnSubSection.PaddingBetween = 2;
            this.btnSubSection.Size = new System.Drawing.Size(128, 26);
            this.btnSubSection.TabIndex = 4;
            this.btnSubSection.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSubSection.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnSubSection.TextLabel = "SubSection";
            this.btnSubSection.Click += new System.EventHandler(this.btnSubSection_Click);
            // 
            // btnList
            // 
            this.btnList.AlwaysShowBorder = false;
            this.btnList.BackColor = System.Drawing.Color.Transparent;
            this.btnList.Checked = false;
            this.btnList.ColorChecked = System.Drawing.Color.FromArgb(249, 102, 1);
            this.btnList.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
            this.btnList.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.btnList.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 241);
            this.btnList.ColorPressed = System.Drawing.Color.FromArgb(248, 143, 44);
            this.btnList.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 70);
            this.btnList.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
            this.btnList.FontStyle = ZaldeTia.FontStyle.DropShadow;
            this.btnList.ForeColor = System.Drawing.Color.FromArgb(40, 74, 170);
            this.btnList.ForeColorShadow = System.Drawing.Color.White;
            this.btnList.Image = global::MDW.Properties.Resources.List16;
            this.btnList.ImageOrientation = ZaldeTia.Orientation.Left;
            this.btnList.Location = new System.Drawing.Point(140, 54);
            this.btnList.Name = "btnList";
            this.btnList.PaddingBetween = 2;
            this.btnList.Size = new System.Drawing.Size(128, 26);
            this.btnList.TabIndex = 5;
            this.btnList.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnList.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnList.TextLabel = "List";
            this.btnList.Click += new System.EventHandler(this.btnList_Click);
            // 
            // pnlTools
            // 
            this.pnlTools.Controls.Add(this.btnVoiceEdit);
            this.pnlTools.Controls.Add(this.btnSpellCheck);
            this.pnlTools.Controls.Add(this.btnOptions);
            this.pnlTools.DisplayBackground = true;
            this.pnlTools.DisplayGloss = true;
            this.pnlTools.Font = new System.Drawing.Font("Liberation Sans", 8.5F, System.Drawing.FontStyle.Bold);
            this.pnlTools.GroupTitle = "Tools";
            this.pnlTools.GroupTitleAutoSize = true;
            this.pnlTools.GroupTitleBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.pnlTools.GroupTitleBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlTools.GroupTitleColorNormal = System.Drawing.Color.FromArgb(141, 176, 187);
            this.pnlTools.GroupTitleCornerRadius = 3;
            this.pnlTools.GroupTitleDisplayGloss = true;
            this.pnlTools.GroupTitleDisplayType = ZaldeTia.GroupTitleType.Normal;
            this.pnlTools.GroupTitleDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.pnlTools.GroupTitleDropShadowDepth = 3;
            this.pnlTools.GroupTitleIndent = 5;
            this.pnlTools.GroupTitlePadding = new System.Windows.Forms.Padding(2, 0, 0, 2);
            this.pnlTools.GroupTitlePanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.pnlTools.GroupTitleTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlTools.HighlightOnHover = false;
            this.pnlTools.Location = new System.Drawing.Point(750, 4);
            this.pnlTools.Name = "pnlTools";
            this.pnlTools.PaddingClientArea = new System.Windows.Forms.Padding(6, 6, 6, 2);
            this.pnlTools.PanelBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.pnlTools.PanelBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlTools.PanelCornerRadius = 3;
            this.pnlTools.PanelDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.pnlTools.PanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.pnlTools.PanelDropShadowDepth = 3;
            this.pnlTools.ShowGroupTitleOnly = false;
            this.pnlTools.Size = new System.Drawing.Size(146, 86);
            this.pnlTools.TabIndex = 4;
            // 
            // btnVoiceEdit
            // 
            this.btnVoiceEdit.AlwaysShowBorder = true;
            this.btnVoiceEdit.BackColor = System.Drawing.Color.Transparent;
            this.btnVoiceEdit.Checked = false;
            this.btnVoiceEdit.ColorChecked = System.Drawing.Color.FromArgb(249, 102, 1);
            this.btnVoiceEdit.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
            this.btnVoiceEdit.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.btnVoiceEdit.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 241);
            this.btnVoiceEdit.ColorPressed = System.Drawing.Color.FromArgb(248, 143, 44);
            this.btnVoiceEdit.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 70);
            this.btnVoiceEdit.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
            this.btnVoiceEdit.FontStyle = ZaldeTia.FontStyle.DropShadow;
            this.btnVoiceEdit.ForeColor = System.Drawing.Color.FromArgb(40, 74, 170);
            this.btnVoiceEdit.ForeColorShadow = System.Drawing.Color.White;
            this.btnVoiceEdit.Image = global::MDW.Properties.Resources.VoiceEdit32;
            this.btnVoiceEdit.ImageOrientation = ZaldeTia.Orientation.Top;
            this.btnVoiceEdit.Location = new System.Drawing.Point(6, 18);
            this.btnVoiceEdit.Name = "btnVoiceEdit";
            this.btnVoiceEdit.PaddingBetween = 2;
            this.btnVoiceEdit.Size = new System.Drawing.Size(44, 62);
            this.btnVoiceEdit.TabIndex = 0;
            this.btnVoiceEdit.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.btnVoiceEdit.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnVoiceEdit.TextLabel = "Voice Edit";
            this.btnVoiceEdit.Click += new System.EventHandler(this.btnVoiceEdit_Click);
            // 
            // btnSpellCheck
            // 
            this.btnSpellCheck.AlwaysShowBorder = false;
            this.btnSpellCheck.BackColor = System.Drawing.Color.Transparent;
            this.btnSpellCheck.Checked = false;
            this.btnSpellCheck.ColorChecked = System.Drawing.Color.FromArgb(249, 102, 1);
            this.btnSpellCheck.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
            this.btnSpellCheck.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.btnSpellCheck.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 241);
            this.btnSpellCheck.ColorPressed = System.Drawing.Color.FromArgb(248, 143, 44);
            this.btnSpellCheck.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 70);
            this.btnSpellCheck.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
            this.btnSpellCheck.FontStyle = ZaldeTia.FontStyle.DropShadow;
            this.btnSpellCheck.ForeColor = System.Drawing.Color.FromArgb(40, 74, 170);
            this.btnSpellCheck.ForeColorShadow = System.Drawing.Color.White;
            this.btnSpellCheck.Image = global::MDW.Properties.Resources.spellcheck32;
            this.btnSpellCheck.ImageOrientation = ZaldeTia.Orientation.Top;
            this.btnSpellCheck.Location = new System.Drawing.Point(52, 18);
            this.btnSpellCheck.Name = "btnSpellCheck";
            this.btnSpellCheck.PaddingBetween = 2;
            this.btnSpellCheck.Size = new System.Drawing.Size(44, 62);
            this.btnSpellCheck.TabIndex = 1;
            this.btnSpellCheck.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSpellCheck.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnSpellCheck.TextLabel = "Spell";
            this.btnSpellCheck.Click += new System.EventHandler(this.btnSpellCheck_Click);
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
            this.btnOptions.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
            this.btnOptions.FontStyle = ZaldeTia.FontStyle.DropShadow;
            this.btnOptions.ForeColor = System.Drawing.Color.FromArgb(40, 74, 170);
            this.btnOptions.ForeColorShadow = System.Drawing.Color.White;
            this.btnOptions.Image = global::MDW.Properties.Resources.Options32;
            this.btnOptions.ImageOrientation = ZaldeTia.Orientation.Top;
            this.btnOptions.Location = new System.Drawing.Point(98, 18);
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.PaddingBetween = 2;
            this.btnOptions.Size = new System.Drawing.Size(44, 62);
            this.btnOptions.TabIndex = 2;
            this.btnOptions.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.btnOptions.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnOptions.TextLabel = "Options";
            this.btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
            // 
            // pnlRecorder
            // 
            this.pnlRecorder.Controls.Add(this.recorderView1);
            this.pnlRecorder.Controls.Add(this.btnLiveBatch);
            this.pnlRecorder.Controls.Add(this.btnStat);
            this.pnlRecorder.Controls.Add(this.btnSubmit);
            this.pnlRecorder.Controls.Add(this.btnCancel);
            this.pnlRecorder.DisplayBackground = true;
            this.pnlRecorder.DisplayGloss = true;
            this.pnlRecorder.Font = new System.Drawing.Font("Liberation Sans", 8.5F, System.Drawing.FontStyle.Bold);
            this.pnlRecorder.GroupTitle = "Recorder";
            this.pnlRecorder.GroupTitleAutoSize = true;
            this.pnlRecorder.GroupTitleBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.pnlRecorder.GroupTitleBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlRecorder.GroupTitleColorNormal = System.Drawing.Color.FromArgb(141, 176, 187);
            this.pnlRecorder.GroupTitleCornerRadius = 3;
            this.pnlRecorder.GroupTitleDisplayGloss = true;
            this.pnlRecorder.GroupTitleDisplayType = ZaldeTia.GroupTitleType.Normal;
            this.pnlRecorder.GroupTitleDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.pnlRecorder.GroupTitleDropShadowDepth = 3;
            this.pnlRecorder.GroupTitleIndent = 5;
            this.pnlRecorder.GroupTitlePadding = new System.Windows.Forms.Padding(2, 0, 0, 2);
            this.pnlRecorder.GroupTitlePanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.pnlRecorder.GroupTitleTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlRecorder.HighlightOnHover = false;
            this.pnlRecorder.Location = new System.Drawing.Point(898, 4);
            this.pnlRecorder.Name = "pnlRecorder";
            this.pnlRecorder.PaddingClientArea = new System.Windows.Forms.Padding(6, 6, 6, 2);
            this.pnlRecorder.PanelBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.pnlRecorder.PanelBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlRecorder.PanelCornerRadius = 3;
            this.pnlRecorder.PanelDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.pnlRecorder.PanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.pnlRecorder.PanelDropShadowDepth = 3;
            this.pnlRecorder.ShowGroupTitleOnly = false;
            this.pnlRecorder.Size = new System.Drawing.Size(308, 86);
            this.pnlRecorder.TabIndex = 5;
            // 
            // recorderView1
            // 
            this.recorderView1.BackColor = System.Drawing.Color.Transparent;
            this.recorderView1.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
            this.recorderView1.ForeColor = System.Drawing.Color.FromArgb(40, 74, 170);
            this.recorderView1.Location = new System.Drawing.Point(6, 20);
            this.recorderView1.Name = "recorderView1";
            this.recorderView1.Size = new System.Drawing.Size(146, 55);
            this.recorderView1.TabIndex = 0;
            this.recorderView1.PositionChanged += new RecorderView.PositionChangedEventHandler(this.recorderView1_PositionChanged);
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
            this.btnLiveBatch.Location = new System.Drawing.Point(156, 20);
            this.btnLiveBatch.Name = "btnLiveBatch";
            this.btnLiveBatch.PaddingBetween = 2;
            this.btnLiveBatch.Size = new System.Drawing.Size(44, 26);
            this.btnLiveBatch.TabIndex = 1;
            this.btnLiveBatch.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLiveBatch.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnLiveBatch.TextLabel = "LIVE";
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
            this.btnStat.Location = new System.Drawing.Point(156, 50);
            this.btnStat.Name = "btnStat";
            this.btnStat.PaddingBetween = 2;
            this.btnStat.Size = new System.Drawing.Size(44, 26);
            this.btnStat.TabIndex = 2;
            this.btnStat.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnStat.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnStat.TextLabel = "STAT";
            this.btnStat.Click += new System.EventHandler(this.btnStat_Click);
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
            this.btnSubmit.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
            this.btnSubmit.FontStyle = ZaldeTia.FontStyle.DropShadow;
            this.btnSubmit.ForeColor = System.Drawing.Color.FromArgb(40, 74, 170);
            this.btnSubmit.ForeColorShadow = System.Drawing.Color.White;
            this.btnSubmit.Image = global::MDW.Properties.Resources.SubmitAudio32;
            this.btnSubmit.ImageOrientation = ZaldeTia.Orientation.Top;
            this.btnSubmit.Location = new System.Drawing.Point(204, 18);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.PaddingBetween = 2;
            this.btnSubmit.Size = new System.Drawing.Size(48, 62);
            this.btnSubmit.TabIndex = 3;
            this.btnSubmit.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSubmit.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnSubmit.TextLabel = "Submit";
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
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
            this.btnCancel.Image = global::MDW.Properties.Resources.exit32;
            this.btnCancel.ImageOrientation = ZaldeTia.Orientation.Top;
            this.btnCancel.Location = new System.Drawing.Point(254, 18);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.PaddingBetween = 2;
            this.btnCancel.Size = new System.Drawing.Size(48, 62);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCancel.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnCancel.TextLabel = "Exit";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlWindow
            // 
            this.pnlWindow.Controls.Add(this.btnMinimal);
            this.pnlWindow.DisplayBackground = true;
            this.pnlWindow.DisplayGloss = true;
            this.pnlWindow.Font = new System.Drawing.Font("Liberation Sans", 8.5F, System.Drawing.FontStyle.Bold);
            this.pnlWindow.GroupTitle = "Window";
            this.pnlWindow.GroupTitleAutoSize = true;
            this.pnlWindow.GroupTitleBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.pnlWindow.GroupTitleBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlWindow.GroupTitleColorNormal = System.Drawing.Color.FromArgb(141, 176, 187);
            this.pnlWindow.GroupTitleCornerRadius = 3;
            this.pnlWindow.GroupTitleDisplayGloss = true;
            this.pnlWindow.GroupTitleDisplayType = ZaldeTia.GroupTitleType.Normal;
            this.pnlWindow.GroupTitleDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.pnlWindow.GroupTitleDropShadowDepth = 3;
            this.pnlWindow.GroupTitleIndent = 5;
            this.pnlWindow.GroupTitlePadding = new System.Windows.Forms.Padding(2, 0, 0, 2);
            this.pnlWindow.GroupTitlePanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.pnlWindow.GroupTitleTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlWindow.HighlightOnHover = false;
            this.pnlWindow.Location = new System.Drawing.Point(1208, 4);
            this.pnlWindow.Name = "pnlWindow";
            this.pnlWindow.PaddingClientArea = new System.Windows.Forms.Padding(6, 6, 6, 2);
            this.pnlWindow.PanelBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.pnlWindow.PanelBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlWindow.PanelCornerRadius = 3;
            this.pnlWindow.PanelDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.pnlWindow.PanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.pnlWindow.PanelDropShadowDepth = 3;
            this.pnlWindow.ShowGroupTitleOnly = false;
            this.pnlWindow.Size = new System.Drawing.Size(56, 86);
            this.pnlWindow.TabIndex = 6;
            // 
            // btnMinimal
            // 
            this.btnMinimal.AlwaysShowBorder = false;
            this.btnMinimal.BackColor = System.Drawing.Color.Transparent;
            this.btnMinimal.Checked = false;
            this.btnMinimal.ColorChecked = System.Drawing.Color.FromArgb(249, 102, 1);
            this.btnMinimal.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
            this.btnMinimal.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.btnMinimal.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 241);
            this.btnMinimal.ColorPressed = System.Drawing.Color.FromArgb(248, 143, 44);
            this.btnMinimal.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 70);
            this.btnMinimal.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
            this.btnMinimal.FontStyle = ZaldeTia.FontStyle.DropShadow;
            this.btnMinimal.ForeColor = System.Drawing.Color.FromArgb(40, 74, 170);
            this.btnMinimal.ForeColorShadow = System.Drawing.Color.White;
            this.btnMinimal.Image = global::MDW.Properties.Resources.MinimalMode32;
            this.btnMinimal.ImageOrientation = ZaldeTia.Orientation.Top;
            this.btnMinimal.Location = new System.Drawing.Point(6, 18);
            this.btnMinimal.Name = "btnMinimal";
            this.btnMinimal.PaddingBetween = 2;
            this.btnMinimal.Size = new System.Drawing.Size(44, 62);
            this.btnMinimal.TabIndex = 0;
            this.btnMinimal.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.btnMinimal.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnMinimal.TextLabel = "Mini";
            this.btnMinimal.Click += new System.EventHandler(this.btnMinimal_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 96);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Vertical;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainerInfoMisc);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainerNotesMisc);
            this.splitContainer1.Size = new System.Drawing.Size(1272, 604);
            this.splitContainer1.SplitterDistance = 920;
            this.splitContainer1.TabIndex = 1;
            // 
            // splitContainerInfoMisc
            // 
            this.splitContainerInfoMisc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerInfoMisc.Location = new System.Drawing.Point(0, 0);
            this.splitContainerInfoMisc.Name = "splitContainerInfoMisc";
            this.splitContainerInfoMisc.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerInfoMisc.Panel1
            // 
            this.splitContainerInfoMisc.Panel1.Controls.Add(this.panelCtrl10);
            this.splitContainerInfoMisc.Panel1.Controls.Add(this.panelCtrl4);
            this.splitContainerInfoMisc.Panel1.Controls.Add(this.pnlDemographics);
            // 
            // splitContainerInfoMisc.Panel2
            // 
            this.splitContainerInfoMisc.Panel2.Controls.Add(this.panel1);
            this.splitContainerInfoMisc.Size = new System.Drawing.Size(920, 604);
            this.splitContainerInfoMisc.SplitterDistance = 84;
            this.splitContainerInfoMisc.TabIndex = 0;
            // 
            // pnlDemographics
            // 
            this.pnlDemographics.Controls.Add(this.lblNamelbl);
            this.pnlDemographics.Controls.Add(this.lblName);
            this.pnlDemographics.Controls.Add(this.lblDOBlbl);
            this.pnlDemographics.Controls.Add(this.lblDOB);
            this.pnlDemographics.Controls.Add(this.lblMRNlbl);
            this.pnlDemographics.Controls.Add(this.lblMRN);
            this.pnlDemographics.Controls.Add(this.lblSexlbl);
            this.pnlDemographics.Controls.Add(this.lblSex);
            this.pnlDemographics.Controls.Add(this.lblExamlbl);
            this.pnlDemographics.Controls.Add(this.lblExam);
            this.pnlDemographics.DisplayBackground = true;
            this.pnlDemographics.DisplayGloss = true;
            this.pnlDemographics.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlDemographics.Font = new System.Drawing.Font("Liberation Sans", 8.5F, System.Drawing.FontStyle.Bold);
            this.pnlDemographics.GroupTitle = "";
            this.pnlDemographics.GroupTitleAutoSize = false;
            this.pnlDemographics.GroupTitleBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.pnlDemographics.GroupTitleBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlDemographics.GroupTitleColorNormal = System.Drawing.Color.FromArgb(141, 176, 187);
            this.pnlDemographics.GroupTitleCornerRadius = 3;
            this.pnlDemographics.GroupTitleDisplayGloss = true;
            this.pnlDemographics.GroupTitleDisplayType = ZaldeTia.GroupTitleType.None;
            this.pnlDemographics.GroupTitleDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.pnlDemographics.GroupTitleDropShadowDepth = 3;
            this.pnlDemographics.GroupTitleIndent = 5;
            this.pnlDemographics.GroupTitlePadding = new System.Windows.Forms.Padding(2, 0, 0, 2);
            this.pnlDemographics.GroupTitlePanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.pnlDemographics.GroupTitleTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlDemographics.HighlightOnHover = false;
            this.pnlDemographics.Location = new System.Drawing.Point(0, 0);
            this.pnlDemographics.Name = "pnlDemographics";
            this.pnlDemographics.PaddingClientArea = new System.Windows.Forms.Padding(6, 6, 6, 2);
            this.pnlDemographics.PanelBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.pnlDemographics.PanelBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlDemographics.PanelCornerRadius = 3;
            this.pnlDemographics.PanelDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.pnlDemographics.PanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.pnlDemographics.PanelDropShadowDepth = 3;
            this.pnlDemographics.ShowGroupTitleOnly = false;
            this.pnlDemographics.Size = new System.Drawing.Size(420, 84);
            this.pnlDemographics.TabIndex = 0;
            // 
            // lblNamelbl
            // 
            this.lblNamelbl.BackColor = System.Drawing.Color.Transparent;
            this.lblNamelbl.Font = new System.Drawing.Font("Droid Sans", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblNamelbl.FontStyle = ZaldeTia.FontStyle.Normal;
            this.lblNamelbl.ForeColor = System.Drawing.Color.Black;
            this.lblNamelbl.Location = new System.Drawing.Point(4, 4);
            this.lblNamelbl.Name = "lblNamelbl";
            this.lblNamelbl.Size = new System.Drawing.Size(50, 18);
            this.lblNamelbl.TabIndex = 0;
            this.lblNamelbl.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblNamelbl.TextLabel = "Name:";
            // 
            // lblName
            // 
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Font = new System.Drawing.Font("Droid Sans", 9F);
            this.lblName.FontStyle = ZaldeTia.FontStyle.Normal;
            this.lblName.ForeColor = System.Drawing.Color.Black;
            this.lblName.Location = new System.Drawing.Point(56, 4);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(200, 18);
            this.lblName.TabIndex = 1;
            this.lblName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblName.TextLabel = "";
            // 
            // lblDOBlbl
            // 
            this.lblDOBlbl.BackColor = System.Drawing.Color.Transparent;
            this.lblDOBlbl.Font = new System.Drawing.Font("Droid Sans", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblDOBlbl.FontStyle = ZaldeTia.FontStyle.Normal;
            this.lblDOBlbl.ForeColor = System.Drawing.Color.Black;
            this.lblDOBlbl.Location = new System.Drawing.Point(258, 4);
            this.lblDOBlbl.Name = "lblDOBlbl";
            this.lblDOBlbl.Size = new System.Drawing.Size(40, 18);
            this.lblDOBlbl.TabIndex = 2;
            this.lblDOBlbl.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDOBlbl.TextLabel = "DOB:";
            // 
            // lblDOB
            // 
            this.lblDOB.BackColor = System.Drawing.Color.Transparent;
            this.lblDOB.Font = new System.Drawing.Font("Droid Sans", 9F);
            this.lblDOB.FontStyle = ZaldeTia.FontStyle.Normal;
            this.lblDOB.ForeColor = System.Drawing.Color.Black;
            this.lblDOB.Location = new System.Drawing.Point(300, 4);
            this.lblDOB.Name = "lblDOB";
            this.lblDOB.Size = new System.Drawing.Size(110, 18);
            this.lblDOB.TabIndex = 3;
            this.lblDOB.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDOB.TextLabel = "";
            // 
            // lblMRNlbl
            // 
            this.lblMRNlbl.BackColor = System.Drawing.Color.Transparent;
            this.lblMRNlbl.Font = new System.Drawing.Font("Droid Sans", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblMRNlbl.FontStyle = ZaldeTia.FontStyle.Normal;
            this.lblMRNlbl.ForeColor = System.Drawing.Color.Black;
            this.lblMRNlbl.Location = new System.Drawing.Point(4, 24);
            this.lblMRNlbl.Name = "lblMRNlbl";
            this.lblMRNlbl.Size = new System.Drawing.Size(50, 18);
            this.lblMRNlbl.TabIndex = 4;
            this.lblMRNlbl.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMRNlbl.TextLabel = "MRN:";
            // 
            // lblMRN
            // 
            this.lblMRN.BackColor = System.Drawing.Color.Transparent;
            this.lblMRN.Font = new System.Drawing.Font("Droid Sans", 9F);
            this.lblMRN.FontStyle = ZaldeTia.FontStyle.Normal;
            this.lblMRN.ForeColor = System.Drawing.Color.Black;
            this.lblMRN.Location = new System.Drawing.Point(56, 24);
            this.lblMRN.Name = "lblMRN";
            this.lblMRN.Size = new System.Drawing.Size(200, 18);
            this.lblMRN.TabIndex = 5;
            this.lblMRN.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMRN.TextLabel = "";
            // 
            // lblSexlbl
            // 
            this.lblSexlbl.BackColor = System.Drawing.Color.Transparent;
            this.lblSexlbl.Font = new System.Drawing.Font("Droid Sans", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblSexlbl.FontStyle = ZaldeTia.FontStyle.Normal;
            this.lblSexlbl.ForeColor = System.Drawing.Color.Black;
            this.lblSexlbl.Location = new System.Drawing.Point(258, 24);
            this.lblSexlbl.Name = "lblSexlbl";
            this.lblSexlbl.Size = new System.Drawing.Size(40, 18);
            this.lblSexlbl.TabIndex = 6;
            this.lblSexlbl.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSexlbl.TextLabel = "Sex:";
            // 
            // lblSex
            // 
            this.lblSex.BackColor = System.Drawing.Color.Transparent;
            this.lblSex.Font = new System.Drawing.Font("Droid Sans", 9F);
            this.lblSex.FontStyle = ZaldeTia.FontStyle.Normal;
            this.lblSex.ForeColor = System.Drawing.Color.Black;
            this.lblSex.Location = new System.Drawing.Point(300, 24);
            this.lblSex.Name = "lblSex";
            this.lblSex.Size = new System.Drawing.Size(110, 18);
            this.lblSex.TabIndex = 7;
            this.lblSex.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSex.TextLabel = "";
            // 
            // lblExamlbl
            // 
            this.lblExamlbl.BackColor = System.Drawing.Color.Transparent;
            this.lblExamlbl.Font = new System.Drawing.Font("Droid Sans", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblExamlbl.FontStyle = ZaldeTia.FontStyle.Normal;
            this.lblExamlbl.ForeColor = System.Drawing.Color.Black;
            this.lblExamlbl.Location = new System.Drawing.Point(4, 44);
            this.lblExamlbl.Name = "lblExamlbl";
            this.lblExamlbl.Size = new System.Drawing.Size(50, 18);
            this.lblExamlbl.TabIndex = 8;
            this.lblExamlbl.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblExamlbl.TextLabel = "Exam:";
            // 
            // lblExam
            // 
            this.lblExam.BackColor = System.Drawing.Color.Transparent;
            this.lblExam.Font = new System.Drawing.Font("Droid Sans", 9F);
            this.lblExam.FontStyle = ZaldeTia.FontStyle.Normal;
            this.lblExam.ForeColor = System.Drawing.Color.Black;
            this.lblExam.Location = new System.Drawing.Point(56, 44);
            this.lblExam.Name = "lblExam";
            this.lblExam.Size = new System.Drawing.Size(354, 18);
            this.lblExam.TabIndex = 9;
            this.lblExam.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblExam.TextLabel = "";
            // 
            // panelCtrl4
            // 
            this.panelCtrl4.Controls.Add(this.lblAuthorlbl);
            this.panelCtrl4.Controls.Add(this.lblAuthorName);
            this.panelCtrl4.Controls.Add(this.lblResponsiblelbl);
            this.panelCtrl4.Controls.Add(this.lblAttending);
            this.panelCtrl4.Controls.Add(this.btnAttending);
            this.panelCtrl4.DisplayBackground = true;
            this.panelCtrl4.DisplayGloss = true;
            this.panelCtrl4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelCtrl4.Font = new System.Drawing.Font("Liberation Sans", 8.5F, System.Drawing.FontStyle.Bold);
            this.panelCtrl4.GroupTitle = "";
            this.panelCtrl4.GroupTitleAutoSize = false;
            this.panelCtrl4.GroupTitleBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.panelCtrl4.GroupTitleBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.panelCtrl4.GroupTitleColorNormal = System.Drawing.Color.FromArgb(141, 176, 187);
            this.panelCtrl4.GroupTitleCornerRadius = 3;
            this.panelCtrl4.GroupTitleDisplayGloss = true;
            this.panelCtrl4.GroupTitleDisplayType = ZaldeTia.GroupTitleType.None;
            this.panelCtrl4.GroupTitleDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.panelCtrl4.GroupTitleDropShadowDepth = 3;
            this.panelCtrl4.GroupTitleIndent = 5;
            this.panelCtrl4.GroupTitlePadding = new System.Windows.Forms.Padding(2, 0, 0, 2);
            this.panelCtrl4.GroupTitlePanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.panelCtrl4.GroupTitleTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.panelCtrl4.HighlightOnHover = false;
            this.panelCtrl4.Location = new System.Drawing.Point(420, 0);
            this.panelCtrl4.Name = "panelCtrl4";
            this.panelCtrl4.PaddingClientArea = new System.Windows.Forms.Padding(6, 6, 6, 2);
            this.panelCtrl4.PanelBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.panelCtrl4.PanelBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.panelCtrl4.PanelCornerRadius = 3;
            this.panelCtrl4.PanelDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.panelCtrl4.PanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.panelCtrl4.PanelDropShadowDepth = 3;
            this.panelCtrl4.ShowGroupTitleOnly = false;
            this.panelCtrl4.Size = new System.Drawing.Size(320, 84);
            this.panelCtrl4.TabIndex = 1;
            // 
            // lblAuthorlbl
            // 
            this.lblAuthorlbl.BackColor = System.Drawing.Color.Transparent;
            this.lblAuthorlbl.Font = new System.Drawing.Font("Droid Sans", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblAuthorlbl.FontStyle = ZaldeTia.FontStyle.Normal;
            this.lblAuthorlbl.ForeColor = System.Drawing.Color.Black;
            this.lblAuthorlbl.Location = new System.Drawing.Point(4, 4);
            this.lblAuthorlbl.Name = "lblAuthorlbl";
            this.lblAuthorlbl.Size = new System.Drawing.Size(104, 18);
            this.lblAuthorlbl.TabIndex = 0;
            this.lblAuthorlbl.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAuthorlbl.TextLabel = "Author:";
            // 
            // lblAuthorName
            // 
            this.lblAuthorName.BackColor = System.Drawing.Color.Transparent;
            this.lblAuthorName.Font = new System.Drawing.Font("Droid Sans", 9F);
            this.lblAuthorName.FontStyle = ZaldeTia.FontStyle.Normal;
            this.lblAuthorName.ForeColor = System.Drawing.Color.Black;
            this.lblAuthorName.Location = new System.Drawing.Point(110, 4);
            this.lblAuthorName.Name = "lblAuthorName";
            this.lblAuthorName.Size = new System.Drawing.Size(200, 18);
            this.lblAuthorName.TabIndex = 1;
            this.lblAuthorName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAuthorName.TextLabel = "";
            // 
            // lblResponsiblelbl
            // 
            this.lblResponsiblelbl.BackColor = System.Drawing.Color.Transparent;
            this.lblResponsiblelbl.Font = new System.Drawing.Font("Droid Sans", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblResponsiblelbl.FontStyle = ZaldeTia.FontStyle.Normal;
            this.lblResponsiblelbl.ForeColor = System.Drawing.Color.Black;
            this.lblResponsiblelbl.Location = new System.Drawing.Point(4, 24);
            this.lblResponsiblelbl.Name = "lblResponsiblelbl";
            this.lblResponsiblelbl.Size = new System.Drawing.Size(104, 18);
            this.lblResponsiblelbl.TabIndex = 2;
            this.lblResponsiblelbl.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblResponsiblelbl.TextLabel = "Responsible:";
            // 
            // lblAttending
            // 
            this.lblAttending.BackColor = System.Drawing.Color.Transparent;
            this.lblAttending.Font = new System.Drawing.Font("Droid Sans", 9F);
            this.lblAttending.FontStyle = ZaldeTia.FontStyle.Normal;
            this.lblAttending.ForeColor = System.Drawing.Color.Black;
            this.lblAttending.Location = new System.Drawing.Point(110, 24);
            this.lblAttending.Name = "lblAttending";
            this.lblAttending.Size = new System.Drawing.Size(176, 18);
            this.lblAttending.TabIndex = 3;
            this.lblAttending.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAttending.TextLabel = "";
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
            this.btnAttending.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
            this.btnAttending.FontStyle = ZaldeTia.FontStyle.DropShadow;
            this.btnAttending.ForeColor = System.Drawing.Color.FromArgb(40, 74, 170);
            this.btnAttending.ForeColorShadow = System.Drawing.Color.White;
            this.btnAttending.Image = global::MDW.Properties.Resources.Attending16;
            this.btnAttending.ImageOrientation = ZaldeTia.Orientation.Left;
            this.btnAttending.Location = new System.Drawing.Point(288, 22);
            this.btnAttending.Name = "btnAttending";
            this.btnAttending.PaddingBetween = 2;
            this.btnAttending.Size = new System.Drawing.Size(22, 22);
            this.btnAttending.TabIndex = 4;
            this.btnAttending.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAttending.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnAttending.TextLabel = "";
            this.btnAttending.Click += new System.EventHandler(this.btnAttending_Click);
            // 
            // panelCtrl10
            // 
            this.panelCtrl10.Controls.Add(this.lblStatuslbl);
            this.panelCtrl10.Controls.Add(this.lblStatus);
            this.panelCtrl10.Controls.Add(this.lblError);
            this.panelCtrl10.DisplayBackground = true;
            this.panelCtrl10.DisplayGloss = true;
            this.panelCtrl10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCtrl10.Font = new System.Drawing.Font("Liberation Sans", 8.5F, System.Drawing.FontStyle.Bold);
            this.panelCtrl10.GroupTitle = "";
            this.panelCtrl10.GroupTitleAutoSize = false;
            this.panelCtrl10.GroupTitleBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.panelCtrl10.GroupTitleBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.panelCtrl10.GroupTitleColorNormal = System.Drawing.Color.FromArgb(141, 176, 187);
            this.panelCtrl10.GroupTitleCornerRadius = 3;
            this.panelCtrl10.GroupTitleDisplayGloss = true;
            this.panelCtrl10.GroupTitleDisplayType = ZaldeTia.GroupTitleType.None;
            this.panelCtrl10.GroupTitleDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.panelCtrl10.GroupTitleDropShadowDepth = 3;
            this.panelCtrl10.GroupTitleIndent = 5;
            this.panelCtrl10.GroupTitlePadding = new System.Windows.Forms.Padding(2, 0, 0, 2);
            this.panelCtrl10.GroupTitlePanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.panelCtrl10.GroupTitleTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.panelCtrl10.HighlightOnHover = false;
            this.panelCtrl10.Location = new System.Drawing.Point(740, 0);
            this.panelCtrl10.Name = "panelCtrl10";
            this.panelCtrl10.PaddingClientArea = new System.Windows.Forms.Padding(6, 6, 6, 2);
            this.panelCtrl10.PanelBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.panelCtrl10.PanelBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.panelCtrl10.PanelCornerRadius = 3;
            this.panelCtrl10.PanelDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.panelCtrl10.PanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.panelCtrl10.PanelDropShadowDepth = 3;
            this.panelCtrl10.ShowGroupTitleOnly = false;
            this.panelCtrl10.Size = new System.Drawing.Size(180, 84);
            this.panelCtrl10.TabIndex = 2;
            // 
            // lblStatuslbl
            // 
            this.lblStatuslbl.BackColor = System.Drawing.Color.Transparent;
            this.lblStatuslbl.Font = new System.Drawing.Font("Droid Sans", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblStatuslbl.FontStyle = ZaldeTia.FontStyle.Normal;
            this.lblStatuslbl.ForeColor = System.Drawing.Color.Black;
            this.lblStatuslbl.Location = new System.Drawing.Point(4, 4);
            this.lblStatuslbl.Name = "lblStatuslbl";
            this.lblStatuslbl.Size = new System.Drawing.Size(60, 18);
            this.lblStatuslbl.TabIndex = 0;
            this.lblStatuslbl.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblStatuslbl.TextLabel = "Status:";
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.Font = new System.Drawing.Font("Droid Sans", 9F);
            this.lblStatus.FontStyle = ZaldeTia.FontStyle.Normal;
            this.lblStatus.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblStatus.Location = new System.Drawing.Point(66, 4);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(110, 18);
            this.lblStatus.TabIndex = 1;
            this.lblStatus.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStatus.TextLabel = "";
            // 
            // lblError
            // 
            this.lblError.BackColor = System.Drawing.Color.Transparent;
            this.lblError.Font = new System.Drawing.Font("Droid Sans", 9F);
            this.lblError.FontStyle = ZaldeTia.FontStyle.Normal;
            this.lblError.ForeColor = System.Drawing.Color.DarkRed;
            this.lblError.Location = new System.Drawing.Point(4, 28);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(172, 40);
            this.lblError.TabIndex = 2;
            this.lblError.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblError.TextLabel = "";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._editCtrl);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(920, 516);
            this.panel1.TabIndex = 0;
            // 
            // _editCtrl
            // 
            this._editCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._editCtrl.Enabled = true;
            this._editCtrl.Location = new System.Drawing.Point(0, 0);
            this._editCtrl.Name = "_editCtrl";
            this._editCtrl.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("_editCtrl.OcxState")));
            this._editCtrl.Size = new System.Drawing.Size(920, 516);
            this._editCtrl.TabIndex = 0;
            // 
            // splitContainerNotesMisc
            // 
            this.splitContainerNotesMisc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerNotesMisc.Location = new System.Drawing.Point(0, 0);
            this.splitContainerNotesMisc.Name = "splitContainerNotesMisc";
            this.splitContainerNotesMisc.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerNotesMisc.Panel1
            // 
            this.splitContainerNotesMisc.Panel1.Controls.Add(this.pnlNotes);
            this.splitContainerNotesMisc.Panel1MinSize = 0;
            // 
            // splitContainerNotesMisc.Panel2
            // 
            this.splitContainerNotesMisc.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainerNotesMisc.Size = new System.Drawing.Size(348, 604);
            this.splitContainerNotesMisc.SplitterDistance = 200;
            this.splitContainerNotesMisc.TabIndex = 0;
            // 
            // pnlNotes
            // 
            this.pnlNotes.Controls.Add(this.splitContainerNotes);
            this.pnlNotes.DisplayBackground = true;
            this.pnlNotes.DisplayGloss = true;
            this.pnlNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNotes.Font = new System.Drawing.Font("Liberation Sans", 8.5F, System.Drawing.FontStyle.Bold);
            this.pnlNotes.GroupTitle = "Notes";
            this.pnlNotes.GroupTitleAutoSize = true;
            this.pnlNotes.GroupTitleBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.pnlNotes.GroupTitleBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlNotes.GroupTitleColorNormal = System.Drawing.Color.FromArgb(141, 176, 187);
            this.pnlNotes.GroupTitleCornerRadius = 3;
            this.pnlNotes.GroupTitleDisplayGloss = true;
            this.pnlNotes.GroupTitleDisplayType = ZaldeTia.GroupTitleType.Normal;
            this.pnlNotes.GroupTitleDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.pnlNotes.GroupTitleDropShadowDepth = 3;
            this.pnlNotes.GroupTitleIndent = 5;
            this.pnlNotes.GroupTitlePadding = new System.Windows.Forms.Padding(2, 0, 0, 2);
            this.pnlNotes.GroupTitlePanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.pnlNotes.GroupTitleTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlNotes.HighlightOnHover = false;
            this.pnlNotes.Location = new System.Drawing.Point(0, 0);
            this.pnlNotes.Name = "pnlNotes";
            this.pnlNotes.PaddingClientArea = new System.Windows.Forms.Padding(6, 6, 6, 2);
            this.pnlNotes.PanelBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.pnlNotes.PanelBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlNotes.PanelCornerRadius = 3;
            this.pnlNotes.PanelDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.pnlNotes.PanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.pnlNotes.PanelDropShadowDepth = 3;
            this.pnlNotes.ShowGroupTitleOnly = false;
            this.pnlNotes.Size = new System.Drawing.Size(348, 200);
            this.pnlNotes.TabIndex = 0;
            // 
            // splitContainerNotes
            // 
            this.splitContainerNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerNotes.Location = new System.Drawing.Point(6, 20);
            this.splitContainerNotes.Name = "splitContainerNotes";
            this.splitContainerNotes.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerNotes.Panel1
            // 
            this.splitContainerNotes.Panel1.Controls.Add(this.txtNotesHistory);
            this.splitContainerNotes.Panel1.Controls.Add(this.lblPriorNotes);
            // 
            // splitContainerNotes.Panel2
            // 
            this.splitContainerNotes.Panel2.Controls.Add(this.txtNotesAdd);
            this.splitContainerNotes.Panel2.Controls.Add(this.lblPhysicianToTrans);
            this.splitContainerNotes.Size = new System.Drawing.Size(336, 176);
            this.splitContainerNotes.SplitterDistance = 88;
            this.splitContainerNotes.TabIndex = 0;
            // 
            // lblPriorNotes
            // 
            this.lblPriorNotes.BackColor = System.Drawing.Color.Transparent;
            this.lblPriorNotes.Font = new System.Drawing.Font("Droid Sans", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblPriorNotes.FontStyle = ZaldeTia.FontStyle.Normal;
            this.lblPriorNotes.ForeColor = System.Drawing.Color.Black;
            this.lblPriorNotes.Location = new System.Drawing.Point(0, 0);
            this.lblPriorNotes.Name = "lblPriorNotes";
            this.lblPriorNotes.Size = new System.Drawing.Size(336, 18);
            this.lblPriorNotes.TabIndex = 0;
            this.lblPriorNotes.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPriorNotes.TextLabel = "Prior notes";
            this.lblPriorNotes.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // txtNotesHistory
            // 
            this.txtNotesHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNotesHistory.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8.5F);
            this.txtNotesHistory.Location = new System.Drawing.Point(0, 18);
            this.txtNotesHistory.Multiline = true;
            this.txtNotesHistory.Name = "txtNotesHistory";
            this.txtNotesHistory.ReadOnly = true;
            this.txtNotesHistory.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotesHistory.Size = new System.Drawing.Size(336, 70);
            this.txtNotesHistory.TabIndex = 1;
            // 
            // lblPhysicianToTrans
            // 
            this.lblPhysicianToTrans.BackColor = System.Drawing.Color.Transparent;
            this.lblPhysicianToTrans.Font = new System.Drawing.Font("Droid Sans", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblPhysicianToTrans.FontStyle = ZaldeTia.FontStyle.Normal;
            this.lblPhysicianToTrans.ForeColor = System.Drawing.Color.Black;
            this.lblPhysicianToTrans.Location = new System.Drawing.Point(0, 0);
            this.lblPhysicianToTrans.Name = "lblPhysicianToTrans";
            this.lblPhysicianToTrans.Size = new System.Drawing.Size(336, 18);
            this.lblPhysicianToTrans.TabIndex = 0;
            this.lblPhysicianToTrans.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPhysicianToTrans.TextLabel = "Note to the transcriptionist";
            this.lblPhysicianToTrans.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // txtNotesAdd
            // 
            this.txtNotesAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNotesAdd.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8.5F);
            this.txtNotesAdd.Location = new System.Drawing.Point(0, 18);
            this.txtNotesAdd.Multiline = true;
            this.txtNotesAdd.Name = "txtNotesAdd";
            this.txtNotesAdd.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotesAdd.Size = new System.Drawing.Size(336, 66);
            this.txtNotesAdd.TabIndex = 1;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.pnlAssociatedExams);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainerTempMac);
            this.splitContainer2.Size = new System.Drawing.Size(348, 400);
            this.splitContainer2.SplitterDistance = 100;
            this.splitContainer2.TabIndex = 0;
            // 
            // pnlAssociatedExams
            // 
            this.pnlAssociatedExams.Controls.Add(this.lstExams);
            this.pnlAssociatedExams.DisplayBackground = true;
            this.pnlAssociatedExams.DisplayGloss = true;
            this.pnlAssociatedExams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAssociatedExams.Font = new System.Drawing.Font("Liberation Sans", 8.5F, System.Drawing.FontStyle.Bold);
            this.pnlAssociatedExams.GroupTitle = "Associated Exams";
            this.pnlAssociatedExams.GroupTitleAutoSize = true;
            this.pnlAssociatedExams.GroupTitleBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.pnlAssociatedExams.GroupTitleBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlAssociatedExams.GroupTitleColorNormal = System.Drawing.Color.FromArgb(141, 176, 187);
            this.pnlAssociatedExams.GroupTitleCornerRadius = 3;
            this.pnlAssociatedExams.GroupTitleDisplayGloss = true;
            this.pnlAssociatedExams.GroupTitleDisplayType = ZaldeTia.GroupTitleType.Normal;
            this.pnlAssociatedExams.GroupTitleDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.pnlAssociatedExams.GroupTitleDropShadowDepth = 3;
            this.pnlAssociatedExams.GroupTitleIndent = 5;
            this.pnlAssociatedExams.GroupTitlePadding = new System.Windows.Forms.Padding(2, 0, 0, 2);
            this.pnlAssociatedExams.GroupTitlePanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.pnlAssociatedExams.GroupTitleTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlAssociatedExams.HighlightOnHover = false;
            this.pnlAssociatedExams.Location = new System.Drawing.Point(0, 0);
            this.pnlAssociatedExams.Name = "pnlAssociatedExams";
            this.pnlAssociatedExams.PaddingClientArea = new System.Windows.Forms.Padding(6, 6, 6, 2);
            this.pnlAssociatedExams.PanelBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.pnlAssociatedExams.PanelBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlAssociatedExams.PanelCornerRadius = 3;
            this.pnlAssociatedExams.PanelDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.pnlAssociatedExams.PanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.pnlAssociatedExams.PanelDropShadowDepth = 3;
            this.pnlAssociatedExams.ShowGroupTitleOnly = false;
            this.pnlAssociatedExams.Size = new System.Drawing.Size(348, 100);
            this.pnlAssociatedExams.TabIndex = 0;
            // 
            // lstExams
            // 
            this.lstExams.BackColor = System.Drawing.Color.Transparent;
            this.lstExams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstExams.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8.5F);
            this.lstExams.Location = new System.Drawing.Point(6, 20);
            this.lstExams.Name = "lstExams";
            this.lstExams.Size = new System.Drawing.Size(336, 76);
            this.lstExams.TabIndex = 0;
            this.lstExams.ItemCheckedChanged += new ZaldeTia.CheckedListBoxCtrl.ItemCheckedChangedEventHandler(this.lstExams_ItemCheckedChanged);
            // 
            // splitContainerTempMac
            // 
            this.splitContainerTempMac.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerTempMac.Location = new System.Drawing.Point(0, 0);
            this.splitContainerTempMac.Name = "splitContainerTempMac";
            this.splitContainerTempMac.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerTempMac.Panel1
            // 
            this.splitContainerTempMac.Panel1.Controls.Add(this.pnlDocumentModels);
            // 
            // splitContainerTempMac.Panel2
            // 
            this.splitContainerTempMac.Panel2.Controls.Add(this.pnlMacros);
            this.splitContainerTempMac.Size = new System.Drawing.Size(348, 296);
            this.splitContainerTempMac.SplitterDistance = 148;
            this.splitContainerTempMac.TabIndex = 0;
            // 
            // pnlDocumentModels
            // 
            this.pnlDocumentModels.Controls.Add(this.lbDocumentModels);
            this.pnlDocumentModels.Controls.Add(this.cbShowSharedDMs);
            this.pnlDocumentModels.DisplayBackground = true;
            this.pnlDocumentModels.DisplayGloss = true;
            this.pnlDocumentModels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDocumentModels.Font = new System.Drawing.Font("Liberation Sans", 8.5F, System.Drawing.FontStyle.Bold);
            this.pnlDocumentModels.GroupTitle = "Templates";
            this.pnlDocumentModels.GroupTitleAutoSize = true;
            this.pnlDocumentModels.GroupTitleBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.pnlDocumentModels.GroupTitleBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlDocumentModels.GroupTitleColorNormal = System.Drawing.Color.FromArgb(141, 176, 187);
            this.pnlDocumentModels.GroupTitleCornerRadius = 3;
            this.pnlDocumentModels.GroupTitleDisplayGloss = true;
            this.pnlDocumentModels.GroupTitleDisplayType = ZaldeTia.GroupTitleType.Normal;
            this.pnlDocumentModels.GroupTitleDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.pnlDocumentModels.GroupTitleDropShadowDepth = 3;
            this.pnlDocumentModels.GroupTitleIndent = 5;
            this.pnlDocumentModels.GroupTitlePadding = new System.Windows.Forms.Padding(2, 0, 0, 2);
            this.pnlDocumentModels.GroupTitlePanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.pnlDocumentModels.GroupTitleTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlDocumentModels.HighlightOnHover = false;
            this.pnlDocumentModels.Location = new System.Drawing.Point(0, 0);
            this.pnlDocumentModels.Name = "pnlDocumentModels";
            this.pnlDocumentModels.PaddingClientArea = new System.Windows.Forms.Padding(6, 6, 6, 2);
            this.pnlDocumentModels.PanelBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.pnlDocumentModels.PanelBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlDocumentModels.PanelCornerRadius = 3;
            this.pnlDocumentModels.PanelDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.pnlDocumentModels.PanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.pnlDocumentModels.PanelDropShadowDepth = 3;
            this.pnlDocumentModels.ShowGroupTitleOnly = false;
            this.pnlDocumentModels.Size = new System.Drawing.Size(348, 148);
            this.pnlDocumentModels.TabIndex = 0;
            // 
            // cbShowSharedDMs
            // 
            this.cbShowSharedDMs.BackColor = System.Drawing.Color.Transparent;
            this.cbShowSharedDMs.Checked = false;
            this.cbShowSharedDMs.CheckWithGradient = true;
            this.cbShowSharedDMs.ColorCheckFore = System.Drawing.Color.FromArgb(200, System.Drawing.Color.Maroon);
            this.cbShowSharedDMs.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbShowSharedDMs.DropShadow = true;
            this.cbShowSharedDMs.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
            this.cbShowSharedDMs.Location = new System.Drawing.Point(6, 20);
            this.cbShowSharedDMs.Name = "cbShowSharedDMs";
            this.cbShowSharedDMs.Size = new System.Drawing.Size(336, 20);
            this.cbShowSharedDMs.TabIndex = 0;
            this.cbShowSharedDMs.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbShowSharedDMs.TextLabel = "Show shared";
            this.cbShowSharedDMs.CheckedChanged += new ZaldeTia.CheckBoxCtrl.CheckedChangedEventHandler(this.cbShowSharedDMs_CheckedChanged);
            // 
            // lbDocumentModels
            // 
            this.lbDocumentModels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbDocumentModels.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8.5F);
            this.lbDocumentModels.HeadersVisible = false;
            this.lbDocumentModels.Location = new System.Drawing.Point(6, 40);
            this.lbDocumentModels.MultiSelect = false;
            this.lbDocumentModels.Name = "lbDocumentModels";
            this.lbDocumentModels.Size = new System.Drawing.Size(336, 104);
            this.lbDocumentModels.TabIndex = 1;
            this.lbDocumentModels.DoubleClick += new System.EventHandler(this.lbDocumentModels_DoubleClick);
            // 
            // pnlMacros
            // 
            this.pnlMacros.Controls.Add(this.lbMacros);
            this.pnlMacros.Controls.Add(this.cbShowSharedMacros);
            this.pnlMacros.DisplayBackground = true;
            this.pnlMacros.DisplayGloss = true;
            this.pnlMacros.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMacros.Font = new System.Drawing.Font("Liberation Sans", 8.5F, System.Drawing.FontStyle.Bold);
            this.pnlMacros.GroupTitle = "Macros";
            this.pnlMacros.GroupTitleAutoSize = true;
            this.pnlMacros.GroupTitleBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.pnlMacros.GroupTitleBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlMacros.GroupTitleColorNormal = System.Drawing.Color.FromArgb(141, 176, 187);
            this.pnlMacros.GroupTitleCornerRadius = 3;
            this.pnlMacros.GroupTitleDisplayGloss = true;
            this.pnlMacros.GroupTitleDisplayType = ZaldeTia.GroupTitleType.Normal;
            this.pnlMacros.GroupTitleDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.pnlMacros.GroupTitleDropShadowDepth = 3;
            this.pnlMacros.GroupTitleIndent = 5;
            this.pnlMacros.GroupTitlePadding = new System.Windows.Forms.Padding(2, 0, 0, 2);
            this.pnlMacros.GroupTitlePanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.pnlMacros.GroupTitleTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlMacros.HighlightOnHover = false;
            this.pnlMacros.Location = new System.Drawing.Point(0, 0);
            this.pnlMacros.Name = "pnlMacros";
            this.pnlMacros.PaddingClientArea = new System.Windows.Forms.Padding(6, 6, 6, 2);
            this.pnlMacros.PanelBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.pnlMacros.PanelBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlMacros.PanelCornerRadius = 3;
            this.pnlMacros.PanelDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.pnlMacros.PanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.pnlMacros.PanelDropShadowDepth = 3;
            this.pnlMacros.ShowGroupTitleOnly = false;
            this.pnlMacros.Size = new System.Drawing.Size(348, 144);
            this.pnlMacros.TabIndex = 0;
            // 
            // cbShowSharedMacros
            // 
            this.cbShowSharedMacros.BackColor = System.Drawing.Color.Transparent;
            this.cbShowSharedMacros.Checked = false;
            this.cbShowSharedMacros.CheckWithGradient = true;
            this.cbShowSharedMacros.ColorCheckFore = System.Drawing.Color.FromArgb(200, System.Drawing.Color.Maroon);
            this.cbShowSharedMacros.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbShowSharedMacros.DropShadow = true;
            this.cbShowSharedMacros.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
            this.cbShowSharedMacros.Location = new System.Drawing.Point(6, 20);
            this.cbShowSharedMacros.Name = "cbShowSharedMacros";
            this.cbShowSharedMacros.Size = new System.Drawing.Size(336, 20);
            this.cbShowSharedMacros.TabIndex = 0;
            this.cbShowSharedMacros.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbShowSharedMacros.TextLabel = "Show shared";
            this.cbShowSharedMacros.CheckedChanged += new ZaldeTia.CheckBoxCtrl.CheckedChangedEventHandler(this.cbShowSharedMacros_CheckedChanged);
            // 
            // lbMacros
            // 
            this.lbMacros.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbMacros.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8.5F);
            this.lbMacros.HeadersVisible = false;
            this.lbMacros.Location = new System.Drawing.Point(6, 40);
            this.lbMacros.MultiSelect = false;
            this.lbMacros.Name = "lbMacros";
            this.lbMacros.Size = new System.Drawing.Size(336, 100);
            this.lbMacros.TabIndex = 1;
            this.lbMacros.ContextMenu = this.macroContextMenu;
            this.lbMacros.DoubleClick += new System.EventHandler(this.lbMacros_DoubleClick);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "XML files (*.xml)|*.xml";
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // DictateEditorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this.ClientSize = new System.Drawing.Size(1272, 700);
            this.ControlBox = false;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.pnlRibbonMaster);
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(800, 500);
            this.Name = "DictateEditorView";
            this.Location = new System.Drawing.Point(0, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Editor";
            ((System.ComponentModel.ISupportInitialize)(this._editCtrl)).EndInit();
            this.pnlMacros.ResumeLayout(false);
            this.pnlDocumentModels.ResumeLayout(false);
            this.pnlAssociatedExams.ResumeLayout(false);
            this.pnlNotes.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panelCtrl10.ResumeLayout(false);
            this.panelCtrl4.ResumeLayout(false);
            this.pnlDemographics.ResumeLayout(false);
            this.pnlWindow.ResumeLayout(false);
            this.pnlRecorder.ResumeLayout(false);
            this.pnlTools.ResumeLayout(false);
            this.pnlFormatting.ResumeLayout(false);
            this.pnlClipboard.ResumeLayout(false);
            this.pnlNavigation.ResumeLayout(false);
            this.pnlActions.ResumeLayout(false);
            this.pnlRibbonMaster.ResumeLayout(false);
            this.splitContainerTempMac.Panel1.ResumeLayout(false);
            this.splitContainerTempMac.Panel2.ResumeLayout(false);
            this.splitContainerTempMac.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainerNotes.Panel1.ResumeLayout(false);
            this.splitContainerNotes.Panel2.ResumeLayout(false);
            this.splitContainerNotes.ResumeLayout(false);
            this.splitContainerNotesMisc.Panel1.ResumeLayout(false);
            this.splitContainerNotesMisc.Panel2.ResumeLayout(false);
            this.splitContainerNotesMisc.ResumeLayout(false);
            this.splitContainerInfoMisc.Panel1.ResumeLayout(false);
            this.splitContainerInfoMisc.Panel2.ResumeLayout(false);
            this.splitContainerInfoMisc.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
