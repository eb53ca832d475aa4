/*
 * Extends SearchProvider with settable lists of location and worktype criteria, each paired with
 * its own selected criterion.
 */
using System.Collections.Generic;

namespace EvnoRex.Cds.Registry
{
	public interface HimSearchProvider : SearchProvider
	{
		IEnumerable<Criterion> Locations {
			get;
			set;
		}

		Criterion SelectedLocation {
			get;
			set;
		}

		IEnumerable<Criterion> Worktypes  {
			get;
			set;
		}

		Criterion SelectedWorktype {
			get;
			set;
		}
	}
}
