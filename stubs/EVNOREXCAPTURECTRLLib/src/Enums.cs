// Stand-in for the enumerations of the capture library (COM EVNOREXCAPTURECTRLLib), which can't be
// had under Mono. Only the members callers use, plus the states the stand-in passes through.
namespace EVNOREXCAPTURECTRLLib
{
    /// <summary>
    /// States of a capture job (CaptureJob.getState()).
    /// </summary>
    public enum JobStates
    {
        /// <summary>
        /// The job is open: being recorded, or interrupted (suspended), or concluded and still in
        /// the store waiting for its report.
        /// </summary>
        WAITING_FOR_CDA = 0,
        DONE = 1,
        FAILED = 2,
        ABANDONED = 3
    }

    /// <summary>
    /// Kinds of job action (action.getActionType()). Local storage is 0.
    /// </summary>
    public enum ActionTypes
    {
        LOCAL_STORAGE = 0,
        EDIT_STREAM_LIVE_UPLOAD = 1
    }

    /// <summary>
    /// States of a job action (ILocalStorageAction.getState(), EditStreamLiveUploadAction.getState()).
    /// </summary>
    public enum ActionStates
    {
        IN_PROGRESS = 0,
        DONE = 1,
        FAILED = 2
    }

    /// <summary>
    /// Recording modes of CaptureRecorder.startRecording: dictation aimed at the job bound to the
    /// recorder.
    /// </summary>
    public enum RecorderMode
    {
        DICTATING_TARGETED = 1
    }

    /// <summary>
    /// SpeechMike plug-ins that ISpeechMikeHandler.setEnabled2 can switch off.
    /// </summary>
    public enum PhilipsSpeechMikePlugIn
    {
        SplitRecButton = 1,
        Dragon = 2,
        Cancel = 3
    }
}
