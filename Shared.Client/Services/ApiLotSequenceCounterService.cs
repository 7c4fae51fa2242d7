/*
 * Gets the next lot sequence number by asking the API hub, passing the series, packing-center
 * location and production date straight through.
 */
using Shared.Client.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiLotSequenceCounterService : ILotSequenceCounterService
{
    private readonly IApiClient _apiClient;

    private readonly IEntityEventStore _entityEventStore;

    public ApiLotSequenceCounterService(IApiClient apiCLient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiCLient;
        _entityEventStore = entityEventStore;
    }

    /// <summary>
    /// The arguments, nulls included, reach the hub unchanged, and any exception from the call
    /// propagates to the caller.
    /// </summary>
    public async Task<int> GetNextSequenceNumberAsync(Guid? seriesId, Guid? packingCenterLocationId, DateTime productionDate)
    {
        return await _apiClient.Hub.LotSequenceCounter_GetNextSequenceNumberAsync(
            seriesId, packingCenterLocationId, productionDate);
    }
}
