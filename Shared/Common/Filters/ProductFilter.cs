namespace Shared.Common.Filters;

public class ProductFilter
{
    /// <summary>
    /// When set, only products of these types.
    /// </summary>
    public List<Guid>? ProductTypeIds { get; set; }
}
