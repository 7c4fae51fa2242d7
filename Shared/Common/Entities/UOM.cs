/*
 * A unit of measure with code and description, optionally placed in a UOMCategory.
 */
namespace Shared.Common.Entities;

public class UOM : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;

    public string Description { get; set; } = string.Empty;

    public Guid? CategoryId { get; set; }

    public UOMCategory? Category { get; set; }
}
