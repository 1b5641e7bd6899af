using System.Collections.Generic;
using System.Threading;

namespace OBDALIA.Mobile.ViewModels.Models.Global
{
    /// <summary>
    /// Paging input shared by all paged lists; PagingId identifies the list in the PagedModel
    /// cache.
    /// </summary>
    public class PagedInputModel : BaseModel, IPagedInputModel
    {
        public Dictionary<string, string> RequestData { get; set; } = new Dictionary<string, string>();

        protected int _pageSize = DefaultPageSize;

        public int PageSize
        {
            get => _pageSize;
            set
            {
                // Zero or negative sizes are ignored, so PageSize always stays at least 1.
                if (value > 0)
                {
                    _pageSize = value;
                }
            }
        }

        public int PageIndex { get; set; }

        public string ViewName { get; set; }

        /// <summary>
        /// Static and shared across all requests, and counted up atomically, so parallel requests
        /// never get the same id; the first id handed out is 2.
        /// </summary>
        private static int LastPagingId = 1;

        public int PagingId { get; set; }

        public static int DefaultPageSize = 15;

        public PagedInputModel()
        {
            // PagingId is always 0 at this point, so every new instance gets a fresh id; a bound
            // or assigned id overrides it afterwards.
            if (PagingId == 0)
            {
                PagingId = Interlocked.Increment(ref LastPagingId);
            }
        }
    }
}
