/*
 * Lists allocations; includes name navigations to fill, such as Lot and OutputLot.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IPackagingMaterialAllocationService
{
    Task<List<PackagingMaterialAllocation>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
}
