namespace Shared.Interfaces;

public interface ILotSequenceCounterService
{
    /// <summary>
    /// Next lot number of the production date, packing centre and series; the first is 1.
    /// </summary>
    Task<int> GetNextSequenceNumberAsync(Guid? seriesId, Guid? packingCenterLocationId, DateTime productionDate);
}
