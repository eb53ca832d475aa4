using System;
using EvnoRex.Cds;

namespace SkeletonWorkflow.Common {
    /// <summary>
    /// Behavior implementation. The worklist shows at launch, and every work item can be sent to
    /// the same few recipients through the editor's send-to menu.
    /// </summary>
    class SkeletonBehavior : Behavior {
        private static readonly String[] recipients = new String[] { "Transcription", "Attending review", "Coding" };

        #region Behavior Members

        /// <summary>
        /// A new array is returned on each call, so callers cannot change the stored list; the
        /// mode does not change the recipients.
        /// </summary>
        public String[] GetSendTo(WorkItem item, JobMode mode) {
            return (String[])recipients.Clone();
        }

        public Boolean OmitSendToContextualMenu(WorkItem item, JobMode mode) {
            return false;
        }

        public event BringCurrentWindowToFrontEvent BringCurrentWindowToFrontEvent;

        public Boolean DisplayWorklistWindowOnApplicationLaunch {
            get { return true; }
        }

        #endregion

        public void RaiseBringCurrentWindowToFrontEvent() {
            if (BringCurrentWindowToFrontEvent != null) { BringCurrentWindowToFrontEvent(); }
        }
    }
}
