/*
 * Turns SearchResults into a Worklist and handles one WorkItem from them.
 */
namespace EvnoRex.Cds.Registry
{
	public interface SearchResultHandler
	{
		Worklist GetWorklist(SearchResults results);
		void HandleResult(WorkItem item);
	}
}
