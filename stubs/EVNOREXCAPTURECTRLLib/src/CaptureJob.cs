// Stand-in for the capture library's job and job actions (COM EVNOREXCAPTURECTRLLib): a capture job
// with a local-storage action (the encrypted .es file) and, optionally, a live-upload action that
// stands in for the server's recognition.
namespace EVNOREXCAPTURECTRLLib
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Threading;
    using System.Xml;

    public delegate void _ICaptureJobEvents_jobStateChangedEventHandler(CaptureJob sender);
    public delegate void _IEditStreamLiveUploadActionEvents_jobReadyEventHandler(EditStreamLiveUploadAction sender, string cdsJobId);
    public delegate void _IEditStreamLiveUploadActionEvents_draftAvailableEventHandler(EditStreamLiveUploadAction sender, string draft);

    /// <summary>
    /// One action of a job.
    /// </summary>
    public interface action
    {
        /// <summary>
        /// An ActionTypes value; 0 is local storage.
        /// </summary>
        int getActionType();
    }

    /// <summary>
    /// The action that keeps the job's audio in an encrypted .es file.
    /// </summary>
    public interface ILocalStorageAction : action
    {
        string getEsFilePath();
        int getState();
        string getFailureReason();
    }

    /// <summary>
    /// A capture job. Made by CaptureProcessorClass.createJob (bound to the recorder) or read back
    /// from the store by JobStorageManager.getJob.
    /// </summary>
    public class CaptureJob
    {
        private readonly object _sync = new object();
        private readonly JobStorageManager _jsm;
        private readonly JobRecord _record;
        private readonly LocalStorageAction _local;
        private readonly List<action> _actions = new List<action>();
        private readonly EventPoster _poster = new EventPoster();
        private int _state;
        private string _cda;

        /// <summary>
        /// Raised, later and on the creating thread's context, when the job's state changes.
        /// </summary>
        public event _ICaptureJobEvents_jobStateChangedEventHandler jobStateChanged;

        internal CaptureJob(JobStorageManager jsm, JobRecord record, int state)
        {
            _jsm = jsm;
            _record = record;
            _state = state;
            _local = new LocalStorageAction(record.EsPath,
                System.IO.File.Exists(record.EsPath) ? (int)ActionStates.DONE : (int)ActionStates.IN_PROGRESS);
            _actions.Add(_local);
        }

        public int getState()
        {
            lock (_sync) { return _state; }
        }

        public int getActionN()
        {
            lock (_sync) { return _actions.Count; }
        }

        public action getAction(int index)
        {
            lock (_sync) { return _actions[index]; }
        }

        public string getJsmId()
        {
            return _record.Id;
        }

        public void setWorktype(string worktype)
        {
            lock (_sync)
            {
                _record.Worktype = worktype ?? "";
                _jsm.save(_record);
            }
        }

        /// <summary>
        /// Hands the job the report (CDA XML) the dictation is for; the live-upload action's draft
        /// is made from it.
        /// </summary>
        public void setCda(string cda)
        {
            lock (_sync) { _cda = cda; }
        }

        /// <summary>
        /// Adds an action (the live-upload one; the local-storage action is always there).
        /// </summary>
        public void addAction(action a)
        {
            lock (_sync) { _actions.Add(a); }
        }

        /// <summary>
        /// Abandons an open job, raising its state change while the caller still holds the job;
        /// an ended job is left as it is.
        /// </summary>
        public void abandon()
        {
            if (changeState((int)JobStates.WAITING_FOR_CDA, (int)JobStates.ABANDONED))
            {
                raiseStateChanged();
            }
        }

        internal LocalStorageAction Local
        {
            get { return _local; }
        }

        /// <summary>
        /// Called by the recorder once the audio is in the .es file for good: the local action is
        /// done, and the live action (if any) delivers its draft before the job ends.
        /// </summary>
        internal void conclude(int lengthMs)
        {
            _local.complete();
            EditStreamLiveUploadAction live = null;
            string cda;
            lock (_sync)
            {
                foreach (action a in _actions)
                {
                    if (a is EditStreamLiveUploadAction)
                    {
                        live = (EditStreamLiveUploadAction)a;
                    }
                }
                cda = _cda;
            }
            if (live == null)
            {
                _poster.Post(delegate { end(null); });
                return;
            }
            live.run(this, _poster, cda, lengthMs);
        }

        /// <summary>
        /// Ends the job (DONE, or FAILED when an action failed) and raises jobStateChanged; runs
        /// on the poster.
        /// </summary>
        internal void end(EditStreamLiveUploadAction live)
        {
            bool failed = _local.getState() == (int)ActionStates.FAILED ||
                (live != null && live.getState() == (int)ActionStates.FAILED);
            if (changeState((int)JobStates.WAITING_FOR_CDA, failed ? (int)JobStates.FAILED : (int)JobStates.DONE))
            {
                raiseStateChanged();
            }
        }

        private bool changeState(int from, int to)
        {
            lock (_sync)
            {
                if (_state != from)
                {
                    return false;
                }
                _state = to;
                _record.State = to;
                _jsm.save(_record);
                return true;
            }
        }

        private void raiseStateChanged()
        {
            _ICaptureJobEvents_jobStateChangedEventHandler h = jobStateChanged;
            if (h != null)
            {
                h(this);
            }
        }
    }

    /// <summary>
    /// The job's local storage: the recorded WAV, encrypted, in the job's .es file.
    /// </summary>
    internal sealed class LocalStorageAction : ILocalStorageAction
    {
        private readonly string _path;
        private int _state;
        private string _failure = "";

        internal LocalStorageAction(string path, int state)
        {
            _path = path;
            _state = state;
        }

        public int getActionType() { return (int)ActionTypes.LOCAL_STORAGE; }

        public string getEsFilePath() { return _path; }

        public int getState() { lock (this) { return _state; } }

        public string getFailureReason() { lock (this) { return _failure; } }

        internal void write(byte[] wav)
        {
            try
            {
                EsCrypto.WriteEsFile(_path, wav);
            }
            catch (Exception e)
            {
                lock (this)
                {
                    _state = (int)ActionStates.FAILED;
                    _failure = e.Message;
                }
            }
        }

        internal void complete()
        {
            lock (this)
            {
                if (_state != (int)ActionStates.FAILED)
                {
                    _state = (int)ActionStates.DONE;
                }
            }
        }
    }

    /// <summary>
    /// Stands in for the live upload to the server and its recognition: when the job is
    /// concluded it raises jobReady (the job's id) and then draftAvailable with a draft, the
    /// report CDA handed to the job with a paragraph saying how long the dictation was.
    /// </summary>
    public class EditStreamLiveUploadAction : action
    {
        /// <summary>
        /// How long the "server" takes before it answers.
        /// </summary>
        private const int ServerDelayMs = 200;
        private int _state = (int)ActionStates.IN_PROGRESS;
        private string _failure = "";

        public event _IEditStreamLiveUploadActionEvents_jobReadyEventHandler jobReady;
        public event _IEditStreamLiveUploadActionEvents_draftAvailableEventHandler draftAvailable;

        public int getActionType() { return (int)ActionTypes.EDIT_STREAM_LIVE_UPLOAD; }

        public int getState() { lock (this) { return _state; } }

        public string getFailureReason() { lock (this) { return _failure; } }

        internal void run(CaptureJob job, EventPoster poster, string cda, int lengthMs)
        {
            ThreadPool.QueueUserWorkItem(delegate
            {
                Thread.Sleep(ServerDelayMs);
                string draft = null;
                try
                {
                    draft = composeDraft(cda, lengthMs);
                }
                catch (Exception e)
                {
                    lock (this)
                    {
                        _state = (int)ActionStates.FAILED;
                        _failure = "the report could not be read: " + e.Message;
                    }
                    poster.Post(delegate { job.end(this); });
                    return;
                }
                // Each event is posted once the one before has been handled.
                poster.Post(delegate
                {
                    _IEditStreamLiveUploadActionEvents_jobReadyEventHandler ready = jobReady;
                    if (ready != null)
                    {
                        ready(this, job.getJsmId());
                    }
                    poster.Post(delegate
                    {
                        lock (this) { _state = (int)ActionStates.DONE; }
                        _IEditStreamLiveUploadActionEvents_draftAvailableEventHandler h = draftAvailable;
                        if (h != null)
                        {
                            h(this, draft);
                        }
                        poster.Post(delegate { job.end(this); });
                    });
                });
            });
        }

        private const string Hl7 = "urn:hl7-org:v3";
        private const string EmptyCda = "<ClinicalDocument xmlns=\"urn:hl7-org:v3\"></ClinicalDocument>";

        /// <summary>
        /// The CDA with a paragraph on the dictation's length added to its last section's text
        /// (or to a new section when it has none).
        /// </summary>
        private static string composeDraft(string cda, int lengthMs)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(String.IsNullOrEmpty(cda) ? EmptyCda : cda);

            XmlNodeList sections = doc.GetElementsByTagName("section", Hl7);
            XmlElement section;
            if (sections.Count > 0)
            {
                section = (XmlElement)sections[sections.Count - 1];
            }
            else
            {
                XmlElement body = firstChild(doc.DocumentElement, "component");
                if (body == null)
                {
                    body = (XmlElement)doc.DocumentElement.AppendChild(doc.CreateElement("component", Hl7));
                }
                XmlElement structured = firstChild(body, "structuredBody");
                if (structured == null)
                {
                    structured = (XmlElement)body.AppendChild(doc.CreateElement("structuredBody", Hl7));
                }
                XmlElement component = (XmlElement)structured.AppendChild(doc.CreateElement("component", Hl7));
                section = (XmlElement)component.AppendChild(doc.CreateElement("section", Hl7));
                section.AppendChild(doc.CreateElement("title", Hl7)).InnerText = "Dictation";
            }
            XmlElement text = firstChild(section, "text");
            if (text == null)
            {
                text = (XmlElement)section.AppendChild(doc.CreateElement("text", Hl7));
            }
            XmlElement paragraph = doc.CreateElement("paragraph", Hl7);
            paragraph.InnerText = String.Format(CultureInfo.InvariantCulture,
                "Dictation of {0:0.0} seconds.", lengthMs / 1000.0);
            text.AppendChild(paragraph);
            return doc.OuterXml;
        }

        private static XmlElement firstChild(XmlElement parent, string localName)
        {
            foreach (XmlNode n in parent.ChildNodes)
            {
                if (n is XmlElement && n.LocalName == localName && n.NamespaceURI == Hl7)
                {
                    return (XmlElement)n;
                }
            }
            return null;
        }
    }
}
