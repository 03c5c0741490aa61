/*
 * Contract that fetches the bytes at a URI; the result is nullable.
 */
namespace Cirrus.Core.Services.StaticFiles;

public interface IDownloadService
{
    public Task<byte[]?> Download(string uri);
}
