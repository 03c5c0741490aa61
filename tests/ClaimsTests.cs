/*
 * Tests claim handling through the service that the shared StandIn fixture hands out. The Claim
 * helper reads one API's definition and builds an add or remove request for a named claim. That
 * request carries the definition's own configuration name and the claim's value. Each test then
 * adds, removes or reads claims for one tenant and user, and checks the returned data or the error
 * flag.
 */
using Cirrus.Core.Models.ClaimsManagement.Requests;
using Cirrus.Core.Services.ClaimsManagement;

namespace Cirrus.Core.Tests;

/// <summary>
/// The claim jobs on every API, through the registered service against the stand-in.
/// </summary>
public class ClaimsTests(StandIn api) : IClassFixture<StandIn>
{
    /// <summary>
    /// xUnit builds a new instance of the class for each test, so each test reads claims under its
    /// own fresh ids even though StandIn is shared; the Empty and Single asserts depend on that.
    /// </summary>
    private readonly Guid _organisation = Guid.NewGuid(), _tenant = Guid.NewGuid(), _user = Guid.NewGuid();

    private IClaimsManagementService Service => api.Get<IClaimsManagementService>();

    /// <summary>
    /// Building the request from the definition the API returns keeps ConfigurationName and
    /// ClaimValue in line with that API; Single fails the test at once when the API defines no
    /// claim of that name, or more than one.
    /// </summary>
    private async Task<ClaimActionRequestModel> Claim(ClaimApiService service, string name)
    {
        var definition = (await Service.GetApiDefinition(service)).data;
        var claim = definition.ApiClaims.Single(c => c.Name == name);
        return new ClaimActionRequestModel
        {
            TenantId = _tenant.ToString(), UserId = _user.ToString(), ConfigurationName = definition.ConfigurationName,
            ClaimName = claim.Name, ClaimValue = claim.Value,
        };
    }

    [Fact]
    public async Task DefinitionsOfEveryApi()
    {
        var all = await Service.GetAllApiDefinitions();

        Assert.Contains(all.Demat.data.ApiClaims, c => c.Name == "can_re_send");
        Assert.NotEqual(all.Tenants.data.ConfigurationName, all.Demat.data.ConfigurationName);
    }

    [Fact]
    public async Task AddedClaimShowsOnItsApiOnly()
    {
        // The claim is added through Fichiers, and the combined result is expected to show it
        // under StaticFiles while Tenants and Demat stay empty.
        var added = await Service.AddClaimToUser(ClaimApiService.Fichiers, _organisation, await Claim(ClaimApiService.Fichiers, "envoi_fichiers"));
        var one = await Service.GetUserClaims(ClaimApiService.Fichiers, _organisation, _tenant, _user);
        var all = await Service.GetAllUserClaims(_organisation, _tenant, _user);

        Assert.True(added.data.Result);
        Assert.Equal("envoi_fichiers", Assert.Single(one.data.UserClaims).Name);
        Assert.Single(all.StaticFiles.data.UserClaims);
        Assert.Empty(all.Tenants.data.UserClaims);
        Assert.Empty(all.Demat.data.UserClaims);
    }

    [Fact]
    public async Task RemovedClaimIsGone()
    {
        var claim = await Claim(ClaimApiService.Tenants, "gestion_utilisateurs");
        await Service.AddClaimToUser(ClaimApiService.Tenants, _organisation, claim);

        var removed = await Service.RemoveClaimToUser(ClaimApiService.Tenants, _organisation, claim);

        Assert.True(removed.data.Result);
        // After the remove, the user holds no claims but the API's defined claims are still
        // listed, so a removal does not touch the definition.
        Assert.Empty(removed.data.AllClaims.UserClaims);
        Assert.NotEmpty(removed.data.AllClaims.ApiClaims);
    }

    [Fact]
    public async Task RulesOfAddAndRemove()
    {
        var claim = await Claim(ClaimApiService.Article, "gestion_articles");
        // Fetched a second time so that renaming its claim leaves the valid request in claim
        // unchanged.
        var undefined = await Claim(ClaimApiService.Article, "gestion_articles");
        undefined.ClaimName = "inconnu";
        // A valid Tenants claim sent to Article, so its configuration name is not Article's.
        var otherConfiguration = await Claim(ClaimApiService.Tenants, "gestion_organisation");

        // A claim the API does not define and a request carrying another API's configuration both
        // fail with an error rather than a false Result.
        Assert.True((await Service.AddClaimToUser(ClaimApiService.Article, _organisation, undefined)).IsOnError());
        Assert.True((await Service.AddClaimToUser(ClaimApiService.Article, _organisation, otherConfiguration)).IsOnError());
        // Order matters: the remove runs before any add, so it finds nothing and gives false; the
        // first add gives true, and repeating it gives false because the user already holds the
        // claim.
        Assert.False((await Service.RemoveClaimToUser(ClaimApiService.Article, _organisation, claim)).data.Result);
        Assert.True((await Service.AddClaimToUser(ClaimApiService.Article, _organisation, claim)).data.Result);
        Assert.False((await Service.AddClaimToUser(ClaimApiService.Article, _organisation, claim)).data.Result);
    }
}
