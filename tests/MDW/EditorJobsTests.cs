/*
 * Exercises the editor's features inside a running MdwSession by calling the views' private
 * handlers through reflection. Results are read from controls, the work item, the capture job's
 * job.txt and the author profile on the server. Modal dialogs are driven by whenShown, which must
 * be registered before the action that opens them: a Windows Forms timer keeps ticking inside the
 * modal loop and acts on the visible form. Facts that open an item cancel its dictation in
 * finally. Facts that change shared state, such as the server profile or the workflow's visuals,
 * put the original back there.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using EvnoRex.Cds;
using MDW;
using Xunit;
using ZaldeTia;
using Timer = System.Windows.Forms.Timer;

namespace Tests
{
    /// <summary>
    /// The editor's jobs through CentralController and the views as the program joins them:
    /// templates, macros, preferences (PreferencesView against the CDS server stand-in) and the
    /// editor's tools; then the rules they rest on.
    /// </summary>
    [Collection("SkeletonWorkflow")]
    public class EditorJobsTests
    {
        /// <summary>
        /// The author profile id whose preferences are read and saved on the server; the value is
        /// only passed through.
        /// </summary>
        private const string Alice = "2.999.10.1001";

        [Fact]
        public void ChoosingATemplateLoadsItsCdaAndSetsTheRecordersWorktype()
        {
            using (MdwSession s = new MdwSession())
            {
                // open returns once the editor shows the item with templates and macros loaded and
                // audio recorded.
                WorkItem item = open(s);
                try
                {
                    DictateEditorView editor = s.Get<DictateEditorView>("_editorView");
                    ListBoxCtrl list = MdwSession.Control<ListBoxCtrl>(editor, "lbDocumentModels");
                    // The template list must show its three templates in this order.
                    Assert.Equal(new[] { "Chest X-ray", "CT Head", "Abdominal ultrasound" }, rows(list));

                    select(list, "Chest X-ray");
                    // Double-clicking the selected template must set the worktype on the item, in
                    // the capture job's job.txt and in the document's worktype extension element.
                    call(editor, "lbDocumentModels_DoubleClick", null, EventArgs.Empty);
                    Assert.Equal("XRCHEST", item.Worktype.Code);
                    Assert.Equal("XRCHEST", recorderWorktype(s));
                    XmlDocument cda = new XmlDocument();
                    cda.LoadXml(editor.GetEditorXml());
                    XmlNamespaceManager ns = new XmlNamespaceManager(cda.NameTable);
                    ns.AddNamespace("mm", "http://welrevan.com/cdaExtensions");
                    Assert.Equal("XRCHEST", cda.SelectSingleNode("//mm:worktype/@code", ns).Value);

                    // The mini window's template dialog.
                    s.Action(editor, "Shrink", null);
                    DictateMiniView mini = s.Get<DictateMiniView>("_miniView");
                    // The mini window's template choice goes through a separate dialog. This
                    // handler is registered before SelectDocumentModel because that action shows
                    // the dialog modally and returns only after OK closes it.
                    whenShown<SelectTemplate>(dialog =>
                    {
                        select(MdwSession.Control<ListBoxCtrl>(dialog, "lbDocumentModels"), "Abdominal ultrasound");
                        call(dialog, "btnOk_Click", null, EventArgs.Empty);
                    });
                    s.Action(mini, "SelectDocumentModel", null);
                    Assert.Equal("USABD", item.Worktype.Code);
                    Assert.Equal("USABD", recorderWorktype(s));
                }
                finally
                {
                    s.Get<RecorderController>("_recorderController").CancelDictation();
                }
            }
        }

        [Fact]
        public void AMacroIsInsertedAndTheMacroMenuCreatesAndEditsOne()
        {
            using (MdwSession s = new MdwSession())
            {
                open(s);
                try
                {
                    DictateEditorView editor = s.Get<DictateEditorView>("_editorView");
                    ListBoxCtrl macros = MdwSession.Control<ListBoxCtrl>(editor, "lbMacros");
                    RichTextBox text = editorText(editor);

                    // Double-clicking a macro inserts its text into the editor.
                    select(macros, "Follow-up");
                    call(editor, "lbMacros_DoubleClick", null, EventArgs.Empty);
                    Assert.Contains("Recommend follow-up imaging in 3 months.", text.Text);

                    // The first context-menu item opens the macro editor for a new macro. It is
                    // filled and saved while shown, and the new name must then appear in the list.
                    whenShown<MacroEditor>(macroEditor =>
                    {
                        MdwSession.Control<TextBox>(macroEditor, "txtName").Text = "Test macro";
                        editCtrl(macroEditor).GetVisibleSelection().ReplaceText("Macro body.");
                        call(macroEditor, "btnSave_Click", null, EventArgs.Empty);
                    });
                    macros.ContextMenu.MenuItems[0].PerformClick();
                    Assert.Contains("Test macro", rows(macros));

                    select(macros, "Test macro");
                    string shownName = null;
                    // The second item edits the selected macro: the editor must open on its name,
                    // and after a description is saved the list shows that description instead of
                    // the name.
                    whenShown<MacroEditor>(macroEditor =>
                    {
                        shownName = MdwSession.Control<TextBox>(macroEditor, "txtName").Text;
                        MdwSession.Control<TextBox>(macroEditor, "txtDescription").Text = "Edited macro";
                        call(macroEditor, "btnSave_Click", null, EventArgs.Empty);
                    });
                    macros.ContextMenu.MenuItems[1].PerformClick();
                    Assert.Equal("Test macro", shownName);
                    Assert.Contains("Edited macro", rows(macros));
                    Assert.DoesNotContain("Test macro", rows(macros));
                }
                finally
                {
                    s.Get<RecorderController>("_recorderController").CancelDictation();
                }
            }
        }

        /// <summary>
        /// OK saves the profile on the server and the program applies it; a restarted program
        /// reads it back, and a failed Apply there leaves the window it was opened from usable.
        /// The author's profile is put back afterwards.
        /// </summary>
        [Fact]
        public void PreferencesAreSavedOnTheServerAppliedAndReadBackAfterARestart()
        {
            // Kept outside the session so finally can restore the profile; it stays null if the
            // session fails before reading it, and then nothing is restored.
            SyteLio.AuthorProfile original = null;
            try
            {
                using (MdwSession s = new MdwSession())
                {
                    waitForPreferences(s);
                    original = authorSet().getAuthorProfile(SyteLio.ObjectIdTools.construct(Alice));
                    WorklistView worklist = s.Get<WorklistView>("_worklistView");
                    // In the dialog, hold-to-record is toggled on and F2 bound to voice editing
                    // before OK.
                    whenShown<PreferencesView>(prefs =>
                    {
                        call(MdwSession.Control<CheckBoxCtrl>(prefs, "cbHoldToRecord"), "toggle");
                        MdwSession.Control<ComboBox>(prefs, "cmbF2").SelectedItem = "Toggle voice editing";
                        call(prefs, "btnOK_Click", null, EventArgs.Empty);
                    });
                    s.Action(worklist, "Preferences", worklist);

                    // OK must hide the dialog, apply hold-to-record in the running program and
                    // store both values on the server.
                    Assert.False(s.Get<PreferencesView>("_prefsView").Visible);
                    Assert.True(s.Get<bool>("_holdToRecord"));
                    Assert.Equal("True", serverValue("HoldToRecord"));
                    Assert.Equal("Toggle voice editing", serverValue("F2"));
                }
                // A new session reads the saved profile; the cache and the dialog's controls must
                // show the saved values.
                using (MdwSession s = new MdwSession())
                {
                    Assert.True(MdwSession.Pump(() => s.Get<bool>("_holdToRecordCache")));
                    PreferencesView prefs = s.Get<PreferencesView>("_prefsView");
                    Assert.True(MdwSession.Pump(() => MdwSession.Control<CheckBoxCtrl>(prefs, "cbHoldToRecord").Checked
                        && (string)MdwSession.Control<ComboBox>(prefs, "cmbF2").SelectedItem == "Toggle voice editing"));

                    // Apply against a server that is not there, at the dialog's first showing:
                    // 1001 is answered, the dialog hides and its owner takes clicks again.
                    WorklistView worklist = s.Get<WorklistView>("_worklistView");
                    // The dialog's service client is pointed at an endpoint where no server
                    // answers, so Apply fails; OK is queued for the resulting message box before
                    // Apply runs.
                    whenShown<PreferencesView>(shown =>
                    {
                        ((SyteLio.WSAuthorSetImplService)typeof(PreferencesView).GetField("_authorSet", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(shown)).Url = "http://127.0.0.1:1/cds/services/AuthorSet";
                        MdwSession.Answer(DialogResult.OK);
                        call(shown, "btnApply_Click", null, EventArgs.Empty);
                    });
                    s.Action(worklist, "Preferences", worklist);
                    // After the failure the dialog is hidden and the worklist window is enabled
                    // again.
                    Assert.False(prefs.Visible);
                    Assert.True(worklist.Enabled);
                }
            }
            finally
            {
                if (original != null)
                {
                    authorSet().saveAuthorProfile(SyteLio.ObjectIdTools.construct(Alice), original);
                }
            }
        }

        [Fact]
        public void EditorToolsFormatTheReportAndTheNoteAndVisibilityFollow()
        {
            using (MdwSession s = new MdwSession())
            {
                WorkItem item = open(s);
                try
                {
                    DictateEditorView editor = s.Get<DictateEditorView>("_editorView");
                    RichTextBox text = editorText(editor);
                    // Adds a line and selects exactly that text, so each style button acts on it.
                    text.AppendText("\nHeart normal");
                    text.Select(text.TextLength - "Heart normal".Length, "Heart normal".Length);

                    call(editor, "btnBold_Click", null, EventArgs.Empty);
                    Assert.True(text.SelectionFont.Bold);
                    call(editor, "btnItalic_Click", null, EventArgs.Empty);
                    Assert.True(text.SelectionFont.Italic);
                    call(editor, "btnUnderline_Click", null, EventArgs.Empty);
                    Assert.True(text.SelectionFont.Underline);

                    // Section and subsection turn the selected line into a title; titled looks for
                    // a title with that text at the top section level, then nested inside a
                    // section.
                    call(editor, "btnSection_Click", null, EventArgs.Empty);
                    Assert.NotNull(titled(editor.GetEditorXml(), "/h:ClinicalDocument/h:component/h:structuredBody/h:component/h:section/h:title"));
                    call(editor, "btnSubSection_Click", null, EventArgs.Empty);
                    Assert.NotNull(titled(editor.GetEditorXml(), "//h:section/h:component/h:section/h:title"));

                    // Copy, then paste at the end, gives two occurrences; selecting the last one
                    // and cutting leaves one.
                    call(editor, "btnCopy_Click", null, EventArgs.Empty);
                    text.Select(text.TextLength, 0);
                    call(editor, "btnPaste_Click", null, EventArgs.Empty);
                    Assert.Equal(2, count(text.Text, "Heart normal"));
                    text.Select(text.TextLength - "Heart normal".Length, "Heart normal".Length);
                    call(editor, "btnCut_Click", null, EventArgs.Empty);
                    Assert.Equal(1, count(text.Text, "Heart normal"));

                    // Save stores the typed note as the report's first comment.
                    MdwSession.Control<TextBox>(editor, "txtNotesAdd").Text = "Please compare with the prior.";
                    s.Action(editor, "Save", null);
                    Assert.Equal("Please compare with the prior.", item.Report.Comments[0].Content);

                    // ToggleVisibility hides the editor, and a second call shows it again.
                    s.Action(null, "ToggleVisibility", null);
                    Assert.False(editor.Visible);
                    s.Action(null, "ToggleVisibility", null);
                    Assert.True(editor.Visible);
                }
                finally
                {
                    s.Get<RecorderController>("_recorderController").CancelDictation();
                }
            }
        }

        /// <summary>
        /// Preferences become behaviour; an unchanged Live value does not stop the ones after it.
        /// </summary>
        [Fact]
        public void ParsedPreferencesDriveTheProgram()
        {
            using (MdwSession s = new MdwSession())
            {
                waitForPreferences(s);
                WorklistView worklist = s.Get<WorklistView>("_worklistView");
                MethodInfo updated = typeof(CentralController).GetMethod("prefsView_PreferencesUpdated", BindingFlags.Instance | BindingFlags.NonPublic);
                object prefsView = s.Get<PreferencesView>("_prefsView");

                // Live True, editor-to-front off and F1 bound to toggling visibility: the flag and
                // the F-key field must change, and calling the F1 delegate twice hides and reshows
                // the worklist.
                updated.Invoke(s.Controller, new object[] { prefsView, new[] { pref("Live", "True"), pref("EditorToFront", "False"), pref("F1", "Toggle MDW visibility") } });
                Assert.False(s.Get<bool>("_editorToFront"));
                Assert.Equal(DeviceButton.F1, s.Get<DeviceButton>("_toggleVisibilityFKey"));
                s.Get<MethodInvoker>("_F1")();
                Assert.False(worklist.Visible);
                s.Get<MethodInvoker>("_F1")();
                Assert.True(worklist.Visible);

                // A second update turns Live off, which must also uncheck the mini window's
                // live/batch button, and sets hold-to-record, a wind speed of 10 parsed as a
                // float, and the Ting beep.
                updated.Invoke(s.Controller, new object[] { prefsView, new[] { pref("Live", "False"), pref("HoldToRecord", "True"), pref("FFRWspeed", "10"), pref("BeepSound", "Ting") } });
                Assert.False(s.Get<bool>("_liveMode"));
                Assert.False(MdwSession.Control<ButtonCtrl>(s.Get<DictateMiniView>("_miniView"), "btnLiveBatch").Checked);
                Assert.True(s.Get<bool>("_holdToRecord"));
                Assert.Equal(10f, s.Get<float>("_ffrwSpeed"));
                Stream ting = (Stream)typeof(CentralController).Assembly.GetType("MDW.Properties.Resources").GetProperty("beep6", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null, null);
                string logDir = (string)typeof(CentralController).GetField("LOG_DIR", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                // Choosing that beep must write the beep6 resource to beep.wav in the log folder,
                // checked by comparing sizes.
                Assert.Equal(ting.Length, new FileInfo(logDir + "beep.wav").Length);
            }
        }

        /// <summary>
        /// After a Cancel the dialog reads the profile again, so the next OK saves all of it, not
        /// only what changed since.
        /// </summary>
        [Fact]
        public void AfterCancelTheNextSaveSendsTheWholeProfile()
        {
            SyteLio.AuthorProfile original = null;
            try
            {
                using (MdwSession s = new MdwSession())
                {
                    waitForPreferences(s);
                    original = authorSet().getAuthorProfile(SyteLio.ObjectIdTools.construct(Alice));
                    WorklistView worklist = s.Get<WorklistView>("_worklistView");
                    // The first showing is cancelled; the second toggles relevance and saves.
                    whenShown<PreferencesView>(prefs => call(prefs, "btnCancel_Click", null, EventArgs.Empty));
                    s.Action(worklist, "Preferences", worklist);
                    whenShown<PreferencesView>(prefs =>
                    {
                        call(MdwSession.Control<CheckBoxCtrl>(prefs, "cbRelevance"), "toggle");
                        call(prefs, "btnOK_Click", null, EventArgs.Empty);
                    });
                    s.Action(worklist, "Preferences", worklist);

                    // Besides the changed Relevance, the untouched values and a total of 15
                    // properties must be on the server, so the whole profile was sent.
                    Assert.Equal("False", serverValue("Relevance"));
                    Assert.Equal("True", serverValue("Live"));
                    Assert.Equal("Bleep", serverValue("BeepSound"));
                    Assert.Equal("Sign current dictation", serverValue("F1"));
                    Assert.Equal(15, authorSet().getAuthorProfile(SyteLio.ObjectIdTools.construct(Alice)).content.Length);
                }
            }
            finally
            {
                if (original != null)
                {
                    authorSet().saveAuthorProfile(SyteLio.ObjectIdTools.construct(Alice), original);
                }
            }
        }

        /// <summary>
        /// A message raised while Preferences is open (as background errors are) is shown over it
        /// and answered, and the dialog stays open.
        /// </summary>
        [Fact]
        public void AMessageOverPreferencesLeavesTheDialogOpen()
        {
            using (MdwSession s = new MdwSession())
            {
                waitForPreferences(s);
                WorklistView worklist = s.Get<WorklistView>("_worklistView");
                MethodInfo displayError = typeof(CentralController).GetMethod("views_DisplayError", BindingFlags.Instance | BindingFlags.NonPublic);
                DialogResult answer = DialogResult.None;
                bool answered = false;
                bool openAfter = false;
                whenShown<PreferencesView>(prefs =>
                {
                    // Queued before the message is raised, so the message box gets OK.
                    MdwSession.Answer(DialogResult.OK);
                    // The error is raised from another thread while the dialog's modal loop holds
                    // the UI thread; the controller must show it and return the answer.
                    new Thread(() =>
                    {
                        answer = (DialogResult)displayError.Invoke(s.Controller, new object[] { "1022", "message", "caption", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1 });
                        answered = true;
                    }).Start();
                    // Once the thread has its answer, records whether the dialog is still visible
                    // and cancels it, which ends the modal loop so Action returns.
                    whenTrue(() => answered, () =>
                    {
                        openAfter = prefs.Visible;
                        if (prefs.Visible) { call(prefs, "btnCancel_Click", null, EventArgs.Empty); }
                    });
                });
                s.Action(worklist, "Preferences", worklist);
                Assert.True(openAfter);
                Assert.Equal(DialogResult.OK, answer);
            }
        }

        [Fact]
        public void SharedMacrosShowOnlyWithShowShared()
        {
            using (MdwSession s = new MdwSession())
            {
                open(s);
                try
                {
                    DictateEditorView editor = s.Get<DictateEditorView>("_editorView");
                    ListBoxCtrl macros = MdwSession.Control<ListBoxCtrl>(editor, "lbMacros");
                    CheckBoxCtrl showShared = MdwSession.Control<CheckBoxCtrl>(editor, "cbShowSharedMacros");
                    // At first only the author's own macros show. Toggling Show shared appends
                    // three shared ones, and toggling again removes them.
                    Assert.Equal(new[] { "Normal chest", "Follow-up" }, rows(macros));
                    call(showShared, "toggle");
                    Assert.Equal(new[] { "Normal chest", "Follow-up", "No change", "Comparison", "Clinical correlation" }, rows(macros));
                    call(showShared, "toggle");
                    Assert.Equal(new[] { "Normal chest", "Follow-up" }, rows(macros));
                }
                finally
                {
                    s.Get<RecorderController>("_recorderController").CancelDictation();
                }
            }
        }

        /// <summary>
        /// What a workflow may leave out or hide: Save and Suspend hidden, an empty list of extra
        /// panels, no list of disabled features, an item without a report.
        /// </summary>
        [Fact]
        public void TheWindowsTakeWhatAWorkflowMayLeaveOutOrHide()
        {
            // The workflow singleton's private visuals are swapped for a wrapper that disables
            // Save and Suspend. They are restored in finally, since every session reads the same
            // instance.
            FieldInfo field = typeof(Workflow).GetField("_visuals", BindingFlags.Instance | BindingFlags.NonPublic);
            Visuals original = Workflow.Instance.Visuals;
            PluginVisuals visuals = new PluginVisuals(original) { Disabled = new List<Features> { Features.Save, Features.Suspend } };
            field.SetValue(Workflow.Instance, visuals);
            try
            {
                using (MdwSession s = new MdwSession())
                {
                    DictateEditorView editor = s.Get<DictateEditorView>("_editorView");
                    DictateMiniView mini = s.Get<DictateMiniView>("_miniView");
                    // With Save and Suspend hidden, Release must sit 46 pixels right of Delete.
                    Assert.Equal(46, MdwSession.Control<ButtonCtrl>(editor, "btnRelease").Left - MdwSession.Control<ButtonCtrl>(editor, "btnDelete").Left);

                    // An item with no report: both windows must still show its description.
                    WorkItem bare = new WorkItem { Description = "No report", Actions = new[] { WorkItemAction.UpdateReport } };
                    editor.SetDictation(bare, true);
                    mini.SetDictation(bare);
                    Assert.Equal("No report", MdwSession.Control<LabelCtrl>(editor, "lblExam").TextLabel);
                    Assert.Equal("No report", MdwSession.Control<Label>(mini, "lblExam").Text);

                    // A null disabled list must leave Suspend enabled and still let an item open
                    // normally.
                    visuals.Disabled = null;
                    mini.EnableSubmitAudioBtn(true);
                    Assert.True(MdwSession.Control<ButtonCtrl>(mini, "btnSuspend").Enabled);
                    open(s);
                    s.Get<RecorderController>("_recorderController").CancelDictation();
                }
            }
            finally
            {
                field.SetValue(Workflow.Instance, original);
            }
        }

        /// <summary>
        /// Playback shows idle and drops to normal speed only after five ticks in a row without
        /// movement; single still ticks between moves do not add up.
        /// </summary>
        [Fact]
        public void PlaybackGoesIdleOnlyAfterItStaysStill()
        {
            using (MdwSession s = new MdwSession())
            {
                DictateEditorView editor = s.Get<DictateEditorView>("_editorView");
                AxEvnoRexEditCtrl2Lib.AxCdsEditorCtrl ctrl = editCtrl(editor);
                // The view's private playback timer is reached by reflection. Once playback starts
                // it is stopped, so ticks come only from the direct calls below.
                System.Timers.Timer timer = (System.Timers.Timer)typeof(DictateEditorView).GetField("_playbackTimer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(editor);
                editor.SetVisible(true);
                editor.SetAudio(typeof(CentralController).Assembly.GetType("MDW.Properties.Resources").GetProperty("beep6", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null, null));
                Assert.True(MdwSession.Pump(() => timer.Enabled));
                timer.Stop();

                ctrl.PlaybackSpeed = 2.5f;
                // Each round moves the position and ticks twice: the first tick sees movement, the
                // second is a single still tick. After six rounds the speed is still 2.5, so still
                // ticks did not add up across moves. Four more ticks, together with the last
                // round's second tick, make five still ticks in a row, which must drop the speed
                // to 1.
                for (int pos = 1; pos <= 6; pos++)
                {
                    ctrl.SetPlaybackPos(pos);
                    call(editor, "playbackTimer_Elapsed", null, null);
                    call(editor, "playbackTimer_Elapsed", null, null);
                }
                Assert.Equal(2.5f, ctrl.PlaybackSpeed);
                for (int i = 0; i < 4; i++) { call(editor, "playbackTimer_Elapsed", null, null); }
                Assert.Equal(1f, ctrl.PlaybackSpeed);
            }
        }

        /// <summary>
        /// Opens the first item of the first worklist as the worklist window raises it, once the
        /// author's preferences apply; returns when the editor shows it with its templates and
        /// macros, and its recording has started.
        /// </summary>
        private static WorkItem open(MdwSession s)
        {
            waitForPreferences(s);
            List<WorkItem> items = new List<WorkItem>(s.Get<Worklist>("_worklist")).GetRange(0, 1);
            WorklistView worklistView = s.Get<WorklistView>("_worklistView");
            call(worklistView, "OnDictationSelected", items);
            DictateEditorView editor = s.Get<DictateEditorView>("_editorView");
            // Waits until the editor is visible, the recorder holds audio, and both lists have
            // rows.
            Assert.True(MdwSession.Pump(() => editor.Visible
                && s.Get<RecorderController>("_recorderController").ContainsAudio
                && MdwSession.Control<ListBoxCtrl>(editor, "lbDocumentModels").Rows.Count > 0
                && MdwSession.Control<ListBoxCtrl>(editor, "lbMacros").Rows.Count > 0));
            return items[0];
        }

        private static void waitForPreferences(MdwSession s)
        {
            // First waits for the worklist and preferences to be loaded.
            Assert.True(MdwSession.Pump(() => s.Get<Worklist>("_worklist") != null && s.Get<SyteLio.Property[]>("_preferences") != null));
            // The dialog's controls take the loaded values through posted calls.
            Stopwatch watch = Stopwatch.StartNew();
            // Pump returns once its condition holds, so a condition on elapsed time gives a wait
            // of about 500 ms while messages are processed.
            MdwSession.Pump(() => watch.ElapsedMilliseconds > 500);
        }

        private static SyteLio.Property pref(string name, string value)
        {
            return new SyteLio.Property { name = name, value = value };
        }

        private static SyteLio.WSAuthorSetImplService authorSet()
        {
            // A new service client for the test server's AuthorSet service on every call.
            return new SyteLio.WSAuthorSetImplService(TestServer.Url + "/services/AuthorSet");
        }

        private static string serverValue(string name)
        {
            // Reads the profile from the server afresh on each call and returns the first property
            // with that name, or null when none has it.
            foreach (SyteLio.Property p in authorSet().getAuthorProfile(SyteLio.ObjectIdTools.construct(Alice)).content)
            {
                if (p.name == name) { return (string)p.value; }
            }
            return null;
        }

        private static string recorderWorktype(MdwSession s)
        {
            // Reads the private capture job from the recorder controller, then finds its job.txt
            // under the controller's temp folder, jsm and the job's store id. Returns the value of
            // the first worktype= line, or null when there is none.
            object job = typeof(RecorderController).GetField("_captureJob", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(s.Get<RecorderController>("_recorderController"));
            string jsmId = ((EVNOREXCAPTURECTRLLib.CaptureJob)job).getJsmId();
            string dir = typeof(CentralController).GetField("TEMP_DIR", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(s.Controller).ToString();
            foreach (string line in File.ReadAllLines(Path.Combine(dir, "jsm", jsmId, "job.txt")))
            {
                if (line.StartsWith("worktype=")) { return line.Substring("worktype=".Length); }
            }
            return null;
        }

        private static AxEvnoRexEditCtrl2Lib.AxCdsEditorCtrl editCtrl(Form form)
        {
            // Looks up _editCtrl on the form's runtime type, so it serves any form with such a
            // field, the editor view as well as MacroEditor.
            return (AxEvnoRexEditCtrl2Lib.AxCdsEditorCtrl)form.GetType().GetField("_editCtrl", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static RichTextBox editorText(Form form)
        {
            // The editor control's text is reached through its non-public TextBox property.
            return (RichTextBox)typeof(AxEvnoRexEditCtrl2Lib.AxCdsEditorCtrl).GetProperty("TextBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(editCtrl(form), null);
        }

        private static XmlNode titled(string xml, string xpath)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("h", "urn:hl7-org:v3");
            foreach (XmlNode title in doc.SelectNodes(xpath, ns))
            {
                // Returns the first title node at the path whose text is the line the fact added,
                // or null.
                if (title.InnerText == "Heart normal") { return title; }
            }
            return null;
        }

        private static int count(string text, string part)
        {
            int n = 0;
            // Counts occurrences that do not overlap, resuming the search after each match: in
            // aaaa, aa counts twice, at 0 and 2.
            for (int i = text.IndexOf(part); i >= 0; i = text.IndexOf(part, i + part.Length)) { n++; }
            return n;
        }

        /// <summary>
        /// Texts of each row's first cell, in list order.
        /// </summary>
        private static string[] rows(ListBoxCtrl list)
        {
            string[] texts = new string[list.Rows.Count];
            for (int i = 0; i < texts.Length; i++) { texts[i] = list.Rows[i][0].Text; }
            return texts;
        }

        private static void select(ListBoxCtrl list, string text)
        {
            // Clears the selection and selects the row whose first cell matches, located through
            // rows.
            list.Rows.SelectionClear();
            list.Rows.SelectionAdd(Array.IndexOf(rows(list), text));
        }

        private static void call(object target, string method, params object[] args)
        {
            // Looks up a non-public instance method by name on the target's runtime type and
            // invokes it with the arguments; an overloaded name would make GetMethod ambiguous.
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }

        /// <summary>The workflow's Visuals with the disabled features and extra editor panels set here.</summary>
        private sealed class PluginVisuals : Visuals
        {
            /// <summary>
            /// Wraps the workflow's visuals. Titles and splash screen pass through to the wrapped
            /// instance, and title setters discard values. The editor gets an empty panel list, the
            /// worklist none, and the disabled list is whatever the public field holds.
            /// </summary>
            private readonly Visuals _inner;
            public List<Features> Disabled;
            public PluginVisuals(Visuals inner) { _inner = inner; }
            public System.Drawing.Image SplashScreenImage { get { return _inner.SplashScreenImage; } }
            public string WorklistWindowTitle { get { return _inner.WorklistWindowTitle; } set { } }
            public string EditorWindowTitle { get { return _inner.EditorWindowTitle; } set { } }
            public string MiniWindowTitle { get { return _inner.MiniWindowTitle; } set { } }
            public string SplashWindowTitle { get { return _inner.SplashWindowTitle; } }
            public List<Features> DisabledFeatures { get { return Disabled; } }
            public List<RibbonPanel> EditorRibbonPanels { get { return new List<RibbonPanel>(); } }
            public List<RibbonPanel> WorklistRibbonPanels { get { return null; } }
            public event WorklistTitleUpdateEvent WorklistTitleUpdateEvent;
            public event EditorTitleUpdateEvent EditorTitleUpdateEvent;
            public event MiniTitleUpdateEvent MiniTitleUpdateEvent;
        }

        /// <summary>Acts on the next shown window of the type (polled by a timer, also inside modal loops).</summary>
        private static void whenShown<T>(Action<T> act) where T : Form
        {
            // Acts once on the first visible form of type T as soon as one exists.
            whenTrue(() => shown<T>() != null, () => act(shown<T>()));
        }

        private static T shown<T>() where T : Form
        {
            // Visible is checked because hidden forms stay in OpenForms.
            foreach (Form form in Application.OpenForms)
            {
                if (form is T && form.Visible) { return (T)form; }
            }
            return null;
        }

        private static void whenTrue(Func<bool> condition, Action act)
        {
            // A Windows Forms timer ticks every 50 ms on the UI thread through any running message
            // loop, including a modal dialog's.
            Timer timer = new Timer();
            timer.Interval = 50;
            Stopwatch watch = Stopwatch.StartNew();
            timer.Tick += delegate
            {
                if (condition())
                {
                    // Disposed before act runs, so later ticks cannot re-enter a modal act; after
                    // 20 seconds without the condition the timer stops and act never runs.
                    timer.Dispose();
                    act();
                }
                else if (watch.Elapsed > TimeSpan.FromSeconds(20))
                {
                    timer.Dispose();
                }
            };
            timer.Start();
        }
    }
}
