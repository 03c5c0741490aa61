/*
 * Checks the EAN-13 extension and the DataAnnotations rules of the request models. Errors runs one
 * Validator call over a model and returns the messages in the order reported, and the expected
 * arrays fix that order.
 */
using System.ComponentModel.DataAnnotations;
using Cirrus.Core.Extensions;
using Cirrus.Core.Models.ApiStaticFiles.Requests;
using Cirrus.Core.Models.ApiTenants.Organisations.Requests;
using Cirrus.Core.Models.ApiTenants.Utilisateurs.Requests;

namespace Cirrus.Core.Tests;

/// <summary>
/// The shop code and the DataAnnotations rules of the request models.
/// </summary>
public class ModelRulesTests
{
    private static string[] Errors(object model)
    {
        var results = new List<ValidationResult>();
        // validateAllProperties true makes Range and the other property attributes run, not just
        // Required; the bool result is ignored because an empty list means valid.
        Validator.TryValidateObject(model, new ValidationContext(model), results, validateAllProperties: true);
        return results.Select(r => r.ErrorMessage).ToArray();
    }

    private const string Tenant = "3f2504e0-4f89-11d3-9a0c-0305e82c3301";

    [Fact]
    public void GenCodeToEAN13()
    {
        // The expected values show prefix 209, then the code's last nine digits left-padded with
        // zeros (42 gives 000000042, 1234567890 gives 234567890), then the EAN-13 check digit: for
        // 209000000042 the weighted sum 2+9+4+2×3 = 21 gives 9.
        Assert.Equal("2090000000429", "42".GenCodeToEAN13());
        Assert.Equal("2092345678905", "1234567890".GenCodeToEAN13());
        // A non-digit throws instead of being skipped.
        Assert.Throws<FormatException>(() => "4a".GenCodeToEAN13());
    }

    [Fact]
    public void TenantIdMustBeAGuid()
    {
        Assert.Empty(Errors(new FileNameTenantIdRequestModel { TenantId = Tenant, FileName = "logo.png" }));
        Assert.Equal(new[] { "Identifiant de tenant invalide" },
            Errors(new FileNameTenantIdRequestModel { TenantId = "pas-un-guid", FileName = "logo.png" }));
    }

    [Fact]
    public void FileNameWithAndWithoutExtension()
    {
        // The plain model requires an extension and the width/height model rejects one, so each
        // name is valid for one model and invalid for the other.
        Assert.Equal(new[] { "Nom de fichier invalide." },
            Errors(new FileNameTenantIdRequestModel { TenantId = Tenant, FileName = "logo" }));
        Assert.Empty(Errors(new FileNameTenantIdHeightWidthRequestModel { TenantId = Tenant, FileName = "logo", Width = 1, Height = 9999 }));
        Assert.Equal(new[] { "Nom de fichier invalide." },
            Errors(new FileNameTenantIdHeightWidthRequestModel { TenantId = Tenant, FileName = "logo.png", Width = 1, Height = 1 }));
    }

    [Fact]
    public void SizeAndRatioRanges()
    {
        // Width 0 and height 10000 fail, while width 1 and height 9999 passed above, which
        // brackets both ranges; Hauteur is expected first.
        Assert.Equal(new[] { "Hauteur invalide.", "Largeur invalide." },
            Errors(new FileNameTenantIdHeightWidthRequestModel { TenantId = Tenant, FileName = "logo", Width = 0, Height = 10000 }));
        Assert.Empty(Errors(new FileNameTenantIdRatioRequestModel { TenantId = Tenant, FileName = "logo", Ratio = 99 }));
        Assert.Equal(new[] { "Coefficient invalide." },
            Errors(new FileNameTenantIdRatioRequestModel { TenantId = Tenant, FileName = "logo", Ratio = 0 }));
    }

    [Fact]
    public void CreerUtilisateurNeedsNamesAndEmail()
    {
        Assert.Empty(Errors(new CreerUtilisateurRequest { Nom = "Martin", Prenom = "Luc", Email = "luc@exemple.fr" }));
        // A single space fails Nom, so whitespace counts as missing.
        Assert.Equal(new[] { "Nom est requis", "Email n'est une adresse email" },
            Errors(new CreerUtilisateurRequest { Nom = " ", Prenom = "Luc", Email = "luc" }));
    }

    [Fact]
    public void ChangementProprietaireNeedsTheOwnerId()
    {
        Assert.Equal(new[] { "Id du propriétaire is required" },
            Errors(new OrganisationChangementProprietaireRequest { EntityId = Guid.NewGuid() }));
    }
}
