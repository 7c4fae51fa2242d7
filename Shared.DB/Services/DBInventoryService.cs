/*
 * Builds one query of stock movements, narrowed by the filter. It loads only each movement's
 * product and quantity, then sums them per product in memory.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Filters;
using Shared.Data.DbContexts;
using Shared.Interfaces;

namespace Shared.DB.Services;

/// <summary>
/// Current stock is the sum of a product's stock movements.
/// </summary>
public class DBInventoryService(AppDbContext dbContext) : IInventoryService
{
    public async Task<Dictionary<Guid, decimal>> GetCurrentStockForProductsAsync(InventoryFilter filter)
    {
        // Deleted movements and movements without a product never count.
        var movements = dbContext.StockMovements.AsNoTracking().Where(m => !m.IsDeleted && m.ProductId != null);
        if (filter.ProductIds is not null)
            movements = movements.Where(m => filter.ProductIds.Contains(m.ProductId!.Value));
        // A location filter also drops movements with no location. An empty id list matches
        // nothing.
        if (filter.LocationIds is not null)
            movements = movements.Where(m => m.LocationId != null && filter.LocationIds.Contains(m.LocationId.Value));

        var quantities = await movements.Select(m => new { ProductId = m.ProductId!.Value, m.Quantity }).ToListAsync();
        // Products with no matching movement are absent from the map rather than 0. For example,
        // movements of 10 and 5 for one product give 15.
        return quantities.GroupBy(m => m.ProductId).ToDictionary(g => g.Key, g => g.Sum(m => m.Quantity));
    }
}
