/*
 * Tenant id, file name and scaling ratio, each checked by data annotations.
 */
using System.ComponentModel.DataAnnotations;

namespace Cirrus.Core.Models.ApiStaticFiles.Requests;

public class FileNameTenantIdRatioRequestModel
{
    [Required(ErrorMessage = "Identifiant de tenant invalide")]
    [MustBeValidGuid(ErrorMessage = "Identifiant de tenant invalide")]
    public string TenantId { get; set; }

    [Required(ErrorMessage = "Nom de fichier invalide.")]
    [RegularExpression("^[a-zA-Z0-9-_]+$", ErrorMessage = "Nom de fichier invalide.")]
    public string FileName { get; set; }

    /// <summary>
    /// Range bounds are inclusive, so 0.000001 and 99 pass while 0 and negative values fail;
    /// Required cannot fail on a double.
    /// </summary>
    [Required(ErrorMessage = "Coefficient invalide.")]
    [Range(0.000001, 99d, ErrorMessage = "Coefficient invalide.")]
    public double Ratio { get; set; }
}
