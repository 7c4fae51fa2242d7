/*
 * Base of the DB services. Reads go straight to the entity's repository. Add and Update first
 * await the repository's save, then publish a change event carrying the saved row's id, so a write
 * that throws raises no event. Derived services supply the typed repository and add their own
 * queries.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

/// <summary>
/// Service operations shared by every entity type, done through its repository; Add and Update
/// publish an <see cref="EntityChangedEvent{TEntity, TKey}"/>.
/// </summary>
public abstract class DBBaseEntityService<T> where T : BaseDbEntity
{
    protected readonly AppDbContext _dbContext;
    protected readonly IBaseEntityRepository<T> _repository;
    protected readonly IEntityEventStore _entityEventStore;

    protected DBBaseEntityService(AppDbContext dbContext, IBaseEntityRepository<T> repository, IEntityEventStore entityEventStore)
    {
        _dbContext = dbContext;
        _repository = repository;
        _entityEventStore = entityEventStore;
    }

    public Task<List<T>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
        => _repository.GetAllAsync(includes, includeDeleted);

    public Task<T?> FindByIdAsync(Guid id, string[]? includes = null)
        => _repository.FindByIdAsync(id, includes);

    public async Task<T> AddAsync(T entity)
    {
        T added = await _repository.AddAsync(entity);
        // Id! and .Value throw on a row without an id; by then the row is already saved.
        await _entityEventStore.PublishAsync(new EntityChangedEvent<T, Guid>(added.Id!.Value));
        return added;
    }

    public async Task<T> UpdateAsync(T entity)
    {
        T updated = await _repository.UpdateAsync(entity);
        // The DB repository returns the tracked row found by the caller's id, so the published id
        // equals the one sent.
        await _entityEventStore.PublishAsync(new EntityChangedEvent<T, Guid>(updated.Id!.Value));
        return updated;
    }
}
