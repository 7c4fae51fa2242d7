using Microsoft.EntityFrameworkCore;
using Shared.Data.DbContexts;
using Shared.Data.Entities;
using Shared.Interfaces;

namespace Shared.DB.Services;

/// <summary>
/// Hands out lot numbers from one active counter per production date, packing centre and series.
/// </summary>
public class DBLotSequenceCounterService(AppDbContext dbContext) : ILotSequenceCounterService
{
    public async Task<int> GetNextSequenceNumberAsync(Guid? seriesId, Guid? packingCenterLocationId, DateTime productionDate)
    {
        DateTime date = productionDate.Date;

        // The counter is read and moved on in one transaction, so no number is handed out twice.
        await using var transaction = await dbContext.Database.BeginTransactionAsync();
        LotSequenceCounter? counter = await dbContext.LotSequenceCounters.AsNoTracking()
            .FirstOrDefaultAsync(c => !c.IsDeleted && c.ProductionDate == date
                                      && c.PackingCenterLocationId == packingCenterLocationId && c.SeriesId == seriesId);

        int number = counter?.NextNumber ?? 1;
        if (counter is null)
        {
            dbContext.LotSequenceCounters.Add(new LotSequenceCounter
            {
                ProductionDate = date,
                PackingCenterLocationId = packingCenterLocationId,
                SeriesId = seriesId,
                NextNumber = number + 1
            });
            await dbContext.SaveChangesAsync();
        }
        else
        {
            await dbContext.LotSequenceCounters.Where(c => c.Id == counter.Id)
                .ExecuteUpdateAsync(s => s.SetProperty(c => c.NextNumber, number + 1));
        }

        await transaction.CommitAsync();
        return number;
    }
}
