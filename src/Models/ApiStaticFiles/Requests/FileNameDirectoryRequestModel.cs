/*
 * Directory and file name pair; both reject null or empty values, and neither accepts a path
 * separator.
 */
using System.ComponentModel.DataAnnotations;

namespace Cirrus.Core.Models.ApiStaticFiles.Requests;

public class FileNameDirectoryRequestModel
{
    /// <summary>
    /// One or more letters, digits, hyphens or underscores, with no dot allowed.
    /// </summary>
    [Required(ErrorMessage = "Nom de dossier invalide.")]
    [RegularExpression("^[a-zA-Z0-9-_]+$", ErrorMessage = "Nom de dossier invalide.")]
    public string Directory { get; set; }

    /// <summary>
    /// Needs a name, one dot and a 1 to 4 character alphanumeric extension: "logo.png" passes,
    /// while "logo.jpeg2" and "a.b.png" fail.
    /// </summary>
    [Required(ErrorMessage = "Nom de fichier invalide.")]
    [RegularExpression("^[a-zA-Z0-9-_]+\\.[a-zA-Z0-9]{1,4}$", ErrorMessage = "Nom de fichier invalide.")]
    public string FileName { get; set; }
}
