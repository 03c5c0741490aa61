/*
 * Tenant id, file name and target size, each checked by data annotations.
 */
using System.ComponentModel.DataAnnotations;

namespace Cirrus.Core.Models.ApiStaticFiles.Requests;

public class FileNameTenantIdHeightWidthRequestModel
{
    [Required(ErrorMessage = "Identifiant de tenant invalide")]
    [MustBeValidGuid(ErrorMessage = "Identifiant de tenant invalide")]
    public string TenantId { get; set; }

    /// <summary>
    /// This name allows no dot, so "logo.png" fails here even though it passes the models that
    /// require an extension.
    /// </summary>
    [Required(ErrorMessage = "Nom de fichier invalide.")]
    [RegularExpression("^[a-zA-Z0-9-_]+$", ErrorMessage = "Nom de fichier invalide.")]
    public string FileName { get; set; }

    /// <summary>
    /// Required never fails on a non-nullable int, so Range is what rejects 0; accepted values run
    /// from 1 to 9999 inclusive.
    /// </summary>
    [Required(ErrorMessage = "Hauteur invalide.")]
    [Range(1, 9999, ErrorMessage = "Hauteur invalide.")]
    public int Height { get; set; }

    [Required(ErrorMessage = "Largeur invalide.")]
    [Range(1, 9999, ErrorMessage = "Largeur invalide.")]
    public int Width { get; set; }
}
