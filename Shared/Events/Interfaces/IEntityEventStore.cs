/*
 * Subscribe, unsubscribe and publish by event type; EntityEventStore implements it in process.
 */
namespace Shared.Events.Interfaces;

public interface IEntityEventStore
{
    void RegisterHandler<TEvent>(Func<TEvent, Task> handler);

    void UnregisterHandler<TEvent>(Func<TEvent, Task> handler);

    Task PublishAsync<TEvent>(TEvent @event);
}
