/*
 * Contract that sends a promotional message creation request and returns the backend envelope.
 */
using Cirrus.Core.Models.ApiDemat.Requests;
using Cirrus.Core.Models.ApiDemat.Responses;

namespace Cirrus.Core.Services.Demat;

public interface ICreateMessagePromoService
{
    Task<HttpBackendApiResult<MessagePromoCreationResponse>> CreateMessagePromo(
        Models.ApiDemat.Requests.MessagePromoCreationRequest request);
}
