/*
 * Contract that sends a promotional message update and returns the backend envelope.
 */
using Cirrus.Core.Models.ApiDemat.Requests;
using Cirrus.Core.Models.ApiDemat.Responses;

namespace Cirrus.Core.Services.Demat;

public interface IUpdateMessagePromoService
{
    Task<HttpBackendApiResult<MessagePromoModificationResponse>> UpdateMessagePromo(
        Models.ApiDemat.Requests.MessagePromoModificationRequest request);
}
