/*
 * Builds a HimSearchProvider for a search type named by a string.
 */
using System;

namespace EvnoRex.Cds.Registry
{
	public interface SearchProviderFactory
	{
		HimSearchProvider ConstructSearchProvider(String searchType);
	}
}
