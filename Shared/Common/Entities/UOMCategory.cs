/*
 * A category with code and description that a UOM may reference.
 */
namespace Shared.Common.Entities;

public class UOMCategory : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;

    public string Description { get; set; } = string.Empty;
}
