/*
 * Client side of IUOMService: units are listed by the server hub, filtered by search, with
 * tracking off by default.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiUOMService(IApiClient apiClient) : IUOMService
{
    public async Task<List<UOM>> GetAllAsync(string? search = null, string[]? include = null, bool asNoTracking = true)
    {
        return await apiClient.Hub.UOM_GetAllAsync(search, include, asNoTracking);
    }
}
