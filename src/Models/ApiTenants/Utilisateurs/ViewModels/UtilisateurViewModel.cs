/*
 * Editable view of a user with identity, active flag and role. It also holds the organisations and
 * tenants the user can reach, and the organisation and tenant pairs still available to grant.
 */
using System;
using System.Collections.Generic;

namespace Cirrus.Core.Models.ApiTenants.Utilisateurs.ViewModels;

public class UtilisateurViewModel
{
    public Guid EntityId { get; set; }
    public string Email { get; set; }
    public string Nom { get; set; }
    public string Prenom { get; set; }
    public bool EstActif { get; set; } = true;
    public string Role { get; set; }
    /// <summary>
    /// All three lists start empty, so a user with no access serializes as empty arrays.
    /// </summary>
    public List<OrganisationAccessViewModel> OrganisationsAccess { get; set; } = new();
    public List<TenantAccessViewModel> TenantsAccess { get; set; } = new();
    public List<AvailableOrganisationTenantAccessViewModel> AvailableOrganisationAccess { get; set; } = new();
}

public class OrganisationAccessViewModel
{
    public Guid OrganisationId { get; set; }
    public string OrganisationNom { get; set; }
}

public class TenantAccessViewModel
{
    public Guid OrganisationId { get; set; }
    public string OrganisationNom { get; set; }
    public Guid TenantId { get; set; }
    public string TenantNom { get; set; }
}

/// <summary>
/// Uses OrganisationName and TenantName where TenantAccessViewModel uses OrganisationNom and
/// TenantNom, so their JSON property names differ.
/// </summary>
public class AvailableOrganisationTenantAccessViewModel
{
    public Guid OrganisationId { get; set; }
    public string OrganisationName { get; set; }
    public Guid TenantId { get; set; }
    public string TenantName { get; set; }
}
