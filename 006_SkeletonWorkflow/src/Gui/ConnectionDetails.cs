using System;
using System.Xml.Serialization;

namespace SkeletonWorkflow.Gui {
    /// <summary>
    /// The connection settings the login dialog edits: the text boxes are data-bound to these
    /// properties, and the whole object is stored as the user setting Details, all but the
    /// password, which is kept only for the running program.
    /// </summary>
    [Serializable]
    public class ConnectionDetails {
        public ConnectionDetails() {
        }

        public string Url { get; set; }

        public string UserName { get; set; }

        [XmlIgnore]
        public string Password { get; set; }

        public string AccountID { get; set; }

        public string Author { get; set; }
    }
}
