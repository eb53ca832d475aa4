namespace EvnoRex.Cds.Util {
    using System;


    /// <summary>
    /// Allows for the centralized operations on work items
    /// </summary>
    public class WorkItemUtil {
        /// <summary>
        /// Allows for the centralized retrieval of work item identifiers
        /// </summary>
        /// <param name="item">work object in which to pull identifiers</param>
        /// <returns>doctor's perception of a work item's primary key</returns>
        public static String RetrieveId(WorkItem item) {
            if (item == null) {
                throw new ArgumentNullException("WorkItem cannot be null");
            }

            // HIM items are keyed by VisitId and Order items by ExamId; any other mode throws
            // ArgumentException.
            if (item.OperatingMode == OperatingMode.HIM) {
                if (String.IsNullOrEmpty(item.VisitId)) {
                    throw new ArgumentNullException("VisitID cannot be null on an HIM workItem");
                }

                return item.VisitId;
            }
            else if (item.OperatingMode == OperatingMode.Order) {
                if (String.IsNullOrEmpty(item.ExamId)) {
                    throw new ArgumentNullException("ExamId cannot be null on an Order-based workItem");
                }

                return item.ExamId;
            }
            else {
                throw new ArgumentException("Use of an unsupported OperatingMode selection");
            }
        }
    }
}
