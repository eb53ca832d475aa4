using System.Collections;
using System.Collections.Generic;

namespace EvnoRex.Cds
{
	/// <summary>
	/// The iterator that may be returned to provide paged or forward only access
	/// to a worklist.
	/// </summary>
	public interface WorklistIterator : IEnumerator<WorkItem>
	{
		/// <summary>
		/// Size is the total item count and Position the current place within it, moved forward
		/// PageSize items at a time.
		/// </summary>
		int Size {
			get;
		}
		int PageSize {
			get;
		}
		int Position {
			get;
		}
	}
}
