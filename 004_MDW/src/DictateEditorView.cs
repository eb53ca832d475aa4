/*
 * A dictation editor window that forwards ribbon buttons as named actions to OnUIAction and sends
 * formatting, clipboard and spell-check buttons straight to the embedded CDS editor control.
 * Recorder and recognizer callbacks may arrive off the UI thread, so they re-post themselves
 * through Invoke or BeginInvoke before touching controls. The macro list, its context menu and the
 * voice-edit grammar share the macro collections and the user's macro abilities under the _sync
 * lock. Each create, edit or delete of a macro is saved first and only then reflected in the
 * visible list and the recognizer.
 */
using EvnoRex;
using EvnoRex.Cds;
using AxEvnoRexEditCtrl2Lib;
using ZaldeTia;
using log4net;
using MDW.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Localization;

namespace MDW
{
  public partial class DictateEditorView : Form
  {
    /// <summary>
    /// A ClinicalDocument root with no content, carrying the extension attributes that mark format
    /// version 2.0.
    /// </summary>
    private const string BLANKDOCUMENT = "<ClinicalDocument xmlns=\"urn:hl7-org:v3\" xmlns:mm=\"http://welrevan.com/cdaExtensions\" mm:major=\"2\" mm:minor=\"0\"></ClinicalDocument>";
    private AxCdsEditorCtrl _editCtrl;
    private SplitContainer splitContainer1;
    private SplitContainer splitContainerInfoMisc;
    private Panel panel1;
    private SplitContainer splitContainer2;
    private PanelCtrl pnlMacros;
    private PanelCtrl pnlDocumentModels;
    private PanelCtrl pnlDemographics;
    private PanelCtrl panelCtrl4;
    private LabelCtrl lblName;
    private LabelCtrl lblNamelbl;
    private LabelCtrl lblDOB;
    private LabelCtrl lblDOBlbl;
    private LabelCtrl lblMRN;
    private LabelCtrl lblMRNlbl;
    private LabelCtrl lblSex;
    private LabelCtrl lblSexlbl;
    private LabelCtrl lblExam;
    private LabelCtrl lblExamlbl;
    private PanelCtrl pnlAssociatedExams;
    private CheckedListBoxCtrl lstExams;
    private ToolTip toolTip1;
    private IContainer components;
    private SaveFileDialog saveFileDialog1;
    private int _mainThread;
    /// <summary>
    /// Set once a local recognition result is finalized; it is written under _sync because that
    /// callback is not marshalled to the UI thread.
    /// </summary>
    private bool _interactiveUsed;    
    private PanelCtrl pnlRibbonMaster;
    private PanelCtrl pnlClipboard;
    private PanelCtrl pnlActions;
    private ButtonCtrl btnSign;
    private ButtonCtrl btnSendToMT;
    private ButtonCtrl btnNext;
    private ButtonCtrl btnSuspend;
    private PanelCtrl pnlFormatting;
    private ButtonCtrl btnPaste;
    private ButtonCtrl btnCopy;
    private ButtonCtrl btnCut;
    private ButtonCtrl btnCancel;
    private ButtonCtrl btnSubmit;
    private ButtonCtrl btnPrevious;
    private ButtonCtrl btnList;
    private ButtonCtrl btnSubSection;
    private ButtonCtrl btnSection;
    private ButtonCtrl btnUnderline;
    private ButtonCtrl btnItalic;
    private ButtonCtrl btnBold;
    private PanelCtrl pnlTools;
    private ButtonCtrl btnVoiceEdit;
    private ButtonCtrl btnSpellCheck;
    private ButtonCtrl btnOptions;
    private PanelCtrl pnlRecorder;
    private ButtonCtrl btnStat;
    private LabelCtrl lblError;
    private PanelCtrl pnlWindow;
    private RecorderController _recorderController;
    private LocalRecognizerController _localRecognizerController;
    private ButtonCtrl btnMinimal;
    private LabelCtrl lblIndexCount;
    private SplitContainer splitContainerTempMac;
    private EvnoRex.Cds.WorkItem _worklistItem;
    private bool _spellcheckBroken;
    private DictateEditorView.UIActionEventHandler _uiActionHandler;
    private DictateEditorView.PlaybackControlsEventHandler _playbackControlsHandler;
    private DictateEditorView.DisplayErrorEventHandler _displayErrorHandler;
    /// <summary>
    /// Stays null until SetMacroAbilities runs, and macroAbility treats null as having no
    /// abilities.
    /// </summary>
    private List<MacroUserAbilities> _MacroUserAbilities;
    private SplitContainer splitContainerNotesMisc;
    private PanelCtrl pnlNotes;
    private LabelCtrl lblPhysicianToTrans;
    private TextBox txtNotesAdd;
    private TextBox txtNotesHistory;
    private LabelCtrl lblPriorNotes;
    private SplitContainer splitContainerNotes;
    private PanelCtrl panelCtrl10;
    private LabelCtrl lblStatus;
    private LabelCtrl lblStatuslbl;
    private LabelCtrl lblAttending;
    private LabelCtrl lblResponsiblelbl;
    private ButtonCtrl btnAttending;
    private ButtonCtrl btnLiveBatch;
    private ButtonCtrl btnRelease;
    private PanelCtrl pnlNavigation;
    private RecorderView recorderView1;
    private CheckBoxCtrl cbShowSharedMacros;
    private ListBoxCtrl lbMacros;
    private ListBoxCtrl lbDocumentModels;
    private CheckBoxCtrl cbShowSharedDMs;
    private PrintDialog printDialog1;
    private ButtonCtrl btnDelete;
    private LabelCtrl lblAuthorName;
    private LabelCtrl lblAuthorlbl;
    private short _playbackPosIdleCount;
    private ButtonCtrl btnSave;

