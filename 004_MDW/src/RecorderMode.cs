namespace MDW
{
    /// <summary>
    /// Represents AudioCaptureCtrlLib.Modes
    /// </summary>
    public enum RecorderMode
    {
        /// <summary>
        /// Values start at 1, so a default of 0 matches neither mode.
        /// </summary>
        Play = 1,
        Record = 2
    }
}
