/*
 * Posts receipt journal search criteria to the Dematerialisation client.
 */
using Cirrus.Core.Models.ApiTickets.Requests;
using Cirrus.Core.Models.ApiTickets.Responses;
using Cirrus.Core.Services.ClaimsManagement;

namespace Cirrus.Core.Services.Tickets;

/// <summary>
/// Paged receipt journal search through the Dematerialisation API.
/// </summary>
public class SearchTicketsService(IHttpClientFactory httpClientFactory) : ISearchTicketsService
{
    /// <summary>
    /// The request's OrganisationId is also passed as a string alongside the body.
    /// </summary>
    public Task<HttpBackendApiResult<SearchJournalPaginesResponse>> SearchTickets(SearchJournalPaginesRequest request)
        => httpClientFactory.CreateClient(nameof(ClaimApiService.Dematerialisation))
            .DoPostAsync<SearchJournalPaginesResponse>("journaux/search", request, request.OrganisationId.ToString());
}
