/*
 * Reply to reading one tenant, carrying its full TenantViewModel, or null when unset.
 */
using Cirrus.Core.Models;
using Cirrus.Core.Models.ApiTenants.Tenants.ViewModels;

namespace Cirrus.core.Models.ApiTenants.Tenants.Responses
{
    public class TenantLireResponse : BackendApiResponseBaseViewModel
    {
        public TenantLireResponse()
        {

        }

        public TenantViewModel Tenant { get; set; }
    }
}
