/*
 * Full editable view of a tenant: identity, dematerialisation level, name, acronym, API key, type,
 * active flag, creation time, legal and bank details, addresses, company name and fax.
 */
using Cross.Types.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Cirrus.Core.Models.ApiTenants.Tenants.ViewModels
{
    public class TenantViewModel
    {
        public TenantViewModel()
        {

        }

        public Guid EntityId { get; set; }

        /// <summary>
        /// Defaults to 1; Required on an int can never fail, so this default stands whenever the
        /// field is left unset.
        /// </summary>
        [Display(Name = "Niveau de dematerialisation")]
        [Required(ErrorMessage = "{0} doit être renseigné")]
        public int NiveauDemat { get; set; } = 1;

        [Display(Name = "Nom du magasin")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "{0} doit être renseigné")]
        public string Nom { get; set; }
        public string Acronym { get; set; }

        public string ApiKey { get; set; }

        public TenantTypesViewModel TenantType { get; set; }

        public bool EstActif { get; set; }
        public DateTime CreatedAtUtc { get; set; }

        /// <summary>
        /// Marks the legal details so that validators that walk nested objects also check the VAT
        /// and Siret rules; bank details carry no such mark and no rules.
        /// </summary>
        [ValidateComplexType]
        public TenantJuridiqueViewModel InformationsJuridiques { get; set; } = new TenantJuridiqueViewModel();
        public TenantBanqueViewModel InformationsBancaires { get; set; } = new TenantBanqueViewModel();
        /// <summary>
        /// Nested objects and the address list start non-null, so bound forms can write into them
        /// at once.
        /// </summary>
        public List<AdresseViewModel> Adresses { get; set; } = new List<AdresseViewModel>();

        [Display(Name = "Raison sociale")]
        [Required(ErrorMessage = "{0} doit être renseignée")]
        public string RaisonSociale { get; set; }
        public TelephoneViewModel Fax { get; set; }
    }
}
