/*
 * Pagination counters shared by paged replies; defaults describe page 1 of 1 with 10 rows per page
 * and a row count of 0.
 */
namespace Cirrus.Core.Models
{
    public class PaginationViewModel
    {
        public PaginationViewModel()
        {
        }

        public int CurrentPage { get; set; } = 1;
        public int PageCount { get; set; } = 1;
        public int PageSize { get; set; } = 10;
        public int RowCount { get; set; }
    }
}
