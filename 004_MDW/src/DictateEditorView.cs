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
    /// An empty HL7 CDA root element. It carries the extension namespace and its major and minor
    /// version attributes, so it can serve as the starting content for a report that has no text
    /// yet.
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
    /// Win32 RegisterHotKey binds a system-wide key combination to a window handle. The hotkey's
    /// WM_HOTKEY message then arrives on the thread that owns that handle.
    /// </summary>
    [DllImport("user32.dll")]
    public static extern bool RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vlc);

    /// <summary>
    /// Dispose can be reached from a worker thread, while the window's controls and its COM editor
    /// belong to the thread that created the handle. This override routes all disposal through that
    /// thread, so component teardown never runs cross-thread.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (this.InvokeRequired)
      {
        // Invoke blocks until the interface thread has run the nested Dispose, so the caller does
        // not return before teardown finishes. If that thread is itself waiting on this caller,
        // both stop.
        this.Invoke(new MethodInvoker(() => this.Dispose(disposing)));
      }
      else
      {
        // The components container can be null when no designer components were added, so it is
        // checked before disposing. It is only disposed on an explicit dispose, not when called
        // from a finalizer.
        if (disposing && this.components != null)
          this.components.Dispose();
        base.Dispose(disposing);
      }
    }
  }
}
