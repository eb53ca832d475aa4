using System.Collections;
using System.Collections.Generic;

namespace EvnoRex.Cds
{
	/// <summary>
	/// The iterator that is returned from the TemplateManager 
	/// </summary>
	public interface TemplateIterator : IEnumerator<Template>
	{
		/// <summary>
		/// Paging data: Size is the total count, PageSize the items per page and Position the
		/// current place in the sequence.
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
