/*
 * Checks what Workflow.Instance hands out as configured: the concrete login and reporting types,
 * the worklists, the window title and the launch behaviour. It also checks the events those
 * services raise. Login.Initialize and a Finalize save each raise BringCurrentWindowToFront once,
 * a user save raises none, and CreateReport selects one new item on Inbound. Handlers added to the
 * shared Behavior are removed in finally, so the counts of one test do not reach another.
 */
using System.Linq;
using EvnoRex.Cds;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The workflow services the program asks Workflow.Instance for, loaded from the ServiceProvider
    /// sections of the config.
    /// </summary>
    [Collection("SkeletonWorkflow")]
    public class WorkflowLoadingTests
    {
        [Fact]
        public void WorkflowHandsOutTheSkeletonServices()
        {
            Workflow workflow = Workflow.Instance;

            // The types come from the config, so they are compared by full name, not with typeof.
            Assert.Equal("SkeletonWorkflow.Common.SkeletonLogin", workflow.Login.GetType().FullName);
            Assert.Equal("SkeletonWorkflow.Reporting.SkeletonReporting", workflow.Reporting.GetType().FullName);
            // Contains, not an exact list, since other worklists may be listed too.
            Assert.Contains("New", workflow.Worklists.ListWorklists().Select(d => d.Id));
            Assert.Equal("Skeleton MDW", workflow.Visuals.WorklistWindowTitle);
            Assert.True(workflow.Behavior.DisplayWorklistWindowOnApplicationLaunch);
        }

        [Fact]
        public void LoginInitializeBringsTheCurrentWindowToFront()
        {
            int raised = 0;
            BringCurrentWindowToFrontEvent handler = () => raised++;
            Workflow.Instance.Behavior.BringCurrentWindowToFrontEvent += handler;
            try
            {
                Workflow.Instance.Login.Initialize();
            }
            finally
            {
                Workflow.Instance.Behavior.BringCurrentWindowToFrontEvent -= handler;
            }
            // Exactly one raise: more than one also fails.
            Assert.Equal(1, raised);
        }

        [Fact]
        public void CreateReportSelectsANewItemOnTheCurrentWorklist()
        {
            Worklist inbound = Workflow.Instance.Worklists.GetWorklist("Inbound");
            WorkItem[] selected = null;
            inbound.WorkItemSelectEvent += items => selected = items;

            // The assertions below run right after this returns, so they expect the select event
            // to have been raised before CreateReport returned.
            Workflow.Instance.Reporting.CreateReport();

            Assert.Single(selected);
            Assert.Contains(selected[0], inbound);
            Assert.NotEmpty(selected[0].WorklistRowData);
        }

        [Fact]
        public void OnlyAFinalizingSaveBringsTheCurrentWindowToFront()
        {
            WorkItem item = new WorkItem();
            int raised = 0;
            BringCurrentWindowToFrontEvent handler = () => raised++;
            Workflow.Instance.Behavior.BringCurrentWindowToFrontEvent += handler;
            try
            {
                // A user-initiated save must raise nothing; only the Finalize save below raises
                // the event, once.
                Workflow.Instance.Reporting.SaveReport(item, SaveCause.UserInitiated);
                Assert.Equal(0, raised);
                Workflow.Instance.Reporting.SaveReport(item, SaveCause.Finalize);
                Assert.Equal(1, raised);
            }
            finally
            {
                Workflow.Instance.Behavior.BringCurrentWindowToFrontEvent -= handler;
            }
        }
    }
}
