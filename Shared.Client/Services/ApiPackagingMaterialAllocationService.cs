/*
 * Client side of IPackagingMaterialAllocationService: the allocation list comes from the server
 * hub. When the caller omits the arguments, includes is null and includeDeleted is false.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiPackagingMaterialAllocationService(IApiClient apiClient) : IPackagingMaterialAllocationService
{
    public async Task<List<PackagingMaterialAllocation>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await apiClient.Hub.PackagingMaterialAllocation_GetAllAsync(includes, includeDeleted);
    }
}
