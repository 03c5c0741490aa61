/*
 * Reply to a tenant creation, carrying an organisation view model that stays null unless set.
 */
using Cirrus.Core.Models;
using Cirrus.Core.Models.ApiTenants.Organisations.ViewModels;

namespace Cirrus.core.Models.ApiTenants.Tenants.Responses
{
    public class TenantCreationResponse : BackendApiResponseBaseViewModel
    {
        public TenantCreationResponse()
        {

        }

        public OrganisationViewModel Organisation { get; set; }
    }
}
