namespace EvnoRex.Cds {
    using System;

    using System.Collections.Generic;

    /// <summary>
    /// Templates are extra pieces of text that can be prefigured and injected into
    /// a document to represent canned phrases for a work type. Templates shall be
    /// applied to a core work type object.
    /// </summary>
    public sealed class Template
    {
        /// <summary>
        /// References the root work type template may be used by.
        /// </summary>
        public Worktype Worktype {
            get; set;
        }

        /// <summary>
        /// Represents the actual body of the template to be turned into text upon invocation.
        /// </summary>
        public string Content {
            get; set;
        }

        /// <summary>
        /// Two or more comma-separated words that identify the template. Category words
        /// enclosed in back slashes limit the category to templates with those words.
        /// For example, these are all valid word strings:   Radiology,\CT\   Radiology,Chest,\CT Chest\   \Radiology,CT,Chest\.   Keep in mind that the backslashes
        /// are part of the string and must be included along with the commas.
        /// </summary>
        public List<KeyValuePair<String, String>> CategoryValues {
            // Nothing here checks the comma and backslash format described above; pairs are stored
            // as given.
            get; set;
        }

        /// <summary>
        /// The voice command to invoke the template.
        /// </summary>
        public string SpeechPhrase {
            get; set;
        }

        /// <summary>
        /// Indicates whether or not the template can be applied to all work types.
        /// </summary>
        public bool IsShared {
            get; set;
        }

        /// <summary>
        /// Left null until first read, so an empty dictionary is only allocated when used.
        /// </summary>
        private SerializableDictionary _genericFields;

        /// <summary>
        /// Allows for the storage of custom data on the work item.
        /// </summary>
        public SerializableDictionary GenericFields {
            // Creates the dictionary on first read, so callers never get null, even after
            // deserialization or the setter leaves it unset.
            get {
                if (_genericFields == null) {
                    _genericFields = new SerializableDictionary();
                }

                return _genericFields;
            }

            set {
                // Assigning null is allowed; the next read replaces it with a new empty
                // dictionary.
                _genericFields = value;
            }
        }
    }
} // namespace EvnoRex.Cds