    /// <summary>
    /// The raw import is private; callers go through the platform-checked wrapper below.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "RegisterHotKey")]
    private static extern bool registerHotKey(IntPtr hWnd, int id, int fsModifiers, int vlc);

    /// <summary>
    /// user32 exists only on Windows; elsewhere no hotkey is registered and false is returned.
    /// </summary>
    public static bool RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vlc)
    {
      // On any platform other than Win32NT the import is never called, because user32 cannot be
      // loaded there.
      if (Environment.OSVersion.Platform != PlatformID.Win32NT)
        return false;
      return registerHotKey(hWnd, id, fsModifiers, vlc);
    }

    /// <summary>
    /// Keeps what the user may do with macros; the macro list's menu reads it.
    /// </summary>
    public void SetMacroAbilities(MacroUserAbilities[] abilities)
    {
      lock (_sync)
      {
        // The array is copied into a new list, so later changes to the caller's array have no
        // effect here, and a null argument means no macro abilities at all.
        _MacroUserAbilities = abilities == null ? new List<MacroUserAbilities>() : new List<MacroUserAbilities>(abilities);
      }
    }

    /// <summary>
    /// Loads the draft that arrived for the current job into the editor.
    /// </summary>
    public void SetDraft(string draft)
    {
      if (isNotMainThread())
      {
        // Invoke blocks the calling thread until the draft has been loaded, unlike Undo, which
        // uses BeginInvoke and returns at once.
        this.Invoke(new MethodInvoker(delegate { SetDraft(draft); }));
        return;
      }
      try
      {
        _editCtrl.LoadDocumentSetAsXmlString(draft);
      }
      catch (Exception ex)
      {
        // A load failure is only logged, and the caller is not told about it.
        CentralController.LOG.Error("failed to load the draft into the editor", ex);
      }
    }

    public void Undo()
    {
      if (isNotMainThread())
      {
        this.BeginInvoke(new MethodInvoker(delegate { Undo(); }));
        return;
      }
      _editCtrl.Undo();
    }

    private void updateExamList(WorkItem worklistItem)
    {
      // The list is cleared first, so a work item with no Report or no associated items leaves it
      // empty and no entries from the previous item remain.
      lstExams.Items.Clear();
      if (worklistItem.Report != null && worklistItem.Report.AssociatedWorkItems != null)
      {
        foreach (var assoc in worklistItem.Report.AssociatedWorkItems)
        {
          var cb = new CheckBoxCtrl();
          // An associated exam starts out checked when it has already been dictated.
          cb.Checked = assoc.DictatedOn;
          cb.DropShadow = true;
          cb.AutoSize = true;
          cb.CheckWithGradient = true;
          cb.ColorCheckFore = System.Drawing.Color.FromArgb(200, System.Drawing.Color.Maroon);
          cb.TextLabel = assoc.Description;
          cb.Font = new System.Drawing.Font("Consolas", 8.23f);
          lstExams.Items.Add(cb);
        }
      }
    }

    #region recorder and recognizer events

