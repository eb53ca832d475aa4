using System.Collections;
using System.Collections.Generic;

namespace EvnoRex.Cds
{
	/// <summary>
	/// A worklist interface for discovering and managing worklists in the Evnorex application.  The intent of
	/// this interface is to provide integrators with the ability to change the contents of the worklist and expose
	/// the EvnoRex user interface appropriately for their environment.
	/// </summary>
	public interface Worklist : IEnumerable<WorkItem>
	{
		/// <summary>
		/// Settable, so the same Worklist object can be pointed at another worklist.
		/// </summary>
		WorklistDescriptor Descriptor {
			get;
			set;
		}
		int Count {
			get;
		}
		bool IsWorklistDisplayed {
			get;
		}

		/// <summary>
		/// Column layout used when the worklist is displayed.
		/// </summary>
		List<ColumnConfig> DisplayHeaders {
			get;
		}

		void Refresh();
		/// <summary>
		/// Gives paged or forward-only access, for lists too large to enumerate at once.
		/// </summary>
		WorklistIterator GetIterator(WorklistIteratorConfig config);

		/// <summary>
		/// WorklistUpdateEvent covers the whole list, WorkItemUpdate a single item,
		/// WorkItemSelectEvent the current selection.
		/// </summary>
		event WorklistUpdateEvent WorklistUpdateEvent;
		event WorkItemSelectEvent WorkItemSelectEvent;
		event WorkItemUpdate WorkItemUpdate;
	}
}
