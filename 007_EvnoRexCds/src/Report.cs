using System;

using System.Collections.Generic;

namespace EvnoRex.Cds {
    /// <summary>
    /// Allows for dictation metadata to be defined. This object is frequently
    /// mapped in and out of the user's system.
    /// </summary>
    public sealed class Report {
        /// <summary>
        /// Contains zero or more comments
        /// </summary>
        public Comment[] Comments;

        /// <summary>
        /// Represents the formatted text version of the report
        /// </summary>
        public String Content;

        /// <summary>
        /// Allows for the storage of audio URIs
        /// </summary>
        public String[] AudioURIs;

        /// <summary>
        /// Indicates the report's persistent identifier
        /// </summary>
        public String CdsJobId;

        /// <summary>
        /// True to denote a STAT report
        /// </summary>
        public bool IsStat;

        /// <summary>
        /// Used to denote the report's persitent identifier
        /// </summary>
        public String ReportId;

        /// <summary>
        /// Allows for the marking of other work items that should be
        /// flagged as complete if this report is ever completed or finalized.
        /// </summary>
        public List<WorkItem> AssociatedWorkItems;

        /// <summary>
        /// Shows who originally authored the report
        /// </summary>
        public PersonName Author;

        /// <summary>
        /// Shows the patient associated with the report
        /// </summary>
        public Patient Patient;

        /// <summary>
        /// Used by a secretary to mark the responsible physician for a report
        /// </summary>
        public PersonName Responsible;

        /// <summary>
        /// The verified or date-of-service of the report
        /// </summary>
        public DateTime EffectiveDate;
    }
} // namespace EvnoRex.Cds
