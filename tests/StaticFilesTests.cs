/*
 * Uploads a generated PNG through the upload service, then decodes what the download service
 * returns and checks its format and pixel size. xUnit builds a new instance for each test, so each
 * test has its own organisation and tenant ids and its files sit under their own tenant path.
 */
using Cirrus.Core.Services.StaticFiles;
using SkiaSharp;

namespace Cirrus.Core.Tests;

/// <summary>
/// The static file jobs, through the registered services against the stand-in.
/// </summary>
public class StaticFilesTests(StandIn api) : IClassFixture<StandIn>
{
    private readonly Guid _organisation = Guid.NewGuid(), _tenant = Guid.NewGuid();

    private static MemoryStream Png()
    {
        // A 40×40 solid image, so every target size below differs from the source.
        using var bitmap = new SKBitmap(40, 40);
        bitmap.Erase(SKColors.Teal);
        using var image = SKImage.FromBitmap(bitmap);
        return new MemoryStream(image.Encode(SKEncodedImageFormat.Png, 100).ToArray());
    }

    private async Task<(SKEncodedImageFormat, int, int)> ReadBack(string fileName)
    {
        // SKCodec reads the format and the dimensions from the downloaded bytes.
        using var codec = SKCodec.Create(new MemoryStream(await api.Get<IDownloadService>().Download($"{_tenant}/{fileName}")));
        return (codec.EncodedFormat, codec.Info.Width, codec.Info.Height);
    }

    [Fact]
    public async Task UploadedAtWidthAndHeightReadsBackAtThatSize()
    {
        // 40×40 becomes 30×20, so the aspect ratio is not kept, and the stored name gains .png.
        var result = await api.Get<IUploadFileService>().UploadFileHW(_organisation, _tenant, Png(), "banniere", "source.png", 30, 20);

        Assert.False(result.IsOnError());
        Assert.Equal((SKEncodedImageFormat.Png, 30, 20), await ReadBack("banniere.png"));
    }

    [Fact]
    public async Task UploadedSquareReadsBackAtThatSide()
    {
        await api.Get<IUploadFileService>().UploadFileCarre(_organisation, _tenant, Png(), "logo", "source.png", 16);

        Assert.Equal((SKEncodedImageFormat.Png, 16, 16), await ReadBack("logo.png"));
    }

    [Fact]
    public async Task FailuresCallersRelyOn()
    {
        var upload = api.Get<IUploadFileService>();

        // A dot in the target name is rejected with the same message as in the model rules.
        var dotInName = await upload.UploadFileHW(_organisation, _tenant, Png(), "logo.v2", "source.png", 30, 20);
        var zeroWidth = await upload.UploadFileHW(_organisation, _tenant, Png(), "logo", "source.png", 0, 20);

        Assert.Equal(new[] { "Nom de fichier invalide." }, dotInName.errors);
        Assert.Equal(new[] { "Largeur invalide." }, zeroWidth.errors);
        // Both a missing file and a name without extension answer null, not an error envelope.
        Assert.Null(await api.Get<IDownloadService>().Download($"{_tenant}/inconnu.png"));
        Assert.Null(await api.Get<IDownloadService>().Download($"{_tenant}/sans-extension"));
    }
}
