// Stand-in for the CDS SOAP server: the nine operations the client calls, answered from the data
// file (authors, worktypes with their CDA templates, macro folders) and the state file (saved
// author profiles).
using System;
using System.Collections.Generic;
using System.Reflection;
using SyteLio;

namespace CdsServer
{
    /// <summary>A request the data can't answer (unknown author, worktype, folder, ...); sent as a SOAP fault.</summary>
    public class CdsFault : Exception
    {
        public CdsFault(string message) : base(message) { }
    }

    public class CdsServices
    {
        public const string NORMAL_TEXT_SERVICE = "NormalText";

        private readonly CdsData _data;
        private readonly CdsState _state;
        private readonly string _statePath;
        private readonly object _lock = new object();

        public CdsServices(string dataPath, string statePath)
        {
            _data = CdsData.Load(dataPath);
            _statePath = statePath;
            _state = CdsState.Load(statePath);
        }

        // JobControl

        public string getServiceVersion()
        {
            return _data.Version ?? Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        // SystemInfo

        public string whoami(string userName)
        {
            return String.IsNullOrEmpty(userName) ? "anonymous" : userName;
        }

        // AuthorSet

        public AuthorProfile getAuthorProfile(ObjectId authorId)
        {
            AuthorEntry author = findAuthor(authorId);
            lock (_lock)
            {
                SavedProfile saved = _state.Profiles.Find(p => p.AuthorId == author.Id);
                if (saved != null)
                    return saved.Profile;
            }

            AuthorProfile profile = new AuthorProfile();
            profile.objectId = ObjectIdTools.construct(author.Id);
            profile.externalId = author.ExternalId;
            List<EntityNamePart> parts = new List<EntityNamePart>();
            addPart(parts, EntityNameTools.PREFIX, author.Prefix);
            addPart(parts, EntityNameTools.GIVEN, author.First);
            addPart(parts, EntityNameTools.GIVEN, author.Middle);
            addPart(parts, EntityNameTools.FAMILY, author.Last);
            profile.name = new EntityName();
            profile.name.parts = parts.ToArray();
            if (author.Preferences.Count > 0)
            {
                List<Property> content = new List<Property>();
                foreach (PreferenceEntry pref in author.Preferences)
                {
                    Property p = new Property();
                    p.name = pref.Name;
                    p.value = pref.Value;
                    content.Add(p);
                }
                profile.content = content.ToArray();
            }
            return profile;
        }

        public void saveAuthorProfile(ObjectId authorId, AuthorProfile profile)
        {
            AuthorEntry author = findAuthor(authorId);
            if (profile == null)
                throw new CdsFault("No profile given for author " + author.Id);
            if (profile.objectId == null)
                profile.objectId = ObjectIdTools.construct(author.Id);
            lock (_lock)
            {
                _state.Profiles.RemoveAll(p => p.AuthorId == author.Id);
                _state.Profiles.Add(new SavedProfile { AuthorId = author.Id, Profile = profile });
                _state.Save(_statePath);
            }
        }

        // DocumentModelRepository

        public CodedValue[] listAvailableWorktypes(ObjectId authorId)
        {
            findAuthor(authorId);
            List<CodedValue> worktypes = new List<CodedValue>();
            foreach (WorktypeEntry wt in _data.Worktypes)
            {
                CodedValue cv = new CodedValue();
                cv.code = wt.Code;
                cv.displayName = wt.DisplayName;
                worktypes.Add(cv);
            }
            return worktypes.ToArray();
        }

        public DocumentModel getMatchingCompleteModel(ObjectId authorId, CodedValue worktype, CodedValue specialty)
        {
            findAuthor(authorId);
            if (worktype == null || worktype.code == null)
                throw new CdsFault("No worktype given");
            WorktypeEntry wt = _data.Worktypes.Find(w => w.Code == worktype.code);
            if (wt == null)
                throw new CdsFault("Unknown worktype: " + worktype.code);
            if (wt.Template == null)
                throw new CdsFault("No document model for worktype: " + worktype.code);
            DocumentModel model = new DocumentModel();
            model.content = wt.Template.OuterXml;
            return model;
        }

        // ServiceCatalog

        /// <summary>The NormalText services at a folder are the folder itself, when the data holds it.</summary>
        public ObjectId[] listServicesAt(string serviceName, ObjectId folderId)
        {
            if (folderId == null)
                throw new CdsFault("No folder id given");
            FolderEntry folder = findFolder(folderId);
            if (serviceName != NORMAL_TEXT_SERVICE || folder == null)
                return new ObjectId[0];
            return new ObjectId[] { ObjectIdTools.construct(folder.Id) };
        }

        // NormalTextRepository

        public NormalTextDescriptor[] listContent(ObjectId serviceId)
        {
            FolderEntry folder = findFolder(serviceId);
            if (folder == null)
                throw new CdsFault("Unknown normal text service: " + ObjectIdTools.toString(serviceId));
            ObjectId folderOid = ObjectIdTools.construct(folder.Id);
            List<NormalTextDescriptor> list = new List<NormalTextDescriptor>();
            for (int i = 0; i < folder.Macros.Count; i++)
            {
                NormalTextDescriptor ntd = new NormalTextDescriptor();
                ntd.objectId = new ObjectId();
                ntd.objectId.root = folderOid.root;
                ntd.objectId.extension = folderOid.extension + "/" + (i + 1);
                ntd.description = folder.Macros[i].Name;
                list.Add(ntd);
            }
            return list.ToArray();
        }

        /// <summary>A normal text's id is its folder's root, and its folder's extension + "/" + its 1-based place in the folder.</summary>
        public NormalText getNormalText(ObjectId normalTextId)
        {
            string ext = normalTextId == null ? null : normalTextId.extension;
            int slash = ext == null ? -1 : ext.LastIndexOf('/');
            int index;
            if (slash < 0 || !Int32.TryParse(ext.Substring(slash + 1), out index))
                throw new CdsFault("Unknown normal text: " + ObjectIdTools.toString(normalTextId));
            ObjectId folderOid = new ObjectId();
            folderOid.root = normalTextId.root;
            folderOid.extension = ext.Substring(0, slash);
            FolderEntry folder = findFolder(folderOid);
            if (folder == null || index < 1 || index > folder.Macros.Count)
                throw new CdsFault("Unknown normal text: " + ObjectIdTools.toString(normalTextId));
            NormalText text = new NormalText();
            text.name = folder.Macros[index - 1].Name;
            text.content = folder.Macros[index - 1].Content;
            return text;
        }

        private AuthorEntry findAuthor(ObjectId authorId)
        {
            string id = ObjectIdTools.toString(authorId);
            AuthorEntry author = id == null ? null : _data.Authors.Find(a => sameId(a.Id, id));
            if (author == null)
                throw new CdsFault("Unknown author: " + id);
            return author;
        }

        private FolderEntry findFolder(ObjectId folderId)
        {
            string id = ObjectIdTools.toString(folderId);
            return id == null ? null : _data.Folders.Find(f => sameId(f.Id, id));
        }

        private static bool sameId(string dataId, string id)
        {
            return ObjectIdTools.toString(ObjectIdTools.construct(dataId)) == id;
        }

        private static void addPart(List<EntityNamePart> parts, string partType, string text)
        {
            if (String.IsNullOrEmpty(text))
                return;
            EntityNamePart part = new EntityNamePart();
            part.partType = partType;
            part.text = text;
            parts.Add(part);
        }
    }
}
