/*
 * Bank details of a tenant: bank name, IBAN, BIC and bank domiciliation, all free strings without
 * validation.
 */
namespace Cirrus.Core.Models.ApiTenants.Tenants.ViewModels
{
    public class TenantBanqueViewModel
    {
        public string NomBanque { get; set; }
        public string IBAN { get; set; }
        public string BIC { get; set; }
        public string DomiciliationBancaire { get; set; }
    }
}
