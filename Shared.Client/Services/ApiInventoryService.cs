/*
 * Client side of IInventoryService: the stock query goes to the server hub in one round trip, and
 * its product-to-quantity map is returned unchanged.
 */
using Shared.Client.Interfaces;
using Shared.Common.Filters;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiInventoryService(IApiClient apiClient) : IInventoryService
{
    public async Task<Dictionary<Guid, decimal>> GetCurrentStockForProductsAsync(InventoryFilter filter)
    {
        return await apiClient.Hub.Inventory_GetCurrentStockForProductsAsync(filter);
    }
}
