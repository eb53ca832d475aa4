using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using EvnoRex.Cds;
using AxEvnoRexEditCtrl2Lib;

using MDW.Properties;

using ZaldeTia;

namespace MDW {
    public class MacroEditor : Form {
        private const string BLANKDOCUMENT =
            "<ClinicalDocument xmlns=\"urn:hl7-org:v3\" xmlns:mm=\"http://welrevan.com/cdaExtensions\" mm:major=\"2\" mm:minor=\"0\"></ClinicalDocument>";

        private Macro _macro;

        private System.ComponentModel.IContainer components;
        private ZaldeTia.PanelCtrl pnlMacro;
        private ZaldeTia.ButtonCtrl btnSave;
        private ZaldeTia.PanelCtrl pnlClipboard;
        private ZaldeTia.ButtonCtrl btnPaste;
        private ZaldeTia.ButtonCtrl btnCopy;
        private ZaldeTia.ButtonCtrl btnCut;
        private ZaldeTia.PanelCtrl pnlFormatting;
        private ZaldeTia.ButtonCtrl btnList;
        private ZaldeTia.ButtonCtrl btnSubSection;
        private ZaldeTia.ButtonCtrl btnSection;
        private ZaldeTia.ButtonCtrl btnUnderline;
        private ZaldeTia.ButtonCtrl btnItalic;
        private ZaldeTia.ButtonCtrl btnBold;
        private ZaldeTia.PanelCtrl panelCtrl2;
        private ZaldeTia.PanelCtrl pnlWindow;
        private ZaldeTia.ButtonCtrl btnExit;
        private AxEvnoRexEditCtrl2Lib.AxCdsEditorCtrl _editCtrl;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private ZaldeTia.PanelCtrl pnlRecorder;
        private ZaldeTia.LabelCtrl lblName;
        private ZaldeTia.LabelCtrl lblSpeechPhrase;
        private System.Windows.Forms.TextBox txtDescription;
        private ZaldeTia.LabelCtrl lblDescription;
        private System.Windows.Forms.TextBox txtSpeechPhrase;
        private System.Windows.Forms.TextBox txtName;
        private ZaldeTia.CheckBoxCtrl cbIsShared;
        private System.Windows.Forms.ToolTip toolTip1;

         #region initialize components
        public MacroEditor(Macro macro, bool canCreateGlobal) {
            InitializeComponent();

            _macro = macro;
            if(_macro == null) {
                _macro = new Macro();
                _macro.Actions = new[] { MacroActions.All, MacroActions.ModifyContent, MacroActions.ModifyDescription, MacroActions.ModifyName, MacroActions.ModifySpeechPhrase };
                if(canCreateGlobal) {
                    _macro.Actions = _macro.Actions.Concat(new[] { MacroActions.ModifyGlobal }).ToArray();
                }
            }
            disableFeatures();

            populateUI();

            localize();
        }

        public MacroEditor(bool canCreateGlobal) {
            InitializeComponent();

            _macro = new Macro();
            
            if(canCreateGlobal) {
                _macro.Actions = new[] {
                    MacroActions.All,
                    MacroActions.ModifyContent,
                    MacroActions.ModifyDescription,
                    MacroActions.ModifyName,
                    MacroActions.ModifySpeechPhrase,
                    MacroActions.ModifyGlobal
                };
            }
            else {
                _macro.Actions = new[] {
                    MacroActions.All,
                    MacroActions.ModifyContent,
                    MacroActions.ModifyDescription,
                    MacroActions.ModifyName,
                    MacroActions.ModifySpeechPhrase
                };
            }

            disableFeatures();

            populateUI();

            localize();
        }
        #endregion

        #region properties
        public Macro Macro {
            get { return _macro; }
        }
        #endregion

        private void localize() {
            btnSave.TextLabel = Localization.MacroEditorWindow.SaveButton;
            toolTip1.SetToolTip(btnSave, Localization.MacroEditorWindow.SaveButtonToolTip);
            pnlMacro.GroupTitle = Localization.MacroEditorWindow.MacroPanel;

            btnCut.TextLabel = Localization.MacroEditorWindow.CutButton;
            toolTip1.SetToolTip(btnCut, Localization.MacroEditorWindow.CutButtonToolTip);
            btnCopy.TextLabel = Localization.MacroEditorWindow.CopyButton;
            toolTip1.SetToolTip(btnCopy, Localization.MacroEditorWindow.CopyButtonToolTip);
            btnPaste.TextLabel = Localization.MacroEditorWindow.PasteButton;
            toolTip1.SetToolTip(btnPaste, Localization.MacroEditorWindow.PasteButtonToolTip);
            pnlClipboard.GroupTitle = Localization.MacroEditorWindow.ClipboardPanel;

            btnBold.TextLabel = Localization.MacroEditorWindow.BoldButton;
            toolTip1.SetToolTip(btnBold, Localization.MacroEditorWindow.BoldButtonToolTip);
            btnItalic.TextLabel = Localization.MacroEditorWindow.ItalicButton;
            toolTip1.SetToolTip(btnItalic, Localization.MacroEditorWindow.ItalicButtonToolTip);
            btnUnderline.TextLabel = Localization.MacroEditorWindow.UnderlineButton;
            toolTip1.SetToolTip(btnUnderline, Localization.MacroEditorWindow.UnderlineButtonToolTip);
            btnSection.TextLabel = Localization.MacroEditorWindow.SectionButton;
            toolTip1.SetToolTip(btnSection, Localization.MacroEditorWindow.SectionButtonToolTip);
            btnSubSection.TextLabel = Localization.MacroEditorWindow.SubSectionButton;
            toolTip1.SetToolTip(btnSubSection, Localization.MacroEditorWindow.SubSectionButtonToolTip);
            btnList.TextLabel = Localization.MacroEditorWindow.ListButton;
            toolTip1.SetToolTip(btnList, Localization.MacroEditorWindow.ListButtonToolTip);
            pnlFormatting.GroupTitle = Localization.MacroEditorWindow.FormattingPanel;

            btnExit.TextLabel = Localization.MacroEditorWindow.ExitButton;
            toolTip1.SetToolTip(btnExit, Localization.MacroEditorWindow.ExitButtonToolTip);
            pnlWindow.GroupTitle = Localization.MacroEditorWindow.WindowPanel;

            lblName.TextLabel = Localization.MacroEditorWindow.NameLabel;
            toolTip1.SetToolTip(txtName, Localization.MacroEditorWindow.NameTextboxToolTip);
            lblSpeechPhrase.TextLabel = Localization.MacroEditorWindow.SpeechPhraseLabel;
            toolTip1.SetToolTip(txtSpeechPhrase, Localization.MacroEditorWindow.SpeechPhraseTextboxToolTip);
            lblDescription.TextLabel = Localization.MacroEditorWindow.DescriptionLabel;
            toolTip1.SetToolTip(txtDescription, Localization.MacroEditorWindow.DescriptionTextboxToolTip);
            cbIsShared.TextLabel = Localization.MacroEditorWindow.ShareCheckbox;
            toolTip1.SetToolTip(cbIsShared, Localization.MacroEditorWindow.ShareCheckboxToolTip);
        }

