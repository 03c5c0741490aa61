/*
 * Ticket display reply: HTML fragments, starting as an empty list, and a PDF-generation flag.
 */
using System.Collections.Generic;

namespace Cirrus.Core.Models.ApiTickets.Responses
{
    public class VisualiserTicketResponse
    {
        public List<string> HtmlContent { get; set; } = new();
        public bool CanGeneratePdf { get; set; }
    }
}
