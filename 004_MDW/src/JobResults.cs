/*
 * Lists four job outcomes: one success value and three kinds of failure.
 */
namespace MDW
{
    public enum JobResults
    {
        SUCCEEDED,
        LIVEFAIL,
        LOCALFAIL,
        COMPLETEFAIL
    }
}
