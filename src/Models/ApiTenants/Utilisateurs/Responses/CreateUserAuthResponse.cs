/*
 * Reply to registering an authentication user: the user id, the role, and whether the user already
 * existed.
 */
using System;

namespace Cirrus.Core.Models.ApiTenants.Utilisateurs.Responses;

public class CreateUserAuthResponse : BackendApiResponseBaseViewModel
{
    public Guid UserId { get; set; }
    public string Role { get; set; }
    public bool IsExistingUser { get; set; }
}
