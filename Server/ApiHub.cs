/*
 * Each public method is a JSON-RPC entry point. It wraps its service call in a lambda and hands
 * the lambda to RunAsync, which invokes it only once the semaphore slot is taken. Arguments reach
 * the service exactly as the client sent them, and results and exceptions travel back through the
 * same awaited task. A connection gets its own hub, so the semaphore orders only that connection's
 * calls.
 */
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Interfaces;

namespace Server;

/// <summary>
/// The hub of one connection: each call is handed to the DB service of its entity, one call at a
/// time, since the services of a connection share one DbContext.
/// </summary>
public class ApiHub(
    IActivityStatusService activityStatusService,
    ILotSequenceCounterService lotSequenceCounterService,
    IProductService productService,
    IProductTypeService productTypeService,
    IInventoryService inventoryService,
    IUOMService uomService,
    IProductPackagingTypeService productPackagingTypeService,
    IPackagingMaterialAllocationService packagingMaterialAllocationService) : IApiHub
{
    /// <summary>
    /// Initial and maximum count are both 1, so the first caller takes the slot at once and every
    /// later caller waits in WaitAsync until Release.
    /// </summary>
    private readonly SemaphoreSlim _oneCallAtATime = new(1, 1);

    /// <summary>
    /// The null-forgiving includes! only silences the compiler, so a null array from the client
    /// still reaches the service as null.
    /// </summary>
    public Task<List<ActivityStatus>> ActivityStatus_GetAllAsync(string[]? includes, bool includeDeleted)
        => RunAsync(() => activityStatusService.GetAllAsync(includes!, includeDeleted));

    public Task<int> LotSequenceCounter_GetNextSequenceNumberAsync(Guid? seriesId, Guid? packingCenterLocationId, DateTime productionDate)
        => RunAsync(() => lotSequenceCounterService.GetNextSequenceNumberAsync(seriesId, packingCenterLocationId, productionDate));

    public Task<PaginatedResult<Product>> Product_GetPaginatedAsync(int page, int pageSize, string? search, ProductFilter? filter, string[]? includes)
        => RunAsync(() => productService.GetPaginatedAsync(page, pageSize, search, filter, includes));

    public Task<List<ProductType>> ProductType_GetAllAsync(string[]? includes, bool includeDeleted)
        => RunAsync(() => productTypeService.GetAllAsync(includes, includeDeleted));

    public Task<Dictionary<Guid, decimal>> Inventory_GetCurrentStockForProductsAsync(InventoryFilter filter)
        => RunAsync(() => inventoryService.GetCurrentStockForProductsAsync(filter));

    public Task<List<UOM>> UOM_GetAllAsync(string? search, string[]? include, bool asNoTracking)
        => RunAsync(() => uomService.GetAllAsync(search, include, asNoTracking));

    public Task<List<ProductPackagingType>> ProductPackagingType_GetAllAsync(string[]? includes, bool includeDeleted)
        => RunAsync(() => productPackagingTypeService.GetAllAsync(includes, includeDeleted));

    public Task<ProductPackagingType?> ProductPackagingType_FindByIdAsync(Guid id, string[]? includes)
        => RunAsync(() => productPackagingTypeService.FindByIdAsync(id, includes));

    public Task<ProductPackagingType> ProductPackagingType_AddAsync(ProductPackagingType entity)
        => RunAsync(() => productPackagingTypeService.AddAsync(entity));

    public Task<ProductPackagingType> ProductPackagingType_UpdateAsync(ProductPackagingType entity)
        => RunAsync(() => productPackagingTypeService.UpdateAsync(entity));

    public Task<List<PackagingMaterialAllocation>> PackagingMaterialAllocation_GetAllAsync(string[]? includes, bool includeDeleted)
        => RunAsync(() => packagingMaterialAllocationService.GetAllAsync(includes, includeDeleted));

    /// <summary>
    /// The service call starts only after WaitAsync completes, so no work of one call overlaps the
    /// previous one.
    /// </summary>
    private async Task<T> RunAsync<T>(Func<Task<T>> call)
    {
        // No cancellation token is passed, so a waiting call stays queued until the slot frees.
        await _oneCallAtATime.WaitAsync();
        try
        {
            // Awaiting here, rather than returning the task, keeps the slot held until the
            // service's task has completed.
            return await call();
        }
        finally
        {
            // Release runs in finally, so a call that throws does not keep the slot held and block
            // every later call of the connection.
            _oneCallAtATime.Release();
        }
    }
}
