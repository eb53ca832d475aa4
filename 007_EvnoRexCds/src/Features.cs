namespace EvnoRex.Cds {
    /// <summary>
    /// Describes the features that may be turned on and off in graphical users interfaces
    /// </summary>
    public enum Features {
        /// <summary>
        /// Suspend dictation session means one can abandon a current dictation session and
        /// record over at a later time.
        /// </summary>
        Suspend,

        /// <summary>
        /// The ability to delete dictated text, recordings, and insertions
        /// </summary>
        Delete,

        /// <summary>
        /// Controls the availability of cut, copy, paste, undo, and redo features
        /// </summary>
        Clipboard,

        /// <summary>
        /// The ability to format portions of text bold, italic, and underline
        /// </summary>
        BoldItalicUnderline,

        /// <summary>
        /// Allows for the specification of sections and subsections in the context of the text editor
        /// </summary>
        SubSections,

        /// <summary>
        /// Allows one to correct for mis-dictation of lists
        /// </summary>
        Lists,

        /// <summary>
        /// Ability to add notes to a session in the context of the text editor
        /// </summary>
        Notes,

        /// <summary>
        /// The ability to create a novel work item
        /// </summary>
        CreateWorkItem,

        /// <summary>
        /// The ability to search for content by patient, worktype, and other modifiable
        /// criteria
        /// </summary>
        Search,

        /// <summary>
        /// The ability to save work a current work item
        /// </summary>
        Save,

        /// <summary>
        /// The ability to upload files
        /// </summary>
        FILE_UPLOAD
    }
} // namespace EvnoRex.Cds
