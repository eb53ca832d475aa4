using System;



namespace EvnoRex.Cds {

    /// <summary>
    /// Allows for the handling of external behavior
    /// </summary>
    public interface Behavior {
        /// <summary>
        /// Provides a listing of default send to options.
        /// </summary>
        /// <param name="item">The work item that is being sent.</param>
        /// <param name="mode">The ways in which this work item can be sent</param>
        /// <returns>Zero or more destinations to which the work item can be sent</returns>
        String[] GetSendTo(WorkItem item, JobMode mode);

        /// <summary>
        /// Determines if a work item can be sent via context menu
        /// </summary>
        /// <param name="item">The work item that is being used for the context menu</param>
        /// <param name="mode">The ways in which this work item can send send</param>
        /// <returns>True to have no send to options appear on the contextual menu.</returns>
        Boolean OmitSendToContextualMenu(WorkItem item, JobMode mode);

        /// <summary>
        /// Happens immediately after application does something that takes sometime.
        /// </summary>
        event BringCurrentWindowToFrontEvent BringCurrentWindowToFrontEvent;

        /// <summary>
        /// Communicates to the context if the worklist should be visible on application
        /// launch
        /// </summary>
        Boolean DisplayWorklistWindowOnApplicationLaunch {
            // Only a getter is declared, so callers cannot change this choice through Behavior;
            // the value decides whether the worklist window opens at launch.
            get;
        }
    }
} // namespace EvnoRex.Cds
