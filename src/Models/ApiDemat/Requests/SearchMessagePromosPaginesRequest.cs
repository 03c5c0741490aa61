/*
 * Paging, sorting and filter criteria for a promotional message search; the defaults ask for page
 * 1 of 10 rows sorted by DateDebut ascending.
 */
namespace Cirrus.Core.Models.ApiDemat.Requests;

public class SearchMessagesPromosPaginesRequest
{
    public int CurrentPage { get; set; } = 1;
    public int PageSize { get; set; } = 10;
    public string? SortColumn { get; set; } = "DateDebut";
    public bool SortDescending { get; set; }
    /// <summary>
    /// Filters starts non-null, so callers can set criteria without creating the object first.
    /// </summary>
    public SearchMessagesPromoFilters Filters { get; set; } = new();
}

public class SearchMessagesPromoFilters
{
    public string? SearchTerm { get; set; }
    public Guid? FilterByOrganisationId { get; set; }
    public Guid? FilterByTenantId { get; set; }
    public DateTime DateDebut { get; set; }
    public DateTime DateFin { get; set; }
}
