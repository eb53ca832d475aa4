namespace EvnoRex.Cds {
    /// <summary>
    /// Determines the type of activity being performed on a work item
    /// </summary>
    public enum JobMode {
        /// <summary>
        /// The job represents record mode on the work type
        /// </summary>
        Recording,

        /// <summary>
        /// The job represents review mode on the work item
        /// </summary>
        Review
    }
} // namespace EvnoRex.Cds
