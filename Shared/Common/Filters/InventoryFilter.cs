namespace Shared.Common.Filters;

public class InventoryFilter
{
    /// <summary>
    /// When set, only stock at these locations.
    /// </summary>
    public List<Guid>? LocationIds { get; set; }

    public List<Guid>? ProductIds { get; set; }
}
