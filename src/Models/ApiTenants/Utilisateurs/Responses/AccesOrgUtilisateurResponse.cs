/*
 * Reply to a user organisation-access change, carrying nothing beyond its base type.
 */
namespace Cirrus.Core.Models.ApiTenants.Utilisateurs.Responses;

public class AccesOrgUtilisateurResponse : BackendApiResponseBaseViewModel
{
    public AccesOrgUtilisateurResponse() { }
}
