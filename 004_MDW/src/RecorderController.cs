/*
 * Wraps a capture recorder, capture processor and job storage manager behind one recorder state
 * and a set of events for the caller. StartDictation builds a capture job for a work item and
 * moves the state from DictationPreparing to DictationStarted. A 50 ms timer then polls the
 * recorder position: it moves the state to ReadyToRecord on the first position change and raises
 * RecorderInfoUpdate and RecorderHasAudio. Submit, suspend and cancel stop the recorder and reset
 * the state, and job state callbacks turn job and action states into JobResults. The _sync lock
 * guards the state, current job, live action, flags and last positions, which caller threads, the
 * timer thread and capture callbacks all share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyteLio;
using EVNOREXCAPTURECTRLLib;
using System.IO;
using System.Windows;
using System.ComponentModel;
using AutoConfigSound;

namespace MDW
{
    public class RecorderController : Component
    {
        /// <summary>
        /// Guards _recorderState, _captureJob, _liveUploadAction, the last positions and the
        /// recording and playing flags. Slow recorder calls are mostly made outside it, except in
        /// StartRecording and StopRecording.
        /// </summary>
        private readonly object _sync = new object();

        /// <summary>
        /// Reads and writes the static field, so a value set through any instance replaces the
        /// handler that every instance and the submit, suspend and cancel paths use.
        /// </summary>
        public ISpeechMikeHandler SpeechMikeController
        {
            get { return _speechMikeController; }
            set { _speechMikeController = value; }
        }

        #region states and events
        /// <summary>
        /// Written by StartDictation, SubmitDictation, SuspendDictation, CancelDictation,
        /// CancelWaitForDraft, the timer tick and the job state callback. Most reads take _sync
        /// first.
        /// </summary>
        private RecorderStates _recorderState;

        /// <summary>
        /// No SynchronizingObject is set, so Elapsed runs on a thread pool thread. Events raised
        /// from the tick therefore reach their handlers off the caller's thread.
        /// </summary>
        private System.Timers.Timer _audioPositionTimer;
        /// <summary>
        /// Positions seen on the previous tick, used to detect change. StartDictation resets both
        /// to 0, so the first moved position and the first nonzero length of a new job are noticed.
        /// </summary>
        private int _lastCurrentPosition;
        private int _lastMaxPosition;
        private bool _currentlyRecording;
        private bool _currentlyPlaying;
        /// <summary>
        /// When true, StartRecording retries once after a specific device-open failure, after
        /// changing the default sound settings.
        /// </summary>
        private bool _enableAutoCorrectOfSoundSettings;
        /// <summary>
        /// Set for each dictation from the work item's actions. It decides whether a live upload
        /// action is added and whether the job callback reads a live state.
        /// </summary>
        private bool _liveProhibited;

        public RecorderStates RecorderState { get { return _recorderState; } }

        public int State { get { return _captureRecorder.getState(); } }

        public AudioEventSource AudioSource { get { return _captureRecorder.getAudioEventSource(); } }

        /// <summary>
        /// Any exception from the recorder is logged and reported as no audio.
        /// </summary>
        public bool ContainsAudio
        {
            get
            {
                try
                {
                    // Both a nonzero recorded length and a controller state at or past
                    // DictationStarted are needed, so leftover audio before a dictation starts
                    // does not count.
                    return ((_captureRecorder.getMaxPos() != 0) && (_recorderState >= RecorderStates.DictationStarted));
                }
                catch (Exception exc)
                {
                    CentralController.LOG.Warn("Failed to get currentPosition for ContainsAudio", exc);
                    return false;
                }
            }
        }

        /// <summary>
        /// Each On* method below calls its handlers synchronously on the raising thread. That
        /// thread can be the caller, the timer thread, a capture callback or the decrypt thread.
        /// </summary>
        public delegate void CaptureJobStateChangeEventHandler(object o, JobResults result);
        public event CaptureJobStateChangeEventHandler CaptureJobStateChange;
        protected void OnCaptureJobStateChange(JobResults result)
        {
            if (CaptureJobStateChange != null)
            {
                CaptureJobStateChange(this, result);
            }
        }

        public delegate void JobInitializationFailedEventHandler(object o, Exception ex);
        public event JobInitializationFailedEventHandler JobInitializationFailed;
        protected void OnJobInitializationFailed(Exception ex) {
            if (this.JobInitializationFailed != null) {
                JobInitializationFailed(this, ex);
            }
        }

        public delegate void RecorderAvailableEventHandler(object o);
        public event RecorderAvailableEventHandler RecorderAvailable;
        protected void OnRecorderAvailable()
        {
            if (RecorderAvailable != null)
            {
                this.RecorderAvailable(this);
            }
        }

        public delegate void DraftAvailableEventHandler(object o, string cdaDraft);
        public event DraftAvailableEventHandler DraftAvailable;
        protected void OnDraftAvailable(string cdaDraft)
        {
            if (DraftAvailable != null)
            {
                DraftAvailable(this, cdaDraft);
            }
        }

        public delegate void LiveJobFailedEventHandler(object o);
        public event LiveJobFailedEventHandler LiveJobFailed;
        protected void OnLiveJobFailed()
        {
            if (LiveJobFailed != null)
            {
                LiveJobFailed(this);
            }
        }

        public delegate void JobReadyEventHandler(object o, string id);
        public event JobReadyEventHandler JobReady;
        protected void OnJobReady(string id)
        {
            if (JobReady != null)
            {
                JobReady(this, id);
            }
        }

        public delegate void AudioAlertEventHandler(object sender, int alert);
        public event AudioAlertEventHandler AudioAlert;
        protected void OnAudioAlert(int alert)
        {
            if (AudioAlert != null)
            {
                AudioAlert(this, alert);
            }
        }

        public delegate void DictationRequestedEventHandler(object sender);
        public event DictationRequestedEventHandler DictationRequested;
        protected void OnDictationRequested()
        {
            if (DictationRequested != null)
            {
                DictationRequested(this);
            }
        }

        public delegate void DictationStartedEventHandler(object sender);
        public event DictationStartedEventHandler DictationStarted;
        protected void OnDictationStarted()
        {
            if (DictationStarted != null)
            {
                DictationStarted(this);
            }
        }

        public delegate void DictationSubmittedEventHandler(object sender);
        public event DictationSubmittedEventHandler DictationSubmitted;
        protected void OnDictationSubmitted()
        {
            if (DictationSubmitted != null)
            {
                DictationSubmitted(this);
            }
        }
        public delegate void DictationSuspendedEventHandler(object sender);
        public event DictationSuspendedEventHandler DictationSuspended;
        protected void OnDictationSuspended()
        {
            if (DictationSuspended != null)
            {
                DictationSuspended(this);
            }
        }
        public delegate void DictationCancelledEventHandler(object sender);
        public event DictationCancelledEventHandler DictationCancelled;
        protected void OnDictationCancelled()
        {
            if (DictationCancelled != null)
            {
                DictationCancelled(this);
            }
        }

        public delegate void RecorderInfoUpdateEventHandler(object sender, RecorderUpdate update);
        public event RecorderInfoUpdateEventHandler RecorderInfoUpdate;
        protected void OnRecorderInfoUpdate(RecorderUpdate update)
        {
            if (RecorderInfoUpdate != null)
            {
                RecorderInfoUpdate(this, update);
            }
        }

        public delegate void RecorderHasAudioEventHandler(object sender, bool hasAudio);
        public event RecorderHasAudioEventHandler RecorderHasAudio;
        protected void OnRecorderHasAudio(bool hasAudio)
        {
            if (RecorderHasAudio != null)
            {
                RecorderHasAudio(this, hasAudio);
            }
        }

        public delegate void AudioDecryptedEventHandler(object o, string location, object istream);
        public event AudioDecryptedEventHandler AudioDecrypted;
        protected void OnAudioDecrypted(string location, object istream)
        {
            if (AudioDecrypted != null)
            {
                AudioDecrypted(this, location, istream);
            }
        }
        #endregion
        /// <summary>
        /// These fields are static, so each new controller replaces the recorder, processor,
        /// storage manager and handler that any earlier instance uses.
        /// </summary>
        public static CaptureFactoryClass _captureFactory;
        public static CaptureProcessorClass _captureProcessor;
        public static CaptureRecorder _captureRecorder;
        public static JobStorageManager _jobStorageManager;
        public static ISpeechMikeHandler _speechMikeController;
        private CaptureLogger captureLogger;
        /// <summary>
        /// Live action of the current job. It is null when live upload is prohibited, or after
        /// suspend or cancel; the job callback then reports its state as -1.
        /// </summary>
        private EditStreamLiveUploadAction _liveUploadAction;
        /// <summary>
        /// Current capture job. SetWorktype and GetESFileLocation read it under _sync, but
        /// CleanupJobFromJSM and CancelDictation read it without the lock.
        /// </summary>
        private CaptureJob _captureJob;
        private string _encryptionIV = null;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Builds the capture objects, with the job storage manager rooted under tempDir, primes
        /// JobManager with it and starts the position timer.
        /// </summary>
        public RecorderController(string tempDir)
        {
            components = new Container();

            _captureFactory = new CaptureFactoryClass();
            _captureProcessor = new CaptureProcessorClass();
            _captureRecorder = new CaptureRecorder();
            // Job files are kept in a "jsm" subfolder, e.g. tempDir C:\tmp gives C:\tmp\jsm.
            _jobStorageManager = new JobStorageManager(Path.Combine(tempDir, "jsm"));
            captureLogger = new CaptureLogger();

            // Points the static JobManager at this instance's storage manager, so code using
            // JobManager sees the same jobs.
            EvnoRex.Cds.Util.JobManager.JobStorageManager = _jobStorageManager;

            // Recorder alerts are forwarded unchanged as AudioAlert.
            _captureRecorder.audioAlert += captureRecorder_audioAlert;

            _recorderState = RecorderStates.UnPrepared;

            // Ticks about 20 times a second from construction on. Until a dictation sets a state
            // at or past DictationStarted, each tick returns at once.
            _audioPositionTimer = new System.Timers.Timer(50);
            _audioPositionTimer.Elapsed += audioPositionTimer_Tick;
            // Registered in the container so Dispose(true) disposes the timer.
            components.Add(_audioPositionTimer);
            _audioPositionTimer.Start();
        }

        /// <summary>
        /// Creates the capture job for the work item: a local storage action always, and a live
        /// upload action unless the item prohibits live upload. The state goes DictationPreparing,
        /// then DictationStarted once the job is bound to the recorder.
        /// </summary>
        public void StartDictation(EvnoRex.Cds.WorkItem workItem, string content)
        {
            CentralController.LOG.Info("Start dictation -recording controller");
            CaptureJob job = null;
            EditStreamLiveUploadAction liveAction = null;
            try
            {
                lock (_sync)
                {
                    // Positions are reset together with the state so the timer does not compare
                    // the new job with the previous job's figures.
                    _recorderState = RecorderStates.DictationPreparing;
                    _liveProhibited = CentralController.ActionsContain(workItem.Actions, EvnoRex.Cds.WorkItemAction.ProhibitLiveAudioUpload);
                    _lastCurrentPosition = 0;
                    _lastMaxPosition = 0;
                }
                // DictationRequested is raised before the job exists. A failure after it raises
                // JobInitializationFailed instead of DictationStarted.
                OnDictationRequested();

                // The job is tied to the shared recorder and storage manager, the work item's ID
                // and the current author profile ID.
                job = _captureProcessor.createJob(_captureRecorder, _jobStorageManager,
                    EvnoRex.Cds.Util.WorkItemUtil.RetrieveId(workItem),
                    EvnoRex.Cds.Workflow.Instance.CdsEndPoint.Author.AuthorProfileId);
                lock (_sync)
                {
                    // Published before setup finishes, so other threads can see a job whose
                    // actions and handlers are not yet attached.
                    _captureJob = job;
                }
                // The worktype is set only when the work item has one; otherwise the job keeps
                // whatever the capture library defaults to.
                if (workItem.Worktype != null)
                {
                    job.setWorktype(workItem.Worktype.Code);
                }
                job.setCda(content);
                // Only this branch creates a live action. Its draft and job-ready callbacks come
                // back as DraftAvailable and JobReady.
                if (!_liveProhibited)
                {
                    liveAction = new EditStreamLiveUploadAction();
                    liveAction.draftAvailable += liveUploadAction_draftAvailable;
                    liveAction.jobReady += liveUploadAction_jobReady;
                    lock (_sync)
                    {
                        _liveUploadAction = liveAction;
                    }
                    job.addAction(liveAction);
                }
                // Subscribed after the actions are added, since the handler inspects the job's
                // actions on every change.
                job.jobStateChanged += captureJob_jobStateChanged;

                // The beep plays on the first recording; the position timer turns it off.
                _captureRecorder.setRecordingIndicators(true, true);

                // If any step above throws, this line is skipped. The state stays
                // DictationPreparing, and _captureJob may already hold the half-built job.
                lock (_sync)
                {
                    _recorderState = RecorderStates.DictationStarted;
                }
            }
            catch (Exception exc)
            {
                CentralController.LOG.Error("failed in recorderController.StartDictation", exc);
                OnJobInitializationFailed(exc);
                return;
            }
            // Raised outside the try, so an exception from a DictationStarted handler reaches the
            // caller and does not raise JobInitializationFailed.
            OnDictationStarted();
        }

        /// <summary>
        /// Builds the button handler from the factory, bound to the shared recorder. If the factory
        /// returns null, the static field stays null and every later handler call in this class is
        /// skipped.
        /// </summary>
        public void ConstructSpeechMikeController()
        {
            CentralController.LOG.Debug("Constructing SpeechMikeController");
            _speechMikeController = (ISpeechMikeHandler)_captureFactory.constructPhilipsSpeechMikeController2(_captureRecorder, 2);
            if(null != _speechMikeController)
            {
                _speechMikeController.setRecorderMode(2);
                _speechMikeController.setRecordingType(2);
                _speechMikeController.useBabbleSound(true);
                _speechMikeController.setRewindSpeed(-8.0f);
                _speechMikeController.setSpeechMikeMode(2);
                _speechMikeController.setEnabled(true);
                // After enabling the device as a whole, three plug-in buttons are turned off one
                // by one.
                _speechMikeController.setEnabled2(false, (int)PhilipsSpeechMikePlugIn.SplitRecButton);  
                _speechMikeController.setEnabled2(false, (int)PhilipsSpeechMikePlugIn.Dragon);
                _speechMikeController.setEnabled2(false, (int)PhilipsSpeechMikePlugIn.Cancel);
            }
        }

        /// <summary>
        /// Does nothing when no handler has been built. Failures from the device are logged and not
        /// rethrown.
        /// </summary>
        public void SetSpeechMikeMode(SpeechMikeMode mode)
        {
            try
            {
                 if(null != _speechMikeController) { _speechMikeController.setSpeechMikeMode((int)mode);}
            }
            catch (Exception exc)
            {
                CentralController.LOG.Error("Failed to set speechmike mode to", exc);
            }
        }

        /// <summary>
        /// The job is copied under the lock and used outside it, so the library call does not hold
        /// _sync. With no current job, only an error is logged.
        /// </summary>
        public void SetWorktype(string worktype)
        {
            CaptureJob tmpJob = null;
            lock (_sync)
            {
                tmpJob = _captureJob;
            }
            if (tmpJob != null)
            {
                try
                {
                    tmpJob.setWorktype(worktype);                    
                }
                catch(Exception exc)
                {
                    CentralController.LOG.Error("An error occurred while setting the worktype on the captureJob", exc);
                }
            }
            else
            {
                CentralController.LOG.Error("Tried to set worktype and captureJob was null");
            }
        }

        public void SetRecordingBeep(string beepFileLocation)
        {
            _captureRecorder.setRecordingStartSound(beepFileLocation);
        }

        /// <summary>
        /// Starts targeted dictation on the shared recorder. The flag is set only after the
        /// recorder call returns without throwing.
        /// </summary>
        public void StartRecording()
        {
            CentralController.LOG.Debug("StartRecording");
            
            try
            {
                lock (_sync)
                {
                    // Made inside the lock, so the timer cannot read the flag between the call and
                    // the assignment.
                    _captureRecorder.startRecording((int)EVNOREXCAPTURECTRLLib.RecorderMode.DICTATING_TARGETED);
                    _currentlyRecording = true;
                }                
            }
            catch (Exception exc)
            {
                // The retry is chosen by matching the exception text, so only that specific
                // device-open failure is retried. Every other failure is logged and rethrown with
                // the flag still false.
                if (_enableAutoCorrectOfSoundSettings && 
                    exc.ToString().Contains("resume couldn't open recording device"))
                {                    
                    CentralController.LOG.Warn("Could not open recording device. Going to try to change the default and try again", exc);
                    AutoConfigSound.AutoConfigSound.ModifyDefaults();
                    // Single retry after the defaults are changed. If it throws as well, the
                    // exception leaves the method and the flag stays false.
                    _captureRecorder.startRecording((int)EVNOREXCAPTURECTRLLib.RecorderMode.DICTATING_TARGETED);
                    lock (_sync) { _currentlyRecording = true; }
                }
                else
                {
                    CentralController.LOG.Warn("Could not open recording device", exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// The flag is cleared only after stopRecording returns, so a throwing stop leaves it set.
        /// </summary>
        public void StopRecording()
        {
            CentralController.LOG.Debug("StopRecording");
            lock (_sync)
            {
                _captureRecorder.stopRecording();
                _currentlyRecording = false;
            }
        }

        /// <summary>
        /// The flag is set after playback starts. The timer reads it to stop playback when the
        /// position reaches the end.
        /// </summary>
        public void StartPlaying()
        {
            _captureRecorder.startPlayback();
            lock (_sync)
            {
                _currentlyPlaying = true;
            }
        }

        public void StopPlaying()
        {
            _captureRecorder.stopPlayback();
            lock (_sync)
            {
                _currentlyPlaying = false;
            }
        }

        /// <summary>
        /// The speed goes straight to the recorder; StopFFRW ends the winding by passing 0.
        /// </summary>
        public void StartFFRW(float speed)
        {
            _captureRecorder.rePosition(speed);
        }

        public void StopFFRW()
        {
            _captureRecorder.rePosition(0.0f);
        }

        /// <summary>
        /// Stops playback and recording, then concludes the recording if the dictation got at least
        /// to DictationStarted, or aborts it otherwise. The state ends as SubmittedAndWaiting in
        /// every case, even on failure.
        /// </summary>
        public void SubmitDictation()
        {
            try
            {
                CentralController.LOG.Info("Submit dictation -recording controller");
                StopPlaying();
                StopRecording();

                bool dictatedForSomeSeconds = false;
                lock (_sync)
                {
                    // Read again after concluding, because the job callback can set UnPrepared
                    // while concludeRecording runs. In that case DictationSubmitted is not raised.
                    dictatedForSomeSeconds = (_recorderState >= RecorderStates.DictationStarted);
                }

                if (dictatedForSomeSeconds)
                {
                    CentralController.LOG.Info("calling concludeRecording");                    
                    _captureRecorder.concludeRecording();
                }
                else
                {
                    _captureRecorder.abort();
                }
                
                if (null != _speechMikeController)
                {
                    _speechMikeController.setRecorderMode(2);
                }

                // Second read of the state, taken after the recorder calls for the reason given at
                // the first read.
                lock (_sync)
                {
                    dictatedForSomeSeconds = (_recorderState >= RecorderStates.DictationStarted);
                }

                if (dictatedForSomeSeconds)
                {                    
                    OnDictationSubmitted();        
                }

            }
            catch (Exception exc)
            {
                CentralController.LOG.Error("failed in recorderController.SubmitDictation", exc);
                throw;
            }
            finally
            {
                lock (_sync)
                {
                    // SubmittedAndWaiting is not UnPrepared, so later DONE or FAILED job callbacks
                    // still raise CaptureJobStateChange for this job.
                    _recorderState = RecorderStates.SubmittedAndWaiting;
                }
            }
        }

        /// <summary>
        /// Interrupts the current job through the processor, raises DictationSuspended and clears
        /// the job. The recording and playing flags are left to StopRecording and StopPlaying.
        /// </summary>
        public void SuspendDictation()
        {
            try
            {
                CentralController.LOG.Info("Suspend dictation -recording controller");
                StopPlaying();
                StopRecording();
                _captureProcessor.interruptJob();
                if (_speechMikeController != null)
                {
                    _speechMikeController.setRecorderMode(2);   
                }
                this.OnDictationSuspended();
            }
            catch (Exception exc)
            {
                CentralController.LOG.Error("failed in recorderController.SuspendDictation", exc);
                throw;
            }
            finally
            {
                // Runs even when a step above throws. Once the state is UnPrepared, the job
                // callback ignores further changes from the interrupted job.
                lock (_sync)
                {
                    _captureJob = null;
                    _liveUploadAction = null;
                    _recorderState = RecorderStates.UnPrepared;
                }
            }
        }

        /// <summary>
        /// Interrupts and abandons the processor's job so a late draft from it is not taken for the
        /// next job. Errors are logged at debug level and swallowed.
        /// </summary>
        public void CancelWaitForDraft()
        {
            try
            {
                CentralController.LOG.Debug("cancelling out of the live job so that the draftAvailable event doesn't fire on the next job");
                _captureProcessor.interruptJob();
                _captureProcessor.abandonJob();
            }
            catch (Exception e)
            {
                CentralController.LOG.Debug("error while trying to cancel.  unimportant", e);
            }

            // Resets the same fields as CancelDictation but raises no event.
            lock (_sync)
            {
                _captureJob = null;
                _liveUploadAction = null;
                _currentlyRecording = false;
                _currentlyPlaying = false;
                _recorderState = RecorderStates.UnPrepared;
            }
        }

        /// <summary>
        /// Abandons the current job and then removes its files from the storage manager by its
        /// storage ID. With no job it only logs, and failures are logged as warnings, not thrown.
        /// </summary>
        public void CleanupJobFromJSM()
        {
            try
            {
                if(_captureJob == null)
                {
                    CentralController.LOG.Info("Job is null so JSM cleanup avoided");
                }
                else
                {
                    _captureJob.abandon();

                    string jobId = _captureJob.getJsmId();

                    _jobStorageManager.cleanupJob(0, jobId);

                    CentralController.LOG.Info("Cleanup completed for current job in JSM");
                }         
            }
            catch (Exception exc)
            {
                CentralController.LOG.Warn("failed to cleanup JSM for specific job", exc);
            }
        }

        /// <summary>
        /// The early return still runs the finally block, so DictationCancelled is raised and the
        /// fields are reset even when the controller was already UnPrepared.
        /// </summary>
        public void CancelDictation()
        {
            try
            {
                if (_recorderState == RecorderStates.UnPrepared)
                {
                    return;
                }
                CentralController.LOG.Info("Cancel dictation -recording controller");

                bool readyToUploadAudio = false;
                lock (_sync)
                {
                    readyToUploadAudio = (_recorderState >= RecorderStates.DictationStarted);
                }

                // A started dictation is abandoned through the processor. Before that point the
                // job is abandoned directly, unless it is already DONE or ABANDONED, and the
                // recorder is aborted.
                if (readyToUploadAudio)
                {
                    CentralController.LOG.Info("Cancel dictation -start");
                    _captureProcessor.abandonJob();                   
                    CentralController.LOG.Info("Cancel dictation -end");
                }
                else
                {
                    if (_captureJob.getState() != (int)JobStates.DONE &&
                        _captureJob.getState() != (int)JobStates.ABANDONED)
                    {
                        _captureJob.abandon();                        
                    }
                    _captureRecorder.abort();
                }
              
                if (_speechMikeController != null)
                {
                    _speechMikeController.setRecorderMode(2);   
                }

                // Runs before the finally block clears _captureJob, so it still sees the cancelled
                // job.
                this.CleanupJobFromJSM();
                
            }
            catch (Exception exc)
            {
                // Errors are logged and not rethrown; the finally block still resets the state and
                // raises DictationCancelled.
                CentralController.LOG.Error("failed in recorderController.CancelDictation", exc);
            }
            finally
            {
                lock (_sync)
                {
                    _captureJob = null;
                    _liveUploadAction = null;
                    _currentlyRecording = false;
                    _currentlyPlaying = false;
                    _recorderState = RecorderStates.UnPrepared;
                }
                this.OnDictationCancelled();
            }
        }


        public void SetAudioPosition(int pos)
        {
            _captureRecorder.setCurrentPos(pos);
        }

        /// <summary>
        /// This function decrypts audio in the worker queue and emits an event when complete
        /// </summary>
        /// <param name="esLocation">Location of the ES file</param>
        private void decryptAudio(object esLocation)
        {
            CentralController.LOG.InfoFormat("Starting ES->Wav conversion: {0}", esLocation);

            string location = (string)esLocation;

            if (String.IsNullOrEmpty(location)) {
                return;
            }
            int tries = 0;
            FileInfo info = new FileInfo(location);
            object wavStream = null;
            Exception lastError = null;
            if (info.Exists)
            {
                // Tries up to 50 times with a 100 ms pause after each failure, about 5 s in all.
                // Only the last exception is kept for the log.
                while (tries < 50)
                {
                    try
                    {
                        wavStream = _captureFactory.getWavStreamForEncryptedAudio(
                            location, "AUDIO_ENCRYPTION_KEY_PLACEHOLDER", _encryptionIV);
                    }
                    catch (Exception e)
                    {
                        lastError = e;
                        tries++;
                        System.Threading.Thread.Sleep(100);
                        continue;
                    }
                    break;
                }
            }

            if (wavStream == null)
            {
                CentralController.LOG.Error("Failed to open the decrypted the audio", lastError);
                return;
            }
            CentralController.LOG.InfoFormat("Audio decrypted successfully from {0}", location);
            // Raised on the worker thread that runs this method.
            OnAudioDecrypted(location, wavStream);

        }

        /// <summary>
        /// This function creates a new thread that decrypts audio and fires an event
        /// upon completion
        /// </summary>
        /// <param name="esLocation">Location of the ES file</param>
        public void DecryptAudioThreadStart(string esLocation)
        {
            System.Threading.Thread startT = new System.Threading.Thread(
                new System.Threading.ParameterizedThreadStart(this.decryptAudio));
            startT.Start(esLocation);
        }


        private void captureRecorder_audioAlert(AudioEventSource source, int alert)
        {
            OnAudioAlert(alert);
        }

        /// <summary>
        /// The draft text is encrypted before it is written to the debug log, then passed on
        /// unchanged in DraftAvailable.
        /// </summary>
        private void liveUploadAction_draftAvailable(EditStreamLiveUploadAction sender, string draft)
        {
            CentralController.LOG.Info("live upload action: draft available");
            byte[] key = CryptoTools.generateKey("DRAFT_LOG_KEY_PLACEHOLDER");
            CentralController.LOG.Debug(
            CryptoTools.encrypt3des(draft, key));

            OnDraftAvailable(draft);
        }

        private void liveUploadAction_jobReady(EditStreamLiveUploadAction sender, string joId)
        {
            CentralController.LOG.Info("live upload action: job ready - Cds Job Id: " + joId);
            OnJobReady(joId);
        }

        /// <summary>
        /// Returns the ES file path of the first local storage action of the chosen job, or null
        /// when there is no job, no such action, or an error.
        /// </summary>
        public string GetESFileLocation(string examId)
        {

            try
            {

                // Does 2 checks, first is to see if we have a valid job, 
                // second checks to see if our job is null, if we switch back and forth during a preparing state,
                // wwe could switch back to an invalid job.  If we have issues, just check the worker Queue to 
                // determine if we have any jobs from the exam
                // Otherwise, get the captureJob from the WorkerQueue for complete ES File Location
                CaptureJob job = null;
                lock (_sync)
                {
                    job = _captureJob;
                }

                // Invalid job check
                if(job == null || _recorderState == RecorderStates.UnPrepared) {
                    // Get all jobs from the worker queues
                    object[] jobId = _jobStorageManager.listJobsByExternal(examId);
                    // Among the jobs listed for the exam, the last one in WAITING_FOR_CDA wins,
                    // since the loop keeps overwriting job. If none matches, job keeps its earlier
                    // value.
                    if (jobId != null && jobId.Length > 0)
                    {
                        foreach (string id in jobId)
                        {
                            CaptureJob curJob = _jobStorageManager.getJob(id);
                            if (curJob.getState() == (int)JobStates.WAITING_FOR_CDA)
                            {
                                job = curJob;
                            }
                        }
                    }
                    else
                    {
                        // No jobs, set the job to null
                        job = null;
                    }
                }

                if (job != null)
                {
                    // Pull the local location, 
                    for (int i = 0; i < job.getActionN(); i++)
                    {
                        action a = job.getAction(i);
                        if (a.getActionType() == (int)ActionTypes.LOCAL_STORAGE)
                        {
                            string localPath = ((ILocalStorageAction)a).getEsFilePath();
                            return localPath;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                CentralController.LOG.Error("Failed to get the ES File Location", exc);
            }
            return null;
        }

        /// <summary>
        /// The parent folder of the ES file, e.g. C:\jsm\a\x.es gives C:\jsm\a, or null when no
        /// file path is found.
        /// </summary>
        public string GetESDirectoryLocation(string examId)
        {
            string filePath = this.GetESFileLocation(examId);
            if (filePath == null)
            {
                return null;
            }
            FileInfo info = new FileInfo(filePath);
            return info.Directory.FullName;
        }

        /// <summary>
        /// Maps a job state change to the controller state and a JobResults value. Changes that
        /// arrive while the state is UnPrepared are ignored.
        /// </summary>
        private void captureJob_jobStateChanged(CaptureJob sender)
        {
            //Get the action so we can pull info off of it.
            ILocalStorageAction localAction = null;
            {
                action a;
                // Takes the first local storage action. Its state and failure reason feed the
                // result mapping below.
                for (int i = 0; i < sender.getActionN(); i++)
                {
                    a = sender.getAction(i);
                    if (a.getActionType() == (int)ActionTypes.LOCAL_STORAGE)
                    {
                        localAction = (ILocalStorageAction)a;
                        break;
                    }
                }
            }

            // liveState keeps -1 when no live action is in use. The branches below treat -1 as "no
            // live upload".
            int localActionState = localAction.getState(), jobState = sender.getState(), liveState = -1;

            // Cancel and suspend drop the live action; the event is then ignored below.
            if (!_liveProhibited && _liveUploadAction != null)
            {
                liveState = _liveUploadAction.getState();
            }

            CentralController.LOG.InfoFormat("capture job state changed. job:{0} live:{1} local:{2}",
                jobState, liveState, localActionState);

            // Check if we have fired our event already, ignore any other job/upload events
            bool stateUnPrepared = false;
            lock (_sync)
            {
                stateUnPrepared = (_recorderState == RecorderStates.UnPrepared);
            }
            if (stateUnPrepared)
            {
                CentralController.LOG.Info("Current recorderController state is UnPrepared, so ignoring the job state change");
                return;
            }

            // DONE sets UnPrepared and reports SUCCEEDED, so any later callback for this job is
            // ignored.
            if (jobState == (int)JobStates.DONE)
            {
                lock (_sync) { 
                    _recorderState = RecorderStates.UnPrepared;
                }
                OnCaptureJobStateChange(JobResults.SUCCEEDED);
            }
            else if (jobState == (int)JobStates.FAILED)
            {
                lock (_sync) { 
                    _recorderState = RecorderStates.UnPrepared;
                }

                // For FAILED: local DONE with live FAILED gives LIVEFAIL, and with no live action
                // gives SUCCEEDED. Local FAILED with live DONE gives LOCALFAIL, and with no live
                // action gives COMPLETEFAIL. Every other combination gives COMPLETEFAIL.
                if (localActionState == (int)ActionStates.DONE &&
                    (liveState == (int)ActionStates.FAILED ||
                     liveState == -1))
                {
                    if (liveState == (int)ActionStates.FAILED)
                    {
                        CentralController.LOG.ErrorFormat(
                            "Live action failed: {0}", _liveUploadAction.getFailureReason());
                        OnCaptureJobStateChange(JobResults.LIVEFAIL);
                    }
                    else
                    {
                        OnCaptureJobStateChange(JobResults.SUCCEEDED);
                    }
                }
                else if (localActionState == (int)ActionStates.FAILED &&
                    (liveState == (int)ActionStates.DONE ||
                     liveState == -1))
                {
                    CentralController.LOG.ErrorFormat(
                        "Local action failed: {0}", localAction.getFailureReason());
                    if (liveState == (int)ActionStates.DONE)
                    {
                        OnCaptureJobStateChange(JobResults.LOCALFAIL);
                    }
                    else
                    {
                        OnCaptureJobStateChange(JobResults.COMPLETEFAIL);
                    }
                }
                else
                {
                    CentralController.LOG.ErrorFormat(
                            "Live action failed: {0}", _liveUploadAction.getFailureReason());
                    CentralController.LOG.ErrorFormat(
                            "Local action failed: {0}", localAction.getFailureReason());
                    OnCaptureJobStateChange(JobResults.COMPLETEFAIL);

                }
            }
            else if (jobState == (int)JobStates.ABANDONED ||
                     (jobState == (int)JobStates.WAITING_FOR_CDA &&
                      _recorderState != RecorderStates.DictationPreparing))
            {
                lock (_sync)
                {
                    _recorderState = RecorderStates.UnPrepared;
                }
            }
        }

        /// <summary>
        /// On each tick during a dictation, reads the recorder position and length, detects the
        /// first movement and changes in audio presence, and stops playback at the end. It then
        /// raises RecorderInfoUpdate.
        /// </summary>
        private void audioPositionTimer_Tick(object sender, EventArgs e)
        {
            bool readyToUploadAudio;
            lock (_sync)
            {
                readyToUploadAudio = (_recorderState >= RecorderStates.DictationStarted);
            }

            if (!readyToUploadAudio)
            {
                return;
            }

            RecorderUpdate update = new RecorderUpdate();
            try
            {
                update.CurrentPosition = _captureRecorder.getCurrentPos();

                update.MaxPosition = _captureRecorder.getMaxPos();

                //Update max.  Set cam to 0,0 when state is UNPREPARED
                if (_captureRecorder.getState() == 1)
                {
                    update.MaxPosition = 0;
                    update.CurrentPosition = 0;
                }

                // Fires once per dictation. It needs state DictationStarted and a position
                // different from the last tick, e.g. last 0 and now 320, which moves the state to
                // ReadyToRecord.
                bool readyToRecord = false;
                lock (_sync)
                {
                    readyToRecord = (_recorderState == RecorderStates.DictationStarted &&
                                     _lastCurrentPosition != update.CurrentPosition);
                }

                if (readyToRecord)
                {
                    lock (_sync)
                    {
                        _recorderState = RecorderStates.ReadyToRecord;
                    }

                    //Now the beep has played.  Turn off the flag so we don't get the play again.  Change states now that we're recording for real
                    _captureRecorder.setRecordingIndicators(false, false);
                    CentralController.LOG.Debug("Turning off the beep");
                    // Raised after the indicators are turned off, so handlers see the recorder
                    // already in ReadyToRecord.
                    OnRecorderAvailable();
                }

                // check to see if we switched from no audio to audio or vice versa
                bool hasAudio = false;
                bool noAudio = false;
                lock (_sync)
                {
                    // Only edges are reported: a length going from 0 to 1200 raises true, and from
                    // 1200 back to 0 raises false. Unchanged lengths raise nothing.
                    hasAudio = _lastMaxPosition == 0 && update.MaxPosition > 0;
                    noAudio = _lastMaxPosition > 0 && update.MaxPosition == 0;
                }

                if (hasAudio)
                {
                    OnRecorderHasAudio(true);
                }
                else if (noAudio)
                {
                    OnRecorderHasAudio(false);
                }

                //set things back for next time.
                lock (_sync)
                {
                    _lastCurrentPosition = update.CurrentPosition;
                    _lastMaxPosition = update.MaxPosition;
                }

                //Stop the recorder if it's still playing
                if (update.CurrentPosition == update.MaxPosition && _currentlyPlaying)
                {
                    this.StopPlaying();
                }
            }
            catch (Exception)
            {
                // Any recorder error skips the whole tick, so no update is raised and the last
                // positions keep their values.
                return;
            }

            // These features are useless right now
            update.AudioLevel = -500f;
            update.Clipping = false;

            lock (_sync)
            {
                update.CurrentlyPlaying = _currentlyPlaying;
                update.CurrentlyRecording = _currentlyRecording;
            }

            // No update is raised once the timer has been stopped, such as during disposal.
            if (_audioPositionTimer.Enabled)
            {
                OnRecorderInfoUpdate(update);
            }
        }

        /// <summary>
        /// Only the container is disposed here, which disposes the position timer. The static
        /// capture objects are left as they are.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
