using Shared.Common.Interfaces;

namespace Shared.Common.Entities;

/// <summary>
/// A quantity of an input lot allocated to an output lot.
/// </summary>
public class PackagingMaterialAllocation : BaseDbEntity, IAllocationEntityWithOutputLot
{
    public Guid? LotId { get; set; }

    public Lot Lot { get; set; } = null!;

    public Guid? OutputLotId { get; set; }

    public Lot OutputLot { get; set; } = null!;

    public decimal Quantity { get; set; }
}
