/*
 * A packaging type with a code, a description and a decimal quantity.
 */
namespace Shared.Common.Entities;

public class ProductPackagingType : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;

    public string Description { get; set; } = string.Empty;

    public decimal Quantity { get; set; }
}
