/*
 * Shows a dialog for picking one template. SetTemplates can be called from any thread: a call from
 * a thread other than the one that built the form is sent back to that thread. SetTemplates copies
 * the iterator into _allTemplates. updateVisibleTemplates then filters that list by the "show
 * shared" checkbox into _availableTemplates, kept in the same order as the list box rows. OK or
 * double-click uses the selected row index to pick from _availableTemplates, stores the result,
 * sets DialogResult and hides the form. OK is enabled only while exactly one row is selected.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Security.Principal;
using System.ComponentModel;
using System.Windows.Forms;
using log4net;

namespace MDW
{
    /// <summary>
    /// Dialog window for selecting a Template from the list
    /// </summary>
    public partial class SelectTemplate : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set only by OK or double-click; Cancel leaves whatever value it held before.
        /// </summary>
        private EvnoRex.Cds.Template _selectedTemplate;
        public EvnoRex.Cds.Template SelectedTemplate
        {
            get { return _selectedTemplate; }
            set
            {
                _selectedTemplate = value;
            }
        }
        /// <summary>
        /// Every template from the last SetTemplates call, unfiltered.
        /// </summary>
        private List<EvnoRex.Cds.Template> _allTemplates = new List<EvnoRex.Cds.Template>();
        /// <summary>
        /// The templates currently shown, in row order, so a list box row index indexes this list
        /// directly.
        /// </summary>
        private List<EvnoRex.Cds.Template> _availableTemplates = new List<EvnoRex.Cds.Template>();
        /// <summary>
        /// Managed thread id of the constructing thread; isNotMainThread compares against it.
        /// </summary>
        private int _mainThread;

        public SelectTemplate()
        {
            InitializeComponent();

            btnOk.TextLabel = EvnoRex.Cds.Localization.SelectTemplateDialog.OKButton;
            toolTip1.SetToolTip(btnOk, EvnoRex.Cds.Localization.SelectTemplateDialog.OKButtonToolTip);
            btnCancel.TextLabel = EvnoRex.Cds.Localization.SelectTemplateDialog.CancelButton;
            toolTip1.SetToolTip(btnCancel, EvnoRex.Cds.Localization.SelectTemplateDialog.CancelButtonToolTip);
            cbShowSharedDMs.TextLabel = EvnoRex.Cds.Localization.SelectTemplateDialog.ShowSharedCheck;
            toolTip1.SetToolTip(cbShowSharedDMs, EvnoRex.Cds.Localization.SelectTemplateDialog.ShowSharedCheckToolTip);
            this.Text = EvnoRex.Cds.Localization.SelectTemplateDialog.WindowTitle;


            // Recorded in the constructor so later calls can tell whether they are running on the
            // form's own thread.
            _mainThread = Thread.CurrentThread.ManagedThreadId;
            //make sure the window handle gets created now, so we can 
            //Invoke() on it.
            IntPtr h = this.Handle;
        }

        /// <summary>
        /// List our Templates
        /// </summary>
        public void SetTemplates(EvnoRex.Cds.TemplateIterator templateIter)
        {
            // Invoke blocks the caller until the lists are rebuilt on the form's thread; the
            // return stops a second run on the calling thread.
            if (isNotMainThread())
            {
                this.Invoke(new MethodInvoker(delegate { SetTemplates(templateIter); }));
                return;
            }
            lbDocumentModels.Rows.Clear();
            _allTemplates.Clear();
            _availableTemplates.Clear();
            // A null iterator leaves the dialog empty, with the rows and both lists already
            // cleared.
            if(templateIter == null)
            {
                return;
            }
            // Reset before walking so enumeration starts from the beginning.
            templateIter.Reset();
            while (templateIter.MoveNext())
            {
                EvnoRex.Cds.Template dm = templateIter.Current as EvnoRex.Cds.Template;
                _allTemplates.Add(dm);
            }
            updateVisibleTemplates();
        }

        /// <summary>
        /// Update the table of Templates based on current settings
        /// </summary>
        private void updateVisibleTemplates()
        {
            // A call off the UI thread is posted to the form's thread and returns before the
            // rebuild runs.
            if (this.InvokeRequired)
            {
                MethodInvoker invoker = delegate
                {
                    this.updateVisibleTemplates();
                };
                this.BeginInvoke(invoker);
                return;
            }
            _availableTemplates.Clear();
            lbDocumentModels.Rows.Clear();

            //manage our columns
            lbDocumentModels.Columns.Clear();
            // The single column is the list box width minus 5 pixels, e.g. 343 - 5 = 338 at the
            // designer size.
            lbDocumentModels.Columns.Add(new ZaldeTia.ListBoxCtrl.Column("Name", lbDocumentModels.Width - 5));

            foreach (EvnoRex.Cds.Template dm in _allTemplates)
            {
                // Shared templates are hidden only while the box is unchecked; when it is checked,
                // every template is listed.
                if (!cbShowSharedDMs.Checked && dm.IsShared)
                {
                    //skip it
                    continue;
                }
                ZaldeTia.ListBoxCtrl.Row row = new ZaldeTia.ListBoxCtrl.Row();
                row.Add(new ZaldeTia.ListBoxCtrl.RowItem(dm.Worktype.Description));
                lbDocumentModels.Rows.Add(row);
                // Added in the same step as its row, which keeps the indexes of the list and the
                // rows aligned.
                _availableTemplates.Add(dm);
            }
        }

        private bool isNotMainThread()
        {
            // Reading Handle creates the window if needed, so Invoke has a handle to marshal to.
            if (!this.IsHandleCreated)
            {
                IntPtr h = this.Handle;
            }
            return (Thread.CurrentThread.ManagedThreadId != _mainThread);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // With nothing selected the click does nothing and the dialog stays open.
            if(lbDocumentModels.Rows.SelectedIndexes.Length > 0)
            {
                int target = lbDocumentModels.Rows.SelectedIndexes[0];
                _selectedTemplate = _availableTemplates[target];
                DialogResult = DialogResult.OK;
                // Hiding instead of closing keeps the form object usable so the caller can read
                // SelectedTemplate.
                this.Hide();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Hide();
        }

        private void SelectTemplate_Load(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Normal;
        }

        private void cbShowSharedDMs_CheckedChanged(object o)
        {
            // Toggling before any templates are loaded does nothing; the filter takes effect at
            // the next SetTemplates.
            if(_allTemplates != null && _allTemplates.Count > 0)
            {
                updateVisibleTemplates();
            }
        }

        private void lbDocumentModels_DoubleClick(object sender, EventArgs e)
        {
            // Requires exactly one selected row, the same rule that enables the OK button.
            if(_availableTemplates != null && _availableTemplates.Count > 0 && lbDocumentModels.Rows.SelectedIndexes.Length == 1)
            {
                int target = lbDocumentModels.Rows.SelectedIndexes[0];
                _selectedTemplate = _availableTemplates[target];
                DialogResult = DialogResult.OK;
                this.Hide();
            }
        }

        private void lbDocumentModels_RowSelectionChanged(object o)
        {
            // Zero or several selected rows leave OK disabled.
            if (lbDocumentModels.Rows.SelectedIndexes.Length == 1)
            {
                btnOk.Enabled = true;
            }
            else
            {
                btnOk.Enabled = false;
            }
        }


    }
}
