/*
 * Journal search criteria: organisation, tenant and date range, with the unique number and client
 * email as optional filters that may be null.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Cirrus.Core.Models.ApiTickets.Requests
{
    public class SearchJournalModel
    {
        public Guid OrganisationId { get; set; }
        public Guid TenantId { get; set; }
        public string? NumeroUnique { get; set; }
        public string? EmailClient { get; set; }
        public DateTime DateDeb { get; set; }
        public DateTime DateFin { get; set; }
    }
}
