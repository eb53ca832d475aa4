/*
 * Finds, loads, stores and deletes work items kept beside capture jobs. It works through a
 * JobStorageManager that must be assigned to the static JobStorageManager property before any
 * query. For each job, the directory of its local storage action's session file is expected to
 * hold workItem.xml, an XML-serialized WorkItem encrypted with Triple DES.
 * SerializeReportingWorkItem and DeserializeReportingWorkItem share one lock and one key and IV
 * derivation, and EncryptStream and DecryptStream apply the same transform to streams without the
 * lock. GetWorkItemsByAuthor also collects items from the Suspended subfolder of the configured
 * storage folder.
 */
namespace EvnoRex.Cds.Util {
    using System;

    using System.Collections.Generic;

    using System.IO;

    using System.Security.Cryptography;


    using System.Xml.Serialization;

    using EVNOREXCAPTURECTRLLib;

    using System.Configuration;

    /// <summary>
    /// Allows for centralized querying of work items.
    /// </summary>
    public class JobManager {
        /// <summary>
        /// Used to verify the availability of the JobManager.
        /// </summary>
        public static bool HasBeenPrimed {
            get {
                return (_jsm != null);
            }
        }

        /// <summary>
        /// Used to prime the object for use.
        /// </summary>
        public static JobStorageManager JobStorageManager {
            set {
                // There is no null check, so assigning null makes HasBeenPrimed false again, and
                // the query methods then throw their not-primed exception.
                _jsm = value;
            }
        }

        /// <summary>
        /// allows for the user to delete a WorkItem.
        /// </summary>
        /// <param name="workItem"> worktype that is to be deleted</param>
        /// <param name="author"> the user profile</param>
        public static void DeleteWorkItem(WorkItem workItem, User author) {
            if (_jsm == null) {
                throw new Exception("Class has not yet been primed, please wait and try again");
            }

            if (workItem == null) {
                throw new ArgumentNullException("WorkItem cannot be null");
            }

            // RetrieveId already throws for an unsupported OperatingMode or an empty VisitId or
            // ExamId, so a bad work item fails here with that exception.
            if (String.IsNullOrEmpty(WorkItemUtil.RetrieveId(workItem))) {
                throw new ArgumentNullException("WorkItem id must be populated");
            }

            if (author == null || String.IsNullOrEmpty(author.AuthorProfileId)) {
                throw new ArgumentException("Missing AuthorProfileId");
            }

            // Only this author's jobs are searched. The foreach below casts each entry of the
            // returned array to a string job id.
            object[] jobs = (object[]) _jsm.listJobsByAuthor(author.AuthorProfileId);

            foreach (String id in jobs) {
                CaptureJob job = _jsm.getJob(id);

                if (job != null) {
                    String dnsessionfile = "";

                    int nbAction = job.getActionN();

                    // Every action is scanned, and a later type-0 action overwrites an earlier
                    // path, so the last local storage action decides which session directory is
                    // used.
                    for (int i = 0; i < nbAction; i++) {
                        action tmp = job.getAction(i);

                        if ((tmp.getActionType() == 0)) {
                            // local action.
                            dnsessionfile = ((ILocalStorageAction) tmp).getEsFilePath();
                        }
                    }

                    // A job without a local storage action has no stored work item to match.
                    if (dnsessionfile.Length == 0) {
                        continue;
                    }

                    FileInfo f = new FileInfo(dnsessionfile);
                    // The work item file sits next to the session file: a session at
                    // C:\a\job\s.dat gives C:\a\job\workItem.xml.
                    String workItemFile = f.DirectoryName + "\\workItem.xml";

                    WorkItem tmpWorkItem = null;

                    try {
                        // If the file is missing or cannot be decrypted or deserialized,
                        // tmpWorkItem stays null, so this job is skipped and the search goes on.
                        tmpWorkItem = DeserializeReportingWorkItem(workItemFile);
                    }
                    catch {
                        //This can be safely ignored
                    }

                    // RetrieveId on the stored item runs outside the try blocks, so a stored item
                    // with an unsupported mode or an empty id throws out of DeleteWorkItem.
                    if ((tmpWorkItem != null) && (WorkItemUtil.RetrieveId(workItem) == WorkItemUtil.RetrieveId(tmpWorkItem))) {
                        try {
                            File.Delete(workItemFile);
                        }
                        catch {
                            //This can be safely ignored
                        }
                        // The job is cleaned up even if deleting workItem.xml failed, and only the
                        // first matching job is removed.
                        _jsm.cleanupJob(0, id);
 
                        return;
                    }
                }
            }

            // Reached only when none of the author's jobs holds a work item with the same id.
            throw new Exception("Could not find a matching job to delete");
        }

