/*
 * Request naming the entity id of the ticket to display.
 */
using System;

namespace Cirrus.Core.Models.ApiTickets.Requests
{
    public class VisualiserTicketRequest
    {
        public Guid EntityId { get; set; }
    }
}
