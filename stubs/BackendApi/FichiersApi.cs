using Cirrus.Core;
using Cirrus.Core.Models.ApiStaticFiles.Requests;
using Cirrus.Core.Models.ApiStaticFiles.Responses;
using Microsoft.AspNetCore.StaticFiles;
using SkiaSharp;

namespace BackendApi;

/// <summary>
/// Stand-in for the static files API: images resized with SkiaSharp and kept in memory.
/// </summary>
public static class FichiersApi
{
    public static void Map(RouteGroupBuilder api)
    {
        api.MapPost("upload/hw", async (HttpRequest http, BackendStore store) =>
        {
            var form = await http.ReadFormAsync();
            var request = new FileNameTenantIdHeightWidthRequestModel
            {
                TenantId = form["TenantId"], FileName = form["FileName"], Width = Nombre(form["Width"]), Height = Nombre(form["Height"]),
            };
            return Envelope.Invalid(request)
                ?? Garder(store, form.Files["file"], request.TenantId, request.FileName, request.Width, request.Height)
                ?? Envelope.Ok(new FileNameTenantIdHeightWidthResponseModel());
        });

        api.MapPost("upload/carre", async (HttpRequest http, BackendStore store) =>
        {
            var form = await http.ReadFormAsync();
            var request = new FileNameTenantIdDimensionRequestModel
            {
                TenantId = form["TenantId"], FileName = form["FileName"], Dimension = Nombre(form["Dimension"]),
            };
            return Envelope.Invalid(request)
                ?? Garder(store, form.Files["file"], request.TenantId, request.FileName, request.Dimension, request.Dimension)
                ?? Envelope.Ok(new FileNameTenantIdDimensionResponseModel());
        });

        api.MapGet("{tenantId}/{fileName}", (string tenantId, string fileName, BackendStore store) =>
        {
            var errors = Envelope.Validate(new FileNameTenantIdRequestModel { TenantId = tenantId, FileName = fileName });
            if (errors.Length > 0)
                return Results.BadRequest(new HttpBackendApiResult<object> { success = false, errors = errors });
            if (!store.Fichiers.TryGetValue($"{tenantId}/{fileName}", out var bytes))
                return Results.NotFound();

            return Results.File(bytes, new FileExtensionContentTypeProvider().TryGetContentType(fileName, out var type) ? type : "application/octet-stream");
        });
    }

    private static int Nombre(string value) => int.TryParse(value, out var number) ? number : 0;

    /// <summary>
    /// Resizes the uploaded image and keeps it under {tenantId}/{fileName}{extension of the upload};
    /// answers a failure, or null when the image is kept.
    /// </summary>
    private static IResult Garder(BackendStore store, IFormFile file, string tenantId, string fileName, int width, int height)
    {
        if (file == null)
            return Envelope.Fail("Fichier manquant.");
        using var source = SKBitmap.Decode(file.OpenReadStream());
        using var resized = source?.Resize(new SKImageInfo(width, height), new SKSamplingOptions(SKFilterMode.Linear));
        if (resized == null)
            return Envelope.Fail("Image invalide.");

        var extension = Path.GetExtension(file.FileName).ToLowerInvariant();
        var format = extension switch
        {
            ".jpg" or ".jpeg" => SKEncodedImageFormat.Jpeg,
            ".webp" => SKEncodedImageFormat.Webp,
            _ => SKEncodedImageFormat.Png,
        };
        using var image = SKImage.FromBitmap(resized);
        using var data = image.Encode(format, 90);
        store.Fichiers[$"{tenantId}/{fileName}{extension}"] = data.ToArray();
        return null;
    }
}
