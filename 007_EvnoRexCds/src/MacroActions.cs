namespace EvnoRex.Cds {


    /// <summary>
    /// used as actions against a macro rsource
    /// </summary>
    public enum MacroActions {
        /// <summary>
        /// used to delete a macro
        /// </summary>
        DeleteMacro,

        /// <summary>
        /// used to modify macro content
        /// </summary>
        ModifyContent,

        /// <summary>
        /// used to modify macro description
        /// </summary>
        ModifyDescription,

        /// <summary>
        /// used to modify macro name
        /// </summary>
        ModifyName,

        /// <summary>
        /// used to modify macro speechphrase
        /// </summary>
        ModifySpeechPhrase,

        /// <summary>
        /// used to modify the global. (will be added to each macro)
        /// </summary>
        ModifyGlobal,

        /// <summary>
        /// used to allow all actions on a macro
        /// </summary>
        All
    }
} // namespace EvnoRex.Cds
