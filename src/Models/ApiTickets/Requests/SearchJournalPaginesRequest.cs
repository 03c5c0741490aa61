/*
 * Paged journal search request: page, size and sort settings, organisation and tenant ids, text
 * filters and a date range.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Cirrus.Core.Models.ApiTickets.Requests
{
    public class SearchJournalPaginesRequest
    {
        [Required(ErrorMessage = "{0} is required")]
        public int CurrentPage { get; set; }

        [Required(ErrorMessage = "{0} is required")]
        public int PageSize { get; set; }

        /// <summary>
        /// Defaults to a non-empty value, so Required passes even when the caller never sets a sort
        /// column.
        /// </summary>
        [Required(ErrorMessage = "{0} is required")]
        public string SortColumn { get; set; } = "oui";

        [Required(ErrorMessage = "{0} is required")]
        public bool SortDescending { get; set; }

        public Guid OrganisationId { get; set; }
        public Guid TenantId { get; set; }

        /// <summary>
        /// Text filters default to empty strings rather than null.
        /// </summary>
        public string Product { get; set; } = "";
        public string Enseigne { get; set; } = "";
        public string Magasin { get; set; } = "";
        public string NumeroUnique { get; set; } = "";
        public string EmailClient { get; set; } = "";

        public DateTime DateDeb { get; set; }
        public DateTime DateFin { get; set; }
    }
}
