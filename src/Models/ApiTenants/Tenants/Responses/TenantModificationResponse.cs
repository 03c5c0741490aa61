/*
 * Reply to a tenant modification, carrying an organisation view model that stays null unless the
 * reply sets it.
 */
using Cirrus.Core.Models;
using Cirrus.Core.Models.ApiTenants.Organisations.ViewModels;

namespace Cirrus.core.Models.ApiTenants.Tenants.Responses
{
    public class TenantModificationResponse : BackendApiResponseBaseViewModel
    {
        public TenantModificationResponse()
        {

        }

        public OrganisationViewModel Organisation { get; set; }
    }
}
