using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Caching.Memory;

namespace OBDALIA.Mobile.ViewModels.Models.Global
{
    public class PagedModel<T> : PagedInputModel, IPagedModel where T : class
    {
        /// <summary>
        /// Static per closed generic type, so lists outlive the request and are shared by every
        /// instance with the same PagingId. The cache is safe for parallel requests, and a list that
        /// is not read or set for 20 minutes is removed, so the caller loads it again (NeedsData).
        /// </summary>
        private static readonly MemoryCache _CACHE = new MemoryCache(new MemoryCacheOptions());
        private static readonly MemoryCacheEntryOptions _CACHE_ENTRY = new MemoryCacheEntryOptions { SlidingExpiration = TimeSpan.FromMinutes(20) };

        /// <summary>
        /// True while no list is cached for this PagingId, meaning the caller still has to load the
        /// data.
        /// </summary>
        public bool NeedsData => !_CACHE.TryGetValue(this.PagingId, out _);

        /// <summary>
        /// Page labels are 1-based by default: index 0 is shown as "1".
        /// </summary>
        public Func<int, string> GetPageLabelFunction { get; set; } = x => (x + 1).ToString();

        public Func<Dictionary<string, string>, int, Dictionary<string, string>> GetRequestDataPerPageFunction { get; set; } = (x, y) => x;

        public PagedModel() : base()
        {
        }

        public PagedModel(IList<T> data) : base()
        {
            this.ListItems = data;
        }

        /// <summary>
        /// Rounds up so a partial last page counts, e.g. 31 items at size 15 give 3 pages; no items
        /// give 0.
        /// </summary>
        public int PageCount => Convert.ToInt32(Math.Ceiling(Convert.ToDouble(this.ListItems.Count) / this.PageSize));

        public IList<T> ListItems
        {
            get
            {
                // On a cache miss, a throwaway empty list is returned and not stored, so adding to
                // it is lost.
                if (!_CACHE.TryGetValue(this.PagingId, out IList<T> cached))
                {
                    return new List<T>();
                }

                return cached;
            }
            set
            {
                // A null value is stored as an empty list, so cached lists are never null.
                _CACHE.Set(this.PagingId, value ?? new List<T>(), _CACHE_ENTRY);
            }
        }

        public IList<object> PagedItemsUntyped => PagedItems.Cast<object>().ToList();

        /// <summary>
        /// PageIndex is 0-based, e.g. index 2 at size 15 skips 30 items; an index past the end
        /// yields nothing.
        /// </summary>
        public IEnumerable<T> PagedItems => this.ListItems.Skip(this.PageSize * this.PageIndex).Take(this.PageSize);

        public int ItemCount => this.ListItems.Count;

        public string GetPageLabel(int page)
        {
            return GetPageLabelFunction(page);
        }

        public Dictionary<string, string> GetRequestDataPerPage(int page)
        {
            // The hook always starts from an empty dictionary, not from RequestData.
            var requestData = new Dictionary<string, string>();

            return GetRequestDataPerPageFunction(requestData, page);
        }
    }
}
