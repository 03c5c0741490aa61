using System.Text.Json;
using Cirrus.Core.Models.ApiDemat.ViewModels;
using Cirrus.Core.Models.ApiTenants.Organisations.ViewModels;
using Cirrus.Core.Models.ApiTenants.Tenants.ViewModels;
using Cirrus.Core.Models.ApiTenants.Utilisateurs.ViewModels;
using Cirrus.Core.Models.ApiTickets.Requests;
using Cirrus.Core.Models.ApiTickets.Responses;
using Cirrus.Core.Models.ClaimsManagement.Responses;
using Cirrus.Core.Models.ClaimsManagement.ViewModels;

namespace BackendApi;

/// <summary>
/// Everything the stand-in keeps, in memory, for the life of the process.
/// </summary>
public class BackendStore
{
    private static readonly JsonSerializerOptions Json = new() { PropertyNameCaseInsensitive = true };

    /// <summary>
    /// Reads the stand-in's own data files, whose paths are settings (relative to the program's
    /// folder unless rooted).
    /// </summary>
    public BackendStore(IConfiguration configuration)
    {
        Definitions = Lire<Dictionary<string, ApiClaimsDefinitionResponse>>(configuration["Donnees:Claims"] ?? "Data/claims.json");
        Journal = Lire<List<JournalShortViewModel>>(configuration["Donnees:Journal"] ?? "Data/journal.json");
    }

    private static T Lire<T>(string path)
        => JsonSerializer.Deserialize<T>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, path)), Json);

    /// <summary>
    /// Each API's claim definitions, by API name.
    /// </summary>
    public Dictionary<string, ApiClaimsDefinitionResponse> Definitions { get; }

    /// <summary>
    /// The claims that each user holds, by API, tenant and user.
    /// </summary>
    public Dictionary<(string Api, string TenantId, string UserId), List<ClaimNodeModel>> Claims { get; } = new();

    public List<MessagePromoViewModel> MessagesPromos { get; } = new();

    /// <summary>
    /// The receipts that the tills wrote, read at start.
    /// </summary>
    public List<JournalShortViewModel> Journal { get; }

    /// <summary>
    /// The receipts resent, kept in place of the mail that the real API sends.
    /// </summary>
    public List<ResendTicketRequest> Envois { get; } = new();

    /// <summary>
    /// The static files, by path {TenantId}/{FileName}{extension}.
    /// </summary>
    public Dictionary<string, byte[]> Fichiers { get; } = new();

    public List<UtilisateurViewModel> Utilisateurs { get; } = new();

    /// <summary>
    /// The tenants granted to each user, by user id.
    /// </summary>
    public Dictionary<Guid, HashSet<Guid>> TenantsAccordes { get; } = new();

    public List<OrganisationViewModel> Organisations { get; } = new();

    public UtilisateurViewModel Utilisateur(Guid userId)
        => Utilisateurs.FirstOrDefault(u => u.EntityId == userId);

    public UtilisateurViewModel UtilisateurParEmail(string email)
        => Utilisateurs.FirstOrDefault(u => string.Equals(u.Email, email, StringComparison.OrdinalIgnoreCase));

    /// <summary>
    /// The user whose email is the Authorization: Bearer token, or null.
    /// </summary>
    public UtilisateurViewModel Connecte(HttpRequest request)
    {
        var authorization = request.Headers.Authorization.ToString();
        return authorization.StartsWith("Bearer ") ? UtilisateurParEmail(authorization["Bearer ".Length..]) : null;
    }

    public OrganisationViewModel Organisation(Guid organisationId)
        => Organisations.FirstOrDefault(o => o.EntityId == organisationId);

    /// <summary>
    /// The tenant with that id in the organisation that the call names in X-ORG-ID, or null.
    /// </summary>
    public TenantViewModel Tenant(HttpRequest request, Guid tenantId)
        => Organisation(Envelope.OrganisationId(request))?.Tenants.FirstOrDefault(t => t.EntityId == tenantId);

    public List<ClaimNodeModel> ClaimsDe(string api, string tenantId, string userId)
    {
        var key = (api, tenantId?.ToLowerInvariant(), userId?.ToLowerInvariant());
        return Claims.TryGetValue(key, out var claims) ? claims : Claims[key] = new();
    }

    /// <summary>
    /// True when the signed-in user holds that Dematerialisation claim on the tenant.
    /// </summary>
    public bool Peut(HttpRequest request, Guid tenantId, string claim)
        => Connecte(request) is { } user
            && ClaimsDe("Dematerialisation", tenantId.ToString(), user.EntityId.ToString()).Any(c => c.Name == claim);

    public HashSet<Guid> Acces(Guid userId)
        => TenantsAccordes.TryGetValue(userId, out var tenants) ? tenants : TenantsAccordes[userId] = new();

    /// <summary>
    /// Every tenant beside its organisation.
    /// </summary>
    public IEnumerable<(OrganisationViewModel Organisation, TenantViewModel Tenant)> Tenants()
        => Organisations.SelectMany(o => o.Tenants.Select(t => (o, t)));

    /// <summary>
    /// The owner as the organisation shows it, from the user as they now stand.
    /// </summary>
    public ProprietaireOrganisationViewModel Proprietaire(UtilisateurViewModel user) => new()
    {
        UserId = user.EntityId,
        ProprietaireEmail = user.Email,
        ProprietaireNom = user.Nom,
        ProprietairePrenom = user.Prenom,
    };

    /// <summary>
    /// The user with the tenants granted to them, their organisations and those they own, and every
    /// other tenant as available.
    /// </summary>
    public UtilisateurViewModel Profil(UtilisateurViewModel user)
    {
        var acces = Acces(user.EntityId);
        var tenants = Tenants().ToList();
        return new UtilisateurViewModel
        {
            EntityId = user.EntityId,
            Email = user.Email,
            Nom = user.Nom,
            Prenom = user.Prenom,
            EstActif = user.EstActif,
            Role = user.Role,
            TenantsAccess = tenants.Where(x => acces.Contains(x.Tenant.EntityId)).Select(x => new TenantAccessViewModel
            {
                OrganisationId = x.Organisation.EntityId,
                OrganisationNom = x.Organisation.Nom,
                TenantId = x.Tenant.EntityId,
                TenantNom = x.Tenant.Nom,
            }).ToList(),
            OrganisationsAccess = Organisations
                .Where(o => o.Proprietaire?.UserId == user.EntityId || o.Tenants.Any(t => acces.Contains(t.EntityId)))
                .Select(o => new OrganisationAccessViewModel { OrganisationId = o.EntityId, OrganisationNom = o.Nom })
                .ToList(),
            AvailableOrganisationAccess = tenants.Where(x => !acces.Contains(x.Tenant.EntityId)).Select(x => new AvailableOrganisationTenantAccessViewModel
            {
                OrganisationId = x.Organisation.EntityId,
                OrganisationName = x.Organisation.Nom,
                TenantId = x.Tenant.EntityId,
                TenantName = x.Tenant.Nom,
            }).ToList(),
        };
    }
}
