using Shared.Common.Entities;

namespace Shared.DB.Interfaces;

/// <summary>
/// Repository of PackagingMaterialAllocation, with no members beyond the shared base ones.
/// </summary>
public interface IPackagingMaterialAllocationRepository : IBaseEntityRepository<PackagingMaterialAllocation>
{
}
