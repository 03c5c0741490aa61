/*
 * Posts search criteria for promotional messages to the Dematerialisation client.
 */
using Cirrus.Core.Models.ApiDemat.Requests;
using Cirrus.Core.Models.ApiDemat.Responses;
using Cirrus.Core.Services.ClaimsManagement;

namespace Cirrus.Core.Services.Demat;

/// <summary>
/// Paged promotional message search through the Dematerialisation API.
/// </summary>
public class SearchMessagePromoService(IHttpClientFactory httpClientFactory) : ISearchMessagePromoService
{
    /// <summary>
    /// Unlike the create and update calls, this passes no organisation id; any scoping comes from
    /// the request body alone.
    /// </summary>
    public Task<HttpBackendApiResult<SearchMessagesPromosPaginesResponse>> SearchMessagePromo(SearchMessagesPromosPaginesRequest request)
        => httpClientFactory.CreateClient(nameof(ClaimApiService.Dematerialisation))
            .DoPostAsync<SearchMessagesPromosPaginesResponse>("messagespromos/search", request);
}
