// Stand-in for Cross.Types.ViewModels.AdresseViewModel from the maker's Cross.Types package,
// which no registry serves: only the fields the library's models need.
namespace Cross.Types.ViewModels;

/// <summary>
/// Adresse postale d'un tenant.
/// </summary>
public class AdresseViewModel
{
    public string Rue { get; set; }
    public string CodePostal { get; set; }
    public string Ville { get; set; }
    public string Pays { get; set; }
}
