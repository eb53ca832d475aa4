using System;

namespace EvnoRex.Cds
{
    /// <summary>
    /// used for configuration purposes of the worklist iterator
    /// </summary>
    public class WorklistIteratorConfig
    {

        /// <summary>
        /// the keys by which the resuming may resume, primary key last. e.g new String[] {"sortdate",
        /// "visitid"}
        /// </summary>
        public String[] OrderBy;

        /// <summary>
        /// the maximum number of results to return
        /// </summary>
        public int MaxResult;

        /// <summary>
        /// the page size to obtain results per iteration
        /// </summary>
        public int PageSize;
    }
}