    private void recorderController_DictationStarted(object sender)
    {
      if (isNotMainThread())
      {
        this.BeginInvoke(new MethodInvoker(delegate { recorderController_DictationStarted(sender); }));
        return;
      }
      btnSubmit.Enabled = true;
      // A null DisabledFeatures list means nothing is disabled, so Suspend is enabled unless it is
      // listed there.
      if (Workflow.Instance.Visuals.DisabledFeatures == null || !Workflow.Instance.Visuals.DisabledFeatures.Contains(Features.Suspend))
      {
        btnSuspend.Enabled = true;
      }
      btnCancel.Enabled = true;
    }

    private void recorderController_DictationSubmitted(object sender)
    {
      if (isNotMainThread())
      {
        this.BeginInvoke(new MethodInvoker(delegate { recorderController_DictationSubmitted(sender); }));
        return;
      }
      // Cancel stays enabled after submission, so the job can still be exited.
      btnSubmit.Enabled = false;
      btnSuspend.Enabled = false;
    }

    /// <summary>
    /// After a failed job start, Exit is enabled so the user can still leave the job.
    /// </summary>
    private void recorderController_JobInitializationFailed(object o, Exception ex)
    {
      if (isNotMainThread())
      {
        this.BeginInvoke(new MethodInvoker(delegate { recorderController_JobInitializationFailed(o, ex); }));
        return;
      }
      btnCancel.Enabled = true;
    }

    /// <summary>
    /// A finalized local recognition means voice edit was used on this report.
    /// </summary>
    private void localRecognizerController_ResultFinalized(object o, EVNOREXCAPTURECTRLLib.AsyncResult result)
    {
      // Only a flag is set here, so the callback runs on whatever thread raised it and takes the
      // lock rather than marshalling.
      lock (_sync)
      {
        _interactiveUsed = true;
      }
    }

    private void localRecognizerController_StatusChanged(object o, string status)
    {
      // The false flag shows the recognizer status as an ordinary message; the failure paths in
      // this class pass true.
      SetMessage(status, false);
    }

    #endregion

    #region ribbon and list events

    private void btnSign_Click(object sender, EventArgs e)
    {
      OnUIAction("Sign", null);
    }

    private void btnRelease_Click(object sender, EventArgs e)
    {
      OnUIAction("Release", null);
    }

    private void btnSave_Click(object sender, EventArgs e)
    {
      OnUIAction("Save", null);
    }

    private void btnSuspend_Click(object sender, EventArgs e)
    {
      OnUIAction("Suspend", null);
    }

    private void btnDelete_Click(object sender, EventArgs e)
    {
      OnUIAction("Delete", null);
    }

    /// <summary>
    /// With several recipients the button opens their menu; with the menu omitted the label
    /// carries the one recipient.
    /// </summary>
    private void btnSendToMT_Click(object sender, EventArgs e)
    {
      // When there are several recipients, the menu opens just below the button's lower edge.
      if (btnSendToMT.ContextMenu != null)
      {
        btnSendToMT.ContextMenu.Show(btnSendToMT, new System.Drawing.Point(0, btnSendToMT.Height));
        return;
      }
      // The label holds the single recipient on its second line, so "Send to\nX" yields "X". That
      // value is wrapped in a MenuItem so the same handler serves both the menu path and the label
      // path. A one-line label does nothing.
      string[] lines = btnSendToMT.TextLabel.Split('\n');
      if (lines.Length > 1)
        sendToContextMenu_Click(new MenuItem(lines[1]), e);
    }

    private void btnNext_Click(object sender, EventArgs e)
    {
      OnUIAction("Next", null);
    }

    private void btnPrevious_Click(object sender, EventArgs e)
    {
      OnUIAction("Previous", null);
    }

    private void btnSubmit_Click(object sender, EventArgs e)
    {
      OnUIAction("Submit", null);
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      OnUIAction("Cancel", null);
    }

    private void btnStat_Click(object sender, EventArgs e)
    {
      OnUIAction("Stat", null);
    }

    private void btnLiveBatch_Click(object sender, EventArgs e)
    {
      OnUIAction("LiveBatch", null);
    }

    private void btnVoiceEdit_Click(object sender, EventArgs e)
    {
      // The action receives the opposite of the button's current Checked value, which is the
      // voice-edit state being requested.
      OnUIAction("Interactive", !btnVoiceEdit.Checked);
    }

    private void btnMinimal_Click(object sender, EventArgs e)
    {
      OnUIAction("Shrink", null);
    }

    private void btnOptions_Click(object sender, EventArgs e)
    {
      OnUIAction("Preferences", null);
    }

    private void btnAttending_Click(object sender, EventArgs e)
    {
      OnUIAction("Attending", null);
    }

