using Shared.Common.Filters;

namespace Shared.Interfaces;

public interface IInventoryService
{
    /// <summary>
    /// Current stock of each product of the filter that has any stock movement, by product id.
    /// </summary>
    Task<Dictionary<Guid, decimal>> GetCurrentStockForProductsAsync(InventoryFilter filter);
}
