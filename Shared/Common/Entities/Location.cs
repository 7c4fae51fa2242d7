/*
 * A location with a name, keyed and soft-deleted through BaseDbEntity.
 */
namespace Shared.Common.Entities;

public class Location : BaseDbEntity
{
    public string Name { get; set; } = string.Empty;
}
