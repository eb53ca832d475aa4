/*
 * Drives dictation inside a running MdwSession without real input. Private handlers of
 * RecorderView, WorklistView and CentralController are invoked by reflection, and key presses are
 * raised on the controller's device handler. Results are read back from the static capture
 * recorder, the controller's private core state and captured log events. Every fact first goes
 * through open, which waits for the worklist and preferences, opens one item and pumps messages
 * until recording is under way. Facts that create stored audio call forget in finally, so later
 * runs start without those jobs and folders.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AxEvnoRexEditCtrl2Lib;
using EVNOREXCAPTURECTRLLib;
using EvnoRex.Cds;
using log4net.Appender;
using log4net.Core;
using log4net.Repository.Hierarchy;
using MDW;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Dictation through CentralController as the program joins it: the on-screen recorder (record,
    /// stop, play, rewind, forward, slider, level meter), end of letter live and batch, voice edit
    /// and the SpeechMike buttons raised on the device stand-in. The author records in toggle mode
    /// (HoldToRecord False), so an opened item starts recording at once.
    /// </summary>
    [Collection("SkeletonWorkflow")]
    public class DictationJobsTests
    {
        /// <summary>
        /// Reflection flags for the private instance handlers and fields the facts reach into.
        /// </summary>
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        [Fact]
        public void TheOnScreenRecorderRecordsStopsWindsPlaysAndRecordsAgainFromThePosition()
        {
            using (MdwSession s = new MdwSession())
            {
                int levels = 0;
                // Counts only recorder updates with a negative position, which this fact takes as
                // level-meter readings; the count must grow while recording and stand still after
                // stop.
                s.Get<AudioMonitorController>("_audioMonitorController").RecorderInfoUpdate += (o, u) => { if (u.CurrentPosition < 0) { levels++; } };
                RecorderView view = open(s, 0);
                // Each Assert.True around Pump fails the fact when the condition does not come
                // true within the pump's wait.
                Assert.True(MdwSession.Pump(() => length() > 1200));
                Assert.True(levels > 0);

                // One click stops the recording the opened item started.
                click(view, "record");
                // After stop, the length and the level count are each sampled and compared again
                // after a pause; any growth would mean the recorder or the meter kept running.
                int recorded = length();
                wait(0.3);
                Assert.Equal(recorded, length());
                int meter = levels;
                wait(0.2);
                Assert.Equal(meter, levels);

                // Rewinding goes back and plays from there on release; play stops it.
                press(view, "rewind", true);
                wait(0.1);
                press(view, "rewind", false);
                // Holding rewind briefly must leave the position short of the end, and the release
                // starts playback, so the position then has to rise.
                int from = position();
                Assert.True(from < recorded);
                Assert.True(MdwSession.Pump(() => position() > from));
                // Play is sent as a release only; the position sampled afterwards must not move.
                press(view, "play", false);
                int stopped = position();
                wait(0.2);
                Assert.Equal(stopped, position());

                // The slider sets the position; forward winds on.
                slide(view, 0);
                Assert.Equal(0, position());
                // Forward is held briefly and released, then play stops it, leaving a position
                // past zero.
                press(view, "forward", true);
                wait(0.1);
                press(view, "forward", false);
                press(view, "play", false);
                Assert.True(position() > 0);

                // Recording again from the middle replaces what followed; at the end it adds.
                slide(view, 200);
                click(view, "record");
                wait(0.3);
                click(view, "record");
                int again = length();
                // Recording from 200 cuts off the rest. If recorded were 1500, for example, the
                // new length has to lie between 400 (200 plus the new audio) and 1300, short of
                // the old end.
                Assert.InRange(again, 400, recorded - 200);
                // This take starts where the previous one stopped, at the end, so it appends and
                // the length must grow by more than 200.
                click(view, "record");
                wait(0.3);
                click(view, "record");
                Assert.True(length() > again + 200);
            }
        }

        [Fact]
        public void LiveEndOfLetterShowsTheDraftAndPlaysTheAudioStoredUnderSuspended()
        {
            using (MdwSession s = new MdwSession())
            {
                RecorderView view = open(s, 1);
                WorkItem item = s.Get<List<WorkItem>>("_worklistItems")[0];
                DictateEditorView editor = s.Get<DictateEditorView>("_editorView");
                AxCdsEditorCtrl editCtrl = (AxCdsEditorCtrl)typeof(DictateEditorView).GetField("_editCtrl", Private).GetValue(editor);
                // Where the live end of letter is expected to keep the audio: Suspended, then the
                // visit id as folder and file name.
                string stored = Path.Combine(Path.Combine(Path.Combine(s.AudioDir, "Suspended"), "V1002"), "V1002.es");
                try
                {
                    Assert.True(MdwSession.Pump(() => length() > 500));
                    click(view, "record");
                    int recorded = length();

                    s.Action(editor, "Submit", null);
                    // End of letter must reach review mode with audio the editor can play; the
                    // draft text must then appear in both the editor and the item's report.
                    Assert.True(MdwSession.Pump(() => state() == CoreStates.ReviewMode && editCtrl.CanPlayback()));
                    Assert.Contains("Dictation of", editCtrl.SaveDocumentAsXmlString());
                    Assert.Contains("Dictation of", item.Report.Content);
                    Assert.True(File.Exists(stored));
                    // The downloaded playback length may differ from the recorded length by up to
                    // 100 units either way.
                    Assert.InRange(editCtrl.GetPlaybackLengthDownloaded(), recorded - 100, recorded + 100);
                }
                finally
                {
                    // Runs even on failure, removing the V1002 jobs and Suspended folder this fact
                    // created.
                    forget(s, "V1002", "Suspended");
                }
            }
        }

        /// <summary>
        /// Cancelling the wait for a live draft at once: the job still ends (draft and state
        /// change come later) and its end is ignored without an error.
        /// </summary>
        [Fact]
        public void CancellingTheWaitForALiveDraftIgnoresTheJobsLaterEnd()
        {
            using (MdwSession s = new MdwSession())
            {
                RecorderView view = open(s, 1);
                DictateEditorView editor = s.Get<DictateEditorView>("_editorView");
                List<Exception> errors = new List<Exception>();
                // Exceptions escaping the UI thread's message loop arrive on
                // Application.ThreadException; collecting them turns a late error from the ignored
                // job into a failure.
                ThreadExceptionEventHandler caught = (o, e) => errors.Add(e.Exception);
                Application.ThreadException += caught;
                try
                {
                    Assert.True(MdwSession.Pump(() => length() > 500));
                    click(view, "record");
                    s.Action(editor, "Submit", null);
                    // Cancel follows Submit at once, before the draft can arrive.
                    s.Action(editor, "CancelWait", null);
                    // Leaves time for the job to finish in the background while the handler still
                    // listens.
                    wait(1.5);
                    Assert.Empty(errors);
                }
                finally
                {
                    // ThreadException is static, so the handler must be removed or it would
                    // outlive this fact.
                    Application.ThreadException -= caught;
                    forget(s, "V1002", "Suspended");
                }
            }
        }

        [Fact]
        public void BatchEndOfLetterStoresTheAudioUnderBatchForBatchTranscribe()
        {
            // The log watch is attached before the item opens, so the batch message cannot be
            // missed.
            using (MdwSession s = new MdwSession())
            using (LogWatch watch = new LogWatch())
            {
                RecorderView view = open(s, 2);
                WorkItem item = s.Get<List<WorkItem>>("_worklistItems")[0];
                DictateEditorView editor = s.Get<DictateEditorView>("_editorView");
                try
                {
                    // Switches the editor to batch before recording.
                    s.Action(editor, "LiveBatch", null);
                    Assert.True(MdwSession.Pump(() => length() > 500));
                    click(view, "record");

                    // What the workflow gets at BatchTranscribeReport: the item's audio under Batch.
                    string audio = null;
                    long size = 0;
                    // The audio path and size are read at the moment the message is logged,
                    // because the file is gone once the workflow is done with it, as the last
                    // assertion checks.
                    watch.On("Batch transcribe", () =>
                    {
                        audio = item.Report.AudioURIs[0];
                        size = new FileInfo(audio).Length;
                    });
                    s.Action(editor, "Submit", null);

                    // Both sides go through GetFullPath, with backslashes turned into slashes
                    // first, so the comparison does not depend on the separator the program wrote.
                    Assert.Equal(Path.GetFullPath(Path.Combine(Path.Combine(Path.Combine(s.AudioDir, "Batch"), "V1003"), "V1003.es")),
                        Path.GetFullPath(audio.Replace('\\', '/')));
                    Assert.True(size > 0);
                    Assert.True(MdwSession.Pump(() => s.Get<WorklistView>("_worklistView").Visible && !editor.Visible));
                    Assert.False(File.Exists(audio));
                }
                finally
                {
                    forget(s, "V1003", "Batch");
                }
            }
        }

        [Fact]
        public void VoiceEditTakesRecFromTheSpeechMikeForTheRecognizerAndFKeysRunTheirFunction()
        {
            using (MdwSession s = new MdwSession())
            {
                open(s, 0);
                DictateEditorView editor = s.Get<DictateEditorView>("_editorView");
                RecorderController rc = s.Get<RecorderController>("_recorderController");
                // The device handler is held in a static field of RecorderController; key presses
                // are raised on it directly.
                PhilipsSpeechMikeHandler device = (PhilipsSpeechMikeHandler)RecorderController._speechMikeController;
                LocalRecognizerController lrc = s.Get<LocalRecognizerController>("_localRecognizerController");
                AsyncRecognizer recognizer = (AsyncRecognizer)typeof(LocalRecognizerController).GetField("_asyncRecognizer", Private).GetValue(lrc);

                // Voice edit gives up the recorded dictation.
                s.Action(editor, "Interactive", true);
                // Switching voice edit on must unprepare the recorder and set the controller's
                // interactive flag.
                Assert.Equal(RecorderStates.UnPrepared, rc.RecorderState);
                Assert.True(s.Get<bool>("_interactiveMode"));

                // REC (109) records into the recognizer and a second REC pauses it.
                device.raiseKeyPressed(109, false);
                device.raiseKeyPressed(109, true);
                // Each key event is a press (false) followed by a release (true); the recognizer
                // state is compared after each pair, once for recording and once for the pause.
                Assert.Equal(2, recognizer.getRecognizerState());
                Assert.True(MdwSession.Pump(() => message(editor) == "Recording speech commands ..."));
                device.raiseKeyPressed(109, false);
                device.raiseKeyPressed(109, true);
                Assert.Equal(1, recognizer.getRecognizerState());

                // F3 (113) is the author's "Toggle view (mini/editor)".
                device.raiseKeyPressed(113, false);
                // The same pair on another code runs the function bound to that key, here
                // switching from the editor to the mini window.
                device.raiseKeyPressed(113, true);
                Assert.True(MdwSession.Pump(() => !editor.Visible && s.Get<DictateMiniView>("_miniView").Visible));
            }
        }

        [Fact]
        public void HoldToRecordRecordsOnlyWhileRecIsHeld()
        {
            using (MdwSession s = new MdwSession())
            {
                waitForPreferences(s, false);
                // The preference is applied through the controller's private handler, as the
                // dialog would raise it; open then waits until the cache shows hold-to-record on.
                typeof(CentralController).GetMethod("prefsView_PreferencesUpdated", Private)
                    .Invoke(s.Controller, new object[] { s.Get<PreferencesView>("_prefsView"), new[] { new SyteLio.Property { name = "HoldToRecord", value = "True" } } });
                RecorderView view = open(s, 0, true);
                PhilipsSpeechMikeHandler device = (PhilipsSpeechMikeHandler)RecorderController._speechMikeController;

                // Opened, nothing records, and end of letter without audio is ignored.
                wait(0.3);
                // With hold-to-record on, opening must not start recording, and Submit without
                // audio must leave the core state in recording mode.
                Assert.Equal(0, length());
                s.Action(s.Get<DictateEditorView>("_editorView"), "Submit", null);
                Assert.Equal(CoreStates.RecordingMode, state());

                // Holding the device key records and its release stops, so the length sampled then
                // must not grow during the pause.
                device.raiseKeyPressed(109, false);
                Assert.True(MdwSession.Pump(() => length() > 300));
                device.raiseKeyPressed(109, true);
                int held = length();
                wait(0.2);
                Assert.Equal(held, length());

                // The on-screen record button behaves the same way, recording only between press
                // and release.
                press(view, "record", true);
                Assert.True(MdwSession.Pump(() => length() > held + 300));
                press(view, "record", false);
                int again = length();
                wait(0.2);
                Assert.Equal(again, length());
            }
        }

        [Fact]
        public void TheSpeechMikesInsertButtonMakesRecordingInsertBeforeWhatFollows()
        {
            using (MdwSession s = new MdwSession())
            {
                RecorderView view = open(s, 0);
                PhilipsSpeechMikeHandler device = (PhilipsSpeechMikeHandler)RecorderController._speechMikeController;
                Assert.True(MdwSession.Pump(() => length() > 600));
                click(view, "record");
                int recorded = length();

                // The insert key switches the recording type: 1 after the first press and release,
                // 2 after the second.
                device.raiseKeyPressed(104, false);
                device.raiseKeyPressed(104, true);
                Assert.Equal(1, device.getRecordingType());
                // Recording from 0 while inserting keeps all earlier audio, so the length must
                // exceed the earlier length by more than 200. An overwrite from 0 would have cut
                // it short.
                slide(view, 0);
                click(view, "record");
                wait(0.3);
                click(view, "record");
                Assert.True(length() > recorded + 200);

                device.raiseKeyPressed(104, false);
                device.raiseKeyPressed(104, true);
                Assert.Equal(2, device.getRecordingType());
            }
        }

        /// <summary>Waits for the worklist and for the preferences to set hold-to-record as given.</summary>
        private static void waitForPreferences(MdwSession s, bool holdToRecord)
        {
            // Waits until the worklist and preferences are loaded and the hold-to-record cache
            // matches, so the item opens under the intended mode.
            Assert.True(MdwSession.Pump(() => s.Get<Worklist>("_worklist") != null && s.Get<SyteLio.Property[]>("_preferences") != null && s.Get<bool>("_holdToRecordCache") == holdToRecord));
        }

        /// <summary>
        /// Opens the item of the first worklist as the worklist window does, once the author's
        /// preferences apply; returns the editor's recorder when the dictation session is ready.
        /// </summary>
        private static RecorderView open(MdwSession s, int index, bool holdToRecord = false)
        {
            waitForPreferences(s, holdToRecord);
            // Copies the worklist and takes the one item at the index; GetRange throws when the
            // index is past the end.
            List<WorkItem> items = new List<WorkItem>(s.Get<Worklist>("_worklist")).GetRange(index, 1);
            // Calls the worklist window's private selection handler with a one-item list, the same
            // path a selection in the window takes.
            typeof(WorklistView).GetMethod("OnDictationSelected", Private).Invoke(s.Get<WorklistView>("_worklistView"), new object[] { items });
            DictateEditorView editor = s.Get<DictateEditorView>("_editorView");
            // The >= comparison relies on RecorderStates ordering every later recorder state after
            // DictationStarted.
            Assert.True(MdwSession.Pump(() => editor.Visible && state() == CoreStates.RecordingMode
                && s.Get<RecorderController>("_recorderController").RecorderState >= RecorderStates.DictationStarted));
            return MdwSession.Control<RecorderView>(editor, "recorderView1");
        }

        private static CoreStates state()
        {
            // The core state is a private static field of CentralController.
            return (CoreStates)typeof(CentralController).GetField("_coreState", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        }

        /// <summary>
        /// Length and position come from the static capture recorder, in its own units.
        /// </summary>
        private static int length() { return RecorderController._captureRecorder.getMaxPos(); }

        private static int position() { return RecorderController._captureRecorder.getCurrentPos(); }

        /// <summary>
        /// Gives Pump a condition that never holds, so it keeps processing messages until the given
        /// seconds run out.
        /// </summary>
        private static void wait(double seconds) { MdwSession.Pump(() => false, seconds); }

        /// <summary>A button of the on-screen recorder pressed (mouse down) or released.</summary>
        private static void press(RecorderView view, string button, bool pressed)
        {
            // Calls the recorder view's private handler with the button name and whether it is
            // pressed.
            typeof(RecorderView).GetMethod("OnPlaybackControls", Private).Invoke(view, new object[] { button, pressed });
        }

        private static void click(RecorderView view, string button)
        {
            press(view, button, true);
            press(view, button, false);
        }

        /// <summary>The slider let go at the position.</summary>
        private static void slide(RecorderView view, int pos)
        {
            typeof(RecorderView).GetMethod("OnPositionChanged", Private).Invoke(view, new object[] { pos });
        }

        private static string message(DictateEditorView editor)
        {
            return MdwSession.Control<ZaldeTia.LabelCtrl>(editor, "lblError").TextLabel;
        }

        /// <summary>Removes the item's capture jobs and stored audio, so no later run finds them.</summary>
        private static void forget(MdwSession s, string id, string folder)
        {
            // Cancels the current dictation first, then cleans every job listed for the visit id
            // and deletes the item's audio folder under the given subfolder.
            s.Get<RecorderController>("_recorderController").CancelDictation();
            foreach (string job in RecorderController._jobStorageManager.listJobsByExternal(id))
            {
                RecorderController._jobStorageManager.cleanupJob(0, job);
            }
            string dir = Path.Combine(Path.Combine(s.AudioDir, folder), id);
            if (Directory.Exists(dir)) { Directory.Delete(dir, true); }
        }

        /// <summary>Runs an action when the program or the workflow logs the message.</summary>
        private sealed class LogWatch : AppenderSkeleton, IDisposable
        {
            /// <summary>
            /// The repository's root logger receives every log event, so an appender on it sees
            /// messages from the program and the workflow alike.
            /// </summary>
            private readonly Hierarchy _hierarchy = (Hierarchy)log4net.LogManager.GetRepository();
            private readonly bool _configured;
            private string _message;
            private Action _action;

            public LogWatch()
            {
                // Remembers the Configured flag for Dispose, then marks the hierarchy configured;
                // log4net treats an unconfigured hierarchy as disabled and would pass no events to
                // this appender.
                _configured = _hierarchy.Configured;
                _hierarchy.Root.AddAppender(this);
                _hierarchy.Configured = true;
            }

            /// <summary>
            /// One message and action are watched at a time; a later call replaces the earlier
            /// pair.
            /// </summary>
            public void On(string message, Action action)
            {
                _message = message;
                _action = action;
            }

            protected override void Append(LoggingEvent loggingEvent)
            {
                // Matches the whole rendered message exactly and runs the action on the thread
                // that logged it, before that thread continues.
                if (_action != null && loggingEvent.RenderedMessage == _message) { _action(); }
            }

            public void Dispose()
            {
                // Detaches the appender and restores the flag, leaving logging as it was before
                // this watch.
                _hierarchy.Root.RemoveAppender(this);
                _hierarchy.Configured = _configured;
            }
        }
    }
}
