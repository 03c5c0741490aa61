using Cirrus.Core.Models.ApiTenants.Organisations.Requests;
using Cirrus.Core.Models.ApiTenants.Organisations.Responses;
using Cirrus.Core.Models.ApiTenants.Organisations.ViewModels;
using Cirrus.Core.Models.ApiTenants.Tenants.Requests;
using Cirrus.Core.Models.ApiTenants.Tenants.Responses;
using Cirrus.Core.Models.ApiTenants.Tenants.ViewModels;
using Cirrus.Core.Models.ApiTenants.Utilisateurs.Requests;
using Cirrus.Core.Models.ApiTenants.Utilisateurs.Responses;
using Cirrus.Core.Models.ApiTenants.Utilisateurs.ViewModels;
using Cirrus.core.Models.ApiTenants.Tenants.Responses;
using Cross.Types.ViewModels;

namespace BackendApi;

/// <summary>
/// Stand-in for the Tenants API: organisations, tenants and users.
/// </summary>
public static class TenantsApi
{
    private const string OrganisationIntrouvable = "Organisation introuvable.";
    private const string UtilisateurIntrouvable = "Utilisateur introuvable.";
    private const string TenantIntrouvable = "Tenant introuvable dans cette organisation.";
    private const string ProprietaireIntrouvable = "Propriétaire introuvable.";
    private const string EmailDejaPris = "Un utilisateur existe déjà avec cet email.";

