/*
 * Shows a list of worklists and, beside it, the items of the chosen one, and passes the user's
 * choices to its owner as events. The owner fills the list with SetAvailableWorklists; a user pick
 * raises RequestedWorklist, and the owner answers with SetWorklist, which rebuilds the item
 * columns and rows. Open and Delete lock the item list and its buttons before raising their event;
 * the lock lifts only through SetWorklist, unlockUI or SetVisible with unlock set.
 * _selectedWorklistId and _settingSelection are shared by the worklist methods, so that selections
 * made by code don't raise requests. Public setters queue themselves with BeginInvoke, while
 * DisplayMessageBox blocks with Invoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvnoRex.Cds;
using MDW.Properties;
using ZaldeTia;

namespace MDW
{
	/// <summary>
	/// The worklist window. It lists the available worklists, shows the items of the chosen one
	/// with the worklist's own column layout, and reports every user action to its owner through
	/// its events. Its public setters may be called from any thread and marshal themselves onto
	/// the thread that built the form.
	/// </summary>
	public class WorklistView : Form
	{
		public delegate void RequestedWorklistEventHandler(object sender, string worklistId);
		public delegate void DictationSelectedEventHandler(object sender, List<WorkItem> worklistItems);
		public delegate void RefreshWorklistEventHandler(object sender);
		public delegate void UIActionEventHandler(object sender, string settingName, object newValue);

		/// <summary>
		/// The user picked another worklist; the owner answers with SetWorklist.
		/// </summary>
		public event RequestedWorklistEventHandler RequestedWorklist;
		protected void OnRequestedWorklist(string worklistId)
		{
			if (RequestedWorklist != null)
			{
				RequestedWorklist(this, worklistId);
			}
		}

		/// <summary>
		/// The user opened the selected items, in list order.
		/// </summary>
		public event DictationSelectedEventHandler DictationSelected;
		protected void OnDictationSelected(List<WorkItem> worklistItems)
		{
			if (DictationSelected != null)
			{
				DictationSelected(this, worklistItems);
			}
		}

		public event RefreshWorklistEventHandler RefreshWorklist;
		protected void OnRefreshWorklist()
		{
			if (RefreshWorklist != null)
			{
				RefreshWorklist(this);
			}
		}

		/// <summary>
		/// settingName is one of "Create", "Search", "DeleteFromWorklist" (with the selected
		/// List&lt;WorkItem&gt;), "Preferences", "Unload" or "ToggleVisibility"; the sender is
		/// always this form.
		/// </summary>
		public event UIActionEventHandler UIAction;
		protected void OnUIAction(string settingName, object newValue)
		{
			if (UIAction != null)
			{
				UIAction(this, settingName, newValue);
			}
		}

		/// <summary>
		/// Managed id of the thread that ran the constructor; isNotMainThread compares against it
		/// rather than asking InvokeRequired.
		/// </summary>
		private int _mainThread;
		/// <summary>
		/// Id of the worklist last requested or shown. It keeps that row selected across
		/// SetAvailableWorklists and stops a second request for the same worklist.
		/// </summary>
		private string _selectedWorklistId = null;
		/// <summary>
		/// True while code changes the lbWorklists selection, so lbWorklists_RowSelectionChanged
		/// ignores those changes instead of raising RequestedWorklist.
		/// </summary>
		private bool _settingSelection = false;

		public WorklistView()
		{
			// This thread id is the reference for isNotMainThread. Reading Handle forces the
			// window handle to exist now, so the owner can tell other threads by InvokeRequired
			// and marshal to this form before it is first shown.
			_mainThread = System.Threading.Thread.CurrentThread.ManagedThreadId;
			var dummy = this.Handle;
			InitializeComponent();
			this.Text = Workflow.Instance.Visuals.WorklistWindowTitle;
			// Removed again in Dispose; otherwise the shared Visuals would keep a reference to
			// this form and call into it after disposal.
			Workflow.Instance.Visuals.WorklistTitleUpdateEvent += (Visuals_WorklistTitleUpdateEvent);

			// Both read the controls that InitializeComponent creates, so they must run after it.
			disableFeatures();
			addPanels();
		}

		/// <summary>
		/// Lists the worklists. The one shown before stays selected; otherwise the first is
		/// requested once the message loop runs.
		/// </summary>
		public void SetAvailableWorklists(WorklistDescriptor[] worklists)
		{
			if (isNotMainThread())
			{
				// BeginInvoke returns at once, so the list is not yet filled when this call
				// returns to the caller.
				BeginInvoke(new MethodInvoker(() => { SetAvailableWorklists(worklists); }));
				return;
			}

			// Set before Clear, because clearing and refilling rows can fire selection changes.
			_settingSelection = true;
			lbWorklists.Rows.Clear();
			lbWorklists.Columns.Clear();
			lbWorklists.Columns.Add(new ListBoxCtrl.Column("Name", lbWorklists.Width - 5));
			int keep = -1;
			if (worklists != null)
			{
				foreach (WorklistDescriptor descriptor in worklists)
				{
					ListBoxCtrl.Row row = new ListBoxCtrl.Row();
					row.Mapping = descriptor;
					row.Add(new ListBoxCtrl.RowItem(descriptor.Name));
					lbWorklists.Rows.Add(row);
					// If _selectedWorklistId is "B" and the list is A, B, C, keep becomes 1 and B
					// stays selected.
					if (descriptor.Id == _selectedWorklistId)
					{
						keep = lbWorklists.Rows.Count - 1;
					}
				}
			}
			if (keep >= 0)
			{
				lbWorklists.Rows.SelectionAdd(keep);
			}
			_settingSelection = false;

			// On first load nothing matches, so row 0 is selected through the queue after the
			// guard is off. The handler then sees a real change and raises RequestedWorklist for
			// the first worklist.
			if (keep < 0 && lbWorklists.Rows.Count > 0)
			{
				BeginInvoke(new MethodInvoker(() => { lbWorklists.Rows.SelectionAdd(0); }));
			}
		}

		/// <summary>
		/// Shows the worklist's items under its display headers. Each item's row data is matched
		/// to the headers by Tag, or by position when the header has no Tag. Unlocks the window.
		/// </summary>
		public void SetWorklist(Worklist worklist)
		{
			if (isNotMainThread())
			{
				BeginInvoke(new MethodInvoker(() => { SetWorklist(worklist); }));
				return;
			}

			// With no descriptor, the id, title and list selection from the previous worklist
			// stay; only the items are replaced.
			if (worklist.Descriptor != null)
			{
				_selectedWorklistId = worklist.Descriptor.Id;
				pnlItems.GroupTitle = worklist.Descriptor.Name;
				// Selects the row when the worklist came from the owner rather than from a click,
				// without raising a new request.
				selectWorklistRow(worklist.Descriptor.Id);
			}

			lbItems.Rows.Clear();
			lbItems.Columns.Clear();
			List<ColumnConfig> headers = worklist.DisplayHeaders;
			// Null headers give no columns, and rows with no cells.
			if (headers == null)
			{
				headers = new List<ColumnConfig>();
			}
			foreach (ColumnConfig header in headers)
			{
				ListBoxCtrl.Column column = new ListBoxCtrl.Column(header.Name, header.Name, header.Width);
				column.Alignment = header.Alignment;
				lbItems.Columns.Add(column);
			}

			foreach (WorkItem item in worklist)
			{
				ListBoxCtrl.Row row = new ListBoxCtrl.Row();
				row.Mapping = item;
				for (int i = 0; i < headers.Count; i++)
				{
					// The index is passed for headers without a Tag, which are matched by
					// position.
					row.Add(new ListBoxCtrl.RowItem(cellText(item, headers[i], i)));
				}
				lbItems.Rows.Add(row);
			}

			unlockUI();
		}

		/// <summary>
		/// unlock is true when coming back from a job or toggling, where the window may still be
		/// locked from the items it opened.
		/// </summary>
		public void SetVisible(bool show, bool unlock)
		{
			if (isNotMainThread())
			{
				BeginInvoke(new MethodInvoker(() => { SetVisible(show, unlock); }));
				return;
			}
			if (unlock)
			{
				unlockUI();
			}
			if (show)
			{
				this.Visible = show;
				// AlwaysOnTop is read each time the window is shown, so a changed setting applies
				// from the next show on.
				TopMost = CentralController.AlwaysOnTop;
				this.Activate();
			}
			else
			{
				this.Visible = show;
			}
		}

		/// <summary>
		/// Gives the user the list and its actions back after an open or delete that did not go
		/// ahead.
		/// </summary>
		public void unlockUI()
		{
			if (isNotMainThread())
			{
				BeginInvoke(new MethodInvoker(() => { unlockUI(); }));
				return;
			}
			setLocked(false);
		}

		/// <summary>
		/// Off the UI thread the dialog runs through the blocking Invoke, so the caller gets the
		/// user's answer.
		/// </summary>
		public DialogResult DisplayMessageBox(string messageCode, string message, string caption,
			MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
		{
			if (isNotMainThread())
			{
				DialogResult result = DialogResult.None;
				// Invoke blocks until the dialog closes on the UI thread; the closure carries the
				// answer back to this thread.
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

		#region Private Methods

		private bool isNotMainThread()
		{
			// True on any thread other than the constructing one.
			return ((System.Threading.Thread.CurrentThread.ManagedThreadId == _mainThread) == false);
		}

		private void Visuals_WorklistTitleUpdateEvent(string title)
		{
			if (isNotMainThread())
			{
				BeginInvoke(new MethodInvoker(() => { Visuals_WorklistTitleUpdateEvent(title); }));
				return;
			}
			this.Text = title;
		}

		private void setLocked(bool locked)
		{
			// lbWorklists and Refresh stay enabled while locked, so the user can still switch or
			// reload, and SetWorklist then unlocks.
			lbItems.Enabled = !locked;
			btnOpen.Enabled = !locked;
			btnDelete.Enabled = !locked;
		}

		private void selectWorklistRow(string worklistId)
		{
			_settingSelection = true;
			for (int i = 0; i < lbWorklists.Rows.Count; i++)
			{
				WorklistDescriptor descriptor = lbWorklists.Rows[i].Mapping as WorklistDescriptor;
				// Leaves an already selected row alone. Otherwise it clears the selection first,
				// so one row at most is selected.
				if (descriptor != null && descriptor.Id == worklistId && !lbWorklists.Rows.SelectionContains(i))
				{
					lbWorklists.Rows.SelectionClear();
					lbWorklists.Rows.SelectionAdd(i);
				}
			}
			_settingSelection = false;
		}

		private string cellText(WorkItem item, ColumnConfig header, int index)
		{
			// Without row data every cell is empty. A header with Tag "X" takes the first cell
			// tagged "X", or "" if none. An untagged header at index 2 takes cell 2, or "" when
			// the row has only two cells.
			if (item.WorklistRowData == null)
			{
				return "";
			}
			if (header.Tag == null)
			{
				return index < item.WorklistRowData.Count ? item.WorklistRowData[index].Text : "";
			}
			foreach (CellConfig cell in item.WorklistRowData)
			{
				if (header.Tag.Equals(cell.Tag))
				{
					return cell.Text;
				}
			}
			return "";
		}

		private List<WorkItem> selectedItems()
		{
			List<WorkItem> items = new List<WorkItem>();
			int[] indexes = lbItems.Rows.SelectedIndexes;
			// Sorting returns items in list order: selecting row 5 and then row 2 yields items 2
			// and 5.
			Array.Sort(indexes);
			foreach (int index in indexes)
			{
				WorkItem item = lbItems.Rows[index].Mapping as WorkItem;
				if (item != null)
				{
					items.Add(item);
				}
			}
			return items;
		}

		private void openSelected()
		{
			List<WorkItem> items = selectedItems();
			// With nothing selected the window is not locked and no event is raised.
			if (items.Count == 0)
			{
				return;
			}
			// Locked before raising, so a second double-click cannot send the same items again
			// while the owner works.
			setLocked(true);
			OnDictationSelected(items);
		}

		private void disableFeatures()
		{
			var disabledFeatures = Workflow.Instance.Visuals.DisabledFeatures;
			if (disabledFeatures != null)
			{
				if (disabledFeatures.Contains(EvnoRex.Cds.Features.CreateWorkItem))
				{
					// Disabled as well as hidden, so the button cannot be triggered.
					btnCreate.Visible = false;
					btnCreate.Enabled = false;
				}
				if (disabledFeatures.Contains(EvnoRex.Cds.Features.Search))
				{
					btnSearch.Visible = false;
					btnSearch.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Appends the workflow's own panels to the ribbon before the Window panel, which moves
		/// to the right of the last one.
		/// </summary>
		private void addPanels()
		{
			List<RibbonPanel> panels = Workflow.Instance.Visuals.WorklistRibbonPanels;
			if (panels != null && panels.Count > 0)
			{
				// If pnlWindow.Left is 333 and the panels are 100 and 60 wide, they go to 333 and
				// 435, and pnlWindow moves to 435+60+2=497.
				int left = pnlWindow.Left;
				for (int i = 0; i < panels.Count; i++)
				{
					panels[i].Location = new Point(left, 4);
					// Top 4 and height 86 match the designer's own panels.
					panels[i].Height = 86;
					left = left + panels[i].Width + 2;
					pnlRibbonMaster.Controls.Add(panels[i]);
				}
				pnlWindow.Left = panels[panels.Count - 1].Right + 2;
			}
		}

		#endregion

		private void lbWorklists_RowSelectionChanged(object o)
		{
			// Also ignores an empty selection, such as after Rows.Clear.
			if (_settingSelection || lbWorklists.Rows.SelectedIndexes.Length != 1)
			{
				return;
			}
			WorklistDescriptor descriptor = lbWorklists.Rows[lbWorklists.Rows.SelectedIndexes[0]].Mapping as WorklistDescriptor;
			// Clicking the current worklist again does nothing; Refresh is the way to reload it.
			if (descriptor == null || descriptor.Id == _selectedWorklistId)
			{
				return;
			}
			// Stored before raising, so a repeated pick before the owner answers raises nothing.
			_selectedWorklistId = descriptor.Id;
			OnRequestedWorklist(descriptor.Id);
		}

		private void lbItems_DoubleClick(object sender, EventArgs e)
		{
			openSelected();
		}

		private void btnOpen_Click(object sender, EventArgs e)
		{
			openSelected();
		}

		private void btnRefresh_Click(object sender, EventArgs e)
		{
			OnRefreshWorklist();
		}

		private void btnCreate_Click(object sender, EventArgs e)
		{
			OnUIAction("Create", null);
		}

		private void btnSearch_Click(object sender, EventArgs e)
		{
			OnUIAction("Search", null);
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			List<WorkItem> items = selectedItems();
			if (items.Count == 0)
			{
				return;
			}
			// Delete locks the window like Open does; the owner must call unlockUI or SetWorklist
			// afterwards.
			setLocked(true);
			OnUIAction("DeleteFromWorklist", items);
		}

		private void btnOptions_Click(object sender, EventArgs e)
		{
			OnUIAction("Preferences", null);
		}

		private void btnExit_Click(object sender, EventArgs e)
		{
			OnUIAction("Unload", null);
		}

		/// <summary>
		/// Closing the window by hand only hides it; Exit ends the program.
		/// </summary>
		private void WorklistView_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closes from other causes, such as Application.Exit or a system shutdown, are not
			// cancelled.
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				OnUIAction("ToggleVisibility", null);
			}
		}

		protected override void Dispose(bool disposing)
		{
			// A Dispose from another thread runs through a blocking Invoke, so the form and its
			// controls are released on their own thread.
			if (InvokeRequired)
			{
				MethodInvoker a = () => Dispose(disposing);
				Invoke(a);
				return;
			}
			if (disposing)
			{
				Workflow.Instance.Visuals.WorklistTitleUpdateEvent -= (Visuals_WorklistTitleUpdateEvent);
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip toolTip1;
		private ZaldeTia.PanelCtrl pnlRibbonMaster;
		private RibbonPanel pnlWorklist;
		private RibbonButton btnOpen;
		private RibbonButton btnRefresh;
		private RibbonButton btnCreate;
		private RibbonButton btnSearch;
		private RibbonButton btnDelete;
		private RibbonPanel pnlTools;
		private RibbonButton btnOptions;
		private RibbonPanel pnlWindow;
		private RibbonButton btnExit;
		private ZaldeTia.PanelCtrl pnlWorklists;
		private ZaldeTia.ListBoxCtrl lbWorklists;
		private ZaldeTia.PanelCtrl pnlItems;
		private ZaldeTia.ListBoxCtrl lbItems;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.pnlRibbonMaster = new ZaldeTia.PanelCtrl();
			this.pnlWorklist = new RibbonPanel();
			this.btnOpen = new RibbonButton();
			this.btnRefresh = new RibbonButton();
			this.btnCreate = new RibbonButton();
			this.btnSearch = new RibbonButton();
			this.btnDelete = new RibbonButton();
			this.pnlTools = new RibbonPanel();
			this.btnOptions = new RibbonButton();
			this.pnlWindow = new RibbonPanel();
			this.btnExit = new RibbonButton();
			this.pnlWorklists = new ZaldeTia.PanelCtrl();
			this.lbWorklists = new ZaldeTia.ListBoxCtrl();
			this.pnlItems = new ZaldeTia.PanelCtrl();
			this.lbItems = new ZaldeTia.ListBoxCtrl();
			this.pnlRibbonMaster.SuspendLayout();
			this.pnlWorklist.SuspendLayout();
			this.pnlTools.SuspendLayout();
			this.pnlWindow.SuspendLayout();
			this.pnlWorklists.SuspendLayout();
			this.pnlItems.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlRibbonMaster
			// 
			this.pnlRibbonMaster.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlRibbonMaster.Controls.Add(this.pnlWorklist);
			this.pnlRibbonMaster.Controls.Add(this.pnlTools);
			this.pnlRibbonMaster.Controls.Add(this.pnlWindow);
			this.pnlRibbonMaster.DisplayBackground = true;
			this.pnlRibbonMaster.DisplayGloss = true;
			this.pnlRibbonMaster.GroupTitle = "";
			this.pnlRibbonMaster.GroupTitleDisplayType = ZaldeTia.GroupTitleType.None;
			this.pnlRibbonMaster.HighlightOnHover = false;
			this.pnlRibbonMaster.Location = new System.Drawing.Point(4, 4);
			this.pnlRibbonMaster.Name = "pnlRibbonMaster";
			this.pnlRibbonMaster.PaddingClientArea = new System.Windows.Forms.Padding(0);
			this.pnlRibbonMaster.PanelBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
			this.pnlRibbonMaster.PanelBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
			this.pnlRibbonMaster.PanelCornerRadius = 3;
			this.pnlRibbonMaster.PanelDropShadowDepth = 0;
			this.pnlRibbonMaster.Size = new System.Drawing.Size(792, 96);
			this.pnlRibbonMaster.TabIndex = 0;
			// 
			// pnlWorklist
			// 
			this.pnlWorklist.Controls.Add(this.btnOpen);
			this.pnlWorklist.Controls.Add(this.btnRefresh);
			this.pnlWorklist.Controls.Add(this.btnCreate);
			this.pnlWorklist.Controls.Add(this.btnSearch);
			this.pnlWorklist.Controls.Add(this.btnDelete);
			this.pnlWorklist.GroupTitle = "Worklist";
			this.pnlWorklist.Location = new System.Drawing.Point(4, 4);
			this.pnlWorklist.Name = "pnlWorklist";
			this.pnlWorklist.Size = new System.Drawing.Size(262, 86);
			this.pnlWorklist.TabIndex = 0;
			// 
			// btnOpen
			// 
			this.btnOpen.Image = Resources.Open32;
			this.btnOpen.ImageOrientation = ZaldeTia.Orientation.Top;
			this.btnOpen.Location = new System.Drawing.Point(6, 6);
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.TabIndex = 0;
			this.btnOpen.TextLabel = "Open";
			this.toolTip1.SetToolTip(this.btnOpen, "Open the selected items for dictation");
			this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
			// 
			// btnRefresh
			// 
			this.btnRefresh.Image = Resources.Refresh32;
			this.btnRefresh.ImageOrientation = ZaldeTia.Orientation.Top;
			this.btnRefresh.Location = new System.Drawing.Point(55, 6);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.TabIndex = 1;
			this.btnRefresh.TextLabel = "Refresh";
			this.toolTip1.SetToolTip(this.btnRefresh, "Refresh the worklist");
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// btnCreate
			// 
			this.btnCreate.Image = Resources.Create32;
			this.btnCreate.ImageOrientation = ZaldeTia.Orientation.Top;
			this.btnCreate.Location = new System.Drawing.Point(104, 6);
			this.btnCreate.Name = "btnCreate";
			this.btnCreate.TabIndex = 2;
			this.btnCreate.TextLabel = "Create";
			this.toolTip1.SetToolTip(this.btnCreate, "Create a new report");
			this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
			// 
			// btnSearch
			// 
			this.btnSearch.Image = Resources.Search32;
			this.btnSearch.ImageOrientation = ZaldeTia.Orientation.Top;
			this.btnSearch.Location = new System.Drawing.Point(153, 6);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.TabIndex = 3;
			this.btnSearch.TextLabel = "Search";
			this.toolTip1.SetToolTip(this.btnSearch, "Search for a report");
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Image = Resources.Delete32;
			this.btnDelete.ImageOrientation = ZaldeTia.Orientation.Top;
			this.btnDelete.Location = new System.Drawing.Point(202, 6);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.TabIndex = 4;
			this.btnDelete.TextLabel = "Delete";
			this.toolTip1.SetToolTip(this.btnDelete, "Delete the selected items from the worklist");
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// pnlTools
			// 
			this.pnlTools.Controls.Add(this.btnOptions);
			this.pnlTools.GroupTitle = "Tools";
			this.pnlTools.Location = new System.Drawing.Point(268, 4);
			this.pnlTools.Name = "pnlTools";
			this.pnlTools.Size = new System.Drawing.Size(63, 86);
			this.pnlTools.TabIndex = 1;
			// 
			// btnOptions
			// 
			this.btnOptions.Image = Resources.Options32;
			this.btnOptions.ImageOrientation = ZaldeTia.Orientation.Top;
			this.btnOptions.Location = new System.Drawing.Point(6, 6);
			this.btnOptions.Name = "btnOptions";
			this.btnOptions.TabIndex = 0;
			this.btnOptions.TextLabel = "Options";
			this.toolTip1.SetToolTip(this.btnOptions, "Change your preferences");
			this.btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
			// 
			// pnlWindow
			// 
			this.pnlWindow.Controls.Add(this.btnExit);
			this.pnlWindow.GroupTitle = "Window";
			this.pnlWindow.Location = new System.Drawing.Point(333, 4);
			this.pnlWindow.Name = "pnlWindow";
			this.pnlWindow.Size = new System.Drawing.Size(63, 86);
			this.pnlWindow.TabIndex = 2;
			// 
			// btnExit
			// 
			this.btnExit.Image = Resources.exit32;
			this.btnExit.ImageOrientation = ZaldeTia.Orientation.Top;
			this.btnExit.Location = new System.Drawing.Point(6, 6);
			this.btnExit.Name = "btnExit";
			this.btnExit.TabIndex = 0;
			this.btnExit.TextLabel = "Exit";
			this.toolTip1.SetToolTip(this.btnExit, "Log out and close the program");
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// pnlWorklists
			// 
			this.pnlWorklists.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.pnlWorklists.Controls.Add(this.lbWorklists);
			this.pnlWorklists.DisplayBackground = true;
			this.pnlWorklists.DisplayGloss = true;
			this.pnlWorklists.Font = new System.Drawing.Font("Liberation Sans", 8.5F, System.Drawing.FontStyle.Bold);
			this.pnlWorklists.ForeColor = System.Drawing.Color.FromArgb(40, 74, 170);
			this.pnlWorklists.GroupTitle = "Worklists";
			this.pnlWorklists.GroupTitleAutoSize = true;
			this.pnlWorklists.GroupTitleBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
			this.pnlWorklists.GroupTitleBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
			this.pnlWorklists.GroupTitleDisplayType = ZaldeTia.GroupTitleType.Normal;
			this.pnlWorklists.GroupTitleHighlightOnHover = false;
			this.pnlWorklists.GroupTitleIndent = 5;
			this.pnlWorklists.GroupTitlePadding = new System.Windows.Forms.Padding(2, 0, 0, 2);
			this.pnlWorklists.GroupTitleTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.pnlWorklists.HighlightOnHover = false;
			this.pnlWorklists.Location = new System.Drawing.Point(4, 104);
			this.pnlWorklists.Name = "pnlWorklists";
			this.pnlWorklists.PaddingClientArea = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.pnlWorklists.PanelBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
			this.pnlWorklists.PanelBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
			this.pnlWorklists.PanelCornerRadius = 3;
			this.pnlWorklists.PanelDropShadowDepth = 0;
			this.pnlWorklists.Size = new System.Drawing.Size(180, 452);
			this.pnlWorklists.TabIndex = 1;
			// 
			// lbWorklists
			// 
			this.lbWorklists.AlwaysShowHorizontalScrolLBar = false;
			this.lbWorklists.AlwaysShowVerticalScrolLBar = false;
			this.lbWorklists.Color = System.Drawing.Color.FromArgb(161, 199, 223);
			this.lbWorklists.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbWorklists.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8.5F);
			this.lbWorklists.ForeColor = System.Drawing.Color.Black;
			this.lbWorklists.HeadersVisible = false;
			this.lbWorklists.MultiSelect = false;
			this.lbWorklists.Name = "lbWorklists";
			this.lbWorklists.ScrollBarCornerRadius = 5;
			this.lbWorklists.ScrollBarWidth = 14;
			this.lbWorklists.Size = new System.Drawing.Size(168, 420);
			this.lbWorklists.TabIndex = 0;
			this.lbWorklists.RowSelectionChanged += new ZaldeTia.ListBoxCtrl.RowSelectionChangedEventHandler(this.lbWorklists_RowSelectionChanged);
			// 
			// pnlItems
			// 
			this.pnlItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlItems.Controls.Add(this.lbItems);
			this.pnlItems.DisplayBackground = true;
			this.pnlItems.DisplayGloss = true;
			this.pnlItems.Font = new System.Drawing.Font("Liberation Sans", 8.5F, System.Drawing.FontStyle.Bold);
			this.pnlItems.ForeColor = System.Drawing.Color.FromArgb(40, 74, 170);
			this.pnlItems.GroupTitle = "Items";
			this.pnlItems.GroupTitleAutoSize = true;
			this.pnlItems.GroupTitleBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
			this.pnlItems.GroupTitleBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
			this.pnlItems.GroupTitleDisplayType = ZaldeTia.GroupTitleType.Normal;
			this.pnlItems.GroupTitleHighlightOnHover = false;
			this.pnlItems.GroupTitleIndent = 5;
			this.pnlItems.GroupTitlePadding = new System.Windows.Forms.Padding(2, 0, 0, 2);
			this.pnlItems.GroupTitleTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.pnlItems.HighlightOnHover = false;
			this.pnlItems.Location = new System.Drawing.Point(188, 104);
			this.pnlItems.Name = "pnlItems";
			this.pnlItems.PaddingClientArea = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.pnlItems.PanelBgColor1 = System.Drawing.Color.FromArgb(200, 217, 237);
			this.pnlItems.PanelBgColor2 = System.Drawing.Color.FromArgb(231, 242, 255);
			this.pnlItems.PanelCornerRadius = 3;
			this.pnlItems.PanelDropShadowDepth = 0;
			this.pnlItems.Size = new System.Drawing.Size(608, 452);
			this.pnlItems.TabIndex = 2;
			// 
			// lbItems
			// 
			this.lbItems.AlwaysShowHorizontalScrolLBar = false;
			this.lbItems.AlwaysShowVerticalScrolLBar = false;
			this.lbItems.Color = System.Drawing.Color.FromArgb(161, 199, 223);
			this.lbItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbItems.Font = new System.Drawing.Font("DejaVu Sans Condensed", 8.5F);
			this.lbItems.ForeColor = System.Drawing.Color.Black;
			this.lbItems.HeadersVisible = true;
			this.lbItems.MultiSelect = true;
			this.lbItems.Name = "lbItems";
			this.lbItems.ScrollBarCornerRadius = 5;
			this.lbItems.ScrollBarWidth = 14;
			this.lbItems.Size = new System.Drawing.Size(596, 420);
			this.lbItems.TabIndex = 0;
			this.lbItems.DoubleClick += new System.EventHandler(this.lbItems_DoubleClick);
			// 
			// WorklistView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
			this.ClientSize = new System.Drawing.Size(800, 560);
			this.Controls.Add(this.pnlRibbonMaster);
			this.Controls.Add(this.pnlWorklists);
			this.Controls.Add(this.pnlItems);
			this.DoubleBuffered = true;
			this.Icon = Resources.welrevan_man_logo32;
			this.MinimumSize = new System.Drawing.Size(640, 400);
			this.Name = "WorklistView";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Worklist";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WorklistView_FormClosing);
			this.pnlRibbonMaster.ResumeLayout(false);
			this.pnlWorklist.ResumeLayout(false);
			this.pnlTools.ResumeLayout(false);
			this.pnlWindow.ResumeLayout(false);
			this.pnlWorklists.ResumeLayout(false);
			this.pnlItems.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
