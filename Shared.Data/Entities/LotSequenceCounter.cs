using Shared.Common.Entities;

namespace Shared.Data.Entities;

/// <summary>
/// The next lot number of one production date, packing centre and series.
/// </summary>
public class LotSequenceCounter : BaseDbEntity
{
    public DateTime ProductionDate { get; set; }

    public Guid? PackingCenterLocationId { get; set; }

    public Guid? SeriesId { get; set; }

    public int NextNumber { get; set; }
}
