using System;
using System.Collections.Generic;

namespace EvnoRex.Cds {
    /// <summary>
    /// Allows for the iteration over macros on the system
    /// </summary>
    public interface MacroIterator : IEnumerator<Macro>, IDisposable {
        /// <summary>
        /// Particulary update number of recordsfound in resultset
        /// </summary>
        int Size {
            // Size counts the whole result set, while Position is an offset within the current
            // page of PageSize records.
            get;
        }

        /// <summary>
        /// Particular configuration setting
        /// </summary>
        int PageSize {
            get;
        }

        /// <summary>
        /// Utility to retrieve position on page
        /// </summary>
        int Position {
            get;
        }
    }
} // namespace EvnoRex.Cds
