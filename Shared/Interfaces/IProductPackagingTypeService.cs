/*
 * Reads and writes packaging types; the hub-backed implementation publishes an EntityChangedEvent
 * after each add and each update, but not after reads.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IProductPackagingTypeService
{
    Task<List<ProductPackagingType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);

    Task<ProductPackagingType?> FindByIdAsync(Guid id, string[]? includes = null);

    Task<ProductPackagingType> AddAsync(ProductPackagingType entity);

    Task<ProductPackagingType> UpdateAsync(ProductPackagingType entity);
}
