/*
 * A lot with a code; allocations link input and output lots.
 */
namespace Shared.Common.Entities;

public class Lot : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
}
