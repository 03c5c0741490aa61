/*
 * Changes an organisation on the Tenants client in two ways: a full update with PUT on
 * organisations, and an owner change with PATCH on organisations/proprietaire. Both pass the
 * organisation's Guid as the organisation argument.
 */
using Cirrus.Core.Models.ApiTenants.Organisations.Requests;
using Cirrus.Core.Models.ApiTenants.Organisations.Responses;
using Cirrus.Core.Services.ClaimsManagement;

namespace Cirrus.Core.Services.Organisations;

/// <summary>
/// Updates an organisation and gives it a new owner through the Tenants API.
/// </summary>
public class UpdateOrganisationService(IHttpClientFactory httpClientFactory) : IUpdateOrganisationService
{
    /// <summary>
    /// The request's EntityId is the organisation id, so it must be set for the call to target the
    /// right organisation.
    /// </summary>
    public Task<HttpBackendApiResult<OrganisationModificationResponse>> UpdateOrganisation(OrganisationModificationRequest request)
        => httpClientFactory.CreateClient(nameof(ClaimApiService.Tenants))
            .DoPutAsync<OrganisationModificationResponse>("organisations", request, request.EntityId);

    /// <summary>
    /// The method builds the request body itself from the two ids, so callers need only the
    /// organisation and the new owner.
    /// </summary>
    public Task<HttpBackendApiResult<OrganisationChangementProprietaireResponse>> UpdateProprietaireOrganisation(Guid organisationId, Guid proprietaireId)
        => httpClientFactory.CreateClient(nameof(ClaimApiService.Tenants))
            .DoPatchAsync<OrganisationChangementProprietaireResponse>(
                "organisations/proprietaire",
                new OrganisationChangementProprietaireRequest { ProprietaireId = proprietaireId, EntityId = organisationId },
                organisationId);
}
