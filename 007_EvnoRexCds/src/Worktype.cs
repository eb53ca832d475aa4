namespace EvnoRex.Cds {
    /// <summary>
    /// Allows for the formal classification of a work item. Enterprise clients will
    /// use worktypes to identify tasks that belong in designated categories. Work type
    /// with types contain template objects that may be used during dictation.
    /// </summary>
    public sealed class Worktype {
        /// <summary>
        /// Allows for the storage of an enterprise client's type code
        /// </summary>
        public string Code;

        /// <summary>
        /// Allows for the storage of context for this type.
        /// </summary>
        public string Description;
    }
} // namespace EvnoRex.Cds
