/*
 * Declares the calls the client services forward to the server; their arguments mirror the
 * matching service methods but carry no default values, so every caller passes each one
 * explicitly.
 */
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;

namespace Shared.Interfaces;

/// <summary>
/// The server's API hub: one method per client call, named &lt;Entity&gt;_&lt;Method&gt;.
/// </summary>
public interface IApiHub
{
    Task<List<ActivityStatus>> ActivityStatus_GetAllAsync(string[]? includes, bool includeDeleted);

    /// <summary>
    /// The counter's key is the series, the packing centre and the date part of productionDate; a
    /// null id still forms its own key, so the null/null pair counts 1, 2 apart from every real
    /// series.
    /// </summary>
    Task<int> LotSequenceCounter_GetNextSequenceNumberAsync(Guid? seriesId, Guid? packingCenterLocationId, DateTime productionDate);

    Task<PaginatedResult<Product>> Product_GetPaginatedAsync(int page, int pageSize, string? search, ProductFilter? filter, string[]? includes);

    Task<List<ProductType>> ProductType_GetAllAsync(string[]? includes, bool includeDeleted);

    Task<Dictionary<Guid, decimal>> Inventory_GetCurrentStockForProductsAsync(InventoryFilter filter);

    /// <summary>
    /// Unlike the other list calls, it takes search text and a tracking flag instead of
    /// includeDeleted.
    /// </summary>
    Task<List<UOM>> UOM_GetAllAsync(string? search, string[]? include, bool asNoTracking);

    Task<List<ProductPackagingType>> ProductPackagingType_GetAllAsync(string[]? includes, bool includeDeleted);

    Task<ProductPackagingType?> ProductPackagingType_FindByIdAsync(Guid id, string[]? includes);

    Task<ProductPackagingType> ProductPackagingType_AddAsync(ProductPackagingType entity);

    Task<ProductPackagingType> ProductPackagingType_UpdateAsync(ProductPackagingType entity);

    Task<List<PackagingMaterialAllocation>> PackagingMaterialAllocation_GetAllAsync(string[]? includes, bool includeDeleted);
}
