using System.Collections.Generic;

namespace OBDALIA.Mobile.ViewModels.Models.Global
{
    /// <summary>
    /// Paging request state; PageIndex and PageSize pick the slice, while ViewName and RequestData
    /// let a page link rebuild the same form.
    /// </summary>
    public interface IPagedInputModel
    {
        /// <summary>
        /// Paging Id to be given to the paging view if there are multiple
        ///       paged views on the  same page.
        /// </summary>
        int PagingId { get; }

        int PageIndex { get; }

        int PageSize { get; }

        /// <summary>
        /// ViewName on which paging is to happen
        /// </summary>
        string ViewName { get; }

        /// <summary>
        /// Request data needed to replicate any form state at any paging level
        /// </summary>
        Dictionary<string, string> RequestData { get; }
    }
}
