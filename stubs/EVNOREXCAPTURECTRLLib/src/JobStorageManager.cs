// Stand-in for the capture library's job storage manager (COM EVNOREXCAPTURECTRLLib): a small job
// store on disk. Each job is a folder <storage folder>/<jsm id>/ holding job.txt (its record) and
// <jsm id>.es (its encrypted audio).
namespace EVNOREXCAPTURECTRLLib
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    public class JobStorageManager
    {
        private const string RecordFile = "job.txt";
        private readonly string _folder;
        private readonly object _sync = new object();

        /// <summary>
        /// A store kept under the given folder, which is created if missing.
        /// </summary>
        public JobStorageManager(string storageFolder)
        {
            _folder = storageFolder;
            Directory.CreateDirectory(_folder);
        }

        /// <summary>
        /// Ids of the stored jobs made for this external (exam) id, oldest first.
        /// </summary>
        public object[] listJobsByExternal(string externalId)
        {
            List<string> ids = new List<string>();
            foreach (JobRecord r in readAll())
            {
                if (r.ExternalId == externalId)
                {
                    ids.Add(r.Id);
                }
            }
            return ids.ToArray();
        }

        /// <summary>
        /// Ids of the stored jobs of this author, as a string[].
        /// </summary>
        public object listJobsByAuthor(string authorId)
        {
            List<string> ids = new List<string>();
            foreach (JobRecord r in readAll())
            {
                if (r.AuthorId == authorId)
                {
                    ids.Add(r.Id);
                }
            }
            return ids.ToArray();
        }

        /// <summary>
        /// The distinct authors of the stored jobs, as a string[].
        /// </summary>
        public object listAuthors()
        {
            List<string> authors = new List<string>();
            foreach (JobRecord r in readAll())
            {
                if (!authors.Contains(r.AuthorId))
                {
                    authors.Add(r.AuthorId);
                }
            }
            return authors.ToArray();
        }

        /// <summary>
        /// The stored job, or null for an unknown id. A job that is not ended (interrupted, or
        /// concluded and not cleaned up) reads as WAITING_FOR_CDA.
        /// </summary>
        public CaptureJob getJob(string jsmId)
        {
            JobRecord r = read(jsmId);
            if (r == null)
            {
                return null;
            }
            int state = (r.State == (int)JobStates.DONE) ? (int)JobStates.WAITING_FOR_CDA : r.State;
            return new CaptureJob(this, r, state);
        }

        /// <summary>
        /// Deletes the job and its files.
        /// </summary>
        public void cleanupJob(int mode, string jsmId)
        {
            lock (_sync)
            {
                string dir = jobFolder(jsmId);
                if (Directory.Exists(dir))
                {
                    Directory.Delete(dir, true);
                }
            }
        }

        internal JobRecord create(string externalId, string authorId)
        {
            JobRecord r = new JobRecord();
            r.Id = Guid.NewGuid().ToString("N");
            r.ExternalId = externalId ?? "";
            r.AuthorId = authorId ?? "";
            r.Worktype = "";
            r.State = (int)JobStates.WAITING_FOR_CDA;
            r.Created = DateTime.UtcNow.Ticks;
            r.EsPath = Path.Combine(jobFolder(r.Id), r.Id + ".es");
            Directory.CreateDirectory(jobFolder(r.Id));
            save(r);
            return r;
        }

        /// <summary>
        /// Writes the record, unless the job was cleaned up meanwhile.
        /// </summary>
        internal void save(JobRecord r)
        {
            lock (_sync)
            {
                string dir = jobFolder(r.Id);
                if (!Directory.Exists(dir))
                {
                    return;
                }
                StringBuilder sb = new StringBuilder();
                sb.Append("id=").Append(r.Id).Append('\n');
                sb.Append("external=").Append(r.ExternalId).Append('\n');
                sb.Append("author=").Append(r.AuthorId).Append('\n');
                sb.Append("worktype=").Append(r.Worktype).Append('\n');
                sb.Append("state=").Append(r.State).Append('\n');
                sb.Append("es=").Append(r.EsPath).Append('\n');
                sb.Append("created=").Append(r.Created).Append('\n');
                File.WriteAllText(Path.Combine(dir, RecordFile), sb.ToString(), Encoding.UTF8);
            }
        }

        private JobRecord read(string jsmId)
        {
            if (String.IsNullOrEmpty(jsmId))
            {
                return null;
            }
            lock (_sync)
            {
                string file = Path.Combine(jobFolder(jsmId), RecordFile);
                if (!File.Exists(file))
                {
                    return null;
                }
                JobRecord r = new JobRecord();
                foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
                {
                    int eq = line.IndexOf('=');
                    if (eq < 0)
                    {
                        continue;
                    }
                    string value = line.Substring(eq + 1);
                    switch (line.Substring(0, eq))
                    {
                        case "id": r.Id = value; break;
                        case "external": r.ExternalId = value; break;
                        case "author": r.AuthorId = value; break;
                        case "worktype": r.Worktype = value; break;
                        case "state": r.State = Int32.Parse(value); break;
                        case "es": r.EsPath = value; break;
                        case "created": r.Created = Int64.Parse(value); break;
                    }
                }
                return r;
            }
        }

        /// <summary>
        /// All stored jobs in the order they were made.
        /// </summary>
        private List<JobRecord> readAll()
        {
            List<JobRecord> all = new List<JobRecord>();
            lock (_sync)
            {
                foreach (string dir in Directory.GetDirectories(_folder))
                {
                    JobRecord r = read(Path.GetFileName(dir));
                    if (r != null)
                    {
                        all.Add(r);
                    }
                }
            }
            all.Sort(delegate(JobRecord a, JobRecord b) { return a.Created.CompareTo(b.Created); });
            return all;
        }

        private string jobFolder(string jsmId)
        {
            return Path.Combine(_folder, jsmId);
        }
    }

    /// <summary>
    /// What the store keeps of a job.
    /// </summary>
    internal sealed class JobRecord
    {
        internal string Id;
        internal string ExternalId;
        internal string AuthorId;
        internal string Worktype;
        internal int State;
        internal string EsPath;
        internal long Created;
    }
}
