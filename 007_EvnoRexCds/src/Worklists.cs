using System;

namespace EvnoRex.Cds
{
	/// <summary>
	/// An interface to manage and discover the worklists available in the EvnoRex Dictation workstation.
	/// (see <see cref="EvnoRex.Cds"/> for a more detailed discussion on Worklists and the CDSLibrary).
	/// </summary>
	public interface Worklists
	{
		/// <summary>
		/// Descriptors for every available worklist; GetWorklist returns the one matching an id.
		/// </summary>
		WorklistDescriptor[] ListWorklists();
		Worklist GetWorklist(String worklistId);

		/// <summary>
		/// Raised when worklists are added or removed, so ListWorklists should be called again.
		/// </summary>
		event WorklistListChangeEvent WorklistListChangeEvent;
		event WorklistSelectEvent WorklistSelectEvent;
	}
}
