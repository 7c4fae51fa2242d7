/*
 * Forwards each ProductPackagingType call to the server hub. Reads return the server's answer as
 * is. Writes first wait for the server to save, then publish a change event, so listeners on this
 * client hear only of rows that were stored.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

/// <summary>
/// Add and Update publish an EntityChangedEvent on the local store, so open lists reload.
/// </summary>
public class ApiProductPackagingTypeService(IApiClient apiClient, IEntityEventStore entityEventStore) : IProductPackagingTypeService
{
    public async Task<List<ProductPackagingType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await apiClient.Hub.ProductPackagingType_GetAllAsync(includes, includeDeleted);
    }

    public async Task<ProductPackagingType?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await apiClient.Hub.ProductPackagingType_FindByIdAsync(id, includes);
    }

    public async Task<ProductPackagingType> AddAsync(ProductPackagingType entity)
    {
        ProductPackagingType added = await apiClient.Hub.ProductPackagingType_AddAsync(entity);
        // The id comes from the returned entity, not from the one sent, so the id the server
        // stored is the one published. A null Id throws here, before any event.
        await entityEventStore.PublishAsync(new EntityChangedEvent<ProductPackagingType, Guid>(added.Id!.Value));
        return added;
    }

    public async Task<ProductPackagingType> UpdateAsync(ProductPackagingType entity)
    {
        // If the hub call throws, the exception propagates and no event is published.
        ProductPackagingType updated = await apiClient.Hub.ProductPackagingType_UpdateAsync(entity);
        await entityEventStore.PublishAsync(new EntityChangedEvent<ProductPackagingType, Guid>(updated.Id!.Value));
        return updated;
    }
}