    private void btnSpellCheck_Click(object sender, EventArgs e)
    {
      _editCtrl.SpellCheck2();
    }

    private void btnCut_Click(object sender, EventArgs e)
    {
      _editCtrl.Cut();
    }

    private void btnCopy_Click(object sender, EventArgs e)
    {
      _editCtrl.Copy();
    }

    private void btnPaste_Click(object sender, EventArgs e)
    {
      _editCtrl.Paste();
    }

    private void btnBold_Click(object sender, EventArgs e)
    {
      _editCtrl.ToggleBold();
    }

    private void btnItalic_Click(object sender, EventArgs e)
    {
      _editCtrl.ToggleItalic();
    }

    private void btnUnderline_Click(object sender, EventArgs e)
    {
      _editCtrl.ToggleUnderline();
    }

    private void btnSection_Click(object sender, EventArgs e)
    {
      _editCtrl.ToggleSection();
    }

    private void btnSubSection_Click(object sender, EventArgs e)
    {
      _editCtrl.ToggleCdaSubSection();
    }

    private void btnList_Click(object sender, EventArgs e)
    {
      _editCtrl.ToggleList();
    }

    private void lstExams_ItemCheckedChanged(object sender, int index, bool check)
    {
      // Only the item index is forwarded; the new check state is not passed on.
      OnUIAction("ExamCheck", index);
    }

    private void cbShowSharedDMs_CheckedChanged(object o)
    {
      UpdateVisibleTemplates();
    }

    private void cbShowSharedMacros_CheckedChanged(object o)
    {
      UpdateVisibleMacros();
    }

    /// <summary>
    /// The double-clicked template is applied to the report.
    /// </summary>
    private void lbDocumentModels_DoubleClick(object sender, EventArgs e)
    {
      Template template = null;
      // The selection and the template lookup happen under the lock. The bounds check guards
      // against the rows and _availableTemplates differing in length. The action is raised after
      // the lock is released.
      lock (_sync)
      {
        int[] selected = lbDocumentModels.Rows.SelectedIndexes;
        if (selected.Length > 0 && selected[0] < _availableTemplates.Count)
          template = _availableTemplates[selected[0]];
      }
      if (template != null)
        OnUIAction("DocumentModel", template);
    }

    private Macro selectedMacro()
    {
      lock (_sync)
      {
        // Only the first selected row is used, and an index past the end of _availableMacros gives
        // null rather than throwing.
        int[] selected = lbMacros.Rows.SelectedIndexes;
        if (selected.Length > 0 && selected[0] < _availableMacros.Count)
          return _availableMacros[selected[0]];
      }
      return null;
    }

    /// <summary>
    /// The double-clicked macro is inserted at the caret of an editable report.
    /// </summary>
    private void lbMacros_DoubleClick(object sender, EventArgs e)
    {
      Macro macro = selectedMacro();
      // Nothing is inserted into a read-only report, or when no macro is selected.
      if (macro == null || !_editCtrl.Editable)
        return;
      // LoadMacro takes the macro by ref, so the variable may be replaced by the loaded instance
      // before its Content is read.
      Workflow.Instance.MacroManager.LoadMacro(ref macro);
      try
      {
        var tr = _editCtrl.GetVisibleSelection();
        tr.InsertCdsFragmentAsXmlString(macro.Content);
        // Collapsing the range onto its end and selecting it leaves the caret just after the
        // inserted fragment.
        tr.GetBegin().MoveTo(tr.GetEnd());
        tr.Select();
      }
      catch (Exception ex)
      {
        CentralController.LOG.Warn("failed to insert macro as XML, trying plain text", ex);
        // If the content cannot be inserted as a CDS fragment, it is put in as plain text over a
        // freshly fetched visible selection.
        _editCtrl.GetVisibleSelection().ReplaceText(macro.Content);
      }
    }

    #endregion

    #region macro menu

    private bool macroAbility(MacroUserAbilities ability)
    {
      lock (_sync)
      {
        // Contains runs under the lock because SetMacroAbilities can replace the list from another
        // thread.
        return _MacroUserAbilities != null && _MacroUserAbilities.Contains(ability);
      }
    }

