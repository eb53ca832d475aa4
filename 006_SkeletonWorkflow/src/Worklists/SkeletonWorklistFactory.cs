using System;
using System.Collections.Generic;
using EvnoRex.Cds;

namespace SkeletonWorkflow.Worklists
{
    /// <summary>
    /// Builds the sample worklists and work items in memory. The "New" worklist is built afresh on
    /// each call; the "Inbound" worklist shares one list that starts empty and receives every
    /// sample work item constructed here.
    /// </summary>
    internal class SkeletonWorklistFactory
    {
        private static SkeletonWorklistFactory instance;

        /// <summary>
        /// The CDA body of every sample report; {0} is the worktype code, {1} its description,
        /// {2} the report id.
        /// </summary>
        private const string CdaTemplate =
            "<ClinicalDocument xmlns=\"urn:hl7-org:v3\" xmlns:mm=\"http://welrevan.com/cdaExtensions\" mm:major=\"2\" mm:minor=\"0\">\r\n" +
            "  <id root=\"{2}\" />\r\n" +
            "  <mm:worktype code=\"{0}\" displayName=\"{1}\" />\r\n" +
            "  <title>{1}</title>\r\n" +
            "  <component>\r\n" +
            "    <structuredBody>\r\n" +
            "      <component>\r\n" +
            "        <section>\r\n" +
            "          <title>Findings</title>\r\n" +
            "          <text />\r\n" +
            "        </section>\r\n" +
            "      </component>\r\n" +
            "      <component>\r\n" +
            "        <section>\r\n" +
            "          <title>Impression</title>\r\n" +
            "          <text />\r\n" +
            "        </section>\r\n" +
            "      </component>\r\n" +
            "    </structuredBody>\r\n" +
            "  </component>\r\n" +
            "</ClinicalDocument>";

        /// <summary>
        /// Worktypes the CDS server knows: code and description.
        /// </summary>
        private static readonly string[][] worktypes = new string[][] {
            new string[] { "CTHEAD", "CT Head" },
            new string[] { "XRCHEST", "Chest X-ray" },
            new string[] { "USABD", "Abdominal ultrasound" }
        };

        /// <summary>
        /// Sample patients: first name, last name, middle name, sex, birth date, MRN, exam
        /// description.
        /// </summary>
        private static readonly object[][] patients = new object[][] {
            new object[] { "Maria", "Gonzales", "Elena", Sex.FEMALE, new DateTime(1961, 4, 17), "MRN100231", "CT Head without contrast" },
            new object[] { "Peter", "Lindqvist", "", Sex.MALE, new DateTime(1948, 11, 2), "MRN100544", "Chest X-ray, two views" },
            new object[] { "Aisha", "Rahman", "", Sex.FEMALE, new DateTime(1979, 1, 29), "MRN100872", "Ultrasound of the abdomen" }
        };

        /// <summary>
        /// The author the sample reports are written by, as the CDS server knows it: id, prefix,
        /// first, middle and last name, external id.
        /// </summary>
        private static readonly string[] author = new string[] { "2.999.10.1001", "Dr.", "Alice", "B.", "Carter", "AC1001" };

        private List<WorkItem> inboundItems = new List<WorkItem>();
        private RowDataMapping rowDataMapping = new RowDataMapping();
        private int sampleCount;

        public static SkeletonWorklistFactory Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new SkeletonWorklistFactory();
                }
                return instance;
            }
        }

        /// <summary>
        /// One work item per sample patient, each with its row data.
        /// </summary>
        public SkeletonWorklist ConstructNewWorklist()
        {
            List<WorkItem> items = new List<WorkItem>();
            for (int i = 0; i < patients.Length; i++)
            {
                WorkItem item = constructWorkItem(i, 1001 + i);
                item.WorklistRowData = rowDataMapping.GenerateRowData(item);
                items.Add(item);
            }
            // The first report also covers a second exam of the same visit.
            WorkItem associated = constructWorkItem(0, 1101);
            associated.Description = "CT Cervical spine without contrast";
            items[0].Report.AssociatedWorkItems.Add(associated);

            return constructWorklist("New", items);
        }

        /// <summary>
        /// The inbound worklist over the shared list, so work items constructed later show up in
        /// worklists returned earlier.
        /// </summary>
        public SkeletonWorklist ConstructInboundWorklist()
        {
            return constructWorklist("Inbound", inboundItems);
        }

        /// <summary>
        /// A new work item for the next sample patient, placed on the inbound list.
        /// </summary>
        public WorkItem ConstructSampleWorkItem()
        {
            int n;
            lock (inboundItems)
            {
                n = sampleCount++;
            }
            WorkItem item = constructWorkItem(n % patients.Length, 2001 + n);
            lock (inboundItems)
            {
                inboundItems.Add(item);
            }
            return item;
        }

        private SkeletonWorklist constructWorklist(string name, List<WorkItem> items)
        {
            SkeletonWorklist worklist = new SkeletonWorklist(items)
            {
                IsWorklistDisplayed = true,
                Descriptor = new WorklistDescriptor
                {
                    Description = name,
                    Id = name,
                    IsWorklistDisplayed = true,
                    Name = name
                }
            };
            worklist.DisplayHeaders = rowDataMapping.GenerateDisplayHeaders(worklist);
            return worklist;
        }

        /// <summary>
        /// A work item to dictate: visit and exam (accession) ids built from the number, the
        /// worktype of the patient's exam, the actions of a new dictation and a report holding the
        /// patient, the author and an empty CDA document.
        /// </summary>
        private WorkItem constructWorkItem(int patient, int number)
        {
            object[] p = patients[patient];
            string[] worktype = worktypes[patient % worktypes.Length];
            string reportId = "R" + number;

            WorkItem item = new WorkItem();
            item.OperatingMode = OperatingMode.HIM;
            item.VisitId = "V" + number;
            item.ExamId = "ACC" + number;
            item.Description = (string)p[6];
            item.Worktype = new Worktype { Code = worktype[0], Description = worktype[1] };
            item.Actions = new WorkItemAction[] {
                WorkItemAction.DictateAudio,
                WorkItemAction.UpdateReport,
                WorkItemAction.NoteEntry,
                WorkItemAction.SendTo,
                WorkItemAction.SignReport,
                WorkItemAction.SuspendReport,
                WorkItemAction.DeleteReport
            };

            item.Report = new Report();
            item.Report.ReportId = reportId;
            item.Report.EffectiveDate = DateTime.Today;
            item.Report.Content = String.Format(CdaTemplate, worktype[0], worktype[1], reportId);
            item.Report.AssociatedWorkItems = new List<WorkItem>();
            item.Report.Author = new PersonName
            {
                ID = author[5],
                Title = author[1],
                FirstName = author[2],
                MiddleName = author[3],
                LastName = author[4]
            };
            item.Report.Patient = new Patient
            {
                PatientId = "P" + (p[5] as string).Substring(3),
                Mrn = (string)p[5],
                Sex = (Sex)p[3],
                DateOfBirth = (DateTime)p[4],
                Name = new PersonName
                {
                    FirstName = (string)p[0],
                    LastName = (string)p[1],
                    MiddleName = (string)p[2]
                }
            };
            return item;
        }
    }
}
