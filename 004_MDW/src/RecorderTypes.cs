namespace MDW
{
    /// <summary>
    /// Represents AudioCaptureCtrlLib.RecordingTypes
    /// </summary>
    public enum RecorderTypes
    {
        /// <summary>
        /// Overwrite is 0, so an unset recording type reads as Overwrite.
        /// </summary>
        Overwrite = 0,
        Insert = 1,
        Truncate = 2
    }
}
