/*
 * Wraps a list of work items as a worklist. Count, GetIterator and both GetEnumerator overloads
 * all read the list reference the constructor was given. Descriptor, DisplayHeaders and
 * IsWorklistDisplayed are plain stored properties. The Raise methods and Refresh fire the
 * selection, item-update and list-update events when anyone listens. RowDataMapping builds the
 * three worklist columns and, for one item, the matching cells, linked by the tags WORKITEM,
 * PATIENT and AUTHOR.
 */
using System.Collections;
using System.Collections.Generic;
using EvnoRex.Cds;

namespace SkeletonWorkflow.Worklists {
    class SkeletonWorklist : Worklist, IEnumerable<WorkItem> {
        private List<WorkItem> workitems;

        /// <summary>
        /// Keeps the caller's list reference; a null list makes Count throw NullReferenceException.
        /// </summary>
        public SkeletonWorklist(List<WorkItem> workitems) {
            this.workitems = workitems;
        }

        #region Worklist Members

        public int Count {
            get { return workitems.Count; }
        }

        #endregion

        #region Worklist Members

        public WorklistDescriptor Descriptor {
            get;
            set;
        }

        public List<ColumnConfig> DisplayHeaders {
            get;
            set;
        }

        public WorklistIterator GetIterator(WorklistIteratorConfig config) {
            // The config is not consulted; every call returns a new iterator over the whole list.
            return new DefaultWorklistIterator(this.workitems);
        }

        public bool IsWorklistDisplayed {
            get;
            set;
        }

        public event WorkItemSelectEvent WorkItemSelectEvent;

        public void RaiseWorkItemSelectEvent(WorkItem[] workitems) {
            // A null check is needed because an event with no subscribers is null.
            if (WorkItemSelectEvent != null) { WorkItemSelectEvent(workitems); }
        }

        public event WorkItemUpdate WorkItemUpdate;

        public void RaiseWorkItemUpdateEvent(WorkItem item)
        {
            if (WorkItemUpdate != null) { WorkItemUpdate(item); }
        }

        /// <summary>
        /// The list only changes through the reference it shares with its creator; a refresh
        /// tells the listeners to show it again.
        /// </summary>
        public void Refresh() {
            if (WorklistUpdateEvent != null) { WorklistUpdateEvent(); }
        }

        public event WorklistUpdateEvent WorklistUpdateEvent;

        #endregion

        #region Worklist Members


        public System.Collections.Generic.IEnumerator<WorkItem> GetEnumerator() {
            return new DefaultWorklistIterator(this.workitems);
        }

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// The non-generic form returns the same iterator type, so both kinds of foreach see the
        /// same items.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator() {
            return new DefaultWorklistIterator(this.workitems);
        }

        #endregion
    }

    class RowDataMapping {

        public List<ColumnConfig> GenerateDisplayHeaders(Worklist list) {
            // Each column is 100 wide, and its Tag must match the Tag of the cell that
            // GenerateRowData makes for it.
            List<ColumnConfig> headerList = new List<ColumnConfig>() {
                 new ColumnConfig() { Name="Workitem", Width=100, Tag = "WORKITEM" },
                 new ColumnConfig() { Name="Patient", Width=100, Tag = "PATIENT" },
                 new ColumnConfig() { Name="Author", Width=100, Tag = "AUTHOR" }            
            };

            return headerList;
        }

        public List<CellConfig> GenerateRowData(WorkItem item) {
            // HIM mode shows VisitId, other modes ExamId. Null name parts concatenate as empty,
            // e.g. no title with author "A B" gives " A B". A null Report, Patient, Name or Author
            // throws.
            List<CellConfig> rowDataList = new List<CellConfig>() {
                 new CellConfig() { Text=item.OperatingMode == OperatingMode.HIM ? item.VisitId : item.ExamId, Tag="WORKITEM"},
                  new CellConfig() { Text=item.Report.Patient.Name.FirstName + " " + item.Report.Patient.Name.LastName, Tag="PATIENT"},
                  new CellConfig() { Text=item.Report.Author.Title + " " + item.Report.Author.FirstName + " " + item.Report.Author.LastName, Tag="AUTHOR"}
            };

            return rowDataList;
        }

    }

}
