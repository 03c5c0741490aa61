/*
 * Request to send a ticket again, identified by product, organisation, tenant and unique number,
 * to a client email, replacing a former one, using a named template.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Cirrus.Core.Models.ApiTickets.Requests
{
    public class ResendTicketRequest
    {
        public string Product { get; set; }
        public Guid OrganisationId { get; set; }
        public Guid TenantId { get; set; }
        public string NumeroUnique { get; set; }
        public string EmailClient { get; set; }
        public string OldEmailClient { get; set; }
        public string TemplateName { get; set; }
    }
}
