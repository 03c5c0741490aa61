/*
 * Claim definitions from two backends, each in its own envelope, so IsOnError can be checked per
 * backend.
 */
namespace Cirrus.Core.Models.ClaimsManagement.Responses
{
    public class ApiClaimsDefinitionResponseAggregate
    {
        public HttpBackendApiResult<ApiClaimsDefinitionResponse> Tenants { get; set; }
        public HttpBackendApiResult<ApiClaimsDefinitionResponse> Demat { get; set; }
    }
}
