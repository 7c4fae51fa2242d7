/*
 * Client side of IProductTypeService: product types are read from the server hub, with deleted
 * ones included only when includeDeleted is true.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiProductTypeService(IApiClient apiClient) : IProductTypeService
{
    public async Task<List<ProductType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await apiClient.Hub.ProductType_GetAllAsync(includes, includeDeleted);
    }
}
