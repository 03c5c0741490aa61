// Stand-in for Cross.Types.ViewModels.TelephoneViewModel from the maker's Cross.Types package,
// which no registry serves: only the fields the library's models need.
namespace Cross.Types.ViewModels;

/// <summary>
/// Numéro de téléphone ou de fax.
/// </summary>
public class TelephoneViewModel
{
    public string Numero { get; set; }
}
