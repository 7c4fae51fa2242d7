/*
 * A product type with code and description, referenced by Product.ProductTypeId.
 */
namespace Shared.Common.Entities;

public class ProductType : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;

    public string Description { get; set; } = string.Empty;
}
