namespace Shared.Common.Entities;

/// <summary>
/// Named only by OutstandingOrderDemandEntry. Not mapped to a table.
/// </summary>
public class Customer : BaseDbEntity
{
}
