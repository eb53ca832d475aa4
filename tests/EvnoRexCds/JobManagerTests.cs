/*
 * Checks how JobManager stores work items and deletes jobs. Two facts write an item into a
 * per-instance temporary folder with SerializeReportingWorkItem and read it back with
 * DeserializeReportingWorkItem. The third creates two capture jobs in a JobStorageManager on that
 * folder, stores each item beside its job's audio, and deletes one through DeleteWorkItem. Dispose
 * removes the folder afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using EvnoRex.Cds;
using EvnoRex.Cds.Util;
using EVNOREXCAPTURECTRLLib;
using Xunit;

namespace Tests
{
    /// <summary>
    /// JobManager's stored work items (3DES XmlSerializer workItem.xml) and its job deletion
    /// through the job store of the capture library stand-in.
    /// </summary>
    public class JobManagerTests : IDisposable
    {
        /// <summary>
        /// Unique per test instance, because xUnit creates a new instance for each fact, and
        /// Dispose removes it again.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "jobmanager-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(_dir)) Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Fills every member the round trip compares; the exam id is derived from the visit id, so
        /// V100 gives EV100.
        /// </summary>
        private static WorkItem workItem(string visitId)
        {
            return new WorkItem
            {
                VisitId = visitId,
                ExamId = "E" + visitId,
                Actions = new[] { WorkItemAction.DictateAudio, WorkItemAction.UpdateReport },
                Worktype = new Worktype { Code = "XRCHEST", Description = "Chest X-ray" },
                Report = new Report
                {
                    Content = "<ClinicalDocument xmlns=\"urn:hl7-org:v3\" />",
                    AudioURIs = new[] { "/tmp/a.es" },
                    Patient = new Patient
                    {
                        Name = new PersonName { FirstName = "Jordan", LastName = "Lee" },
                        Sex = Sex.FEMALE,
                        DateOfBirth = new DateTime(1970, 5, 17),
                        Mrn = "MRN1",
                    },
                },
            };
        }

        [Fact]
        public void AWorkItemIsStoredEncryptedAndReadBackEqual()
        {
            Directory.CreateDirectory(_dir);
            string file = Path.Combine(_dir, "workItem.xml");

            JobManager.SerializeReportingWorkItem(workItem("V100"), file);
            // The stored bytes must not contain the element name in plain text, so the file cannot
            // be bare serialized XML.
            Assert.DoesNotContain("WorkItem", File.ReadAllText(file));
            WorkItem back = JobManager.DeserializeReportingWorkItem(file);

            Assert.Equal("V100", WorkItemUtil.RetrieveId(back));
            Assert.Equal("EV100", back.ExamId);
            Assert.Equal(new[] { WorkItemAction.DictateAudio, WorkItemAction.UpdateReport }, back.Actions);
            Assert.Equal("Chest X-ray", back.Worktype.Description);
            Assert.Equal("<ClinicalDocument xmlns=\"urn:hl7-org:v3\" />", back.Report.Content);
            Assert.Equal(new[] { "/tmp/a.es" }, back.Report.AudioURIs);
            Assert.Equal("Jordan Lee", back.Report.Patient.Name.FirstName + " " + back.Report.Patient.Name.LastName);
            Assert.Equal(Sex.FEMALE, back.Report.Patient.Sex);
            Assert.Equal(new DateTime(1970, 5, 17), back.Report.Patient.DateOfBirth);
        }

        [Fact]
        public void DeleteWorkItemRemovesOnlyTheJobStoredForThatItem()
        {
            JobStorageManager jsm = new JobStorageManager(_dir);
            // DeleteWorkItem finds jobs through this static property, so it must point at the
            // store the jobs are created in.
            JobManager.JobStorageManager = jsm;
            User author = new User { AuthorProfileId = "2.999.10.1001" };
            Dictionary<string, string> jobs = new Dictionary<string, string>();
            foreach (string visit in new[] { "V100", "V200" })
            {
                // Each job carries the visit id and the author's profile id, the values
                // DeleteWorkItem later receives through the item and the user.
                CaptureJob job = new CaptureProcessorClass().createJob(new CaptureRecorder(), jsm, visit, author.AuthorProfileId);
                string es = ((ILocalStorageAction)job.getAction(0)).getEsFilePath();
                // The program stores the work item beside the job's audio.
                JobManager.SerializeReportingWorkItem(workItem(visit), Path.Combine(Path.GetDirectoryName(es), "workItem.xml"));
                jobs[visit] = job.getJsmId();
            }

            JobManager.DeleteWorkItem(workItem("V100"), author);

            Assert.Null(jsm.getJob(jobs["V100"]));
            Assert.NotNull(jsm.getJob(jobs["V200"]));
            Assert.Equal(new[] { jobs["V200"] }, (string[])jsm.listJobsByAuthor(author.AuthorProfileId));
            // A second delete of the same item must fail; Assert.Throws matches the exact type, so
            // the error must be System.Exception itself, not a subclass.
            Assert.Throws<Exception>(() => JobManager.DeleteWorkItem(workItem("V100"), author));
        }

        [Fact]
        public void AStoredGenericFieldIsReadBackOnlyAsATypeOfMscorlibOrEvnoRexCds()
        {
            Directory.CreateDirectory(_dir);
            string file = Path.Combine(_dir, "workItem.xml");
            WorkItem item = workItem("V100");
            item.GenericFields["note"] = "kept";
            JobManager.SerializeReportingWorkItem(item, file);
            // A string-valued generic field must survive the round trip before the type check is
            // tried.
            Assert.Equal("kept", JobManager.DeserializeReportingWorkItem(file).GenericFields["note"]);

            // The same file with the field's type named in another assembly.
            string xml = Encoding.UTF8.GetString(JobManager.DecryptStream(File.OpenRead(file)).ToArray())
                .Replace("type=\"System.String\"", "type=\"System.Collections.Specialized.StringCollection, System\"")
                .Replace("<string>kept</string>", "<ArrayOfString />");
            // The decrypted XML names the field's type from another assembly, with its value
            // element changed to fit. It is encrypted again so it reaches the reader like any
            // stored file, and reading must then fail with InvalidOperationException.
            File.WriteAllBytes(file, JobManager.EncryptStream(new MemoryStream(Encoding.UTF8.GetBytes(xml))).ToArray());
            Assert.Throws<InvalidOperationException>(() => JobManager.DeserializeReportingWorkItem(file));
        }
    }
}
