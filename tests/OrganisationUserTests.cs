/*
 * Exercises the organisation and user services through a StandIn fixture shared by the whole
 * class. Each test sets up rows with the fixture's CreerUtilisateur and CreerOrganisation helpers,
 * calls a service and checks its envelope. Every row created stays visible to the other tests, so
 * names and emails must differ enough that each test's searches find only its own rows.
 */
using Cirrus.Core.Models.ApiTenants.Organisations.Requests;
using Cirrus.Core.Models.ApiTenants.Utilisateurs.Requests;
using Cirrus.Core.Services.Organisations;
using Cirrus.Core.Services.Tenants;
using Cirrus.Core.Services.Utilisateurs;

namespace Cirrus.Core.Tests;

/// <summary>
/// The organisation and user jobs, through the registered services against the stand-in.
/// </summary>
public class OrganisationUserTests(StandIn api) : IClassFixture<StandIn>
{
    [Fact]
    public async Task CreatedOrganisationIsReadWithItsOwner()
    {
        var owner = await api.CreerUtilisateur("lire@exemple.fr");
        var id = await api.CreerOrganisation(owner, "Lecture");

        var result = await api.Get<IGetOrganisationService>().GetOrganisation(id);

        Assert.False(result.IsOnError());
        Assert.Equal("Lecture", result.data.Organisation.Nom);
        Assert.Equal("lire@exemple.fr", result.data.Organisation.Proprietaire.ProprietaireEmail);
    }

    [Fact]
    public async Task SearchFiltersSortsAndPages()
    {
        var owner = await api.CreerUtilisateur("pages@exemple.fr");
        // Created as B, C, A, so the result below comes from the sort and not from the order of
        // creation.
        foreach (var nom in new[] { "Page B", "Page C", "Page A" })
            await api.CreerOrganisation(owner, nom);

        // "page " matches all three names regardless of case; sorted descending they run C, B, A,
        // and at two per page, page 2 holds only Page A: RowCount 3, PageCount 3/2 rounded up to
        // 2.
        var result = await api.Get<ISearchOrganisationService>().SearchOrganisation(new SearchOrganisationsPaginesRequest
        {
            CurrentPage = 2, PageSize = 2, SortColumn = "OrganisationName", SortDescending = true, Filters = { SearchTerm = "page " },
        });

        Assert.Equal((3, 2, 2), (result.data.RowCount, result.data.PageCount, result.data.CurrentPage));
        Assert.Equal("Page A", Assert.Single(result.data.Organisations).OrganisationName);
    }

    [Fact]
    public async Task UpdateAnswersTheChangedOrganisation()
    {
        var id = await api.CreerOrganisation(await api.CreerUtilisateur("modif@exemple.fr"), "Avant");

        // The answer already carries the changed organisation, so no separate read is needed.
        var result = await api.Get<IUpdateOrganisationService>().UpdateOrganisation(
            new OrganisationModificationRequest { EntityId = id, Nom = "Après", Acronyme = "APR" });

        Assert.Equal(("Après", "APR"), (result.data.Organisation.Nom, result.data.Organisation.Acronyme));
    }

    [Fact]
    public async Task OwnerChangeAnswersTheNewOwner()
    {
        var id = await api.CreerOrganisation(await api.CreerUtilisateur("ancien@exemple.fr"), "Proprio");
        var nouveau = await api.CreerUtilisateur("nouveau@exemple.fr");

        // Takes the new owner's user id; the answer shows that owner's email.
        var result = await api.Get<IUpdateOrganisationService>().UpdateProprietaireOrganisation(id, nouveau);

        Assert.Equal("nouveau@exemple.fr", result.data.Organisation.Proprietaire.ProprietaireEmail);
    }

    [Fact]
    public async Task UserSearchFiltersOnOrganisation()
    {
        // Both users are named Filtre and both emails contain filtre, so the term alone matches
        // two; FilterByOrganisationId narrows the result to the owner of the organisation created
        // next.
        var owner = await api.CreerUtilisateur("filtre@exemple.fr", "Filtre");
        await api.CreerUtilisateur("autre.filtre@exemple.fr", "Filtre");
        var id = await api.CreerOrganisation(owner, "Filtrée");

        var result = await api.Get<ISearchUsersService>().SearchUsers(
            new SearchUsersPaginesRequest { Filters = { SearchTerm = "filtre", FilterByOrganisationId = id } });

        Assert.Equal(owner, Assert.Single(result.data.Users).UserId);
    }

    [Fact]
    public async Task UpdatedUserShowsInTheirProfile()
    {
        var id = await api.CreerUtilisateur("profil@exemple.fr");

        await api.Get<IUpdateUserService>().UpdateUser(
            new ModifierUtilisateurRequest { UserId = id, Nom = "Durand", Prenom = "Léa", Email = "profil@exemple.fr" });
        var result = await api.Get<IGetUserContextService>().LoadUserProfileWithEnvelope(id);

        Assert.Equal(("Durand", "Léa"), (result.data.Nom, result.data.Prenom));
    }

    [Fact]
    public async Task SignedInUserIsTheBearer()
    {
        await api.CreerUtilisateur("moi@exemple.fr");
        var service = api.Get<IGetUserContextService>();

        // With no token the context is an error envelope; with the email as the token it names
        // that user, and the same service instance serves both calls.
        api.Jeton = null;
        Assert.True((await service.GetUserContextWithEnvelope()).IsOnError());
        api.Jeton = "moi@exemple.fr";
        Assert.Equal("moi@exemple.fr", (await service.GetUserContext()).Email);
    }

    [Fact]
    public async Task FailuresCallersRelyOn()
    {
        var create = api.Get<ICreateOrganisationService>();
        // With no ProprietaireId, the error returned is the text the request itself carries in
        // MsgProprietaireObligatoire.
        var emptyOwner = await create.CreateOrganisation(
            new OrganisationCreationRequest { Nom = "Sans", Acronyme = "SAN", MsgProprietaireObligatoire = "Propriétaire requis" });
        var unknownOwner = await create.CreateOrganisation(
            new OrganisationCreationRequest { Nom = "Sans", Acronyme = "SAN", ProprietaireId = Guid.NewGuid() });
        await api.CreerUtilisateur("double@exemple.fr");
        // Differs from the existing email only in case and is still refused, so email uniqueness
        // ignores case.
        var duplicate = await api.Get<ICreateUserService>().CreateUser(
            new CreerUtilisateurRequest { Nom = "Autre", Prenom = "Eve", Email = "DOUBLE@exemple.fr" });
        var unknownId = await api.Get<IGetOrganisationService>().GetOrganisation(Guid.NewGuid());

        Assert.Equal(new[] { "Propriétaire requis" }, emptyOwner.errors);
        // Only IsOnError is checked for these three results; their texts are not fixed.
        Assert.All(new HttpBackendApiResult[] { unknownOwner, duplicate, unknownId }, r => Assert.True(r.IsOnError()));
    }
}
