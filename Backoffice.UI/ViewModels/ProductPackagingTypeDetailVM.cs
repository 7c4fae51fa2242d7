/*
 * Holds the editable fields of one product packaging type and writes them back through the
 * packaging type service. Given an id, the constructor starts a background load that fills the
 * fields on the UI thread; without one the fields start empty. Save copies the fields into the
 * held entity, picks add or update by whether that entity has an Id, and then keeps the entity the
 * service returns, whose Id decides the next Save.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Enums;
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Interfaces;

namespace Backoffice.UI.ViewModels;

/// <summary>
/// Creates a product packaging type, or edits the one whose id it is given.
/// </summary>
public partial class ProductPackagingTypeDetailVM : ObservableObject
{
    private readonly IProductPackagingTypeService _productPackagingTypeService;
    private readonly IMessageDialogManager _messageDialogService;
    private readonly IUIThreadHelper _uiThreadHelper;
    /// <summary>
    /// The entity behind the form: an empty one for a new type, replaced by the loaded copy and
    /// again by each saved copy.
    /// </summary>
    private ProductPackagingType _productPackagingType = new();

    [ObservableProperty]
    public partial string Code { get; set; } = string.Empty;

    [ObservableProperty]
    public partial string Description { get; set; } = string.Empty;

    [ObservableProperty]
    public partial decimal Quantity { get; set; }

    public ProductPackagingTypeDetailVM(Guid? productPackagingTypeId)
    {
        _productPackagingTypeService = ServiceLocator.GetRequiredService<IProductPackagingTypeService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogManager>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        // Without an id the window starts a new type.
        if (productPackagingTypeId is not null)
            _ = LoadAsync(productPackagingTypeId.Value);
    }

    private async Task LoadAsync(Guid productPackagingTypeId)
    {
        try
        {
            // A null result is turned into an exception, so an unknown id reaches the same error
            // dialog as a failed call.
            ProductPackagingType productPackagingType = await _productPackagingTypeService.FindByIdAsync(productPackagingTypeId)
                ?? throw new InvalidOperationException("O tipo de embalagem não existe.");
            // The entity and the bound properties are set together on the UI thread, because the
            // continuation may not run there and the generated properties raise change
            // notifications that the bindings handle.
            _uiThreadHelper.RunOnUIThread(() =>
            {
                _productPackagingType = productPackagingType;
                Code = productPackagingType.Code;
                Description = productPackagingType.Description;
                Quantity = productPackagingType.Quantity;
            });
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Erro interno");
        }
    }

    [RelayCommand]
    public async Task Save()
    {
        // The fields are copied before the try, so even after a failed call the entity already
        // holds the typed values.
        _productPackagingType.Code = Code;
        _productPackagingType.Description = Description;
        _productPackagingType.Quantity = Quantity;
        try
        {
            _productPackagingType = _productPackagingType.Id is null
                ? await _productPackagingTypeService.AddAsync(_productPackagingType)
                : await _productPackagingTypeService.UpdateAsync(_productPackagingType);
            _messageDialogService.Show("Tipo de embalagem gravado.", "Gravar", MessageDialogButton.OK, MessageDialogIcon.Success);
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Erro interno");
        }
    }
}
