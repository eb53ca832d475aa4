namespace EvnoRex.Cds {
    using System;

    using System.Collections.Generic;


    /// <summary>
    /// Represents a unit of work to do for a clinician
    /// </summary>
    [Serializable]
    public sealed class WorkItem {
        /// <summary>
        /// Represents actions on a work item. 
        /// </summary>
        public WorkItemAction[] Actions;

        /// <summary>
        /// Can be converted and displayed in a worklist browser.
        /// </summary>
        public List<CellConfig> WorklistRowData;

        /// <summary>
        /// Represents the type of work item
        /// </summary>
        public Worktype Worktype;

        /// <summary>
        /// Allows one to represent an existing report
        /// </summary>
        public Report Report;

        /// <summary>
        /// The origin of the work item
        /// </summary>
        public Organization Location;

        /// <summary>
        /// Denotes the type of context associated with the work item
        /// </summary>
        public OperatingMode OperatingMode;

        /// <summary>
        /// ExamId can be thought of as the actualized visitId
        /// </summary>
        public String ExamId;

        /// <summary>
        /// In a HIM context, this represents the encounter identifier.
        /// In an order context, this represents the order description.
        /// </summary>
        public String VisitId;

        /// <summary>
        /// Description of the work item
        /// </summary>
        public String Description;

        /// <summary>
        /// Allows for the determination if a report has been dictated on the work item before
        /// </summary>
        public Boolean DictatedOn;

        /// <summary>
        /// XmlSerializer in JobManager writes the public fields and GenericFields to workItem.xml;
        /// renaming one stops existing files from filling it back in.
        /// </summary>
        private SerializableDictionary _genericFields;

        /// <summary>
        /// Allows for the storage of custom data on the work item.
        /// </summary>
        public SerializableDictionary GenericFields {
            // Creates the dictionary on first read, so a null left by deserialization or the
            // setter never reaches callers.
            get {
                if (_genericFields == null) {
                    _genericFields = new SerializableDictionary();
                }

                return _genericFields;
            }

            set {
                _genericFields = value;
            }
        }
    }
} // namespace EvnoRex.Cds
