/*
 * Reads the skeleton worklists the way the worklist window does: the list of worklist ids, a
 * worklist's display headers, and each item's row cells checked against its report, with unknown
 * ids rejected. The timed launch is switched on by an appSettings key read from the config. The
 * test therefore writes a temporary copy of the config with that key added and opens a second
 * AppDomain on it. It then runs TimedLaunch there through a marshal-by-reference proxy and
 * compares the strings it returns; the domain and the temporary file are removed in finally.
 */
using System;
using System.IO;
using System.Linq;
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

            // With the switch off, exactly these two ids come back, in this order; Inbound only
            // appears in the timed test's domain.
            Assert.Equal(new[] { "New", "Other" }, worklists.ListWorklists().Select(d => d.Id).ToArray());

            Worklist worklist = worklists.GetWorklist("New");
            Assert.True(worklist.Count > 0);
            // The header order is the row-cell order: cell 0 holds the visit id and cell 1 the
            // patient as first name, a space, then last name.
            Assert.Equal(new[] { "WORKITEM", "PATIENT", "AUTHOR" }, worklist.DisplayHeaders.Select(c => c.Tag).ToArray());
            foreach (WorkItem item in worklist)
            {
                Assert.Contains(WorkItemAction.DictateAudio, item.Actions);
                // The id that WorkItemUtil finds for an item must equal its VisitId, the same
                // value that is shown in the first row cell.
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
        public void ALaunchBeforeAnyWorklistIsFetchedSelectsNothing()
        {
            // There is no assertion: the test passes as long as a launch with no fetched worklist
            // does not throw.
            new SkeletonWorklists().SpawnNewWorkitem();
        }

        [Fact]
        public void TimedWorkitemSelectListsInboundAndLaunchesAnItemThere()
        {
            // The switch is read from the config, so the worklists run in a domain of their own
            // whose config has it on.
            string config = Path.GetTempFileName();
            string baseConfig = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            // The key is inserted right after the literal opening appSettings tag. If the base
            // config does not contain that exact text, Replace changes nothing and the switch
            // stays off.
            File.WriteAllText(config, File.ReadAllText(baseConfig).Replace("<appSettings>",
                "<appSettings><add key=\"TimedWorkitemSelect\" value=\"True\" />"));
            // The new domain uses the same base directory, so the test assembly and its references
            // load from there.
            AppDomain domain = AppDomain.CreateDomain("TimedWorkitemSelect", null, new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = config
            });
            try
            {
                // TimedLaunch derives from MarshalByRefObject, so this returns a proxy and Run
                // executes inside the other domain; only its string array crosses back.
                TimedLaunch launch = (TimedLaunch)domain.CreateInstanceAndUnwrap(typeof(TimedLaunch).Assembly.FullName, typeof(TimedLaunch).FullName);
                string[] result = launch.Run();

                // Expected: the three ids in order, error code 2001 shown once, one selected item,
                // and that item on Inbound with row data.
                Assert.Equal(new[] { "Inbound,New,Other", "2001", "1 selected", "on Inbound", "with row" }, result);
            }
            finally
            {
                // Unloading the domain also discards that domain's static Workflow.Instance, so
                // the switched-on state cannot reach the other tests.
                AppDomain.Unload(domain);
                File.Delete(config);
            }
        }

        /// <summary>
        /// Lists the worklists, opens Inbound and waits for the launched work item; returns what it
        /// saw as text, since it runs in another domain.
        /// </summary>
        public class TimedLaunch : MarshalByRefObject
        {
            public string[] Run()
            {
                string shownCode = null;
                // The handler records the code and answers OK itself, so no message box waits for
                // a user during the launch.
                Workflow.Instance.DisplayError += (code, message, caption, buttons, icon, defaultButton) =>
                {
                    shownCode = code;
                    return DialogResult.OK;
                };
                WorkItem[] selected = null;
                // The launch arrives later rather than during GetWorklist, so the select handler
                // signals this event and Run blocks on it.
                ManualResetEvent launched = new ManualResetEvent(false);

                SkeletonWorklists worklists = new SkeletonWorklists();
                Worklist inbound = worklists.GetWorklist("Inbound");
                inbound.WorkItemSelectEvent += items => { selected = items; launched.Set(); };
                string listed = String.Join(",", worklists.ListWorklists().Select(d => d.Id).ToArray());

                // The wait is capped at 20 s. On timeout only three strings come back, ending with
                // "none selected", so the equality in the caller fails with a readable difference.
                if (!launched.WaitOne(TimeSpan.FromSeconds(20)))
                    return new[] { listed, shownCode, "none selected" };
                return new[] {
                    listed,
                    shownCode,
                    selected.Length + " selected",
                    inbound.Contains(selected[0]) ? "on Inbound" : "not on Inbound",
                    selected[0].WorklistRowData.Count > 0 ? "with row" : "without row"
                };
            }
        }
    }
}
