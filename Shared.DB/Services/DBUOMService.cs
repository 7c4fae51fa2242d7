/*
 * Adds a UOM listing that takes a search text and a tracking choice, alongside the shared base
 * operations.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBUOMService(
    AppDbContext dbContext,
    IUOMRepository repository,
    IEntityEventStore entityEventStore)
    : DBBaseEntityService<UOM>(dbContext, repository, entityEventStore), IUOMService
{
    /// <summary>
    /// includeDeleted is fixed to false, so this listing never returns deleted units. The search is
    /// ignored by DBUOMRepository.
    /// </summary>
    public Task<List<UOM>> GetAllAsync(string? search = null, string[]? include = null, bool asNoTracking = true)
        => _repository.GetAllAsync(include, includeDeleted: false, search, asNoTracking);
}
