using System.Collections.Generic;

namespace OBDALIA.Mobile.ViewModels.Models.Global
{
    public interface IPagedModel : IPagedInputModel
    {
        /// <summary>
        /// Total number of pages, for example 23 items at PageSize 10 give 3 pages.
        /// </summary>
        int PageCount { get; }

        /// <summary>
        /// Items of the current page as object, so views can page without knowing the item type.
        /// </summary>
        IList<object> PagedItemsUntyped { get; }

        /// <summary>
        /// ItemCount returns current number of items 
        /// </summary>
        int ItemCount { get; }

        /// <summary>
        /// Get the text for Linking to the respective page.
        /// </summary>
        string GetPageLabel(int page);

        /// <summary>
        /// To get the request data per page for the forms.
        /// </summary>
        Dictionary<string, string> GetRequestDataPerPage(int page);
    }
}
