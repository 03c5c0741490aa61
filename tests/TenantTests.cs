/*
 * Exercises the services for tenant creation, change, addresses, search and access. Each test
 * first builds its own owner, organisation and tenant with Magasin. All tests share one StandIn
 * fixture, so each name given to Magasin must be unique in the class: it becomes the user's email,
 * the organisation name and the tenant name.
 */
using Cirrus.Core.Models.ApiTenants.Tenants.Requests;
using Cirrus.Core.Services.Tenants;
using Cirrus.Core.Services.Utilisateurs;
using Cross.Types.ViewModels;

namespace Cirrus.Core.Tests;

/// <summary>
/// The tenant jobs and tenant access, through the registered services against the stand-in.
/// </summary>
public class TenantTests(StandIn api) : IClassFixture<StandIn>
{
    private async Task<(Guid Organisation, Guid Tenant)> Magasin(string nom)
    {
        var organisation = await api.CreerOrganisation(await api.CreerUtilisateur($"{nom}@exemple.fr"), $"Org {nom}");
        var created = await api.Get<ICreerTenantService>().CreerTenant(
            new TenantCreationRequest { OrganisationId = organisation, Nom = nom, RaisonSociale = "SARL" });
        return (organisation, created.data.Organisation.Tenants.Single(t => t.Nom == nom).EntityId);
    }

    /// <summary>
    /// Only the street varies, so the assertions tell addresses apart by Rue.
    /// </summary>
    private static AdresseViewModel Adresse(string rue) => new() { Rue = rue, CodePostal = "75001", Ville = "Paris", Pays = "France" };

    [Fact]
    public async Task CreatedTenantIsReadInItsOrganisation()
    {
        var (organisation, tenant) = await Magasin("lu");

        var result = await api.Get<IGetTenantService>().GetTenant(organisation, tenant);

        // A new tenant starts active and holds a non-empty ApiKey.
        Assert.Equal(("lu", "SARL", true), (result.data.Tenant.Nom, result.data.Tenant.RaisonSociale, result.data.Tenant.EstActif));
        Assert.NotEmpty(result.data.Tenant.ApiKey);
    }

    [Fact]
    public async Task ChangeReplacesFieldsAndRenameOnlyTheName()
    {
        var (organisation, tenant) = await Magasin("change");
        var service = api.Get<IModifierTenantService>();

        await service.ModifierTenant(new TenantModificationRequest { OrganisationId = organisation, EntityId = tenant, Nom = "changé", RaisonSociale = "SAS" });
        // Only Nom is sent here, yet RaisonSociale keeps SAS from the full change above, so this
        // call changes the name and leaves the other fields.
        var renamed = await service.ModifierTenantBase(new TenantModificationRequest { OrganisationId = organisation, EntityId = tenant, Nom = "renommé" });

        var shown = Assert.Single(renamed.data.Organisation.Tenants);
        Assert.Equal(("renommé", "SAS"), (shown.Nom, shown.RaisonSociale));
    }

    [Fact]
    public async Task AddressesAreAddedInOrderThenChanged()
    {
        var (organisation, tenant) = await Magasin("adresses");

        await api.Get<IAjouterTenantAdresseService>().AjouterTenantAdresse(new() { OrganisationId = organisation, TenantId = tenant, Adresse = Adresse("1 rue A") });
        await api.Get<IAjouterTenantAdresseService>().AjouterTenantAdresse(new() { OrganisationId = organisation, TenantId = tenant, Adresse = Adresse("2 rue B") });
        // The old address is a new object with the same values, so it is matched by value; 1 rue A
        // is replaced in place, giving 3 rue C then 2 rue B.
        var changed = await api.Get<IModifierTenantAdresseService>().ModifierTenantAdresse(
            new() { OrganisationId = organisation, TenantId = tenant, AncienneAdresse = Adresse("1 rue A"), Adresse = Adresse("3 rue C") });

        Assert.Equal(new[] { "3 rue C", "2 rue B" }, changed.data.Adresses.Select(a => a.Rue));
    }

    [Fact]
    public async Task SearchFindsTheTenantRow()
    {
        var (organisation, tenant) = await Magasin("cherché");

        var result = await api.Get<ISearchTenantService>().SearchTenant(
            new SearchTenantsPaginesRequest { Filters = { SearchTerm = "CHERCHÉ", FilterByOrganisationId = organisation } });

        var row = Assert.Single(result.data.Tenants);
        Assert.Equal((tenant, "Org cherché"), (row.TenantId, row.OrganisationName));
    }

    [Fact]
    public async Task GrantThenRevokeTenantAccess()
    {
        var (organisation, tenant) = await Magasin("accès");
        var user = await api.CreerUtilisateur("employe@exemple.fr");
        var service = api.Get<IGetUserContextService>();

        var granted = await service.GrantAccessToTenant(user, organisation, tenant);
        // Revoking takes the tenant out of TenantsAccess and lists it again in
        // AvailableOrganisationAccess.
        var revoked = await service.RevokeAccessToTenant(user, organisation, tenant);

        Assert.Equal(tenant, Assert.Single(granted.data.TenantsAccess).TenantId);
        Assert.Equal("Org accès", Assert.Single(granted.data.OrganisationsAccess).OrganisationNom);
        Assert.Empty(revoked.data.TenantsAccess);
        Assert.Contains(revoked.data.AvailableOrganisationAccess, a => a.TenantId == tenant);
    }

    [Fact]
    public async Task FailuresCallersRelyOn()
    {
        var (organisation, tenant) = await Magasin("erreurs");
        var (other, _) = await Magasin("autre");

        // The tenant exists but belongs to organisation, so reading it under other answers not
        // found.
        var otherOrganisation = await api.Get<IGetTenantService>().GetTenant(other, tenant);
        var emptyName = await api.Get<ICreerTenantService>().CreerTenant(new TenantCreationRequest { OrganisationId = organisation, Nom = "" });
        // No address was ever added to this tenant, so the old address cannot match.
        var missingAddress = await api.Get<IModifierTenantAdresseService>().ModifierTenantAdresse(
            new() { OrganisationId = organisation, TenantId = tenant, AncienneAdresse = Adresse("9 rue Z"), Adresse = Adresse("1 rue A") });
        // An unknown user id with a real organisation and tenant.
        var grantElsewhere = await api.Get<IGetUserContextService>().GrantAccessToTenant(Guid.NewGuid(), organisation, tenant);

        Assert.Equal(new[] { "Tenant introuvable dans cette organisation." }, otherOrganisation.errors);
        Assert.Equal(new[] { "Nom du magasin is required" }, emptyName.errors);
        Assert.Equal(new[] { "Adresse introuvable pour ce tenant." }, missingAddress.errors);
        Assert.True(grantElsewhere.IsOnError());
    }
}