    /// <summary>
    /// A private macro can be changed by a user who may create macros; a shared one only by a
    /// user who may create shared macros.
    /// </summary>
    private bool canChangeMacro(Macro macro)
    {
      if (macro == null)
        return false;
      // Only CreateGlobalMacros permits changing a shared macro, while either ability permits
      // changing a private one.
      if (macro.IsShared)
        return macroAbility(MacroUserAbilities.CreateGlobalMacros);
      return macroAbility(MacroUserAbilities.CreatePrivateMacros) || macroAbility(MacroUserAbilities.CreateGlobalMacros);
    }

    private void macroContextMenu_Popup(object sender, EventArgs e)
    {
      Macro macro = selectedMacro();
      // The menu states are recomputed on each popup, so they follow the current selection and any
      // newly set abilities.
      menuItemCreateMacro.Enabled = macroAbility(MacroUserAbilities.CreatePrivateMacros) || macroAbility(MacroUserAbilities.CreateGlobalMacros);
      menuItemEditMacro.Enabled = canChangeMacro(macro);
      menuItemDeleteMacro.Enabled = canChangeMacro(macro);
    }

    private void menuItemCreateMacro_Click(object sender, EventArgs e)
    {
      // The editor is told whether the user may create shared macros. The using block disposes the
      // dialog on every path.
      using (MacroEditor editor = new MacroEditor(macroAbility(MacroUserAbilities.CreateGlobalMacros)))
      {
        if (editor.ShowDialog(this) != DialogResult.OK)
          return;
        // The macro is added to _allMacros only after a successful save, so a failed save leaves
        // the list unchanged.
        if (saveMacro(editor.Macro))
        {
          lock (_sync)
          {
            _allMacros.Add(editor.Macro);
          }
          macrosChanged();
        }
      }
    }

    private void menuItemEditMacro_Click(object sender, EventArgs e)
    {
      Macro macro = selectedMacro();
      // The ability is checked again here as well as in the popup, so a click with no permitted
      // macro selected does nothing.
      if (!canChangeMacro(macro))
        return;
      Workflow.Instance.MacroManager.LoadMacro(ref macro);
      using (MacroEditor editor = new MacroEditor(macro, macroAbility(MacroUserAbilities.CreateGlobalMacros)))
      {
        // An edited macro is not re-added to _allMacros; only the views are refreshed after a
        // successful save.
        if (editor.ShowDialog(this) == DialogResult.OK && saveMacro(editor.Macro))
          macrosChanged();
      }
    }

    private void menuItemDeleteMacro_Click(object sender, EventArgs e)
    {
      Macro macro = selectedMacro();
      if (!canChangeMacro(macro))
        return;
      try
      {
        // A failed delete is logged and reported to the user, and it returns before the macro is
        // removed from _allMacros.
        Workflow.Instance.MacroManager.DeleteMacro(macro);
      }
      catch (Exception ex)
      {
        CentralController.LOG.Error("failed to delete the macro", ex);
        SetMessage("Failed to delete the macro", true);
        return;
      }
      lock (_sync)
      {
        _allMacros.Remove(macro);
      }
      macrosChanged();
    }

    /// <summary>
    /// Returns true once MacroManager.SaveMacro returns without an exception; any exception is
    /// logged and shown as an error, and false is returned.
    /// </summary>
    private bool saveMacro(Macro macro)
    {
      try
      {
        Workflow.Instance.MacroManager.SaveMacro(macro);
        return true;
      }
      catch (Exception ex)
      {
        CentralController.LOG.Error("failed to save the macro", ex);
        SetMessage("Failed to save the macro", true);
        return false;
      }
    }

    /// <summary>
    /// Shows the changed macros and gives them to the voice-edit grammar.
    /// </summary>
    private void macrosChanged()
    {
      // The recognizer is skipped when no local recognizer controller exists, but the visible list
      // is still refreshed.
      UpdateVisibleMacros();
      if (_localRecognizerController != null)
      {
        List<Macro> macros;
        lock (_sync)
        {
          // The recognizer gets a copy made under the lock, so SetMacros runs outside the lock on
          // a snapshot that later list changes cannot alter.
          macros = new List<Macro>(_allMacros);
        }
        _localRecognizerController.SetMacros(macros);
      }
    }

    #endregion

    protected override void Dispose(bool disposing)
    {
      // Disposal is moved to the UI thread synchronously. The control and its components are then
      // torn down there, and the caller waits until that is done.
      if (this.InvokeRequired)
      {
        this.Invoke(new MethodInvoker(() => this.Dispose(disposing)));
      }
      else
      {
        // Designer components are released only on an explicit dispose, not on a finalizer call.
        if (disposing && this.components != null)
          this.components.Dispose();
        base.Dispose(disposing);
      }
    }
  }
}
