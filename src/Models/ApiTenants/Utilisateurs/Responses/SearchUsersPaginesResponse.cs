/*
 * Page of user search results: pagination counters plus one row per user with name, id, email and
 * active flag.
 */
using System;
using System.Collections.Generic;

namespace Cirrus.Core.Models.ApiTenants.Utilisateurs.Responses;

public class SearchUsersPaginesResponse : PaginationViewModel
{
    public List<UserInfoViewModel> Users { get; set; } = new();
}

public class UserInfoViewModel
{
    public string Nom { get; set; }
    public Guid UserId { get; set; }
    public string Prenom { get; set; }
    public string Email { get; set; }
    public bool EstActif { get; set; }
}
