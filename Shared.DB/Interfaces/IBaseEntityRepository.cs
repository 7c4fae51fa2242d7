/*
 * Defines the operations every entity repository offers for types derived from BaseDbEntity:
 * listing with optional search, lookup by id, paging with an extra predicate, and add and update,
 * each returning the stored entity.
 */
using System.Linq.Expressions;
using Shared.Common;
using Shared.Common.Entities;

namespace Shared.DB.Interfaces;

public interface IBaseEntityRepository<T> where T : BaseDbEntity
{
    Task<List<T>> GetAllAsync(string[]? includes = null, bool includeDeleted = false, string? search = null, bool asNoTracking = true);

    Task<T?> FindByIdAsync(Guid id, string[]? includes = null);

    Task<PaginatedResult<T>> GetPaginatedAsync(int page, int pageSize, string? search, Expression<Func<T, bool>>? predicate, string[]? includes);

    Task<T> AddAsync(T entity);

    Task<T> UpdateAsync(T entity);
}
