/*
 * Contract that runs a paged promotional message search and returns the backend envelope.
 */
using Cirrus.Core.Models.ApiDemat.Requests;
using Cirrus.Core.Models.ApiDemat.Responses;

namespace Cirrus.Core.Services.Demat;

public interface ISearchMessagePromoService
{
    Task<HttpBackendApiResult<SearchMessagesPromosPaginesResponse>> SearchMessagePromo(
        SearchMessagesPromosPaginesRequest request);
}
