/*
 * Response envelope returned by the single-dimension upload call, adding nothing to its base
 * class.
 */
namespace Cirrus.Core.Models.ApiStaticFiles.Responses;

public class FileNameTenantIdDimensionResponseModel : BackendApiResponseBaseViewModel
{
    public FileNameTenantIdDimensionResponseModel()
    {
    }

    public FileNameTenantIdDimensionResponseModel(bool isSuccess)
    {
    }
}
