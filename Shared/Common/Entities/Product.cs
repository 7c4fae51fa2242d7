/*
 * A catalogue product with code and description, optionally typed by a ProductType and measured in
 * a UOM.
 */
namespace Shared.Common.Entities;

public class Product : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;

    public string Description { get; set; } = string.Empty;

    public Guid? ProductTypeId { get; set; }

    public ProductType? ProductType { get; set; }

    public Guid? UOMId { get; set; }

    public UOM? UOM { get; set; }
}
