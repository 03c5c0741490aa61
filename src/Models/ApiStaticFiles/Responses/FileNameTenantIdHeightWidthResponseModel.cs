/*
 * Response envelope returned by the width and height upload call, adding nothing to its base
 * class.
 */
namespace Cirrus.Core.Models.ApiStaticFiles.Responses;

public class FileNameTenantIdHeightWidthResponseModel : BackendApiResponseBaseViewModel
{
    public FileNameTenantIdHeightWidthResponseModel()
    {
    }

    public FileNameTenantIdHeightWidthResponseModel(bool isSuccess)
    {
    }
}
