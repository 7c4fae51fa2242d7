namespace Shared.Common.Entities;

/// <summary>
/// A unit of measure of a product. Not mapped to a table.
/// </summary>
public class ProductUom : BaseDbEntity
{
    public Guid? UOMId { get; set; }

    public UOM? UOM { get; set; }
}
