/*
 * Contract that fetches a ticket for viewing, wrapped in the backend envelope.
 */
using Cirrus.Core.Models.ApiTickets.Requests;
using Cirrus.Core.Models.ApiTickets.Responses;

namespace Cirrus.Core.Services.Tickets;

public interface IVisualisationTicketService
{
    Task<HttpBackendApiResult<VisualiserTicketResponse>> VisualiserTicket(
        VisualiserTicketRequest request);
}