        private void disableFeatures() {
            // disable this features to the user upon occasions that it is specified
            var features = Workflow.Instance.Visuals.DisabledFeatures;
            if(features != null) {
                if(features.Contains(Features.BoldItalicUnderline)) {
                    btnBold.Enabled = false;
                    btnItalic.Enabled = false;
                    btnUnderline.Enabled = false;
                }
                if(features.Contains(Features.Lists)) {
                    btnList.Enabled = false;
                }
                if(features.Contains(Features.SubSections)) {
                    btnSubSection.Enabled = false;
                }
            }
        }

        #region populateUI
        private void populateUI() {
            _editCtrl.SetRenderStyle("Body", "background-color", "gray");
            _editCtrl.SetRenderStyle("P", "margin", "1em 0");

            //seed document with shell data
            _editCtrl.LoadDocumentSetAsXmlString(BLANKDOCUMENT);

            // if we have already made a macro, it gets loaded in 
            if(!string.IsNullOrEmpty(_macro.Content)) {
                try {
                    var tr = _editCtrl.GetVisibleSelection();
                    tr.InsertCdsFragmentAsXmlString(_macro.Content);
                    tr.GetBegin().MoveTo(tr.GetEnd());
                    tr.Select();
                }
                catch(Exception e) {
                    Console.WriteLine(e.ToString());
                    CentralController.LOG.Warn("failed to load macro into editor as XML, trying plain text");
                    _editCtrl.GetVisibleSelection().ReplaceText(_macro.Content);
                }
            }

            if(macroActionsContains(MacroActions.ModifyContent)) {
                _editCtrl.Editable = true;

                //yes this can be overwritten by global setting, but let's leave it for the XML case
                _editCtrl.SetRenderStyle("div.contentEditor", "backgroundColor", "white");
            }
            else {
                _editCtrl.Editable = false;

                //yes this can be overwritten by global setting, but let's leave it for the XML case
                _editCtrl.SetRenderStyle("div.contentEditor", "backgroundColor", "#C8C8C8");
            }

            txtName.Text = _macro.Name;
            txtName_TextChanged(txtName, EventArgs.Empty);
            txtName.Enabled = macroActionsContains(MacroActions.ModifyName);

            txtSpeechPhrase.Text = _macro.SpeechPhrase;
            txtSpeechPhrase.Enabled = macroActionsContains(MacroActions.ModifySpeechPhrase);

            txtDescription.Text = _macro.Description;
            txtDescription.Enabled = macroActionsContains(MacroActions.ModifyDescription);

            cbIsShared.Checked = _macro.IsShared;
            cbIsShared.Enabled = macroActionsContains(MacroActions.ModifyGlobal);
        }

