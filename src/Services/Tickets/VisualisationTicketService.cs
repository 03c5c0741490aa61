/*
 * Posts a receipt lookup to the Dematerialisation client.
 */
using Cirrus.Core.Models.ApiTickets.Requests;
using Cirrus.Core.Models.ApiTickets.Responses;
using Cirrus.Core.Services.ClaimsManagement;

namespace Cirrus.Core.Services.Tickets;

/// <summary>
/// Loads a receipt for display through the Dematerialisation API.
/// </summary>
public class VisualisationTicketService(IHttpClientFactory httpClientFactory) : IVisualisationTicketService
{
    /// <summary>
    /// No organisation id is passed; the receipt is identified by the body alone.
    /// </summary>
    public Task<HttpBackendApiResult<VisualiserTicketResponse>> VisualiserTicket(VisualiserTicketRequest request)
        => httpClientFactory.CreateClient(nameof(ClaimApiService.Dematerialisation))
            .DoPostAsync<VisualiserTicketResponse>("journaux/visualiser", request);
}
