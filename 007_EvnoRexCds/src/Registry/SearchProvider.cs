/*
 * Turns a set of criteria into SearchResults, carries the descriptor and result handler used for a
 * search, and returns criteria for a list criterion.
 */
using System.Collections.Generic;

namespace EvnoRex.Cds.Registry
{
	public interface SearchProvider
	{
		SearchResults Search(IEnumerable<Criterion> criteria);
		SearchDescriptor SearchDescriptor {
			get;
			set;
		}
		SearchResultHandler SearchResultHandler {
			get;
		}
		IEnumerable<Criterion> LookupList(Criterion list);
	}
}
