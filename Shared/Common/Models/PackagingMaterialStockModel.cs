/*
 * Immutable pairing of a product, a unit and a required quantity.
 */
using Shared.Common.Entities;

namespace Shared.Common.Models;

public sealed class PackagingMaterialStockModel
{
    public required Product Product { get; init; }

    public required UOM UOM { get; init; }

    /// <summary>
    /// Counted in the UOM unit.
    /// </summary>
    public required decimal RequiredQuantity { get; init; }
}
