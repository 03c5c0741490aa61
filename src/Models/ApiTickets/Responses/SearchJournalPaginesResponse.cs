/*
 * Page of journal entries, each with ids, product, brand, store, unique number, client email,
 * number, date and total. It also carries flags for whether resending and PDF generation are
 * allowed.
 */
using System;
using System.Collections.Generic;

namespace Cirrus.Core.Models.ApiTickets.Responses
{
    public class SearchJournalPaginesResponse: PaginationViewModel
    {
        public List<JournalShortViewModel> Journals { get; set; } = new();
        public bool can_re_send { get; set; }
        public bool can_generate_pdf { get; set; }
    }

    public class JournalShortViewModel
    {
        public Guid EntityId { get; set; }
        public string Product { get; set; }
        public string Enseigne { get; set; }
        public Guid OrganisationId { get; set; }
        public string Magasin { get; set; }
        public Guid TenantId { get; set; }

        public string NumeroUnique { get; set; }
        public string EmailClient { get; set; }

        public string Numero { get; set; }
        public DateTime DateHeure { get; set; }

        /// <summary>
        /// Total is an integer.
        /// </summary>
        public int MontantTotalTtc { get; set; }
    }
}
