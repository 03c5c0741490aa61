/*
 * User claims gathered from three backends, each kept in its own envelope so one failure can be
 * told apart from the others.
 */
namespace Cirrus.Core.Models.ClaimsManagement.Responses
{
    public class UserClaimsDefinitionResponseAggregate
    {
        public HttpBackendApiResult<UserClaimResponse> Tenants { get; set; }
        public HttpBackendApiResult<UserClaimResponse> Demat { get; set; }
        public HttpBackendApiResult<UserClaimResponse> StaticFiles { get; set; }
    }
}
