/*
 * Tenant id and a file name that must carry a 1 to 4 character extension, such as "photo.jpg".
 */
using System.ComponentModel.DataAnnotations;

namespace Cirrus.Core.Models.ApiStaticFiles.Requests;

public class FileNameTenantIdRequestModel
{
    /// <summary>
    /// MustBeValidGuid lets null through, so Required is what rejects a missing id.
    /// </summary>
    [Required(ErrorMessage = "Identifiant de tenant invalide")]
    [MustBeValidGuid(ErrorMessage = "Identifiant de tenant invalide")]
    public string TenantId { get; set; }

    [Required(ErrorMessage = "Nom de fichier invalide.")]
    [RegularExpression("^[a-zA-Z0-9-_]+\\.[a-zA-Z0-9]{1,4}$", ErrorMessage = "Nom de fichier invalide.")]
    public string FileName { get; set; }
}
