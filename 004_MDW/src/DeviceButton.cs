// ReSharper disable once CheckNamespace
namespace MDW
{
    /// <summary>
    ///     SpeechKit device button IDs
    /// </summary>
    public enum DeviceButton
    {
        Play = 101,
        Stop = 102,

        /// <summary>
        /// Listed separately from Play and Stop because one button both starts and stops playback.
        /// </summary>
        PlayStopToggle = 103,

        Overwrite = 104,
        FFWStart = 105,
        FFWStop = 106,
        RWDStart = 107,
        RWDStop = 108,
        Mode = 109,
        EOL = 110,
        F1 = 111,
        F2 = 112,
        F3 = 113,
        F4 = 114,
    }
}
