using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EvnoRex.Cds;
using SkeletonWorkflow.Worklists;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The skeleton worklists as the worklist window reads them: the list of worklists, a worklist
    /// with its headers and items, and the timed work item launch.
    /// </summary>
    [Collection("SkeletonWorkflow")]
    public class SkeletonWorklistsTests
    {
        [Fact]
        public void NewWorklistHoldsItemsToDictateWithTheirRows()
        {
            SkeletonWorklists worklists = new SkeletonWorklists();

            Assert.Equal(new[] { "New", "Other" }, worklists.ListWorklists().Select(d => d.Id).ToArray());

            Worklist worklist = worklists.GetWorklist("New");
            Assert.True(worklist.Count > 0);
            Assert.Equal(new[] { "WORKITEM", "PATIENT", "AUTHOR" }, worklist.DisplayHeaders.Select(c => c.Tag).ToArray());
            foreach (WorkItem item in worklist)
            {
                Assert.Contains(WorkItemAction.DictateAudio, item.Actions);
                Assert.Equal(item.VisitId, EvnoRex.Cds.Util.WorkItemUtil.RetrieveId(item));
                Assert.Equal(item.VisitId, item.WorklistRowData[0].Text);
                Assert.Equal(item.Report.Patient.Name.FirstName + " " + item.Report.Patient.Name.LastName, item.WorklistRowData[1].Text);
                Assert.Contains("ClinicalDocument", item.Report.Content);
            }
        }

        [Fact]
        public void UnknownWorklistIsRejected()
        {
            Assert.Throws<ArgumentException>(() => new SkeletonWorklists().GetWorklist("Nowhere"));
        }

        [Fact]
        public void TimedWorkitemSelectListsInboundAndLaunchesAnItemThere()
        {
            string shownCode = null;
            Workflow.DisplayErrorEventHandler handler = (code, message, caption, buttons, icon, defaultButton) =>
            {
                shownCode = code;
                return DialogResult.OK;
            };
            WorkItem[] selected = null;
            ManualResetEvent launched = new ManualResetEvent(false);

            // The workflow's own worklists are loaded before the switch is set, so no other test
            // gets an instance with a pending launch.
            Assert.NotNull(Workflow.Instance.Worklists);
            Workflow.Instance.DisplayError += handler;
            setAppSetting("TimedWorkitemSelect", "True");
            try
            {
                SkeletonWorklists worklists = new SkeletonWorklists();
                Worklist inbound = worklists.GetWorklist("Inbound");
                inbound.WorkItemSelectEvent += items => { selected = items; launched.Set(); };

                Assert.Equal(new[] { "Inbound", "New", "Other" }, worklists.ListWorklists().Select(d => d.Id).ToArray());
                Assert.Equal("2001", shownCode);
                Assert.True(launched.WaitOne(TimeSpan.FromSeconds(20)));
                Assert.Single(selected);
                Assert.Contains(selected[0], inbound);
                Assert.NotEmpty(selected[0].WorklistRowData);
            }
            finally
            {
                setAppSetting("TimedWorkitemSelect", null);
                Workflow.Instance.DisplayError -= handler;
            }
        }

        /// <summary>
        /// Sets or removes an appSettings switch for this process; the collection is read-only
        /// otherwise.
        /// </summary>
        private static void setAppSetting(string key, string value)
        {
            NameValueCollection settings = ConfigurationManager.AppSettings;
            PropertyInfo readOnly = typeof(NameObjectCollectionBase).GetProperty("IsReadOnly", BindingFlags.Instance | BindingFlags.NonPublic);
            readOnly.SetValue(settings, false, null);
            if (value == null)
                settings.Remove(key);
            else
                settings[key] = value;
            readOnly.SetValue(settings, true, null);
        }
    }
}