    public static void Map(RouteGroupBuilder api)
    {
        api.MapPost("organisations", (OrganisationCreationRequest request, BackendStore store) =>
        {
            if (Envelope.Invalid(request) is { } invalid)
                return invalid;
            if (request.ProprietaireId == Guid.Empty)
                return Envelope.Fail(request.MsgProprietaireObligatoire ?? "Le propriétaire est obligatoire.");
            var owner = store.Utilisateur(request.ProprietaireId);
            if (owner == null)
                return Envelope.Fail(ProprietaireIntrouvable);

            store.Organisations.Add(new OrganisationViewModel
            {
                EntityId = Guid.NewGuid(),
                Nom = request.Nom,
                Acronyme = request.Acronyme,
                Proprietaire = store.Proprietaire(owner),
            });
            return Envelope.Ok(new OrganisationCreationResponse());
        });

        api.MapGet("organisations/{id:guid}", (Guid id, BackendStore store) =>
            store.Organisation(id) is { } organisation
                ? Envelope.Ok(new OrganisationLireResponse { Organisation = organisation })
                : Envelope.Fail(OrganisationIntrouvable));

        api.MapPost("organisations/search", (SearchOrganisationsPaginesRequest request, BackendStore store) =>
        {
            var response = new SearchOrganisationsPaginesResponse();
            var rows = store.Organisations
                .Where(o => Envelope.Matches(request.Filters?.SearchTerm, o.Nom, o.Acronyme))
                .Select(o => new OrganisationInfoViewModel
                {
                    OrganisationId = o.EntityId,
                    OrganisationName = o.Nom,
                    OrganisationAcronyme = o.Acronyme,
                    DateCreationUtc = o.CreatedAtUtc,
                    NbTenant = o.Tenants.Count,
                });
            response.Organisations = Envelope.Page(rows, response, request.CurrentPage, request.PageSize, request.SortColumn, request.SortDescending);
            return Envelope.Ok(response);
        });

        api.MapPut("organisations", (OrganisationModificationRequest request, BackendStore store) =>
        {
            if (Envelope.Invalid(request) is { } invalid)
                return invalid;
            if (store.Organisation(request.EntityId) is not { } organisation)
                return Envelope.Fail(OrganisationIntrouvable);

            organisation.Nom = request.Nom;
            organisation.Acronyme = request.Acronyme;
            return Envelope.Ok(new OrganisationModificationResponse { Organisation = organisation });
        });

        api.MapPatch("organisations/proprietaire", (OrganisationChangementProprietaireRequest request, BackendStore store) =>
        {
            if (Envelope.Invalid(request) is { } invalid)
                return invalid;
            if (store.Organisation(request.EntityId) is not { } organisation)
                return Envelope.Fail(OrganisationIntrouvable);
            if (store.Utilisateur(request.ProprietaireId.Value) is not { } owner)
                return Envelope.Fail(ProprietaireIntrouvable);

            organisation.Proprietaire = store.Proprietaire(owner);
            return Envelope.Ok(new OrganisationChangementProprietaireResponse { Organisation = organisation });
        });

        api.MapPost("tenants", (TenantCreationRequest request, HttpRequest http, BackendStore store) =>
        {
            if (Envelope.Invalid(request) is { } invalid)
                return invalid;
            if (store.Organisation(Envelope.OrganisationId(http)) is not { } organisation)
                return Envelope.Fail(OrganisationIntrouvable);

            organisation.Tenants.Add(new TenantViewModel
            {
                EntityId = Guid.NewGuid(),
                ApiKey = Guid.NewGuid().ToString("N"),
                TenantType = TenantTypesViewModel.Magasin,
                EstActif = true,
                CreatedAtUtc = DateTime.UtcNow,
                Nom = request.Nom,
                Acronym = request.Acronym,
                NiveauDemat = request.NiveauDemat,
                RaisonSociale = request.RaisonSociale,
                Fax = request.Fax,
                InformationsJuridiques = request.InformationsJuridiques,
                InformationsBancaires = request.InformationsBancaires,
                Adresses = request.Adresses ?? new(),
            });
            return Envelope.Ok(new TenantCreationResponse { Organisation = organisation });
        });

        api.MapGet("tenants/{tenantId:guid}", (Guid tenantId, HttpRequest http, BackendStore store) =>
            store.Tenant(http, tenantId) is { } tenant
                ? Envelope.Ok(new TenantLireResponse { Tenant = tenant })
                : Envelope.Fail(TenantIntrouvable));

        // PUT (ModifierTenant) replaces the tenant's fields; PATCH (ModifierTenantBase) changes only its name.
        api.MapMethods("tenants", [HttpMethods.Put, HttpMethods.Patch], (TenantModificationRequest request, HttpRequest http, BackendStore store) =>
        {
            if (Envelope.Invalid(request) is { } invalid)
                return invalid;
            if (store.Tenant(http, request.EntityId) is not { } tenant)
                return Envelope.Fail(TenantIntrouvable);

            tenant.Nom = request.Nom;
            if (HttpMethods.IsPut(http.Method))
            {
                tenant.Acronym = request.Acronym;
                tenant.NiveauDemat = request.NiveauDemat;
                tenant.RaisonSociale = request.RaisonSociale;
                tenant.Fax = request.Fax;
                tenant.Adresses = request.Adresses ?? new();
                tenant.InformationsJuridiques = request.InformationsJuridiques;
                tenant.InformationsBancaires = request.InformationsBancaires;
            }

            return Envelope.Ok(new TenantModificationResponse { Organisation = store.Organisation(Envelope.OrganisationId(http)) });
        });

        api.MapPost("tenants/adresses", (TenantCreationAdresseRequest request, HttpRequest http, BackendStore store) =>
        {
            if (store.Tenant(http, request.TenantId) is not { } tenant)
                return Envelope.Fail(TenantIntrouvable);

            tenant.Adresses.Add(request.Adresse);
            return Envelope.Ok(new TenantCreationAdresseResponse { Adresses = tenant.Adresses });
        });

        api.MapPut("tenants/adresses", (TenantModificationAdresseRequest request, HttpRequest http, BackendStore store) =>
        {
            if (store.Tenant(http, request.TenantId) is not { } tenant)
                return Envelope.Fail(TenantIntrouvable);
            var index = tenant.Adresses.FindIndex(a => MemeAdresse(a, request.AncienneAdresse));
            if (index < 0)
                return Envelope.Fail("Adresse introuvable pour ce tenant.");

            tenant.Adresses[index] = request.Adresse;
            return Envelope.Ok(new TenantModificationAdresseResponse { Adresses = tenant.Adresses });
        });

        api.MapPost("tenants/search", (SearchTenantsPaginesRequest request, BackendStore store) =>
        {
            var organisationId = request.Filters?.FilterByOrganisationId;
            var response = new SearchTenantsPaginesResponse();
            var rows = store.Tenants()
                .Where(x => Envelope.Matches(request.Filters?.SearchTerm, x.Tenant.Nom))
                .Where(x => organisationId == null || x.Organisation.EntityId == organisationId)
                .Select(x => new TenantInfoViewModel
                {
                    OrganisationId = x.Organisation.EntityId,
                    OrganisationName = x.Organisation.Nom,
                    TenantId = x.Tenant.EntityId,
                    TenantName = x.Tenant.Nom,
                    TenantNiveau = x.Tenant.NiveauDemat,
                    TenantApiKey = x.Tenant.ApiKey,
                    RaisonSociale = x.Tenant.RaisonSociale,
                    DateCreationUtc = x.Tenant.CreatedAtUtc,
                });
            response.Tenants = Envelope.Page(rows, response, request.CurrentPage, request.PageSize, request.SortColumn, request.SortDescending);
            return Envelope.Ok(response);
        });

        api.MapPost("utilisateurs", (CreerUtilisateurRequest request, BackendStore store) =>
        {
            if (Envelope.Invalid(request) is { } invalid)
                return invalid;
            if (store.UtilisateurParEmail(request.Email) != null)
                return Envelope.Fail(EmailDejaPris);

            store.Utilisateurs.Add(new UtilisateurViewModel
            {
                EntityId = Guid.NewGuid(),
                Email = request.Email,
                Nom = request.Nom,
                Prenom = request.Prenom,
                EstActif = request.EstActif,
                Role = request.Role,
            });
            return Envelope.Ok(new CreerUtilisateurResponse());
        });

        api.MapPut("utilisateurs", (ModifierUtilisateurRequest request, BackendStore store) =>
        {
            if (store.Utilisateur(request.UserId) is not { } user)
                return Envelope.Fail(UtilisateurIntrouvable);
            if (store.UtilisateurParEmail(request.Email) is { } other && other != user)
                return Envelope.Fail(EmailDejaPris);

            user.Nom = request.Nom;
            user.Prenom = request.Prenom;
            user.Email = request.Email;
            user.EstActif = request.EstActif;
            user.Role = request.Role;
            foreach (var organisation in store.Organisations.Where(o => o.Proprietaire?.UserId == user.EntityId))
                organisation.Proprietaire = store.Proprietaire(user);
            return Envelope.Ok(new ModifierUtilisateurResponse());
        });

        api.MapPost("utilisateurs/search", (SearchUsersPaginesRequest request, BackendStore store) =>
        {
            var organisationId = request.Filters?.FilterByOrganisationId;
            var response = new SearchUsersPaginesResponse();
            var rows = store.Utilisateurs
                .Where(u => Envelope.Matches(request.Filters?.SearchTerm, u.Nom, u.Prenom, u.Email))
                .Where(u => organisationId == null || store.Organisation(organisationId.Value) is { } o
                    && (o.Proprietaire?.UserId == u.EntityId || o.Tenants.Any(t => store.Acces(u.EntityId).Contains(t.EntityId))))
                .Select(u => new UserInfoViewModel { UserId = u.EntityId, Nom = u.Nom, Prenom = u.Prenom, Email = u.Email, EstActif = u.EstActif });
            response.Users = Envelope.Page(rows, response, request.CurrentPage, request.PageSize, request.SortColumn, request.SortDescending);
            return Envelope.Ok(response);
        });

        api.MapGet("utilisateurs/moi", (HttpRequest http, BackendStore store) =>
            store.Connecte(http) is { } user ? Envelope.Ok(store.Profil(user)) : Envelope.Fail("Utilisateur non authentifié."));

        api.MapGet("utilisateurs/{userId:guid}", (Guid userId, BackendStore store) =>
            store.Utilisateur(userId) is { } user ? Envelope.Ok(store.Profil(user)) : Envelope.Fail(UtilisateurIntrouvable));

        api.MapPost("utilisateurs/{userId:guid}/tenants/{tenantId:guid}/{action:regex(^(grant|revoke)$)}",
            (Guid userId, Guid tenantId, string action, HttpRequest http, BackendStore store) =>
            {
                if (store.Utilisateur(userId) is not { } user)
                    return Envelope.Fail(UtilisateurIntrouvable);
                if (store.Tenant(http, tenantId) == null)
                    return Envelope.Fail(TenantIntrouvable);

                if (action == "grant")
                    store.Acces(userId).Add(tenantId);
                else
                    store.Acces(userId).Remove(tenantId);
                return Envelope.Ok(store.Profil(user));
            });
    }

    private static bool MemeAdresse(AdresseViewModel a, AdresseViewModel b)
        => a != null && b != null && (a.Rue, a.CodePostal, a.Ville, a.Pays) == (b.Rue, b.CodePostal, b.Ville, b.Pays);
}
