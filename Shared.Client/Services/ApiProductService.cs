/*
 * Client side of IProductService: page, size, search, filter and includes go to the server hub.
 * The server does the paging and returns one page with its totals.
 */
using Shared.Client.Interfaces;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiProductService(IApiClient apiClient) : IProductService
{
    public async Task<PaginatedResult<Product>> GetPaginatedAsync(int page, int pageSize, string? search, ProductFilter? filter, string[]? includes = null)
    {
        return await apiClient.Hub.Product_GetPaginatedAsync(page, pageSize, search, filter, includes);
    }
}
