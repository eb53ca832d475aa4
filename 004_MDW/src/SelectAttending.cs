/*
 * Shows a list of responsible physicians. The caller sets CurrentUser and then Attendings, which
 * fills the list and may put the current user first, preselected. OK maps the chosen row back to a
 * User, stores it in SelectedAttending, sets DialogResult to OK and hides the form; Cancel does
 * the same with DialogResult set to Cancel. The OK button is enabled only while a row is selected.
 * setAllowCancel can be called from any thread and runs on the thread that built the form.
 */
using System;
using System.Windows.Forms;
using EvnoRex.Cds;
using ZaldeTia;
using System.Threading;
using EvnoRex.Cds.Localization;

namespace MDW
{
    public partial class SelectAttending : Form
    {
        private User[] _attendings;
        private int _mainThread;
        private User _currentUser;
        private User _selectedAttending;

        /// <summary>
        /// Set CurrentUser before this property, because the setter reads _currentUser to decide
        /// whether to insert it as row 0; a null array adds no rows.
        /// </summary>
        public User[] Attendings
        {
            set
            {
                _attendings = value;
                if (_attendings != null)
                {
                    ListBoxCtrl.Row currentRow;
                    // When this test holds, the current user becomes row 0 and is preselected, so
                    // each attending sits one row below its array index; btnOk_Click repeats the
                    // same test to undo that offset.
                    if (_currentUser.Type != default(UserType) || _currentUser.Type == null)
                    {
                        currentRow = new ListBoxCtrl.Row();
                        currentRow.Add(new ListBoxCtrl.RowItem(_currentUser.Name.LastName + ", " + _currentUser.Name.FirstName + " " + _currentUser.Name.MiddleName));
                        lbAttendings.Rows.Insert(0, currentRow);
                        lbAttendings.Rows.SelectionAdd(0);
                    }

                    foreach (User user in _attendings)
                    {
                        ListBoxCtrl.Row row = new ListBoxCtrl.Row();
                        row.Add(new ListBoxCtrl.RowItem(user.Name.LastName + ", " + user.Name.FirstName + " " + user.Name.MiddleName));
                        lbAttendings.Rows.Add(row);
                    }
                }
            }
        }
        public User CurrentUser
        {
            set { _currentUser = value; }
        }
        public User SelectedAttending
        {
            get { return _selectedAttending; }
            set { _selectedAttending = value; }
        }

        public void setAllowCancel(bool allow)
        {
            // Invoke blocks until the re-entered call has run on the form's creating thread, and
            // that call then reaches the assignment below.
            if (isNotMainThread())
            {
                // Need to run this method on the main thread
                this.Invoke(new MethodInvoker(delegate() { setAllowCancel(allow); }));
                return;
            }			
            btnCancel.Enabled = allow;
        }
        
        public SelectAttending()
        {
            InitializeComponent();

            // Setup components with localized text
            btnOk.TextLabel = EvnoRex.Cds.Localization.SelectAttendingDialog.OKButton;
            toolTip1.SetToolTip(this.btnOk, EvnoRex.Cds.Localization.SelectAttendingDialog.OKButtonToolTip);
            btnCancel.TextLabel = EvnoRex.Cds.Localization.SelectAttendingDialog.CancelButton;
            toolTip1.SetToolTip(this.btnCancel, EvnoRex.Cds.Localization.SelectAttendingDialog.CancelButtonToolTip);
            this.Text = EvnoRex.Cds.Localization.SelectAttendingDialog.WindowTitle;
			
			// isNotMainThread compares callers against this id to tell whether they are on the
			// thread that owns the form's handle.
			_mainThread = System.Threading.Thread.CurrentThread.ManagedThreadId;
            // Need to call this explicitly to ensure control marshal to the right thread
            IntPtr handle = this.Handle;
            TopMost = CentralController.AlwaysOnTop;
            // Add the header
            lbAttendings.Columns.Add(new ListBoxCtrl.Column("responsibles"));
        }

        private bool isNotMainThread()
        {
            // Reading Handle creates the handle if it is missing, so a later Invoke has a window
            // to marshal to.
            if (!this.IsHandleCreated)
                this.Handle.ToString();
            return (Thread.CurrentThread.ManagedThreadId != _mainThread);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // With no selection the click does nothing and the dialog stays open.
            if (lbAttendings.Rows.SelectedIndexes.Length > 0)
            {
                if (_currentUser.Type != default(UserType) || _currentUser.Type == null)
                {
                    // For example, with the current user row shown, selected index 2 maps to
                    // _attendings[1]; without that row, index 2 maps to _attendings[2].
                    if (lbAttendings.Rows.SelectedIndexes[0] == 0)
                        _selectedAttending = _currentUser;
                    else
                        _selectedAttending = _attendings[lbAttendings.Rows.SelectedIndexes[0] - 1];
                }
                else
                {
                    _selectedAttending = _attendings[(int)lbAttendings.Rows.SelectedIndexes[0]];
                }
                // The form is hidden, not disposed, so the caller can still read SelectedAttending
                // afterwards.
                this.DialogResult = DialogResult.OK;
                this.Hide();
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Hide();
        }

        private void SelectAttending_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
        }

        private void lbAttendings_RowSelectionChanged(object o)
        {
            if (lbAttendings.Rows.SelectedIndexes.Length > 0)
                btnOk.Enabled = true;
            else
                btnOk.Enabled = false;
        }

        private void lbAttendings_DoubleClick(object sender, EventArgs e)
        {
            if (lbAttendings.Rows.SelectedIndexes.Length > 0)
                btnOk.Enabled = true;
            else
                btnOk.Enabled = false;
            // A double-click acts as OK; the null arguments are fine because btnOk_Click does not
            // use them.
            btnOk_Click(null, null);
        }
    }
}
