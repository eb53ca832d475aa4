/*
 * Implements the reporting callbacks the workflow calls for a work item; most of them only write a
 * log line. OpenReport records the item as CurrentWorkItem, which the editor's refresh button
 * reads. When LoadTestEncryptedAudioAndDraft is "True", it also fills the item's actions, report
 * content and one audio URI from app settings. SaveReport can read and decrypt the first audio
 * file, and a finalize save asks the behavior to bring the current window to the front.
 * CreateReport asks the worklists to spawn a new item.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using EvnoRex.Cds;
using EvnoRex.Cds.Util;
using log4net;
using SkeletonWorkflow.Common;
using SkeletonWorkflow.Gui;
using SkeletonWorkflow.Worklists;
using SkeletonWorkflow.Properties;
using System.Threading;

namespace SkeletonWorkflow.Reporting {
    class SkeletonReporting : EvnoRex.Cds.Reporting {
        internal static readonly ILog log = LogManager.GetLogger("WORKFLOW");

        private List<Report> openReports = new List<Report>();
        /// <summary>
        /// Set by OpenReport and null until the first report is opened.
        /// </summary>
        public WorkItem CurrentWorkItem { get; set; }

        public void BatchTranscribeReport(WorkItem item) {
            log.Info("Batch transcribe");
        }

        public void CancelReport(WorkItem item) {
            log.Info("Cancel Report");
        }

        public void CancelWaitingForDraft(WorkItem item)
        {
            log.Info("Cancel waiting for draft");
        }

        public void CreateReport() {
            log.Info("Create report");
            // The as-cast gives null if the worklists are not SkeletonWorklists, and the next call
            // then throws NullReferenceException.
            SkeletonWorklists worklists = Workflow.Instance.Worklists as SkeletonWorklists;
            worklists.SpawnNewWorkitem();
        }

        public void DeleteReport(WorkItem item) {
            log.Info("Delete report");
        }

        public void ErrorNotification(string accession, string message, Exception ex) {
            // Logs only the message text at error level.
            log.Error(message);
        }

        void SetAudio(WorkItem item)
        {
            // Replaces the item's actions rather than adding to them.
            item.Actions = new WorkItemAction[] { WorkItemAction.Controls, WorkItemAction.UpdateReport };
            // A missing setting or file makes ReadAllText throw, and the exception passes up
            // through OpenReport to its caller.
            item.Report.Content = File.ReadAllText(ConfigurationManager.AppSettings["TestCdaPath"]);
            string draftAudioPath = ConfigurationManager.AppSettings["EncryptedAudioPath"];
            // A single-entry array; SaveReport's test path reads index 0.
            item.Report.AudioURIs = new string[] { draftAudioPath };
        }

        public void OpenReport(WorkItem item) {
            CurrentWorkItem = item;
            log.Info("Open report");
            // The exact string "True" is needed; a missing key or any other text skips the test
            // data.
            if (ConfigurationManager.AppSettings["LoadTestEncryptedAudioAndDraft"] == "True")
            {
                SetAudio(item);
            }
        }

        public void PrintReport(WorkItem item) {
            log.Info("Print Report");
        }

        public static byte[] ReadDecryptedBinFile(string filePath)
        {
            try
            {
                // Blocks the calling thread for 2000 ms before the file is opened.
                Thread.Sleep(2000);

                // Opened read-only with FileShare.Read, so other readers may open the file while
                // it is held but writers cannot.
                using (BinaryReader reader = new BinaryReader(System.IO.File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.Read)))
                using (MemoryStream memoryStream = EvnoRex.Cds.Util.JobManager.DecryptStream(reader.BaseStream))
                {
                    // The buffer is sized to the whole decrypted stream length, cast to int for
                    // the read.
                    byte[] decryptedBinFileByte = new byte[memoryStream.Length];
                    memoryStream.Read(decryptedBinFileByte, 0, (int)memoryStream.Length);
                    return decryptedBinFileByte;
                }
             }
            catch (Exception ex)
            {
                // Any failure, including a missing file or a failed decryption, shows a modal
                // error with code "2003" and the full exception text, then returns null.
                Workflow.Instance.OnDisplayError("2003", ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

                return null;
            }
        }

        public void SaveReport(WorkItem item, SaveCause cause) {
            if (ConfigurationManager.AppSettings["TestAudioAvailabilityDuringSaveOperation"] == "True")
            {

                // Expects at least one audio URI, as OpenReport's test path sets; an empty array
                // throws IndexOutOfRangeException and a null array throws NullReferenceException.
                string draftAudioPath = item.Report.AudioURIs[0];
                // Only the read is exercised. A failure shows ReadDecryptedBinFile's error dialog,
                // and the save continues either way.
                ReadDecryptedBinFile(draftAudioPath);
            }

            // Only a finalize save brings the window forward; other save causes just log.
            if (cause == SaveCause.Finalize)
            {
                ((SkeletonBehavior)Workflow.Instance.Behavior).RaiseBringCurrentWindowToFrontEvent();
            }
            log.Info("Save Report");
            
        }

        public void SearchReport() {
            log.Info("Search Report");
        }

        public void SendReport(WorkItem item, string recipient) {
            log.Info("Send Report");
        }

        public void SignReport(WorkItem item) {
            log.Info("Sign Report");
        }

        public void SuspendReport(WorkItem item) {
            log.Info("Suspend Report");
        }
    }
}
