/*
 * Drives the dictation editor's report actions from start to end through a live MdwSession and
 * checks what each action hands to the workflow by watching log4net messages. Each test first
 * opens a slice of the first worklist with open. That helper waits for preferences, raises the
 * worklist view's private selection handler by reflection, and waits until loaded reports the
 * editor ready. The ReportingLog appender then stores each rendered message with a Snapshot of a
 * report's content taken at that moment, so ContentAt tells what the report held when the workflow
 * was called. Dialogs that an action raises are given their answer with MdwSession.Answer before
 * the action runs. The nested usings dispose the log before the session, so its Dispose still
 * finds the session's views and recorder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using EvnoRex.Cds;
using EvnoRex.Cds.Util;
using log4net.Appender;
using log4net.Core;
using log4net.Repository.Hierarchy;
using MDW;
using Xunit;
using ZaldeTia;

namespace Tests
{
    /// <summary>
    /// The report jobs of the dictation windows through CentralController as the program joins it:
    /// save, print, send to, delete, cancel, suspend, sign and release, next and previous. What
    /// reaches the workflow's Reporting is read from the log the program and SkeletonReporting
    /// write, with the report's content as it was at each call.
    /// </summary>
    [Collection("SkeletonWorkflow")]
    public class ReportJobsTests
    {
        [Fact]
        public void SaveAndPrintCarryTheEditorsTextAndSendToSendsAndOpensTheNextItem()
        {
            using (MdwSession s = new MdwSession())
            using (ReportingLog log = new ReportingLog(s))
            {
                List<WorkItem> items = open(s, log, 0, 2);
                DictateEditorView editor = s.Get<DictateEditorView>("_editorView");
                // Snapshot reads the first item's content at each message, so the assertions below
                // see the text as it was at Save and Print, not as it is at the end of the test.
                log.Snapshot = () => items[0].Report.Content;
                // The text goes into the report through the editor control, the way typing would,
                // not by setting the report directly.
                type(editor, "Saved text.");

                s.Action(editor, "Save", null);
                s.Action(editor, "Print", null);
                // ContentAt gives null when the message never came, and Assert.Contains rejects
                // null, so this also checks that Save reached the workflow.
                Assert.Contains("Saved text.", log.ContentAt("Save Report"));
                Assert.Contains("Saved text.", log.ContentAt("Print Report"));

                // The send-to menu holds the workflow's recipients; choosing one sends the report.
                Menu.MenuItemCollection menu = MdwSession.Control<ButtonCtrl>(editor, "btnSendToMT").ContextMenu.MenuItems;
                // Only the first three entries are compared; their order is the order the workflow
                // lists its recipients.
                Assert.Equal(new[] { "Transcription", "Attending review", "Coding" }, new[] { menu[0].Text, menu[1].Text, menu[2].Text });
                // Sending takes the item out of the opened set, so the count drops from "1 / 2" to
                // "1 / 1" with the second item shown.
                menu[2].PerformClick();

                Assert.Contains("Saved text.", log.ContentAt("Send Report"));
                // Pump's result is asserted, so the test fails if the next item never finishes
                // loading.
                Assert.True(MdwSession.Pump(() => loaded(s, "Lindqvist", "1 / 1")));
            }
        }

        [Fact]
        public void DeleteOpensTheNextItemAndCancelReturnsToTheWorklist()
        {
            using (MdwSession s = new MdwSession())
            using (ReportingLog log = new ReportingLog(s))
            {
                open(s, log, 0, 2);
                DictateEditorView editor = s.Get<DictateEditorView>("_editorView");

                // The answer is set before the action because the confirmation is modal and would
                // block the call.
                MdwSession.Answer(DialogResult.Yes);
                s.Action(editor, "Delete", null);
                // Only the presence of the message is checked; its exact text, with a lower-case
                // "report", must match what the workflow logs.
                Assert.NotNull(log.ContentAt("Delete report"));
                Assert.True(MdwSession.Pump(() => loaded(s, "Lindqvist", "1 / 1")));

                MdwSession.Answer(DialogResult.Yes);
                s.Action(editor, "Cancel", null);
                Assert.NotNull(log.ContentAt("Cancel Report"));
                // Cancel on the last opened item leaves nothing to show, so the worklist comes
                // back and the editor hides.
                Assert.True(MdwSession.Pump(() => s.Get<WorklistView>("_worklistView").Visible && !editor.Visible));
                // A null _worklistItems means the controller has dropped the whole opened set, not
                // just emptied it.
                Assert.Null(s.Get<List<WorkItem>>("_worklistItems"));
            }
        }

        [Fact]
        public void SuspendStoresTheAudioAndTheEncryptedWorkItemThenSuspendsTheReport()
        {
            using (MdwSession s = new MdwSession())
            using (ReportingLog log = new ReportingLog(s))
            {
                // Jobs an earlier run left for the item would be taken for its audio.
                foreach (string id in RecorderController._jobStorageManager.listJobsByExternal("V1003"))
                {
                    // Each leftover job for the visit is removed before the item is opened, so the
                    // audio checked below can only come from this run.
                    RecorderController._jobStorageManager.cleanupJob(0, id);
                }
                // Opens only the third worklist item (index 2, count 1), which is the V1003 visit
                // the paths below expect.
                List<WorkItem> items = open(s, log, 2, 1);
                WorkItem item = items[0];
                DictateEditorView editor = s.Get<DictateEditorView>("_editorView");
                log.Snapshot = () => item.Report.Content;
                type(editor, "Suspended text.");

                s.Action(editor, "Suspend", null);
                Assert.Contains("Suspended text.", log.ContentAt("Suspend Report"));
                // The audio is expected under AudioDir/Suspended/V1003/V1003.es.
                string audio = Path.Combine(Path.Combine(Path.Combine(s.AudioDir, "Suspended"), "V1003"), "V1003.es");
                Assert.True(File.Exists(audio));
                // The finally block removes the stored work item and the audio folder even when an
                // assertion fails, so a later run does not find them.
                try
                {
                    // JobManager reads the suspended item back from the encrypted workItem.xml.
                    Assert.Contains(JobManager.GetWorkItemsByAuthor(Workflow.Instance.Login.CurrentUser),
                        w => w.VisitId == "V1003" && w.Report.Content.Contains("Suspended text."));
                    // Suspending the only opened item returns the author to the worklist.
                    Assert.True(s.Get<WorklistView>("_worklistView").Visible);
                }
                finally
                {
                    JobManager.DeleteWorkItem(item, Workflow.Instance.Login.CurrentUser);
                    // The V1003 folder is deleted recursively, together with anything else the
                    // suspend wrote there.
                    Directory.Delete(Path.GetDirectoryName(audio), true);
                }
            }
        }

        [Fact]
        public void SignMovesOnAndReleaseSignsEverySignedItem()
        {
            using (MdwSession s = new MdwSession())
            using (ReportingLog log = new ReportingLog(s))
            {
                List<WorkItem> items = open(s, log, 0, 3);
                DictateEditorView editor = s.Get<DictateEditorView>("_editorView");
                log.Snapshot = () => items[0].Report.Content;
                type(editor, "Signed text.");

                // Signing only marks the item and moves on; the report is saved here, but no Sign
                // Report is sent until Release.
                sign(s, editor);
                Assert.Contains("Signed text.", log.ContentAt("Save Report"));
                Assert.True(MdwSession.Pump(() => loaded(s, "Lindqvist", "2 / 3")));
                sign(s, editor);
                Assert.True(MdwSession.Pump(() => loaded(s, "Rahman", "3 / 3")));
                // After two signs nothing has been signed at the workflow yet, which is what makes
                // Release's ordering below meaningful.
                Assert.DoesNotContain("Sign Report", log.Messages);

                // Release goes through the marked items in order, logging the release attempt
                // before each Sign Report; the third item was never signed and is absent.
                s.Action(editor, "Release", null);
                Assert.Equal(new[] { "Attempting to release job: V1001", "Sign Report", "Attempting to release job: V1002", "Sign Report" },
                    log.Messages.FindAll(m => m.StartsWith("Attempting to release") || m == "Sign Report"));
                // Once everything is released, the opened set is dropped and the editor closes.
                Assert.True(MdwSession.Pump(() => s.Get<List<WorkItem>>("_worklistItems") == null && !editor.Visible));
            }
        }

        [Fact]
        public void OneClickSignReleasesTheItemAtOnceAndOpensTheNext()
        {
            using (MdwSession s = new MdwSession())
            using (ReportingLog log = new ReportingLog(s))
            {
                // Preferences are waited for first, so the override below comes after the author's
                // preferences are in place.
                waitForPreferences(s);
                // The private handler is invoked as the preferences view would raise it, with a
                // single property that turns OneClickSignRelease on.
                typeof(CentralController).GetMethod("prefsView_PreferencesUpdated", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(s.Controller, new object[] { s.Get<PreferencesView>("_prefsView"), new[] { new SyteLio.Property { name = "OneClickSignRelease", value = "True" } } });
                List<WorkItem> items = open(s, log, 0, 2);
                DictateEditorView editor = s.Get<DictateEditorView>("_editorView");

                sign(s, editor);
                // With the preference on, signing releases the current item at once instead of
                // marking it.
                Assert.Equal(new[] { "Attempting to release job: V1001", "Sign Report" },
                    log.Messages.FindAll(m => m.StartsWith("Attempting to release") || m == "Sign Report"));
                Assert.True(MdwSession.Pump(() => loaded(s, "Lindqvist", "1 / 1")));
                // Nothing is left marked, because the item was released immediately.
                Assert.Empty(s.Get<List<int>>("_worklistItemsSigned"));
            }
        }

        [Fact]
        public void NextAndPreviousAskToSaveTheChangesAndMoveBetweenTheOpenedItems()
        {
            using (MdwSession s = new MdwSession())
            using (ReportingLog log = new ReportingLog(s))
            {
                List<WorkItem> items = open(s, log, 0, 3);
                DictateEditorView editor = s.Get<DictateEditorView>("_editorView");

                // Yes saves the edits before the item is given back and the next one opens.
                log.Snapshot = () => items[0].Report.Content;
                type(editor, "Kept text.");
                // Yes to the save prompt makes Next save before it gives the item back with Cancel
                // Report.
                MdwSession.Answer(DialogResult.Yes);
                s.Action(editor, "Next", null);
                Assert.Contains("Kept text.", log.ContentAt("Save Report"));
                Assert.NotNull(log.ContentAt("Cancel Report"));
                Assert.True(MdwSession.Pump(() => loaded(s, "Lindqvist", "2 / 3")));

                // Cancel stays on the item; No moves on without saving.
                type(editor, "Dropped text.");
                // Cancel leaves everything in place, so loaded is checked at once without pumping.
                MdwSession.Answer(DialogResult.Cancel);
                s.Action(editor, "Previous", null);
                Assert.True(loaded(s, "Lindqvist", "2 / 3"));
                // Clearing here leaves only the messages of the No path for the Find below.
                log.Clear();
                MdwSession.Answer(DialogResult.No);
                s.Action(editor, "Previous", null);
                Assert.True(MdwSession.Pump(() => loaded(s, "Gonzales", "1 / 3")));
                // Find returns the first of the two messages, so this proves No skipped the save
                // and went straight to giving the item back.
                Assert.Equal("Cancel Report", log.Messages.Find(m => m == "Save Report" || m == "Cancel Report"));
                // The second item's content never took the discarded edit, while the first kept
                // the text saved by Next.
                Assert.DoesNotContain("Dropped text.", items[1].Report.Content);
                Assert.Contains("Kept text.", items[0].Report.Content);
            }
        }

        [Fact]
        public void DeletingASignedItemDropsItsMarkAndShiftsTheOthers()
        {
            using (MdwSession s = new MdwSession())
            using (ReportingLog log = new ReportingLog(s))
            {
                open(s, log, 0, 3);
                DictateEditorView editor = s.Get<DictateEditorView>("_editorView");
                sign(s, editor);
                Assert.True(MdwSession.Pump(() => loaded(s, "Lindqvist", "2 / 3")));
                sign(s, editor);
                Assert.True(MdwSession.Pump(() => loaded(s, "Rahman", "3 / 3")));
                // The marks are indexes into the opened items: the first two were signed and the
                // third is current.
                Assert.Equal(new[] { 0, 1 }, s.Get<List<int>>("_worklistItemsSigned"));

                // Deleting the last item opens the one before it, still signed.
                MdwSession.Answer(DialogResult.Yes);
                s.Action(editor, "Delete", null);
                // Deleting the last opened item opens the one before it, now at "2 / 2".
                Assert.True(MdwSession.Pump(() => loaded(s, "Lindqvist", "2 / 2")));
                MdwSession.Answer(DialogResult.Yes);
                // This deletes a signed item, so its index 1 leaves the marks and only index 0
                // stays.
                s.Action(editor, "Delete", null);
                Assert.True(MdwSession.Pump(() => loaded(s, "Gonzales", "1 / 1")));
                Assert.Equal(new[] { 0 }, s.Get<List<int>>("_worklistItemsSigned"));

                s.Action(editor, "Release", null);
                // Release now releases only V1001, the one mark left.
                Assert.Equal(new[] { "Attempting to release job: V1001" }, log.Messages.FindAll(m => m.StartsWith("Attempting to release")));
            }
        }

        /// <summary>
        /// Opens items of the first worklist, as the worklist window raises them, once the author's
        /// preferences apply; returns when the first is loaded and its session started, with the
        /// log of the loading cleared.
        /// </summary>
        private static List<WorkItem> open(MdwSession s, ReportingLog log, int first, int count)
        {
            waitForPreferences(s);
            // GetRange copies count items from index first; a range past the worklist's end throws
            // ArgumentException.
            List<WorkItem> items = new List<WorkItem>(s.Get<Worklist>("_worklist")).GetRange(first, count);
            WorklistView worklistView = s.Get<WorklistView>("_worklistView");
            // The private handler is invoked by reflection with the chosen items, as the worklist
            // view raises it when the author opens them.
            typeof(WorklistView).GetMethod("OnDictationSelected", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(worklistView, new object[] { items });
            // The first item counts as open once the editor shows its surname and the index reads
            // "1 / count".
            Assert.True(MdwSession.Pump(() => loaded(s, items[0].Report.Patient.Name.LastName, "1 / " + count)));
            // Clearing drops the loading messages, so tests see only what their own actions log.
            log.Clear();
            return items;
        }

        private static void waitForPreferences(MdwSession s)
        {
            // Waits until the worklist and preferences are set and the controller's
            // _holdToRecordCache flag is false.
            Assert.True(MdwSession.Pump(() => s.Get<Worklist>("_worklist") != null && s.Get<SyteLio.Property[]>("_preferences") != null && !s.Get<bool>("_holdToRecordCache")));
        }

        /// <summary>
        /// The editor shows the item at the index, its session is started (recording, as the
        /// author records on open), its templates are listed, and the controller takes actions.
        /// </summary>
        private static bool loaded(MdwSession s, string lastName, string index)
        {
            DictateEditorView editor = s.Get<DictateEditorView>("_editorView");
            // _coreState is static, so it is read with a null target.
            CoreStates state = (CoreStates)typeof(CentralController).GetField("_coreState", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            // Every condition must hold together: the name label only has to start with the
            // surname, while the index label must match exactly.
            return editor.Visible
                && MdwSession.Control<LabelCtrl>(editor, "lblName").TextLabel.StartsWith(lastName)
                && MdwSession.Control<LabelCtrl>(editor, "lblIndexCount").TextLabel == index
                && state == CoreStates.RecordingMode
                && s.Get<RecorderController>("_recorderController").ContainsAudio
                && MdwSession.Control<ListBoxCtrl>(editor, "lbDocumentModels").Rows.Count > 0;
        }

        /// <summary>Signs; the recorded audio is given up when asked (1028).</summary>
        private static void sign(MdwSession s, DictateEditorView editor)
        {
            // The answer is set before Sign because the question comes up while the action runs.
            MdwSession.Answer(DialogResult.OK);
            s.Action(editor, "Sign", null);
        }

        private static void type(DictateEditorView editor, string text)
        {
            // Reaches the editor's private _editCtrl and replaces its visible selection with the
            // text.
            object editCtrl = typeof(DictateEditorView).GetField("_editCtrl", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(editor);
            ((AxEvnoRexEditCtrl2Lib.AxCdsEditorCtrl)editCtrl).GetVisibleSelection().ReplaceText(text);
        }

        /// <summary>
        /// Collects what the program and the workflow log while a test runs, with a snapshot (of
        /// a report's content) taken at each message. Disposing gives up the session's recording,
        /// so no capture job is left in the audio store.
        /// </summary>
        private sealed class ReportingLog : AppenderSkeleton, IDisposable
        {
            /// <summary>
            /// Messages and _contents grow together under one lock, so an index in one matches the
            /// other.
            /// </summary>
            public readonly List<string> Messages = new List<string>();
            private readonly List<string> _contents = new List<string>();
            /// <summary>
            /// The appender is added to the root logger, so it sees messages from every logger in
            /// the repository.
            /// </summary>
            private readonly Hierarchy _hierarchy = (Hierarchy)log4net.LogManager.GetRepository();
            /// <summary>
            /// Holds the repository's Configured flag as it was, so Dispose can put it back.
            /// </summary>
            private readonly bool _configured;
            private readonly MdwSession _session;
            /// <summary>
            /// Defaults to the empty string, so messages logged before a test sets Snapshot still
            /// get an entry.
            /// </summary>
            public Func<string> Snapshot = () => "";

            public ReportingLog(MdwSession session)
            {
                _session = session;
                _configured = _hierarchy.Configured;
                _hierarchy.Root.AddAppender(this);
                // log4net treats an unconfigured hierarchy as disabled and drops events, so the
                // flag is set for the appender to receive anything.
                _hierarchy.Configured = true;
            }

            /// <summary>The snapshot at the first such message, or null.</summary>
            public string ContentAt(string message)
            {
                // Append may run on any thread that logs, so reads take the same lock as writes.
                lock (Messages)
                {
                    int i = Messages.IndexOf(message);
                    // IndexOf finds the first occurrence, so a repeated message reports its first
                    // snapshot.
                    return i < 0 ? null : _contents[i];
                }
            }

            public void Clear()
            {
                lock (Messages)
                {
                    Messages.Clear();
                    _contents.Clear();
                }
            }

            protected override void Append(LoggingEvent loggingEvent)
            {
                lock (Messages)
                {
                    Messages.Add(loggingEvent.RenderedMessage);
                    // Snapshot runs on the logging thread inside the lock, so it captures the
                    // content at the moment of the call.
                    _contents.Add(Snapshot());
                }
            }

            public void Dispose()
            {
                // The lists of an opened item load on threads of their own, which end first.
                DictateEditorView editor = _session.Get<DictateEditorView>("_editorView");
                // Returns at once when no items are opened; otherwise it waits until both the
                // template and macro lists have rows. The result is ignored, so disposal goes on
                // either way.
                MdwSession.Pump(() => _session.Get<List<WorkItem>>("_worklistItems") == null
                    || (MdwSession.Control<ListBoxCtrl>(editor, "lbDocumentModels").Rows.Count > 0 && MdwSession.Control<ListBoxCtrl>(editor, "lbMacros").Rows.Count > 0), 5);
                // Gives up the session's recording while the session still exists, since this runs
                // before the session is disposed.
                _session.Get<RecorderController>("_recorderController").CancelDictation();
                _hierarchy.Root.RemoveAppender(this);
                // Restores the flag saved by the constructor, so logging goes back to how it was
                // before the test.
                _hierarchy.Configured = _configured;
            }
        }
    }
}
