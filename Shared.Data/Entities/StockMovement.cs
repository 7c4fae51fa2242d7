using Shared.Common.Entities;

namespace Shared.Data.Entities;

/// <summary>
/// A signed quantity of a product moved in or out of a location; a product's current stock is the
/// sum of its movements.
/// </summary>
public class StockMovement : BaseDbEntity
{
    public Guid? ProductId { get; set; }

    public Guid? LocationId { get; set; }

    public decimal Quantity { get; set; }
}
