/*
 * Defines core state flags, each a distinct bit, so one value can hold several states at once.
 */
using System;

namespace MDW
{
    /// <summary>
    /// Because values are combinable bits, Idle | WaitingForInput yields 514.
    /// </summary>
    [Flags]
    public enum CoreStates
    {
        Initializing = 1,
        Idle = 2,
        LoadingNewJob = 4,
        RecordingMode = 8,
        WaitingForDraft = 16,
        ReviewMode = 32,
        Cancelling = 64,
        ShuttingDown = 128,
        Unavailable=256,
        WaitingForInput = 512,
        
    }
}
