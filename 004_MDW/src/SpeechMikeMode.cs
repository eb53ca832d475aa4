namespace MDW
{
    /// <summary>
    /// Represents AudioCaptureCtrlLib.AudioControlModes
    /// </summary>
    public enum SpeechMikeMode
    {
        /// <summary>
        /// Values start at 1, so a default of 0 matches neither microphone mode.
        /// </summary>
        Standard = 1,
        PushToTalk = 2
    }
}
