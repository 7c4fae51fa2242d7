using Shared.Events.Interfaces;

namespace Shared.Events;

/// <summary>
/// In-process event store: a published event is handed to every handler registered for its type,
/// one after the other, in the order they were registered.
/// </summary>
public class EntityEventStore : IEntityEventStore
{
    private readonly Dictionary<Type, List<Delegate>> _handlers = [];

    public void RegisterHandler<TEvent>(Func<TEvent, Task> handler)
    {
        lock (_handlers)
        {
            if (!_handlers.TryGetValue(typeof(TEvent), out var handlers))
                _handlers[typeof(TEvent)] = handlers = [];
            handlers.Add(handler);
        }
    }

    public void UnregisterHandler<TEvent>(Func<TEvent, Task> handler)
    {
        lock (_handlers)
        {
            if (_handlers.TryGetValue(typeof(TEvent), out var handlers))
                handlers.Remove(handler);
        }
    }

    public async Task PublishAsync<TEvent>(TEvent @event)
    {
        Delegate[] handlers;
        lock (_handlers)
        {
            handlers = _handlers.TryGetValue(typeof(TEvent), out var registered) ? [.. registered] : [];
        }

        foreach (Func<TEvent, Task> handler in handlers)
            await handler(@event);
    }
}
