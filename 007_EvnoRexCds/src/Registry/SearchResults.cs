using System.Collections.Generic;

namespace EvnoRex.Cds.Registry
{
    /// <summary>
    /// Keeps the column definitions so every result it builds shares the same column order.
    /// </summary>
    public class SearchResults
    {
        private IEnumerable<Column> columns;

        public SearchResults(IEnumerable<Column> columns)
        {
            this.columns = columns;
        }

        /// <summary>
        /// Collection of Keys and Values of matching search results
        /// </summary>
        public IEnumerable<SearchResult> Results { get; set; }

        public SearchResult ConstructSearchResult()
        {
            return new SearchResult(columns);
        }
    }
}
