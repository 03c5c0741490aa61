/*
 * Tenant creation payload: name, acronym, dematerialisation level, owning organisation, company
 * name, fax, legal and bank details, and addresses.
 */
using Cirrus.Core.Models.ApiTenants.Tenants.ViewModels;
using Cross.Types.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Cirrus.Core.Models.ApiTenants.Tenants.Requests
{
    public class TenantCreationRequest
    {
        /// <summary>
        /// Required with AllowEmptyStrings false rejects null, empty and whitespace-only names.
        /// </summary>
        [Display(Name = "Nom du magasin")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "{0} is required")]
        public string Nom { get; set; }

        [Display(Name = "Acronyme du magasin")]
        public string Acronym { get; set; }
        public int NiveauDemat { get; set; }
        public Guid OrganisationId { get; set; }
        public string RaisonSociale { get; set; }
        public TelephoneViewModel Fax { get; set; }

        public TenantJuridiqueViewModel InformationsJuridiques { get; set; }
        public TenantBanqueViewModel InformationsBancaires { get; set; }

        /// <summary>
        /// Starts as an empty list, so callers can add addresses without a null check unless it is
        /// set to null.
        /// </summary>
        public List<AdresseViewModel> Adresses { get; set; } = new List<AdresseViewModel>();
    }
}
