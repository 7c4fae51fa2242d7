using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;

namespace Shared.Interfaces;

public interface IProductService
{
    /// <summary>
    /// One page of the products matching the search text and filter; page -1 is the last page.
    /// </summary>
    Task<PaginatedResult<Product>> GetPaginatedAsync(int page, int pageSize, string? search, ProductFilter? filter, string[]? includes = null);
}
