/*
 * Lets the user choose and order search criteria in a dialog. The constructor indexes the given
 * criteria by name, fills a combo box with those names and loads the last saved list into a
 * one-column list box. Picking a combo item appends it to the list unless it is already there;
 * Remove rebuilds the list without the selected name, and Move up or Move Down swaps a row with
 * its neighbour. Save as default writes the ordered names to AdvancedSearchColumnSettings and
 * Revert to saved reloads them. After OK or Cancel, the caller reads SelectedCriteria, which maps
 * each row's text back to a Criterion through lookup.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvnoRex.Cds.Registry;

namespace EvnoRex.Cds.Implementations.Gui
{
    public class AdvancedSearchColumnSelector : Form
    {
        private List<string> tableSource = new List<string>();
        /// <summary>
        /// Offsets that MoveRow adds to a row index: -1 moves a row towards the top and 1 towards
        /// the bottom.
        /// </summary>
        private int MOVEUP = -1;
        private int MOVEDOWN = 1;

        private IEnumerable<Criterion> criteria;
        /// <summary>
        /// Maps each criterion's Name to that criterion; it turns row text back into criteria and
        /// filters names loaded from the settings.
        /// </summary>
        private Dictionary<string, Criterion> lookup;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel2;
        private ZaldeTia.ButtonCtrl buttonCancel;
        private ZaldeTia.ButtonCtrl buttonOK;
        private System.Windows.Forms.Panel panel1;
        private ZaldeTia.ButtonCtrl buttonSave;
        private ZaldeTia.ButtonCtrl buttonRemove;
        private ZaldeTia.ButtonCtrl buttonAdd;
        private ZaldeTia.ListBoxCtrl listBoxUserEntries;
        private ZaldeTia.ButtonCtrl buttonRevert;
        private ComboBox comboBoxCriteria;
        private ZaldeTia.ButtonCtrl buttonMoveDown;
        private ZaldeTia.ButtonCtrl buttonMoveUp;
        private ZaldeTia.PanelCtrl panelCtrl1;

        /// <summary>
        /// Two criteria with the same Name make Dictionary.Add throw, so names must be unique.
        /// InitializeComponent has to run before setupComponents, which fills the controls it
        /// creates.
        /// </summary>
        public AdvancedSearchColumnSelector(IEnumerable<Criterion> criteria)
        {
            this.criteria = criteria;

            lookup = new Dictionary<string, Criterion>();
            foreach(var c in criteria)
            {
                lookup.Add(c.Name, c);
            }
            InitializeComponent();
            setupComponents(); 
        }
        /// <summary>
        /// Combo items follow the order of criteria. The single column holds the criterion name,
        /// which every other method reads as the row's first item.
        /// </summary>
        private void setupComponents()
        {
            foreach (Criterion c in criteria)
            {
                comboBoxCriteria.Items.Add(c.Name);
            }
            listBoxUserEntries.Columns.Add(new ZaldeTia.ListBoxCtrl.Column("Criteria", "Criteria", 100));
            LoadDataFromSetting();
        }                               
        /// <summary>
        /// Rows are read only when the result is enumerated, not when the property is read, so
        /// enumerate it before the form is disposed. Each row's text is mapped back through lookup;
        /// rows come only from the criteria, whether chosen or loaded from the settings.
        /// </summary>
        public IEnumerable<Criterion> SelectedCriteria {
            get
            {
                for(int i = 0; i < listBoxUserEntries.Rows.Count; i++)
                {
                    var row = listBoxUserEntries.Rows[i];
                    yield return lookup[row[0].Text];
                }
            }
        }
        /// <summary>
        /// When the form is shown with ShowDialog, setting DialogResult closes it; OK and Cancel
        /// differ only in the result the caller sees.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// The Add button is created hidden, so items are in practice added by
        /// comboBoxCriteria_SelectedIndexChanged, which does the same thing.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            string selectedVal = comboBoxCriteria.SelectedItem.ToString();
            AddItemToListBox(selectedVal);
        }
        /// <summary>
        /// Only the first selected row is moved, even though the list box allows multiple
        /// selection.
        /// </summary>
        private void buttonMoveUp_Click(object sender, EventArgs e)
        {
            ZaldeTia.ListBoxCtrl.Row[] selectedRows = null;
            ZaldeTia.ListBoxCtrl.Row selectedRow=null;
            selectedRows = listBoxUserEntries.Rows.SelectedRows;
            if( selectedRows != null && selectedRows.Length >0)
                {
                    selectedRow = selectedRows[0];
                    MoveRow(listBoxUserEntries, selectedRow, MOVEUP);
                }
        }
        /// <summary>
        /// Finds the row by its first-item text rather than by reference, takes the first match and
        /// swaps it with the row at index plus direction. For rows A, B, C, moving B up gives i =
        /// 1, newPos = 0 and the order B, A, C. Moving A up gives newPos = -1, so the loop stops
        /// and nothing changes.
        /// </summary>
        private bool MoveRow(ZaldeTia.ListBoxCtrl control, ZaldeTia.ListBoxCtrl.Row rowToMove, int direction)
        {
            bool retVal = false;
            if (control == null)
            {
                throw new NullReferenceException("Listbox reference is null");
            }
            var items = rowToMove.ToArray();
            if(items!=null && items.Length>0)
            {
                var txt = items[0].Text;
                for(int i=0;i<control.Rows.Count;i++)
                {
                    var currItems = control.Rows[i].ToArray();
                    if(currItems!=null && currItems.Length>0 && currItems[0].Text.Equals(txt))
                    {
                        int newPos = i + direction;
                        if (newPos < 0 || newPos >= control.Rows.Count)
                            break;
                        SwapRow(rowToMove, i, newPos);
                        break;
                    }
                }
            }
            return retVal;
        }
        /// <summary>
        /// Compares each row's first-item text with text using case-sensitive equality; rows with
        /// no items are skipped, and an empty list gives false.
        /// </summary>
        private bool Contains(ZaldeTia.ListBoxCtrl control, string text)
        {
            bool retVal = false;
            if (control == null)
            {
                throw new NullReferenceException("Listbox reference is null");
            }
            for (int i = 0; i < control.Rows.Count; i++)
            {
                var currItems = control.Rows[i].ToArray();
                if (currItems != null && currItems.Length > 0 && currItems[0].Text.Equals(text))
                {
                    retVal = true;
                    break;
                }
            }
            return retVal;
        }
        /// <summary>
        /// Keeps row names unique: a name already listed is ignored, and a new one goes at the
        /// bottom.
        /// </summary>
        protected void AddItemToListBox(string item)
        {
            if (!Contains(listBoxUserEntries, item))
            {
                ZaldeTia.ListBoxCtrl.Row row = new ZaldeTia.ListBoxCtrl.Row();
                row.Add(new ZaldeTia.ListBoxCtrl.RowItem(item));
                listBoxUserEntries.Rows.Add(row);
            }
        }
        private void buttonMoveDown_Click(object sender, EventArgs e)
        {
            ZaldeTia.ListBoxCtrl.Row[] selectedRows = null;
            ZaldeTia.ListBoxCtrl.Row selectedRow = null;
            selectedRows = listBoxUserEntries.Rows.SelectedRows;
            if (selectedRows != null && selectedRows.Length > 0)
            {
                selectedRow = selectedRows[0];
                MoveRow(listBoxUserEntries, selectedRow, MOVEDOWN);
            }
        }
        /// <summary>
        /// Writes value at newpos and puts the row that was there at oldpos. MoveRow passes the
        /// moved row itself as value, so the two rows trade places.
        /// </summary>
        private void SwapRow(ZaldeTia.ListBoxCtrl.Row  value, int oldpos, int newpos)
        {
            ZaldeTia.ListBoxCtrl.Row row = listBoxUserEntries.Rows[newpos];
            listBoxUserEntries.Rows[newpos] = value;
            listBoxUserEntries.Rows[oldpos] = row;
            listBoxUserEntries.Refresh();
        }
        /// <summary>
        /// Returns every row's first-item text in display order, which is the order that gets
        /// saved.
        /// </summary>
        private List<string> ListControlRowToList(ZaldeTia.ListBoxCtrl control)
        {
            List<string> items = new List<string>();
            for (int i = 0; i < control.Rows.Count; i++)
            {
                var val = control.Rows[i].ToArray();
                items.Add(val[0].Text);
            }
            return items;
        }
        /// <summary>
        /// Rebuilds the list instead of deleting a row in place: it removes the selected name from
        /// a copy of all names, clears the rows and re-adds the rest, keeping their order. Because
        /// names are unique, Remove takes out exactly that one entry.
        /// </summary>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            ZaldeTia.ListBoxCtrl.Row[] selectedRows = null;
            ZaldeTia.ListBoxCtrl.Row selectedRow = null;
            selectedRows = listBoxUserEntries.Rows.SelectedRows;
            if (selectedRows != null && selectedRows.Length > 0)
            {
                selectedRow = selectedRows[0];
                var val = selectedRow.ToArray();
                string txt = val[0].Text;
                List<string> strList = ListControlRowToList(listBoxUserEntries);
                strList.Remove(txt);
                listBoxUserEntries.Rows.Clear();
                foreach (string str in strList)
                {
                    AddItemToListBox(str);
                }
            }
        }
        private void buttonSave_Click(object sender, EventArgs e)
        {
            SaveDataToSetting();
            MessageBox.Show("Your selections have been saved");
        }
        private void buttonRevert_Click(object sender, EventArgs e)
        {
            LoadDataFromSetting();
        }
        /// <summary>
        /// A new settings object receives the ordered names and is saved, replacing whatever was
        /// stored before.
        /// </summary>
        private void SaveDataToSetting()
        {
            AdvancedSearchColumnSettings settings = new AdvancedSearchColumnSettings();
            settings.ColumnSettings = ListControlRowToList(listBoxUserEntries);
            settings.Save();
        }
        /// <summary>
        /// When the stored list is null, the current rows stay as they are; otherwise the stored
        /// names replace them.
        /// </summary>
        private void LoadDataFromSetting()
        {
            AdvancedSearchColumnSettings settings = new AdvancedSearchColumnSettings();
            List<string> strlist = settings.ColumnSettings;
            if (strlist != null)
            {
                listBoxUserEntries.Rows.Clear();
                foreach (string str in strlist)
                {
                    // AddItemToListBox skips names already present, so a stored duplicate shows
                    // only once; a stored name that is none of the criteria is skipped.
                    if (lookup.ContainsKey(str))
                        AddItemToListBox(str);
                }
            }
        }
        /// <summary>
        /// Each change of selection appends the chosen name at once; choosing a name that is
        /// already listed changes nothing.
        /// </summary>
        private void comboBoxCriteria_SelectedIndexChanged(object sender, EventArgs e)
        {
            string selectedVal = comboBoxCriteria.SelectedItem.ToString();
            AddItemToListBox(selectedVal);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Places OK and Cancel in a panel docked at the bottom and the combo box, list and action
        /// buttons inside panelCtrl1, then wires each click handler and the combo's selection
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.buttonCancel = new ZaldeTia.ButtonCtrl();
            this.buttonOK = new ZaldeTia.ButtonCtrl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelCtrl1 = new ZaldeTia.PanelCtrl();
            this.comboBoxCriteria = new System.Windows.Forms.ComboBox();
            this.buttonMoveDown = new ZaldeTia.ButtonCtrl();
            this.listBoxUserEntries = new ZaldeTia.ListBoxCtrl();
            this.buttonMoveUp = new ZaldeTia.ButtonCtrl();
            this.buttonAdd = new ZaldeTia.ButtonCtrl();
            this.buttonRemove = new ZaldeTia.ButtonCtrl();
            this.buttonRevert = new ZaldeTia.ButtonCtrl();
            this.buttonSave = new ZaldeTia.ButtonCtrl();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelCtrl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.buttonCancel);
            this.panel2.Controls.Add(this.buttonOK);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 298);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(5);
            this.panel2.Size = new System.Drawing.Size(303, 41);
            this.panel2.TabIndex = 2;
            // 
            // buttonCancel
            // 
            this.buttonCancel.AlwaysShowBorder = true;
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.BackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.Checked = false;
            this.buttonCancel.ColorChecked = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(249, 102, 1)));
            this.buttonCancel.ColorCheckedSelected = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(249, 170, 69)));
            this.buttonCancel.ColorDisabled = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(224, 228, 232)));
            this.buttonCancel.ColorNormal = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(193, 213, 241)));
            this.buttonCancel.ColorPressed = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(248, 143, 44)));
            this.buttonCancel.ColorSelected = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(255, 214, 70)));
            this.buttonCancel.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.buttonCancel.FontStyle = ZaldeTia.FontStyle.Bold;
            this.buttonCancel.ForeColorShadow = System.Drawing.Color.White;
            this.buttonCancel.ImageOrientation = ZaldeTia.Orientation.Horizontal;
            this.buttonCancel.Location = new System.Drawing.Point(210, 8);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.PaddingBetween = 40;
            this.buttonCancel.Size = new System.Drawing.Size(79, 27);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.buttonCancel.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.buttonCancel.TextLabel = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.AlwaysShowBorder = true;
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.BackColor = System.Drawing.Color.Transparent;
            this.buttonOK.Checked = false;
            this.buttonOK.ColorChecked = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(249, 102, 1)));
            this.buttonOK.ColorCheckedSelected = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(249, 170, 69)));
            this.buttonOK.ColorDisabled = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(224, 228, 232)));
            this.buttonOK.ColorNormal = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(193, 213, 241)));
            this.buttonOK.ColorPressed = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(248, 143, 44)));
            this.buttonOK.ColorSelected = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(255, 214, 70)));
            this.buttonOK.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.buttonOK.FontStyle = ZaldeTia.FontStyle.Bold;
            this.buttonOK.ForeColorShadow = System.Drawing.Color.White;
            this.buttonOK.ImageOrientation = ZaldeTia.Orientation.Horizontal;
            this.buttonOK.Location = new System.Drawing.Point(120, 8);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.PaddingBetween = 40;
            this.buttonOK.Size = new System.Drawing.Size(79, 27);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.buttonOK.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.buttonOK.TextLabel = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.panelCtrl1);
            this.panel1.Location = new System.Drawing.Point(0, -1);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(5);
            this.panel1.Size = new System.Drawing.Size(303, 293);
            this.panel1.TabIndex = 3;
            // 
            // panelCtrl1
            // 
            this.panelCtrl1.Controls.Add(this.comboBoxCriteria);
            this.panelCtrl1.Controls.Add(this.buttonMoveDown);
            this.panelCtrl1.Controls.Add(this.listBoxUserEntries);
            this.panelCtrl1.Controls.Add(this.buttonMoveUp);
            this.panelCtrl1.Controls.Add(this.buttonAdd);
            this.panelCtrl1.Controls.Add(this.buttonRemove);
            this.panelCtrl1.Controls.Add(this.buttonRevert);
            this.panelCtrl1.Controls.Add(this.buttonSave);
            this.panelCtrl1.DisplayBackground = true;
            this.panelCtrl1.DisplayGloss = true;
            this.panelCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCtrl1.GroupTitle = "";
            this.panelCtrl1.GroupTitleAutoSize = false;
            this.panelCtrl1.GroupTitleBgColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(217)))), ((int)(((byte)(237)))));
            this.panelCtrl1.GroupTitleBgColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(242)))), ((int)(((byte)(255)))));
            this.panelCtrl1.GroupTitleColorChecked = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(101)))), ((int)(((byte)(1)))));
            this.panelCtrl1.GroupTitleColorCheckedSelected = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(170)))), ((int)(((byte)(69)))));
            this.panelCtrl1.GroupTitleColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(228)))), ((int)(((byte)(232)))));
            this.panelCtrl1.GroupTitleColorNormal = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(212)))), ((int)(((byte)(239)))));
            this.panelCtrl1.GroupTitleColorPressed = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(143)))), ((int)(((byte)(44)))));
            this.panelCtrl1.GroupTitleColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(69)))));
            this.panelCtrl1.GroupTitleCornerRadius = 3;
            this.panelCtrl1.GroupTitleDisplayGloss = true;
            this.panelCtrl1.GroupTitleDisplayType = ZaldeTia.GroupTitleType.None;
            this.panelCtrl1.GroupTitleDropShadow = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.panelCtrl1.GroupTitleDropShadowDepth = 5;
            this.panelCtrl1.GroupTitleHighlightOnHover = false;
            this.panelCtrl1.GroupTitleIndent = 5;
            this.panelCtrl1.GroupTitlePadding = new System.Windows.Forms.Padding(2, 0, 0, 2);
            this.panelCtrl1.GroupTitlePanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomLeft;
            this.panelCtrl1.GroupTitlePanelDropShadowDiffuseEdge = true;
            this.panelCtrl1.GroupTitleTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.panelCtrl1.GroupTitleWidth = 50;
            this.panelCtrl1.HighlightOnHover = false;
            this.panelCtrl1.Location = new System.Drawing.Point(5, 5);
            this.panelCtrl1.Name = "panelCtrl1";
            this.panelCtrl1.PaddingClientArea = new System.Windows.Forms.Padding(6);
            this.panelCtrl1.PanelBgColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(217)))), ((int)(((byte)(237)))));
            this.panelCtrl1.PanelBgColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(242)))), ((int)(((byte)(255)))));
            this.panelCtrl1.PanelCornerRadius = 3;
            this.panelCtrl1.PanelDropShadow = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.panelCtrl1.PanelDropShadowCorner = ZaldeTia.ShadowCorner.BottomLeft;
            this.panelCtrl1.PanelDropShadowDepth = 0;
            this.panelCtrl1.PanelDropShadowDiffuseEdge = true;
            this.panelCtrl1.ShowGroupTitleOnly = false;
            this.panelCtrl1.Size = new System.Drawing.Size(293, 283);
            this.panelCtrl1.TabIndex = 8;
            // 
            // comboBoxCriteria
            // 
            this.comboBoxCriteria.FormattingEnabled = true;
            this.comboBoxCriteria.Location = new System.Drawing.Point(12, 9);
            this.comboBoxCriteria.Name = "comboBoxCriteria";
            this.comboBoxCriteria.Size = new System.Drawing.Size(182, 21);
            this.comboBoxCriteria.TabIndex = 5;
            this.comboBoxCriteria.SelectedIndexChanged += new System.EventHandler(this.comboBoxCriteria_SelectedIndexChanged);
            // 
            // buttonMoveDown
            // 
            this.buttonMoveDown.AlwaysShowBorder = true;
            this.buttonMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMoveDown.BackColor = System.Drawing.Color.Transparent;
            this.buttonMoveDown.Checked = false;
            this.buttonMoveDown.ColorChecked = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(249, 102, 1)));
            this.buttonMoveDown.ColorCheckedSelected = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(249, 170, 69)));
            this.buttonMoveDown.ColorDisabled = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(224, 228, 232)));
            this.buttonMoveDown.ColorNormal = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(193, 213, 241)));
            this.buttonMoveDown.ColorPressed = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(248, 143, 44)));
            this.buttonMoveDown.ColorSelected = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(255, 214, 70)));
            this.buttonMoveDown.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.buttonMoveDown.FontStyle = ZaldeTia.FontStyle.Bold;
            this.buttonMoveDown.ForeColorShadow = System.Drawing.Color.White;
            this.buttonMoveDown.ImageOrientation = ZaldeTia.Orientation.Horizontal;
            this.buttonMoveDown.Location = new System.Drawing.Point(205, 89);
            this.buttonMoveDown.Name = "buttonMoveDown";
            this.buttonMoveDown.PaddingBetween = 40;
            this.buttonMoveDown.Size = new System.Drawing.Size(79, 21);
            this.buttonMoveDown.TabIndex = 7;
            this.buttonMoveDown.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.buttonMoveDown.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.buttonMoveDown.TextLabel = "Move Down";
            this.buttonMoveDown.Click += new System.EventHandler(this.buttonMoveDown_Click);
            // 
            // listBoxUserEntries
            // 
            this.listBoxUserEntries.AlwaysShowVerticalScrolLBar = false;
            this.listBoxUserEntries.HeadersVisible = true;
            this.listBoxUserEntries.Location = new System.Drawing.Point(12, 36);
            this.listBoxUserEntries.MultiSelect = true;
            this.listBoxUserEntries.Name = "listBoxUserEntries";
            this.listBoxUserEntries.ScrollBarCornerRadius = 5;
            this.listBoxUserEntries.ScrollBarWidth = 16;
            this.listBoxUserEntries.Size = new System.Drawing.Size(182, 212);
            this.listBoxUserEntries.TabIndex = 0;
            this.listBoxUserEntries.Text = "listBoxCtrl1";
            // 
            // buttonMoveUp
            // 
            this.buttonMoveUp.AlwaysShowBorder = true;
            this.buttonMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMoveUp.BackColor = System.Drawing.Color.Transparent;
            this.buttonMoveUp.Checked = false;
            this.buttonMoveUp.ColorChecked = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(249, 102, 1)));
            this.buttonMoveUp.ColorCheckedSelected = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(249, 170, 69)));
            this.buttonMoveUp.ColorDisabled = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(224, 228, 232)));
            this.buttonMoveUp.ColorNormal = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(193, 213, 241)));
            this.buttonMoveUp.ColorPressed = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(248, 143, 44)));
            this.buttonMoveUp.ColorSelected = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(255, 214, 70)));
            this.buttonMoveUp.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.buttonMoveUp.FontStyle = ZaldeTia.FontStyle.Bold;
            this.buttonMoveUp.ForeColorShadow = System.Drawing.Color.White;
            this.buttonMoveUp.ImageOrientation = ZaldeTia.Orientation.Horizontal;
            this.buttonMoveUp.Location = new System.Drawing.Point(205, 62);
            this.buttonMoveUp.Name = "buttonMoveUp";
            this.buttonMoveUp.PaddingBetween = 40;
            this.buttonMoveUp.Size = new System.Drawing.Size(79, 21);
            this.buttonMoveUp.TabIndex = 6;
            this.buttonMoveUp.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.buttonMoveUp.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.buttonMoveUp.TextLabel = "Move up";
            this.buttonMoveUp.Click += new System.EventHandler(this.buttonMoveUp_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.AlwaysShowBorder = true;
            this.buttonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAdd.BackColor = System.Drawing.Color.Transparent;
            this.buttonAdd.Checked = false;
            this.buttonAdd.ColorChecked = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(249, 102, 1)));
            this.buttonAdd.ColorCheckedSelected = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(249, 170, 69)));
            this.buttonAdd.ColorDisabled = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(224, 228, 232)));
            this.buttonAdd.ColorNormal = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(193, 213, 241)));
            this.buttonAdd.ColorPressed = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(248, 143, 44)));
            this.buttonAdd.ColorSelected = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(255, 214, 70)));
            this.buttonAdd.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.buttonAdd.FontStyle = ZaldeTia.FontStyle.Bold;
            this.buttonAdd.ForeColorShadow = System.Drawing.Color.White;
            this.buttonAdd.ImageOrientation = ZaldeTia.Orientation.Horizontal;
            this.buttonAdd.Location = new System.Drawing.Point(205, 9);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.PaddingBetween = 40;
            this.buttonAdd.Size = new System.Drawing.Size(79, 21);
            this.buttonAdd.TabIndex = 1;
            this.buttonAdd.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.buttonAdd.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.buttonAdd.TextLabel = "Add";
            this.buttonAdd.Visible = false;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonRemove
            // 
            this.buttonRemove.AlwaysShowBorder = true;
            this.buttonRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRemove.BackColor = System.Drawing.Color.Transparent;
            this.buttonRemove.Checked = false;
            this.buttonRemove.ColorChecked = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(249, 102, 1)));
            this.buttonRemove.ColorCheckedSelected = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(249, 170, 69)));
            this.buttonRemove.ColorDisabled = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(224, 228, 232)));
            this.buttonRemove.ColorNormal = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(193, 213, 241)));
            this.buttonRemove.ColorPressed = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(248, 143, 44)));
            this.buttonRemove.ColorSelected = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(255, 214, 70)));
            this.buttonRemove.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.buttonRemove.FontStyle = ZaldeTia.FontStyle.Bold;
            this.buttonRemove.ForeColorShadow = System.Drawing.Color.White;
            this.buttonRemove.ImageOrientation = ZaldeTia.Orientation.Horizontal;
            this.buttonRemove.Location = new System.Drawing.Point(205, 36);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.PaddingBetween = 40;
            this.buttonRemove.Size = new System.Drawing.Size(79, 21);
            this.buttonRemove.TabIndex = 2;
            this.buttonRemove.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.buttonRemove.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.buttonRemove.TextLabel = "Remove";
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonRevert
            // 
            this.buttonRevert.AlwaysShowBorder = true;
            this.buttonRevert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRevert.BackColor = System.Drawing.Color.Transparent;
            this.buttonRevert.Checked = false;
            this.buttonRevert.ColorChecked = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(249, 102, 1)));
            this.buttonRevert.ColorCheckedSelected = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(249, 170, 69)));
            this.buttonRevert.ColorDisabled = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(224, 228, 232)));
            this.buttonRevert.ColorNormal = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(193, 213, 241)));
            this.buttonRevert.ColorPressed = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(248, 143, 44)));
            this.buttonRevert.ColorSelected = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(255, 214, 70)));
            this.buttonRevert.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.buttonRevert.FontStyle = ZaldeTia.FontStyle.Bold;
            this.buttonRevert.ForeColorShadow = System.Drawing.Color.White;
            this.buttonRevert.ImageOrientation = ZaldeTia.Orientation.Horizontal;
            this.buttonRevert.Location = new System.Drawing.Point(205, 205);
            this.buttonRevert.Name = "buttonRevert";
            this.buttonRevert.PaddingBetween = 40;
            this.buttonRevert.Size = new System.Drawing.Size(79, 43);
            this.buttonRevert.TabIndex = 4;
            this.buttonRevert.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.buttonRevert.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.buttonRevert.TextLabel = "Revert to saved";
            this.buttonRevert.Click += new System.EventHandler(this.buttonRevert_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.AlwaysShowBorder = true;
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.BackColor = System.Drawing.Color.Transparent;
            this.buttonSave.Checked = false;
            this.buttonSave.ColorChecked = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(249, 102, 1)));
            this.buttonSave.ColorCheckedSelected = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(249, 170, 69)));
            this.buttonSave.ColorDisabled = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(224, 228, 232)));
            this.buttonSave.ColorNormal = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(193, 213, 241)));
            this.buttonSave.ColorPressed = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(248, 143, 44)));
            this.buttonSave.ColorSelected = ((System.Drawing.Color)(System.Drawing.Color.FromArgb(255, 214, 70)));
            this.buttonSave.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.buttonSave.FontStyle = ZaldeTia.FontStyle.Bold;
            this.buttonSave.ForeColorShadow = System.Drawing.Color.White;
            this.buttonSave.ImageOrientation = ZaldeTia.Orientation.Horizontal;
            this.buttonSave.Location = new System.Drawing.Point(205, 156);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.PaddingBetween = 40;
            this.buttonSave.Size = new System.Drawing.Size(79, 43);
            this.buttonSave.TabIndex = 3;
            this.buttonSave.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.buttonSave.TextDirection = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            this.buttonSave.TextLabel = "Save as default";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // AdvancedSearchColumnSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(303, 339);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "AdvancedSearchColumnSelector";
            this.ShowIcon = false;
            this.Text = "Select Search Criteria";
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panelCtrl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
