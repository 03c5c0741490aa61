using Cirrus.Core.Models.ApiTickets.Requests;
using Cirrus.Core.Services.ClaimsManagement;

namespace Cirrus.Core.Services.Tickets;

/// <summary>
/// Resends a receipt to a client email through the Dematerialisation API.
/// </summary>
public class ResendTicketService(IHttpClientFactory httpClientFactory) : IResendTicketService
{
    public Task<HttpBackendApiResult<object>> ResendTicket(ResendTicketRequest request)
        => httpClientFactory.CreateClient(nameof(ClaimApiService.Dematerialisation))
            .DoPostAsync<object>("journaux/renvoyer", request, request.OrganisationId.ToString());
}