        private bool macroActionsContains(MacroActions action) {
            if(_macro.Actions != null && _macro.Actions.Length > 0) {
                for(int i = 0;i < _macro.Actions.Length;i++) {
                    if(_macro.Actions[i] == action) {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion

        private void txtName_TextChanged(object sender, EventArgs e) {
            if(string.IsNullOrEmpty(txtName.Text)) {
                btnSave.Enabled = false;
            }
            else {
                btnSave.Enabled = true;
            }
        }

        #region EditorCtrls
        private void btnCut_Click(object sender, EventArgs e) {
            _editCtrl.Cut();
        }
        private void btnCopy_Click(object sender, EventArgs e) {
            _editCtrl.Copy();
        }
        private void btnPaste_Click(object sender, EventArgs e) {
            _editCtrl.Paste();
        }

        private void btnBold_Click(object sender, EventArgs e) {
            _editCtrl.ToggleBold();
        }
        private void btnItalic_Click(object sender, EventArgs e) {
            _editCtrl.ToggleItalic();
        }
        private void btnUnderline_Click(object sender, EventArgs e) {
            _editCtrl.ToggleUnderline();
        }
        private void btnSection_Click(object sender, EventArgs e) {
            _editCtrl.ToggleSection();
        }
        private void btnSubSection_Click(object sender, EventArgs e) {
            _editCtrl.ToggleSubSection();
        }
        private void btnList_Click(object sender, EventArgs e) {
            _editCtrl.ToggleList();
        }
        #endregion 

        #region Macro Save/Exit
        private void btnExit_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.OK;
            _macro.Name = txtName.Text;
            _macro.Description = txtDescription.Text;
            _macro.SpeechPhrase = txtSpeechPhrase.Text;
            _macro.IsShared = cbIsShared.Checked;
            try {
                _editCtrl.SelectAll();

                var tr = _editCtrl.GetVisibleSelection();
                _macro.Content = tr.GetCdsFragmentAsXmlString();
            }
            catch(Exception ex) {
                CentralController.LOG.Error("Failed to get the cds fragment out of the macro editor", ex);
                MessageBox.Show(this, "Failed to extract the macro from the editor", "An Error Occurred", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.Cancel;
            }

            Close();
        }
        #endregion

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MacroEditor));
            this._editCtrl = new AxEvnoRexEditCtrl2Lib.AxCdsEditorCtrl();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panelCtrl2 = new ZaldeTia.PanelCtrl();
            this.pnlMacro = new ZaldeTia.PanelCtrl();
            this.btnSave = new ZaldeTia.ButtonCtrl();
            this.pnlWindow = new ZaldeTia.PanelCtrl();
            this.btnExit = new ZaldeTia.ButtonCtrl();
            this.pnlFormatting = new ZaldeTia.PanelCtrl();
            this.btnList = new ZaldeTia.ButtonCtrl();
            this.btnSubSection = new ZaldeTia.ButtonCtrl();
            this.btnSection = new ZaldeTia.ButtonCtrl();
            this.btnUnderline = new ZaldeTia.ButtonCtrl();
            this.btnItalic = new ZaldeTia.ButtonCtrl();
            this.btnBold = new ZaldeTia.ButtonCtrl();
            this.pnlClipboard = new ZaldeTia.PanelCtrl();
            this.btnPaste = new ZaldeTia.ButtonCtrl();
            this.btnCopy = new ZaldeTia.ButtonCtrl();
            this.btnCut = new ZaldeTia.ButtonCtrl();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.pnlRecorder = new ZaldeTia.PanelCtrl();
            this.cbIsShared = new ZaldeTia.CheckBoxCtrl();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblDescription = new ZaldeTia.LabelCtrl();
            this.txtSpeechPhrase = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new ZaldeTia.LabelCtrl();
            this.lblSpeechPhrase = new ZaldeTia.LabelCtrl();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._editCtrl)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelCtrl2.SuspendLayout();
            this.pnlMacro.SuspendLayout();
            this.pnlWindow.SuspendLayout();
            this.pnlFormatting.SuspendLayout();
            this.pnlClipboard.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.pnlRecorder.SuspendLayout();
            this.SuspendLayout();
            // 
            // _editCtrl
            // 
            this._editCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._editCtrl.Enabled = true;
            this._editCtrl.Location = new System.Drawing.Point(0, 0);
            this._editCtrl.Name = "_editCtrl";
            this._editCtrl.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("_editCtrl.OcxState")));
            this._editCtrl.Size = new System.Drawing.Size(756, 615);
            this._editCtrl.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.panelCtrl2);
            this.splitContainer1.Panel1MinSize = 92;
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1022, 708);
            this.splitContainer1.SplitterDistance = 92;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 10;
            // 
            // panelCtrl2
            // 
            this.panelCtrl2.Controls.Add(this.pnlMacro);
            this.panelCtrl2.Controls.Add(this.pnlWindow);
            this.panelCtrl2.Controls.Add(this.pnlFormatting);
            this.panelCtrl2.Controls.Add(this.pnlClipboard);
            this.panelCtrl2.DisplayBackground = true;
            this.panelCtrl2.DisplayGloss = true;
            this.panelCtrl2.GroupTitle = "";
            this.panelCtrl2.GroupTitleAutoSize = false;
            this.panelCtrl2.GroupTitleBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.panelCtrl2.GroupTitleBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.panelCtrl2.GroupTitleColorChecked = System.Drawing.Color.FromArgb(247, 100, 0);
            this.panelCtrl2.GroupTitleColorCheckedSelected = System.Drawing.Color.FromArgb(246, 169, 62);
            this.panelCtrl2.GroupTitleColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.panelCtrl2.GroupTitleColorNormal = System.Drawing.Color.FromArgb(153, 186, 200);
            this.panelCtrl2.GroupTitleColorPressed = System.Drawing.Color.FromArgb(246, 143, 44);
            this.panelCtrl2.GroupTitleColorSelected = System.Drawing.Color.FromArgb(255, 214, 65);
            this.panelCtrl2.GroupTitleCornerRadius = 3;
            this.panelCtrl2.GroupTitleDisplayGloss = true;
            this.panelCtrl2.GroupTitleDisplayType = ZaldeTia.GroupTitleType.Top;
            this.panelCtrl2.GroupTitleDropShadow = System.Drawing.Color.FromArgb(75, 21, 66, 139);
            this.panelCtrl2.GroupTitleDropShadowDepth = 5;
            this.panelCtrl2.GroupTitleHighlightOnHover = false;
            this.panelCtrl2.GroupTitleIndent = 5;
            this.panelCtrl2.GroupTitlePadding = new System.Windows.Forms.Padding(2, 0, 0, 2);
            this.panelCtrl2.GroupTitlePanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.panelCtrl2.GroupTitlePanelDropShadowDiffuseEdge = true;
            this.panelCtrl2.GroupTitleTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.panelCtrl2.GroupTitleWidth = 50;
            this.panelCtrl2.HighlightOnHover = false;
            this.panelCtrl2.Location = new System.Drawing.Point(0, 0);
            this.panelCtrl2.Name = "panelCtrl2";
            this.panelCtrl2.PaddingClientArea = new System.Windows.Forms.Padding(6);
            this.panelCtrl2.PanelBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.panelCtrl2.PanelBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.panelCtrl2.PanelCornerRadius = 3;
            this.panelCtrl2.PanelDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.panelCtrl2.PanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.panelCtrl2.PanelDropShadowDepth = 0;
            this.panelCtrl2.PanelDropShadowDiffuseEdge = true;
            this.panelCtrl2.ShowGroupTitleOnly = false;
            this.panelCtrl2.Size = new System.Drawing.Size(1023, 92);
            this.panelCtrl2.TabIndex = 8;
            // 
            // pnlMacro
            // 
            this.pnlMacro.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlMacro.BackColor = System.Drawing.Color.Transparent;
            this.pnlMacro.Controls.Add(this.btnSave);
            this.pnlMacro.DisplayBackground = true;
            this.pnlMacro.DisplayGloss = true;
            this.pnlMacro.Font = new System.Drawing.Font("Liberation Sans", 8.5F, System.Drawing.FontStyle.Bold);
            this.pnlMacro.ForeColor = System.Drawing.Color.FromArgb(40, 74, 170);
            this.pnlMacro.GroupTitle = "Macro";
            this.pnlMacro.GroupTitleAutoSize = false;
            this.pnlMacro.GroupTitleBgColor1 = System.Drawing.Color.FromArgb(194, 217, 240);
            this.pnlMacro.GroupTitleBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlMacro.GroupTitleColorChecked = System.Drawing.Color.FromArgb(247, 100, 0);
            this.pnlMacro.GroupTitleColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 67);
            this.pnlMacro.GroupTitleColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.pnlMacro.GroupTitleColorNormal = System.Drawing.Color.FromArgb(141, 176, 187);
            this.pnlMacro.GroupTitleColorPressed = System.Drawing.Color.FromArgb(246, 143, 44);
            this.pnlMacro.GroupTitleColorSelected = System.Drawing.Color.FromArgb(255, 214, 65);
            this.pnlMacro.GroupTitleCornerRadius = 3;
            this.pnlMacro.GroupTitleDisplayGloss = true;
            this.pnlMacro.GroupTitleDisplayType = ZaldeTia.GroupTitleType.Bottom;
            this.pnlMacro.GroupTitleDropShadow = System.Drawing.Color.FromArgb(75, 21, 66, 139);
            this.pnlMacro.GroupTitleDropShadowDepth = 5;
            this.pnlMacro.GroupTitleHighlightOnHover = true;
            this.pnlMacro.GroupTitleIndent = 5;
            this.pnlMacro.GroupTitlePadding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.pnlMacro.GroupTitlePanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.pnlMacro.GroupTitlePanelDropShadowDiffuseEdge = true;
            this.pnlMacro.GroupTitleTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlMacro.GroupTitleWidth = 50;
            this.pnlMacro.HighlightOnHover = false;
            this.pnlMacro.Location = new System.Drawing.Point(4, 4);
            this.pnlMacro.Name = "pnlMacro";
            this.pnlMacro.PaddingClientArea = new System.Windows.Forms.Padding(6);
            this.pnlMacro.PanelBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.pnlMacro.PanelBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlMacro.PanelCornerRadius = 3;
            this.pnlMacro.PanelDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.pnlMacro.PanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.pnlMacro.PanelDropShadowDepth = 0;
            this.pnlMacro.PanelDropShadowDiffuseEdge = true;
            this.pnlMacro.ShowGroupTitleOnly = false;
            this.pnlMacro.Size = new System.Drawing.Size(56, 86);
            this.pnlMacro.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.AlwaysShowBorder = false;
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(1, 254, 254, 254);
            this.btnSave.Checked = false;
            this.btnSave.ColorChecked = System.Drawing.Color.FromArgb(248, 102, 1);
            this.btnSave.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
            this.btnSave.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.btnSave.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 240);
            this.btnSave.ColorPressed = System.Drawing.Color.FromArgb(247, 143, 44);
            this.btnSave.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 69);
            this.btnSave.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
            this.btnSave.FontStyle = ZaldeTia.FontStyle.Normal;
            this.btnSave.ForeColorShadow = System.Drawing.Color.Transparent;
            this.btnSave.Image = Resources.Save32;
            this.btnSave.ImageOrientation = ZaldeTia.Orientation.Top;
            this.btnSave.Location = new System.Drawing.Point(4, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.btnSave.PaddingBetween = 0;
            this.btnSave.Size = new System.Drawing.Size(47, 67);
            this.btnSave.TabIndex = 0;
            this.btnSave.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnSave.TextLabel = "Save";
            this.toolTip1.SetToolTip(this.btnSave, "Save(or create) the current macro");
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // pnlWindow
            // 
            this.pnlWindow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlWindow.BackColor = System.Drawing.Color.Transparent;
            this.pnlWindow.Controls.Add(this.btnExit);
            this.pnlWindow.DisplayBackground = true;
            this.pnlWindow.DisplayGloss = true;
            this.pnlWindow.Font = new System.Drawing.Font("Liberation Sans", 8.5F, System.Drawing.FontStyle.Bold);
            this.pnlWindow.ForeColor = System.Drawing.Color.FromArgb(40, 74, 170);
            this.pnlWindow.GroupTitle = "Window";
            this.pnlWindow.GroupTitleAutoSize = false;
            this.pnlWindow.GroupTitleBgColor1 = System.Drawing.Color.FromArgb(194, 217, 240);
            this.pnlWindow.GroupTitleBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlWindow.GroupTitleColorChecked = System.Drawing.Color.FromArgb(247, 100, 0);
            this.pnlWindow.GroupTitleColorCheckedSelected = System.Drawing.Color.FromArgb(246, 169, 62);
            this.pnlWindow.GroupTitleColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.pnlWindow.GroupTitleColorNormal = System.Drawing.Color.FromArgb(153, 186, 200);
            this.pnlWindow.GroupTitleColorPressed = System.Drawing.Color.FromArgb(246, 143, 44);
            this.pnlWindow.GroupTitleColorSelected = System.Drawing.Color.FromArgb(255, 214, 65);
            this.pnlWindow.GroupTitleCornerRadius = 3;
            this.pnlWindow.GroupTitleDisplayGloss = true;
            this.pnlWindow.GroupTitleDisplayType = ZaldeTia.GroupTitleType.Bottom;
            this.pnlWindow.GroupTitleDropShadow = System.Drawing.Color.FromArgb(75, 21, 66, 139);
            this.pnlWindow.GroupTitleDropShadowDepth = 5;
            this.pnlWindow.GroupTitleHighlightOnHover = true;
            this.pnlWindow.GroupTitleIndent = 5;
            this.pnlWindow.GroupTitlePadding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.pnlWindow.GroupTitlePanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.pnlWindow.GroupTitlePanelDropShadowDiffuseEdge = true;
            this.pnlWindow.GroupTitleTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlWindow.GroupTitleWidth = 50;
            this.pnlWindow.HighlightOnHover = false;
            this.pnlWindow.Location = new System.Drawing.Point(361, 4);
            this.pnlWindow.Name = "pnlWindow";
            this.pnlWindow.PaddingClientArea = new System.Windows.Forms.Padding(6);
            this.pnlWindow.PanelBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.pnlWindow.PanelBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlWindow.PanelCornerRadius = 3;
            this.pnlWindow.PanelDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.pnlWindow.PanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.pnlWindow.PanelDropShadowDepth = 0;
            this.pnlWindow.PanelDropShadowDiffuseEdge = true;
            this.pnlWindow.ShowGroupTitleOnly = false;
            this.pnlWindow.Size = new System.Drawing.Size(60, 86);
            this.pnlWindow.TabIndex = 3;
            // 
            // btnExit
            // 
            this.btnExit.AlwaysShowBorder = false;
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(1, 254, 254, 254);
            this.btnExit.Checked = false;
            this.btnExit.ColorChecked = System.Drawing.Color.FromArgb(249, 102, 1);
            this.btnExit.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
            this.btnExit.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.btnExit.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 241);
            this.btnExit.ColorPressed = System.Drawing.Color.FromArgb(248, 143, 44);
            this.btnExit.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 70);
            this.btnExit.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
            this.btnExit.FontStyle = ZaldeTia.FontStyle.Normal;
            this.btnExit.ForeColorShadow = System.Drawing.Color.Transparent;
            this.btnExit.Image = Resources.exit32;
            this.btnExit.ImageOrientation = ZaldeTia.Orientation.Top;
            this.btnExit.Location = new System.Drawing.Point(6, 2);
            this.btnExit.Name = "btnExit";
            this.btnExit.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.btnExit.PaddingBetween = 4;
            this.btnExit.Size = new System.Drawing.Size(47, 67);
            this.btnExit.TabIndex = 0;
            this.btnExit.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExit.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnExit.TextLabel = "Exit";
            this.toolTip1.SetToolTip(this.btnExit, "Close the window without saving");
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // pnlFormatting
            // 
            this.pnlFormatting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlFormatting.BackColor = System.Drawing.Color.Transparent;
            this.pnlFormatting.Controls.Add(this.btnList);
            this.pnlFormatting.Controls.Add(this.btnSubSection);
            this.pnlFormatting.Controls.Add(this.btnSection);
            this.pnlFormatting.Controls.Add(this.btnUnderline);
            this.pnlFormatting.Controls.Add(this.btnItalic);
            this.pnlFormatting.Controls.Add(this.btnBold);
            this.pnlFormatting.DisplayBackground = true;
            this.pnlFormatting.DisplayGloss = true;
            this.pnlFormatting.Font = new System.Drawing.Font("Liberation Sans", 8.5F, System.Drawing.FontStyle.Bold);
            this.pnlFormatting.ForeColor = System.Drawing.Color.FromArgb(40, 74, 170);
            this.pnlFormatting.GroupTitle = "Formatting";
            this.pnlFormatting.GroupTitleAutoSize = false;
            this.pnlFormatting.GroupTitleBgColor1 = System.Drawing.Color.FromArgb(194, 217, 240);
            this.pnlFormatting.GroupTitleBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlFormatting.GroupTitleColorChecked = System.Drawing.Color.FromArgb(247, 100, 0);
            this.pnlFormatting.GroupTitleColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 67);
            this.pnlFormatting.GroupTitleColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.pnlFormatting.GroupTitleColorNormal = System.Drawing.Color.FromArgb(141, 176, 187);
            this.pnlFormatting.GroupTitleColorPressed = System.Drawing.Color.FromArgb(246, 143, 44);
            this.pnlFormatting.GroupTitleColorSelected = System.Drawing.Color.FromArgb(255, 214, 65);
            this.pnlFormatting.GroupTitleCornerRadius = 3;
            this.pnlFormatting.GroupTitleDisplayGloss = true;
            this.pnlFormatting.GroupTitleDisplayType = ZaldeTia.GroupTitleType.Bottom;
            this.pnlFormatting.GroupTitleDropShadow = System.Drawing.Color.FromArgb(75, 21, 66, 139);
            this.pnlFormatting.GroupTitleDropShadowDepth = 5;
            this.pnlFormatting.GroupTitleHighlightOnHover = true;
            this.pnlFormatting.GroupTitleIndent = 5;
            this.pnlFormatting.GroupTitlePadding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.pnlFormatting.GroupTitlePanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.pnlFormatting.GroupTitlePanelDropShadowDiffuseEdge = true;
            this.pnlFormatting.GroupTitleTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlFormatting.GroupTitleWidth = 50;
            this.pnlFormatting.HighlightOnHover = false;
            this.pnlFormatting.Location = new System.Drawing.Point(129, 4);
            this.pnlFormatting.Name = "pnlFormatting";
            this.pnlFormatting.PaddingClientArea = new System.Windows.Forms.Padding(6);
            this.pnlFormatting.PanelBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.pnlFormatting.PanelBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlFormatting.PanelCornerRadius = 3;
            this.pnlFormatting.PanelDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.pnlFormatting.PanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.pnlFormatting.PanelDropShadowDepth = 0;
            this.pnlFormatting.PanelDropShadowDiffuseEdge = true;
            this.pnlFormatting.ShowGroupTitleOnly = false;
            this.pnlFormatting.Size = new System.Drawing.Size(230, 86);
            this.pnlFormatting.TabIndex = 2;
            // 
            // btnList
            // 
            this.btnList.AlwaysShowBorder = false;
            this.btnList.BackColor = System.Drawing.Color.Transparent;
            this.btnList.Checked = false;
            this.btnList.ColorChecked = System.Drawing.Color.FromArgb(248, 102, 1);
            this.btnList.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
            this.btnList.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.btnList.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 240);
            this.btnList.ColorPressed = System.Drawing.Color.FromArgb(247, 143, 44);
            this.btnList.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 69);
            this.btnList.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
            this.btnList.FontStyle = ZaldeTia.FontStyle.Normal;
            this.btnList.ForeColorShadow = System.Drawing.Color.Transparent;
            this.btnList.Image = Resources.List16;
            this.btnList.ImageOrientation = ZaldeTia.Orientation.Left;
            this.btnList.Location = new System.Drawing.Point(138, 37);
            this.btnList.Name = "btnList";
            this.btnList.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.btnList.PaddingBetween = 4;
            this.btnList.Size = new System.Drawing.Size(84, 21);
            this.btnList.TabIndex = 5;
            this.btnList.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnList.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnList.TextLabel = "List";
            this.toolTip1.SetToolTip(this.btnList, "Insert a CDA List into the Editor (If you have text highlighted then it will become the first list Item");
            this.btnList.Click += new System.EventHandler(this.btnList_Click);
            // 
            // btnSubSection
            // 
            this.btnSubSection.AlwaysShowBorder = false;
            this.btnSubSection.BackColor = System.Drawing.Color.Transparent;
            this.btnSubSection.Checked = false;
            this.btnSubSection.ColorChecked = System.Drawing.Color.FromArgb(248, 102, 1);
            this.btnSubSection.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
            this.btnSubSection.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.btnSubSection.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 240);
            this.btnSubSection.ColorPressed = System.Drawing.Color.FromArgb(247, 143, 44);
            this.btnSubSection.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 69);
            this.btnSubSection.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
            this.btnSubSection.FontStyle = ZaldeTia.FontStyle.Normal;
            this.btnSubSection.ForeColorShadow = System.Drawing.Color.Transparent;
            this.btnSubSection.Image = Resources.SubSection16;
            this.btnSubSection.ImageOrientation = ZaldeTia.Orientation.Left;
            this.btnSubSection.Location = new System.Drawing.Point(138, 13);
            this.btnSubSection.Name = "btnSubSection";
            this.btnSubSection.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.btnSubSection.PaddingBetween = 4;
            this.btnSubSection.Size = new System.Drawing.Size(84, 21);
            this.btnSubSection.TabIndex = 4;
            this.btnSubSection.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSubSection.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnSubSection.TextLabel = "SubSection";
            this.toolTip1.SetToolTip(this.btnSubSection, "Insert a CDA SubSection into the Editor (if you have text highlighted then it will become the SubSection's title)");
            this.btnSubSection.Click += new System.EventHandler(this.btnSubSection_Click);
            // 
            // btnSection
            // 
            this.btnSection.AlwaysShowBorder = false;
            this.btnSection.BackColor = System.Drawing.Color.Transparent;
            this.btnSection.Checked = false;
            this.btnSection.ColorChecked = System.Drawing.Color.FromArgb(248, 102, 1);
            this.btnSection.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
            this.btnSection.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.btnSection.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 240);
            this.btnSection.ColorPressed = System.Drawing.Color.FromArgb(247, 143, 44);
            this.btnSection.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 69);
            this.btnSection.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
            this.btnSection.FontStyle = ZaldeTia.FontStyle.Normal;
            this.btnSection.ForeColorShadow = System.Drawing.Color.Transparent;
            this.btnSection.Image = Resources.Section32;
            this.btnSection.ImageOrientation = ZaldeTia.Orientation.Top;
            this.btnSection.Location = new System.Drawing.Point(85, 2);
            this.btnSection.Name = "btnSection";
            this.btnSection.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.btnSection.PaddingBetween = 0;
            this.btnSection.Size = new System.Drawing.Size(47, 67);
            this.btnSection.TabIndex = 3;
            this.btnSection.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSection.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnSection.TextLabel = "Section";
            this.toolTip1.SetToolTip(this.btnSection, "Insert a CDA Section into the Editor (if you have text highlighted then it will become the section's title)");
            this.btnSection.Click += new System.EventHandler(this.btnSection_Click);
            // 
            // btnUnderline
            // 
            this.btnUnderline.AlwaysShowBorder = false;
            this.btnUnderline.BackColor = System.Drawing.Color.Transparent;
            this.btnUnderline.Checked = false;
            this.btnUnderline.ColorChecked = System.Drawing.Color.FromArgb(248, 102, 1);
            this.btnUnderline.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
            this.btnUnderline.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.btnUnderline.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 240);
            this.btnUnderline.ColorPressed = System.Drawing.Color.FromArgb(247, 143, 44);
            this.btnUnderline.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 69);
            this.btnUnderline.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
            this.btnUnderline.FontStyle = ZaldeTia.FontStyle.Normal;
            this.btnUnderline.ForeColorShadow = System.Drawing.Color.Transparent;
            this.btnUnderline.Image = Resources.Underline16;
            this.btnUnderline.ImageOrientation = ZaldeTia.Orientation.Left;
            this.btnUnderline.Location = new System.Drawing.Point(4, 47);
            this.btnUnderline.Name = "btnUnderline";
            this.btnUnderline.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.btnUnderline.PaddingBetween = 4;
            this.btnUnderline.Size = new System.Drawing.Size(77, 21);
            this.btnUnderline.TabIndex = 2;
            this.btnUnderline.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUnderline.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnUnderline.TextLabel = "Underline";
            this.toolTip1.SetToolTip(this.btnUnderline, "Apply Underline textual formatting");
            this.btnUnderline.Click += new System.EventHandler(this.btnUnderline_Click);
            // 
            // btnItalic
            // 
            this.btnItalic.AlwaysShowBorder = false;
            this.btnItalic.BackColor = System.Drawing.Color.Transparent;
            this.btnItalic.Checked = false;
            this.btnItalic.ColorChecked = System.Drawing.Color.FromArgb(248, 102, 1);
            this.btnItalic.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
            this.btnItalic.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.btnItalic.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 240);
            this.btnItalic.ColorPressed = System.Drawing.Color.FromArgb(247, 143, 44);
            this.btnItalic.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 69);
            this.btnItalic.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
            this.btnItalic.FontStyle = ZaldeTia.FontStyle.Normal;
            this.btnItalic.ForeColorShadow = System.Drawing.Color.Transparent;
            this.btnItalic.Image = Resources.Italic16;
            this.btnItalic.ImageOrientation = ZaldeTia.Orientation.Left;
            this.btnItalic.Location = new System.Drawing.Point(4, 25);
            this.btnItalic.Name = "btnItalic";
            this.btnItalic.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.btnItalic.PaddingBetween = 4;
            this.btnItalic.Size = new System.Drawing.Size(77, 21);
            this.btnItalic.TabIndex = 1;
            this.btnItalic.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnItalic.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnItalic.TextLabel = "Italic";
            this.toolTip1.SetToolTip(this.btnItalic, "Apply Italic textual formatting");
            this.btnItalic.Click += new System.EventHandler(this.btnItalic_Click);
            // 
            // btnBold
            // 
            this.btnBold.AlwaysShowBorder = false;
            this.btnBold.BackColor = System.Drawing.Color.Transparent;
            this.btnBold.Checked = false;
            this.btnBold.ColorChecked = System.Drawing.Color.FromArgb(248, 102, 1);
            this.btnBold.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
            this.btnBold.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.btnBold.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 240);
            this.btnBold.ColorPressed = System.Drawing.Color.FromArgb(247, 143, 44);
            this.btnBold.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 69);
            this.btnBold.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
            this.btnBold.FontStyle = ZaldeTia.FontStyle.Normal;
            this.btnBold.ForeColorShadow = System.Drawing.Color.Transparent;
            this.btnBold.Image = Resources.Bold16;
            this.btnBold.ImageOrientation = ZaldeTia.Orientation.Left;
            this.btnBold.Location = new System.Drawing.Point(4, 3);
            this.btnBold.Name = "btnBold";
            this.btnBold.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.btnBold.PaddingBetween = 4;
            this.btnBold.Size = new System.Drawing.Size(77, 21);
            this.btnBold.TabIndex = 0;
            this.btnBold.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBold.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnBold.TextLabel = "Bold";
            this.toolTip1.SetToolTip(this.btnBold, "Apply Bold textual formatting");
            this.btnBold.Click += new System.EventHandler(this.btnBold_Click);
            // 
            // pnlClipboard
            // 
            this.pnlClipboard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlClipboard.BackColor = System.Drawing.Color.Transparent;
            this.pnlClipboard.Controls.Add(this.btnPaste);
            this.pnlClipboard.Controls.Add(this.btnCopy);
            this.pnlClipboard.Controls.Add(this.btnCut);
            this.pnlClipboard.DisplayBackground = true;
            this.pnlClipboard.DisplayGloss = true;
            this.pnlClipboard.Font = new System.Drawing.Font("Liberation Sans", 8.5F, System.Drawing.FontStyle.Bold);
            this.pnlClipboard.ForeColor = System.Drawing.Color.FromArgb(40, 74, 170);
            this.pnlClipboard.GroupTitle = "Clipboard";
            this.pnlClipboard.GroupTitleAutoSize = false;
            this.pnlClipboard.GroupTitleBgColor1 = System.Drawing.Color.FromArgb(194, 217, 240);
            this.pnlClipboard.GroupTitleBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlClipboard.GroupTitleColorChecked = System.Drawing.Color.FromArgb(247, 100, 0);
            this.pnlClipboard.GroupTitleColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 67);
            this.pnlClipboard.GroupTitleColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.pnlClipboard.GroupTitleColorNormal = System.Drawing.Color.FromArgb(141, 176, 187);
            this.pnlClipboard.GroupTitleColorPressed = System.Drawing.Color.FromArgb(246, 143, 44);
            this.pnlClipboard.GroupTitleColorSelected = System.Drawing.Color.FromArgb(255, 214, 65);
            this.pnlClipboard.GroupTitleCornerRadius = 3;
            this.pnlClipboard.GroupTitleDisplayGloss = true;
            this.pnlClipboard.GroupTitleDisplayType = ZaldeTia.GroupTitleType.Bottom;
            this.pnlClipboard.GroupTitleDropShadow = System.Drawing.Color.FromArgb(75, 21, 66, 139);
            this.pnlClipboard.GroupTitleDropShadowDepth = 5;
            this.pnlClipboard.GroupTitleHighlightOnHover = true;
            this.pnlClipboard.GroupTitleIndent = 5;
            this.pnlClipboard.GroupTitlePadding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.pnlClipboard.GroupTitlePanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.pnlClipboard.GroupTitlePanelDropShadowDiffuseEdge = true;
            this.pnlClipboard.GroupTitleTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlClipboard.GroupTitleWidth = 50;
            this.pnlClipboard.HighlightOnHover = false;
            this.pnlClipboard.Location = new System.Drawing.Point(62, 4);
            this.pnlClipboard.Name = "pnlClipboard";
            this.pnlClipboard.PaddingClientArea = new System.Windows.Forms.Padding(6);
            this.pnlClipboard.PanelBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.pnlClipboard.PanelBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlClipboard.PanelCornerRadius = 3;
            this.pnlClipboard.PanelDropShadow = System.Drawing.Color.FromArgb(50, 21, 66, 139);
            this.pnlClipboard.PanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.pnlClipboard.PanelDropShadowDepth = 0;
            this.pnlClipboard.PanelDropShadowDiffuseEdge = true;
            this.pnlClipboard.ShowGroupTitleOnly = false;
            this.pnlClipboard.Size = new System.Drawing.Size(65, 86);
            this.pnlClipboard.TabIndex = 1;
            // 
            // btnPaste
            // 
            this.btnPaste.AlwaysShowBorder = false;
            this.btnPaste.BackColor = System.Drawing.Color.Transparent;
            this.btnPaste.Checked = false;
            this.btnPaste.ColorChecked = System.Drawing.Color.FromArgb(248, 102, 1);
            this.btnPaste.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
            this.btnPaste.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.btnPaste.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 240);
            this.btnPaste.ColorPressed = System.Drawing.Color.FromArgb(247, 143, 44);
            this.btnPaste.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 69);
            this.btnPaste.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
            this.btnPaste.FontStyle = ZaldeTia.FontStyle.Normal;
            this.btnPaste.ForeColorShadow = System.Drawing.Color.Transparent;
            this.btnPaste.Image = Resources.Paste16;
            this.btnPaste.ImageOrientation = ZaldeTia.Orientation.Left;
            this.btnPaste.Location = new System.Drawing.Point(5, 46);
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.btnPaste.PaddingBetween = 4;
            this.btnPaste.Size = new System.Drawing.Size(59, 21);
            this.btnPaste.TabIndex = 1;
            this.btnPaste.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPaste.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnPaste.TextLabel = "Paste";
            this.toolTip1.SetToolTip(this.btnPaste, "Clipboard Paste");
            this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.AlwaysShowBorder = false;
            this.btnCopy.BackColor = System.Drawing.Color.Transparent;
            this.btnCopy.Checked = false;
            this.btnCopy.ColorChecked = System.Drawing.Color.FromArgb(248, 102, 1);
            this.btnCopy.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
            this.btnCopy.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.btnCopy.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 240);
            this.btnCopy.ColorPressed = System.Drawing.Color.FromArgb(247, 143, 44);
            this.btnCopy.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 69);
            this.btnCopy.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
            this.btnCopy.FontStyle = ZaldeTia.FontStyle.Normal;
            this.btnCopy.ForeColorShadow = System.Drawing.Color.Transparent;
            this.btnCopy.Image = Resources.Copy16;
            this.btnCopy.ImageOrientation = ZaldeTia.Orientation.Left;
            this.btnCopy.Location = new System.Drawing.Point(5, 24);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.btnCopy.PaddingBetween = 4;
            this.btnCopy.Size = new System.Drawing.Size(59, 21);
            this.btnCopy.TabIndex = 0;
            this.btnCopy.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCopy.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnCopy.TextLabel = "Copy";
            this.toolTip1.SetToolTip(this.btnCopy, "Clipboard Copy");
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnCut
            // 
            this.btnCut.AlwaysShowBorder = false;
            this.btnCut.BackColor = System.Drawing.Color.Transparent;
            this.btnCut.Checked = false;
            this.btnCut.ColorChecked = System.Drawing.Color.FromArgb(248, 102, 1);
            this.btnCut.ColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 69);
            this.btnCut.ColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.btnCut.ColorNormal = System.Drawing.Color.FromArgb(193, 213, 240);
            this.btnCut.ColorPressed = System.Drawing.Color.FromArgb(247, 143, 44);
            this.btnCut.ColorSelected = System.Drawing.Color.FromArgb(255, 214, 69);
            this.btnCut.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8F);
            this.btnCut.FontStyle = ZaldeTia.FontStyle.Normal;
            this.btnCut.ForeColorShadow = System.Drawing.Color.Transparent;
            this.btnCut.Image = Resources.cut16;
            this.btnCut.ImageOrientation = ZaldeTia.Orientation.Left;
            this.btnCut.Location = new System.Drawing.Point(5, 2);
            this.btnCut.Name = "btnCut";
            this.btnCut.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.btnCut.PaddingBetween = 4;
            this.btnCut.Size = new System.Drawing.Size(59, 21);
            this.btnCut.TabIndex = 8;
            this.btnCut.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCut.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.btnCut.TextLabel = "Cut";
            this.toolTip1.SetToolTip(this.btnCut, "Clipboard Cut");
            this.btnCut.Click += new System.EventHandler(this.btnCut_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this._editCtrl);
            this.splitContainer2.Panel2.Controls.Add(this.pnlRecorder);
            this.splitContainer2.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 4, 4);
            this.splitContainer2.Size = new System.Drawing.Size(1022, 615);
            this.splitContainer2.SplitterDistance = 756;
            this.splitContainer2.TabIndex = 0;
            // 
            // pnlRecorder
            // 
            this.pnlRecorder.Controls.Add(this.cbIsShared);
            this.pnlRecorder.Controls.Add(this.txtDescription);
            this.pnlRecorder.Controls.Add(this.lblDescription);
            this.pnlRecorder.Controls.Add(this.txtSpeechPhrase);
            this.pnlRecorder.Controls.Add(this.txtName);
            this.pnlRecorder.Controls.Add(this.lblName);
            this.pnlRecorder.Controls.Add(this.lblSpeechPhrase);
            this.pnlRecorder.DisplayBackground = true;
            this.pnlRecorder.DisplayGloss = false;
            this.pnlRecorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRecorder.GroupTitle = "";
            this.pnlRecorder.GroupTitleAutoSize = false;
            this.pnlRecorder.GroupTitleBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.pnlRecorder.GroupTitleBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlRecorder.GroupTitleColorChecked = System.Drawing.Color.FromArgb(247, 100, 0);
            this.pnlRecorder.GroupTitleColorCheckedSelected = System.Drawing.Color.FromArgb(249, 170, 67);
            this.pnlRecorder.GroupTitleColorDisabled = System.Drawing.Color.FromArgb(224, 228, 232);
            this.pnlRecorder.GroupTitleColorNormal = System.Drawing.Color.FromArgb(141, 176, 187);
            this.pnlRecorder.GroupTitleColorPressed = System.Drawing.Color.FromArgb(246, 143, 44);
            this.pnlRecorder.GroupTitleColorSelected = System.Drawing.Color.FromArgb(255, 214, 65);
            this.pnlRecorder.GroupTitleCornerRadius = 3;
            this.pnlRecorder.GroupTitleDisplayGloss = true;
            this.pnlRecorder.GroupTitleDisplayType = ZaldeTia.GroupTitleType.Top;
            this.pnlRecorder.GroupTitleDropShadow = System.Drawing.Color.FromArgb(75, 21, 66, 139);
            this.pnlRecorder.GroupTitleDropShadowDepth = 5;
            this.pnlRecorder.GroupTitleHighlightOnHover = false;
            this.pnlRecorder.GroupTitleIndent = 5;
            this.pnlRecorder.GroupTitlePadding = new System.Windows.Forms.Padding(2, 0, 0, 2);
            this.pnlRecorder.GroupTitlePanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomRight;
            this.pnlRecorder.GroupTitlePanelDropShadowDiffuseEdge = true;
            this.pnlRecorder.GroupTitleTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlRecorder.GroupTitleWidth = 50;
            this.pnlRecorder.HighlightOnHover = false;
            this.pnlRecorder.Location = new System.Drawing.Point(0, 0);
            this.pnlRecorder.Name = "pnlRecorder";
            this.pnlRecorder.PaddingClientArea = new System.Windows.Forms.Padding(6);
            this.pnlRecorder.PanelBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
            this.pnlRecorder.PanelBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
            this.pnlRecorder.PanelCornerRadius = 3;
            this.pnlRecorder.PanelDropShadow = System.Drawing.Color.FromArgb(200, 255, 255, 255);
            this.pnlRecorder.PanelDropShadowCorner = ZaldeTia.ShadowCorner.TopLeft;
            this.pnlRecorder.PanelDropShadowDepth = 2;
            this.pnlRecorder.PanelDropShadowDiffuseEdge = true;
            this.pnlRecorder.ShowGroupTitleOnly = false;
            this.pnlRecorder.Size = new System.Drawing.Size(258, 611);
            this.pnlRecorder.TabIndex = 2;
            // 
            // cbIsShared
            // 
            this.cbIsShared.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbIsShared.BackColor = System.Drawing.Color.Transparent;
            this.cbIsShared.CheckBoxWidth = 12;
            this.cbIsShared.Checked = false;
            this.cbIsShared.CheckWithGradient = true;
            this.cbIsShared.ColorBackground1 = System.Drawing.Color.FromArgb(125, 200, 217, 237);
            this.cbIsShared.ColorBackground2 = System.Drawing.Color.FromArgb(75, 231, 242, 255);
            this.cbIsShared.ColorBorderDark = System.Drawing.Color.FromArgb(100, 21, 66, 139);
            this.cbIsShared.ColorBorderLight = System.Drawing.Color.FromArgb(175, 231, 242, 255);
            this.cbIsShared.ColorCheckFore = System.Drawing.Color.FromArgb(200, 139, 0, 0);
            this.cbIsShared.ColorCheckShadow = System.Drawing.Color.FromArgb(100, 150, 150, 150);
            this.cbIsShared.ColorDropShadow = System.Drawing.Color.FromArgb(75, 21, 66, 139);
            this.cbIsShared.DropShadow = false;
            this.cbIsShared.EntireControlCheckable = true;
            this.cbIsShared.Font = new System.Drawing.Font("Droid Sans", 8.25F);
            this.cbIsShared.Location = new System.Drawing.Point(12, 584);
            this.cbIsShared.Name = "cbIsShared";
            this.cbIsShared.PaddingBetween = 4;
            this.cbIsShared.PaddingCheckFromWall = 2;
            this.cbIsShared.Size = new System.Drawing.Size(179, 18);
            this.cbIsShared.TabIndex = 3;
            this.cbIsShared.TextAlignment = System.Drawing.ContentAlignment.BottomLeft;
            this.cbIsShared.TextLabel = "Share with other physicians";
            this.toolTip1.SetToolTip(this.cbIsShared, "Check this box to have this macro be visible for other physicians in your group");
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(14, 145);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(235, 433);
            this.txtDescription.TabIndex = 2;
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDescription.AutoSize = true;
            this.lblDescription.AutoSizeWidthOnly = false;
            this.lblDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblDescription.BorderRoundedCorners = true;
            this.lblDescription.BorderSunken = false;
            this.lblDescription.ColorBackground1 = System.Drawing.Color.FromArgb(236, 244, 255);
            this.lblDescription.ColorBackground2 = System.Drawing.Color.FromArgb(236, 244, 255);
            this.lblDescription.ColorBorderDark = System.Drawing.Color.FromArgb(100, 21, 66, 139);
            this.lblDescription.ColorBorderLight = System.Drawing.Color.FromArgb(175, 231, 242, 255);
            this.lblDescription.Font = new System.Drawing.Font("Droid Sans", 8.25F);
            this.lblDescription.FontStyle = ZaldeTia.FontStyle.Normal;
            this.lblDescription.ForeColorShadow = System.Drawing.Color.Transparent;
            this.lblDescription.Location = new System.Drawing.Point(14, 127);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(70, 18);
            this.lblDescription.TabIndex = 9;
            this.lblDescription.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDescription.TextLabel = "Description:";
            // 
            // txtSpeechPhrase
            // 
            this.txtSpeechPhrase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSpeechPhrase.Location = new System.Drawing.Point(14, 89);
            this.txtSpeechPhrase.Name = "txtSpeechPhrase";
            this.txtSpeechPhrase.Size = new System.Drawing.Size(235, 20);
            this.txtSpeechPhrase.TabIndex = 1;
            this.toolTip1.SetToolTip(this.txtSpeechPhrase, "Enter a speech phrase for the macro. If entered, this will be used to voice-select the macro in Self-Edit mode");
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtName.Location = new System.Drawing.Point(14, 33);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(236, 20);
            this.txtName.TabIndex = 0;
            this.toolTip1.SetToolTip(this.txtName, "Enter a name for the Macro");
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // lblName
            // 
            this.lblName.AutoSizeWidthOnly = false;
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.BorderRoundedCorners = true;
            this.lblName.BorderSunken = false;
            this.lblName.ColorBackground1 = System.Drawing.Color.FromArgb(236, 244, 255);
            this.lblName.ColorBackground2 = System.Drawing.Color.FromArgb(236, 244, 255);
            this.lblName.ColorBorderDark = System.Drawing.Color.FromArgb(100, 21, 66, 139);
            this.lblName.ColorBorderLight = System.Drawing.Color.FromArgb(175, 231, 242, 255);
            this.lblName.Font = new System.Drawing.Font("Droid Sans", 8.25F);
            this.lblName.FontStyle = ZaldeTia.FontStyle.Normal;
            this.lblName.ForeColorShadow = System.Drawing.Color.Transparent;
            this.lblName.Location = new System.Drawing.Point(14, 15);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(40, 16);
            this.lblName.TabIndex = 0;
            this.lblName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblName.TextLabel = "Name:";
            // 
            // lblSpeechPhrase
            // 
            this.lblSpeechPhrase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSpeechPhrase.AutoSize = true;
            this.lblSpeechPhrase.AutoSizeWidthOnly = false;
            this.lblSpeechPhrase.BackColor = System.Drawing.Color.Transparent;
            this.lblSpeechPhrase.BorderRoundedCorners = true;
            this.lblSpeechPhrase.BorderSunken = false;
            this.lblSpeechPhrase.ColorBackground1 = System.Drawing.Color.FromArgb(236, 244, 255);
            this.lblSpeechPhrase.ColorBackground2 = System.Drawing.Color.FromArgb(236, 244, 255);
            this.lblSpeechPhrase.ColorBorderDark = System.Drawing.Color.FromArgb(100, 21, 66, 139);
            this.lblSpeechPhrase.ColorBorderLight = System.Drawing.Color.FromArgb(175, 231, 242, 255);
            this.lblSpeechPhrase.Font = new System.Drawing.Font("Droid Sans", 8.25F);
            this.lblSpeechPhrase.FontStyle = ZaldeTia.FontStyle.Normal;
            this.lblSpeechPhrase.ForeColorShadow = System.Drawing.Color.Transparent;
            this.lblSpeechPhrase.Location = new System.Drawing.Point(14, 71);
            this.lblSpeechPhrase.Name = "lblSpeechPhrase";
            this.lblSpeechPhrase.Size = new System.Drawing.Size(86, 18);
            this.lblSpeechPhrase.TabIndex = 2;
            this.lblSpeechPhrase.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSpeechPhrase.TextLabel = "Speech phrase:";
            // 
            // MacroEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this.ClientSize = new System.Drawing.Size(1022, 708);
            this.Controls.Add(this.splitContainer1);
            this.Name = "MacroEditor";
            this.Text = "Macro Editor";
            ((System.ComponentModel.ISupportInitialize)(this._editCtrl)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panelCtrl2.ResumeLayout(false);
            this.pnlMacro.ResumeLayout(false);
            this.pnlWindow.ResumeLayout(false);
            this.pnlFormatting.ResumeLayout(false);
            this.pnlClipboard.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.pnlRecorder.ResumeLayout(false);
            this.pnlRecorder.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
