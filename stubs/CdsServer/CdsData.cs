// Stand-in for the CDS SOAP server: the model of its data file (cds-data.xml), which a person
// edits, and of its state file, where the author profiles saved by the clients are kept.
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using SyteLio;

namespace CdsServer
{
    [XmlRoot("cdsData")]
    public class CdsData
    {
        [XmlElement("version")]
        public string Version;

        [XmlArray("authors"), XmlArrayItem("author")]
        public List<AuthorEntry> Authors = new List<AuthorEntry>();

        [XmlArray("worktypes"), XmlArrayItem("worktype")]
        public List<WorktypeEntry> Worktypes = new List<WorktypeEntry>();

        [XmlArray("folders"), XmlArrayItem("folder")]
        public List<FolderEntry> Folders = new List<FolderEntry>();

        public static CdsData Load(string path)
        {
            using (FileStream stream = File.OpenRead(path))
                return (CdsData)new XmlSerializer(typeof(CdsData)).Deserialize(stream);
        }
    }

    public class AuthorEntry
    {
        /// <summary>The author's id as the client types it: "root" or "root^extension".</summary>
        [XmlAttribute("id")] public string Id;
        [XmlAttribute("externalId")] public string ExternalId;
        [XmlAttribute("prefix")] public string Prefix;
        [XmlAttribute("first")] public string First;
        [XmlAttribute("middle")] public string Middle;
        [XmlAttribute("last")] public string Last;

        [XmlElement("preference")]
        public List<PreferenceEntry> Preferences = new List<PreferenceEntry>();
    }

    public class PreferenceEntry
    {
        [XmlAttribute("name")] public string Name;
        [XmlAttribute("value")] public string Value;
    }

    public class WorktypeEntry
    {
        [XmlAttribute("code")] public string Code;
        [XmlAttribute("displayName")] public string DisplayName;

        /// <summary>The worktype's CDA template, a ClinicalDocument element.</summary>
        [XmlAnyElement]
        public XmlElement Template;
    }

    public class FolderEntry
    {
        /// <summary>The folder's id: "root" or "root^extension".</summary>
        [XmlAttribute("id")] public string Id;

        [XmlElement("macro")]
        public List<MacroEntry> Macros = new List<MacroEntry>();
    }

    public class MacroEntry
    {
        [XmlAttribute("name")] public string Name;
        [XmlText] public string Content;
    }

    /// <summary>The profiles saved through saveAuthorProfile, by author id.</summary>
    [XmlRoot("cdsState")]
    public class CdsState
    {
        [XmlElement("saved")]
        public List<SavedProfile> Profiles = new List<SavedProfile>();

        public static CdsState Load(string path)
        {
            if (!File.Exists(path))
                return new CdsState();
            using (FileStream stream = File.OpenRead(path))
                return (CdsState)new XmlSerializer(typeof(CdsState)).Deserialize(stream);
        }

        public void Save(string path)
        {
            string temp = path + ".tmp";
            using (FileStream stream = File.Create(temp))
                new XmlSerializer(typeof(CdsState)).Serialize(stream, this);
            if (File.Exists(path))
                File.Delete(path);
            File.Move(temp, path);
        }
    }

    public class SavedProfile
    {
        [XmlAttribute("authorId")] public string AuthorId;
        [XmlElement("profile")] public AuthorProfile Profile;
    }
}
