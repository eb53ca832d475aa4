/*
 * Serves a fixed set of worklists chosen by the TimedWorkitemSelect app setting, adding "Inbound"
 * ahead of "New" and "Other" when it is "True". The descriptors are built once in the constructor
 * and handed out by ListWorklists. GetWorklist builds a fresh worklist for each call and keeps it
 * as currentWorklist, which SpawnNewWorkitem and RaiseWorkItemUpdateEventOnCurrentWorklist then
 * act on. With the setting on, the constructor also shows a dialog and starts a thread that spawns
 * a sample workitem ten seconds later.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using EvnoRex.Cds;
using log4net;
using System.Threading;
using ZaldeTia;
using System.Windows.Forms;

namespace SkeletonWorkflow.Worklists
{
    /// <summary>
    /// Dummy implementation of worklists, enabling testing of worklist display logic.
    /// </summary>
    internal class SkeletonWorklists : EvnoRex.Cds.Worklists
    {
        List<String> worklists;
        static ILog log = LogManager.GetLogger("WORKFLOW");
        private SkeletonWorklist currentWorklist;
        WorklistDescriptor[] descriptors;
        SkeletonWorklistFactory factory;

        public SkeletonWorklists()
        {
            // Exact, case-sensitive string match: a missing key gives null, and "true" or any
            // other value gives the two-list set.
            if (ConfigurationManager.AppSettings["TimedWorkitemSelect"] == "True")
            {
                worklists = new List<string> { "Inbound", "New", "Other" };
            }
            else
            {
                worklists = new List<string> { "New", "Other" };
            }

            // Each id doubles as Id, Name and Description, and the same array instance is returned
            // by every ListWorklists call.
            descriptors = worklists.Select(s => new WorklistDescriptor()
            {
                Id = s,
                Name = s,
                IsWorklistDisplayed = true,
                Description = s
            }).ToArray();

            factory = SkeletonWorklistFactory.Instance;
            // Runs after factory is set, because the timed thread ends up calling
            // factory.ConstructSampleWorkItem.
            doWorklistsExamples();
        }

        private void doWorklistsExamples()
        {

            if (ConfigurationManager.AppSettings["TimedWorkitemSelect"] == "True")
            {
                //
                // Examples for developer to see working code
                //
                EvnoRex.Cds.Workflow.Instance.OnDisplayError("2001", "A workitem will be launched 10 seconds after you dismiss this dialog.", "Test", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                // The delay is counted from thread start, and SpawnNewWorkitem reads
                // currentWorklist only after it. The item is launched only if GetWorklist has been
                // called by then.
                Thread testThread = new Thread(() =>
                {
                    log.Info("Launching workitem in 10 seconds");
                    Thread.Sleep(TimeSpan.FromSeconds(10));
                    this.SpawnNewWorkitem();
                });
                testThread.Start();

            }
        }

        public void SpawnNewWorkitem()
        {
            RowDataMapping rowDataMapping = new RowDataMapping();

            // currentWorklist is set only by GetWorklist, so this uses whichever worklist was
            // fetched last; before any fetch there is no worklist to select on, and nothing is
            // launched.
            SkeletonWorklist worklist = currentWorklist;
            if (worklist == null)
                return;

            var item = factory.ConstructSampleWorkItem();
            // Row data is generated before the select event, so the worklist row shows the item's
            // values.
            item.WorklistRowData = rowDataMapping.GenerateRowData(item);

            // Select the new item on the worklist
            worklist.RaiseWorkItemSelectEvent(new WorkItem[] { item });
        }

        public Worklist GetWorklist(string worklistId)
        {
            log.Info("GetWorklist with worklistId=" + worklistId);
            // Ids match the descriptor ids. "Inbound" is still accepted when the setting leaves it
            // out of ListWorklists.
            switch (worklistId)
            {
                case "New":
                    //
                    // Sleeping to simulate query delays
                    //

                    Thread.Sleep(TimeSpan.FromSeconds(2));
                    currentWorklist = factory.ConstructNewWorklist();
                    break;
                case "Inbound":
                    currentWorklist = factory.ConstructInboundWorklist();
                    break;
                case "Other":
                    currentWorklist = getEmptyWorklist();
                    break;

                default:
                    // A null id also lands here, since a switch on a null string takes the default
                    // branch.
                    throw new ArgumentException("Unknown worklist");
            }

            // Each call replaces currentWorklist with a new instance, so spawn and update events
            // reach only the most recently fetched worklist.
            return currentWorklist;
        }

        /// <summary>
        /// Constructs an empty worklist
        /// </summary>
        private SkeletonWorklist getEmptyWorklist()
        {
            // Holds no items but one "Test" column 100 wide, so the display still has a header to
            // render.
            return new SkeletonWorklist(new List<WorkItem> { })
            {
                IsWorklistDisplayed = true,
                DisplayHeaders = new List<ColumnConfig>
                {
                    new ColumnConfig{Name = "Test", Width = 100}
                },
                Descriptor = new WorklistDescriptor
                {
                    Description = "Other",
                    Id = "Other",
                    IsWorklistDisplayed = true,
                    Name = "Other"
                }

            };
        }

        /// <summary>
        /// Test-only method to simulate one worklist update
        /// </summary>
        public void RaiseWorkItemUpdateEventOnCurrentWorklist(WorkItem item)
        {
            // Targets whichever worklist GetWorklist returned last.
            currentWorklist.RaiseWorkItemUpdateEvent(item);
        }

        public WorklistDescriptor[] ListWorklists()
        {
            return descriptors;
        }

        public event WorklistListChangeEvent WorklistListChangeEvent;

        public void RaiseWorklistListChangeEvent(Worklist worklist)
        {
            // With no subscribers the event is null and raising it does nothing.
            if (WorklistListChangeEvent != null)
            {
                WorklistListChangeEvent();
            }
        }

        public event WorklistSelectEvent WorklistSelectEvent;

        public void RaiseWorklistSelectEvent(Worklist worklist)
        {
            if (WorklistSelectEvent != null)
            {
                // Subscribers receive only the worklist's descriptor, not the worklist itself.
                WorklistSelectEvent(worklist.Descriptor);
            }
        }
    }
}
