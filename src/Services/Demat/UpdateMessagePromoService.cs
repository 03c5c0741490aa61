/*
 * Sends a changed promotional message with PUT to the Dematerialisation client.
 */
using Cirrus.Core.Models.ApiDemat.Requests;
using Cirrus.Core.Models.ApiDemat.Responses;
using Cirrus.Core.Services.ClaimsManagement;

namespace Cirrus.Core.Services.Demat;

/// <summary>
/// Changes a promotional message through the Dematerialisation API.
/// </summary>
public class UpdateMessagePromoService(IHttpClientFactory httpClientFactory) : IUpdateMessagePromoService
{
    /// <summary>
    /// DoPutAsync takes the request's OrganisationId as a Guid, while the POST calls in this
    /// library pass it as a string.
    /// </summary>
    public Task<HttpBackendApiResult<MessagePromoModificationResponse>> UpdateMessagePromo(MessagePromoModificationRequest request)
        => httpClientFactory.CreateClient(nameof(ClaimApiService.Dematerialisation))
            .DoPutAsync<MessagePromoModificationResponse>("messagespromos", request, request.OrganisationId);
}
