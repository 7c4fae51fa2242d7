using CommunityToolkit.Mvvm.ComponentModel;
using Shared.Common.Entities;

namespace Shared.Common.Models;

/// <summary>
/// Editable form of a <see cref="ProductUom"/>; IsChanged turns true when the unit is changed.
/// </summary>
public partial class ProductUomModel : ObservableObject, IDisposable
{
    private Guid? _id;

    [ObservableProperty]
    public partial UOM? UOM { get; set; }

    [ObservableProperty]
    public partial bool IsChanged { get; set; }

    public static ProductUomModel New(ProductUom productUom)
    {
        var model = new ProductUomModel { _id = productUom.Id, UOM = productUom.UOM };
        model.IsChanged = false;
        return model;
    }

    partial void OnUOMChanged(UOM? value) => IsChanged = true;

    public ProductUom GetEntity() => new() { Id = _id, UOMId = UOM?.Id, UOM = UOM };

    /// <summary>
    /// The model holds nothing to release; its owner disposes it when it replaces it.
    /// </summary>
    public void Dispose()
    {
    }
}
