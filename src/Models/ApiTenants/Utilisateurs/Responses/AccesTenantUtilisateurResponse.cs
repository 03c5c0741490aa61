/*
 * Reply to a user tenant-access change, carrying nothing beyond its base type.
 */
namespace Cirrus.Core.Models.ApiTenants.Utilisateurs.Responses;

public class AccesTenantUtilisateurResponse : BackendApiResponseBaseViewModel
{
    public AccesTenantUtilisateurResponse() { }
}
