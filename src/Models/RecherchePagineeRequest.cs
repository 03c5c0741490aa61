/*
 * Base for paged search requests: inherits RequestId and adds page, size and sort settings, which
 * all default to zero, null or false.
 */
using System;

namespace Cirrus.Core.Models
{
    public abstract class RecherchePagineeRequest: BackendApiRequestBaseViewModel
    {
        public RecherchePagineeRequest() { }

        public  RecherchePagineeRequest(Guid requestId): base(requestId) { }

        public int CurrentPage { get; set; }
        public int PageSize { get; set; }

        public string SortColumn { get; set; }

        public bool SortDescending { get; set; }
    }
}
