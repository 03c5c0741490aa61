/*
 * Posts a new promotional message to the Dematerialisation client.
 */
using Cirrus.Core.Models.ApiDemat.Requests;
using Cirrus.Core.Models.ApiDemat.Responses;
using Cirrus.Core.Services.ClaimsManagement;

namespace Cirrus.Core.Services.Demat;

/// <summary>
/// Creates a promotional message through the Dematerialisation API.
/// </summary>
public class CreateMessagePromoService(IHttpClientFactory httpClientFactory) : ICreateMessagePromoService
{
    /// <summary>
    /// The request's own OrganisationId goes along as a string, so the caller sets the organisation
    /// in the request, not as an argument.
    /// </summary>
    public Task<HttpBackendApiResult<MessagePromoCreationResponse>> CreateMessagePromo(MessagePromoCreationRequest request)
        => httpClientFactory.CreateClient(nameof(ClaimApiService.Dematerialisation))
            .DoPostAsync<MessagePromoCreationResponse>("messagespromos", request, request.OrganisationId.ToString());
}
