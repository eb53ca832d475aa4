using System;



namespace EvnoRex.Cds {
    /// <summary>
    /// Allows for the representation of a worklist.
    /// </summary>
    public class WorklistDescriptor {
        /// <summary>
        /// Plain holder with no validation; the strings stay null until set.
        /// </summary>
        private String id_;
        private String name_;
        private String descr_;
        /// <summary>
        /// Stored as given; nothing here keeps it in step with an actual list of work.
        /// </summary>
        private int size_;
        private Boolean isWorklistDisplayed_;

        public String Id {
            get {
                return this.id_;
            }

            set {
                this.id_ = value;
            }
        }

        /// <summary>
        /// The final authoritative version of the identifier.
        /// </summary>
        public String Name {
            get {
                return this.name_;
            }

            set {
                this.name_ = value;
            }
        }

        /// <summary>
        /// The number of unit of works captured in a worklist.
        /// </summary>
        public int Size {
            get {
                return this.size_;
            }

            set {
                this.size_ = value;
            }
        }

        /// <summary>
        /// Stays false until set.
        /// </summary>
        public Boolean IsWorklistDisplayed {
            get {
                return this.isWorklistDisplayed_;
            }

            set {
                this.isWorklistDisplayed_ = value;
            }
        }

        /// <summary>
        /// The context of the worklist.
        /// </summary>
        public String Description {
            get {
                return this.descr_;
            }

            set {
                this.descr_ = value;
            }
        }
    }
}