        /// <summary>
        /// Retrieves work item objects for a specified author. Do not use this to populate a user's
        /// worklist.
        /// </summary>
        /// <param name="author">Instance of a user profile for an author</param>
        /// <returns>List of work items</returns>
        public static List<WorkItem> GetWorkItemsByAuthor(User author) {
            if (_jsm == null) {
                throw new Exception("Class has not yet been primed, please wait and try again");
            }

            if (author == null || String.IsNullOrEmpty(author.AuthorProfileId)) {
                throw new ArgumentException("Missing AuthorProfileId");
            }

            object[] jobs = (object[]) _jsm.listJobsByAuthor(author.AuthorProfileId);

            List<String> workitems = new List<String>();

            // The cast in this foreach throws InvalidCastException if the storage manager returns
            // a non-string entry.
            foreach (String id in jobs) {
                workitems.Add(id);
            }

            List<WorkItem> result = generateWorkItemList(workitems.ToArray());

            // Suspended items are read from every subfolder of Suspended that holds a
            // workItem.xml, with no filter on author. Unlike job items, a file that fails to
            // decrypt or deserialize makes the whole call throw.
            if (Directory.Exists(_tempdir + "\\Suspended")) {
                String[] allSuspendedDirs = Directory.GetDirectories(_tempdir + "\\Suspended");

                foreach (String directory in allSuspendedDirs) {
                    if (File.Exists(directory + "\\workItem.xml")) {
                        WorkItem suspendedItem = JobManager.DeserializeReportingWorkItem(directory + "\\workItem.xml");
                        result.Add(suspendedItem);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Retrieves a list of users with work items on the box.
        /// </summary>
        /// <returns>An array of strings with uniquely identified users</returns>
        public static String[] GetAuthorsWithWorkItems() {
            if (_jsm == null) {
                throw new Exception("Class has not yet been primed, please wait and try again");
            }

            object[] jobs = (object[]) _jsm.listAuthors();
            // This cast succeeds only when the storage manager's array really is a string array;
            // an object array that merely holds strings throws InvalidCastException.
            return (String[]) jobs;
        }

        /// <summary>
        /// allows for a work item object to be made persistent
        /// </summary>
        /// <param name="item">work item to be persisted</param>
        /// <param name="fileLocation">file into which the serialized object is written</param>
        public static void SerializeReportingWorkItem(WorkItem item, String fileLocation) {
            // The lock is shared with DeserializeReportingWorkItem, so within this process no work
            // item file is read while one is being written.
            lock (_serializeSync) {
                XmlSerializer serializer = new XmlSerializer(typeof(WorkItem));

                MemoryStream encryptedStream = new MemoryStream();

                serializer.Serialize(encryptedStream, item);
                // Rewinding is required because the CryptoStream reads from the current position;
                // without it, no serialized data would reach the file.
                encryptedStream.Position = 0;

                TripleDESCryptoServiceProvider tripleDESCryptoService = new TripleDESCryptoServiceProvider();

                // Triple DES takes a 24-byte key and an 8-byte IV, which matches its 64-bit block
                // size. Both are derived by stringToByteArray, so every method here gets identical
                // bytes.
                ICryptoTransform cryptoTransform = tripleDESCryptoService.CreateEncryptor(
                    stringToByteArray("<encryption-key>", 24),
                    stringToByteArray(_encryptionIV, 8)
                    );

                // In Read mode the CryptoStream encrypts as it is read: it pulls plain XML from
                // the memory stream and hands ciphertext to the file loop in chunks of up to 1024
                // bytes.
                CryptoStream cryptoStream = new CryptoStream(encryptedStream, cryptoTransform, CryptoStreamMode.Read);

                // FileMode.Create truncates any existing file, so a previous work item at this
                // path is replaced.
                Stream fileStream = new FileStream(fileLocation, FileMode.Create, FileAccess.Write);

                byte[] buffer = new byte[1024];
                int numberOfTimesRead;

                while (true) {
                    numberOfTimesRead = cryptoStream.Read(buffer, 0, buffer.Length);

                    if (0 == numberOfTimesRead) {
                        break;
                    }

                    fileStream.Write(buffer, 0, numberOfTimesRead);
                }

                fileStream.Close();
                cryptoStream.Close();
            }
        }

        /// <summary>
        /// Centralized location to decrypt memory streams
        /// </summary>
        /// <param name="encryptedStream">the encrypted stream</param>
        /// <returns>the decrypted memory stream</returns>
        public static MemoryStream DecryptStream(System.IO.Stream encryptedStream) {
            // Closes the stream it is given and returns a new MemoryStream rewound to position 0,
            // so the caller reads the plain bytes from the start without seeking.
            TripleDESCryptoServiceProvider tripleDESCryptoService = new TripleDESCryptoServiceProvider();

            ICryptoTransform cryptoTransform = tripleDESCryptoService.CreateDecryptor(
                stringToByteArray("<encryption-key>", 24),
                stringToByteArray(_encryptionIV, 8)
                );

            CryptoStream cryptoStream = new CryptoStream(encryptedStream, cryptoTransform, CryptoStreamMode.Read);
            MemoryStream decryptedStream = new MemoryStream();

            byte[] buffer = new byte[1024];
            int numberOfTimesRead;

            while (true) {
                numberOfTimesRead = cryptoStream.Read(buffer, 0, buffer.Length);
                if (0 == numberOfTimesRead) {
                    break;
                }
                decryptedStream.Write(buffer, 0, numberOfTimesRead);
            }
            decryptedStream.Position = 0;

            cryptoStream.Close();
            encryptedStream.Close();

            return decryptedStream;
        }

        /// <summary>
        /// Centralized location to encrypt memory streams
        /// </summary>
        /// <param name="decryptedStream">the decrypted memory stream</param>
        /// <returns>the encrypted memory stream</returns>
        public static MemoryStream EncryptStream(System.IO.Stream decryptedStream) {
            // Mirrors DecryptStream: feeding this method's output to DecryptStream gives back the
            // original bytes. The input stream is closed here as well.
            TripleDESCryptoServiceProvider tripleDESCryptoService = new TripleDESCryptoServiceProvider();

            ICryptoTransform cryptoTransform = tripleDESCryptoService.CreateEncryptor(
                stringToByteArray("<encryption-key>", 24),
                stringToByteArray(_encryptionIV, 8)
                );

            CryptoStream cryptoStream = new CryptoStream(decryptedStream, cryptoTransform, CryptoStreamMode.Read);
            MemoryStream encryptedStream = new MemoryStream();

            byte[] buffer = new byte[1024];
            int numberOfTimesRead;

            while (true) {
                numberOfTimesRead = cryptoStream.Read(buffer, 0, buffer.Length);
                if (0 == numberOfTimesRead) {
                    break;
                }
                encryptedStream.Write(buffer, 0, numberOfTimesRead);
            }
            encryptedStream.Position = 0;

            cryptoStream.Close();
            decryptedStream.Close();

            return encryptedStream;
        }

        /// <summary>
        /// allows for the populated work item object to be deserialized from a file
        /// </summary>
        /// <param name="fileLocation">File from which the work item is extracted from</param>
        /// <returns>Populated work item object</returns>
        public static WorkItem DeserializeReportingWorkItem(String fileLocation) {
            WorkItem tmp = null;
            // The using declaration disposes the file stream at the end of the lock block. The
            // explicit Close below releases it earlier, before the XML is deserialized.
            lock (_serializeSync) {
                using FileStream encryptedStream = new FileStream(fileLocation, FileMode.Open, FileAccess.Read);

                TripleDESCryptoServiceProvider tripleDESCryptoService = new TripleDESCryptoServiceProvider();

                ICryptoTransform cryptoTransform = tripleDESCryptoService.CreateDecryptor(
                    stringToByteArray("<encryption-key>", 24),
                    stringToByteArray(_encryptionIV, 8)
                    );

                CryptoStream cryptoStream = new CryptoStream(encryptedStream, cryptoTransform, CryptoStreamMode.Read);
                MemoryStream decryptedStream = new MemoryStream();

                byte[] buffer = new byte[1024];
                int numberOfTimesRead;

                while (true) {
                    numberOfTimesRead = cryptoStream.Read(buffer, 0, buffer.Length);
                    if (0 == numberOfTimesRead) {
                        break;
                    }
                    decryptedStream.Write(buffer, 0, numberOfTimesRead);
                }
                cryptoStream.Close();
                encryptedStream.Close();
                // Rewound after the copy so the XmlSerializer reads the XML from its first byte.
                decryptedStream.Position = 0;

                XmlSerializer deserializer = new XmlSerializer(typeof(WorkItem));

                tmp = (WorkItem) deserializer.Deserialize(decryptedStream);
            }
            return tmp;
        }

        /// <summary>
        /// Unlike DeleteWorkItem, a failure on one job is logged at debug level and that job is
        /// skipped. This includes a job with no local storage action, whose empty path makes
        /// FileInfo throw. A null array yields an empty list.
        /// </summary>
        private static List<WorkItem> generateWorkItemList(String[] jobs) {
            List<WorkItem> items = new List<WorkItem>();

            if (jobs != null) {
                foreach (String id in jobs) {
                    try {
                        CaptureJob job = _jsm.getJob(id);

                        if (job != null) {
                            String dnsessionfile = "";

                            int nbAction = job.getActionN();

                            for (int i = 0; i < nbAction; i++) {
                                action tmp = job.getAction(i);

                                if ((tmp.getActionType() == 0)) {
                                    // local action.
                                    dnsessionfile = ((ILocalStorageAction) tmp).getEsFilePath();
                                }
                            }

                            FileInfo f = new FileInfo(dnsessionfile);

                            String workItemFile = f.DirectoryName + "\\workItem.xml";

                            if (File.Exists(workItemFile)) {
                                WorkItem workitem = DeserializeReportingWorkItem(workItemFile);
                                items.Add(workitem);
                            }
                        }
                    }
                    catch (Exception e) {
                        log.Debug(e);
                    }
                }
            }
            return items;
        }

        /// <summary>
        /// Builds a key or IV of exactly byteN bytes. Byte i is the low byte of character i plus i,
        /// and positions past the end of the string use 0xFF plus i, wrapping modulo 256. For "ab"
        /// with byteN 4 the result is 97, 99, 1, 2. Characters above 255 keep only their low byte,
        /// and a null string throws.
        /// </summary>
        private static byte[] stringToByteArray(string str, int byteN) {
            byte[] returnValue = new byte[byteN];

            for (int i = 0; i < byteN; i++) {
                byte temp = ((i < str.Length) ? ((byte) str[i]) : ((byte) 0xFF));
                returnValue[i] = (byte) (temp + (byte) i);
            }

            return returnValue;
        }

        private static readonly object _serializeSync = new object();
        private static JobStorageManager _jsm = null;
        /// <summary>
        /// These settings are read from AppSettings when the class is first used. A missing
        /// AudioStorageFolder makes replaceDirIdentifier throw inside the static initializer, after
        /// which every member of JobManager fails with TypeInitializationException.
        /// </summary>
        private static string _encryptionIV = ConfigurationManager.AppSettings["AudioStorageEncryptionIV"];
        private static string _tempdir = LocalResourceManager.replaceDirIdentifier(ConfigurationManager.AppSettings["AudioStorageFolder"]);
        internal static readonly log4net.ILog log = log4net.LogManager.GetLogger("MDW");
    }
}
