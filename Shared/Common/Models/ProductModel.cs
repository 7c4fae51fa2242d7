using Shared.Common.Entities;

namespace Shared.Common.Models;

/// <summary>
/// A product as shown in a list, with its current stock.
/// </summary>
public class ProductModel
{
    private readonly Product _product;

    public ProductModel(Product product)
    {
        _product = product;
    }

    public Guid? Id => _product.Id;

    public string Code => _product.Code;

    public string Description => _product.Description;

    public decimal CurrentStock { get; set; }

    public Product GetEntity() => _product;
}
