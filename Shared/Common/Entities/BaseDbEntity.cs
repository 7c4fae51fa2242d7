namespace Shared.Common.Entities;

/// <summary>
/// Base of every stored entity: a Guid key and the soft-delete flag.
/// </summary>
public abstract class BaseDbEntity
{
    public Guid? Id { get; set; }

    public bool IsDeleted { get; set; }
}
