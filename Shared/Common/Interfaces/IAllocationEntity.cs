using Shared.Common.Entities;

namespace Shared.Common.Interfaces;

/// <summary>
/// An allocation of a quantity of an input lot.
/// </summary>
public interface IAllocationEntity
{
    public Guid? LotId { get; set; }

    public Lot Lot { get; set; }

    public decimal Quantity { get; set; }
}
