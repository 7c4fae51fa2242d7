namespace Shared.Events;

/// <summary>
/// Published after an entity of type TEntity with the given key was added or changed.
/// </summary>
public record EntityChangedEvent<TEntity, TKey>(TKey Id);
