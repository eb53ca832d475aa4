namespace EvnoRex.Cds {
    using System;

    /// <summary>
    /// Professional attributes of a clinical provider.
    /// </summary>
    public sealed class User {
        /// <summary>
        /// The professional name of the clinician in the form of LastName, Title FirstName MiddleName.
        /// </summary>
        public PersonName Name;

        /// <summary>
        /// Captures the current mode of the user application.
        /// </summary>
        public OperatingMode OperatingMode;

        /// <summary>
        /// Captures the user profile type for data collection.
        /// </summary>
        public UserType? Type;

        /// <summary>
        /// Captures the clinical specialty of the clinician.
        /// </summary>
        public string Specialty;

        /// <summary>
        /// Allows the capturing of where the clinician gets work done at.
        /// </summary>
        public Organization[] Locations;

        /// <summary>
        /// Represents the unique identifier of the clinician inside the CDS system.
        /// </summary>
        public String AuthorProfileId;

        /// <summary>
        /// Left null until first read, so an empty dictionary is only allocated when GenericFields
        /// is used.
        /// </summary>
        private SerializableDictionary _genericFields;

        /// <summary>
        /// Allows for the storage of custom data on the work item.
        /// </summary>
        public SerializableDictionary GenericFields {
            // Creates the dictionary on first read, so callers never see null, even after the
            // setter stores null.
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

        /// <summary>
        /// Represents the password of a user.
        /// </summary>
        public Credentials Credentials;
    }
} // namespace EvnoRex.Cds
