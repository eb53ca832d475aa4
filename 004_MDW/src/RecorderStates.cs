/*
 * Numbers recorder states 0 to 5, so an uninitialised value defaults to Unavailable.
 */
namespace MDW
{
    public enum RecorderStates
    {
        Unavailable = 0,
        UnPrepared  = 1,
        DictationPreparing = 2,
        DictationStarted = 3,
        ReadyToRecord = 4,
        SubmittedAndWaiting = 5
    }
}
