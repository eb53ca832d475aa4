namespace MDW
{
    /// <summary>
    /// One snapshot of the recorder for the views. RecorderController fills the positions and the
    /// playing/recording flags (its AudioLevel is -500, meaning no level); AudioMonitorController
    /// fills the input level and clipping, with both positions -1, meaning no position is known.
    /// </summary>
    public class RecorderUpdate
    {
        public int CurrentPosition;
        public int MaxPosition;
        public float AudioLevel;
        public bool Clipping;
        public bool CurrentlyPlaying;
        public bool CurrentlyRecording;
    }
}
