/*
 * Legal identity of a tenant; VAT number and Siret are required, while APE, legal form, capital
 * and RCS are optional strings.
 */
using System.ComponentModel.DataAnnotations;

namespace Cirrus.Core.Models.ApiTenants.Tenants.ViewModels
{
    public class TenantJuridiqueViewModel
    {
        /// <summary>
        /// Required on a string rejects null and empty values by default; the {0} placeholder is
        /// replaced by the Display name.
        /// </summary>
        [Display(Name = "TVA infracommunautaire")]
        [Required(ErrorMessage = "{0} doit être renseignée")]
        public string TVAInfracommunautaire { get; set; }

        [Display(Name = "Siret")]
        [Required(ErrorMessage = "{0} doit être renseignée")]
        public string Siret { get; set; }
        public string APE { get; set; }
        public string FormeJuridique { get; set; }
        public string CapitalSociete { get; set; }
        public string RCS { get; set; }
    }
}
