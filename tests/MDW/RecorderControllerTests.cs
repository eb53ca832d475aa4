/*
 * Each test drives RecorderController through one dictation: the constructor gives every test
 * instance its own temp directory and controller, and startAndRecord sets the workflow's CDS
 * endpoint, starts a dictation for a work item and records about 300 ms. The test then submits,
 * cancels or suspends it and checks the events raised and the resulting RecorderState. Results
 * that arrive on other threads are awaited through a ManualResetEvent for at most 10 seconds.
 */
using System;
using System.IO;
using System.Threading;
using EvnoRex.Cds;
using MDW;
using Xunit;

namespace Tests
{
    /// <summary>
    /// MDW's RecorderController over the capture library stand-in: a dictation is started for a
    /// work item, recorded, and then submitted (live or batch), cancelled or suspended; the level
    /// monitor reads the recorder's audio source.
    /// </summary>
    [Collection("SkeletonWorkflow")]
    public class RecorderControllerTests : IDisposable
    {
        /// <summary>
        /// An empty HL7 v3 CDA document, passed as the report content when the dictation starts.
        /// </summary>
        private const string Cda = "<ClinicalDocument xmlns=\"urn:hl7-org:v3\" />";
        /// <summary>
        /// xUnit builds a new instance for each test, so the GUID in "N" form (32 hex digits) gives
        /// every test a separate directory.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "recorder-" + Guid.NewGuid().ToString("N"));
        private readonly RecorderController _rc;

        public RecorderControllerTests()
        {
            Directory.CreateDirectory(_dir);
            _rc = new RecorderController(_dir);
        }

        public void Dispose()
        {
            _rc.Dispose();
        }

        /// <summary>
        /// With liveProhibited, ProhibitLiveAudioUpload is added beside DictateAudio; the no-draft
        /// test depends on that action.
        /// </summary>
        private static WorkItem workItem(string visitId, bool liveProhibited)
        {
            return new WorkItem
            {
                VisitId = visitId,
                Actions = liveProhibited
                    ? new[] { WorkItemAction.DictateAudio, WorkItemAction.ProhibitLiveAudioUpload }
                    : new[] { WorkItemAction.DictateAudio },
                Worktype = new Worktype { Code = "XRCHEST", Description = "Chest X-ray" },
                Report = new Report { Content = Cda },
            };
        }

        private void startAndRecord(WorkItem item)
        {
            EndPoint endPoint = new EndPoint();
            endPoint.Author = new User { AuthorProfileId = "2.999.10.1001" };
            // The endpoint is set on the Workflow singleton, which is shared state across tests,
            // before every StartDictation.
            Workflow.Instance.CdsEndPoint = endPoint;

            int started = 0;
            // DictationStarted must fire exactly once and synchronously inside StartDictation,
            // since the count is checked right after the call.
            _rc.DictationStarted += delegate { started++; };
            _rc.StartDictation(item, item.Report.Content);
            Assert.Equal(1, started);
            Assert.Equal(RecorderStates.DictationStarted, _rc.RecorderState);

            _rc.StartRecording();
            // Recording for 300 ms is what makes ContainsAudio true once recording stops.
            Thread.Sleep(300);
            _rc.StopRecording();
            Assert.True(_rc.ContainsAudio);
        }

        [Fact]
        public void ALiveDictationIsSubmittedAndItsDraftAndResultArrive()
        {
            string draft = null, jobId = null;
            JobResults? result = null;
            ManualResetEvent done = new ManualResetEvent(false);
            _rc.DraftAvailable += (o, d) => draft = d;
            _rc.JobReady += (o, id) => jobId = id;
            // CaptureJobStateChange is the last event awaited, so draft and jobId are only read
            // after done is set.
            _rc.CaptureJobStateChange += (o, r) => { result = r; done.Set(); };
            bool submitted = false;
            _rc.DictationSubmitted += o => submitted = true;

            startAndRecord(workItem("V100", false));
            _rc.SubmitDictation();
            // DictationSubmitted is raised inside SubmitDictation; the state is
            // SubmittedAndWaiting until the job result arrives and UnPrepared after it.
            Assert.True(submitted);
            Assert.Equal(RecorderStates.SubmittedAndWaiting, _rc.RecorderState);

            Assert.True(done.WaitOne(10000));
            Assert.Equal(JobResults.SUCCEEDED, result);
            Assert.False(string.IsNullOrEmpty(jobId));
            Assert.Contains("Dictation of", draft);
            Assert.Equal(RecorderStates.UnPrepared, _rc.RecorderState);
        }

        [Fact]
        public void AnItemThatProhibitsLiveUploadEndsWithoutADraft()
        {
            bool draft = false;
            JobResults? result = null;
            ManualResetEvent done = new ManualResetEvent(false);
            _rc.DraftAvailable += (o, d) => draft = true;
            _rc.CaptureJobStateChange += (o, r) => { result = r; done.Set(); };

            startAndRecord(workItem("V200", true));
            _rc.SubmitDictation();

            Assert.True(done.WaitOne(10000));
            Assert.Equal(JobResults.SUCCEEDED, result);
            Assert.False(draft);
        }

        [Fact]
        public void ACancelledDictationLeavesNoJobBehind()
        {
            bool cancelled = false;
            _rc.DictationCancelled += o => cancelled = true;

            startAndRecord(workItem("V300", false));
            _rc.CancelDictation();

            Assert.True(cancelled);
            Assert.Equal(RecorderStates.UnPrepared, _rc.RecorderState);
            // A cancelled dictation must leave no job in the static job store under its visit id.
            Assert.Empty(RecorderController._jobStorageManager.listJobsByExternal("V300"));
        }

        [Fact]
        public void ADisposedLevelMonitorReportsNoMore()
        {
            int updates = 0;
            AudioMonitorController monitor = new AudioMonitorController();
            monitor.Source = _rc.AudioSource;
            // Updates arrive on another thread, so the counter is incremented atomically.
            monitor.RecorderInfoUpdate += (o, u) => Interlocked.Increment(ref updates);
            monitor.MonitorRecording(true);
            Thread.Sleep(300);
            Assert.True(updates > 0);

            monitor.Dispose();
            // The 100 ms wait lets an update already in flight land before the snapshot; the count
            // must then stay unchanged for the next 300 ms.
            Thread.Sleep(100);
            int disposed = updates;
            Thread.Sleep(300);
            Assert.Equal(disposed, updates);
        }

        [Fact]
        public void ASuspendedDictationKeepsItsAudioWhereTheItemFindsIt()
        {
            startAndRecord(workItem("V400", false));
            _rc.SuspendDictation();

            Assert.Equal(RecorderStates.UnPrepared, _rc.RecorderState);
            // The suspended audio is looked up by the visit id alone and must be a non-empty file.
            string es = _rc.GetESFileLocation("V400");
            Assert.NotNull(es);
            Assert.True(new FileInfo(es).Length > 0);
        }
    }
}
